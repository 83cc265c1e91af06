/*
 * Lists the groups of the WhatsApp account open in the current channel (cls_Glb_Varibales.messenger),
 * shows the members of the chosen one and adds them to the sending queue as pending rows.
 * Is_Imported tells the main window to reload its grid.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvroTo.App_Code;

namespace EvroTo
{
    /// <summary>
    /// Is opened as a dialog whose only result is Is_Imported, read by the caller after it closes.
    /// </summary>
    public class frm_WPGroups : Form
    {
        internal Label lblTitle;
        private ListBox lstGroups;
        private ListBox lstMembers;
        private Label lblCount;
        private RoundButton btnImport;
        /// <summary>
        /// Becomes true when at least one member row saves, and never goes back to false while the
        /// form is open.
        /// </summary>
        public bool Is_Imported = false;

        public frm_WPGroups()
        {
            InitializeComponent();
        }

        private void frm_WPGroups_Load(object sender, EventArgs e)
        {
            try
            {
                // Fetches the group list once, when the form loads. On failure the error is logged
                // and shown, and the list stays empty.
                lstGroups.Items.AddRange(cls_Glb_Varibales.messenger.whatsapp.GetGroupList());
            }
            catch (Exception ex)
            {
                cls_Tools.AddToErrorTXTFile(ex.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Members come as chat ids; the numbers are shown without the "@c.us" part.
        /// </summary>
        private void lstGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores the event when the list has no selection.
            if (lstGroups.SelectedItem == null)
                return;
            try
            {
                // Clears first, so picking another group replaces the members instead of adding to
                // them. If the fetch then throws, the list stays empty and lblCount keeps its old
                // number.
                lstMembers.Items.Clear();
                lstMembers.Items.AddRange(cls_Glb_Varibales.messenger.whatsapp.GetGroupParticipants(lstGroups.SelectedItem.ToString())
                    .Select(cls_Tools.Get_Number_Without_At).Cast<object>().ToArray());
                lblCount.Text = lstMembers.Items.Count.ToString();
            }
            catch (Exception ex)
            {
                cls_Tools.AddToErrorTXTFile(ex.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
                MessageBox.Show(ex.Message);
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // Makes one new row per listed member and does not check for numbers already queued.
            foreach (object number in lstMembers.Items)
            {
                cls_Processing proc = new cls_Processing();
                proc.mobile_number = number.ToString();
                // Imported rows have no name and all five extra values are empty.
                proc.mobile_name = proc.Val1 = proc.Val2 = proc.Val3 = proc.Val4 = proc.Val5 = "";
                // Every imported row gets this status.
                proc.Status_ID = 2;
                // A failed save is skipped without a message and the loop goes on to the next
                // member.
                if (proc.Save_Setting(null))
                    Is_Imported = true;
            }
            // With no members listed, or when no save succeeds, the click does nothing and the
            // form stays open.
            if (Is_Imported)
                Close();
        }

        /// <summary>
        /// Builds the controls in code and hooks the Load handler that fills the group list.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new Label { AutoSize = true, Font = new Font("Arial", 16F, FontStyle.Bold), ForeColor = Color.MidnightBlue, Location = new Point(12, 9), Name = "lblTitle", Text = "WhatsApp Groups مجموعات الواتس اب" };
            this.lstGroups = new ListBox { Location = new Point(12, 48), Name = "lstGroups", Size = new Size(200, 300) };
            this.lstGroups.SelectedIndexChanged += new EventHandler(this.lstGroups_SelectedIndexChanged);
            this.lstMembers = new ListBox { Location = new Point(222, 48), Name = "lstMembers", Size = new Size(200, 300) };
            this.lblCount = new Label { AutoSize = true, ForeColor = Color.Navy, Location = new Point(222, 352), Name = "lblCount", Text = "0" };
            this.btnImport = new RoundButton
            {
                BackColor = Color.SeaGreen, BackgroundColor = Color.SeaGreen, BorderColor = Color.SeaGreen, BorderRadius = 10,
                FlatStyle = FlatStyle.Flat, ForeColor = Color.White, Image = global::EvroTo.Properties.Resources.low_importance_xxl,
                ImageAlign = ContentAlignment.MiddleLeft, Location = new Point(307, 372), Name = "btnImport", Size = new Size(115, 40),
                Text = "&Import إدراج", TextAlign = ContentAlignment.MiddleRight, TextColor = Color.White, UseVisualStyleBackColor = false
            };
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            this.SuspendLayout();
            this.ClientSize = new Size(434, 424);
            this.Controls.AddRange(new Control[] { this.lblTitle, this.lstGroups, this.lstMembers, this.lblCount, this.btnImport });
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frm_WPGroups";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "WhatsApp Groups مجموعات الواتس اب";
            this.Load += new EventHandler(this.frm_WPGroups_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
