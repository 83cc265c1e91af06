using System;
using System.CodeDom.Compiler;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using EvroTo.App_Code;
using SolteNix;
using Xunit;

namespace EvroTo.Tests
{
    /// <summary>
    /// Updates, the licence and trial checks, and the API sync mode,
    /// against the stand-in server. The update and sync tries begin behind the key checks.
    /// </summary>
    public class UpdateSyncTests
    {
        private static string Updates => Path.Combine(Environment.GetEnvironmentVariable("EVROTO_STANDIN_STATE") ?? "/tmp/evroto-standin", "updates");

        [Fact]
        public void Registration_is_refused_by_the_licence_server_and_the_demo_trial_without_a_valid_patch()
        {
            TestDb.Fresh();
            StandIn.Reset();
            var main = new frmMain();
            var boxes = Ui.Answering(DialogResult.OK, () => main.Show());
            Assert.Equal(new[] { "Error خطأ" }, boxes);
            Assert.False(cls_Glb_Varibales.Is_EvroTo_Connected);
            Assert.True(Ui.Get<PictureBox>(main, "picFalse").Visible);
            main.Dispose();

            // The trial file lives beside the program; the finally block deletes it so later tests
            // start without one.
            string patch = Path.Combine(Application.StartupPath, "patch.bat");
            try
            {
                File.Delete(patch);
                // Three cases are refused in turn: no file, unreadable text, and an encrypted line
                // that is readable but does not carry this machine's disk serial.
                Assert.False(cls_Tools.Is_EvroTo_Demo_Active());
                File.WriteAllText(patch, "not a patch");
                Assert.False(cls_Tools.Is_EvroTo_Demo_Active());
                // A readable patch is checked against this machine's disk serial (WMI, not here).
                File.WriteAllText(patch, Cls_Giga_Crypt.Encrypt("GO.1234EvroTo " + DateTime.Now.AddDays(30).ToString("yyyy-MM-dd")));
                Assert.False(cls_Tools.Is_EvroTo_Demo_Active());
                // Only the day part is compared, so the check holds whatever the time of day.
                Assert.Equal(DateTime.UtcNow.Date, cls_Tools.Get_Online_GMT_Date().Date);
            }
            finally
            {
                File.Delete(patch);
            }
        }

        [Fact]
        public void Update_check_is_refused_without_the_key_and_the_update_downloads_unpacks_and_starts_the_updater()
        {
            TestDb.Fresh();
            Directory.CreateDirectory(Updates);
            File.WriteAllText(Path.Combine(Updates, "EvroTo_Express_Version.html"), "9.9.9.9");
            // The compiled updater writes this marker when it runs, which is how the test sees
            // that the program started it.
            string marker = Path.Combine(Path.GetTempPath(), "evroto-updater-ran.txt");
            File.Delete(marker);
            string build = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(build);
            // Builds a one-line executable under the name the program starts as its updater;
            // compile errors fail the test at once.
            var compiled = CodeDomProvider.CreateProvider("CSharp").CompileAssemblyFromSource(
                new CompilerParameters { GenerateExecutable = true, OutputAssembly = Path.Combine(build, "SolteNix_APP.exe") },
                "class U { static void Main() { System.IO.File.WriteAllText(@\"" + marker + "\", \"ran\"); } }");
            Assert.Empty(compiled.Errors);
            string zip = Path.Combine(Updates, "EvroTo_Express.zip");
            File.Delete(zip);
            // The package holds the updater, a nested notes file and an EvroTo.exe entry. The
            // later asserts expect the notes file unpacked with its folder, and EvroTo.exe not
            // overwritten: its first 15 characters differ from the entry's text.
            using (ZipArchive archive = ZipFile.Open(zip, ZipArchiveMode.Create))
            {
                archive.CreateEntryFromFile(Path.Combine(build, "SolteNix_APP.exe"), "SolteNix_APP.exe");
                using (var w = new StreamWriter(archive.CreateEntry("notes/readme.txt").Open()))
                    w.Write("version 9.9.9.9");
                using (var w = new StreamWriter(archive.CreateEntry("EvroTo.exe").Open()))
                    w.Write("the new program");
            }

            // Adds a key before the direct version check so Get_Version can be asserted separately
            // from the menu path.
            Cls_Update.AddLicense("YOUR_API_LICENSE_KEY");
            Assert.Equal("9.9.9.9", Cls_Update.Get_Version(Cls_Update.evrotoExpressVersionURL));

            var main = new frmMain();
            Ui.Answering(DialogResult.OK, () => main.Show());
            // The program registers the key it has, which the version check refuses; the update runs.
            var boxes = Ui.Answering(DialogResult.OK, () =>
            {
                Ui.Click(main, "Mnu_Update_Click");
                Ui.WaitFor(() => File.Exists(marker), 60);
            });
            Assert.Single(boxes);
            Assert.True(File.Exists(marker), "the updater did not run");
            Assert.True(File.Exists(Path.Combine(Application.StartupPath, "EvroTo_Express.zip")));
            // The version and the package come over TLS.
            string[] fetched = StandIn.State()["requests"].Select(r => (string)r).Where(r => r.Contains("EvroTo_Express")).ToArray();
            Assert.Equal(new[] { "https://updates.example/files/versions/EvroTo_Express.zip" }, fetched.Where(r => r.EndsWith(".zip")).Distinct());
            Assert.All(fetched, r => Assert.StartsWith("https://", r));
            Assert.Equal("version 9.9.9.9", File.ReadAllText(Path.Combine(Application.StartupPath, "notes", "readme.txt")));
            Assert.NotEqual("the new program", File.ReadAllText(Path.Combine(Application.StartupPath, "EvroTo.exe")).Substring(0, 15));
            // Starting the updater should close or hide the main window. DoEvents afterwards lets
            // the pending window messages run before the next test.
            Assert.True(Ui.WaitFor(() => main.IsDisposed || !main.Visible, 10), "the program did not close");
            Application.DoEvents();
        }

