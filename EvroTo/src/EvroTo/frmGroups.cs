/*
 * Keeps the groups of the number book. Clicking a row loads it into the editor; Save inserts when
 * the ID label is empty and renames otherwise. The delete icon asks first, then removes the
 * group's numbers and the group in one transaction. Every change reloads the grid.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using EvroTo.App_Code;

namespace EvroTo
{
    public class frmGroups : Form
    {
        internal Label lblTitle;
        private Label label1;
        private Label label2;
        private Label lblID;
        private TextBox txtGroupName;
        private RoundButton btnSave;
        private RoundButton btnNew;
        private DataGridView DG;
        private DataGridViewTextBoxColumn Col_Group_ID;
        private DataGridViewTextBoxColumn Col_Group_Name;
        private DataGridViewImageColumn Col_Del;
        /// <summary>
        /// Shared instance used to list groups, to load a group for renaming and to delete; a new
        /// insert uses its own fresh instance instead.
        /// </summary>
        cls_Groups grp = new cls_Groups();

        public frmGroups()
        {
            InitializeComponent();
        }

        private void frmGroups_Load(object sender, EventArgs e)
        {
            DG.DataSource = grp.get_All(null);
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // Emptying the ID label puts the editor in insert mode, because Save inserts whenever
            // the label is blank.
            lblID.Text = "";
            txtGroupName.Text = "";
            txtGroupName.Focus();
        }

        /// <summary>
        /// An empty name is not saved, as the other editors leave an empty box.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtGroupName.Text.Trim() == "")
                return;

            // A non-empty label loads the stored group by that ID, so setting the name and calling
            // Update_Setting renames it rather than adding another.
            cls_Groups g = lblID.Text.Trim() == "" ? new cls_Groups() : grp.get_data(Cls_Nullable.Int_Value(lblID.Text), null);
            g.Group_Name = txtGroupName.Text.Trim();
            // Is_Exist picks the path: false on the fresh object gives an insert, and true on a
            // loaded group gives an update.
            bool saved = g.Is_Exist ? g.Update_Setting(null) : g.Save_Setting(null);
            if (saved)
            {
                cls_Tools.ShowMessage("تمت عملية الحفظ بنجاح", "Successfully saved", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, "حفظ", "Saved");
                // Resets the editor after success, so the next Save inserts a new group unless a
                // row is clicked again.
                btnNew_Click(null, null);
            }
            else
                cls_Tools.ShowMessage("فشلت عملية الحفظ", "Failed to Save", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, "خطأ", "Error");
            // The grid reloads whether or not the save worked.
            DG.DataSource = grp.get_All(null);
        }

        private void DG_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click has RowIndex -1 and no data row, so it is ignored.
            if (e.RowIndex < 0)
                return;
            DataGridViewRow row = DG.Rows[e.RowIndex];
            // Cells are looked up by the column Name values that InitializeComponent assigns.
            int groupID = Cls_Nullable.Int_Value(row.Cells["Col_Group_ID"].Value);
            string groupName = Cls_Nullable.String_Value(row.Cells["Col_Group_Name"].Value);
            // Any column except the remove icon just loads that row into the editor.
            if (e.ColumnIndex != Col_Del.Index)
            {
                lblID.Text = groupID.ToString();
                txtGroupName.Text = groupName;
                return;
            }

            string msg = "Are you sure to remove the group and its numbers .. هل أنت متأكد من حذف المجموعة وأرقامها \n" + groupName;
            // Button2 makes No the default, so pressing Enter does not remove anything.
            if (MessageBox.Show(msg, "Remove حذف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;

            cls_DB.Open_OLE_Connection();
            // The transaction runs on the shared connection opened just above, and both deletes
            // receive it so they share that connection.
            OleDbTransaction trans = cls_DB.DB_OleConn.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
            try
            {
                // Because of the short-circuit, the group row is deleted only if deleting its
                // numbers returned true; commit needs both to succeed.
                if (new cls_Mobiles().Delete_Group(groupID, trans) && grp.Delete(groupID, trans))
                    trans.Commit();
                else
                    cls_Tools.Delete_Failed(trans);
            }
            catch (Exception ex)
            {
                cls_Tools.AddToErrorTXTFile(ex.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            finally
            {
                trans.Dispose();
                cls_DB.Close_OLE_Connection();
            }
            // Clears the editor so a later Save cannot reuse the removed group's ID.
            btnNew_Click(null, null);
            DG.DataSource = grp.get_All(null);
        }

        /// <summary>
        /// AutoGenerateColumns is false, so only the three declared columns appear; the ID and name
        /// columns bind to Group_ID and Group_Name, while Col_Del has no data property and shows
        /// its fixed icon.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.lblID = new Label();
            this.txtGroupName = new TextBox();
            this.btnSave = new RoundButton();
            this.btnNew = new RoundButton();
            this.DG = new DataGridView();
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
            this.lblTitle.Text = "Groups المجموعات";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 52);
            this.label1.Name = "label1";
            this.label1.Text = "ID:";
            this.lblID.AutoSize = true;
            this.lblID.ForeColor = Color.Navy;
            this.lblID.Location = new Point(80, 52);
            this.lblID.Name = "lblID";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 78);
            this.label2.Name = "label2";
            this.label2.Text = "Name الاسم:";
            this.txtGroupName.Location = new Point(80, 75);
            this.txtGroupName.MaxLength = 100;
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Size = new Size(200, 20);
            foreach (RoundButton b in new[] { this.btnSave, this.btnNew })
            {
                b.BackColor = Color.SeaGreen;
                b.BackgroundColor = Color.SeaGreen;
                b.BorderColor = Color.SeaGreen;
                b.BorderRadius = 10;
                b.FlatAppearance.BorderSize = 0;
                b.FlatStyle = FlatStyle.Flat;
                b.ForeColor = Color.White;
                b.ImageAlign = ContentAlignment.MiddleLeft;
                b.Size = new Size(100, 36);
                b.TextAlign = ContentAlignment.MiddleRight;
                b.TextColor = Color.White;
                b.UseVisualStyleBackColor = false;
            }
            this.btnSave.Image = global::EvroTo.Properties.Resources.save_xxl24;
            this.btnSave.Location = new Point(290, 45);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "&Save حفظ";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnNew.Image = global::EvroTo.Properties.Resources.Actions_tab_new_icon;
            this.btnNew.Location = new Point(290, 85);
            this.btnNew.Name = "btnNew";
            this.btnNew.Text = "&New جديد";
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            this.DG.AllowUserToAddRows = false;
            this.DG.AllowUserToDeleteRows = false;
            this.DG.AutoGenerateColumns = false;
            this.DG.BackgroundColor = SystemColors.InactiveBorder;
            this.DG.Columns.AddRange(new DataGridViewColumn[] { this.Col_Group_ID, this.Col_Group_Name, this.Col_Del });
            this.DG.Location = new Point(12, 130);
            this.DG.MultiSelect = false;
            this.DG.Name = "DG";
            this.DG.ReadOnly = true;
            this.DG.RowHeadersWidth = 30;
            this.DG.Size = new Size(378, 280);
            this.DG.CellContentClick += new DataGridViewCellEventHandler(this.DG_CellContentClick);
            this.Col_Group_ID.DataPropertyName = "Group_ID";
            this.Col_Group_ID.HeaderText = "ID";
            this.Col_Group_ID.Name = "Col_Group_ID";
            this.Col_Group_ID.Width = 50;
            this.Col_Group_Name.DataPropertyName = "Group_Name";
            this.Col_Group_Name.HeaderText = "Group المجموعة";
            this.Col_Group_Name.Name = "Col_Group_Name";
            this.Col_Group_Name.Width = 240;
            this.Col_Del.HeaderText = "Remove";
            this.Col_Del.Image = global::EvroTo.Properties.Resources.Actions_edit_delete_icon;
            this.Col_Del.Name = "Col_Del";
            this.Col_Del.Width = 50;
            this.ClientSize = new Size(402, 422);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblID);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtGroupName);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.DG);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmGroups";
            this.Text = "Groups المجموعات";
            this.Load += new EventHandler(this.frmGroups_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DG)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
