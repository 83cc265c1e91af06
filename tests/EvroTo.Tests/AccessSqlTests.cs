/*
 * Checks the Access SQL rewrites and OleDb behaviour that the data classes depend on, running
 * through the SQLite-backed OleDb classes. The areas covered are column checks after a schema
 * upgrade, combo box filling, positional parameters, the & operator, rollback on dispose, and
 * year/month/day. Each test starts from TestDb.Fresh(), so no test sees another's rows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace EvroTo.Tests
{
    /// <summary>
    /// The Access SQL and OleDb behaviour the data classes rely on, through the database stand-in.
    /// </summary>
    public class AccessSqlTests
    {
        [Fact]
        public void New_columns_are_added_once_and_edited_delays_survive_the_next_start()
        {
            TestDb.Fresh();
            Assert.True(new cls_AutoReply().Is_New_Autreply_DB(null));
            Assert.False(cls_DB.Is_New_Field_DB("AutoReply", "NoSuchColumn", null));
            // The delays are changed to 7 and 9 before CheckAndCreateNewFields runs. Reading back
            // the same 7 and 9 afterwards shows that the call keeps values already stored in
            // existing columns.
            cls_DB.ExcuteSqlStatement("update Setting set Delay_Seconds_Min = 7, Delay_Seconds_Max = 9", null);

            cls_DB.CheckAndCreateNewFields(null);

            cls_Setting s = new cls_Setting().get_data(null);
            Assert.Equal(7, s.Delay_Seconds_Min);
            Assert.Equal(9, s.Delay_Seconds_Max);
        }

        [Fact]
        public void A_combo_shows_the_display_column_with_or_without_the_value_and_a_byte_converts()
        {
            TestDb.Fresh();
            cls_DB.ExcuteSqlStatement("insert into Groups (Group_Name) values ('Friends')", null);
            // The combos sit on a shown form so they get a BindingContext; a data-bound ComboBox
            // without one leaves its Items empty.
            using (var form = new Form())
            {
                ComboBox plain = new ComboBox(), named = new ComboBox();
                form.Controls.Add(plain);
                form.Controls.Add(named);
                form.Show();
                cls_DB.FILLCOMBOBOX("Groups", "Group_ID", "Group_Name", plain, null, false, null);
                // The only group gets Group_ID 1, so the true flag is expected to prefix the ID:
                // "1 - Friends" against plain "Friends".
                cls_DB.FILLCOMBOBOX("Groups", "Group_ID", "Group_Name", named, null, true, null);
                Assert.Equal("Friends", plain.GetItemText(plain.Items[0]));
                Assert.Equal("1 - Friends", named.GetItemText(named.Items[0]));
            }
            // SqlByte 5 keeps its value and SqlByte.Null gives a null result.
            Assert.Equal((byte)5, Cls_Nullable.Byte_SqlValue(new System.Data.SqlTypes.SqlByte(5)).Value);
            Assert.True(Cls_Nullable.Byte_SqlValue(System.Data.SqlTypes.SqlByte.Null).IsNull);
        }

        [Fact]
        public void Parameters_bind_in_the_order_they_were_added()
        {
            TestDb.Fresh();
            var rule = new cls_AutoReply { AutoReply_trigger = "hi", AutoReply_reply = "hello", AutoReplyMode = "Equal", Api_Prefix = "P1", API_Link = "L1" };
            Assert.True(rule.Save_Setting_New(null));
            rule = rule.get_data("hi", null);
            rule.Api_Prefix = "P2";
            rule.API_Link = "L2";
            // The update is only correct if each parameter value is added in placeholder order,
            // because the @names are renumbered @p0, @p1, ... and bound by position.
            Assert.True(rule.Update_Setting_New(null));

            // Looking up "HI" is expected to find the rule saved as "hi", so the trigger match
            // ignores case.
            rule = rule.get_data_Trigger("HI", null);
            Assert.Equal("P2", rule.Api_Prefix);
            Assert.Equal("L2", rule.API_Link);
            Assert.Equal("Equal", rule.AutoReplyMode);
        }

        [Fact]
        public void Ampersand_joins_text_and_quoted_ampersands_stay()
        {
            TestDb.Fresh();
            new cls_Groups { Group_Name = "Tom & Jerry" }.Save_Setting(null);
            var combo = new ComboBox { BindingContext = new BindingContext() };
            cls_DB.Open_OLE_Connection();
            cls_DB.FILLCOMBOBOX("Groups", "Group_ID", "Group_Name", combo, null, true, null);
            // Name1 is read straight from the bound DataRowView. The & inside the saved name must
            // come back unchanged, because Translate leaves everything between quotes as it is.
            Assert.Equal("1 - Tom & Jerry", ((DataRowView)combo.Items[0])["Name1"]);
        }

        [Fact]
        public void A_transaction_disposed_before_commit_rolls_back_and_a_committed_one_stays()
        {
            TestDb.Fresh();
            cls_DB.Open_OLE_Connection();
            var trans = cls_DB.DB_OleConn.BeginTransaction(IsolationLevel.ReadCommitted);
            new cls_Groups { Group_Name = "gone" }.Save_Setting(trans);
            // OleDbTransaction.Dispose only disposes the SQLite transaction, which rolls back the
            // uncommitted "gone" insert; only the committed "kept" row remains.
            trans.Dispose();
            trans = cls_DB.DB_OleConn.BeginTransaction(IsolationLevel.ReadCommitted);
            new cls_Groups { Group_Name = "kept" }.Save_Setting(trans);
            trans.Commit();
            trans.Dispose();
            Assert.Equal(new[] { "kept" }, TestDb.Column("select Group_Name from Groups"));
        }

        [Fact]
        public void Date_parts_match_a_stored_date()
        {
            TestDb.Fresh();
            var tr = new cls_Transaction { Processing_ID = 1, mobile_number = "1", mobile_name = "", Result = "Sent", G_DATE = new DateTime(2026, 3, 5, 10, 30, 0), Message_Text = "x", Message_Source = "Manual" };
            Assert.True(tr.Save_Setting(null));
            // year(), month() and day() are the functions registered by AccessSql. They parse the
            // stored date text, so this count is "1" only if G_Date was written in a form
            // DateTime.Parse reads.
            Assert.Equal(new[] { "1" }, TestDb.Column("select count(1) from transactions where year(G_Date) = 2026 and month(G_Date) = 3 and day(G_Date)= 5"));
            // The time of day is compared too, so the stored text must keep hours and minutes, not
            // just the date.
            Assert.Equal(new DateTime(2026, 3, 5, 10, 30, 0), tr.get_data(null).G_DATE);
        }
    }
}
