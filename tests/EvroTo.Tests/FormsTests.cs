/*
 * Drives the import, group, number book, settings, export, compose and report forms by calling
 * their event handlers against a fresh database. Ui finds controls by name, invokes handlers and
 * answers the message boxes they show; Ui.Answering returns the boxes seen, which some tests
 * count. Results are read back through TestDb.Column.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EvroTo.Tests
{
    /// <summary>
    /// The import, group, number book, export, settings and report forms over the database,
    /// driven through their handlers.
    /// </summary>
    public class FormsTests
    {
        /// <summary>
        /// The new group's ID is taken as max(Group_ID), so this helper assumes each saved group
        /// gets a higher ID than the last. Each number is stored under the name "N" plus the
        /// number.
        /// </summary>
        private static int Group(string name, params string[] numbers)
        {
            new cls_Groups { Group_Name = name }.Save_Setting(null);
            int id = int.Parse(TestDb.Column("select max(Group_ID) from Groups")[0]);
            foreach (string n in numbers)
                new cls_Mobiles { mobile_number = n, mobile_name = "N" + n, Group_ID = id }.Save_Setting(null);
            return id;
        }

        [Fact]
        public void Import_formats_numbers_drops_blank_and_duplicate_lines_and_quick_import_closes()
        {
            TestDb.Fresh();
            var form = new frmImport();
            form.txtCountryCode.Text = "966";
            // The lines are: a tab-split row giving number, name, Val1 and Val2; a blank line; a
            // plain number; a number with "+" and spaces; and a repeat of "0500000002". The
            // expected result is three rows, each with country code 966 in place of the leading 0,
            // e.g. "0500000001" becomes "966500000001".
            form.txtList.Text = "0500000001\tAli\tV1\tV2\r\n\r\n0500000002\r\n+966 50 000 0003\r\n0500000002";
            form.Show();
            var boxes = Ui.Answering(DialogResult.Yes, () => form.btnImport_Click(null, null));
            Assert.Equal(2, boxes.Count);
            Assert.Equal(new[] { "966500000001", "966500000002", "966500000003" }, TestDb.Column("select mobile_number from Processing order by 1"));
            // The union all reads mobile_name, Val1, Val2 and Status_ID of the first row in that
            // order; a fresh import is expected to get status 2.
            Assert.Equal(new[] { "Ali", "V1", "V2", "2" }, TestDb.Column("select mobile_name from Processing where Processing_ID = 1 union all select Val1 from Processing where Processing_ID = 1 union all select Val2 from Processing where Processing_ID = 1 union all select Status_ID from Processing where Processing_ID = 1"));
            form.Dispose();

            // With QuickImport set, no message box is expected and the form hides itself; the
            // total becomes 3 + 1 = 4 rows.
            var quick = new frmImport { QuickImport = true };
            quick.txtCountryCode.Text = "966";
            quick.txtList.Text = "0500000009";
            quick.Show();
            Assert.Empty(Ui.Answering(DialogResult.No, () => quick.btnImport_Click(null, null)));
            Assert.False(quick.Visible);
            Assert.Equal("4", TestDb.Column("select count(1) from Processing")[0]);
        }

        [Fact]
        public void Import_from_group_lists_counts_and_adds_the_group_again_on_a_second_import()
        {
            TestDb.Fresh();
            Group("Empty");
            Group("Friends", "966500000001", "966500000002");
            // The import runs twice to show that a group already imported is added again rather
            // than skipped, giving each number twice.
            for (int i = 0; i < 2; i++)
            {
                var form = new FrmGroupsList();
                form.Show();
                DataGridView dg = Ui.Get<DataGridView>(form, "DG");
                // Col_Count shows 0 for the group with no numbers and 2 for "Friends", in the
                // order the groups were made.
                Assert.Equal(new object[] { 0, 2 }, dg.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Col_Count"].Value).ToArray());
                dg.CurrentCell = dg.Rows[1].Cells["Col_Group_Name"];
                Ui.Answering(DialogResult.OK, () => Ui.Click(form, "btnImport_Click"));
                Assert.False(form.Visible);
            }
            Assert.Equal(new[] { "966500000001", "966500000001", "966500000002", "966500000002" }, TestDb.Column("select mobile_number from Processing where Status_ID = 2 order by 1"));
        }

        [Fact]
        public void Groups_add_rename_and_delete_with_their_numbers_and_an_empty_name_is_not_saved()
        {
            TestDb.Fresh();
            int other = Group("Other", "966500000009");
            var form = new frmGroups();
            form.Show();
            TextBox name = Ui.Get<TextBox>(form, "txtGroupName");
            // Saving with the name box still empty must not add a group; the list at the end holds
            // only "Other" and "Family".
            Ui.Answering(DialogResult.OK, () => Ui.Click(form, "btnSave_Click"));
            name.Text = "Friends";
            Ui.Answering(DialogResult.OK, () => Ui.Click(form, "btnSave_Click"));
            int id = int.Parse(TestDb.Column("select Group_ID from Groups where Group_Name = 'Friends'")[0]);
            new cls_Mobiles { mobile_number = "966500000001", mobile_name = "", Group_ID = id }.Save_Setting(null);

            DataGridView dg = Ui.Get<DataGridView>(form, "DG");
            // Clicking row 1 loads "Friends" into the editor, so the next save renames it instead
            // of adding a group.
            Ui.Call(form, "DG_CellContentClick", dg, new DataGridViewCellEventArgs(1, 1));
            name.Text = "Family";
            Ui.Answering(DialogResult.OK, () => Ui.Click(form, "btnSave_Click"));
            Assert.Equal(new[] { "Other", "Family" }, TestDb.Column("select Group_Name from Groups order by Group_ID"));

            // Deleting the group with "Yes" also removes its numbers; only the "Other" group's
            // number is left, and the grid is refreshed to one row.
            Ui.Answering(DialogResult.Yes, () => Ui.Call(form, "DG_CellContentClick", dg, new DataGridViewCellEventArgs(dg.Columns["Col_Del"].Index, 1)));
            Assert.Equal(new[] { "Other" }, TestDb.Column("select Group_Name from Groups"));
            Assert.Equal(new[] { other.ToString() }, TestDb.Column("select Group_ID from Mobiles"));
            Assert.Equal(1, dg.Rows.Count);
            form.Dispose();
        }

        [Fact]
        public void Number_book_adds_edits_pastes_into_a_group_and_deletes()
        {
            TestDb.Fresh();
            Group("Friends");
            int work = Group("Work");
            var form = new frmNumberBook { cCode = "966" };
            form.txtCountryCode.Text = "966";
            form.Show();
            // Index 1 is the second group made, "Work", which the assert below expects as
            // Group_ID.
            Ui.Get<ComboBox>(form, "cmbGroup").SelectedIndex = 1;
            Ui.Get<TextBox>(form, "txtNumber").Text = "0500000001";
            Ui.Get<TextBox>(form, "txtName").Text = "Ali";
            Ui.Answering(DialogResult.OK, () => Ui.Click(form, "btnSave_Click"));

            DataGridView dg = Ui.Get<DataGridView>(form, "DG");
            Ui.Call(form, "DG_CellContentClick", dg, new DataGridViewCellEventArgs(1, 0));
            Ui.Get<TextBox>(form, "txtName").Text = "Ali B";
            Ui.Answering(DialogResult.OK, () => Ui.Click(form, "btnSave_Click"));
            Assert.Equal(new[] { "966500000001|Ali B|" + work }, TestDb.Column("select mobile_number || '|' || mobile_name || '|' || Group_ID from Mobiles"));

            // The pasted list holds a number already in the book, a new one, a blank line and a
            // non-number. Only "Sara" is expected to be added; the existing "Ali B" name is not
            // overwritten by "dup".
            Ui.Get<TextBox>(form, "txtList").Text = "966500000001\tdup\r\n0500000002\tSara\r\n\r\nabc";
            Ui.Answering(DialogResult.OK, () => Ui.Click(form, "btnSaveList_Click"));
            Assert.Equal(new[] { "Ali B", "Sara" }, TestDb.Column("select mobile_name from Mobiles order by mobile_id"));
            Assert.Equal(2, dg.Rows.Count);

            Ui.Answering(DialogResult.Yes, () => Ui.Call(form, "DG_CellContentClick", dg, new DataGridViewCellEventArgs(dg.Columns["Col_Del"].Index, 0)));
            Assert.Equal(new[] { "Sara" }, TestDb.Column("select mobile_name from Mobiles"));
            form.Dispose();
        }

        [Fact]
        public void Settings_are_saved_shown_again_and_the_hour_window_stops_Start()
        {
            TestDb.Fresh();
            var form = new frm_Setting();
            form.Show();
            Ui.Get<TextBox>(form, "txtDelay").Text = "7";
            Ui.Get<TextBox>(form, "txtCountryCode").Text = "971";
            Ui.Get<CheckBox>(form, "chkDeleteChat").Checked = true;
            DateTime now = DateTime.Now;
            // The window starts one hour and ends two hours after the current hour, e.g. at 14:20
            // it is 15:00 to 16:00, so now is outside it.
            Ui.Get<DateTimePicker>(form, "dtStart").Value = now.Date.AddHours((now.Hour + 1) % 24);
            Ui.Get<DateTimePicker>(form, "dtEnd").Value = now.Date.AddHours((now.Hour + 2) % 24);
            Ui.Answering(DialogResult.OK, () => Ui.Click(form, "btnSave_Click"));
            Assert.False(form.Visible);

            var again = new frm_Setting();
            again.Show();
            Assert.Equal("7", Ui.Get<TextBox>(again, "txtDelay").Text);
            Assert.Equal("971", Ui.Get<TextBox>(again, "txtCountryCode").Text);
            Assert.True(Ui.Get<CheckBox>(again, "chkDeleteChat").Checked);
            again.Dispose();

            // A pending number is queued so that Start has something to send and reaches the hour
            // check.
            TestDb.Pending("971500000001");
            var main = new frmMain();
            Ui.Answering(DialogResult.OK, () => main.Show());
            Ui.Get<CheckBox>(main, "chkNonStop").Checked = false;
            File.WriteAllText(Path.Combine(EvroTo.App_Code.cls_Tools.Get_Message_Folder_path(), "message01.txt"), "");
            Ui.Get<TextBox>(main, "txtMsg01").Text = "Hi";
            // Start is expected to refuse with no message box, writing the reason to lblNotes
            // instead.
            Assert.Empty(Ui.Answering(DialogResult.OK, () => Ui.Click(main, "btnStart_Click")));
            Assert.StartsWith("Sending time must be", Ui.Get<Label>(main, "lblNotes").Text);
            main.Dispose();
        }

        [Fact]
        public void Export_menu_writes_the_rows_of_each_status_and_all_rows()
        {
            string dir = TestDb.Fresh();
            // The statuses 1, 3, 4 and 2 go to Name0 to Name3, so each export menu below should
            // pick out exactly one name, and "all" picks all four.
            int[] status = { 1, 3, 4, 2 };
            for (int i = 0; i < 4; i++)
                new cls_Processing().Update_Status(TestDb.Pending("96650000000" + i, "Name" + i), status[i], null);
            var main = new frmMain();
            Ui.Answering(DialogResult.OK, () => main.Show());
            var menus = new[] { ("toolStripMenuIExportSuccessfully_Click", "Name0"), ("toolStripMenuItemExportFaild_Click", "Name1"), ("ToolStripMenuBlocked_Click", "Name2"), ("toolStripMenuItemExportAll_Click", "Name0 Name1 Name2 Name3") };
            foreach (var (handler, names) in menus)
            {
                string file = Path.Combine(dir, handler + ".xls");
                Ui.Answering(DialogResult.OK, () => Ui.Click(main, handler), file);
                System.Xml.Linq.XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
                // Only cells starting with "Name" are kept, so header and number cells drop out
                // and the order follows the rows.
                var cells = System.Xml.Linq.XDocument.Load(file).Descendants(ss + "Data").Select(d => d.Value).Where(v => v.StartsWith("Name"));
                Assert.Equal(names, string.Join(" ", cells));
            }
            main.Dispose();
        }

        [Fact]
        public void Compose_repeats_inserts_fields_formats_and_saves_the_ten_messages_for_the_next_start()
        {
            TestDb.Fresh();
            var main = new frmMain();
            Ui.Answering(DialogResult.OK, () => main.Show());
            TextBox box = Ui.Get<TextBox>(main, "txtMsg02");
            box.Text = "Hi  ";
            // The Enter handler is called with txtMsg02 as sender, so that box becomes the target
            // of the field insert and format buttons.
            Ui.Call(main, "txtMsg01_Enter", box, EventArgs.Empty);
            box.Select(4, 0);
            ListBox fields = Ui.Get<ListBox>(main, "lstField");
            fields.SelectedIndex = 0;
            Ui.Click(main, "lstField_DoubleClick");
            box.Select(0, 3);
            Ui.Click(main, "btnBold_Click");
            // Bolding the selected "Hi " is expected to wrap only "Hi" in asterisks, leaving one
            // space before the inserted "[Name]".
            Assert.Equal("*Hi* [Name]", box.Text);
            box.Select(0, 4);
            Ui.Click(main, "btnStrikeout_Click");
            Assert.Equal("~*Hi*~ [Name]", box.Text);

            // After Repeat and save, a new main form must show the composed text in txtMsg10. That
            // shows the repeat copied it to the other boxes and the save wrote them for the next
            // start.
            Ui.Answering(DialogResult.Yes, () => Ui.Click(main, "btnRepeat_Click"));
            Ui.Call(main, "linkLabelSave_LinkClicked", null, null);
            main.Dispose();

            var next = new frmMain();
            Ui.Answering(DialogResult.OK, () => next.Show());
            Assert.Equal("~*Hi*~ [Name]", Ui.Get<TextBox>(next, "txtMsg10").Text);
            next.Dispose();
        }

        [Fact]
        public void Report_shows_the_days_rows_by_result_with_counts_and_nothing_for_an_empty_day()
        {
            TestDb.Fresh();
            foreach (var (result, date) in new[] { ("Sent", DateTime.Now), ("Failed", DateTime.Now), ("Sent", DateTime.Now.AddDays(-2)) })
                new cls_Transaction { Processing_ID = 1, mobile_number = "966500000001", mobile_name = "", Result = result, G_DATE = date, Message_Text = "x", Message_Source = "Manual" }.Save_Setting(null);
            var form = new Frm_Report();
            form.Show();
            DataGridView dg = Ui.Get<DataGridView>(form, "DG");
            // The form opens on today's range, so only the two rows dated now are listed; the row
            // from two days ago is left out.
            Assert.Equal(2, dg.Rows.Count);
            Assert.Equal("Sent: 1   Failed: 1   Total الإجمالي: 2", Ui.Get<Label>(form, "lblCounts").Text);

            Ui.Get<ComboBox>(form, "cmbResult").Text = "Failed";
            Ui.Click(form, "btnShow_Click");
            Assert.Equal(1, dg.Rows.Count);

            Ui.Get<DateTimePicker>(form, "dtFrom").Value = DateTime.Now.AddDays(-1);
            Ui.Get<DateTimePicker>(form, "dtTo").Value = DateTime.Now.AddDays(-1);
            Ui.Get<ComboBox>(form, "cmbResult").SelectedIndex = 0;
            Ui.Click(form, "btnShow_Click");
            // A range covering only yesterday, which has no rows, is expected to empty the grid
            // rather than keep the previous rows.
            Assert.Equal(0, dg.Rows.Count);
            form.Dispose();
        }
    }
}
