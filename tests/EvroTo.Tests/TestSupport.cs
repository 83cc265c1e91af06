using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

// The program keeps one static database connection, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EvroTo.Tests
{
    /// <summary>
    /// A fresh data file made from dbc.sql in its own folder, opened the way Program.Main opens it.
    /// </summary>
    public static class TestDb
    {
        [DllImport("__Internal")]
        private static extern int mono_runtime_set_main_args(int argc, string[] argv);

        /// <summary>
        /// The program keeps its files (Messages, Channel, updates) beside its exe, which under the
        /// test host would be the host's folder: the tests run it as if started from their own
        /// folder, where EvroTo.exe is.
        /// </summary>
        static TestDb()
        {
            if (Type.GetType("Mono.Runtime") != null)
                mono_runtime_set_main_args(1, new[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EvroTo.exe") });
        }

        public static string Fresh()
        {
            string dir = Path.Combine(Path.GetTempPath(), "evroto-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dbc.sql"), Path.Combine(dir, "dbc.sql"));
            cls_Glb_Varibales.ErrorFile_Path = Path.Combine(dir, "ErrorLog.txt");
            cls_DB.Close_OLE_Connection();
            cls_DB.Set_dbConn(Path.Combine(dir, "dbc.dat"));
            cls_DB.CheckAndCreateNewFields(null);
            // The message texts and buttons live in the Messages folder beside the program.
            Directory.Delete(EvroTo.App_Code.cls_Tools.Get_Message_Folder_path(), true);
            EvroTo.App_Code.cls_Tools.Fill_Buttons_Variables();
            return dir;
        }

        public static int Pending(string number, string name = "", string val1 = "")
        {
            new cls_Processing { mobile_number = number, mobile_name = name, Status_ID = 2, Val1 = val1, Val2 = "", Val3 = "", Val4 = "", Val5 = "" }.Save_Setting(null);
            return Cls_Nullable.Int_DBValue(cls_DB.Get_Ole_DataTable("select max(Processing_ID) from Processing", null).Rows[0][0]);
        }

        public static string[] Column(string sql)
        {
            return cls_DB.Get_Ole_DataTable(sql, null).Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToString(r[0])).ToArray();
        }
    }

    /// <summary>
    /// Drives forms as the program does: private handlers through reflection, and message boxes
    /// answered while a handler runs.
    /// </summary>
    public static class Ui
    {
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethods(All).First(x => x.Name == method && x.GetParameters().Length == args.Length);
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static void Click(object form, string handler)
        {
            Call(form, handler, null, EventArgs.Empty);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, All).GetValue(target);
        }

        /// <summary>
        /// Runs the action; every message box or dialog form that opens meanwhile is answered with
        /// the given result, a save dialog saves to saveAs and an input box is answered with input.
        /// Returns the captions of the boxes in the order they came.
        /// </summary>
        public static List<string> Answering(DialogResult answer, Action action, string saveAs = null, string input = null)
        {
            var seen = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                {
                    seen.Add(f.Text);
                    f.DialogResult = answer;
                }
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Text == "Save As" && f.Visible).ToList())
                {
                    Descendants(f).OfType<ComboBox>().Last(c => c.Text.EndsWith(".xls")).Text = saveAs;
                    Descendants(f).OfType<Button>().First(b => b.Text == "Save").PerformClick();
                }
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType() == typeof(Form) && f.Visible && input != null).ToList())
                {
                    seen.Add(f.Text);
                    f.Controls.OfType<TextBox>().Single().Text = input;
                    f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return seen;
        }

        /// <summary>
        /// Runs open, which shows a dialog of type T with ShowDialog, and runs act on that dialog
        /// once it is shown.
        /// </summary>
        public static void InDialog<T>(Action open, Action<T> act) where T : Form
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                timer.Stop();
                act(dialog);
            };
            timer.Start();
            try
            {
                open();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        private static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in Descendants(c))
                    yield return d;
            }
        }

        /// <summary>
        /// Lets the message loop run until the condition holds or the seconds pass.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            return true;
        }
    }
}
