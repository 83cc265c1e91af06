/*
 * Checks the queue window, the black list, and cls_Processing's delete and status rules on a
 * database that TestDb.Fresh rebuilds for each test. Forms are shown, and their handlers clicked
 * by name, through Ui. Ui.Answering runs a call, answers each message box it raises with the given
 * result and returns those boxes. TestDb.Pending adds a queue row and returns its Processing_ID.
 * Statuses are read back as Status_ID text: 1 sent, 2 pending, 3 failed, 4 blocked.
 */
using System.Data;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using EvroTo.App_Code;
using Xunit;

namespace EvroTo.Tests
{
    /// <summary>
    /// The start, the black list and the queue upkeep, through the program's forms
    /// on a fresh data file.
    /// </summary>
    public class QueueTests
    {
        /// <summary>
        /// Show runs under Ui.Answering, so any box raised while the window loads is answered OK
        /// instead of blocking the test.
        /// </summary>
        private static frmMain ShowMain()
        {
            var main = new frmMain();
            Ui.Answering(DialogResult.OK, () => main.Show());
            return main;
        }

        [Fact]
        public void Start_shows_empty_queue_zero_counters_the_stored_message_and_the_settings_row()
        {
            TestDb.Fresh();
            // The stored message file written here is what txtMsg01 is expected to show after
            // load.
            File.WriteAllText(Path.Combine(cls_Tools.Get_Message_Folder_path(), "message01.txt"), "Hello [Name]");
            frmMain main = ShowMain();

            Assert.Equal(0, Ui.Get<DataGridView>(main, "DG").Rows.Count);
            // lblStatus reads handled/total, so an empty queue shows 0/0.
            Assert.Equal("0/0", Ui.Get<Label>(main, "lblStatus").Text);
            Assert.Equal("Hello [Name]", Ui.Get<TextBox>(main, "txtMsg01").Text);
            Assert.Equal(966, Ui.Get<cls_Setting>(main, "sett").Country_Code);
            main.Dispose();
        }

        [Fact]
        public void Black_list_adds_one_pastes_many_deletes_and_Start_marks_the_queued_blocked_number()
        {
            TestDb.Fresh();
            var form = new frmBlocked();
            // The country code is set first; the pasted 0500000002 is expected to be saved as
            // 966500000002, with the leading 0 replaced by it.
            form.txtCountryCode.Text = "966";
            form.Show();
            Ui.Get<TextBox>(form, "txtMobileNumbe").Text = "966500000001";
            Ui.Answering(DialogResult.OK, () => Ui.Click(form, "btnSave_Click"));
            // The paste repeats 966500000001, yet three rows are expected, so the duplicate is not
            // stored again.
            Ui.Get<TextBox>(form, "txtList").Text = "966500000001\r\n0500000002\r\n0500000003";
            Ui.Answering(DialogResult.OK, () => Ui.Click(form, "btnSaveList_Click"));
            Assert.Equal(new[] { "966500000001", "966500000002", "966500000003" }, TestDb.Column("select Blocked_Mobile from Blocked order by Blocked_ID"));

            Ui.Get<TextBox>(form, "txtMobileNumbe").Text = "966500000003";
            // btnCancel_Click deletes the number typed in txtMobileNumbe once Yes is answered,
            // leaving two rows.
            Ui.Answering(DialogResult.Yes, () => Ui.Click(form, "btnCancel_Click"));
            Assert.Equal(2, Ui.Get<DataGridView>(form, "DG").Rows.Count);
            form.Dispose();

            int blocked = TestDb.Pending("966500000001");
            int free = TestDb.Pending("966500000009");
            frmMain main = ShowMain();
            // No message text: Start marks blocked numbers, then stops at the message check.
            var boxes = Ui.Answering(DialogResult.OK, () => Ui.Click(main, "btnStart_Click"));
            Assert.Single(boxes);
            // The blocked row becomes 4 and shows Blocked in the first grid row; the free row
            // stays pending at 2.
            Assert.Equal("4", TestDb.Column("select Status_ID from Processing where Processing_ID = " + blocked)[0]);
            Assert.Equal("2", TestDb.Column("select Status_ID from Processing where Processing_ID = " + free)[0]);
            Assert.Equal("Blocked", Ui.Get<DataGridView>(main, "DG").Rows[0].Cells["Col_Status_Name"].Value);
            main.Dispose();
        }

