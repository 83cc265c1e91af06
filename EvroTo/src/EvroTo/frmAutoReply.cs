/*
 * The chatbot's auto-reply rules in the AutoReply table: a trigger, the reply, how the trigger
 * matches (the names Cls_Whatsapp.GetAutoReplyMode reads), an optional attachment, and a call and
 * a link button. Clicking a row loads it into the editor; Save inserts when the ID label is empty
 * and updates otherwise. The rules reach WhatsApp when the channel is loaded with auto-reply on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvroTo.App_Code;

namespace EvroTo
{
    public class frmAutoReply : Form
    {
        internal Label lblTitle;
        private Label lblID;
        private TextBox txtTrigger;
        private TextBox txtReply;
        private ComboBox cmbMode;
        private TextBox txtAttachment;
        private TextBox txtCallNumber;
        private TextBox txtCallTitle;
        private TextBox txtURL;
        private TextBox txtURLTitle;
        private RoundButton btnBrowse;
        private RoundButton btnSave;
        private RoundButton btnNew;
        private RoundButton btnDeleteAll;
        private DataGridView DG;
        private DataGridViewImageColumn Col_Del;
        /// <summary>
        /// This instance serves only for reading the list, loading a rule and deleting. Save works
        /// on its own object.
        /// </summary>
        cls_AutoReply rpl = new cls_AutoReply();

        public frmAutoReply()
        {
            InitializeComponent();
        }

        private void frmAutoReply_Load(object sender, EventArgs e)
        {
            cmbMode.Items.AddRange(new object[] { "Equal", "Like", "StartWith", "EndWith", "Contains" });
            // Index 0 makes Equal the default mode, and btnNew_Click resets to it too.
            cmbMode.SelectedIndex = 0;
            DG.DataSource = rpl.get_All_New(null, false);
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // Clearing lblID switches the next Save back to inserting a new rule.
            foreach (Control c in new Control[] { lblID, txtTrigger, txtReply, txtAttachment, txtCallNumber, txtCallTitle, txtURL, txtURLTitle })
                c.Text = "";
            cmbMode.SelectedIndex = 0;
            txtTrigger.Focus();
        }

        /// <summary>
        /// Trigger and reply are needed; a call number must be in the international form with "+"
        /// and a link must be a valid URL, as the buttons built from them require.
        /// </summary>
        private bool Is_Valid()
        {
            // A blank or whitespace-only trigger or reply is refused with no message.
            if (txtTrigger.Text.Trim() == "" || txtReply.Text.Trim() == "")
                return false;
            // Only the leading "+" is checked: "+966…" passes, "00966…" is refused, and an empty
            // number skips the check.
            if (txtCallNumber.Text.Trim() != "" && !txtCallNumber.Text.Trim().StartsWith("+"))
            {
                MessageBox.Show("The number must be in uiversal format like: +966500000000 يرج ان يكون الرقم بالصيغة الدولية");
                txtCallNumber.Focus();
                return false;
            }
            if (txtURL.Text.Trim() != "" && !cls_Tools.CheckURLValid(txtURL.Text.Trim()))
            {
                MessageBox.Show("The URL link is not valid الرابط غير صحيح");
                txtURL.Focus();
                return false;
            }
            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!Is_Valid())
                return;
            // An existing rule is reloaded from storage by its ID, and the fields below overwrite
            // the stored ones.
            cls_AutoReply r = lblID.Text.Trim() == "" ? new cls_AutoReply() : rpl.get_data(Cls_Nullable.Int_Value(lblID.Text), null);
            r.AutoReply_trigger = txtTrigger.Text.Trim();
            // Unlike the other fields, the reply is not trimmed, so its spaces and line breaks are
            // stored as typed.
            r.AutoReply_reply = txtReply.Text;
            r.AutoReplyMode = cmbMode.Text;
            r.Attachment = txtAttachment.Text.Trim();
            r.Call_Number = txtCallNumber.Text.Trim();
            r.Call_Title = txtCallTitle.Text.Trim();
            r.URL_Link = txtURL.Text.Trim();
            r.URL_Title = txtURLTitle.Text.Trim();
            r.Is_API = false;
            // Is_Exist chooses between update and insert.
            bool saved = r.Is_Exist ? r.Update_Setting_New(null) : r.Save_Setting_New(null);
            if (saved)
            {
                cls_Tools.ShowMessage("تمت عملية الحفظ بنجاح", "Successfully saved", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, "حفظ", "Saved");
                // Only after a successful save is the editor cleared. On failure the typed values
                // stay for another try.
                btnNew_Click(null, null);
            }
            else
                cls_Tools.ShowMessage("فشلت عملية الحفظ", "Failed to Save", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, "خطأ", "Error");
            // The grid is reloaded whether or not the save worked.
            DG.DataSource = rpl.get_All_New(null, false);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Title = "Browse Whatsapp files .. اختيار ملفات واتس اب";
            openFileDialog1.Filter = "All files (*.*)|*.*";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                txtAttachment.Text = openFileDialog1.FileName;
            // Cancel leaves the attachment path unchanged.
            openFileDialog1.Dispose();
        }

        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            string msg = "Are you sure to remove all replies .. هل أنت متأكد من حذف جميع الردود ";
            // Button2 makes No the default, so pressing Enter keeps the rules.
            if (MessageBox.Show(msg, "Remove حذف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                if (rpl.Delete_All(null))
                    DG.DataSource = rpl.get_All_New(null, false);
            }
        }

        private void DG_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the header row gives a RowIndex of -1.
            if (e.RowIndex < 0)
                return;
            // The ID is read by the bound column name AutoReply_ID, not by position.
            int id = Cls_Nullable.Int_Value(DG.Rows[e.RowIndex].Cells["AutoReply_ID"].Value);
            cls_AutoReply r = rpl.get_data(id, null);
            // A click on any content cell other than the delete column loads the rule into the
            // editor.
            if (e.ColumnIndex != Col_Del.Index)
            {
                lblID.Text = id.ToString();
                txtTrigger.Text = r.AutoReply_trigger;
                txtReply.Text = r.AutoReply_reply;
                cmbMode.Text = r.AutoReplyMode;
                txtAttachment.Text = r.Attachment;
                txtCallNumber.Text = r.Call_Number;
                txtCallTitle.Text = r.Call_Title;
                txtURL.Text = r.URL_Link;
                txtURLTitle.Text = r.URL_Title;
                return;
            }
            string msg = "Are you sure to remove .. هل أنت متأكد من حذف \n" + r.AutoReply_trigger;
            if (MessageBox.Show(msg, "Remove حذف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // The grid is reloaded only when the delete succeeds.
                if (rpl.Delete(id, null))
                    DG.DataSource = rpl.get_All_New(null, false);
            }
        }

        /// <summary>
        /// Adds a caption and its box on the next line of the form.
        /// </summary>
        private T Row<T>(T box, string caption, ref int y) where T : Control
        {
            // The caption sits 3 pixels lower than the box so its text lines up with the box's
            // text.
            this.Controls.Add(new Label { AutoSize = true, Location = new Point(12, y + 3), Text = caption });
            box.Location = new Point(150, y);
            box.Width = 250;
            this.Controls.Add(box);
            // y moves down by the box height plus an 8-pixel gap. The 60-pixel reply box pushes
            // the next row 68 pixels down.
            y += box.Height + 8;
            return box;
        }

        /// <summary>
        /// All four buttons share this style and differ only in name, text, image and position.
        /// </summary>
        private static RoundButton Button(string name, string text, Image image, Point location)
        {
            return new RoundButton
            {
                BackColor = Color.SeaGreen, BackgroundColor = Color.SeaGreen, BorderColor = Color.SeaGreen, BorderRadius = 10,
                FlatStyle = FlatStyle.Flat, ForeColor = Color.White, Image = image, ImageAlign = ContentAlignment.MiddleLeft,
                Location = location, Name = name, Size = new Size(110, 36), Text = text, TextAlign = ContentAlignment.MiddleRight,
                TextColor = Color.White, UseVisualStyleBackColor = false
            };
        }

        /// <summary>
        /// The Row calls must stay in this order because each one advances y. The buttons then sit
        /// at the final y, the grid 46 pixels below them, and the client height y+258 leaves 12
        /// pixels under the 200-pixel grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblTitle = new Label { AutoSize = true, Font = new Font("Arial", 16F, FontStyle.Bold), ForeColor = Color.MidnightBlue, Location = new Point(12, 9), Name = "lblTitle", Text = "Chatbot الرد الآلي" };
            this.Controls.Add(this.lblTitle);
            int y = 48;
            this.lblID = Row(new Label { Name = "lblID", ForeColor = Color.Navy }, "ID:", ref y);
            this.txtTrigger = Row(new TextBox { Name = "txtTrigger" }, "Trigger الكلمة", ref y);
            this.txtReply = Row(new TextBox { Name = "txtReply", Multiline = true, Height = 60, ScrollBars = ScrollBars.Vertical }, "Reply الرد", ref y);
            this.cmbMode = Row(new ComboBox { Name = "cmbMode", DropDownStyle = ComboBoxStyle.DropDownList }, "Mode طريقة المطابقة", ref y);
            this.txtAttachment = Row(new TextBox { Name = "txtAttachment" }, "Attachment المرفق", ref y);
            this.txtCallNumber = Row(new TextBox { Name = "txtCallNumber" }, "Call number رقم الاتصال", ref y);
            this.txtCallTitle = Row(new TextBox { Name = "txtCallTitle" }, "Call title عنوان الاتصال", ref y);
            this.txtURL = Row(new TextBox { Name = "txtURL" }, "URL الرابط", ref y);
            this.txtURLTitle = Row(new TextBox { Name = "txtURLTitle" }, "URL title عنوان الرابط", ref y);
            this.btnBrowse = Button("btnBrowse", "Browse", global::EvroTo.Properties.Resources.folder24, new Point(410, this.txtAttachment.Top - 8));
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            this.btnSave = Button("btnSave", "&Save حفظ", global::EvroTo.Properties.Resources.save_xxl24, new Point(150, y));
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnNew = Button("btnNew", "&New جديد", global::EvroTo.Properties.Resources.Actions_tab_new_icon, new Point(270, y));
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            this.btnDeleteAll = Button("btnDeleteAll", "Remove all حذف الكل", global::EvroTo.Properties.Resources.x_mark_3_xxl, new Point(390, y));
            this.btnDeleteAll.Click += new EventHandler(this.btnDeleteAll_Click);
            this.Controls.AddRange(new Control[] { this.btnBrowse, this.btnSave, this.btnNew, this.btnDeleteAll });
            this.Col_Del = new DataGridViewImageColumn { HeaderText = "Remove", Image = global::EvroTo.Properties.Resources.Actions_edit_delete_icon, Name = "Col_Del", Width = 50 };
            this.DG = new DataGridView
            {
                AllowUserToAddRows = false, AllowUserToDeleteRows = false, BackgroundColor = SystemColors.InactiveBorder, Location = new Point(12, y + 46),
                Name = "DG", ReadOnly = true, RowHeadersWidth = 30, Size = new Size(520, 200)
            };
            ((System.ComponentModel.ISupportInitialize)(this.DG)).BeginInit();
            this.DG.Columns.Add(this.Col_Del);
            this.DG.CellContentClick += new DataGridViewCellEventHandler(this.DG_CellContentClick);
            ((System.ComponentModel.ISupportInitialize)(this.DG)).EndInit();
            this.Controls.Add(this.DG);
            this.ClientSize = new Size(544, y + 258);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmAutoReply";
            this.Text = "Chatbot الرد الآلي";
            this.Load += new EventHandler(this.frmAutoReply_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
