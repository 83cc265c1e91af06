using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WhatsAppLib;
using Xunit;
using Message = WhatsAppLib.Message;

namespace EvroTo.Tests
{
    /// <summary>
    /// The chatbot and the three forms over the account open in the channel
    /// (after Reload), against the stand-in page's contacts, groups and numbers.
    /// </summary>
    public class WhatsAppTests
    {
        /// <summary>
        /// Three registered numbers with one business number, three contacts, and two groups; only
        /// the first group has an id.
        /// </summary>
        private const string Account = "{\"registered\": [\"966500000001\", \"966500000002\", \"966500000003\"], \"business\": [\"966500000002\"]," +
            "\"contacts\": [{\"name\": \"Ali\", \"mobile\": \"966500000001\"}, {\"name\": \"Sara\", \"mobile\": \"966500000002\"}, {\"name\": \"Omar\", \"mobile\": \"966500000003\"}]," +
            "\"groups\": [{\"name\": \"Family\", \"id\": \"1203@g.us\", \"participants\": [\"966500000001@c.us\", \"966500000003@c.us\"]}, {\"name\": \"Work\", \"participants\": [\"966500000002@c.us\"]}]}";

        private static frmMain Reloaded(string settings = null)
        {
            // With no settings given, ShowMain gets one argument and keeps its own default
            // settings.
            frmMain main = settings == null ? SendTests.ShowMain("") : SendTests.ShowMain("", settings);
            StandIn.Reset(Account);
            Ui.Answering(DialogResult.Yes, () => Ui.Click(main, "btnReload_Click"));
            return main;
        }

        /// <summary>
        /// Every import is expected to queue with status 2, the same status TestDb.Pending writes.
        /// </summary>
        private static string[] Queue() => TestDb.Column("select mobile_number || ':' || mobile_name || ':' || Status_ID from Processing order by Processing_ID");

        [Fact]
        public void Chatbot_rules_answer_matching_incoming_messages_after_Reload()
        {
            var main = SendTests.ShowMain("", "Sender_Mobile = '" + SendTests.Sender + "', AutoReply = 1");
            var form = new frmAutoReply();
            form.Show();
            // Three rules with three match modes. The first reply holds quotes and a newline to
            // test how replies are loaded.
            foreach (var (trigger, reply, mode) in new[] { ("hi", "Hello \"friend\"\nWelcome", "Equal"), ("price", "See the list", "Contains"), ("bye", "Bye", "EndWith") })
            {
                Ui.Get<TextBox>(form, "txtTrigger").Text = trigger;
                Ui.Get<TextBox>(form, "txtReply").Text = reply;
                Ui.Get<ComboBox>(form, "cmbMode").Text = mode;
                Ui.Answering(DialogResult.OK, () => Ui.Click(form, "btnSave_Click"));
            }
            DataGridView dg = Ui.Get<DataGridView>(form, "DG");
            // Clicking column 0 of row 2 and answering Yes removes a rule; the asserted table
            // shows the bye rule gone and two rules left.
            Ui.Answering(DialogResult.Yes, () => Ui.Call(form, "DG_CellContentClick", dg, new DataGridViewCellEventArgs(0, 2)));
            Assert.Equal(new[] { "hi:Equal", "price:Contains" }, TestDb.Column("select AutoReply_trigger || ':' || AutoReplyMode from AutoReply order by 1"));
            form.Dispose();

            // The first reset lets Reload connect. The second adds three incoming messages: Hi
            // matches the Equal rule despite its capital, PRICE matches the Contains rule, and bye
            // has no rule left.
            StandIn.Reset(Account);
            Ui.Answering(DialogResult.Yes, () => Ui.Click(main, "btnReload_Click"));
            StandIn.Reset(Account.TrimEnd('}') + ", \"incoming\": [{\"id\": \"m1\", \"from\": \"966500000001\", \"text\": \"Hi\"}," +
                "{\"id\": \"m2\", \"from\": \"966500000002\", \"text\": \"what is the PRICE today\"}, {\"id\": \"m3\", \"from\": \"966500000003\", \"text\": \"bye\"}]}");
            Func<string[]> replies = () => StandIn.State()["sent"].Select(s => s["to"] + ":" + s["text"]).ToArray();
            // Waits for two replies, then idles three more seconds so a late third reply would
            // show in the assert.
            Assert.True(Ui.WaitFor(() => replies().Length == 2, 30));
            Ui.WaitFor(() => false, 3);
            // The program drops double quotes from replies when it loads them.
            Assert.Equal(new[] { "966500000001:Hello friend\nWelcome", "966500000002:See the list" }, replies().OrderBy(r => r).ToArray());
            cls_Glb_Varibales.messenger.whatsapp.Discard();
            main.Dispose();
        }