        [Fact]
        public void Queue_upkeep_edits_a_row_deletes_with_the_icon_reactivates_and_clears()
        {
            TestDb.Fresh();
            int first = TestDb.Pending("966500000001", "Old");
            int second = TestDb.Pending("966500000002");
            int third = TestDb.Pending("966500000003");
            // The third row is made failed (3) before the window loads, so that Activate failed
            // has a row to act on.
            new cls_Processing().Update_Status(third, 3, null);
            frmMain main = ShowMain();
            DataGridView dg = Ui.Get<DataGridView>(main, "DG");

            dg.CurrentCell = dg.Rows[0].Cells["Col_mobile_name"];
            dg.Rows[0].Cells["Col_mobile_name"].Value = "Sam";
            dg.Rows[0].Cells["Col_Val1"].Value = "42";
            // DG_CellEndEdit saves the current row with both edited cells, which the union query
            // reads back in field order.
            Ui.Call(main, "DG_CellEndEdit", dg, new DataGridViewCellEventArgs(2, 0));
            Assert.Equal(new[] { "Sam", "42" }, TestDb.Column("select mobile_name from Processing where Processing_ID = " + first + " union all select Val1 from Processing where Processing_ID = " + first));

            dg.CurrentCell = dg.Rows[1].Cells["Col_mobile_number"];
            // There is no Answering wrap because the Col_Del icon deletes row 1 without asking,
            // and the grid reloads with the other two rows.
            Ui.Call(main, "DG_CellContentClick", dg, new DataGridViewCellEventArgs(dg.Columns["Col_Del"].Index, 1));
            Assert.Empty(TestDb.Column("select Processing_ID from Processing where Processing_ID = " + second));
            Assert.Equal(new[] { first, third }, dg.Rows.Cast<DataGridViewRow>().Select(r => Cls_Nullable.Int_Value(r.Cells["Col_Processing_ID"].Value)));

            Ui.Answering(DialogResult.Yes, () => Ui.Click(main, "toolStripMenuItemActivateFaild_Click"));
            Assert.Equal("2", TestDb.Column("select Status_ID from Processing where Processing_ID = " + third)[0]);

            // The first row is marked sent so Remove success deletes it; only the pending third
            // row stays, giving 0/1.
            new cls_Processing().Update_Status(first, 1, null);
            Ui.Answering(DialogResult.Yes, () => Ui.Click(main, "toolStripMenuIRemoveSuccess_Click"));
            Assert.Equal(new[] { third.ToString() }, TestDb.Column("select Processing_ID from Processing"));
            Assert.Equal("0/1", Ui.Get<Label>(main, "lblStatus").Text);

            Ui.Answering(DialogResult.Yes, () => Ui.Click(main, "toolStripMenuItemRmoveAll_Click"));
            Assert.Equal(0, dg.Rows.Count);
            main.Dispose();
        }

        [Fact]
        public void Delete_rules_keep_the_right_rows()
        {
            TestDb.Fresh();
            var p = new cls_Processing();
            int[] id = new int[5];
            // Statuses 1,3,2,1,2: the last sent or failed row is index 3, so indexes 0 to 3 go and
            // only the pending id[4] stays.
            int[] status = { 1, 3, 2, 1, 2 };
            for (int i = 0; i < 5; i++)
            {
                id[i] = TestDb.Pending("96650000000" + i);
                p.Update_Status(id[i], status[i], null);
            }
            // Up to the last sent or failed row goes, pending rows among them too.
            p.DeleteUpToLastSent(null);
            Assert.Equal(new[] { id[4].ToString() }, TestDb.Column("select Processing_ID from Processing"));

            int a = TestDb.Pending("966500000011"), b = TestDb.Pending("966500000012"), c = TestDb.Pending("966500000013");
            // With true the rows after b go as well (here c), while the older a stays; with false
            // only the given row goes.
            p.Delete(b, true, null);
            Assert.Equal(new[] { id[4].ToString(), a.ToString() }, TestDb.Column("select Processing_ID from Processing order by 1"));
            p.Delete(id[4], false, null);
            Assert.Equal(new[] { a.ToString() }, TestDb.Column("select Processing_ID from Processing"));

            // Pending rows older than the newest sent row become failed.
            p.Update_Status(TestDb.Pending("966500000014"), 1, null);
            // Here the new row is the newest sent row and a is older, so a is expected at 3.
            p.Set_Old_Pending_Faild(null);
            Assert.Equal("3", TestDb.Column("select Status_ID from Processing where Processing_ID = " + a)[0]);
            // With these arguments both rows come back as 2, the sent one as well as the failed
            // one.
            p.ActivateFailed(null, "a");
            Assert.Equal(new[] { "2", "2" }, TestDb.Column("select Status_ID from Processing"));
            Assert.NotEqual(c, 0);
        }
    }
}
