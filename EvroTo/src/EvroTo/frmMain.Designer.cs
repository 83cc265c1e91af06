/*
 * Builds the main window's grids, message tabs, attachment slots, menus and timers, and wires
 * their events to frmMain handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvroTo
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Layout is suspended before controls are added and resumed at the end, so the form lays
        /// out only once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lstField = new System.Windows.Forms.ListBox();
            this.txtMsg01 = new System.Windows.Forms.TextBox();
            this.chkRestart = new System.Windows.Forms.CheckBox();
            this.chkNonStop = new System.Windows.Forms.CheckBox();
            this.txtMsg02 = new System.Windows.Forms.TextBox();
            this.txtMsg03 = new System.Windows.Forms.TextBox();
            this.txtMsg04 = new System.Windows.Forms.TextBox();
            this.txtMsg05 = new System.Windows.Forms.TextBox();
            this.txtMsg06 = new System.Windows.Forms.TextBox();
            this.txtMsg07 = new System.Windows.Forms.TextBox();
            this.txtMsg08 = new System.Windows.Forms.TextBox();
            this.txtMsg09 = new System.Windows.Forms.TextBox();
            this.txtMsg10 = new System.Windows.Forms.TextBox();
            this.btnReport = new System.Windows.Forms.Button();
            this.btnBlocked = new System.Windows.Forms.Button();
            this.btnNumberBook = new System.Windows.Forms.Button();
            this.btnGroups = new System.Windows.Forms.Button();
            this.DGFiles = new System.Windows.Forms.DataGridView();
            this.Col_Filepath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Browse = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn3 = new System.Windows.Forms.DataGridViewImageColumn();
            this.rdOld = new System.Windows.Forms.RadioButton();
            this.chkMaxNumber = new System.Windows.Forms.CheckBox();
            this.chkSwapChannel = new System.Windows.Forms.CheckBox();
            this.picArrow = new System.Windows.Forms.PictureBox();
            this.chkMultiSender1 = new System.Windows.Forms.CheckBox();
            this.picFalse = new System.Windows.Forms.PictureBox();
            this.picTrue = new System.Windows.Forms.PictureBox();
            this.picInternetFalse = new System.Windows.Forms.PictureBox();
            this.picInternetTrue = new System.Windows.Forms.PictureBox();
            this.chkMultiMessages = new System.Windows.Forms.CheckBox();
            this.picBtnTrue = new System.Windows.Forms.PictureBox();
            this.btnGetReady = new System.Windows.Forms.Button();
            this.numeric_Delay = new System.Windows.Forms.NumericUpDown();
            this.chkCaption = new System.Windows.Forms.CheckBox();
            this.btnEmojes = new RoundButton();
            this.btnRepeat = new RoundButton();
            this.btnReload = new RoundButton();
            this.chkStop = new System.Windows.Forms.CheckBox();
            this.picBtnFalse = new System.Windows.Forms.PictureBox();
            this.chkAddDateTime = new System.Windows.Forms.CheckBox();
            this.DG = new System.Windows.Forms.DataGridView();
            this.Col_Processing_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_mobile_number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_mobile_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Status_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Status_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Del = new System.Windows.Forms.DataGridViewImageColumn();
            this.Col_Val1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Val2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Val3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Val4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Val5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.grpStopSys = new System.Windows.Forms.GroupBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.txtWaiting = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.txtRndCount = new System.Windows.Forms.TextBox();
            this.grbMultiSender = new System.Windows.Forms.GroupBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.txtMultiCount = new System.Windows.Forms.TextBox();
            this.cmdSync = new RoundButton();
            this.btnAutoReply = new RoundButton();
            this.btnChannels = new RoundButton();
            this.btnWPGroups = new RoundButton();
            this.btnContacts = new RoundButton();
            this.btnFilter = new RoundButton();
            this.btnTools = new RoundButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnAddRow = new RoundButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnExport = new RoundButton();
            this.cmdClear = new RoundButton();
            this.btnImport = new RoundButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnButtons = new System.Windows.Forms.Button();
            this.btnStrikeout = new System.Windows.Forms.Button();
            this.btnItalic = new System.Windows.Forms.Button();
            this.btnBold = new System.Windows.Forms.Button();
            this.rdNew = new System.Windows.Forms.RadioButton();
            this.tabcontrolMsg = new System.Windows.Forms.TabControl();
            this.tabPage01 = new System.Windows.Forms.TabPage();
            this.tabPage02 = new System.Windows.Forms.TabPage();
            this.tabPage03 = new System.Windows.Forms.TabPage();
            this.tabPage04 = new System.Windows.Forms.TabPage();
            this.tabPage05 = new System.Windows.Forms.TabPage();
            this.tabPage06 = new System.Windows.Forms.TabPage();
            this.tabPage07 = new System.Windows.Forms.TabPage();
            this.tabPage08 = new System.Windows.Forms.TabPage();
            this.tabPage09 = new System.Windows.Forms.TabPage();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.linkLabelSave = new System.Windows.Forms.LinkLabel();
            this.tabAttachCanceled = new System.Windows.Forms.TabPage();
            this.roundButton17 = new RoundButton();
            this.roundButton9 = new RoundButton();
            this.roundButton10 = new RoundButton();
            this.roundButton11 = new RoundButton();
            this.roundButton12 = new RoundButton();
            this.roundButton13 = new RoundButton();
            this.roundButton14 = new RoundButton();
            this.roundButton15 = new RoundButton();
            this.roundButton16 = new RoundButton();
            this.roundButton5 = new RoundButton();
            this.roundButton6 = new RoundButton();
            this.roundButton7 = new RoundButton();
            this.roundButton8 = new RoundButton();
            this.roundButton3 = new RoundButton();
            this.roundButton4 = new RoundButton();
            this.roundButton2 = new RoundButton();
            this.roundButton1 = new RoundButton();
            this.btnAttchement17 = new RoundButton();
            this.label23 = new System.Windows.Forms.Label();
            this.txtAttachment17 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtAttachment16 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtAttachment15 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtAttachment14 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtAttachment13 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtAttachment12 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtAttachment11 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtAttachment10 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtAttachment9 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtAttachment8 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtAttachment7 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtAttachment6 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtAttachment5 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtAttachment4 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtAttachment3 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtAttachment2 = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.txtAttachment = new System.Windows.Forms.TextBox();
            this.btnAttchement16 = new RoundButton();
            this.btnAttchement15 = new RoundButton();
            this.btnAttchement14 = new RoundButton();
            this.btnAttchement13 = new RoundButton();
            this.btnAttchement12 = new RoundButton();
            this.btnAttchement11 = new RoundButton();
            this.btnAttchement10 = new RoundButton();
            this.btnAttchement9 = new RoundButton();
            this.btnAttchement8 = new RoundButton();
            this.btnAttchement7 = new RoundButton();
            this.btnAttchement6 = new RoundButton();
            this.btnAttchement5 = new RoundButton();
            this.btnAttchement4 = new RoundButton();
            this.btnAttchement3 = new RoundButton();
            this.btnAttchement2 = new RoundButton();
            this.btnAttchement = new RoundButton();
            this.tabPageAttach = new System.Windows.Forms.TabPage();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnPause = new System.Windows.Forms.Button();
            this.pB = new System.Windows.Forms.ProgressBar();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblCountAll = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblNotes = new System.Windows.Forms.Label();
            this.lblBlocked = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblFaild = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblSuccess = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnStart = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblRowCount = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.Menu_Clear = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuIRemoveSuccess = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRemoveFailed = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRmoveAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenueRemoveLastSent = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenueRemoveUpToFirst = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenueRemoveUpToLast = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Import = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MnuImport = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuImportClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuImportFromGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemActivateFaild = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemActivateAll = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuExport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuIExportSuccessfully = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExportFaild = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuBlocked = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExportAll = new System.Windows.Forms.ToolStripMenuItem();
            this.timerRestarting = new System.Windows.Forms.Timer(this.components);
            this.timerNonStop = new System.Windows.Forms.Timer(this.components);
            this.timerUpgrad = new System.Windows.Forms.Timer(this.components);
            this.timerAutoSync = new System.Windows.Forms.Timer(this.components);
            this.MenuTools = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MnuSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuGroups = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuNumbersList = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuBlackList = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuReport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.Mnu_Update = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.timeArrow = new System.Windows.Forms.Timer(this.components);
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn4 = new System.Windows.Forms.DataGridViewImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this.DGFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picArrow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFalse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTrue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInternetFalse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInternetTrue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBtnTrue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_Delay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBtnFalse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DG)).BeginInit();
            this.panel2.SuspendLayout();
            this.grpStopSys.SuspendLayout();
            this.grbMultiSender.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabcontrolMsg.SuspendLayout();
            this.tabPage01.SuspendLayout();
            this.tabPage02.SuspendLayout();
            this.tabPage03.SuspendLayout();
            this.tabPage04.SuspendLayout();
            this.tabPage05.SuspendLayout();
            this.tabPage06.SuspendLayout();
            this.tabPage07.SuspendLayout();
            this.tabPage08.SuspendLayout();
            this.tabPage09.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.tabAttachCanceled.SuspendLayout();
            this.tabPageAttach.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.Menu_Clear.SuspendLayout();
            this.Menu_Import.SuspendLayout();
            this.MenuExport.SuspendLayout();
            this.MenuTools.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstField
            // 
            this.lstField.FormattingEnabled = true;
            this.lstField.Items.AddRange(new object[] {
            "Name",
            "Val1",
            "Val2",
            "Val3",
            "Val4",
            "Val5"});
            this.lstField.Location = new System.Drawing.Point(289, 52);
            this.lstField.Name = "lstField";
            this.lstField.Size = new System.Drawing.Size(47, 82);
            this.lstField.TabIndex = 182;
            this.toolTip1.SetToolTip(this.lstField, "Double click to insert field\r\nقم بالضغط مزدوج لإختيار الحقل");
            this.lstField.DoubleClick += new System.EventHandler(this.lstField_DoubleClick);
            // 
            // txtMsg01
            // 
            this.txtMsg01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMsg01.Location = new System.Drawing.Point(0, 0);
            this.txtMsg01.Multiline = true;
            this.txtMsg01.Name = "txtMsg01";
            this.txtMsg01.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMsg01.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMsg01.Size = new System.Drawing.Size(265, 199);
            this.txtMsg01.TabIndex = 181;
            this.toolTip1.SetToolTip(this.txtMsg01, "To Save ... للحفظ\r\nCtrl+S");
            this.txtMsg01.Enter += new System.EventHandler(this.txtMsg01_Enter);
            this.txtMsg01.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClientMessage_KeyDown);
            this.txtMsg01.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMsg01_KeyPress);
            // 
            // chkRestart
            // 
            this.chkRestart.AutoSize = true;
            this.chkRestart.Location = new System.Drawing.Point(246, 439);
            this.chkRestart.Name = "chkRestart";
            this.chkRestart.Size = new System.Drawing.Size(127, 30);
            this.chkRestart.TabIndex = 189;
            this.chkRestart.Text = "إعادة الارسال إذا توقف\r\nRestart if stoped ";
            this.toolTip1.SetToolTip(this.chkRestart, "في حالة اذا توقف الارسال لأي سبب ما يقوم النظام باعادة البدء مرة اخرى\r\nIf sending" +
        " stoped for any reason it\'s restarting again");
            this.chkRestart.UseVisualStyleBackColor = true;
            this.chkRestart.Visible = false;
            // 
            // chkNonStop
            // 
            this.chkNonStop.AutoSize = true;
            this.chkNonStop.Checked = true;
            this.chkNonStop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNonStop.Location = new System.Drawing.Point(8, 454);
            this.chkNonStop.Name = "chkNonStop";
            this.chkNonStop.Size = new System.Drawing.Size(211, 17);
            this.chkNonStop.TabIndex = 190;
            this.chkNonStop.Text = "Sending non stop 24 الإرسال دون توقف \r\n";
            this.toolTip1.SetToolTip(this.chkNonStop, "الارسال حتى وان كان وقت الارسال خارج الوقت المحدد في الإعدادات\r\nSending even if" +
        " time out of range in setting");
            this.chkNonStop.UseVisualStyleBackColor = true;
            // 
            // txtMsg02
            // 
            this.txtMsg02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMsg02.Location = new System.Drawing.Point(0, 0);
            this.txtMsg02.Multiline = true;
            this.txtMsg02.Name = "txtMsg02";
            this.txtMsg02.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMsg02.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMsg02.Size = new System.Drawing.Size(265, 199);
            this.txtMsg02.TabIndex = 182;
            this.toolTip1.SetToolTip(this.txtMsg02, "To Save ... للحفظ\r\nCtrl+S");
            this.txtMsg02.Enter += new System.EventHandler(this.txtMsg01_Enter);
            this.txtMsg02.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMsg01_KeyPress);
            // 
            // txtMsg03
            // 
            this.txtMsg03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMsg03.Location = new System.Drawing.Point(0, 0);
            this.txtMsg03.Multiline = true;
            this.txtMsg03.Name = "txtMsg03";
            this.txtMsg03.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMsg03.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMsg03.Size = new System.Drawing.Size(265, 199);
            this.txtMsg03.TabIndex = 182;
            this.toolTip1.SetToolTip(this.txtMsg03, "To Save ... للحفظ\r\nCtrl+S");
            this.txtMsg03.Enter += new System.EventHandler(this.txtMsg01_Enter);
            this.txtMsg03.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMsg01_KeyPress);
            // 
            // txtMsg04
            // 
            this.txtMsg04.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMsg04.Location = new System.Drawing.Point(0, 0);
            this.txtMsg04.Multiline = true;
            this.txtMsg04.Name = "txtMsg04";
            this.txtMsg04.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMsg04.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMsg04.Size = new System.Drawing.Size(265, 199);
            this.txtMsg04.TabIndex = 182;
            this.toolTip1.SetToolTip(this.txtMsg04, "To Save ... للحفظ\r\nCtrl+S");
            this.txtMsg04.Enter += new System.EventHandler(this.txtMsg01_Enter);
            this.txtMsg04.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMsg01_KeyPress);
            // 
            // txtMsg05
            // 
            this.txtMsg05.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMsg05.Location = new System.Drawing.Point(0, 0);
            this.txtMsg05.Multiline = true;
            this.txtMsg05.Name = "txtMsg05";
            this.txtMsg05.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMsg05.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMsg05.Size = new System.Drawing.Size(265, 199);
            this.txtMsg05.TabIndex = 182;
            this.toolTip1.SetToolTip(this.txtMsg05, "To Save ... للحفظ\r\nCtrl+S");
            this.txtMsg05.Enter += new System.EventHandler(this.txtMsg01_Enter);
            this.txtMsg05.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMsg01_KeyPress);
            // 
            // txtMsg06
            // 
            this.txtMsg06.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMsg06.Location = new System.Drawing.Point(0, 0);
            this.txtMsg06.Multiline = true;
            this.txtMsg06.Name = "txtMsg06";
            this.txtMsg06.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMsg06.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMsg06.Size = new System.Drawing.Size(265, 199);
            this.txtMsg06.TabIndex = 182;
            this.toolTip1.SetToolTip(this.txtMsg06, "To Save ... للحفظ\r\nCtrl+S");
            this.txtMsg06.Enter += new System.EventHandler(this.txtMsg01_Enter);
            this.txtMsg06.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMsg01_KeyPress);
            // 
            // txtMsg07
            // 
            this.txtMsg07.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMsg07.Location = new System.Drawing.Point(0, 0);
            this.txtMsg07.Multiline = true;
            this.txtMsg07.Name = "txtMsg07";
            this.txtMsg07.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMsg07.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMsg07.Size = new System.Drawing.Size(265, 199);
            this.txtMsg07.TabIndex = 182;
            this.toolTip1.SetToolTip(this.txtMsg07, "To Save ... للحفظ\r\nCtrl+S");
            this.txtMsg07.Enter += new System.EventHandler(this.txtMsg01_Enter);
            this.txtMsg07.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMsg01_KeyPress);
            // 
            // txtMsg08
            // 
            this.txtMsg08.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMsg08.Location = new System.Drawing.Point(0, 0);
            this.txtMsg08.Multiline = true;
            this.txtMsg08.Name = "txtMsg08";
            this.txtMsg08.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMsg08.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMsg08.Size = new System.Drawing.Size(265, 199);
            this.txtMsg08.TabIndex = 182;
            this.toolTip1.SetToolTip(this.txtMsg08, "To Save ... للحفظ\r\nCtrl+S");
            this.txtMsg08.Enter += new System.EventHandler(this.txtMsg01_Enter);
            this.txtMsg08.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMsg01_KeyPress);
            // 
            // txtMsg09
            // 
            this.txtMsg09.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMsg09.Location = new System.Drawing.Point(0, 0);
            this.txtMsg09.Multiline = true;
            this.txtMsg09.Name = "txtMsg09";
            this.txtMsg09.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMsg09.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMsg09.Size = new System.Drawing.Size(265, 199);
            this.txtMsg09.TabIndex = 182;
            this.toolTip1.SetToolTip(this.txtMsg09, "To Save ... للحفظ\r\nCtrl+S");
            this.txtMsg09.Enter += new System.EventHandler(this.txtMsg01_Enter);
            this.txtMsg09.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMsg01_KeyPress);
            // 
            // txtMsg10
            // 
            this.txtMsg10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMsg10.Location = new System.Drawing.Point(0, 0);
            this.txtMsg10.Multiline = true;
            this.txtMsg10.Name = "txtMsg10";
            this.txtMsg10.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMsg10.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMsg10.Size = new System.Drawing.Size(265, 199);
            this.txtMsg10.TabIndex = 182;
            this.toolTip1.SetToolTip(this.txtMsg10, "To Save ... للحفظ\r\nCtrl+S");
            this.txtMsg10.Enter += new System.EventHandler(this.txtMsg01_Enter);
            this.txtMsg10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMsg01_KeyPress);
            // 
            // btnReport
            // 
            this.btnReport.Enabled = false;
            this.btnReport.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnReport.Location = new System.Drawing.Point(236, 178);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(70, 67);
            this.btnReport.TabIndex = 188;
            this.btnReport.Text = "التقرير\r\nReport";
            this.btnReport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.btnReport, "Setting الإعدادات");
            this.btnReport.UseVisualStyleBackColor = true;
            this.btnReport.Visible = false;
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // btnBlocked
            // 
            this.btnBlocked.Enabled = false;
            this.btnBlocked.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnBlocked.Location = new System.Drawing.Point(235, 119);
            this.btnBlocked.Name = "btnBlocked";
            this.btnBlocked.Size = new System.Drawing.Size(70, 67);
            this.btnBlocked.TabIndex = 187;
            this.btnBlocked.Text = "قائمة الحظر\r\nBlack List";
            this.btnBlocked.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.btnBlocked, "Setting الإعدادات");
            this.btnBlocked.UseVisualStyleBackColor = true;
            this.btnBlocked.Visible = false;
            this.btnBlocked.Click += new System.EventHandler(this.btnBlocked_Click);
            // 
            // btnNumberBook
            // 
            this.btnNumberBook.Enabled = false;
            this.btnNumberBook.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnNumberBook.Location = new System.Drawing.Point(236, 237);
            this.btnNumberBook.Name = "btnNumberBook";
            this.btnNumberBook.Size = new System.Drawing.Size(70, 67);
            this.btnNumberBook.TabIndex = 186;
            this.btnNumberBook.Text = "الأرقام\r\nNumbers";
            this.btnNumberBook.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.btnNumberBook, "Number Book قائمة الأرقام");
            this.btnNumberBook.UseVisualStyleBackColor = true;
            this.btnNumberBook.Visible = false;
            this.btnNumberBook.Click += new System.EventHandler(this.btnNumberBook_Click);
            // 
            // btnGroups
            // 
            this.btnGroups.Enabled = false;
            this.btnGroups.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnGroups.Location = new System.Drawing.Point(236, 178);
            this.btnGroups.Name = "btnGroups";
            this.btnGroups.Size = new System.Drawing.Size(70, 67);
            this.btnGroups.TabIndex = 185;
            this.btnGroups.Text = "المجموعات\r\nGroups";
            this.btnGroups.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.btnGroups, "مجموعات الأرقام\r\nGroup Numbers");
            this.btnGroups.UseVisualStyleBackColor = true;
            this.btnGroups.Visible = false;
            this.btnGroups.Click += new System.EventHandler(this.btnGroups_Click);
            // 
            // DGFiles
            // 
            this.DGFiles.AllowUserToAddRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.DGFiles.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.DGFiles.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGFiles.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.DGFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGFiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_Filepath,
            this.Col_Browse,
            this.dataGridViewImageColumn3});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGFiles.DefaultCellStyle = dataGridViewCellStyle5;
            this.DGFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGFiles.Location = new System.Drawing.Point(3, 3);
            this.DGFiles.Name = "DGFiles";
            this.DGFiles.ReadOnly = true;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGFiles.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.DGFiles.RowHeadersWidth = 30;
            this.DGFiles.RowTemplate.Height = 30;
            this.DGFiles.Size = new System.Drawing.Size(386, 267);
            this.DGFiles.TabIndex = 198;
            this.toolTip1.SetToolTip(this.DGFiles, resources.GetString("DGFiles.ToolTip"));
            this.DGFiles.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGFiles_CellContentClick);
            this.DGFiles.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.DG_RowPostPaint);
            // 
            // Col_Filepath
            // 
            this.Col_Filepath.HeaderText = "file الملف";
            this.Col_Filepath.Name = "Col_Filepath";
            this.Col_Filepath.ReadOnly = true;
            this.Col_Filepath.Width = 200;
            // 
            // Col_Browse
            // 
            this.Col_Browse.HeaderText = "استعراض Browse";
            this.Col_Browse.Image = global::EvroTo.Properties.Resources.folder24;
            this.Col_Browse.Name = "Col_Browse";
            this.Col_Browse.ReadOnly = true;
            this.Col_Browse.Width = 55;
            // 
            // dataGridViewImageColumn3
            // 
            this.dataGridViewImageColumn3.HeaderText = "حذف Remove";
            this.dataGridViewImageColumn3.Image = global::EvroTo.Properties.Resources.Actions_edit_delete_icon;
            this.dataGridViewImageColumn3.Name = "dataGridViewImageColumn3";
            this.dataGridViewImageColumn3.ReadOnly = true;
            this.dataGridViewImageColumn3.ToolTipText = "Remove حذف";
            this.dataGridViewImageColumn3.Width = 50;
            // 
            // rdOld
            // 
            this.rdOld.AutoSize = true;
            this.rdOld.Location = new System.Drawing.Point(324, 211);
            this.rdOld.Name = "rdOld";
            this.rdOld.Size = new System.Drawing.Size(41, 17);
            this.rdOld.TabIndex = 232;
            this.rdOld.Text = "Old";
            this.toolTip1.SetToolTip(this.rdOld, "تعمل مع  جميع اصدارات الوندوز بما فيها القديمة\r\nIt works with all versions of W" +
        "indows, including the old ones");
            this.rdOld.UseVisualStyleBackColor = true;
            // 
            // chkMaxNumber
            // 
            this.chkMaxNumber.AutoSize = true;
            this.chkMaxNumber.Location = new System.Drawing.Point(17, 316);
            this.chkMaxNumber.Name = "chkMaxNumber";
            this.chkMaxNumber.Size = new System.Drawing.Size(136, 17);
            this.chkMaxNumber.TabIndex = 224;
            this.chkMaxNumber.Text = "Max count الحد الأقصى";
            this.toolTip1.SetToolTip(this.chkMaxNumber, "الارسال حتى وان كان وقت الارسال خارج الوقت المحدد في الإعدادات\r\nSending even if" +
        " time out of range in setting");
            this.chkMaxNumber.UseVisualStyleBackColor = true;
            this.chkMaxNumber.CheckedChanged += new System.EventHandler(this.chkMaxNumber_CheckedChanged);
            // 
            // chkSwapChannel
            // 
            this.chkSwapChannel.AutoSize = true;
            this.chkSwapChannel.Location = new System.Drawing.Point(9, 54);
            this.chkSwapChannel.Name = "chkSwapChannel";
            this.chkSwapChannel.Size = new System.Drawing.Size(159, 17);
            this.chkSwapChannel.TabIndex = 225;
            this.chkSwapChannel.Text = "Channel swap تبديل القنوات ";
            this.toolTip1.SetToolTip(this.chkSwapChannel, "الارسال حتى وان كان وقت الارسال خارج الوقت المحدد في الإعدادات\r\nSending even if" +
        " time out of range in setting");
            this.chkSwapChannel.UseVisualStyleBackColor = true;
            // 
            // picArrow
            // 
            this.picArrow.Image = global::EvroTo.Properties.Resources.arrow;
            this.picArrow.Location = new System.Drawing.Point(727, 10);
            this.picArrow.Name = "picArrow";
            this.picArrow.Size = new System.Drawing.Size(24, 24);
            this.picArrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picArrow.TabIndex = 210;
            this.picArrow.TabStop = false;
            this.toolTip1.SetToolTip(this.picArrow, "غير متصل مع الخادم\r\nNot connected to server");
            this.picArrow.Visible = false;
            // 
            // chkMultiSender1
            // 
            this.chkMultiSender1.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkMultiSender1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.chkMultiSender1.Image = global::EvroTo.Properties.Resources.Multi_Off_32;
            this.chkMultiSender1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkMultiSender1.Location = new System.Drawing.Point(247, 400);
            this.chkMultiSender1.Name = "chkMultiSender1";
            this.chkMultiSender1.Size = new System.Drawing.Size(72, 46);
            this.chkMultiSender1.TabIndex = 210;
            this.chkMultiSender1.Text = "ارسال متعدد\r\nMulti CH(OFF)";
            this.chkMultiSender1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.chkMultiSender1, "يقوم النظام بارسال عدد محدد فقط من كل قناة ثم يقوم بالتبديل على القناة التالية\r\nSyst" +
        "em sends a specific number from a channel then swap to the next");
            this.chkMultiSender1.UseVisualStyleBackColor = true;
            this.chkMultiSender1.Visible = false;
            this.chkMultiSender1.CheckedChanged += new System.EventHandler(this.chkMultiSender_CheckedChanged);
            this.chkMultiSender1.Click += new System.EventHandler(this.chkMultiSender_Click);
            // 
            // picFalse
            // 
            this.picFalse.Image = global::EvroTo.Properties.Resources._false;
            this.picFalse.Location = new System.Drawing.Point(8, 488);
            this.picFalse.Name = "picFalse";
            this.picFalse.Size = new System.Drawing.Size(30, 30);
            this.picFalse.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFalse.TabIndex = 183;
            this.picFalse.TabStop = false;
            this.toolTip1.SetToolTip(this.picFalse, "غير متصل مع الخادم\r\nNot connected to server");
            // 
            // picTrue
            // 
            this.picTrue.Image = global::EvroTo.Properties.Resources._true;
            this.picTrue.Location = new System.Drawing.Point(8, 488);
            this.picTrue.Name = "picTrue";
            this.picTrue.Size = new System.Drawing.Size(30, 30);
            this.picTrue.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTrue.TabIndex = 182;
            this.picTrue.TabStop = false;
            this.toolTip1.SetToolTip(this.picTrue, "متصل مع الخادم\r\nConnected to server");
            this.picTrue.Visible = false;
            // 
            // picInternetFalse
            // 
            this.picInternetFalse.Image = global::EvroTo.Properties.Resources.Internet_Access_f;
            this.picInternetFalse.Location = new System.Drawing.Point(201, 488);
            this.picInternetFalse.Name = "picInternetFalse";
            this.picInternetFalse.Size = new System.Drawing.Size(30, 30);
            this.picInternetFalse.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picInternetFalse.TabIndex = 181;
            this.picInternetFalse.TabStop = false;
            this.toolTip1.SetToolTip(this.picInternetFalse, "غير متصل بالإنترنت\r\nInternet Connection: OFF");
            // 
            // picInternetTrue
            // 
            this.picInternetTrue.Image = global::EvroTo.Properties.Resources.Internet_Access;
            this.picInternetTrue.Location = new System.Drawing.Point(201, 488);
            this.picInternetTrue.Name = "picInternetTrue";
            this.picInternetTrue.Size = new System.Drawing.Size(30, 30);
            this.picInternetTrue.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picInternetTrue.TabIndex = 180;
            this.picInternetTrue.TabStop = false;
            this.toolTip1.SetToolTip(this.picInternetTrue, "متصل بالإنترنت\r\nInternet Connection: ON");
            this.picInternetTrue.Visible = false;
            // 
            // chkMultiMessages
            // 
            this.chkMultiMessages.AutoSize = true;
            this.chkMultiMessages.ForeColor = System.Drawing.Color.Navy;
            this.chkMultiMessages.Location = new System.Drawing.Point(289, 169);
            this.chkMultiMessages.Name = "chkMultiMessages";
            this.chkMultiMessages.Size = new System.Drawing.Size(78, 17);
            this.chkMultiMessages.TabIndex = 238;
            this.chkMultiMessages.Text = "Multi متعدد";
            this.toolTip1.SetToolTip(this.chkMultiMessages, "عند التفعيل تستطيع ارسال جميع الرسائل وليس رسالة واحدة\r\nActive to send all messa" +
        "ges not only one.");
            this.chkMultiMessages.UseVisualStyleBackColor = true;
            // 
            // picBtnTrue
            // 
            this.picBtnTrue.Image = global::EvroTo.Properties.Resources._true;
            this.picBtnTrue.Location = new System.Drawing.Point(206, 252);
            this.picBtnTrue.Name = "picBtnTrue";
            this.picBtnTrue.Size = new System.Drawing.Size(15, 15);
            this.picBtnTrue.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBtnTrue.TabIndex = 239;
            this.picBtnTrue.TabStop = false;
            this.toolTip1.SetToolTip(this.picBtnTrue, "متصل مع الخادم\r\nConnected to server");
            this.picBtnTrue.Visible = false;
            // 
            // btnGetReady
            // 
            this.btnGetReady.Font = new System.Drawing.Font("Tahoma", 8F);
            this.btnGetReady.ForeColor = System.Drawing.Color.Navy;
            this.btnGetReady.Location = new System.Drawing.Point(228, 379);
            this.btnGetReady.Name = "btnGetReady";
            this.btnGetReady.Size = new System.Drawing.Size(146, 21);
            this.btnGetReady.TabIndex = 238;
            this.btnGetReady.Text = "Get Ready تجهيز الأرقام";
            this.toolTip1.SetToolTip(this.btnGetReady, resources.GetString("btnGetReady.ToolTip"));
            this.btnGetReady.UseVisualStyleBackColor = true;
            this.btnGetReady.Visible = false;
            this.btnGetReady.Click += new System.EventHandler(this.btnGetReady_Click);
            // 
            // numeric_Delay
            // 
            this.numeric_Delay.Location = new System.Drawing.Point(189, 379);
            this.numeric_Delay.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numeric_Delay.Name = "numeric_Delay";
            this.numeric_Delay.Size = new System.Drawing.Size(33, 20);
            this.numeric_Delay.TabIndex = 239;
            this.toolTip1.SetToolTip(this.numeric_Delay, "مدة الانتظار بالثانية بين كل رقم والاخر يفضل ان تكون 2\r\nThe delay time in seconds " +
        "beween each, recommened : 2");
            this.numeric_Delay.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numeric_Delay.Visible = false;
            // 
            // chkCaption
            // 
            this.chkCaption.AutoSize = true;
            this.chkCaption.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.chkCaption.ForeColor = System.Drawing.Color.Maroon;
            this.chkCaption.Location = new System.Drawing.Point(289, 146);
            this.chkCaption.Name = "chkCaption";
            this.chkCaption.Size = new System.Drawing.Size(102, 17);
            this.chkCaption.TabIndex = 240;
            this.chkCaption.Text = "Caption تعليق";
            this.toolTip1.SetToolTip(this.chkCaption, "يسمح بملف مرفق واحد فقط اذا اردت ارسال تعليق مع الملف\r\nOnly one attached file is" +
        " allowed to send Caption");
            this.chkCaption.UseVisualStyleBackColor = true;
            this.chkCaption.CheckedChanged += new System.EventHandler(this.chkCaption_CheckedChanged);
            // 
            // btnEmojes
            // 
            this.btnEmojes.BackColor = System.Drawing.SystemColors.Control;
            this.btnEmojes.BackgroundColor = System.Drawing.SystemColors.Control;
            this.btnEmojes.BorderColor = System.Drawing.Color.SeaGreen;
            this.btnEmojes.BorderRadius = 10;
            this.btnEmojes.BorderSize = 1;
            this.btnEmojes.FlatAppearance.BorderSize = 0;
            this.btnEmojes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEmojes.ForeColor = System.Drawing.Color.White;
            this.btnEmojes.Image = global::EvroTo.Properties.Resources.pngwing24;
            this.btnEmojes.Location = new System.Drawing.Point(288, 191);
            this.btnEmojes.Name = "btnEmojes";
            this.btnEmojes.Size = new System.Drawing.Size(34, 35);
            this.btnEmojes.TabIndex = 230;
            this.btnEmojes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEmojes.TextColor = System.Drawing.Color.White;
            this.toolTip1.SetToolTip(this.btnEmojes, "إدراج الرسائل التعبيرية\r\nInsert emojis");
            this.btnEmojes.UseVisualStyleBackColor = false;
            this.btnEmojes.Click += new System.EventHandler(this.btnEmojes_Click);
            // 
            // btnRepeat
            // 
            this.btnRepeat.BackColor = System.Drawing.Color.SeaGreen;
            this.btnRepeat.BackgroundColor = System.Drawing.Color.SeaGreen;
            this.btnRepeat.BorderColor = System.Drawing.Color.SeaGreen;
            this.btnRepeat.BorderRadius = 10;
            this.btnRepeat.BorderSize = 1;
            this.btnRepeat.FlatAppearance.BorderSize = 0;
            this.btnRepeat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRepeat.ForeColor = System.Drawing.Color.White;
            this.btnRepeat.Image = global::EvroTo.Properties.Resources.repeat_xxl;
            this.btnRepeat.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRepeat.Location = new System.Drawing.Point(289, 234);
            this.btnRepeat.Name = "btnRepeat";
            this.btnRepeat.Size = new System.Drawing.Size(76, 37);
            this.btnRepeat.TabIndex = 229;
            this.btnRepeat.Text = "تكرار\r\nRepeat";
            this.btnRepeat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRepeat.TextColor = System.Drawing.Color.White;
            this.toolTip1.SetToolTip(this.btnRepeat, "تكرار الرسالة الحالية الى باقي العشر نماذج\r\nRepeat current message to the other " +
        "10 templates");
            this.btnRepeat.UseVisualStyleBackColor = false;
            this.btnRepeat.Click += new System.EventHandler(this.btnRepeat_Click);
            // 
            // btnReload
            // 
            this.btnReload.BackColor = System.Drawing.Color.SeaGreen;
            this.btnReload.BackgroundColor = System.Drawing.Color.SeaGreen;
            this.btnReload.BorderColor = System.Drawing.Color.SeaGreen;
            this.btnReload.BorderRadius = 10;
            this.btnReload.BorderSize = 1;
            this.btnReload.FlatAppearance.BorderSize = 0;
            this.btnReload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReload.ForeColor = System.Drawing.Color.White;
            this.btnReload.Image = global::EvroTo.Properties.Resources.refresh_xxl;
            this.btnReload.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReload.Location = new System.Drawing.Point(64, 482);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(108, 36);
            this.btnReload.TabIndex = 209;
            this.btnReload.Text = "إعادة تحميل\r\nReload";
            this.btnReload.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnReload.TextColor = System.Drawing.Color.White;
            this.toolTip1.SetToolTip(this.btnReload, "إعادة تحميل الواتس اب .. سيتم اغلاق كروم اثناء هذه المرحلة\r\nReload whatsapp web. " +
        "Google chrome will be closed.");
            this.btnReload.UseVisualStyleBackColor = false;
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // chkStop
            // 
            this.chkStop.AutoSize = true;
            this.chkStop.Location = new System.Drawing.Point(9, 78);
            this.chkStop.Name = "chkStop";
            this.chkStop.Size = new System.Drawing.Size(74, 17);
            this.chkStop.TabIndex = 226;
            this.chkStop.Text = "Stop توقف";
            this.toolTip1.SetToolTip(this.chkStop, "يقوم هذا الاختيار بايقاف الارسال عند الوصول إلى الرقم المحدد\r\nCheck this and camp" +
        "aign will be stoped after reaching the count");
            this.chkStop.UseVisualStyleBackColor = true;
            // 
            // picBtnFalse
            // 
            this.picBtnFalse.Image = global::EvroTo.Properties.Resources._false;
            this.picBtnFalse.Location = new System.Drawing.Point(206, 252);
            this.picBtnFalse.Name = "picBtnFalse";
            this.picBtnFalse.Size = new System.Drawing.Size(15, 15);
            this.picBtnFalse.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBtnFalse.TabIndex = 184;
            this.picBtnFalse.TabStop = false;
            this.picBtnFalse.Visible = false;
            // 
            // chkAddDateTime
            // 
            this.chkAddDateTime.AutoSize = true;
            this.chkAddDateTime.ForeColor = System.Drawing.Color.Navy;
            this.chkAddDateTime.Location = new System.Drawing.Point(373, 249);
            this.chkAddDateTime.Name = "chkAddDateTime";
            this.chkAddDateTime.Size = new System.Drawing.Size(192, 17);
            this.chkAddDateTime.TabIndex = 227;
            this.chkAddDateTime.Text = "Add Date/Time اضافة التاريخ ولاوقت";
            this.chkAddDateTime.UseVisualStyleBackColor = true;
            this.chkAddDateTime.Visible = false;
            // 
            // DG
            // 
            this.DG.AllowUserToAddRows = false;
            this.DG.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.DG.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DG.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DG.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DG.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DG.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_Processing_ID,
            this.Col_mobile_number,
            this.Col_mobile_name,
            this.Col_Status_ID,
            this.Col_Status_Name,
            this.Col_Del,
            this.Col_Val1,
            this.Col_Val2,
            this.Col_Val3,
            this.Col_Val4,
            this.Col_Val5});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DG.DefaultCellStyle = dataGridViewCellStyle2;
            this.DG.Location = new System.Drawing.Point(11, 20);
            this.DG.Name = "DG";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DG.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.DG.RowHeadersWidth = 40;
            this.DG.Size = new System.Drawing.Size(363, 356);
            this.DG.TabIndex = 197;
            this.DG.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DG_CellContentClick);
            this.DG.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DG_CellEndEdit);
            this.DG.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.DG_RowPostPaint);
            // 
            // Col_Processing_ID
            // 
            this.Col_Processing_ID.DataPropertyName = "Processing_ID";
            this.Col_Processing_ID.HeaderText = "ID";
            this.Col_Processing_ID.Name = "Col_Processing_ID";
            this.Col_Processing_ID.ReadOnly = true;
            this.Col_Processing_ID.Visible = false;
            this.Col_Processing_ID.Width = 45;
            // 
            // Col_mobile_number
            // 
            this.Col_mobile_number.DataPropertyName = "mobile_number";
            this.Col_mobile_number.HeaderText = "Number";
            this.Col_mobile_number.Name = "Col_mobile_number";
            this.Col_mobile_number.ReadOnly = true;
            this.Col_mobile_number.Width = 80;
            // 
            // Col_mobile_name
            // 
            this.Col_mobile_name.DataPropertyName = "mobile_name";
            this.Col_mobile_name.HeaderText = "Name";
            this.Col_mobile_name.Name = "Col_mobile_name";
            // 
            // Col_Status_ID
            // 
            this.Col_Status_ID.DataPropertyName = "Status_ID";
            this.Col_Status_ID.HeaderText = "Status ID";
            this.Col_Status_ID.Name = "Col_Status_ID";
            this.Col_Status_ID.ReadOnly = true;
            this.Col_Status_ID.Visible = false;
            this.Col_Status_ID.Width = 50;
            // 
            // Col_Status_Name
            // 
            this.Col_Status_Name.DataPropertyName = "Status_Name";
            this.Col_Status_Name.HeaderText = "Status";
            this.Col_Status_Name.Name = "Col_Status_Name";
            this.Col_Status_Name.ReadOnly = true;
            this.Col_Status_Name.Width = 80;
            // 
            // Col_Del
            // 
            this.Col_Del.HeaderText = "Remove";
            this.Col_Del.Image = global::EvroTo.Properties.Resources.Actions_edit_delete_icon;
            this.Col_Del.Name = "Col_Del";
            this.Col_Del.ReadOnly = true;
            this.Col_Del.ToolTipText = "Remove حذف";
            this.Col_Del.Width = 50;
            // 
            // Col_Val1
            // 
            this.Col_Val1.DataPropertyName = "Val1";
            this.Col_Val1.HeaderText = "Val 1";
            this.Col_Val1.Name = "Col_Val1";
            this.Col_Val1.Width = 80;
            // 
            // Col_Val2
            // 
            this.Col_Val2.DataPropertyName = "Val2";
            this.Col_Val2.HeaderText = "Val 2";
            this.Col_Val2.Name = "Col_Val2";
            this.Col_Val2.Width = 80;
            // 
            // Col_Val3
            // 
            this.Col_Val3.DataPropertyName = "Val3";
            this.Col_Val3.HeaderText = "Val 3";
            this.Col_Val3.Name = "Col_Val3";
            this.Col_Val3.Width = 80;
            // 
            // Col_Val4
            // 
            this.Col_Val4.DataPropertyName = "Val4";
            this.Col_Val4.HeaderText = "Val 4";
            this.Col_Val4.Name = "Col_Val4";
            this.Col_Val4.Width = 80;
            // 
            // Col_Val5
            // 
            this.Col_Val5.DataPropertyName = "Val5";
            this.Col_Val5.HeaderText = "Val 5";
            this.Col_Val5.Name = "Col_Val5";
            this.Col_Val5.Width = 80;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.chkMaxNumber);
            this.panel2.Controls.Add(this.grpStopSys);
            this.panel2.Controls.Add(this.grbMultiSender);
            this.panel2.Controls.Add(this.chkMultiSender1);
            this.panel2.Controls.Add(this.btnReload);
            this.panel2.Controls.Add(this.cmdSync);
            this.panel2.Controls.Add(this.btnAutoReply);
            this.panel2.Controls.Add(this.btnChannels);
            this.panel2.Controls.Add(this.btnWPGroups);
            this.panel2.Controls.Add(this.btnContacts);
            this.panel2.Controls.Add(this.btnFilter);
            this.panel2.Controls.Add(this.btnTools);
            this.panel2.Controls.Add(this.chkNonStop);
            this.panel2.Controls.Add(this.chkRestart);
            this.panel2.Controls.Add(this.btnReport);
            this.panel2.Controls.Add(this.btnBlocked);
            this.panel2.Controls.Add(this.btnNumberBook);
            this.panel2.Controls.Add(this.btnGroups);
            this.panel2.Controls.Add(this.picFalse);
            this.panel2.Controls.Add(this.picTrue);
            this.panel2.Controls.Add(this.picInternetFalse);
            this.panel2.Controls.Add(this.picInternetTrue);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(817, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(238, 526);
            this.panel2.TabIndex = 176;
            // 
            // grpStopSys
            // 
            this.grpStopSys.Controls.Add(this.chkStop);
            this.grpStopSys.Controls.Add(this.chkSwapChannel);
            this.grpStopSys.Controls.Add(this.label28);
            this.grpStopSys.Controls.Add(this.label29);
            this.grpStopSys.Controls.Add(this.txtWaiting);
            this.grpStopSys.Controls.Add(this.label26);
            this.grpStopSys.Controls.Add(this.label27);
            this.grpStopSys.Controls.Add(this.txtRndCount);
            this.grpStopSys.Enabled = false;
            this.grpStopSys.Location = new System.Drawing.Point(17, 334);
            this.grpStopSys.Name = "grpStopSys";
            this.grpStopSys.Size = new System.Drawing.Size(210, 99);
            this.grpStopSys.TabIndex = 217;
            this.grpStopSys.TabStop = false;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(132, 15);
            this.label28.Name = "label28";
            this.label28.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label28.Size = new System.Drawing.Size(68, 13);
            this.label28.TabIndex = 186;
            this.label28.Text = "الإنتظار دقيقة";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(134, 29);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(55, 13);
            this.label29.TabIndex = 185;
            this.label29.Text = "Wait - Min";
            // 
            // txtWaiting
            // 
            this.txtWaiting.Location = new System.Drawing.Point(103, 18);
            this.txtWaiting.MaxLength = 255;
            this.txtWaiting.Name = "txtWaiting";
            this.txtWaiting.Size = new System.Drawing.Size(25, 20);
            this.txtWaiting.TabIndex = 184;
            this.txtWaiting.Text = "1";
            this.txtWaiting.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRndMin_KeyPress);
            this.txtWaiting.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtRndCount_KeyUp);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(49, 16);
            this.label26.Name = "label26";
            this.label26.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label26.Size = new System.Drawing.Size(30, 13);
            this.label26.TabIndex = 183;
            this.label26.Text = "العدد";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(47, 29);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(36, 13);
            this.label27.TabIndex = 182;
            this.label27.Text = "Count";
            // 
            // txtRndCount
            // 
            this.txtRndCount.Location = new System.Drawing.Point(9, 18);
            this.txtRndCount.MaxLength = 255;
            this.txtRndCount.Name = "txtRndCount";
            this.txtRndCount.Size = new System.Drawing.Size(32, 20);
            this.txtRndCount.TabIndex = 183;
            this.txtRndCount.Text = "500";
            this.txtRndCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRndMin_KeyPress);
            this.txtRndCount.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtRndCount_KeyUp);
            // 
            // grbMultiSender
            // 
            this.grbMultiSender.Controls.Add(this.label24);
            this.grbMultiSender.Controls.Add(this.label25);
            this.grbMultiSender.Controls.Add(this.txtMultiCount);
            this.grbMultiSender.Location = new System.Drawing.Point(325, 395);
            this.grbMultiSender.Name = "grbMultiSender";
            this.grbMultiSender.Size = new System.Drawing.Size(90, 51);
            this.grbMultiSender.TabIndex = 216;
            this.grbMultiSender.TabStop = false;
            this.grbMultiSender.Visible = false;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(50, 12);
            this.label24.Name = "label24";
            this.label24.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label24.Size = new System.Drawing.Size(36, 13);
            this.label24.TabIndex = 183;
            this.label24.Text = "الكمية";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(48, 25);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(36, 13);
            this.label25.TabIndex = 182;
            this.label25.Text = "Count";
            // 
            // txtMultiCount
            // 
            this.txtMultiCount.Location = new System.Drawing.Point(9, 14);
            this.txtMultiCount.MaxLength = 255;
            this.txtMultiCount.Name = "txtMultiCount";
            this.txtMultiCount.Size = new System.Drawing.Size(36, 20);
            this.txtMultiCount.TabIndex = 178;
            this.txtMultiCount.Text = "500";
            this.txtMultiCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMultiCount_KeyPress);
            this.txtMultiCount.Leave += new System.EventHandler(this.txtMultiCount_Leave);
            // 
            // cmdSync
            // 
            this.cmdSync.BackColor = System.Drawing.Color.RoyalBlue;
            this.cmdSync.BackgroundColor = System.Drawing.Color.RoyalBlue;
            this.cmdSync.BorderColor = System.Drawing.Color.RoyalBlue;
            this.cmdSync.BorderRadius = 10;
            this.cmdSync.BorderSize = 1;
            this.cmdSync.FlatAppearance.BorderSize = 0;
            this.cmdSync.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSync.ForeColor = System.Drawing.Color.White;
            this.cmdSync.Image = global::EvroTo.Properties.Resources.API_64;
            this.cmdSync.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdSync.Location = new System.Drawing.Point(50, 203);
            this.cmdSync.Name = "cmdSync";
            this.cmdSync.Size = new System.Drawing.Size(136, 88);
            this.cmdSync.TabIndex = 208;
            this.cmdSync.Text = "API Sync\r\nمزامنة تلقائية";
            this.cmdSync.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdSync.TextColor = System.Drawing.Color.White;
            this.cmdSync.UseVisualStyleBackColor = false;
            this.cmdSync.Click += new System.EventHandler(this.cmdSync_Click);
            // 
            // btnAutoReply
            // 
            this.btnAutoReply.BackColor = System.Drawing.Color.SeaGreen;
            this.btnAutoReply.BackgroundColor = System.Drawing.Color.SeaGreen;
            this.btnAutoReply.BorderColor = System.Drawing.Color.SeaGreen;
            this.btnAutoReply.BorderRadius = 10;
            this.btnAutoReply.BorderSize = 1;
            this.btnAutoReply.FlatAppearance.BorderSize = 0;
            this.btnAutoReply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAutoReply.ForeColor = System.Drawing.Color.White;
            this.btnAutoReply.Image = global::EvroTo.Properties.Resources.chat_xxl;
            this.btnAutoReply.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAutoReply.Location = new System.Drawing.Point(121, 138);
            this.btnAutoReply.Name = "btnAutoReply";
            this.btnAutoReply.Size = new System.Drawing.Size(108, 48);
            this.btnAutoReply.TabIndex = 188;
            this.btnAutoReply.Text = "الرد الآلي\r\nChatbot";
            this.btnAutoReply.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAutoReply.TextColor = System.Drawing.Color.White;
            this.btnAutoReply.UseVisualStyleBackColor = false;
            this.btnAutoReply.Click += new System.EventHandler(this.btnAutoReply_Click);
            // 
            // btnChannels
            // 
            this.btnChannels.BackColor = System.Drawing.Color.SeaGreen;
            this.btnChannels.BackgroundColor = System.Drawing.Color.SeaGreen;
            this.btnChannels.BorderColor = System.Drawing.Color.SeaGreen;
            this.btnChannels.BorderRadius = 10;
            this.btnChannels.BorderSize = 1;
            this.btnChannels.FlatAppearance.BorderSize = 0;
            this.btnChannels.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChannels.ForeColor = System.Drawing.Color.White;
            this.btnChannels.Image = global::EvroTo.Properties.Resources.channel_mosaic_xxl;
            this.btnChannels.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnChannels.Location = new System.Drawing.Point(5, 138);
            this.btnChannels.Name = "btnChannels";
            this.btnChannels.Size = new System.Drawing.Size(108, 48);
            this.btnChannels.TabIndex = 189;
            this.btnChannels.Text = "القنوات\r\nChannels";
            this.btnChannels.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnChannels.TextColor = System.Drawing.Color.White;
            this.btnChannels.UseVisualStyleBackColor = false;
            this.btnChannels.Click += new System.EventHandler(this.btnChannels_Click);
            // 
            // btnWPGroups
            // 
            this.btnWPGroups.BackColor = System.Drawing.Color.SeaGreen;
            this.btnWPGroups.BackgroundColor = System.Drawing.Color.SeaGreen;
            this.btnWPGroups.BorderColor = System.Drawing.Color.SeaGreen;
            this.btnWPGroups.BorderRadius = 10;
            this.btnWPGroups.BorderSize = 1;
            this.btnWPGroups.FlatAppearance.BorderSize = 0;
            this.btnWPGroups.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWPGroups.ForeColor = System.Drawing.Color.White;
            this.btnWPGroups.Image = global::EvroTo.Properties.Resources.google_groups_xxl;
            this.btnWPGroups.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnWPGroups.Location = new System.Drawing.Point(5, 76);
            this.btnWPGroups.Name = "btnWPGroups";
            this.btnWPGroups.Size = new System.Drawing.Size(108, 48);
            this.btnWPGroups.TabIndex = 187;
            this.btnWPGroups.Text = "المجموعات\r\nGroups";
            this.btnWPGroups.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnWPGroups.TextColor = System.Drawing.Color.White;
            this.btnWPGroups.UseVisualStyleBackColor = false;
            this.btnWPGroups.Click += new System.EventHandler(this.btnWPGroups_Click);
            // 
            // btnContacts
            // 
            this.btnContacts.BackColor = System.Drawing.Color.SeaGreen;
            this.btnContacts.BackgroundColor = System.Drawing.Color.SeaGreen;
            this.btnContacts.BorderColor = System.Drawing.Color.SeaGreen;
            this.btnContacts.BorderRadius = 10;
            this.btnContacts.BorderSize = 1;
            this.btnContacts.FlatAppearance.BorderSize = 0;
            this.btnContacts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnContacts.ForeColor = System.Drawing.Color.White;
            this.btnContacts.Image = global::EvroTo.Properties.Resources.contacts_xxl;
            this.btnContacts.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnContacts.Location = new System.Drawing.Point(121, 76);
            this.btnContacts.Name = "btnContacts";
            this.btnContacts.Size = new System.Drawing.Size(108, 48);
            this.btnContacts.TabIndex = 186;
            this.btnContacts.Text = "جهات الإتصال\r\nGet Contacts";
            this.btnContacts.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnContacts.TextColor = System.Drawing.Color.White;
            this.btnContacts.UseVisualStyleBackColor = false;
            this.btnContacts.Click += new System.EventHandler(this.btnContacts_Click);
            // 
            // btnFilter
            // 
            this.btnFilter.BackColor = System.Drawing.Color.SeaGreen;
            this.btnFilter.BackgroundColor = System.Drawing.Color.SeaGreen;
            this.btnFilter.BorderColor = System.Drawing.Color.SeaGreen;
            this.btnFilter.BorderRadius = 10;
            this.btnFilter.BorderSize = 1;
            this.btnFilter.FlatAppearance.BorderSize = 0;
            this.btnFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFilter.ForeColor = System.Drawing.Color.White;
            this.btnFilter.Image = global::EvroTo.Properties.Resources.filter_xxl;
            this.btnFilter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFilter.Location = new System.Drawing.Point(5, 17);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(108, 48);
            this.btnFilter.TabIndex = 185;
            this.btnFilter.Text = "فحص الأرقام\r\nFilteration";
            this.btnFilter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFilter.TextColor = System.Drawing.Color.White;
            this.btnFilter.UseVisualStyleBackColor = false;
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // btnTools
            // 
            this.btnTools.BackColor = System.Drawing.Color.SeaGreen;
            this.btnTools.BackgroundColor = System.Drawing.Color.SeaGreen;
            this.btnTools.BorderColor = System.Drawing.Color.SeaGreen;
            this.btnTools.BorderRadius = 10;
            this.btnTools.BorderSize = 1;
            this.btnTools.FlatAppearance.BorderSize = 0;
            this.btnTools.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTools.ForeColor = System.Drawing.Color.White;
            this.btnTools.Image = global::EvroTo.Properties.Resources.settings_11_xxl;
            this.btnTools.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTools.Location = new System.Drawing.Point(121, 17);
            this.btnTools.Name = "btnTools";
            this.btnTools.Size = new System.Drawing.Size(108, 48);
            this.btnTools.TabIndex = 184;
            this.btnTools.Text = "Tools الأدوات";
            this.btnTools.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTools.TextColor = System.Drawing.Color.White;
            this.btnTools.UseVisualStyleBackColor = false;
            this.btnTools.Click += new System.EventHandler(this.btnTools_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(817, 526);
            this.panel3.TabIndex = 177;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.picArrow);
            this.panel4.Controls.Add(this.btnAddRow);
            this.panel4.Controls.Add(this.panel1);
            this.panel4.Controls.Add(this.tabControl1);
            this.panel4.Controls.Add(this.btnStop);
            this.panel4.Controls.Add(this.btnPause);
            this.panel4.Controls.Add(this.pB);
            this.panel4.Controls.Add(this.groupBox2);
            this.panel4.Controls.Add(this.btnStart);
            this.panel4.Controls.Add(this.groupBox1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(817, 526);
            this.panel4.TabIndex = 8;
            // 
            // btnAddRow
            // 
            this.btnAddRow.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnAddRow.BackgroundColor = System.Drawing.Color.DodgerBlue;
            this.btnAddRow.BorderColor = System.Drawing.Color.SeaGreen;
            this.btnAddRow.BorderRadius = 7;
            this.btnAddRow.BorderSize = 1;
            this.btnAddRow.FlatAppearance.BorderSize = 0;
            this.btnAddRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddRow.ForeColor = System.Drawing.Color.White;
            this.btnAddRow.Image = global::EvroTo.Properties.Resources.add_file_24;
            this.btnAddRow.Location = new System.Drawing.Point(758, 4);
            this.btnAddRow.Name = "btnAddRow";
            this.btnAddRow.Size = new System.Drawing.Size(32, 33);
            this.btnAddRow.TabIndex = 215;
            this.btnAddRow.TextColor = System.Drawing.Color.White;
            this.btnAddRow.UseVisualStyleBackColor = false;
            this.btnAddRow.Visible = false;
            this.btnAddRow.Click += new System.EventHandler(this.btnAddRow_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this.cmdClear);
            this.panel1.Controls.Add(this.btnImport);
            this.panel1.Location = new System.Drawing.Point(11, 17);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(394, 70);
            this.panel1.TabIndex = 7;
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.SeaGreen;
            this.btnExport.BackgroundColor = System.Drawing.Color.SeaGreen;
            this.btnExport.BorderColor = System.Drawing.Color.SeaGreen;
            this.btnExport.BorderRadius = 10;
            this.btnExport.BorderSize = 1;
            this.btnExport.FlatAppearance.BorderSize = 0;
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.ForeColor = System.Drawing.Color.White;
            this.btnExport.Image = global::EvroTo.Properties.Resources.excel_3_xxl;
            this.btnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExport.Location = new System.Drawing.Point(258, 9);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(115, 48);
            this.btnExport.TabIndex = 9;
            this.btnExport.Text = "Export تصدير";
            this.btnExport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExport.TextColor = System.Drawing.Color.White;
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // cmdClear
            // 
            this.cmdClear.BackColor = System.Drawing.Color.SeaGreen;
            this.cmdClear.BackgroundColor = System.Drawing.Color.SeaGreen;
            this.cmdClear.BorderColor = System.Drawing.Color.SeaGreen;
            this.cmdClear.BorderRadius = 10;
            this.cmdClear.BorderSize = 1;
            this.cmdClear.FlatAppearance.BorderSize = 0;
            this.cmdClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdClear.ForeColor = System.Drawing.Color.White;
            this.cmdClear.Image = global::EvroTo.Properties.Resources.x_mark_3_xxl;
            this.cmdClear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdClear.Location = new System.Drawing.Point(134, 9);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(115, 48);
            this.cmdClear.TabIndex = 8;
            this.cmdClear.Text = "Clear مسح";
            this.cmdClear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdClear.TextColor = System.Drawing.Color.White;
            this.cmdClear.UseVisualStyleBackColor = false;
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // btnImport
            // 
            this.btnImport.BackColor = System.Drawing.Color.SeaGreen;
            this.btnImport.BackgroundColor = System.Drawing.Color.SeaGreen;
            this.btnImport.BorderColor = System.Drawing.Color.SeaGreen;
            this.btnImport.BorderRadius = 10;
            this.btnImport.BorderSize = 1;
            this.btnImport.FlatAppearance.BorderSize = 0;
            this.btnImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImport.ForeColor = System.Drawing.Color.White;
            this.btnImport.Image = global::EvroTo.Properties.Resources.low_importance_xxl;
            this.btnImport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImport.Location = new System.Drawing.Point(10, 9);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(115, 48);
            this.btnImport.TabIndex = 7;
            this.btnImport.Text = "Import إدراج";
            this.btnImport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImport.TextColor = System.Drawing.Color.White;
            this.btnImport.UseVisualStyleBackColor = false;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabAttachCanceled);
            this.tabControl1.Controls.Add(this.tabPageAttach);
            this.tabControl1.Location = new System.Drawing.Point(411, 17);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(400, 299);
            this.tabControl1.TabIndex = 208;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.chkCaption);
            this.tabPage1.Controls.Add(this.picBtnFalse);
            this.tabPage1.Controls.Add(this.picBtnTrue);
            this.tabPage1.Controls.Add(this.chkMultiMessages);
            this.tabPage1.Controls.Add(this.btnButtons);
            this.tabPage1.Controls.Add(this.btnStrikeout);
            this.tabPage1.Controls.Add(this.btnItalic);
            this.tabPage1.Controls.Add(this.btnBold);
            this.tabPage1.Controls.Add(this.rdOld);
            this.tabPage1.Controls.Add(this.rdNew);
            this.tabPage1.Controls.Add(this.btnEmojes);
            this.tabPage1.Controls.Add(this.btnRepeat);
            this.tabPage1.Controls.Add(this.tabcontrolMsg);
            this.tabPage1.Controls.Add(this.chkAddDateTime);
            this.tabPage1.Controls.Add(this.linkLabelSave);
            this.tabPage1.Controls.Add(this.lstField);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(392, 273);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Message نص الرسالة";
            // 
            // btnButtons
            // 
            this.btnButtons.Font = new System.Drawing.Font("Tahoma", 8F);
            this.btnButtons.ForeColor = System.Drawing.Color.Navy;
            this.btnButtons.Location = new System.Drawing.Point(227, 248);
            this.btnButtons.Name = "btnButtons";
            this.btnButtons.Size = new System.Drawing.Size(52, 21);
            this.btnButtons.TabIndex = 237;
            this.btnButtons.Text = "Buttons";
            this.btnButtons.UseVisualStyleBackColor = true;
            this.btnButtons.Visible = false;
            this.btnButtons.Click += new System.EventHandler(this.btnButtons_Click);
            // 
            // btnStrikeout
            // 
            this.btnStrikeout.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Strikeout);
            this.btnStrikeout.Location = new System.Drawing.Point(63, 249);
            this.btnStrikeout.Name = "btnStrikeout";
            this.btnStrikeout.Size = new System.Drawing.Size(32, 21);
            this.btnStrikeout.TabIndex = 235;
            this.btnStrikeout.Text = "abc";
            this.btnStrikeout.UseVisualStyleBackColor = true;
            this.btnStrikeout.Click += new System.EventHandler(this.btnStrikeout_Click);
            // 
            // btnItalic
            // 
            this.btnItalic.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
            this.btnItalic.Location = new System.Drawing.Point(43, 249);
            this.btnItalic.Name = "btnItalic";
            this.btnItalic.Size = new System.Drawing.Size(20, 21);
            this.btnItalic.TabIndex = 234;
            this.btnItalic.Text = "I";
            this.btnItalic.UseVisualStyleBackColor = true;
            this.btnItalic.Click += new System.EventHandler(this.btnItalic_Click);
            // 
            // btnBold
            // 
            this.btnBold.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnBold.Location = new System.Drawing.Point(23, 249);
            this.btnBold.Name = "btnBold";
            this.btnBold.Size = new System.Drawing.Size(20, 21);
            this.btnBold.TabIndex = 233;
            this.btnBold.Text = "B";
            this.btnBold.UseVisualStyleBackColor = true;
            this.btnBold.Click += new System.EventHandler(this.btnBold_Click);
            // 
            // rdNew
            // 
            this.rdNew.AutoSize = true;
            this.rdNew.Checked = true;
            this.rdNew.Location = new System.Drawing.Point(324, 191);
            this.rdNew.Name = "rdNew";
            this.rdNew.Size = new System.Drawing.Size(46, 17);
            this.rdNew.TabIndex = 231;
            this.rdNew.TabStop = true;
            this.rdNew.Text = "New";
            this.rdNew.UseVisualStyleBackColor = true;
            // 
            // tabcontrolMsg
            // 
            this.tabcontrolMsg.Controls.Add(this.tabPage01);
            this.tabcontrolMsg.Controls.Add(this.tabPage02);
            this.tabcontrolMsg.Controls.Add(this.tabPage03);
            this.tabcontrolMsg.Controls.Add(this.tabPage04);
            this.tabcontrolMsg.Controls.Add(this.tabPage05);
            this.tabcontrolMsg.Controls.Add(this.tabPage06);
            this.tabcontrolMsg.Controls.Add(this.tabPage07);
            this.tabcontrolMsg.Controls.Add(this.tabPage08);
            this.tabcontrolMsg.Controls.Add(this.tabPage09);
            this.tabcontrolMsg.Controls.Add(this.tabPage10);
            this.tabcontrolMsg.Location = new System.Drawing.Point(10, 5);
            this.tabcontrolMsg.Multiline = true;
            this.tabcontrolMsg.Name = "tabcontrolMsg";
            this.tabcontrolMsg.SelectedIndex = 0;
            this.tabcontrolMsg.Size = new System.Drawing.Size(273, 243);
            this.tabcontrolMsg.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabcontrolMsg.TabIndex = 228;
            this.tabcontrolMsg.SelectedIndexChanged += new System.EventHandler(this.tabcontrolMsg_SelectedIndexChanged);
            // 
            // tabPage01
            // 
            this.tabPage01.BackColor = System.Drawing.Color.Transparent;
            this.tabPage01.Controls.Add(this.txtMsg01);
            this.tabPage01.Font = new System.Drawing.Font("Tahoma", 8F);
            this.tabPage01.Location = new System.Drawing.Point(4, 40);
            this.tabPage01.Name = "tabPage01";
            this.tabPage01.Size = new System.Drawing.Size(265, 199);
            this.tabPage01.TabIndex = 0;
            this.tabPage01.Text = "1";
            // 
            // tabPage02
            // 
            this.tabPage02.BackColor = System.Drawing.Color.Transparent;
            this.tabPage02.Controls.Add(this.txtMsg02);
            this.tabPage02.Location = new System.Drawing.Point(4, 40);
            this.tabPage02.Name = "tabPage02";
            this.tabPage02.Size = new System.Drawing.Size(265, 199);
            this.tabPage02.TabIndex = 1;
            this.tabPage02.Text = "2";
            // 
            // tabPage03
            // 
            this.tabPage03.Controls.Add(this.txtMsg03);
            this.tabPage03.Location = new System.Drawing.Point(4, 40);
            this.tabPage03.Name = "tabPage03";
            this.tabPage03.Size = new System.Drawing.Size(265, 199);
            this.tabPage03.TabIndex = 2;
            this.tabPage03.Text = "3";
            this.tabPage03.UseVisualStyleBackColor = true;
            // 
            // tabPage04
            // 
            this.tabPage04.Controls.Add(this.txtMsg04);
            this.tabPage04.Location = new System.Drawing.Point(4, 40);
            this.tabPage04.Name = "tabPage04";
            this.tabPage04.Size = new System.Drawing.Size(265, 199);
            this.tabPage04.TabIndex = 3;
            this.tabPage04.Text = "4";
            this.tabPage04.UseVisualStyleBackColor = true;
            // 
            // tabPage05
            // 
            this.tabPage05.Controls.Add(this.txtMsg05);
            this.tabPage05.Location = new System.Drawing.Point(4, 40);
            this.tabPage05.Name = "tabPage05";
            this.tabPage05.Size = new System.Drawing.Size(265, 199);
            this.tabPage05.TabIndex = 4;
            this.tabPage05.Text = "5";
            this.tabPage05.UseVisualStyleBackColor = true;
            // 
            // tabPage06
            // 
            this.tabPage06.Controls.Add(this.txtMsg06);
            this.tabPage06.Location = new System.Drawing.Point(4, 40);
            this.tabPage06.Name = "tabPage06";
            this.tabPage06.Size = new System.Drawing.Size(265, 199);
            this.tabPage06.TabIndex = 5;
            this.tabPage06.Text = "6";
            this.tabPage06.UseVisualStyleBackColor = true;
            // 
            // tabPage07
            // 
            this.tabPage07.Controls.Add(this.txtMsg07);
            this.tabPage07.Location = new System.Drawing.Point(4, 40);
            this.tabPage07.Name = "tabPage07";
            this.tabPage07.Size = new System.Drawing.Size(265, 199);
            this.tabPage07.TabIndex = 6;
            this.tabPage07.Text = "7";
            this.tabPage07.UseVisualStyleBackColor = true;
            // 
            // tabPage08
            // 
            this.tabPage08.Controls.Add(this.txtMsg08);
            this.tabPage08.Location = new System.Drawing.Point(4, 40);
            this.tabPage08.Name = "tabPage08";
            this.tabPage08.Size = new System.Drawing.Size(265, 199);
            this.tabPage08.TabIndex = 7;
            this.tabPage08.Text = "8";
            this.tabPage08.UseVisualStyleBackColor = true;
            // 
            // tabPage09
            // 
            this.tabPage09.Controls.Add(this.txtMsg09);
            this.tabPage09.Location = new System.Drawing.Point(4, 40);
            this.tabPage09.Name = "tabPage09";
            this.tabPage09.Size = new System.Drawing.Size(265, 199);
            this.tabPage09.TabIndex = 8;
            this.tabPage09.Text = "9";
            this.tabPage09.UseVisualStyleBackColor = true;
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.txtMsg10);
            this.tabPage10.Location = new System.Drawing.Point(4, 40);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Size = new System.Drawing.Size(265, 199);
            this.tabPage10.TabIndex = 9;
            this.tabPage10.Text = "10";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // linkLabelSave
            // 
            this.linkLabelSave.AutoSize = true;
            this.linkLabelSave.Location = new System.Drawing.Point(286, 22);
            this.linkLabelSave.Name = "linkLabelSave";
            this.linkLabelSave.Size = new System.Drawing.Size(55, 13);
            this.linkLabelSave.TabIndex = 208;
            this.linkLabelSave.TabStop = true;
            this.linkLabelSave.Text = "Save حفظ";
            this.linkLabelSave.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSave_LinkClicked);
            // 
            // tabAttachCanceled
            // 
            this.tabAttachCanceled.AutoScroll = true;
            this.tabAttachCanceled.BackColor = System.Drawing.SystemColors.Control;
            this.tabAttachCanceled.Controls.Add(this.roundButton17);
            this.tabAttachCanceled.Controls.Add(this.roundButton9);
            this.tabAttachCanceled.Controls.Add(this.roundButton10);
            this.tabAttachCanceled.Controls.Add(this.roundButton11);
            this.tabAttachCanceled.Controls.Add(this.roundButton12);
            this.tabAttachCanceled.Controls.Add(this.roundButton13);
            this.tabAttachCanceled.Controls.Add(this.roundButton14);
            this.tabAttachCanceled.Controls.Add(this.roundButton15);
            this.tabAttachCanceled.Controls.Add(this.roundButton16);
            this.tabAttachCanceled.Controls.Add(this.roundButton5);
            this.tabAttachCanceled.Controls.Add(this.roundButton6);
            this.tabAttachCanceled.Controls.Add(this.roundButton7);
            this.tabAttachCanceled.Controls.Add(this.roundButton8);
            this.tabAttachCanceled.Controls.Add(this.roundButton3);
            this.tabAttachCanceled.Controls.Add(this.roundButton4);
            this.tabAttachCanceled.Controls.Add(this.roundButton2);
            this.tabAttachCanceled.Controls.Add(this.roundButton1);
            this.tabAttachCanceled.Controls.Add(this.btnAttchement17);
            this.tabAttachCanceled.Controls.Add(this.label23);
            this.tabAttachCanceled.Controls.Add(this.txtAttachment17);
            this.tabAttachCanceled.Controls.Add(this.label17);
            this.tabAttachCanceled.Controls.Add(this.txtAttachment16);
            this.tabAttachCanceled.Controls.Add(this.label18);
            this.tabAttachCanceled.Controls.Add(this.txtAttachment15);
            this.tabAttachCanceled.Controls.Add(this.label19);
            this.tabAttachCanceled.Controls.Add(this.txtAttachment14);
            this.tabAttachCanceled.Controls.Add(this.label20);
            this.tabAttachCanceled.Controls.Add(this.txtAttachment13);
            this.tabAttachCanceled.Controls.Add(this.label21);
            this.tabAttachCanceled.Controls.Add(this.txtAttachment12);
            this.tabAttachCanceled.Controls.Add(this.label22);
            this.tabAttachCanceled.Controls.Add(this.txtAttachment11);
            this.tabAttachCanceled.Controls.Add(this.label16);
            this.tabAttachCanceled.Controls.Add(this.txtAttachment10);
            this.tabAttachCanceled.Controls.Add(this.label12);
            this.tabAttachCanceled.Controls.Add(this.txtAttachment9);
            this.tabAttachCanceled.Controls.Add(this.label11);
            this.tabAttachCanceled.Controls.Add(this.txtAttachment8);
            this.tabAttachCanceled.Controls.Add(this.label10);
            this.tabAttachCanceled.Controls.Add(this.txtAttachment7);
            this.tabAttachCanceled.Controls.Add(this.label8);
            this.tabAttachCanceled.Controls.Add(this.txtAttachment6);
            this.tabAttachCanceled.Controls.Add(this.label5);
            this.tabAttachCanceled.Controls.Add(this.txtAttachment5);
            this.tabAttachCanceled.Controls.Add(this.label3);
            this.tabAttachCanceled.Controls.Add(this.txtAttachment4);
            this.tabAttachCanceled.Controls.Add(this.label2);
            this.tabAttachCanceled.Controls.Add(this.txtAttachment3);
            this.tabAttachCanceled.Controls.Add(this.label1);
            this.tabAttachCanceled.Controls.Add(this.txtAttachment2);
            this.tabAttachCanceled.Controls.Add(this.label41);
            this.tabAttachCanceled.Controls.Add(this.txtAttachment);
            this.tabAttachCanceled.Controls.Add(this.btnAttchement16);
            this.tabAttachCanceled.Controls.Add(this.btnAttchement15);
            this.tabAttachCanceled.Controls.Add(this.btnAttchement14);
            this.tabAttachCanceled.Controls.Add(this.btnAttchement13);
            this.tabAttachCanceled.Controls.Add(this.btnAttchement12);
            this.tabAttachCanceled.Controls.Add(this.btnAttchement11);
            this.tabAttachCanceled.Controls.Add(this.btnAttchement10);
            this.tabAttachCanceled.Controls.Add(this.btnAttchement9);
            this.tabAttachCanceled.Controls.Add(this.btnAttchement8);
            this.tabAttachCanceled.Controls.Add(this.btnAttchement7);
            this.tabAttachCanceled.Controls.Add(this.btnAttchement6);
            this.tabAttachCanceled.Controls.Add(this.btnAttchement5);
            this.tabAttachCanceled.Controls.Add(this.btnAttchement4);
            this.tabAttachCanceled.Controls.Add(this.btnAttchement3);
            this.tabAttachCanceled.Controls.Add(this.btnAttchement2);
            this.tabAttachCanceled.Controls.Add(this.btnAttchement);
            this.tabAttachCanceled.Location = new System.Drawing.Point(4, 22);
            this.tabAttachCanceled.Name = "tabAttachCanceled";
            this.tabAttachCanceled.Padding = new System.Windows.Forms.Padding(3);
            this.tabAttachCanceled.Size = new System.Drawing.Size(392, 273);
            this.tabAttachCanceled.TabIndex = 1;
            this.tabAttachCanceled.Text = "...";
            // 
            // roundButton17
            // 
            this.roundButton17.BackColor = System.Drawing.Color.Tomato;
            this.roundButton17.BackgroundColor = System.Drawing.Color.Tomato;
            this.roundButton17.BorderColor = System.Drawing.Color.Tomato;
            this.roundButton17.BorderRadius = 7;
            this.roundButton17.BorderSize = 1;
            this.roundButton17.FlatAppearance.BorderSize = 0;
            this.roundButton17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.roundButton17.ForeColor = System.Drawing.Color.White;
            this.roundButton17.Image = global::EvroTo.Properties.Resources.x_mark_2_xxl;
            this.roundButton17.Location = new System.Drawing.Point(325, 428);
            this.roundButton17.Name = "roundButton17";
            this.roundButton17.Size = new System.Drawing.Size(23, 22);
            this.roundButton17.TabIndex = 312;
            this.roundButton17.TextColor = System.Drawing.Color.White;
            this.roundButton17.UseVisualStyleBackColor = false;
            this.roundButton17.Click += new System.EventHandler(this.roundButton17_Click);
            // 
            // roundButton9
            // 
            this.roundButton9.BackColor = System.Drawing.Color.Tomato;
            this.roundButton9.BackgroundColor = System.Drawing.Color.Tomato;
            this.roundButton9.BorderColor = System.Drawing.Color.Tomato;
            this.roundButton9.BorderRadius = 7;
            this.roundButton9.BorderSize = 1;
            this.roundButton9.FlatAppearance.BorderSize = 0;
            this.roundButton9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.roundButton9.ForeColor = System.Drawing.Color.White;
            this.roundButton9.Image = global::EvroTo.Properties.Resources.x_mark_2_xxl;
            this.roundButton9.Location = new System.Drawing.Point(325, 402);
            this.roundButton9.Name = "roundButton9";
            this.roundButton9.Size = new System.Drawing.Size(23, 22);
            this.roundButton9.TabIndex = 311;
            this.roundButton9.TextColor = System.Drawing.Color.White;
            this.roundButton9.UseVisualStyleBackColor = false;
            this.roundButton9.Click += new System.EventHandler(this.roundButton9_Click);
            // 
            // roundButton10
            // 
            this.roundButton10.BackColor = System.Drawing.Color.Tomato;
            this.roundButton10.BackgroundColor = System.Drawing.Color.Tomato;
            this.roundButton10.BorderColor = System.Drawing.Color.Tomato;
            this.roundButton10.BorderRadius = 7;
            this.roundButton10.BorderSize = 1;
            this.roundButton10.FlatAppearance.BorderSize = 0;
            this.roundButton10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.roundButton10.ForeColor = System.Drawing.Color.White;
            this.roundButton10.Image = global::EvroTo.Properties.Resources.x_mark_2_xxl;
            this.roundButton10.Location = new System.Drawing.Point(325, 376);
            this.roundButton10.Name = "roundButton10";
            this.roundButton10.Size = new System.Drawing.Size(23, 22);
            this.roundButton10.TabIndex = 310;
            this.roundButton10.TextColor = System.Drawing.Color.White;
            this.roundButton10.UseVisualStyleBackColor = false;
            this.roundButton10.Click += new System.EventHandler(this.roundButton10_Click);
            // 
            // roundButton11
            // 
            this.roundButton11.BackColor = System.Drawing.Color.Tomato;
            this.roundButton11.BackgroundColor = System.Drawing.Color.Tomato;
            this.roundButton11.BorderColor = System.Drawing.Color.Tomato;
            this.roundButton11.BorderRadius = 7;
            this.roundButton11.BorderSize = 1;
            this.roundButton11.FlatAppearance.BorderSize = 0;
            this.roundButton11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.roundButton11.ForeColor = System.Drawing.Color.White;
            this.roundButton11.Image = global::EvroTo.Properties.Resources.x_mark_2_xxl;
            this.roundButton11.Location = new System.Drawing.Point(325, 350);
            this.roundButton11.Name = "roundButton11";
            this.roundButton11.Size = new System.Drawing.Size(23, 22);
            this.roundButton11.TabIndex = 309;
            this.roundButton11.TextColor = System.Drawing.Color.White;
            this.roundButton11.UseVisualStyleBackColor = false;
            this.roundButton11.Click += new System.EventHandler(this.roundButton11_Click);
            // 
            // roundButton12
            // 
            this.roundButton12.BackColor = System.Drawing.Color.Tomato;
            this.roundButton12.BackgroundColor = System.Drawing.Color.Tomato;
            this.roundButton12.BorderColor = System.Drawing.Color.Tomato;
            this.roundButton12.BorderRadius = 7;
            this.roundButton12.BorderSize = 1;
            this.roundButton12.FlatAppearance.BorderSize = 0;
            this.roundButton12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.roundButton12.ForeColor = System.Drawing.Color.White;
            this.roundButton12.Image = global::EvroTo.Properties.Resources.x_mark_2_xxl;
            this.roundButton12.Location = new System.Drawing.Point(325, 324);
            this.roundButton12.Name = "roundButton12";
            this.roundButton12.Size = new System.Drawing.Size(23, 22);
            this.roundButton12.TabIndex = 308;
            this.roundButton12.TextColor = System.Drawing.Color.White;
            this.roundButton12.UseVisualStyleBackColor = false;
            this.roundButton12.Click += new System.EventHandler(this.roundButton12_Click);
            // 
            // roundButton13
            // 
            this.roundButton13.BackColor = System.Drawing.Color.Tomato;
            this.roundButton13.BackgroundColor = System.Drawing.Color.Tomato;
            this.roundButton13.BorderColor = System.Drawing.Color.Tomato;
            this.roundButton13.BorderRadius = 7;
            this.roundButton13.BorderSize = 1;
            this.roundButton13.FlatAppearance.BorderSize = 0;
            this.roundButton13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.roundButton13.ForeColor = System.Drawing.Color.White;
            this.roundButton13.Image = global::EvroTo.Properties.Resources.x_mark_2_xxl;
            this.roundButton13.Location = new System.Drawing.Point(325, 298);
            this.roundButton13.Name = "roundButton13";
            this.roundButton13.Size = new System.Drawing.Size(23, 22);
            this.roundButton13.TabIndex = 307;
            this.roundButton13.TextColor = System.Drawing.Color.White;
            this.roundButton13.UseVisualStyleBackColor = false;
            this.roundButton13.Click += new System.EventHandler(this.roundButton13_Click);
            // 
            // roundButton14
            // 
            this.roundButton14.BackColor = System.Drawing.Color.Tomato;
            this.roundButton14.BackgroundColor = System.Drawing.Color.Tomato;
            this.roundButton14.BorderColor = System.Drawing.Color.Tomato;
            this.roundButton14.BorderRadius = 7;
            this.roundButton14.BorderSize = 1;
            this.roundButton14.FlatAppearance.BorderSize = 0;
            this.roundButton14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.roundButton14.ForeColor = System.Drawing.Color.White;
            this.roundButton14.Image = global::EvroTo.Properties.Resources.x_mark_2_xxl;
            this.roundButton14.Location = new System.Drawing.Point(325, 272);
            this.roundButton14.Name = "roundButton14";
            this.roundButton14.Size = new System.Drawing.Size(23, 22);
            this.roundButton14.TabIndex = 306;
            this.roundButton14.TextColor = System.Drawing.Color.White;
            this.roundButton14.UseVisualStyleBackColor = false;
            this.roundButton14.Click += new System.EventHandler(this.roundButton14_Click);
            // 
            // roundButton15
            // 
            this.roundButton15.BackColor = System.Drawing.Color.Tomato;
            this.roundButton15.BackgroundColor = System.Drawing.Color.Tomato;
            this.roundButton15.BorderColor = System.Drawing.Color.Tomato;
            this.roundButton15.BorderRadius = 7;
            this.roundButton15.BorderSize = 1;
            this.roundButton15.FlatAppearance.BorderSize = 0;
            this.roundButton15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.roundButton15.ForeColor = System.Drawing.Color.White;
            this.roundButton15.Image = global::EvroTo.Properties.Resources.x_mark_2_xxl;
            this.roundButton15.Location = new System.Drawing.Point(325, 246);
            this.roundButton15.Name = "roundButton15";
            this.roundButton15.Size = new System.Drawing.Size(23, 22);
            this.roundButton15.TabIndex = 305;
            this.roundButton15.TextColor = System.Drawing.Color.White;
            this.roundButton15.UseVisualStyleBackColor = false;
            this.roundButton15.Click += new System.EventHandler(this.roundButton15_Click);
            // 
            // roundButton16
            // 
            this.roundButton16.BackColor = System.Drawing.Color.Tomato;
            this.roundButton16.BackgroundColor = System.Drawing.Color.Tomato;
            this.roundButton16.BorderColor = System.Drawing.Color.Tomato;
            this.roundButton16.BorderRadius = 7;
            this.roundButton16.BorderSize = 1;
            this.roundButton16.FlatAppearance.BorderSize = 0;
            this.roundButton16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.roundButton16.ForeColor = System.Drawing.Color.White;
            this.roundButton16.Image = global::EvroTo.Properties.Resources.x_mark_2_xxl;
            this.roundButton16.Location = new System.Drawing.Point(325, 220);
            this.roundButton16.Name = "roundButton16";
            this.roundButton16.Size = new System.Drawing.Size(23, 22);
            this.roundButton16.TabIndex = 304;
            this.roundButton16.TextColor = System.Drawing.Color.White;
            this.roundButton16.UseVisualStyleBackColor = false;
            this.roundButton16.Click += new System.EventHandler(this.btnClear9_Click);
            // 
            // roundButton5
            // 
            this.roundButton5.BackColor = System.Drawing.Color.Tomato;
            this.roundButton5.BackgroundColor = System.Drawing.Color.Tomato;
            this.roundButton5.BorderColor = System.Drawing.Color.Tomato;
            this.roundButton5.BorderRadius = 7;
            this.roundButton5.BorderSize = 1;
            this.roundButton5.FlatAppearance.BorderSize = 0;
            this.roundButton5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.roundButton5.ForeColor = System.Drawing.Color.White;
            this.roundButton5.Image = global::EvroTo.Properties.Resources.x_mark_2_xxl;
            this.roundButton5.Location = new System.Drawing.Point(325, 194);
            this.roundButton5.Name = "roundButton5";
            this.roundButton5.Size = new System.Drawing.Size(23, 22);
            this.roundButton5.TabIndex = 303;
            this.roundButton5.TextColor = System.Drawing.Color.White;
            this.roundButton5.UseVisualStyleBackColor = false;
            this.roundButton5.Click += new System.EventHandler(this.btnClear8_Click);
            // 
            // roundButton6
            // 
            this.roundButton6.BackColor = System.Drawing.Color.Tomato;
            this.roundButton6.BackgroundColor = System.Drawing.Color.Tomato;
            this.roundButton6.BorderColor = System.Drawing.Color.Tomato;
            this.roundButton6.BorderRadius = 7;
            this.roundButton6.BorderSize = 1;
            this.roundButton6.FlatAppearance.BorderSize = 0;
            this.roundButton6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.roundButton6.ForeColor = System.Drawing.Color.White;
            this.roundButton6.Image = global::EvroTo.Properties.Resources.x_mark_2_xxl;
            this.roundButton6.Location = new System.Drawing.Point(325, 168);
            this.roundButton6.Name = "roundButton6";
            this.roundButton6.Size = new System.Drawing.Size(23, 22);
            this.roundButton6.TabIndex = 302;
            this.roundButton6.TextColor = System.Drawing.Color.White;
            this.roundButton6.UseVisualStyleBackColor = false;
            this.roundButton6.Click += new System.EventHandler(this.btnClear7_Click);
            // 
            // roundButton7
            // 
            this.roundButton7.BackColor = System.Drawing.Color.Tomato;
            this.roundButton7.BackgroundColor = System.Drawing.Color.Tomato;
            this.roundButton7.BorderColor = System.Drawing.Color.Tomato;
            this.roundButton7.BorderRadius = 7;
            this.roundButton7.BorderSize = 1;
            this.roundButton7.FlatAppearance.BorderSize = 0;
            this.roundButton7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.roundButton7.ForeColor = System.Drawing.Color.White;
            this.roundButton7.Image = global::EvroTo.Properties.Resources.x_mark_2_xxl;
            this.roundButton7.Location = new System.Drawing.Point(325, 142);
            this.roundButton7.Name = "roundButton7";
            this.roundButton7.Size = new System.Drawing.Size(23, 22);
            this.roundButton7.TabIndex = 301;
            this.roundButton7.TextColor = System.Drawing.Color.White;
            this.roundButton7.UseVisualStyleBackColor = false;
            this.roundButton7.Click += new System.EventHandler(this.btnClear6_Click);
            // 
            // roundButton8
            // 
            this.roundButton8.BackColor = System.Drawing.Color.Tomato;
            this.roundButton8.BackgroundColor = System.Drawing.Color.Tomato;
            this.roundButton8.BorderColor = System.Drawing.Color.Tomato;
            this.roundButton8.BorderRadius = 7;
            this.roundButton8.BorderSize = 1;
            this.roundButton8.FlatAppearance.BorderSize = 0;
            this.roundButton8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.roundButton8.ForeColor = System.Drawing.Color.White;
            this.roundButton8.Image = global::EvroTo.Properties.Resources.x_mark_2_xxl;
            this.roundButton8.Location = new System.Drawing.Point(325, 116);
            this.roundButton8.Name = "roundButton8";
            this.roundButton8.Size = new System.Drawing.Size(23, 22);
            this.roundButton8.TabIndex = 300;
            this.roundButton8.TextColor = System.Drawing.Color.White;
            this.roundButton8.UseVisualStyleBackColor = false;
            this.roundButton8.Click += new System.EventHandler(this.btnClear5_Click);
            // 
            // roundButton3
            // 
            this.roundButton3.BackColor = System.Drawing.Color.Tomato;
            this.roundButton3.BackgroundColor = System.Drawing.Color.Tomato;
            this.roundButton3.BorderColor = System.Drawing.Color.Tomato;
            this.roundButton3.BorderRadius = 7;
            this.roundButton3.BorderSize = 1;
            this.roundButton3.FlatAppearance.BorderSize = 0;
            this.roundButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.roundButton3.ForeColor = System.Drawing.Color.White;
            this.roundButton3.Image = global::EvroTo.Properties.Resources.x_mark_2_xxl;
            this.roundButton3.Location = new System.Drawing.Point(325, 90);
            this.roundButton3.Name = "roundButton3";
            this.roundButton3.Size = new System.Drawing.Size(23, 22);
            this.roundButton3.TabIndex = 299;
            this.roundButton3.TextColor = System.Drawing.Color.White;
            this.roundButton3.UseVisualStyleBackColor = false;
            this.roundButton3.Click += new System.EventHandler(this.btnClear4_Click);
            // 
            // roundButton4
            // 
            this.roundButton4.BackColor = System.Drawing.Color.Tomato;
            this.roundButton4.BackgroundColor = System.Drawing.Color.Tomato;
            this.roundButton4.BorderColor = System.Drawing.Color.Tomato;
            this.roundButton4.BorderRadius = 7;
            this.roundButton4.BorderSize = 1;
            this.roundButton4.FlatAppearance.BorderSize = 0;
            this.roundButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.roundButton4.ForeColor = System.Drawing.Color.White;
            this.roundButton4.Image = global::EvroTo.Properties.Resources.x_mark_2_xxl;
            this.roundButton4.Location = new System.Drawing.Point(325, 64);
            this.roundButton4.Name = "roundButton4";
            this.roundButton4.Size = new System.Drawing.Size(23, 22);
            this.roundButton4.TabIndex = 298;
            this.roundButton4.TextColor = System.Drawing.Color.White;
            this.roundButton4.UseVisualStyleBackColor = false;
            this.roundButton4.Click += new System.EventHandler(this.btnClear3_Click);
            // 
            // roundButton2
            // 
            this.roundButton2.BackColor = System.Drawing.Color.Tomato;
            this.roundButton2.BackgroundColor = System.Drawing.Color.Tomato;
            this.roundButton2.BorderColor = System.Drawing.Color.Tomato;
            this.roundButton2.BorderRadius = 7;
            this.roundButton2.BorderSize = 1;
            this.roundButton2.FlatAppearance.BorderSize = 0;
            this.roundButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.roundButton2.ForeColor = System.Drawing.Color.White;
            this.roundButton2.Image = global::EvroTo.Properties.Resources.x_mark_2_xxl;
            this.roundButton2.Location = new System.Drawing.Point(325, 38);
            this.roundButton2.Name = "roundButton2";
            this.roundButton2.Size = new System.Drawing.Size(23, 22);
            this.roundButton2.TabIndex = 297;
            this.roundButton2.TextColor = System.Drawing.Color.White;
            this.roundButton2.UseVisualStyleBackColor = false;
            this.roundButton2.Click += new System.EventHandler(this.btnClear2_Click);
            // 
            // roundButton1
            // 
            this.roundButton1.BackColor = System.Drawing.Color.Tomato;
            this.roundButton1.BackgroundColor = System.Drawing.Color.Tomato;
            this.roundButton1.BorderColor = System.Drawing.Color.Tomato;
            this.roundButton1.BorderRadius = 7;
            this.roundButton1.BorderSize = 1;
            this.roundButton1.FlatAppearance.BorderSize = 0;
            this.roundButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.roundButton1.ForeColor = System.Drawing.Color.White;
            this.roundButton1.Image = global::EvroTo.Properties.Resources.x_mark_2_xxl;
            this.roundButton1.Location = new System.Drawing.Point(325, 12);
            this.roundButton1.Name = "roundButton1";
            this.roundButton1.Size = new System.Drawing.Size(23, 22);
            this.roundButton1.TabIndex = 296;
            this.roundButton1.TextColor = System.Drawing.Color.White;
            this.roundButton1.UseVisualStyleBackColor = false;
            this.roundButton1.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnAttchement17
            // 
            this.btnAttchement17.BackColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement17.BackgroundColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement17.BorderColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement17.BorderRadius = 7;
            this.btnAttchement17.BorderSize = 1;
            this.btnAttchement17.FlatAppearance.BorderSize = 0;
            this.btnAttchement17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAttchement17.ForeColor = System.Drawing.Color.White;
            this.btnAttchement17.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAttchement17.Location = new System.Drawing.Point(271, 428);
            this.btnAttchement17.Name = "btnAttchement17";
            this.btnAttchement17.Size = new System.Drawing.Size(50, 22);
            this.btnAttchement17.TabIndex = 279;
            this.btnAttchement17.Text = "Browse";
            this.btnAttchement17.TextColor = System.Drawing.Color.White;
            this.btnAttchement17.UseVisualStyleBackColor = false;
            this.btnAttchement17.Click += new System.EventHandler(this.btnAttchement_Click);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(11, 437);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(19, 13);
            this.label23.TabIndex = 295;
            this.label23.Text = "17";
            // 
            // txtAttachment17
            // 
            this.txtAttachment17.Location = new System.Drawing.Point(31, 430);
            this.txtAttachment17.MaxLength = 255;
            this.txtAttachment17.Name = "txtAttachment17";
            this.txtAttachment17.ReadOnly = true;
            this.txtAttachment17.Size = new System.Drawing.Size(235, 20);
            this.txtAttachment17.TabIndex = 278;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(11, 411);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(19, 13);
            this.label17.TabIndex = 290;
            this.label17.Text = "16";
            // 
            // txtAttachment16
            // 
            this.txtAttachment16.Location = new System.Drawing.Point(31, 404);
            this.txtAttachment16.MaxLength = 255;
            this.txtAttachment16.Name = "txtAttachment16";
            this.txtAttachment16.ReadOnly = true;
            this.txtAttachment16.Size = new System.Drawing.Size(235, 20);
            this.txtAttachment16.TabIndex = 274;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(11, 385);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(19, 13);
            this.label18.TabIndex = 281;
            this.label18.Text = "15";
            // 
            // txtAttachment15
            // 
            this.txtAttachment15.Location = new System.Drawing.Point(31, 378);
            this.txtAttachment15.MaxLength = 255;
            this.txtAttachment15.Name = "txtAttachment15";
            this.txtAttachment15.ReadOnly = true;
            this.txtAttachment15.Size = new System.Drawing.Size(235, 20);
            this.txtAttachment15.TabIndex = 270;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(11, 359);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(19, 13);
            this.label19.TabIndex = 277;
            this.label19.Text = "14";
            // 
            // txtAttachment14
            // 
            this.txtAttachment14.Location = new System.Drawing.Point(31, 352);
            this.txtAttachment14.MaxLength = 255;
            this.txtAttachment14.Name = "txtAttachment14";
            this.txtAttachment14.ReadOnly = true;
            this.txtAttachment14.Size = new System.Drawing.Size(235, 20);
            this.txtAttachment14.TabIndex = 266;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(11, 333);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(19, 13);
            this.label20.TabIndex = 273;
            this.label20.Text = "13";
            // 
            // txtAttachment13
            // 
            this.txtAttachment13.Location = new System.Drawing.Point(31, 326);
            this.txtAttachment13.MaxLength = 255;
            this.txtAttachment13.Name = "txtAttachment13";
            this.txtAttachment13.ReadOnly = true;
            this.txtAttachment13.Size = new System.Drawing.Size(235, 20);
            this.txtAttachment13.TabIndex = 262;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(11, 307);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(19, 13);
            this.label21.TabIndex = 269;
            this.label21.Text = "12";
            // 
            // txtAttachment12
            // 
            this.txtAttachment12.Location = new System.Drawing.Point(31, 300);
            this.txtAttachment12.MaxLength = 255;
            this.txtAttachment12.Name = "txtAttachment12";
            this.txtAttachment12.ReadOnly = true;
            this.txtAttachment12.Size = new System.Drawing.Size(235, 20);
            this.txtAttachment12.TabIndex = 258;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(11, 281);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(19, 13);
            this.label22.TabIndex = 265;
            this.label22.Text = "11";
            // 
            // txtAttachment11
            // 
            this.txtAttachment11.Location = new System.Drawing.Point(31, 274);
            this.txtAttachment11.MaxLength = 255;
            this.txtAttachment11.Name = "txtAttachment11";
            this.txtAttachment11.ReadOnly = true;
            this.txtAttachment11.Size = new System.Drawing.Size(235, 20);
            this.txtAttachment11.TabIndex = 254;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(11, 255);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(19, 13);
            this.label16.TabIndex = 260;
            this.label16.Text = "10";
            // 
            // txtAttachment10
            // 
            this.txtAttachment10.Location = new System.Drawing.Point(31, 248);
            this.txtAttachment10.MaxLength = 255;
            this.txtAttachment10.Name = "txtAttachment10";
            this.txtAttachment10.ReadOnly = true;
            this.txtAttachment10.Size = new System.Drawing.Size(235, 20);
            this.txtAttachment10.TabIndex = 250;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(11, 229);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(13, 13);
            this.label12.TabIndex = 248;
            this.label12.Text = "9";
            // 
            // txtAttachment9
            // 
            this.txtAttachment9.Location = new System.Drawing.Point(31, 222);
            this.txtAttachment9.MaxLength = 255;
            this.txtAttachment9.Name = "txtAttachment9";
            this.txtAttachment9.ReadOnly = true;
            this.txtAttachment9.Size = new System.Drawing.Size(235, 20);
            this.txtAttachment9.TabIndex = 246;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(11, 203);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(13, 13);
            this.label11.TabIndex = 244;
            this.label11.Text = "8";
            // 
            // txtAttachment8
            // 
            this.txtAttachment8.Location = new System.Drawing.Point(31, 196);
            this.txtAttachment8.MaxLength = 255;
            this.txtAttachment8.Name = "txtAttachment8";
            this.txtAttachment8.ReadOnly = true;
            this.txtAttachment8.Size = new System.Drawing.Size(235, 20);
            this.txtAttachment8.TabIndex = 242;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(11, 177);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(13, 13);
            this.label10.TabIndex = 240;
            this.label10.Text = "7";
            // 
            // txtAttachment7
            // 
            this.txtAttachment7.Location = new System.Drawing.Point(31, 170);
            this.txtAttachment7.MaxLength = 255;
            this.txtAttachment7.Name = "txtAttachment7";
            this.txtAttachment7.ReadOnly = true;
            this.txtAttachment7.Size = new System.Drawing.Size(235, 20);
            this.txtAttachment7.TabIndex = 238;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(11, 151);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(13, 13);
            this.label8.TabIndex = 236;
            this.label8.Text = "6";
            // 
            // txtAttachment6
            // 
            this.txtAttachment6.Location = new System.Drawing.Point(31, 144);
            this.txtAttachment6.MaxLength = 255;
            this.txtAttachment6.Name = "txtAttachment6";
            this.txtAttachment6.ReadOnly = true;
            this.txtAttachment6.Size = new System.Drawing.Size(235, 20);
            this.txtAttachment6.TabIndex = 234;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 125);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(13, 13);
            this.label5.TabIndex = 232;
            this.label5.Text = "5";
            // 
            // txtAttachment5
            // 
            this.txtAttachment5.Location = new System.Drawing.Point(31, 118);
            this.txtAttachment5.MaxLength = 255;
            this.txtAttachment5.Name = "txtAttachment5";
            this.txtAttachment5.ReadOnly = true;
            this.txtAttachment5.Size = new System.Drawing.Size(235, 20);
            this.txtAttachment5.TabIndex = 230;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 99);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(13, 13);
            this.label3.TabIndex = 228;
            this.label3.Text = "4";
            // 
            // txtAttachment4
            // 
            this.txtAttachment4.Location = new System.Drawing.Point(31, 92);
            this.txtAttachment4.MaxLength = 255;
            this.txtAttachment4.Name = "txtAttachment4";
            this.txtAttachment4.ReadOnly = true;
            this.txtAttachment4.Size = new System.Drawing.Size(235, 20);
            this.txtAttachment4.TabIndex = 226;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(13, 13);
            this.label2.TabIndex = 224;
            this.label2.Text = "3";
            // 
            // txtAttachment3
            // 
            this.txtAttachment3.Location = new System.Drawing.Point(31, 66);
            this.txtAttachment3.MaxLength = 255;
            this.txtAttachment3.Name = "txtAttachment3";
            this.txtAttachment3.ReadOnly = true;
            this.txtAttachment3.Size = new System.Drawing.Size(235, 20);
            this.txtAttachment3.TabIndex = 222;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(13, 13);
            this.label1.TabIndex = 220;
            this.label1.Text = "2";
            // 
            // txtAttachment2
            // 
            this.txtAttachment2.Location = new System.Drawing.Point(31, 40);
            this.txtAttachment2.MaxLength = 255;
            this.txtAttachment2.Name = "txtAttachment2";
            this.txtAttachment2.ReadOnly = true;
            this.txtAttachment2.Size = new System.Drawing.Size(235, 20);
            this.txtAttachment2.TabIndex = 216;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(11, 21);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(13, 13);
            this.label41.TabIndex = 216;
            this.label41.Text = "1";
            // 
            // txtAttachment
            // 
            this.txtAttachment.Location = new System.Drawing.Point(31, 14);
            this.txtAttachment.MaxLength = 255;
            this.txtAttachment.Name = "txtAttachment";
            this.txtAttachment.ReadOnly = true;
            this.txtAttachment.Size = new System.Drawing.Size(235, 20);
            this.txtAttachment.TabIndex = 213;
            // 
            // btnAttchement16
            // 
            this.btnAttchement16.BackColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement16.BackgroundColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement16.BorderColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement16.BorderRadius = 7;
            this.btnAttchement16.BorderSize = 1;
            this.btnAttchement16.FlatAppearance.BorderSize = 0;
            this.btnAttchement16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAttchement16.ForeColor = System.Drawing.Color.White;
            this.btnAttchement16.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAttchement16.Location = new System.Drawing.Point(271, 402);
            this.btnAttchement16.Name = "btnAttchement16";
            this.btnAttchement16.Size = new System.Drawing.Size(50, 22);
            this.btnAttchement16.TabIndex = 275;
            this.btnAttchement16.Text = "Browse";
            this.btnAttchement16.TextColor = System.Drawing.Color.White;
            this.btnAttchement16.UseVisualStyleBackColor = false;
            this.btnAttchement16.Click += new System.EventHandler(this.btnAttchement_Click);
            // 
            // btnAttchement15
            // 
            this.btnAttchement15.BackColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement15.BackgroundColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement15.BorderColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement15.BorderRadius = 7;
            this.btnAttchement15.BorderSize = 1;
            this.btnAttchement15.FlatAppearance.BorderSize = 0;
            this.btnAttchement15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAttchement15.ForeColor = System.Drawing.Color.White;
            this.btnAttchement15.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAttchement15.Location = new System.Drawing.Point(271, 376);
            this.btnAttchement15.Name = "btnAttchement15";
            this.btnAttchement15.Size = new System.Drawing.Size(50, 22);
            this.btnAttchement15.TabIndex = 271;
            this.btnAttchement15.Text = "Browse";
            this.btnAttchement15.TextColor = System.Drawing.Color.White;
            this.btnAttchement15.UseVisualStyleBackColor = false;
            this.btnAttchement15.Click += new System.EventHandler(this.btnAttchement_Click);
            // 
            // btnAttchement14
            // 
            this.btnAttchement14.BackColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement14.BackgroundColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement14.BorderColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement14.BorderRadius = 7;
            this.btnAttchement14.BorderSize = 1;
            this.btnAttchement14.FlatAppearance.BorderSize = 0;
            this.btnAttchement14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAttchement14.ForeColor = System.Drawing.Color.White;
            this.btnAttchement14.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAttchement14.Location = new System.Drawing.Point(271, 350);
            this.btnAttchement14.Name = "btnAttchement14";
            this.btnAttchement14.Size = new System.Drawing.Size(50, 22);
            this.btnAttchement14.TabIndex = 267;
            this.btnAttchement14.Text = "Browse";
            this.btnAttchement14.TextColor = System.Drawing.Color.White;
            this.btnAttchement14.UseVisualStyleBackColor = false;
            this.btnAttchement14.Click += new System.EventHandler(this.btnAttchement_Click);
            // 
            // btnAttchement13
            // 
            this.btnAttchement13.BackColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement13.BackgroundColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement13.BorderColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement13.BorderRadius = 7;
            this.btnAttchement13.BorderSize = 1;
            this.btnAttchement13.FlatAppearance.BorderSize = 0;
            this.btnAttchement13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAttchement13.ForeColor = System.Drawing.Color.White;
            this.btnAttchement13.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAttchement13.Location = new System.Drawing.Point(271, 324);
            this.btnAttchement13.Name = "btnAttchement13";
            this.btnAttchement13.Size = new System.Drawing.Size(50, 22);
            this.btnAttchement13.TabIndex = 263;
            this.btnAttchement13.Text = "Browse";
            this.btnAttchement13.TextColor = System.Drawing.Color.White;
            this.btnAttchement13.UseVisualStyleBackColor = false;
            this.btnAttchement13.Click += new System.EventHandler(this.btnAttchement_Click);
            // 
            // btnAttchement12
            // 
            this.btnAttchement12.BackColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement12.BackgroundColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement12.BorderColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement12.BorderRadius = 7;
            this.btnAttchement12.BorderSize = 1;
            this.btnAttchement12.FlatAppearance.BorderSize = 0;
            this.btnAttchement12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAttchement12.ForeColor = System.Drawing.Color.White;
            this.btnAttchement12.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAttchement12.Location = new System.Drawing.Point(271, 298);
            this.btnAttchement12.Name = "btnAttchement12";
            this.btnAttchement12.Size = new System.Drawing.Size(50, 22);
            this.btnAttchement12.TabIndex = 259;
            this.btnAttchement12.Text = "Browse";
            this.btnAttchement12.TextColor = System.Drawing.Color.White;
            this.btnAttchement12.UseVisualStyleBackColor = false;
            this.btnAttchement12.Click += new System.EventHandler(this.btnAttchement_Click);
            // 
            // btnAttchement11
            // 
            this.btnAttchement11.BackColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement11.BackgroundColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement11.BorderColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement11.BorderRadius = 7;
            this.btnAttchement11.BorderSize = 1;
            this.btnAttchement11.FlatAppearance.BorderSize = 0;
            this.btnAttchement11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAttchement11.ForeColor = System.Drawing.Color.White;
            this.btnAttchement11.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAttchement11.Location = new System.Drawing.Point(271, 272);
            this.btnAttchement11.Name = "btnAttchement11";
            this.btnAttchement11.Size = new System.Drawing.Size(50, 22);
            this.btnAttchement11.TabIndex = 255;
            this.btnAttchement11.Text = "Browse";
            this.btnAttchement11.TextColor = System.Drawing.Color.White;
            this.btnAttchement11.UseVisualStyleBackColor = false;
            this.btnAttchement11.Click += new System.EventHandler(this.btnAttchement_Click);
            // 
            // btnAttchement10
            // 
            this.btnAttchement10.BackColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement10.BackgroundColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement10.BorderColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement10.BorderRadius = 7;
            this.btnAttchement10.BorderSize = 1;
            this.btnAttchement10.FlatAppearance.BorderSize = 0;
            this.btnAttchement10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAttchement10.ForeColor = System.Drawing.Color.White;
            this.btnAttchement10.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAttchement10.Location = new System.Drawing.Point(271, 246);
            this.btnAttchement10.Name = "btnAttchement10";
            this.btnAttchement10.Size = new System.Drawing.Size(50, 22);
            this.btnAttchement10.TabIndex = 251;
            this.btnAttchement10.Text = "Browse";
            this.btnAttchement10.TextColor = System.Drawing.Color.White;
            this.btnAttchement10.UseVisualStyleBackColor = false;
            this.btnAttchement10.Click += new System.EventHandler(this.btnAttchement_Click);
            // 
            // btnAttchement9
            // 
            this.btnAttchement9.BackColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement9.BackgroundColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement9.BorderColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement9.BorderRadius = 7;
            this.btnAttchement9.BorderSize = 1;
            this.btnAttchement9.FlatAppearance.BorderSize = 0;
            this.btnAttchement9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAttchement9.ForeColor = System.Drawing.Color.White;
            this.btnAttchement9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAttchement9.Location = new System.Drawing.Point(271, 220);
            this.btnAttchement9.Name = "btnAttchement9";
            this.btnAttchement9.Size = new System.Drawing.Size(50, 22);
            this.btnAttchement9.TabIndex = 247;
            this.btnAttchement9.Text = "Browse";
            this.btnAttchement9.TextColor = System.Drawing.Color.White;
            this.btnAttchement9.UseVisualStyleBackColor = false;
            this.btnAttchement9.Click += new System.EventHandler(this.btnAttchement_Click);
            // 
            // btnAttchement8
            // 
            this.btnAttchement8.BackColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement8.BackgroundColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement8.BorderColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement8.BorderRadius = 7;
            this.btnAttchement8.BorderSize = 1;
            this.btnAttchement8.FlatAppearance.BorderSize = 0;
            this.btnAttchement8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAttchement8.ForeColor = System.Drawing.Color.White;
            this.btnAttchement8.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAttchement8.Location = new System.Drawing.Point(271, 194);
            this.btnAttchement8.Name = "btnAttchement8";
            this.btnAttchement8.Size = new System.Drawing.Size(50, 22);
            this.btnAttchement8.TabIndex = 243;
            this.btnAttchement8.Text = "Browse";
            this.btnAttchement8.TextColor = System.Drawing.Color.White;
            this.btnAttchement8.UseVisualStyleBackColor = false;
            this.btnAttchement8.Click += new System.EventHandler(this.btnAttchement_Click);
            // 
            // btnAttchement7
            // 
            this.btnAttchement7.BackColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement7.BackgroundColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement7.BorderColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement7.BorderRadius = 7;
            this.btnAttchement7.BorderSize = 1;
            this.btnAttchement7.FlatAppearance.BorderSize = 0;
            this.btnAttchement7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAttchement7.ForeColor = System.Drawing.Color.White;
            this.btnAttchement7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAttchement7.Location = new System.Drawing.Point(271, 168);
            this.btnAttchement7.Name = "btnAttchement7";
            this.btnAttchement7.Size = new System.Drawing.Size(50, 22);
            this.btnAttchement7.TabIndex = 239;
            this.btnAttchement7.Text = "Browse";
            this.btnAttchement7.TextColor = System.Drawing.Color.White;
            this.btnAttchement7.UseVisualStyleBackColor = false;
            this.btnAttchement7.Click += new System.EventHandler(this.btnAttchement_Click);
            // 
            // btnAttchement6
            // 
            this.btnAttchement6.BackColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement6.BackgroundColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement6.BorderColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement6.BorderRadius = 7;
            this.btnAttchement6.BorderSize = 1;
            this.btnAttchement6.FlatAppearance.BorderSize = 0;
            this.btnAttchement6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAttchement6.ForeColor = System.Drawing.Color.White;
            this.btnAttchement6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAttchement6.Location = new System.Drawing.Point(271, 142);
            this.btnAttchement6.Name = "btnAttchement6";
            this.btnAttchement6.Size = new System.Drawing.Size(50, 22);
            this.btnAttchement6.TabIndex = 235;
            this.btnAttchement6.Text = "Browse";
            this.btnAttchement6.TextColor = System.Drawing.Color.White;
            this.btnAttchement6.UseVisualStyleBackColor = false;
            this.btnAttchement6.Click += new System.EventHandler(this.btnAttchement_Click);
            // 
            // btnAttchement5
            // 
            this.btnAttchement5.BackColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement5.BackgroundColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement5.BorderColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement5.BorderRadius = 7;
            this.btnAttchement5.BorderSize = 1;
            this.btnAttchement5.FlatAppearance.BorderSize = 0;
            this.btnAttchement5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAttchement5.ForeColor = System.Drawing.Color.White;
            this.btnAttchement5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAttchement5.Location = new System.Drawing.Point(271, 116);
            this.btnAttchement5.Name = "btnAttchement5";
            this.btnAttchement5.Size = new System.Drawing.Size(50, 22);
            this.btnAttchement5.TabIndex = 231;
            this.btnAttchement5.Text = "Browse";
            this.btnAttchement5.TextColor = System.Drawing.Color.White;
            this.btnAttchement5.UseVisualStyleBackColor = false;
            this.btnAttchement5.Click += new System.EventHandler(this.btnAttchement_Click);
            // 
            // btnAttchement4
            // 
            this.btnAttchement4.BackColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement4.BackgroundColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement4.BorderColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement4.BorderRadius = 7;
            this.btnAttchement4.BorderSize = 1;
            this.btnAttchement4.FlatAppearance.BorderSize = 0;
            this.btnAttchement4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAttchement4.ForeColor = System.Drawing.Color.White;
            this.btnAttchement4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAttchement4.Location = new System.Drawing.Point(271, 90);
            this.btnAttchement4.Name = "btnAttchement4";
            this.btnAttchement4.Size = new System.Drawing.Size(50, 22);
            this.btnAttchement4.TabIndex = 227;
            this.btnAttchement4.Text = "Browse";
            this.btnAttchement4.TextColor = System.Drawing.Color.White;
            this.btnAttchement4.UseVisualStyleBackColor = false;
            this.btnAttchement4.Click += new System.EventHandler(this.btnAttchement_Click);
            // 
            // btnAttchement3
            // 
            this.btnAttchement3.BackColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement3.BackgroundColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement3.BorderColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement3.BorderRadius = 7;
            this.btnAttchement3.BorderSize = 1;
            this.btnAttchement3.FlatAppearance.BorderSize = 0;
            this.btnAttchement3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAttchement3.ForeColor = System.Drawing.Color.White;
            this.btnAttchement3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAttchement3.Location = new System.Drawing.Point(271, 64);
            this.btnAttchement3.Name = "btnAttchement3";
            this.btnAttchement3.Size = new System.Drawing.Size(50, 22);
            this.btnAttchement3.TabIndex = 223;
            this.btnAttchement3.Text = "Browse";
            this.btnAttchement3.TextColor = System.Drawing.Color.White;
            this.btnAttchement3.UseVisualStyleBackColor = false;
            this.btnAttchement3.Click += new System.EventHandler(this.btnAttchement_Click);
            // 
            // btnAttchement2
            // 
            this.btnAttchement2.BackColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement2.BackgroundColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement2.BorderColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement2.BorderRadius = 7;
            this.btnAttchement2.BorderSize = 1;
            this.btnAttchement2.FlatAppearance.BorderSize = 0;
            this.btnAttchement2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAttchement2.ForeColor = System.Drawing.Color.White;
            this.btnAttchement2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAttchement2.Location = new System.Drawing.Point(271, 38);
            this.btnAttchement2.Name = "btnAttchement2";
            this.btnAttchement2.Size = new System.Drawing.Size(50, 22);
            this.btnAttchement2.TabIndex = 219;
            this.btnAttchement2.Text = "Browse";
            this.btnAttchement2.TextColor = System.Drawing.Color.White;
            this.btnAttchement2.UseVisualStyleBackColor = false;
            this.btnAttchement2.Click += new System.EventHandler(this.btnAttchement_Click);
            // 
            // btnAttchement
            // 
            this.btnAttchement.BackColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement.BackgroundColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement.BorderColor = System.Drawing.Color.SeaGreen;
            this.btnAttchement.BorderRadius = 7;
            this.btnAttchement.BorderSize = 1;
            this.btnAttchement.FlatAppearance.BorderSize = 0;
            this.btnAttchement.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAttchement.ForeColor = System.Drawing.Color.White;
            this.btnAttchement.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAttchement.Location = new System.Drawing.Point(271, 12);
            this.btnAttchement.Name = "btnAttchement";
            this.btnAttchement.Size = new System.Drawing.Size(50, 22);
            this.btnAttchement.TabIndex = 214;
            this.btnAttchement.Text = "Browse";
            this.btnAttchement.TextColor = System.Drawing.Color.White;
            this.btnAttchement.UseVisualStyleBackColor = false;
            this.btnAttchement.Click += new System.EventHandler(this.btnAttchement_Click);
            // 
            // tabPageAttach
            // 
            this.tabPageAttach.Controls.Add(this.DGFiles);
            this.tabPageAttach.Location = new System.Drawing.Point(4, 22);
            this.tabPageAttach.Name = "tabPageAttach";
            this.tabPageAttach.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAttach.Size = new System.Drawing.Size(392, 273);
            this.tabPageAttach.TabIndex = 2;
            this.tabPageAttach.Text = "Attachement المرفقات";
            this.tabPageAttach.UseVisualStyleBackColor = true;
            // 
            // btnStop
            // 
            this.btnStop.Enabled = false;
            this.btnStop.Image = global::EvroTo.Properties.Resources.Stop32;
            this.btnStop.Location = new System.Drawing.Point(653, 430);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(96, 70);
            this.btnStop.TabIndex = 207;
            this.btnStop.Text = "Stop إيقاف";
            this.btnStop.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnPause
            // 
            this.btnPause.Enabled = false;
            this.btnPause.Image = global::EvroTo.Properties.Resources.Pause32;
            this.btnPause.Location = new System.Drawing.Point(551, 430);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(96, 70);
            this.btnPause.TabIndex = 206;
            this.btnPause.Text = "Pause";
            this.btnPause.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnPause.UseVisualStyleBackColor = true;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // pB
            // 
            this.pB.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pB.Location = new System.Drawing.Point(0, 508);
            this.pB.Name = "pB";
            this.pB.Size = new System.Drawing.Size(815, 16);
            this.pB.TabIndex = 205;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblCountAll);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.lblNotes);
            this.groupBox2.Controls.Add(this.lblBlocked);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.lblFaild);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.lblSuccess);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.lblStatus);
            this.groupBox2.Location = new System.Drawing.Point(449, 319);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(300, 106);
            this.groupBox2.TabIndex = 199;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Statistics إحصائيات";
            // 
            // lblCountAll
            // 
            this.lblCountAll.AutoSize = true;
            this.lblCountAll.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lblCountAll.ForeColor = System.Drawing.Color.Navy;
            this.lblCountAll.Location = new System.Drawing.Point(232, 90);
            this.lblCountAll.Name = "lblCountAll";
            this.lblCountAll.Size = new System.Drawing.Size(13, 13);
            this.lblCountAll.TabIndex = 230;
            this.lblCountAll.Text = "0";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(211, 50);
            this.label15.Name = "label15";
            this.label15.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label15.Size = new System.Drawing.Size(37, 13);
            this.label15.TabIndex = 229;
            this.label15.Text = "محظور";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(113, 50);
            this.label14.Name = "label14";
            this.label14.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label14.Size = new System.Drawing.Size(34, 13);
            this.label14.TabIndex = 228;
            this.label14.Text = "فاشل";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(22, 50);
            this.label13.Name = "label13";
            this.label13.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label13.Size = new System.Drawing.Size(28, 13);
            this.label13.TabIndex = 227;
            this.label13.Text = "ناجح";
            // 
            // lblNotes
            // 
            this.lblNotes.AutoSize = true;
            this.lblNotes.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblNotes.ForeColor = System.Drawing.Color.Maroon;
            this.lblNotes.Location = new System.Drawing.Point(6, 82);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(10, 13);
            this.lblNotes.TabIndex = 212;
            this.lblNotes.Text = ".";
            // 
            // lblBlocked
            // 
            this.lblBlocked.AutoSize = true;
            this.lblBlocked.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblBlocked.ForeColor = System.Drawing.Color.Navy;
            this.lblBlocked.Location = new System.Drawing.Point(251, 58);
            this.lblBlocked.Name = "lblBlocked";
            this.lblBlocked.Size = new System.Drawing.Size(16, 17);
            this.lblBlocked.TabIndex = 226;
            this.lblBlocked.Text = "0";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(208, 63);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(43, 13);
            this.label9.TabIndex = 225;
            this.label9.Text = "Blocked";
            // 
            // lblFaild
            // 
            this.lblFaild.AutoSize = true;
            this.lblFaild.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblFaild.ForeColor = System.Drawing.Color.DarkRed;
            this.lblFaild.Location = new System.Drawing.Point(153, 58);
            this.lblFaild.Name = "lblFaild";
            this.lblFaild.Size = new System.Drawing.Size(16, 17);
            this.lblFaild.TabIndex = 224;
            this.lblFaild.Text = "0";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(113, 63);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 13);
            this.label6.TabIndex = 223;
            this.label6.Text = "Failed";
            // 
            // lblSuccess
            // 
            this.lblSuccess.AutoSize = true;
            this.lblSuccess.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblSuccess.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblSuccess.Location = new System.Drawing.Point(51, 58);
            this.lblSuccess.Name = "lblSuccess";
            this.lblSuccess.Size = new System.Drawing.Size(16, 17);
            this.lblSuccess.TabIndex = 222;
            this.lblSuccess.Text = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 63);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 13);
            this.label4.TabIndex = 221;
            this.label4.Text = "Success";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.lblStatus.ForeColor = System.Drawing.Color.Navy;
            this.lblStatus.Location = new System.Drawing.Point(107, 18);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(26, 27);
            this.lblStatus.TabIndex = 219;
            this.lblStatus.Text = "0";
            // 
            // btnStart
            // 
            this.btnStart.Image = global::EvroTo.Properties.Resources.play_xxl32;
            this.btnStart.Location = new System.Drawing.Point(449, 430);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(96, 70);
            this.btnStart.TabIndex = 5;
            this.btnStart.Text = "Start إبدأ";
            this.btnStart.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.numeric_Delay);
            this.groupBox1.Controls.Add(this.btnGetReady);
            this.groupBox1.Controls.Add(this.lblRowCount);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.DG);
            this.groupBox1.Location = new System.Drawing.Point(11, 93);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(394, 407);
            this.groupBox1.TabIndex = 198;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Sending List قائمة الإرسال";
            // 
            // lblRowCount
            // 
            this.lblRowCount.AutoSize = true;
            this.lblRowCount.ForeColor = System.Drawing.Color.Navy;
            this.lblRowCount.Location = new System.Drawing.Point(54, 379);
            this.lblRowCount.Name = "lblRowCount";
            this.lblRowCount.Size = new System.Drawing.Size(31, 13);
            this.lblRowCount.TabIndex = 211;
            this.lblRowCount.Text = "0000";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Tahoma", 8F);
            this.label7.Location = new System.Drawing.Point(8, 379);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 13);
            this.label7.TabIndex = 210;
            this.label7.Text = "Count:";
            // 
            // Menu_Clear
            // 
            this.Menu_Clear.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuIRemoveSuccess,
            this.toolStripMenuItemRemoveFailed,
            this.toolStripMenuItemRmoveAll,
            this.toolStripSeparator2,
            this.toolStripMenueRemoveLastSent,
            this.toolStripMenueRemoveUpToFirst,
            this.toolStripMenueRemoveUpToLast});
            this.Menu_Clear.Name = "Menu_Clear";
            this.Menu_Clear.Size = new System.Drawing.Size(290, 142);
            // 
            // toolStripMenuIRemoveSuccess
            // 
            this.toolStripMenuIRemoveSuccess.Name = "toolStripMenuIRemoveSuccess";
            this.toolStripMenuIRemoveSuccess.Size = new System.Drawing.Size(289, 22);
            this.toolStripMenuIRemoveSuccess.Text = "Remove Successful حذف الناجح";
            this.toolStripMenuIRemoveSuccess.Click += new System.EventHandler(this.toolStripMenuIRemoveSuccess_Click);
            // 
            // toolStripMenuItemRemoveFailed
            // 
            this.toolStripMenuItemRemoveFailed.Name = "toolStripMenuItemRemoveFailed";
            this.toolStripMenuItemRemoveFailed.Size = new System.Drawing.Size(289, 22);
            this.toolStripMenuItemRemoveFailed.Text = "Remove Failed حذف الغير ناجح";
            this.toolStripMenuItemRemoveFailed.Click += new System.EventHandler(this.toolStripMenuItemRemoveFailed_Click);
            // 
            // toolStripMenuItemRmoveAll
            // 
            this.toolStripMenuItemRmoveAll.Name = "toolStripMenuItemRmoveAll";
            this.toolStripMenuItemRmoveAll.Size = new System.Drawing.Size(289, 22);
            this.toolStripMenuItemRmoveAll.Text = "Remove All حذف الجميع";
            this.toolStripMenuItemRmoveAll.Click += new System.EventHandler(this.toolStripMenuItemRmoveAll_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(286, 6);
            // 
            // toolStripMenueRemoveLastSent
            // 
            this.toolStripMenueRemoveLastSent.Name = "toolStripMenueRemoveLastSent";
            this.toolStripMenueRemoveLastSent.Size = new System.Drawing.Size(289, 22);
            this.toolStripMenueRemoveLastSent.Text = "Remove to Last Sent الحذف حتى اخر ارسال";
            this.toolStripMenueRemoveLastSent.ToolTipText = "حذف جميع السجلات حتى اخر سجل تم ارسالة\r\nDelete all records up to last sent";
            this.toolStripMenueRemoveLastSent.Click += new System.EventHandler(this.toolStripMenueRemoveLastSent_Click);
            // 
            // toolStripMenueRemoveUpToFirst
            // 
            this.toolStripMenueRemoveUpToFirst.Name = "toolStripMenueRemoveUpToFirst";
            this.toolStripMenueRemoveUpToFirst.Size = new System.Drawing.Size(289, 22);
            this.toolStripMenueRemoveUpToFirst.Text = "Remove up to first حذف ما قبل";
            this.toolStripMenueRemoveUpToFirst.Click += new System.EventHandler(this.toolStripMenueRemoveUpToFirst_Click);
            // 
            // toolStripMenueRemoveUpToLast
            // 
            this.toolStripMenueRemoveUpToLast.Name = "toolStripMenueRemoveUpToLast";
            this.toolStripMenueRemoveUpToLast.Size = new System.Drawing.Size(289, 22);
            this.toolStripMenueRemoveUpToLast.Text = "Remove up to Last حذف ما بعد";
            this.toolStripMenueRemoveUpToLast.Click += new System.EventHandler(this.toolStripMenueRemoveUpToLast_Click);
            // 
            // Menu_Import
            // 
            this.Menu_Import.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuImport,
            this.MnuImportClipboard,
            this.MnuImportFromGroup,
            this.toolStripSeparator1,
            this.toolStripMenuItemActivateFaild,
            this.toolStripMenuItemActivateAll});
            this.Menu_Import.Name = "Menu_Import";
            this.Menu_Import.Size = new System.Drawing.Size(279, 120);
            // 
            // MnuImport
            // 
            this.MnuImport.Name = "MnuImport";
            this.MnuImport.Size = new System.Drawing.Size(278, 22);
            this.MnuImport.Text = "Import إدراج";
            this.MnuImport.Click += new System.EventHandler(this.MnuImport_Click);
            // 
            // MnuImportClipboard
            // 
            this.MnuImportClipboard.Name = "MnuImportClipboard";
            this.MnuImportClipboard.Size = new System.Drawing.Size(278, 22);
            this.MnuImportClipboard.Text = "Import from clipboard إدراج من الحافظة";
            this.MnuImportClipboard.Click += new System.EventHandler(this.MnuImportClipboard_Click);
            // 
            // MnuImportFromGroup
            // 
            this.MnuImportFromGroup.Name = "MnuImportFromGroup";
            this.MnuImportFromGroup.Size = new System.Drawing.Size(278, 22);
            this.MnuImportFromGroup.Text = "Import from Group إدراج من مجموعة";
            this.MnuImportFromGroup.Click += new System.EventHandler(this.MnuImportFromGroup_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(275, 6);
            // 
            // toolStripMenuItemActivateFaild
            // 
            this.toolStripMenuItemActivateFaild.Name = "toolStripMenuItemActivateFaild";
            this.toolStripMenuItemActivateFaild.Size = new System.Drawing.Size(278, 22);
            this.toolStripMenuItemActivateFaild.Text = "Reactivate Failed إعادة تفعيل الفاشل";
            this.toolStripMenuItemActivateFaild.Click += new System.EventHandler(this.toolStripMenuItemActivateFaild_Click);
            // 
            // toolStripMenuItemActivateAll
            // 
            this.toolStripMenuItemActivateAll.Name = "toolStripMenuItemActivateAll";
            this.toolStripMenuItemActivateAll.Size = new System.Drawing.Size(278, 22);
            this.toolStripMenuItemActivateAll.Text = "Reactivate All إعادة تفعيل الجميع";
            this.toolStripMenuItemActivateAll.Click += new System.EventHandler(this.toolStripMenuItemActivateAll_Click);
            // 
            // MenuExport
            // 
            this.MenuExport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuIExportSuccessfully,
            this.toolStripMenuItemExportFaild,
            this.ToolStripMenuBlocked,
            this.toolStripMenuItemExportAll});
            this.MenuExport.Name = "Menu_Clear";
            this.MenuExport.Size = new System.Drawing.Size(268, 92);
            // 
            // toolStripMenuIExportSuccessfully
            // 
            this.toolStripMenuIExportSuccessfully.Name = "toolStripMenuIExportSuccessfully";
            this.toolStripMenuIExportSuccessfully.Size = new System.Drawing.Size(267, 22);
            this.toolStripMenuIExportSuccessfully.Text = "Export Successful تصدير الناجح";
            this.toolStripMenuIExportSuccessfully.Click += new System.EventHandler(this.toolStripMenuIExportSuccessfully_Click);
            // 
            // toolStripMenuItemExportFaild
            // 
            this.toolStripMenuItemExportFaild.Name = "toolStripMenuItemExportFaild";
            this.toolStripMenuItemExportFaild.Size = new System.Drawing.Size(267, 22);
            this.toolStripMenuItemExportFaild.Text = "Export Failed تصدير الغير ناجح";
            this.toolStripMenuItemExportFaild.Click += new System.EventHandler(this.toolStripMenuItemExportFaild_Click);
            // 
            // ToolStripMenuBlocked
            // 
            this.ToolStripMenuBlocked.Name = "ToolStripMenuBlocked";
            this.ToolStripMenuBlocked.Size = new System.Drawing.Size(267, 22);
            this.ToolStripMenuBlocked.Text = "Export Blocked تصدير الأرقام المحجوبة";
            this.ToolStripMenuBlocked.Click += new System.EventHandler(this.ToolStripMenuBlocked_Click);
            // 
            // toolStripMenuItemExportAll
            // 
            this.toolStripMenuItemExportAll.Name = "toolStripMenuItemExportAll";
            this.toolStripMenuItemExportAll.Size = new System.Drawing.Size(267, 22);
            this.toolStripMenuItemExportAll.Text = "Export All تصدير الجميع";
            this.toolStripMenuItemExportAll.Click += new System.EventHandler(this.toolStripMenuItemExportAll_Click);
            // 
            // timerRestarting
            // 
            this.timerRestarting.Interval = 180000;
            this.timerRestarting.Tick += new System.EventHandler(this.timerRestarting_Tick);
            // 
            // timerNonStop
            // 
            this.timerNonStop.Enabled = true;
            this.timerNonStop.Interval = 180000;
            this.timerNonStop.Tick += new System.EventHandler(this.timerNonStop_Tick);
            // 
            // timerUpgrad
            // 
            this.timerUpgrad.Enabled = true;
            this.timerUpgrad.Interval = 3600000;
            this.timerUpgrad.Tick += new System.EventHandler(this.timerUpgrad_Tick);
            // 
            // timerAutoSync
            // 
            this.timerAutoSync.Enabled = true;
            this.timerAutoSync.Interval = 60000;
            this.timerAutoSync.Tick += new System.EventHandler(this.timerAutoSync_Tick);
            // 
            // MenuTools
            // 
            this.MenuTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuSetting,
            this.MnuGroups,
            this.MnuNumbersList,
            this.toolStripSeparator3,
            this.MnuBlackList,
            this.MnuReport,
            this.toolStripMenuItem1,
            this.Mnu_Update});
            this.MenuTools.Name = "Menu_Clear";
            this.MenuTools.Size = new System.Drawing.Size(280, 148);
            // 
            // MnuSetting
            // 
            this.MnuSetting.Name = "MnuSetting";
            this.MnuSetting.Size = new System.Drawing.Size(279, 22);
            this.MnuSetting.Text = "Setting الإعدادات";
            this.MnuSetting.Click += new System.EventHandler(this.MnuSetting_Click);
            // 
            // MnuGroups
            // 
            this.MnuGroups.Name = "MnuGroups";
            this.MnuGroups.Size = new System.Drawing.Size(279, 22);
            this.MnuGroups.Text = "Groups المجموعات";
            this.MnuGroups.Click += new System.EventHandler(this.MnuGroups_Click);
            // 
            // MnuNumbersList
            // 
            this.MnuNumbersList.Name = "MnuNumbersList";
            this.MnuNumbersList.Size = new System.Drawing.Size(279, 22);
            this.MnuNumbersList.Text = "Numbers List قائمة الأرقام";
            this.MnuNumbersList.Click += new System.EventHandler(this.MnuNumbersList_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(276, 6);
            // 
            // MnuBlackList
            // 
            this.MnuBlackList.Name = "MnuBlackList";
            this.MnuBlackList.Size = new System.Drawing.Size(279, 22);
            this.MnuBlackList.Text = "Black List قائمة الحظر";
            this.MnuBlackList.ToolTipText = "حذف جميع السجلات حتى اخر سجل تم ارسالة\r\nDelete all records up to last sent";
            this.MnuBlackList.Click += new System.EventHandler(this.MnuBlackList_Click);
            // 
            // MnuReport
            // 
            this.MnuReport.Name = "MnuReport";
            this.MnuReport.Size = new System.Drawing.Size(279, 22);
            this.MnuReport.Text = "Sending Report تقرير الإرسال";
            this.MnuReport.Click += new System.EventHandler(this.MnuReport_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(276, 6);
            // 
            // Mnu_Update
            // 
            this.Mnu_Update.Name = "Mnu_Update";
            this.Mnu_Update.Size = new System.Drawing.Size(279, 22);
            this.Mnu_Update.Text = "Checking for updates البحث عن تحديثات";
            this.Mnu_Update.Click += new System.EventHandler(this.Mnu_Update_Click);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "Remove";
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.ToolTipText = "Remove حذف";
            this.dataGridViewImageColumn1.Width = 50;
            // 
            // timeArrow
            // 
            this.timeArrow.Interval = 500;
            this.timeArrow.Tick += new System.EventHandler(this.timeArrow_Tick);
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.HeaderText = "Remove";
            this.dataGridViewImageColumn2.Image = global::EvroTo.Properties.Resources.Actions_edit_delete_icon;
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.ReadOnly = true;
            this.dataGridViewImageColumn2.ToolTipText = "Remove حذف";
            this.dataGridViewImageColumn2.Width = 50;
            // 
            // dataGridViewImageColumn4
            // 
            this.dataGridViewImageColumn4.HeaderText = "Remove";
            this.dataGridViewImageColumn4.Image = global::EvroTo.Properties.Resources.Actions_edit_delete_icon;
            this.dataGridViewImageColumn4.Name = "dataGridViewImageColumn4";
            this.dataGridViewImageColumn4.ReadOnly = true;
            this.dataGridViewImageColumn4.ToolTipText = "Remove حذف";
            this.dataGridViewImageColumn4.Width = 50;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1055, 526);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GO Whats";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Load += new System.EventHandler(this.frmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DGFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picArrow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFalse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTrue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInternetFalse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInternetTrue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBtnTrue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_Delay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBtnFalse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DG)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.grpStopSys.ResumeLayout(false);
            this.grpStopSys.PerformLayout();
            this.grbMultiSender.ResumeLayout(false);
            this.grbMultiSender.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabcontrolMsg.ResumeLayout(false);
            this.tabPage01.ResumeLayout(false);
            this.tabPage01.PerformLayout();
            this.tabPage02.ResumeLayout(false);
            this.tabPage02.PerformLayout();
            this.tabPage03.ResumeLayout(false);
            this.tabPage03.PerformLayout();
            this.tabPage04.ResumeLayout(false);
            this.tabPage04.PerformLayout();
            this.tabPage05.ResumeLayout(false);
            this.tabPage05.PerformLayout();
            this.tabPage06.ResumeLayout(false);
            this.tabPage06.PerformLayout();
            this.tabPage07.ResumeLayout(false);
            this.tabPage07.PerformLayout();
            this.tabPage08.ResumeLayout(false);
            this.tabPage08.PerformLayout();
            this.tabPage09.ResumeLayout(false);
            this.tabPage09.PerformLayout();
            this.tabPage10.ResumeLayout(false);
            this.tabPage10.PerformLayout();
            this.tabAttachCanceled.ResumeLayout(false);
            this.tabAttachCanceled.PerformLayout();
            this.tabPageAttach.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.Menu_Clear.ResumeLayout(false);
            this.Menu_Import.ResumeLayout(false);
            this.MenuExport.ResumeLayout(false);
            this.MenuTools.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
