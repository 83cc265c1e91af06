/*
 * Reads the contacts of the WhatsApp account open in the current channel (the messenger that
 * loading the channel shares through cls_Glb_Varibales.messenger), lets the user tick some and adds
 * them to the sending queue as pending rows. Is_Imported tells the main window to reload its grid.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvroTo.App_Code;
using WhatsAppLib;

namespace EvroTo
{
    /// <summary>
    /// Loading fills the grid with one unticked row per contact returned by the shared messenger,
    /// so that messenger must already be set when the dialog opens. The select-all box and the
    /// Import button both work on the grid's check column. Import turns each ticked row into a new
    /// cls_Processing record and then closes.
    /// </summary>
    public class frm_Contacts : Form
    {
        internal Label lblTitle;
        private DataGridView DG;
        private DataGridViewCheckBoxColumn Col_Check;
        private DataGridViewTextBoxColumn Col_Name;
        private DataGridViewTextBoxColumn Col_Mobile;
        private CheckBox chkAll;
        private RoundButton btnImport;
        public bool Is_Imported = false;

        public frm_Contacts()
        {
            InitializeComponent();
        }

        private void frm_Contacts_Load(object sender, EventArgs e)
        {
            try
            {
                // If reading the contacts fails, the error is logged and shown, and the dialog
                // stays open with whatever rows were added before the failure.
                foreach (Contact c in cls_Glb_Varibales.messenger.whatsapp.GetContacts())
                    DG.Rows.Add(false, c.name, c.mobile);
            }
            catch (Exception ex)
            {
                cls_Tools.AddToErrorTXTFile(ex.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
                MessageBox.Show(ex.Message);
            }
        }

        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            // Every row is set to the box's state, so clearing Select all also clears the ticks
            // the user set by hand.
            foreach (DataGridViewRow row in DG.Rows)
                row.Cells["Col_Check"].Value = chkAll.Checked;
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // EndEdit commits a check box the user has just clicked but not yet left; without it
            // that cell would still hold its old value.
            DG.EndEdit();
            var rows = DG.Rows.Cast<DataGridViewRow>().Where(r => Cls_Nullable.Bool_Value(r.Cells["Col_Check"].Value)).ToList();
            if (rows.Count < 1)
                return;
            foreach (DataGridViewRow row in rows)
            {
                cls_Processing proc = new cls_Processing();
                // The number is stored after Get_Number_Without_At, while the name is stored as
                // the grid shows it.
                proc.mobile_number = cls_Tools.Get_Number_Without_At(Cls_Nullable.String_Value(row.Cells["Col_Mobile"].Value));
                proc.mobile_name = Cls_Nullable.String_Value(row.Cells["Col_Name"].Value);
                // Status_ID 2 is the same value frm_Filter gives to the rows it imports.
                proc.Status_ID = 2;
                proc.Val1 = proc.Val2 = proc.Val3 = proc.Val4 = proc.Val5 = "";
                // Is_Imported becomes true if any single save succeeds. A row whose save fails is
                // skipped without a message.
                if (proc.Save_Setting(null))
                    Is_Imported = true;
            }
            // The dialog closes after an import attempt even when no save succeeded, unlike
            // frm_Filter, which stays open.
            Close();
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label { AutoSize = true, Font = new Font("Arial", 16F, FontStyle.Bold), ForeColor = Color.MidnightBlue, Location = new Point(12, 9), Name = "lblTitle", Text = "Contacts جهات الإتصال" };
            this.Col_Check = new DataGridViewCheckBoxColumn { HeaderText = "", Name = "Col_Check", Width = 30 };
            this.Col_Name = new DataGridViewTextBoxColumn { HeaderText = "Name الاسم", Name = "Col_Name", ReadOnly = true, Width = 180 };
            this.Col_Mobile = new DataGridViewTextBoxColumn { HeaderText = "Number الرقم", Name = "Col_Mobile", ReadOnly = true, Width = 140 };
            this.DG = new DataGridView
            {
                AllowUserToAddRows = false, AllowUserToDeleteRows = false, BackgroundColor = SystemColors.InactiveBorder,
                Location = new Point(12, 48), Name = "DG", RowHeadersWidth = 30, Size = new Size(400, 320)
            };
            ((System.ComponentModel.ISupportInitialize)(this.DG)).BeginInit();
            this.SuspendLayout();
            this.DG.Columns.AddRange(new DataGridViewColumn[] { this.Col_Check, this.Col_Name, this.Col_Mobile });
            this.chkAll = new CheckBox { AutoSize = true, Location = new Point(12, 380), Name = "chkAll", Text = "Select all تحديد الكل" };
            this.chkAll.CheckedChanged += new EventHandler(this.chkAll_CheckedChanged);
            this.btnImport = new RoundButton
            {
                BackColor = Color.SeaGreen, BackgroundColor = Color.SeaGreen, BorderColor = Color.SeaGreen, BorderRadius = 10,
                FlatStyle = FlatStyle.Flat, ForeColor = Color.White, Image = global::EvroTo.Properties.Resources.low_importance_xxl,
                ImageAlign = ContentAlignment.MiddleLeft, Location = new Point(297, 374), Name = "btnImport", Size = new Size(115, 40),
                Text = "&Import إدراج", TextAlign = ContentAlignment.MiddleRight, TextColor = Color.White, UseVisualStyleBackColor = false
            };
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            this.ClientSize = new Size(424, 426);
            this.Controls.AddRange(new Control[] { this.lblTitle, this.DG, this.chkAll, this.btnImport });
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frm_Contacts";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Contacts جهات الإتصال";
            this.Load += new EventHandler(this.frm_Contacts_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DG)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
