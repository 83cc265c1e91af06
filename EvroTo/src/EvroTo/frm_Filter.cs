/*
 * Checks which pasted numbers have WhatsApp, through the messenger of the current channel
 * (cls_Glb_Varibales.messenger): the numbers are put into the country format, checked with
 * StartCheckingNumbersAsync, and each NumberChecked result is listed. Import adds the valid ones
 * to the sending queue as pending rows; Is_Imported tells the main window to reload its grid.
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
    /// Check subscribes to the shared messenger's NumberChecked event once, on the first check, and
    /// then starts the check without waiting for it. Results reach the grid one at a time through
    /// the handler, so the grid fills after the click has returned. FormClosed removes the handler,
    /// because the messenger outlives this dialog. Import reads only the rows marked valid.
    /// </summary>
    public class frm_Filter : Form
    {
        internal Label lblTitle;
        private Label label1;
        public TextBox txtCountryCode;
        private TextBox txtList;
        private DataGridView DG;
        private DataGridViewTextBoxColumn Col_Number;
        private DataGridViewCheckBoxColumn Col_Valid;
        private DataGridViewCheckBoxColumn Col_Business;
        private RoundButton btnCheck;
        private RoundButton btnImport;
        public bool Is_Imported = false;
        /// <summary>
        /// This holds the messenger captured on the first check, so that the same instance is
        /// unsubscribed in FormClosed.
        /// </summary>
        private Messenger messenger;

        public frm_Filter()
        {
            InitializeComponent();
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            try
            {
                cls_Tools.TextBox_Remove_Dublicated(txtList);
                // Each line is put into the country format, empty results are dropped, and
                // duplicates are removed again after formatting. For example, with code 20,
                // "01001234567" and "201001234567" can format to one number and then be checked
                // once.
                string[] numbers = txtList.Lines.Select(l => cls_Tools.Get_Country_NO_Format(l, txtCountryCode.Text)).Where(n => n != "").Distinct().ToArray();
                if (numbers.Length < 1)
                    return;
                // The grid is cleared only once there are numbers to check, so an empty list
                // leaves the previous results in place.
                DG.Rows.Clear();
                // The handler is subscribed only once; subscribing on every click would add each
                // result row twice on the second check.
                if (messenger == null)
                {
                    messenger = cls_Glb_Varibales.messenger;
                    messenger.NumberChecked += Messenger_NumberChecked;
                }
                // The call is not awaited, so an error reported later through the messenger is not
                // caught by this try.
                messenger.StartCheckingNumbersAsync(numbers);
            }
            catch (Exception ex)
            {
                cls_Tools.AddToErrorTXTFile(ex.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
                MessageBox.Show(ex.Message);
            }
        }

        private void Messenger_NumberChecked(object sender, NumberCheckEventArgs e)
        {
            // A result can still arrive after the form has been disposed, and adding rows to a
            // disposed grid would throw.
            if (!IsDisposed)
                DG.Rows.Add(e.Number, e.IsValid, e.IsBusinessAccount);
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // Only rows whose Col_Valid reads true are imported. Their numbers are already in
            // country format from the check, so they are saved as shown, with an empty name.
            foreach (DataGridViewRow row in DG.Rows.Cast<DataGridViewRow>().Where(r => Cls_Nullable.Bool_Value(r.Cells["Col_Valid"].Value)))
            {
                cls_Processing proc = new cls_Processing();
                proc.mobile_number = Cls_Nullable.String_Value(row.Cells["Col_Number"].Value);
                proc.mobile_name = proc.Val1 = proc.Val2 = proc.Val3 = proc.Val4 = proc.Val5 = "";
                proc.Status_ID = 2;
                if (proc.Save_Setting(null))
                    Is_Imported = true;
            }
            // The dialog stays open when nothing was saved, so the user can check again or close
            // it.
            if (Is_Imported)
                Close();
        }

        private void frm_Filter_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unsubscribing stops the shared messenger from keeping this closed form alive and
            // calling its handler.
            if (messenger != null)
                messenger.NumberChecked -= Messenger_NumberChecked;
        }

        private static RoundButton Button(string name, string text, Image image, Point location)
        {
            return new RoundButton
            {
                BackColor = Color.SeaGreen, BackgroundColor = Color.SeaGreen, BorderColor = Color.SeaGreen, BorderRadius = 10,
                FlatStyle = FlatStyle.Flat, ForeColor = Color.White, Image = image, ImageAlign = ContentAlignment.MiddleLeft,
                Location = location, Name = name, Size = new Size(115, 40), Text = text, TextAlign = ContentAlignment.MiddleRight,
                TextColor = Color.White, UseVisualStyleBackColor = false
            };
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label { AutoSize = true, Font = new Font("Arial", 16F, FontStyle.Bold), ForeColor = Color.MidnightBlue, Location = new Point(12, 9), Name = "lblTitle", Text = "Filteration فحص الأرقام" };
            this.label1 = new Label { AutoSize = true, Location = new Point(12, 52), Name = "label1", Text = "Country Code: كود الدولة" };
            this.txtCountryCode = new TextBox { Location = new Point(150, 49), Name = "txtCountryCode", Size = new Size(60, 20) };
            this.txtList = new TextBox { Location = new Point(12, 80), Multiline = true, Name = "txtList", ScrollBars = ScrollBars.Vertical, Size = new Size(200, 300) };
            this.Col_Number = new DataGridViewTextBoxColumn { HeaderText = "Number الرقم", Name = "Col_Number", ReadOnly = true, Width = 130 };
            this.Col_Valid = new DataGridViewCheckBoxColumn { HeaderText = "WhatsApp", Name = "Col_Valid", ReadOnly = true, Width = 70 };
            this.Col_Business = new DataGridViewCheckBoxColumn { HeaderText = "Business", Name = "Col_Business", ReadOnly = true, Width = 70 };
            this.DG = new DataGridView
            {
                AllowUserToAddRows = false, AllowUserToDeleteRows = false, BackgroundColor = SystemColors.InactiveBorder,
                Location = new Point(222, 80), Name = "DG", ReadOnly = true, RowHeadersWidth = 30, Size = new Size(320, 300)
            };
            ((System.ComponentModel.ISupportInitialize)(this.DG)).BeginInit();
            this.SuspendLayout();
            this.DG.Columns.AddRange(new DataGridViewColumn[] { this.Col_Number, this.Col_Valid, this.Col_Business });
            this.btnCheck = Button("btnCheck", "&Check فحص", global::EvroTo.Properties.Resources.filter_xxl, new Point(12, 390));
            this.btnCheck.Click += new EventHandler(this.btnCheck_Click);
            this.btnImport = Button("btnImport", "&Import إدراج", global::EvroTo.Properties.Resources.low_importance_xxl, new Point(427, 390));
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            this.ClientSize = new Size(554, 442);
            this.Controls.AddRange(new Control[] { this.lblTitle, this.label1, this.txtCountryCode, this.txtList, this.DG, this.btnCheck, this.btnImport });
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frm_Filter";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Filteration فحص الأرقام";
            this.FormClosed += new FormClosedEventHandler(this.frm_Filter_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.DG)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
