/*
 * Starts the program: the error file first, since every catch block writes to it, then the
 * database (leaving when the Access provider is missing), the channel folder, the message buttons
 * and the stored account, and last the main window. The main window does not own the message
 * loop, because the sync mode disposes it and carries on in its own window.
 */
using System;
using System.Windows.Forms;
using EvroTo.App_Code;

namespace EvroTo
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            cls_Glb_Varibales.ErrorFile_Path = cls_Tools.CreateErrorTXTFile();

            cls_Tools.Start_AccessDatabaseEngine();
            if (!cls_Tools.Is_Access_DB_Engine_Installed())
                return;
            cls_DB.Set_dbConn(cls_DB.db_path);
            cls_DB.CheckAndCreateNewFields(null);

            cls_Tools.Get_Channel_path();
            cls_Tools.Fill_Buttons_Variables();

            cls_Users user = new cls_Users().get_usr_data(null);
            cls_Glb_Varibales.UserName = user.User_Name ?? "";
            cls_Glb_Varibales.UserPassword = user.User_Password ?? "";
            cls_Glb_Varibales.UserID = user.User_ID;
            try
            {
                cls_Glb_Varibales.PC_Code = Cls_Regestration.Set_Crypted_PC_Code();
            }
            catch (Exception ex)
            {
                cls_Tools.AddToErrorTXTFile(ex.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            }

            new frmMain().Show();
            Application.Run();
        }
    }
}
