/*
 * Edits the one settings row that cls_Setting loads: delays, the sending hours, country code,
 * sender, auto-reply and its message, the save round, delete chat, auto sync and the random key.
 * Save updates the row, or inserts it when the table has none, and closes; the main window
 * reloads the settings after this dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvroTo.App_Code;

namespace EvroTo
{
    /// <summary>
    /// The sett field is replaced on Load by the row that get_data returns. Save writes the boxes
    /// back into that same object. Its Is_Exist flag, taken at load, decides whether Save updates
    /// or inserts. The numeric boxes accept only digit keys, and their text is read back through
    /// Cls_Nullable.Int_Value.
    /// </summary>
    public class frm_Setting : Form
    {
        internal Label lblTitle;
        private TextBox txtDelay;
        private TextBox txtDelayMin;
        private TextBox txtDelayMax;
        private TextBox txtCountryCode;
        private TextBox txtSenderMobile;
        private TextBox txtRoundNumbers;
        private TextBox txtAutoReplyMessage;
        private DateTimePicker dtStart;
        private DateTimePicker dtEnd;
        private CheckBox chkAutoReply;
        private CheckBox chkDeleteChat;
        private CheckBox chkAutoSync;
        private CheckBox chkRandomKey;
        private RoundButton btnSave;
        /// <summary>
        /// This instance is only a starting point: Load calls get_data on it and keeps the object
        /// that call returns.
        /// </summary>
        cls_Setting sett = new cls_Setting();

        public frm_Setting()
        {
            InitializeComponent();
        }

        private void frm_Setting_Load(object sender, EventArgs e)
        {
            sett = sett.get_data(null);
            txtDelay.Text = sett.Delay_Seconds.ToString();
            txtDelayMin.Text = sett.Delay_Seconds_Min.ToString();
            txtDelayMax.Text = sett.Delay_Seconds_Max.ToString();
            // With no stored row the pickers keep their default value, which is the current time,
            // so a first save stores now as both start and end.
            if (sett.Is_Exist)
            {
                dtStart.Value = sett.Start_Time;
                dtEnd.Value = sett.End_Time;
            }
            txtCountryCode.Text = sett.Country_Code.ToString();
            txtSenderMobile.Text = sett.Sender_Mobile;
            chkAutoReply.Checked = sett.AutoReply;
            txtAutoReplyMessage.Text = sett.AutoReplyMessage;
            txtRoundNumbers.Text = sett.Round_numbers.ToString();
            chkDeleteChat.Checked = sett.Delete_Chat;
            chkAutoSync.Checked = sett.Auto_Sync;
            chkRandomKey.Checked = sett.Add_Random_Key;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Int_Value turns each box's text into the integer stored in the row. Number_KeyPress
            // limits typing in these boxes to digits.
            sett.Delay_Seconds = Cls_Nullable.Int_Value(txtDelay.Text);
            sett.Delay_Seconds_Min = Cls_Nullable.Int_Value(txtDelayMin.Text);
            sett.Delay_Seconds_Max = Cls_Nullable.Int_Value(txtDelayMax.Text);
            // The pickers show only the time, but their Value still carries a date, and that date
            // is saved with it.
            sett.Start_Time = dtStart.Value;
            sett.End_Time = dtEnd.Value;
            sett.Country_Code = Cls_Nullable.Int_Value(txtCountryCode.Text);
            sett.Sender_Mobile = txtSenderMobile.Text.Trim();
            sett.AutoReply = chkAutoReply.Checked;
            sett.AutoReplyMessage = txtAutoReplyMessage.Text;
            sett.Round_numbers = Cls_Nullable.Int_Value(txtRoundNumbers.Text);
            sett.Delete_Chat = chkDeleteChat.Checked;
            sett.Auto_Sync = chkAutoSync.Checked;
            sett.Add_Random_Key = chkRandomKey.Checked;

            // The update or insert is chosen from Is_Exist as read at load, not as it is at save
            // time.
            bool saved = sett.Is_Exist ? sett.Update_Setting(null) : sett.Save_Setting(null);
            if (saved)
            {
                cls_Tools.ShowMessage("تمت عملية الحفظ بنجاح", "Successfully saved", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, "حفظ", "Saved");
                Close();
            }
            else
                cls_Tools.ShowMessage("فشلت عملية الحفظ", "Failed to Save", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, "خطأ", "Error");
        }

        private void Number_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyCheck is given the allowed characters, so only the ten digits can be typed;
            // letters and signs are rejected.
            cls_Tools.KeyCheck(e, "0123456789");
        }

        /// <summary>
        /// Adds a caption and its box on the next line of the form.
        /// </summary>
        private T Row<T>(T box, string caption, ref int y) where T : Control
        {
            this.Controls.Add(new Label { AutoSize = true, Location = new Point(12, y + 3), Text = caption });
            box.Location = new Point(210, y);
            box.Width = box is CheckBox ? 20 : 180;
            this.Controls.Add(box);
            y += 28;
            return box;
        }

        /// <summary>
        /// Rows are laid out top to bottom through Row and the shared y. Thirteen rows starting at
        /// 48 and stepping 28 leave y at 412. That places Save at 418 and sets the client height to
        /// 470, so adding a row moves both down by 28.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblTitle = new Label();
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Arial", 16F, FontStyle.Bold);
            this.lblTitle.ForeColor = Color.MidnightBlue;
            this.lblTitle.Location = new Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "Setting الإعدادات";
            this.Controls.Add(this.lblTitle);
            int y = 48;
            this.txtDelay = Row(new TextBox { Name = "txtDelay" }, "Delay seconds ثواني الانتظار", ref y);
            this.txtDelayMin = Row(new TextBox { Name = "txtDelayMin" }, "Delay min أقل انتظار", ref y);
            this.txtDelayMax = Row(new TextBox { Name = "txtDelayMax" }, "Delay max أكثر انتظار", ref y);
            this.dtStart = Row(new DateTimePicker { Name = "dtStart", Format = DateTimePickerFormat.Time, ShowUpDown = true }, "Start time وقت البدء", ref y);
            this.dtEnd = Row(new DateTimePicker { Name = "dtEnd", Format = DateTimePickerFormat.Time, ShowUpDown = true }, "End time وقت الانتهاء", ref y);
            this.txtCountryCode = Row(new TextBox { Name = "txtCountryCode", MaxLength = 4 }, "Country code كود الدولة", ref y);
            this.txtSenderMobile = Row(new TextBox { Name = "txtSenderMobile" }, "Sender mobile رقم المرسل", ref y);
            this.chkAutoReply = Row(new CheckBox { Name = "chkAutoReply" }, "Auto reply الرد الآلي", ref y);
            this.txtAutoReplyMessage = Row(new TextBox { Name = "txtAutoReplyMessage" }, "Auto reply message رسالة الرد", ref y);
            this.txtRoundNumbers = Row(new TextBox { Name = "txtRoundNumbers" }, "Save every (messages) حفظ كل", ref y);
            this.chkDeleteChat = Row(new CheckBox { Name = "chkDeleteChat" }, "Delete chat حذف المحادثة", ref y);
            this.chkAutoSync = Row(new CheckBox { Name = "chkAutoSync" }, "Auto sync مزامنة تلقائية", ref y);
            this.chkRandomKey = Row(new CheckBox { Name = "chkRandomKey" }, "Add random key إضافة مفتاح عشوائي", ref y);
            foreach (TextBox t in new[] { this.txtDelay, this.txtDelayMin, this.txtDelayMax, this.txtCountryCode, this.txtRoundNumbers })
                t.KeyPress += new KeyPressEventHandler(this.Number_KeyPress);
            this.btnSave = new RoundButton();
            this.btnSave.BackColor = Color.SeaGreen;
            this.btnSave.BackgroundColor = Color.SeaGreen;
            this.btnSave.BorderColor = Color.SeaGreen;
            this.btnSave.BorderRadius = 10;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Image = global::EvroTo.Properties.Resources.save_xxl24;
            this.btnSave.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSave.Location = new Point(275, y + 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(115, 40);
            this.btnSave.Text = "&Save حفظ";
            this.btnSave.TextAlign = ContentAlignment.MiddleRight;
            this.btnSave.TextColor = Color.White;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.Controls.Add(this.btnSave);
            this.ClientSize = new Size(404, y + 58);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frm_Setting";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Setting الإعدادات";
            this.Load += new EventHandler(this.frm_Setting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