        [Fact]
        public void Sync_mode_sends_the_gateway_messages_reports_them_and_logs_an_error_code()
        {
            Directory.CreateDirectory(Updates);
            File.WriteAllBytes(Path.Combine(Updates, "pic.png"), new byte[] { 137, 80, 78, 71 });
            // The main window gets two numbers and a settings update that turns Auto_Sync on with
            // the test sender.
            var main = SendTests.ShowMain("\"966500000001\", \"966500000002\"", "Sender_Mobile = '" + SendTests.Sender + "', Auto_Sync = 1");
            // Message 11 is text only, and message 12 is text plus an image link ending in
            // pic.png, so three sends are expected.
            StandIn.Merge("{\"api_queue\": [{\"message_id\": \"11\", \"message\": \"Hello from the API\", \"phone\": [{\"Phone_number\": \"966500000001\"}], \"image\": []}," +
                "{\"message_id\": \"12\", \"message\": \"With a picture\", \"phone\": [{\"Phone_number\": \"966500000002\"}], \"image\": [{\"image\": \"http://api-server.example/files/pic.png\"}]}]}");
            // With Auto sync on, the main window's timer offers the switch; the minute is cut short.
            Ui.Get<Timer>(main, "timerAutoSync").Interval = 200;
            // Answering Yes to the timer's offer disposes the main window and leaves exactly one
            // FrmSync open.
            Ui.Answering(DialogResult.Yes, () => Ui.WaitFor(() => main.IsDisposed, 10));
            Assert.True(main.IsDisposed);
            var sync = Application.OpenForms.OfType<FrmSync>().Single();

            Ui.Click(sync, "btnStart_Click");
            // updated_ids collects the message ids the program reported back. If the wait fails,
            // the sync log text becomes the failure message.
            Assert.True(Ui.WaitFor(() => StandIn.State()["updated_ids"].Count() == 2, 120), Ui.Get<TextBox>(sync, "txtLog").Text);
            Assert.Equal(new[] { "11", "12" }, StandIn.State()["updated_ids"].Select(i => (string)i).OrderBy(i => i).ToArray());
            // Message 12 goes out as its text first and then as the file, which gives three sent
            // entries in this order.
            Assert.Equal(new[] { "966500000001:Hello from the API:", "966500000002:With a picture:", "966500000002::pic.png" },
                StandIn.State()["sent"].Select(s => s["to"] + ":" + s["text"] + ":" + s["file"]).ToArray());
            // One Processing_API row per message with status 1, and one API Transactions row per
            // send.
            Assert.Equal(new[] { "11:1", "12:1" }, TestDb.Column("select Msg_ID || ':' || Status_ID from Processing_API order by Msg_ID"));
            Assert.Equal(3, TestDb.Column("select Trans_ID from Transactions where Message_Source = 'API'").Length);
            Assert.All(Ui.Get<DataGridView>(sync, "DG").Rows.Cast<DataGridViewRow>(), r => Assert.Equal("Sent", r.Cells["Col_Status_Name"].Value));
            string[] gateway = StandIn.State()["requests"].Select(r => (string)r).Where(r => r.EndsWith("_message")).ToArray();
            Assert.Contains("https://api-server.example/api/update_message", gateway);
            Assert.All(gateway, r => Assert.StartsWith("https://", r));

            // With error 104 set, a manual tick has the sync form write the matching text to its
            // log.
            StandIn.Merge("{\"api_error\": \"104\"}");
            Ui.Call(sync, "timerSync_Tick", null, EventArgs.Empty);
            Assert.Contains("Invalid password or username", Ui.Get<TextBox>(sync, "txtLog").Text);
            Ui.Click(sync, "btnStop_Click");
            sync.Dispose();
        }
    }
}
