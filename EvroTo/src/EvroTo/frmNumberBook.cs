/*
 * The number book: contacts kept in groups. The grid lists one group, or all of them, and clicking
 * a row loads it into the editor, whose Save inserts when the ID label is empty and updates
 * otherwise. Pasted lines (a number, then a tab and a name) go into the editor's group in one
 * transaction, skipping numbers the group already holds. Every number goes through
 * cls_Tools.Get_Country_NO_Format with the country code the caller gives in cCode; a number it
 * cannot format is not saved.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvroTo.App_Code;

namespace EvroTo
{
    /// <summary>
    /// Dialog over the Mobiles data. One shared cls_Mobiles instance does the lookups and deletes,
    /// while each save builds its own record object. The grid is reloaded after every save, list
    /// import or delete.
    /// </summary>
    public class frmNumberBook : Form
    {
        internal Label lblTitle;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label lblID;
        private Label lblRowCount;
        public TextBox txtCountryCode;
        private TextBox txtNumber;
        private TextBox txtName;
        private TextBox txtList;
        private ComboBox cmbGroup;
        private ComboBox cmbFilter;
        private RoundButton btnSave;
        private RoundButton btnNew;
        private RoundButton btnSaveList;
        private DataGridView DG;
        private DataGridViewTextBoxColumn Col_mobile_id;
        private DataGridViewTextBoxColumn Col_mobile_number;
        private DataGridViewTextBoxColumn Col_mobile_name;
        private DataGridViewTextBoxColumn Col_Group_ID;
        private DataGridViewTextBoxColumn Col_Group_Name;
        private DataGridViewImageColumn Col_Del;
        /// <summary>
        /// Country code for formatting numbers, set by the caller with txtCountryCode.
        /// </summary>
        public string cCode = "";
        /// <summary>
        /// Used only as a query helper (get_All, get_data, Get_Mobile, Delete); it is never filled
        /// or saved itself.
        /// </summary>
        cls_Mobiles mob = new cls_Mobiles();
        /// <summary>
        /// Stays false until Load has bound both combo boxes, so a SelectedIndexChanged raised
        /// while binding cmbFilter does not query early; Load then fills the grid once itself.
        /// </summary>
        bool isloaded = false;

        public frmNumberBook()
        {
            InitializeComponent();
        }

        private void frmNumberBook_Load(object sender, EventArgs e)
        {
            DataTable groups = new cls_Groups().get_All(null);
            // The extra row is inserted at index 0, so it is the first entry; its Group_ID of -1
            // is what Load_Numbers passes to get_All when this entry is chosen.
            DataRow all = groups.NewRow();
            all["Group_ID"] = -1;
            all["Group_Name"] = "All الكل";
            groups.Rows.InsertAt(all, 0);
            cmbFilter.DataSource = groups;
            cmbFilter.DisplayMember = "Group_Name";
            cmbFilter.ValueMember = "Group_ID";

            cls_DB.Open_OLE_Connection();
            cls_DB.FILLCOMBOBOX("Groups", "Group_ID", "Group_Name", cmbGroup, null, null);
            isloaded = true;
            Load_Numbers();
        }

        private void Load_Numbers()
        {
            DG.DataSource = mob.get_All(Cls_Nullable.Int_Value(cmbFilter.SelectedValue), null);
            // AllowUserToAddRows is off, so the count has no blank new-row and equals the records
            // shown.
            lblRowCount.Text = DG.Rows.Count.ToString();
        }

        private void cmbFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isloaded)
                Load_Numbers();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            lblID.Text = "";
            txtNumber.Text = "";
            txtName.Text = "";
            txtNumber.Focus();
        }

        /// <summary>
        /// Needs a number that formats and a group; a new number already in that group is refused
        /// with a message.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // A number that does not format yields "", and the save then stops without any
            // message; the same happens when no group is chosen.
            string number = cls_Tools.Get_Country_NO_Format(txtNumber.Text.Trim(), cCode);
            if (number == "" || cmbGroup.SelectedValue == null)
                return;
            int groupID = Cls_Nullable.Int_Value(cmbGroup.SelectedValue);

            // An empty ID label means a new record; otherwise the record is reloaded by its ID, so
            // Is_Exist decides between update and insert below.
            cls_Mobiles m = lblID.Text.Trim() == "" ? new cls_Mobiles() : mob.get_data(Cls_Nullable.Int_Value(lblID.Text), null);
            // Only new records are checked, for the same formatted number within the chosen group,
            // so the same number may still exist in other groups.
            if (!m.Is_Exist && mob.Get_Mobile(number, groupID, null))
            {
                MessageBox.Show("الرقم بالفعل موجود \n The number already exit");
                return;
            }
            m.mobile_number = number;
            m.mobile_name = txtName.Text.Trim();
            m.Group_ID = groupID;
            bool saved = m.Is_Exist ? m.Update_Setting(null) : m.Save_Setting(null);
            if (saved)
            {
                cls_Tools.ShowMessage("تمت عملية الحفظ بنجاح", "Successfully saved", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, "حفظ", "Saved");
                // Clears the editor, including the ID label, so the next Save inserts instead of
                // overwriting the record just saved.
                btnNew_Click(null, null);
            }
            else
                cls_Tools.ShowMessage("فشلت عملية الحفظ", "Failed to Save", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, "خطأ", "Error");
            Load_Numbers();
        }

        private void btnSaveList_Click(object sender, EventArgs e)
        {
            if (txtList.Text.Trim() == "" || cmbGroup.SelectedValue == null)
                return;
            int groupID = Cls_Nullable.Int_Value(cmbGroup.SelectedValue);
            cls_Tools.TextBox_Remove_Dublicated(txtList);

            this.Cursor = Cursors.WaitCursor;
            cls_DB.Open_OLE_Connection();
            // Every lookup and insert below uses this one transaction, and nothing is committed
            // until every line has been handled.
            OleDbTransaction trans = cls_DB.DB_OleConn.BeginTransaction(IsolationLevel.ReadCommitted);
            try
            {
                foreach (string line in txtList.Lines.Where(l => l.Trim() != ""))
                {
                    // Column 0 is the number and column 1 the name; any further columns are
                    // ignored. For "0501234567\tName", cells[0] goes through the formatter and
                    // "Name" becomes the name; a line without a tab gets an empty name.
                    string[] cells = line.Split('\t');
                    cls_Mobiles m = new cls_Mobiles();
                    m.mobile_number = cls_Tools.Get_Country_NO_Format(cells[0], cCode);
                    m.mobile_name = cells.Length > 1 ? cells[1].Trim() : "";
                    m.Group_ID = groupID;
                    // Lines whose number does not format, or is already in the group, are skipped
                    // rather than ending the batch; the lookup runs inside trans.
                    if (m.mobile_number == "" || mob.Get_Mobile(m.mobile_number, groupID, trans))
                        continue;
                    if (!m.Save_Setting(trans))
                    {
                        // The early return still runs the finally block, which disposes the
                        // transaction, closes the connection and reloads the grid; txtList keeps
                        // its text.
                        cls_Tools.Saved_Failed(trans);
                        return;
                    }
                }
                trans.Commit();
                trans.Dispose();
                // The list is cleared only after the commit, so after a failure the pasted lines
                // remain for another try.
                txtList.Text = "";
                cls_Tools.ShowMessage("تمت عملية الحفظ بنجاح", "Successfully saved", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, "حفظ", "Saved");
            }
            catch (Exception ex)
            {
                // Rollback can itself throw; that is swallowed so the original exception is the
                // one written to the error file.
                try
                {
                    trans.Rollback();
                }
                catch
                {
                }
                cls_Tools.AddToErrorTXTFile(ex.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            finally
            {
                trans.Dispose();
                cls_DB.Close_OLE_Connection();
                Load_Numbers();
                this.Cursor = Cursors.Default;
            }
        }

        private void DG_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with RowIndex -1.
            if (e.RowIndex < 0)
                return;
            DataGridViewRow row = DG.Rows[e.RowIndex];
            int mobileID = Cls_Nullable.Int_Value(row.Cells["Col_mobile_id"].Value);
            // A click in any column other than the remove image loads the row into the editor; the
            // hidden Col_mobile_id supplies the ID that makes the next Save an update.
            if (e.ColumnIndex != Col_Del.Index)
            {
                lblID.Text = mobileID.ToString();
                txtNumber.Text = Cls_Nullable.String_Value(row.Cells["Col_mobile_number"].Value);
                txtName.Text = Cls_Nullable.String_Value(row.Cells["Col_mobile_name"].Value);
                cmbGroup.SelectedValue = row.Cells["Col_Group_ID"].Value;
                return;
            }
            string msg = "Are you sure to remove .. هل أنت متأكد من حذف \n" + Cls_Nullable.String_Value(row.Cells["Col_mobile_number"].Value);
            // Button2 makes No the default, so pressing Enter does not delete.
            if (MessageBox.Show(msg, "Remove حذف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // The grid is reloaded only when the delete reports success.
                if (mob.Delete(mobileID, null))
                    Load_Numbers();
            }
        }

        private void txtNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyCheck is given the plus sign and the digits as the allowed characters; MaxLength
            // caps the box at 16 characters.
            cls_Tools.KeyCheck(e, "+0123456789");
        }

        /// <summary>
        /// AutoGenerateColumns is off, so only the six declared columns show, bound by
        /// DataPropertyName to mobile_id, mobile_number, mobile_name, Group_ID and Group_Name;
        /// Col_Del is unbound and only shows the remove image. txtList accepts tabs so a tab can
        /// separate number and name, as btnSaveList_Click expects.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.lblID = new Label();
            this.lblRowCount = new Label();
            this.txtCountryCode = new TextBox();
            this.txtNumber = new TextBox();
            this.txtName = new TextBox();
            this.txtList = new TextBox();
            this.cmbGroup = new ComboBox();
            this.cmbFilter = new ComboBox();
            this.btnSave = new RoundButton();
            this.btnNew = new RoundButton();
            this.btnSaveList = new RoundButton();
            this.DG = new DataGridView();
            this.Col_mobile_id = new DataGridViewTextBoxColumn();
            this.Col_mobile_number = new DataGridViewTextBoxColumn();
            this.Col_mobile_name = new DataGridViewTextBoxColumn();
            this.Col_Group_ID = new DataGridViewTextBoxColumn();
            this.Col_Group_Name = new DataGridViewTextBoxColumn();
            this.Col_Del = new DataGridViewImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this.DG)).BeginInit();
            this.SuspendLayout();
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Arial", 16F, FontStyle.Bold);
            this.lblTitle.ForeColor = Color.MidnightBlue;
            this.lblTitle.Location = new Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "Numbers List قائمة الأرقام";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 50);
            this.label1.Name = "label1";
            this.label1.Text = "ID:";
            this.lblID.AutoSize = true;
            this.lblID.ForeColor = Color.Navy;
            this.lblID.Location = new Point(115, 50);
            this.lblID.Name = "lblID";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 74);
            this.label2.Name = "label2";
            this.label2.Text = "Number الرقم:";
            this.txtNumber.Location = new Point(115, 71);
            this.txtNumber.MaxLength = 16;
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.Size = new Size(135, 20);
            this.txtNumber.KeyPress += new KeyPressEventHandler(this.txtNumber_KeyPress);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 100);
            this.label3.Name = "label3";
            this.label3.Text = "Name الاسم:";
            this.txtName.Location = new Point(115, 97);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(135, 20);
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 126);
            this.label4.Name = "label4";
            this.label4.Text = "Group المجموعة:";
            this.cmbGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbGroup.Location = new Point(115, 123);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new Size(135, 21);
            this.label5.AutoSize = true;
            this.label5.Location = new Point(12, 152);
            this.label5.Name = "label5";
            this.label5.Text = "Country Code كود الدولة:";
            this.txtCountryCode.Location = new Point(150, 149);
            this.txtCountryCode.Name = "txtCountryCode";
            this.txtCountryCode.ReadOnly = true;
            this.txtCountryCode.Size = new Size(60, 20);
            this.txtList.Location = new Point(12, 178);
            this.txtList.AcceptsTab = true;
            this.txtList.Multiline = true;
            this.txtList.Name = "txtList";
            this.txtList.ScrollBars = ScrollBars.Both;
            this.txtList.Size = new Size(228, 180);
            this.txtList.WordWrap = false;
            foreach (RoundButton b in new[] { this.btnSave, this.btnNew, this.btnSaveList })
            {
                b.BackColor = Color.SeaGreen;
                b.BackgroundColor = Color.SeaGreen;
                b.BorderColor = Color.SeaGreen;
                b.BorderRadius = 10;
                b.FlatAppearance.BorderSize = 0;
                b.FlatStyle = FlatStyle.Flat;
                b.ForeColor = Color.White;
                b.ImageAlign = ContentAlignment.MiddleLeft;
                b.Size = new Size(110, 36);
                b.TextAlign = ContentAlignment.MiddleRight;
                b.TextColor = Color.White;
                b.UseVisualStyleBackColor = false;
            }
            this.btnSave.Image = global::EvroTo.Properties.Resources.save_xxl24;
            this.btnSave.Location = new Point(250, 66);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "&Save حفظ";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnNew.Image = global::EvroTo.Properties.Resources.Actions_tab_new_icon;
            this.btnNew.Location = new Point(250, 108);
            this.btnNew.Name = "btnNew";
            this.btnNew.Text = "&New جديد";
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            this.btnSaveList.Image = global::EvroTo.Properties.Resources.save_xxl24;
            this.btnSaveList.Location = new Point(250, 322);
            this.btnSaveList.Name = "btnSaveList";
            this.btnSaveList.Text = "Save list حفظ القائمة";
            this.btnSaveList.Click += new EventHandler(this.btnSaveList_Click);
            this.label6.AutoSize = true;
            this.label6.Location = new Point(380, 50);
            this.label6.Name = "label6";
            this.label6.Text = "Show عرض:";
            this.cmbFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbFilter.Location = new Point(450, 47);
            this.cmbFilter.Name = "cmbFilter";
            this.cmbFilter.Size = new Size(180, 21);
            this.cmbFilter.SelectedIndexChanged += new EventHandler(this.cmbFilter_SelectedIndexChanged);
            this.DG.AllowUserToAddRows = false;
            this.DG.AllowUserToDeleteRows = false;
            this.DG.AutoGenerateColumns = false;
            this.DG.BackgroundColor = SystemColors.InactiveBorder;
            this.DG.Columns.AddRange(new DataGridViewColumn[] { this.Col_mobile_id, this.Col_mobile_number, this.Col_mobile_name, this.Col_Group_ID, this.Col_Group_Name, this.Col_Del });
            this.DG.Location = new Point(380, 75);
            this.DG.MultiSelect = false;
            this.DG.Name = "DG";
            this.DG.ReadOnly = true;
            this.DG.RowHeadersWidth = 30;
            this.DG.Size = new Size(470, 283);
            this.DG.CellContentClick += new DataGridViewCellEventHandler(this.DG_CellContentClick);
            this.Col_mobile_id.DataPropertyName = "mobile_id";
            this.Col_mobile_id.Name = "Col_mobile_id";
            this.Col_mobile_id.Visible = false;
            this.Col_mobile_number.DataPropertyName = "mobile_number";
            this.Col_mobile_number.HeaderText = "Number الرقم";
            this.Col_mobile_number.Name = "Col_mobile_number";
            this.Col_mobile_number.Width = 120;
            this.Col_mobile_name.DataPropertyName = "mobile_name";
            this.Col_mobile_name.HeaderText = "Name الاسم";
            this.Col_mobile_name.Name = "Col_mobile_name";
            this.Col_mobile_name.Width = 120;
            this.Col_Group_ID.DataPropertyName = "Group_ID";
            this.Col_Group_ID.Name = "Col_Group_ID";
            this.Col_Group_ID.Visible = false;
            this.Col_Group_Name.DataPropertyName = "Group_Name";
            this.Col_Group_Name.HeaderText = "Group المجموعة";
            this.Col_Group_Name.Name = "Col_Group_Name";
            this.Col_Group_Name.Width = 120;
            this.Col_Del.HeaderText = "Remove";
            this.Col_Del.Image = global::EvroTo.Properties.Resources.Actions_edit_delete_icon;
            this.Col_Del.Name = "Col_Del";
            this.Col_Del.Width = 50;
            this.lblRowCount.AutoSize = true;
            this.lblRowCount.ForeColor = Color.Navy;
            this.lblRowCount.Location = new Point(380, 362);
            this.lblRowCount.Name = "lblRowCount";
            this.lblRowCount.Text = "0";
            this.ClientSize = new Size(862, 384);
            this.Controls.AddRange(new Control[] { this.lblTitle, this.label1, this.lblID, this.label2, this.txtNumber, this.label3, this.txtName, this.label4, this.cmbGroup, this.label5, this.txtCountryCode, this.txtList, this.btnSave, this.btnNew, this.btnSaveList, this.label6, this.cmbFilter, this.DG, this.lblRowCount });
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmNumberBook";
            this.Text = "Numbers List قائمة الأرقام";
            this.Load += new EventHandler(this.frmNumberBook_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DG)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
