/*
 * Checks the licence in two ways. One builds a machine code from the C: volume serial, and another
 * asks the online account service, through Cls_Sync, to validate a user. The rest split a licence
 * string at the marker "EvroTo" into a machine part and a date part, and compare those parts with
 * this machine and the current time.
 */
using System;
using System.Management;
using System.Windows.Forms;
using EvroTo.App_Code;

public static class Cls_Regestration
{
    /// <summary>
    /// The zone is looked up where it is used, so a machine that lacks it fails only in
    /// Is_Valid_EasternDate and not in every member of the class.
    /// </summary>
    private static TimeZoneInfo Eastern_Standard_Time => TimeZoneInfo.FindSystemTimeZoneById("Eastern Standard Time");

    /// <summary>
    /// Reads VolumeSerialNumber of drive C: through WMI. A null value makes ToString throw.
    /// </summary>
    public static string Get_HDD_Serial()
    {
        ManagementObject disk = new ManagementObject("Win32_LogicalDisk.DeviceID=\"C:\"");
        PropertyData managementpropertyData = disk.Properties["VolumeSerialNumber"];
                
        return managementpropertyData.Value.ToString();
    }

    public static bool Is_Registered()
    {
        bool ok = false;
        
        return ok;
    }

    /// <summary>
    /// Maps the reply by its leading code: "100" gives 1 silently, "117" or "116" gives 2, and
    /// anything else gives 3. Both 2 and 3 first show the reply text from Cls_Sync.ResultToMessage.
    /// </summary>
    public static int Is_Registered_API(string username,string password)
    {
        string res = Cls_Sync.Check_User(username, password, cls_Glb_Varibales.PC_Code);
        if (res.StartsWith("100"))
        {
            return 1;
        }
        else if (res.StartsWith("117") || res.StartsWith("116"))
        {
            MessageBox.Show(Cls_Sync.ResultToMessage(res), "Error خطأ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return 2;
        }
        else
        {
            MessageBox.Show(Cls_Sync.ResultToMessage(res), "Error خطأ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return 3;
        }
    }

    public static string Set_Crypted_PC_Code()
    {
        string resss;
        
        string s_2 = "GO." + Get_HDD_Serial();

        resss = Cls_Giga_Crypt.Encrypt(s_2);
        
        return resss;
    }

    private static string Get_Serial_Fromcode(string ser)
    {
        string retser = ser.Substring(3, ser.Length - 8);
        return retser;
    }

    /// <summary>
    /// Compares the plain "GO." plus serial text, not the encrypted form. For example,
    /// "GO.ABCD1234EvroTo..." passes only where the C: serial is ABCD1234.
    /// </summary>
    public static bool Is_Valid_PC(string cod)
    {
        bool res = false;
        
        string key = GetCode_From_Patch(cod);
        string s_2 = "GO." + Get_HDD_Serial();

        if (key == s_2)
            res = true;

        return res;
    }

    /// <summary>
    /// Without the marker, IndexOf gives -1 and Substring throws.
    /// </summary>
    public static string GetCode_From_Patch(string cod)
    {
        string res = "";
        int evrotopos = cod.IndexOf("EvroTo");
        res = cod.Substring(0, evrotopos);
        return res;
    }

    /// <summary>
    /// Returns true only while the date part is later than the time from
    /// cls_Tools.Get_Online_GMT_Date. Unreadable date text throws from Date_Value.
    /// </summary>
    public static bool Is_Valid_Date(string datstr)
    {
        bool ret = false;
        
        string dat_str = GetDate_From_Patch(datstr);
        
        DateTime dt = Cls_Nullable.Date_Value(dat_str).Value;

        if (dt > cls_Tools.Get_Online_GMT_Date())
            ret = true;

        return ret;
    }

    /// <summary>
    /// Returns true when the date part is earlier than the current Eastern time, read from the
    /// local clock.
    /// </summary>
    public static bool Is_Valid_EasternDate(string datstr)
    {
        bool ret = false;

        DateTime easternTime = TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow, Eastern_Standard_Time);

        string dat_str = GetDate_From_Patch(datstr);

        DateTime dt = Cls_Nullable.Date_Value(dat_str).Value;

        if (dt < easternTime)
            ret = true;

        return ret;
    }

    /// <summary>
    /// Skips the seven characters of "EvroTo". In "KEYEvroToVALUE" the marker starts at 3, so the
    /// text from index 10, "VALUE", is returned.
    /// </summary>
    public static string GetDate_From_Patch(string cod)
    {
        string res = "";
        int evrotopos = cod.IndexOf("EvroTo");
        res = cod.Substring(evrotopos + 7);
        return res;
    }

}
