/*
 * Edits the settings for three kinds of message button: Call, URL and Yes/No. Each value is kept
 * in its own text file through cls_Tools. Load copies the nine files into the controls. Save
 * validates, writes all nine files back, then calls cls_Tools.Fill_Buttons_Variables so the shared
 * variables pick up the new values before the form closes. The check-box handlers keep Yes/No
 * apart from Call and URL. Is_Loaded stops those handlers from acting while the files are loading
 * and while one handler is changing the other boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvroTo;
using EvroTo.App_Code;
using EvroTo.Properties;

public class frm_Buttons : Form
{
    private CheckBox chkCall;

    private TextBox txtCallText;

    private Label label32;

    private Label label33;

    private Label label1;

    private Label label2;

    private Label label3;

    private Label label4;

    private Label label5;

    private Label label6;

    private TextBox txtURLlink;

    private Label label7;

    private Label label8;

    private TextBox txtURLtext;

    private Label label9;

    private Label label10;

    private CheckBox chkURL;

    private TextBox txtNo;

    private Label label12;

    private Label label13;

    private TextBox txtYes;

    private Label label14;

    private Label label15;

    private CheckBox chkYesNo;

    private RoundButton btnSave;

    private Label label11;

    private Label label16;

    private TextBox txtCallNumber;

    /// <summary>
    /// Stays false until loading ends and is briefly set false inside chkYesNo_CheckedChanged, so
    /// the check-box handlers can tell user clicks from changes made in code.
    /// </summary>
    private bool Is_Loaded = false;

    private IContainer components = null;

    public frm_Buttons()
    {
        InitializeComponent();
    }

    private void frm_Buttons_Load(object sender, EventArgs e)
    {
        // A box is checked only when its file holds "1" after trimming. An empty file or any other
        // content leaves it unchecked.
        chkCall.Checked = cls_Tools.Get_Message_text("chkcalltext.txt").Trim() == "1";
        txtCallText.Text = cls_Tools.Get_Message_text("calltext.txt");
        txtCallNumber.Text = cls_Tools.Get_Message_text("callnumber.txt");
        chkURL.Checked = cls_Tools.Get_Message_text("chkurltext.txt").Trim() == "1";
        txtURLtext.Text = cls_Tools.Get_Message_text("urltext.txt");
        txtURLlink.Text = cls_Tools.Get_Message_text("urllink.txt");
        chkYesNo.Checked = cls_Tools.Get_Message_text("chkyestext.txt").Trim() == "1";
        txtYes.Text = cls_Tools.Get_Message_text("yes.txt");
        txtNo.Text = cls_Tools.Get_Message_text("no.txt");
        // Set only after every box is filled. Otherwise loading a checked Yes/No box could clear
        // Call and URL.
        Is_Loaded = true;
    }

    private void btnSave_Click(object sender, EventArgs e)
    {
        try
        {
            // Invalid input leaves the form open and writes none of the files.
            if (!Is_Valid())
            {
                return;
            }
            cls_Tools.Save_Messages("chkcalltext.txt", chkCall.Checked ? "1" : "0");
            cls_Tools.Save_Messages("calltext.txt", txtCallText.Text);
            cls_Tools.Save_Messages("callnumber.txt", txtCallNumber.Text);
            cls_Tools.Save_Messages("chkurltext.txt", chkURL.Checked ? "1" : "0");
            cls_Tools.Save_Messages("urltext.txt", txtURLtext.Text);
            cls_Tools.Save_Messages("urllink.txt", txtURLlink.Text);
            cls_Tools.Save_Messages("chkyestext.txt", chkYesNo.Checked ? "1" : "0");
            cls_Tools.Save_Messages("yes.txt", txtYes.Text);
            cls_Tools.Save_Messages("no.txt", txtNo.Text);
            // Runs after all the writes so the shared variables read the new file contents.
            cls_Tools.Fill_Buttons_Variables();
            MessageBox.Show("Saved");
            Close();
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
            cls_Tools.AddToErrorTXTFile(ex.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
    }

    /// <summary>
    /// Empty fields pass. A number such as "+966500000000" passes, but "966500000000" fails. A
    /// number with a leading space also fails, because only the emptiness test trims.
    /// </summary>
    public bool Is_Valid()
    {
        bool check = true;
        if (!txtCallNumber.Text.StartsWith("+") && txtCallNumber.Text.Trim() != "")
        {
            MessageBox.Show("The number must be in uiversal format like: +966500000000 يرج ان يكون الرقم بالصيغة الدولية");
            txtCallNumber.Focus();
            return false;
        }
        if (txtURLlink.Text.Trim() != "")
        {
            if (!txtURLlink.Text.StartsWith("http://") && !txtURLlink.Text.StartsWith("https://"))
            {
                MessageBox.Show("The URL link must start with http:// or https:// يجب أن يبدأ الرابط بـ");
                txtURLlink.Focus();
                return false;
            }
        }
        return check;
    }

    private void chkYesNo_CheckedChanged(object sender, EventArgs e)
    {
        if (!Is_Loaded)
        {
            return;
        }
        // Checking Yes/No unchecks Call and URL. Unchecking it changes nothing.
        if (chkYesNo.Checked)
        {
            Is_Loaded = false;
            chkCall.Checked = false;
            chkURL.Checked = false;
            Is_Loaded = true;
        }
    }

    private void txtCallNumber_KeyPress(object sender, KeyPressEventArgs e)
    {
        cls_Tools.KeyCheck(e, "+0123456789");
    }

    /// <summary>
    /// Shared by chkCall and chkURL. Checking either one clears Yes/No, while Call and URL can stay
    /// checked together.
    /// </summary>
    private void chkCall_CheckedChanged(object sender, EventArgs e)
    {
        if (!Is_Loaded)
        {
            return;
        }
        bool chkurl = chkURL.Checked || chkCall.Checked;
        if (chkurl)
        {
            chkYesNo.Checked = false;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// txtCallNumber allows 13 characters: a "+" and twelve digits, as in "+966500000000".
    /// </summary>
    private void InitializeComponent()
    {
        chkCall = new CheckBox();
        txtCallText = new TextBox();
        label32 = new Label();
        label33 = new Label();
        label1 = new Label();
        label2 = new Label();
        label3 = new Label();
        label4 = new Label();
        label5 = new Label();
        label6 = new Label();
        txtURLlink = new TextBox();
        label7 = new Label();
        label8 = new Label();
        txtURLtext = new TextBox();
        label9 = new Label();
        label10 = new Label();
        chkURL = new CheckBox();
        txtNo = new TextBox();
        label12 = new Label();
        label13 = new Label();
        txtYes = new TextBox();
        label14 = new Label();
        label15 = new Label();
        chkYesNo = new CheckBox();
        btnSave = new RoundButton();
        label11 = new Label();
        label16 = new Label();
        txtCallNumber = new TextBox();
        SuspendLayout();
        // 
        // chkCall
        // 
        chkCall.AutoSize = true;
        chkCall.ForeColor = Color.Navy;
        chkCall.Location = new Point(12, 24);
        chkCall.Name = "chkCall";
        chkCall.Size = new Size(69, 17);
        chkCall.TabIndex = 0;
        chkCall.Text = "Call إتصل";
        chkCall.UseVisualStyleBackColor = true;
        chkCall.CheckedChanged += new EventHandler(chkCall_CheckedChanged);
        // 
        // txtCallText
        // 
        txtCallText.Location = new Point(223, 24);
        txtCallText.MaxLength = 30;
        txtCallText.Name = "txtCallText";
        txtCallText.Size = new Size(100, 20);
        txtCallText.TabIndex = 1;
        // 
        // label32
        // 
        label32.AutoSize = true;
        label32.Location = new Point(329, 27);
        label32.Name = "label32";
        label32.RightToLeft = RightToLeft.Yes;
        label32.Size = new Size(45, 13);
        label32.TabIndex = 240;
        label32.Text = "نص الزر:";
        // 
        // label33
        // 
        label33.AutoSize = true;
        label33.Location = new Point(147, 27);
        label33.Name = "label33";
        label33.Size = new Size(70, 13);
        label33.TabIndex = 239;
        label33.Text = "Display Text:";
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.Location = new Point(329, 53);
        label1.Name = "label1";
        label1.RightToLeft = RightToLeft.Yes;
        label1.Size = new Size(66, 13);
        label1.TabIndex = 243;
        label1.Text = "رقم التواصل:";
        // 
        // label2
        // 
        label2.AutoSize = true;
        label2.Location = new Point(160, 53);
        label2.Name = "label2";
        label2.Size = new Size(44, 13);
        label2.TabIndex = 242;
        label2.Text = "Call No:";
        // 
        // label3
        // 
        label3.AutoSize = true;
        label3.ForeColor = Color.Navy;
        label3.Location = new Point(221, 73);
        label3.Name = "label3";
        label3.Size = new Size(106, 13);
        label3.TabIndex = 244;
        label3.Text = "eg: +966500000000";
        // 
        // label4
        // 
        label4.AutoSize = true;
        label4.Location = new Point(9, 86);
        label4.Name = "label4";
        label4.Size = new Size(403, 13);
        label4.TabIndex = 245;
        label4.Text = "...................................................................................................";
        // 
        // label5
        // 
        label5.AutoSize = true;
        label5.Location = new Point(9, 179);
        label5.Name = "label5";
        label5.Size = new Size(403, 13);
        label5.TabIndex = 254;
        label5.Text = "...................................................................................................";
        // 
        // label6
        // 
        label6.AutoSize = true;
        label6.ForeColor = Color.Navy;
        label6.Location = new Point(106, 158);
        label6.Name = "label6";
        label6.Size = new Size(124, 13);
        label6.TabIndex = 253;
        label6.Text = "eg: https://www.sample.example";
        // 
        // txtURLlink
        // 
        txtURLlink.Location = new Point(109, 135);
        txtURLlink.MaxLength = 250;
        txtURLlink.Name = "txtURLlink";
        txtURLlink.Size = new Size(214, 20);
        txtURLlink.TabIndex = 5;
        // 
        // label7
        // 
        label7.AutoSize = true;
        label7.Location = new Point(329, 138);
        label7.Name = "label7";
        label7.RightToLeft = RightToLeft.Yes;
        label7.Size = new Size(36, 13);
        label7.TabIndex = 252;
        label7.Text = "الرابط:";
        // 
        // label8
        // 
        label8.AutoSize = true;
        label8.Location = new Point(58, 138);
        label8.Name = "label8";
        label8.Size = new Size(45, 13);
        label8.TabIndex = 251;
        label8.Text = "Url Link:";
        // 
        // txtURLtext
        // 
        txtURLtext.Location = new Point(223, 109);
        txtURLtext.MaxLength = 30;
        txtURLtext.Name = "txtURLtext";
        txtURLtext.Size = new Size(100, 20);
        txtURLtext.TabIndex = 4;
        // 
        // label9
        // 
        label9.AutoSize = true;
        label9.Location = new Point(329, 112);
        label9.Name = "label9";
        label9.RightToLeft = RightToLeft.Yes;
        label9.Size = new Size(45, 13);
        label9.TabIndex = 249;
        label9.Text = "نص الزر:";
        // 
        // label10
        // 
        label10.AutoSize = true;
        label10.Location = new Point(147, 112);
        label10.Name = "label10";
        label10.Size = new Size(70, 13);
        label10.TabIndex = 248;
        label10.Text = "Display Text:";
        // 
        // chkURL
        // 
        chkURL.AutoSize = true;
        chkURL.ForeColor = Color.Navy;
        chkURL.Location = new Point(12, 109);
        chkURL.Name = "chkURL";
        chkURL.Size = new Size(128, 17);
        chkURL.TabIndex = 3;
        chkURL.Text = "URL Link رابط موقع نت";
        chkURL.UseVisualStyleBackColor = true;
        chkURL.CheckedChanged += new EventHandler(chkCall_CheckedChanged);
        // 
        // txtNo
        // 
        txtNo.Location = new Point(223, 230);
        txtNo.MaxLength = 12;
        txtNo.Name = "txtNo";
        txtNo.Size = new Size(100, 20);
        txtNo.TabIndex = 8;
        txtNo.Text = "No";
        // 
        // label12
        // 
        label12.AutoSize = true;
        label12.Location = new Point(329, 233);
        label12.Name = "label12";
        label12.RightToLeft = RightToLeft.Yes;
        label12.Size = new Size(64, 13);
        label12.TabIndex = 261;
        label12.Text = "النص الثاني:";
        // 
        // label13
        // 
        label13.AutoSize = true;
        label13.Location = new Point(149, 233);
        label13.Name = "label13";
        label13.Size = new Size(71, 13);
        label13.TabIndex = 260;
        label13.Text = "Second Text:";
        // 
        // txtYes
        // 
        txtYes.Location = new Point(223, 204);
        txtYes.MaxLength = 12;
        txtYes.Name = "txtYes";
        txtYes.Size = new Size(100, 20);
        txtYes.TabIndex = 7;
        txtYes.Text = "Yes";
        // 
        // label14
        // 
        label14.AutoSize = true;
        label14.Location = new Point(329, 207);
        label14.Name = "label14";
        label14.RightToLeft = RightToLeft.Yes;
        label14.Size = new Size(59, 13);
        label14.TabIndex = 258;
        label14.Text = "النص الأول:";
        // 
        // label15
        // 
        label15.AutoSize = true;
        label15.Location = new Point(163, 207);
        label15.Name = "label15";
        label15.Size = new Size(57, 13);
        label15.TabIndex = 257;
        label15.Text = "First Text:";
        // 
        // chkYesNo
        // 
        chkYesNo.AutoSize = true;
        chkYesNo.ForeColor = Color.Navy;
        chkYesNo.Location = new Point(12, 204);
        chkYesNo.Name = "chkYesNo";
        chkYesNo.Size = new Size(91, 17);
        chkYesNo.TabIndex = 6;
        chkYesNo.Text = "Yes/No نعم/لا";
        chkYesNo.UseVisualStyleBackColor = true;
        chkYesNo.CheckedChanged += new EventHandler(chkYesNo_CheckedChanged);
        // 
        // btnSave
        // 
        btnSave.BackColor = Color.SeaGreen;
        btnSave.BackgroundColor = Color.SeaGreen;
        btnSave.BorderColor = Color.SeaGreen;
        btnSave.BorderRadius = 10;
        btnSave.BorderSize = 1;
        btnSave.FlatAppearance.BorderSize = 0;
        btnSave.FlatStyle = FlatStyle.Flat;
        btnSave.ForeColor = Color.White;
        btnSave.Image = Resources.save_xxl24;
        btnSave.ImageAlign = ContentAlignment.MiddleLeft;
        btnSave.Location = new Point(166, 259);
        btnSave.Name = "btnSave";
        btnSave.Size = new Size(108, 33);
        btnSave.TabIndex = 262;
        btnSave.Text = "&Save حفظ";
        btnSave.TextAlign = ContentAlignment.MiddleRight;
        btnSave.TextColor = Color.White;
        btnSave.UseVisualStyleBackColor = false;
        btnSave.Click += new EventHandler(btnSave_Click);
        // 
        // label11
        // 
        label11.AutoSize = true;
        label11.Location = new Point(9, 175);
        label11.Name = "label11";
        label11.Size = new Size(403, 13);
        label11.TabIndex = 263;
        label11.Text = "...................................................................................................";
        // 
        // label16
        // 
        label16.AutoSize = true;
        label16.ForeColor = Color.Navy;
        label16.Location = new Point(12, 298);
        label16.Name = "label16";
        label16.Size = new Size(383, 26);
        label16.TabIndex = 264;
        label16.Text = "يمكنك اختيار إتصل ورابط موقع الانترنت معا اما نعم/لا لا يمكن اختيارها مع ازرار أخرى\r\nYou can check Call and URL both but Yes/No msut be single";
        // 
        // txtCallNumber
        // 
        txtCallNumber.Location = new Point(223, 50);
        txtCallNumber.MaxLength = 13;
        txtCallNumber.Name = "txtCallNumber";
        txtCallNumber.Size = new Size(100, 20);
        txtCallNumber.TabIndex = 2;
        txtCallNumber.KeyPress += new KeyPressEventHandler(txtCallNumber_KeyPress);
        // 
        // frm_Buttons
        // 
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(442, 333);
        Controls.Add(label16);
        Controls.Add(label11);
        Controls.Add(btnSave);
        Controls.Add(txtNo);
        Controls.Add(label12);
        Controls.Add(label13);
        Controls.Add(txtYes);
        Controls.Add(label14);
        Controls.Add(label15);
        Controls.Add(chkYesNo);
        Controls.Add(label5);
        Controls.Add(label6);
        Controls.Add(txtURLlink);
        Controls.Add(label7);
        Controls.Add(label8);
        Controls.Add(txtURLtext);
        Controls.Add(label9);
        Controls.Add(label10);
        Controls.Add(chkURL);
        Controls.Add(label4);
        Controls.Add(label3);
        Controls.Add(txtCallNumber);
        Controls.Add(label1);
        Controls.Add(label2);
        Controls.Add(txtCallText);
        Controls.Add(label32);
        Controls.Add(label33);
        Controls.Add(chkCall);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "frm_Buttons";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "Buttons الأزرار";
        Load += new EventHandler(frm_Buttons_Load);
        ResumeLayout(false);
        PerformLayout();
    }
}
