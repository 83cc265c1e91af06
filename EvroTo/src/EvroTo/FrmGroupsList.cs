/*
 * Lists the saved groups with how many numbers each holds, and copies the chosen group's numbers
 * into the sending queue as pending rows through cls_Processing.Import_Group. Importing the same
 * group twice adds its numbers twice, as Import_Group does.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EvroTo.App_Code;

namespace EvroTo
{
    public class FrmGroupsList : Form
    {
        internal Label lblTitle;
        private DataGridView DG;
        private DataGridViewTextBoxColumn Col_Group_ID;
        private DataGridViewTextBoxColumn Col_Group_Name;
        private DataGridViewTextBoxColumn Col_Count;
        private RoundButton btnImport;
        /// <summary>
        /// Group data source for the grid. Load_Form reads the group list from it.
        /// </summary>
        cls_Groups grp = new cls_Groups();
        /// <summary>
        /// Count source. Load_Form asks it for one group's number count at a time.
        /// </summary>
        cls_Mobiles mob = new cls_Mobiles();

        public FrmGroupsList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds a count column to the groups table, filled group by group from cls_Mobiles.
        /// </summary>
        private void FrmGroupsList_Load(object sender, EventArgs e)
        {
            DataTable dt = grp.get_All(null);
            // The Count column is added to the loaded table before binding, so Col_Count, bound to
            // "Count", has a value to show. The count query runs once per group row.
            dt.Columns.Add("Count", typeof(int));
            foreach (DataRow r in dt.Rows)
                r["Count"] = mob.get_Group_Count(Cls_Nullable.Int_DBValue(r["Group_ID"]), null);
            DG.DataSource = dt;
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // Nothing chosen, or no groups at all, does nothing.
            if (DG.CurrentRow == null)
                return;
            // Reads the id from the hidden Col_Group_ID cell. An empty or non-numeric cell becomes
            // 0 through Int_Value.
            int groupID = Cls_Nullable.Int_Value(DG.CurrentRow.Cells["Col_Group_ID"].Value);
            // Import_Group reports success as a bool. The form closes only on success and stays
            // open after a failure, so the user can try again.
            if (new cls_Processing().Import_Group(groupID, null))
            {
                cls_Tools.ShowMessage("تمت عملية الحفظ بنجاح", "Successfully saved", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, "حفظ", "Saved");
                Close();
            }
            else
                cls_Tools.ShowMessage("فشلت عملية الحفظ", "Failed to Save", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, "خطأ", "Error");
        }

        /// <summary>
        /// With AutoGenerateColumns off, only the three declared columns appear. Group_ID stays
        /// bound but hidden, so btnImport_Click can still read it.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.DG = new DataGridView();
            this.Col_Group_ID = new DataGridViewTextBoxColumn();
            this.Col_Group_Name = new DataGridViewTextBoxColumn();
            this.Col_Count = new DataGridViewTextBoxColumn();
            this.btnImport = new RoundButton();
            ((System.ComponentModel.ISupportInitialize)(this.DG)).BeginInit();
            this.SuspendLayout();
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Arial", 16F, FontStyle.Bold);
            this.lblTitle.ForeColor = Color.MidnightBlue;
            this.lblTitle.Location = new Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "Import from group إدراج من مجموعة";
            this.DG.AllowUserToAddRows = false;
            this.DG.AllowUserToDeleteRows = false;
            this.DG.AutoGenerateColumns = false;
            this.DG.BackgroundColor = SystemColors.InactiveBorder;
            this.DG.Columns.AddRange(new DataGridViewColumn[] { this.Col_Group_ID, this.Col_Group_Name, this.Col_Count });
            this.DG.Location = new Point(12, 48);
            this.DG.MultiSelect = false;
            this.DG.Name = "DG";
            this.DG.ReadOnly = true;
            this.DG.RowHeadersWidth = 30;
            this.DG.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.DG.Size = new Size(400, 300);
            this.Col_Group_ID.DataPropertyName = "Group_ID";
            this.Col_Group_ID.Name = "Col_Group_ID";
            this.Col_Group_ID.Visible = false;
            this.Col_Group_Name.DataPropertyName = "Group_Name";
            this.Col_Group_Name.HeaderText = "Group المجموعة";
            this.Col_Group_Name.Name = "Col_Group_Name";
            this.Col_Group_Name.Width = 250;
            this.Col_Count.DataPropertyName = "Count";
            this.Col_Count.HeaderText = "Count العدد";
            this.Col_Count.Name = "Col_Count";
            this.Col_Count.Width = 100;
            this.btnImport.BackColor = Color.SeaGreen;
            this.btnImport.BackgroundColor = Color.SeaGreen;
            this.btnImport.BorderColor = Color.SeaGreen;
            this.btnImport.BorderRadius = 10;
            this.btnImport.FlatAppearance.BorderSize = 0;
            this.btnImport.FlatStyle = FlatStyle.Flat;
            this.btnImport.ForeColor = Color.White;
            this.btnImport.Image = global::EvroTo.Properties.Resources.low_importance_xxl;
            this.btnImport.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnImport.Location = new Point(297, 356);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new Size(115, 40);
            this.btnImport.Text = "&Import إدراج";
            this.btnImport.TextAlign = ContentAlignment.MiddleRight;
            this.btnImport.TextColor = Color.White;
            this.btnImport.UseVisualStyleBackColor = false;
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            this.ClientSize = new Size(424, 408);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.DG);
            this.Controls.Add(this.btnImport);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmGroupsList";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Groups المجموعات";
            this.Load += new EventHandler(this.FrmGroupsList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DG)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
