/*
 * Drives a queue send from frmMain to the WhatsApp Web page through WhatsAppLib, on a database
 * that TestDb.Fresh rebuilds for each test. ShowMain resets the data and the page's registered
 * numbers, stores the key and settings, and creates the sender's channel folder before the window
 * loads. Run then starts a send and polls the form's members by name until its messenger has
 * started, stopped and emptied processedMessages, and Start is enabled again. Handlers are reached
 * by name through Ui.Call and Ui.Click. Each test compares the page's message records, read by
 * Sent, with the Processing and Transactions rows the form saved.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WhatsAppLib;
using Xunit;
using Message = WhatsAppLib.Message;

namespace EvroTo.Tests
{
    /// <summary>
    /// Sending the queue through WhatsApp Web (the stand-in page), from the
    /// main window. The tests begin behind the licence checks: the Messenger key is registered
    /// here, and the send starts at Single_Channel_Sender, the step after Start's checks.
    /// </summary>
    public class SendTests
    {
        /// <summary>
        /// The sender's number also names its channel folder; the channel tests delete every other
        /// folder, or this one.
        /// </summary>
        public const string Sender = "966511111111";

        /// <summary>
        /// registered goes raw into a JSON array, so callers pass quoted numbers joined by commas,
        /// or an empty string for none; settings is a raw SQL SET list.
        /// </summary>
        public static frmMain ShowMain(string registered, string settings = "Sender_Mobile = '" + Sender + "'")
        {
            TestDb.Fresh();
            // As in the program, events the messenger posts run on the window's thread.
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            StandIn.Reset("{\"registered\": [" + registered + "]}");
            Messenger.AddLicense("YOUR-LICENSE-KEY");
            // Settings are written before frmMain is built, so the window loads them.
            cls_DB.ExcuteSqlStatement("update Setting set " + settings, null);
            // The sender's channel folder is created under the channel path before the window
            // loads.
            Directory.CreateDirectory(Path.Combine(EvroTo.App_Code.cls_Tools.Get_Channel_path(), Sender));
            var main = new frmMain();
            Ui.Answering(DialogResult.OK, () => main.Show());
            return main;
        }

        /// <summary>
        /// Runs the action, then lets the form work until its messenger has started and finished
        /// and the results are saved.
        /// </summary>
        public static void Run(frmMain main, Action start, int seconds = 120)
        {
            start();
            // The null check covers the messenger field, which stays empty until start has created
            // it.
            Assert.True(Ui.WaitFor(() => Ui.Get<Messenger>(main, "messenger")?.IsStarted == true, 60), "the messenger did not start");
            // A run counts as ended only when all three hold: the messenger has stopped,
            // processedMessages has been flushed to zero, and Start is enabled again.
            Assert.True(Ui.WaitFor(() => !Ui.Get<Messenger>(main, "messenger").IsStarted && Ui.Get<List<Message>>(main, "processedMessages").Count == 0
                && Ui.Get<Button>(main, "btnStart").Enabled, seconds), "the run did not end");
            // One more second lets work posted after those flags settle finish before the asserts.
            Ui.WaitFor(() => false, 1);
        }

        /// <summary>
        /// Only records of kind message count; the file part is added only when the record has one.
        /// </summary>
        private static string[] Sent() => StandIn.State()["sent"].Where(s => (string)s["kind"] == "message")
            .Select(s => s["to"] + ":" + s["text"] + (s["file"] != null ? ":" + s["file"] : "")).ToArray();

        [Fact]
        public void Start_sends_the_built_messages_with_buttons_and_saves_each_result()
        {
            var main = ShowMain("\"966500000001\", \"966500000002\"");
            // frm_Buttons is filled with a call button, and saving it must re-enable the main
            // window.
            Ui.InDialog<frm_Buttons>(() => Ui.Click(main, "btnButtons_Click"), buttons =>
            {
                Ui.Get<CheckBox>(buttons, "chkCall").Checked = true;
                Ui.Get<TextBox>(buttons, "txtCallText").Text = "Call us";
                Ui.Get<TextBox>(buttons, "txtCallNumber").Text = "+966500000100";
                Ui.Answering(DialogResult.OK, () => Ui.Click(buttons, "btnSave_Click"));
            });
            Assert.True(main.Enabled, "the main window stayed disabled after the buttons were saved");

            // 0500000001 is expected to be sent as 966500000001, with [Name] filled in as Ali.
            TestDb.Pending("0500000001", "Ali");
            TestDb.Pending("966500000002", "Sara");
            // 966500000003 is not registered, so it fails as InvalidMobile; 966500000009 is
            // blocked and never sent.
            TestDb.Pending("966500000003", "Nobody");
            TestDb.Pending("966500000009", "Blocked");
            new cls_Blocked { Blocked_Mobile = "966500000009" }.Save_Setting(null);
            Ui.Get<TextBox>(main, "txtMsg01").Text = "Hi [Name]\nline 2";
            // Start marks the blocked number, then the licence server refuses the full edition.
            Assert.Equal(2, Ui.Answering(DialogResult.OK, () => Ui.Click(main, "btnStart_Click")).Count);

            var processed = new List<Message>();
            Run(main, () =>
            {
                // Single_Channel_Sender creates the messenger, so MessageProcessed can only be
                // subscribed after it returns; both happen before Run starts waiting.
                Ui.Call(main, "Single_Channel_Sender");
                Ui.Get<Messenger>(main, "messenger").MessageProcessed += (s, e) => processed.Add(e.Message);
            });

            // The line break in the template reaches both texts unchanged.
            Assert.Equal(new[] { "966500000001:Hi Ali\nline 2", "966500000002:Hi Sara\nline 2" }, Sent());
            // Statuses in row order: two sent (1), the unregistered one failed (3) and the blocked
            // one 4; Transactions holds three results, none for the blocked row.
            Assert.Equal(new[] { "1", "1", "3", "4" }, TestDb.Column("select Status_ID from Processing order by Processing_ID"));
            Assert.Equal(new[] { "966500000001|Sent", "966500000002|Sent", "966500000003|InvalidMobile" }, TestDb.Column("select mobile_number || '|' || Result from Transactions order by Trans_ID"));
            // Every processed message carries the single call button with the saved number.
            Assert.All(processed, m => Assert.Equal("+966500000100", ((CallButton)m.Buttons.Single()).Value));
            Assert.Equal("2", Ui.Get<Label>(main, "lblSuccess").Text);
            // The grid row at index 2, the unregistered number, is shown as Failed.
            Assert.Equal("Failed", Ui.Get<DataGridView>(main, "DG").Rows[2].Cells["Col_Status_Name"].Value);
            main.Dispose();
        }

        [Fact]
        public void Attachments_go_after_the_text_or_with_it_as_its_caption()
        {
            var main = ShowMain("\"966500000001\"");
            string file = Path.Combine(Path.GetTempPath(), "offer.png");
            File.WriteAllBytes(file, new byte[] { 1, 2, 3 });
            TestDb.Pending("966500000001", "Ali");
            Ui.Get<TextBox>(main, "txtMsg01").Text = "Hi [Name]";
            // The file goes on the first DGFiles row; Set_DataGrid runs after rows are added so
            // the form works on them.
            Ui.Get<DataGridView>(main, "DGFiles").Rows[0].Cells["Col_Filepath"].Value = file;
            Ui.Call(main, "Set_DataGrid");
            Run(main, () => Ui.Call(main, "Single_Channel_Sender"));
            // Without chkCaption the text and the file are two records, text first.
            Assert.Equal(new[] { "966500000001:Hi Ali", "966500000001::offer.png" }, Sent());

            // Rows go back to pending (2) so the same number is sent again in the second run.
            cls_DB.ExcuteSqlStatement("update Processing set Status_ID = 2", null);
            Ui.Call(main, "Set_DataGrid");
            Ui.Get<CheckBox>(main, "chkCaption").Checked = true;
            Run(main, () => Ui.Call(main, "Single_Channel_Sender"));
            // With chkCaption the text becomes the file's caption in one record, so there are
            // three records in all.
            Assert.Equal("966500000001:Hi Ali:offer.png", Sent().Last());
            Assert.Equal(3, Sent().Length);
            main.Dispose();
        }

        [Fact]
        public void Pause_holds_the_run_resume_goes_on_and_stop_ends_it()
        {
            var main = ShowMain("\"966500000001\", \"966500000002\", \"966500000003\"", "Sender_Mobile = '" + Sender + "', Round_numbers = 1");
            for (int i = 1; i <= 3; i++)
                TestDb.Pending("96650000000" + i);
            Ui.Get<TextBox>(main, "txtMsg01").Text = "Hi";
            Ui.Call(main, "Set_DataGrid");
            Ui.Call(main, "Single_Channel_Sender");
            // Paused right after the start, the button reads Resume and nothing goes out during
            // eight seconds.
            Ui.Click(main, "btnPause_Click");
            Assert.Equal("Resume", Ui.Get<Button>(main, "btnPause").Text);
            Ui.WaitFor(() => false, 8);
            Assert.Empty(Sent());

            Ui.Click(main, "btnPause_Click");
            Assert.True(Ui.WaitFor(() => Sent().Length >= 1, 60), "nothing sent after Resume");
            // Stop is pressed as soon as something is sent; one or two messages may have gone
            // before the run ends.
            Ui.Click(main, "btnStop_Click");
            Assert.True(Ui.WaitFor(() => !Ui.Get<Messenger>(main, "messenger").IsStarted && Ui.Get<Button>(main, "btnStart").Enabled, 60), "Stop did not end the run " + Ui.Get<Messenger>(main, "messenger").IsStarted + " " + Ui.Get<Button>(main, "btnStart").Enabled + " " + Sent().Length);
            Ui.WaitFor(() => false, 2);
            int sent = Sent().Length;
            Assert.InRange(sent, 1, 2);
            // Rows not sent stay at 2: with one sent, two remain pending; with two sent, one
            // remains.
            Assert.Equal(3 - sent, TestDb.Column("select Processing_ID from Processing where Status_ID = 2").Length);
            main.Dispose();
        }

        [Fact]
        public void Round_cap_stops_at_the_count_waits_and_starts_again_on_the_next_channel()
        {
            const string second = "966522222222";
            var main = ShowMain("\"966500000001\", \"966500000002\", \"966500000003\", \"966500000004\"");
            string channels = EvroTo.App_Code.cls_Tools.Get_Channel_path();
            // Only the sender's channel and the second one are left, so the swap can only go to
            // second.
            foreach (string dir in Directory.GetDirectories(channels).Where(d => Path.GetFileName(d) != Sender))
                Directory.Delete(dir, true);
            Directory.CreateDirectory(Path.Combine(channels, second));
            for (int i = 1; i <= 4; i++)
                TestDb.Pending("96650000000" + i);
            Ui.Get<TextBox>(main, "txtMsg01").Text = "Hi";
            Ui.Get<CheckBox>(main, "chkMaxNumber").Checked = true;
            Ui.Get<CheckBox>(main, "chkSwapChannel").Enabled = true;
            Ui.Get<CheckBox>(main, "chkSwapChannel").Checked = true;
            // At most 2 sends per round; a txtWaiting of 1 leads to a Waiting_Sec countdown that
            // is expected between 50 and 60 when the cap fires.
            Ui.Get<TextBox>(main, "txtRndCount").Text = "2";
            Ui.Get<TextBox>(main, "txtWaiting").Text = "1";
            // The demo edition restarts without the licence server; its daily limit still applies.
            cls_Glb_Varibales.EvroTo_Demo = true;
            try
            {
                Ui.Call(main, "Set_DataGrid");
                Ui.Call(main, "Single_Channel_Sender");
                // The cap sets Ch_Round; by then the sender has swapped to the second channel,
                // both in the global and in the settings row.
                Assert.True(Ui.WaitFor(() => Ui.Get<bool>(main, "Ch_Round"), 120), "the cap did not stop the run");
                Assert.Equal(second, cls_Glb_Varibales.Sender_Mobile);
                Assert.Equal(second, new cls_Setting().get_data(null).Sender_Mobile);
                Assert.InRange(Ui.Get<int>(main, "Waiting_Sec"), 50, 60);
                // Waiting_Sec is nonpublic, so reflection sets it to 2 to cut the countdown short;
                // Ch_Round then goes false.
                typeof(frmMain).GetField("Waiting_Sec", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(main, 2);
                Assert.True(Ui.WaitFor(() => !Ui.Get<bool>(main, "Ch_Round"), 30), "the wait did not end");
                // The round goes on with the rows still pending, through the second channel's profile.
                Assert.True(Ui.WaitFor(() => Sent().Any(m => m.StartsWith("966500000004:")), 120), "the second round did not send the rest");
                // Opening the second channel's browser leaves a Default profile folder in its
                // directory.
                Assert.True(Directory.Exists(Path.Combine(channels, second, "Default")));
            }
            finally
            {
                // EvroTo_Demo is a static flag, so it is reset here even when an assert fails,
                // before other tests run.
                cls_Glb_Varibales.EvroTo_Demo = false;
            }
            Assert.True(Ui.WaitFor(() => !Ui.Get<Messenger>(main, "messenger").IsStarted && Ui.Get<Button>(main, "btnStart").Enabled, 60));
            Ui.WaitFor(() => false, 1);
            Assert.Empty(TestDb.Column("select Processing_ID from Processing where Status_ID = 2"));
            // Every number got its message once, and each result was saved once.
            Assert.Equal(new[] { "966500000001", "966500000002", "966500000003", "966500000004" }, Sent().Select(m => m.Split(':')[0]).OrderBy(m => m));
            string[] saved = TestDb.Column("select mobile_number from Transactions");
            Assert.Equal(saved.Distinct().Count(), saved.Length);
            // The cap fires again once the second round is done; its countdown ends with this test.
            Ui.Get<System.Windows.Forms.Timer>(main, "timerwait").Stop();
            main.Dispose();
        }

        [Fact]
        public void Channels_add_open_set_default_and_delete_and_Reload_opens_the_default_channel()
        {
            var main = ShowMain("");
            string channels = EvroTo.App_Code.cls_Tools.Get_Channel_path();
            if (Directory.Exists(Path.Combine(channels, "Work")))
                Directory.Delete(Path.Combine(channels, "Work"), true);
            var form = new frmChannels();
            form.Show();
            // input answers the name prompt with Work, which btnNew_Click turns into a channel
            // folder.
            Ui.Answering(DialogResult.OK, () => Ui.Click(form, "btnNew_Click"), input: "Work");
            Assert.True(Directory.Exists(Path.Combine(channels, "Work")));
            DataGridView dg = Ui.Get<DataGridView>(form, "DG");
            int work = dg.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["Col_Name"].Value == "Work").Index;

            dg.CurrentCell = dg.Rows[work].Cells[0];
            // Column 3 of a channel row opens that channel, using its folder as the browser
            // profile.
            Ui.Call(form, "DG_CellContentClick", dg, new DataGridViewCellEventArgs(3, work));
            Assert.True(Directory.Exists(Path.Combine(channels, "Work", "Default")), "the channel's browser profile was not used");

            form.Dispose();

            Ui.InDialog<frmChannels>(() => Ui.Click(main, "btnChannels_Click"), dialog =>
            {
                dg = Ui.Get<DataGridView>(dialog, "DG");
                dg.CurrentCell = dg.Rows[work].Cells[0];
                // Setting Work as default writes it to Sender_Mobile and to the window title; the
                // main window must be re-enabled after the dialog closes.
                Ui.Answering(DialogResult.Yes, () => Ui.Click(dialog, "btnDefault_Click"));
            });
            Assert.True(main.Enabled, "the main window stayed disabled after the channel was set as default");
            Assert.Equal("Work", new cls_Setting().get_data(null).Sender_Mobile);
            Assert.Contains("Channel: Work", main.Text);

            // Reload, after Yes, builds cls_Glb_Varibales.messenger on the default channel's
            // profile, with the browser opened on WhatsApp Web.
            Ui.Answering(DialogResult.Yes, () => Ui.Click(main, "btnReload_Click"));
            Messenger messenger = cls_Glb_Varibales.messenger;
            Assert.EndsWith("Work", messenger.ProfilePath);
            Assert.StartsWith("https://web.whatsapp.com", messenger.whatsapp.browser.Driver.Url);

            var again = new frmChannels();
            again.Show();
            dg = Ui.Get<DataGridView>(again, "DG");
            int old = dg.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["Col_Name"].Value == Sender).Index;
            dg.CurrentCell = dg.Rows[old].Cells[0];
            // Column 4 deletes a channel after Yes, removing its folder.
            Ui.Answering(DialogResult.Yes, () => Ui.Call(again, "DG_CellContentClick", dg, new DataGridViewCellEventArgs(4, old)));
            Assert.False(Directory.Exists(Path.Combine(channels, Sender)));
            again.Dispose();
            // The messenger that Reload opened is discarded before the window is disposed.
            messenger.whatsapp.Discard();
            main.Dispose();
        }

        [Fact]
        public void A_finishing_send_returns_and_saves_the_outcome()
        {
            var main = ShowMain("\"966500000001\"");
            int id = TestDb.Pending("966500000001", "Ali");
            Ui.Call(main, "Set_DataGrid");
            // MessageEvroToExtraInfo ties the message to its Processing_ID, so the row turns 1 and
            // a Sent transaction is saved.
            Ui.Call(main, "Finishing_Message", new List<Message> { new Message("966500000001", "Hello") { MetaData = new MessageEvroToExtraInfo(id, 0, "Ali") } });
            Assert.Equal(new[] { "966500000001|Sent" }, TestDb.Column("select mobile_number || '|' || Result from Transactions"));
            Assert.Equal(new[] { "1" }, TestDb.Column("select Status_ID from Processing"));
            main.Dispose();
        }

        [Fact]
        public void Multi_sender_needs_two_channels_and_its_batches_send_each_row_once()
        {
            // A delay of 1 s makes the batches wait for the check mark, so a sent row leaves the queue.
            var main = ShowMain("\"966500000001\", \"966500000002\", \"966500000003\"", "Sender_Mobile = '" + Sender + "', Delay_Seconds = 1");
            string channels = EvroTo.App_Code.cls_Tools.Get_Channel_path();
            foreach (string dir in Directory.GetDirectories(channels).Where(d => Path.GetFileName(d) != Sender))
                Directory.Delete(dir, true);
            CheckBox multi = Ui.Get<CheckBox>(main, "chkMultiSender1");
            // With only one channel folder the box is answered, and the check box is expected to
            // be unchecked again.
            Ui.Answering(DialogResult.OK, () => multi.Checked = true);
            Assert.False(multi.Checked);

            for (int i = 1; i <= 3; i++)
                TestDb.Pending("96650000000" + i);
            Ui.Get<TextBox>(main, "txtMsg01").Text = "Hi";
            Ui.Call(main, "Set_DataGrid");
            // Reload with Yes opens the messenger that the batches use.
            Ui.Answering(DialogResult.Yes, () => Ui.Click(main, "btnReload_Click"));
            // Two batches of two started back to back, as the channel round starts them.
            var first = (System.Threading.Tasks.Task)Ui.Call(main, "StartSendingMultiMessagesAsync", 2);
            // The two batches overlap on the three rows; each row is expected to be sent once and
            // saved once, with none left pending.
            var second = (System.Threading.Tasks.Task)Ui.Call(main, "StartSendingMultiMessagesAsync", 2);
            Assert.True(Ui.WaitFor(() => first.IsCompleted && second.IsCompleted, 180), "the batches did not end");
            Ui.WaitFor(() => false, 2);
            Assert.Equal(new[] { "966500000001:Hi", "966500000002:Hi", "966500000003:Hi" }, Sent());
            Assert.Equal(new[] { "966500000001", "966500000002", "966500000003" }, TestDb.Column("select mobile_number from Transactions order by Trans_ID"));
            Assert.Empty(TestDb.Column("select Processing_ID from Processing where Status_ID = 2"));
            main.Dispose();
        }

        [Fact]
        public void Get_ready_sends_a_dot_to_every_queued_number()
        {
            var main = ShowMain("\"966500000001\", \"966500000002\"");
            TestDb.Pending("966500000001");
            TestDb.Pending("966500000002");
            Ui.Call(main, "Set_DataGrid");
            Ui.Answering(DialogResult.Yes, () => Ui.Click(main, "btnReload_Click"));
            // Get ready sends a dot to each queued number and marks each status cell light blue.
            Run(main, () => Ui.Click(main, "btnGetReady_Click"));
            Assert.Equal(new[] { "966500000001:.", "966500000002:." }, Sent());
            Assert.All(Ui.Get<DataGridView>(main, "DG").Rows.Cast<DataGridViewRow>(),
                r => Assert.Equal(System.Drawing.Color.LightBlue, r.Cells["Col_Status_Name"].Style.BackColor));
            // Pressed again, each number is handled once more, and counted once.
            Run(main, () => Ui.Click(main, "btnGetReady_Click"));
            Assert.Equal(4, Sent().Length);
            Assert.Equal("2/2", Ui.Get<Label>(main, "lblStatus").Text);
            main.Dispose();
        }
    }
}