        [Fact]
        public void Contacts_ticked_are_added_to_the_queue()
        {
            var main = Reloaded();
            var form = new frm_Contacts();
            form.Show();
            DataGridView dg = Ui.Get<DataGridView>(form, "DG");
            Assert.Equal(new[] { "Ali", "Sara", "Omar" }, dg.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["Col_Name"].Value));
            // Ticks the first and third rows; the import queues those two in row order, with their
            // names and status 2.
            dg.Rows[0].Cells["Col_Check"].Value = true;
            dg.Rows[2].Cells["Col_Check"].Value = true;
            Ui.Click(form, "btnImport_Click");
            Assert.True(form.Is_Imported);
            Assert.Equal(new[] { "966500000001:Ali:2", "966500000003:Omar:2" }, Queue());
            cls_Glb_Varibales.messenger.whatsapp.Discard();
            main.Dispose();
        }

        [Fact]
        public void Filter_checks_the_formatted_numbers_and_imports_the_valid_ones()
        {
            var main = Reloaded();
            var form = new frm_Filter();
            form.txtCountryCode.Text = "966";
            form.Show();
            // Local numbers lose their leading 0 and gain the 966 code, and the blank line is
            // dropped, leaving five rows to check.
            Ui.Get<TextBox>(form, "txtList").Text = "0500000001\r\n\r\n966500000002\r\n0500000003\r\n0500000004\r\n0500000005";
            Ui.Click(form, "btnCheck_Click");
            DataGridView dg = Ui.Get<DataGridView>(form, "DG");
            Assert.True(Ui.WaitFor(() => dg.Rows.Count == 5, 30));
            // Only numbers registered on the account are valid, and only 966500000002 is marked
            // business.
            Assert.Equal(new[] { "966500000001", "966500000002", "966500000003" },
                dg.Rows.Cast<DataGridViewRow>().Where(r => (bool)r.Cells["Col_Valid"].Value).Select(r => (string)r.Cells["Col_Number"].Value).OrderBy(n => n));
            Assert.Equal(new[] { "966500000002" }, dg.Rows.Cast<DataGridViewRow>().Where(r => (bool)r.Cells["Col_Business"].Value).Select(r => (string)r.Cells["Col_Number"].Value));
            Ui.Click(form, "btnImport_Click");
            Assert.True(form.Is_Imported);
            // The import takes just the three valid numbers.
            Assert.Equal(3, Queue().Length);
            cls_Glb_Varibales.messenger.whatsapp.Discard();
            main.Dispose();
        }

        [Fact]
        public void WhatsApp_group_members_are_added_to_the_queue()
        {
            var main = Reloaded();
            var form = new frm_WPGroups();
            form.Show();
            ListBox groups = Ui.Get<ListBox>(form, "lstGroups");
            Assert.Equal(new[] { "Family", "Work" }, groups.Items.Cast<string>());
            // Selecting the first group lists its participants without the @c.us suffix.
            groups.SelectedIndex = 0;
            Assert.Equal(new[] { "966500000001", "966500000003" }, Ui.Get<ListBox>(form, "lstMembers").Items.Cast<string>());
            Ui.Click(form, "btnImport_Click");
            Assert.True(form.Is_Imported);
            // Group members are queued with an empty name.
            Assert.Equal(new[] { "966500000001::2", "966500000003::2" }, Queue());
            cls_Glb_Varibales.messenger.whatsapp.Discard();
            main.Dispose();
        }
    }
}
