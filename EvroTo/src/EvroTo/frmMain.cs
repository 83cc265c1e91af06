/*
 * Main window of the bulk sender. On load it reads the settings, checks connectivity, refreshes
 * stale processing rows and fills the recipient grid and the ten message boxes. Start reloads and
 * validates the grid, then builds one Message per pending row, or one per non-empty message box in
 * multi-message mode, with optional call, URL or confirm buttons and attached files. It hands the
 * list to a Messenger that sends asynchronously and reports each result through
 * Messenger_MessageProcessed. When a send cap is set, Set_Summary calls Check_Round, which stops
 * the run and may start timerwait; timerwait counts down and presses Start again, optionally on
 * the next sender channel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EvroTo.App_Code;
using WhatsAppLib;
using System.IO;
using Message = WhatsAppLib.Message;

namespace EvroTo
{
    public partial class frmMain : Form
    {                
        ManualResetEvent resetEvent = new ManualResetEvent(true);        
        /// <summary>
        /// Replaced in Load by the stored settings; later steps read the country code, delays,
        /// auto-reply and random-key options from it.
        /// </summary>
        cls_Setting sett = new cls_Setting();
        /// <summary>
        /// Used for two jobs: Set_Summary replaces it with the summary object whose Success,
        /// Failed, Blocked and Total feed the labels, and the send loop replaces it with a fresh
        /// per-row instance, so its contents depend on which ran last.
        /// </summary>
        cls_Processing proc = new cls_Processing();
        cls_Blocked blocked = new cls_Blocked();
        cls_Transaction transcls = new cls_Transaction();

        /// <summary>
        /// Start builds and sends a batch only while this is false; Load resets it to false.
        /// </summary>
        private bool isRunning;
        /// <summary>
        /// Collects processed messages during a run; the continuation after each send passes any
        /// collected entries to SaveAndRefresh and then clears the list so the next run starts
        /// empty.
        /// </summary>
        private List<Message> processedMessages = new List<Message>();
        
        /// <summary>
        /// Local handle on the sender: Channel_Intialize points it at the shared global instance,
        /// while the two-argument Messenger_Start replaces it with a new instance for every run.
        /// </summary>
        private Messenger messenger;
        /// <summary>
        /// Cursor over the message boxes in the multi-message loop; it is set back to txtMsg01 once
        /// the loop ends.
        /// </summary>
        private TextBox txtMsg;
        
        private TextBox focusedTextbox = null;
        /// <summary>
        /// Ordered list of sender channels, reloaded from cls_Tools.Get_Channel_List each time a
        /// round cap is reached and used to pick the next sender.
        /// </summary>
        List<string> Channel_List = new List<string>();
        int Channel_Round = 0;
        /// <summary>
        /// True from the moment a round cap trips until the countdown finishes; while set,
        /// Set_Summary skips Check_Round so the cap cannot fire a second time.
        /// </summary>
        bool Ch_Round = false;
        /// <summary>
        /// Seconds left in the pause between rounds, e.g. txtWaiting 5 gives 300, lowered by one on
        /// each timerwait tick.
        /// </summary>
        int Waiting_Sec = 0;
        object threadLock = new object();
        DataTable dtR = new DataTable();
        int getreadycount = 0;

        private System.ComponentModel.IContainer components = null;
        private PictureBox picInternetFalse;
        private PictureBox picInternetTrue;
        private ToolTip toolTip1;
        private PictureBox picFalse;
        private PictureBox picTrue;
        private Panel panel2;
        private Panel panel3;
        private Button btnStart;
        private Button btnGroups;
        private Button btnNumberBook;
        private Button btnBlocked;
        private Panel panel4;
        private Panel panel1;
        private GroupBox groupBox1;
        private DataGridView DG;
        private Label lblRowCount;
        private Label label7;
        private GroupBox groupBox2;
        private TextBox txtAttachment;
        private ListBox lstField;
        private TextBox txtMsg01;
        private Label lblStatus;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private ContextMenuStrip Menu_Clear;
        private ToolStripMenuItem toolStripMenuIRemoveSuccess;
        private ToolStripMenuItem toolStripMenuItemRemoveFailed;
        private ContextMenuStrip Menu_Import;
        private ToolStripMenuItem MnuImport;
        private ToolStripMenuItem MnuImportFromGroup;
        private ToolStripMenuItem toolStripMenuItemRmoveAll;
        private ContextMenuStrip MenuExport;
        private ToolStripMenuItem toolStripMenuIExportSuccessfully;
        private ToolStripMenuItem toolStripMenuItemExportFaild;
        private ToolStripMenuItem toolStripMenuItemExportAll;
        private ProgressBar pB;
        private ToolStripMenuItem ToolStripMenuBlocked;
        private Button btnStop;
        private Button btnPause;
        private Label lblBlocked;
        private Label label9;
        private Label lblFaild;
        private Label label6;
        private Label lblSuccess;
        private Label label4;
        private Label lblNotes;
        private ToolStripMenuItem toolStripMenuItemActivateFaild;
        private ToolStripSeparator toolStripSeparator1;
        private Button btnReport;
        private LinkLabel linkLabelSave;
        private CheckBox chkAddDateTime;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripMenueRemoveLastSent;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabAttachCanceled;
        private Label label12;
        private TextBox txtAttachment9;
        private Label label11;
        private TextBox txtAttachment8;
        private Label label10;
        private TextBox txtAttachment7;
        private Label label8;
        private TextBox txtAttachment6;
        private Label label5;
        private TextBox txtAttachment5;
        private Label label3;
        private TextBox txtAttachment4;
        private Label label2;
        private TextBox txtAttachment3;
        private Label label1;
        private TextBox txtAttachment2;
        private Label label41;
        private Label label15;
        private Label label14;
        private Label label13;
        private ToolStripMenuItem toolStripMenuItemActivateAll;
        private CheckBox chkRestart;
        private System.Windows.Forms.Timer timerRestarting;
        private CheckBox chkNonStop;
        private System.Windows.Forms.Timer timerNonStop;
        private System.Windows.Forms.Timer timerUpgrad;
        private System.Windows.Forms.Timer timerAutoSync;
        private TabControl tabcontrolMsg;
        private TabPage tabPage01;
        private TabPage tabPage02;
        private TextBox txtMsg02;
        private TabPage tabPage03;
        private TextBox txtMsg03;
        private TabPage tabPage04;
        private TextBox txtMsg04;
        private TabPage tabPage05;
        private TextBox txtMsg05;
        private TabPage tabPage06;
        private TextBox txtMsg06;
        private TabPage tabPage07;
        private TextBox txtMsg07;
        private TabPage tabPage08;
        private TextBox txtMsg08;
        private TabPage tabPage09;
        private TextBox txtMsg09;
        private TabPage tabPage10;
        private TextBox txtMsg10;
        private ContextMenuStrip MenuTools;
        private ToolStripMenuItem MnuSetting;
        private ToolStripMenuItem MnuGroups;
        private ToolStripMenuItem MnuNumbersList;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem MnuBlackList;
        private ToolStripMenuItem MnuReport;
        private DataGridViewImageColumn dataGridViewImageColumn2;
        private RoundButton btnTools;
        private RoundButton btnFilter;
        private RoundButton btnContacts;
        private RoundButton btnWPGroups;
        private RoundButton btnChannels;
        private RoundButton btnAutoReply;
        private RoundButton cmdSync;
        private RoundButton btnReload;
        private RoundButton btnImport;
        private RoundButton btnExport;
        private RoundButton cmdClear;
        private RoundButton btnRepeat;
        private RoundButton btnAttchement;
        private RoundButton btnAttchement17;
        private Label label23;
        private TextBox txtAttachment17;
        private RoundButton btnAttchement16;
        private Label label17;
        private TextBox txtAttachment16;
        private RoundButton btnAttchement15;
        private RoundButton btnAttchement14;
        private RoundButton btnAttchement13;
        private RoundButton btnAttchement12;
        private RoundButton btnAttchement11;
        private Label label18;
        private TextBox txtAttachment15;
        private Label label19;
        private TextBox txtAttachment14;
        private Label label20;
        private TextBox txtAttachment13;
        private Label label21;
        private TextBox txtAttachment12;
        private Label label22;
        private TextBox txtAttachment11;
        private RoundButton btnAttchement10;
        private Label label16;
        private TextBox txtAttachment10;
        private RoundButton btnAttchement9;
        private RoundButton btnAttchement8;
        private RoundButton btnAttchement7;
        private RoundButton btnAttchement6;
        private RoundButton btnAttchement5;
        private RoundButton btnAttchement4;
        private RoundButton btnAttchement3;
        private RoundButton btnAttchement2;
        private RoundButton roundButton1;
        private RoundButton roundButton17;
        private RoundButton roundButton9;
        private RoundButton roundButton10;
        private RoundButton roundButton11;
        private RoundButton roundButton12;
        private RoundButton roundButton13;
        private RoundButton roundButton14;
        private RoundButton roundButton15;
        private RoundButton roundButton16;
        private RoundButton roundButton5;
        private RoundButton roundButton6;
        private RoundButton roundButton7;
        private RoundButton roundButton8;
        private RoundButton roundButton3;
        private RoundButton roundButton4;
        private RoundButton roundButton2;
        private TabPage tabPageAttach;
        private DataGridView DGFiles;
        private DataGridViewImageColumn dataGridViewImageColumn4;
        private RoundButton btnAddRow;
        private DataGridViewTextBoxColumn Col_Filepath;
        private DataGridViewImageColumn Col_Browse;
        private DataGridViewImageColumn dataGridViewImageColumn3;
        private PictureBox picArrow;
        private System.Windows.Forms.Timer timeArrow;
        private DataGridViewTextBoxColumn Col_Processing_ID;
        private DataGridViewTextBoxColumn Col_mobile_number;
        private DataGridViewTextBoxColumn Col_mobile_name;
        private DataGridViewTextBoxColumn Col_Status_ID;
        private DataGridViewTextBoxColumn Col_Status_Name;
        private DataGridViewImageColumn Col_Del;
        private DataGridViewTextBoxColumn Col_Val1;
        private DataGridViewTextBoxColumn Col_Val2;
        private DataGridViewTextBoxColumn Col_Val3;
        private DataGridViewTextBoxColumn Col_Val4;
        private DataGridViewTextBoxColumn Col_Val5;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem Mnu_Update;
        private RoundButton btnEmojes;
        private CheckBox chkMultiSender1;
        private GroupBox grbMultiSender;
        private Label label24;
        private Label label25;
        private TextBox txtMultiCount;
        private RadioButton rdOld;
        private RadioButton rdNew;
        private GroupBox grpStopSys;
        private Label label26;
        private Label label27;
        private TextBox txtRndCount;
        private Label label28;
        private Label label29;
        private TextBox txtWaiting;
        private CheckBox chkMaxNumber;
        private CheckBox chkSwapChannel;
        private Label lblCountAll;
        private ToolStripMenuItem toolStripMenueRemoveUpToFirst;
        private ToolStripMenuItem toolStripMenueRemoveUpToLast;
        private Button btnStrikeout;
        private Button btnItalic;
        private Button btnBold;
        private Button btnButtons;
        private CheckBox chkMultiMessages;
        private ToolStripMenuItem MnuImportClipboard;
        private PictureBox picBtnFalse;
        private PictureBox picBtnTrue;
        private Button btnGetReady;
        private NumericUpDown numeric_Delay;
        private CheckBox chkCaption;
        private CheckBox chkStop;

        public frmMain()
        {
            InitializeComponent();
            // The cancelled attachments page exists in the designer but is removed here, so users
            // never see it.
            tabControl1.TabPages.Remove(tabAttachCanceled);
        }
        private void frmMain_Load(object sender, EventArgs e)
        {
            isRunning = false;            
            // Replaces the default settings instance with the stored settings before anything
            // reads them.
            sett = sett.get_data(null);

            Test_Internet_Connection();
            Test_Buttons();
                        
            // In demo mode the registration check is skipped, so the registration icon and the
            // Is_EvroTo_Connected flag are left unchanged.
            if (!cls_Glb_Varibales.EvroTo_Demo)
                Test_EvroTo_Connection();

            // Runs before the grid and summary are loaded, so both show the rows after this
            // update.
            proc.Set_Old_Pending_Faild(null);                     
            Set_DataGrid();
            Import_Messagetxt();
            
            Set_Summary();                        

            // Starts the attachment grid with three empty rows for file paths.
            DGFiles.Rows.Add();
            DGFiles.Rows.Add();
            DGFiles.Rows.Add();

            focusedTextbox = txtMsg01;

            Check_Demo();

            // Without multiple channels there is nothing to rotate to, so the swap option is
            // cleared and disabled and Check_Round will only pause and restart on the same sender.
            if (!Check_Multi())
            {
                chkSwapChannel.Enabled = false;
                chkSwapChannel.Checked = false;
            }

            // The countdown timer is created here with a one-second tick; Check_Round starts it
            // and timerwait_Tick stops it.
            timerwait = new System.Windows.Forms.Timer();
            timerwait.Tick += new EventHandler(timerwait_Tick);
            timerwait.Interval = 1000;
        }
        private void Channel_Intialize(string sender)
        {
            // Each sender gets its own folder under ChannelFolderName, named by the sender's
            // mobile, so switching senders switches sessions.
            cls_Glb_Varibales.messenger = new Messenger(cls_Glb_Varibales.ChannelFolderName + "\\" + sender);
            cls_Glb_Varibales.messenger.SendTimeout = 10000;
            cls_Glb_Varibales.messenger.Setup();
            // The same Messenger instance is shared through the global variable, this form's field
            // and WhatsappWrapper, so all three send through the new channel.
            messenger = cls_Glb_Varibales.messenger;

            WhatsappWrapper.messenger = cls_Glb_Varibales.messenger;
            // Any error while loading auto-replies is swallowed, so a bad auto-reply setup cannot
            // block channel initialisation or a channel switch.
            try
            {
                WhatsappWrapper.AutoReply = sett.AutoReply;
                if (sett.AutoReply)
                    Cls_Whatsapp.Load_Auto_Reply(messenger);
            }
            catch (Exception)
            {
            }
        }
        private void Get_Whatsapp_Messages()
        {          
               
        }
        private void Set_Summary()
        {
            proc = proc.get_Summery(null);
            // Counts finished rows as success plus failed plus blocked, e.g. 40, 3 and 2 give 45,
            // shown as "45/100" when Total is 100.
            int done =
                Cls_Nullable.Int_Value(proc.Success) +
                Cls_Nullable.Int_Value(proc.Failed) + 
                Cls_Nullable.Int_Value(proc.Blocked);
            

            lblStatus.Text = done.ToString() + "/" + proc.Total;
            lblSuccess.Text = proc.Success;
            lblFaild.Text = proc.Failed;
            lblBlocked.Text = proc.Blocked;

            // Skipped while a round pause is under way, so the refresh done during the stop does
            // not trip the cap again.
            if(!Ch_Round)
                Check_Round(done);
        }
        private void Check_Round(int done)
        {
            if (chkMaxNumber.Checked)
            {
                // Trips once finished rows reach the cap, e.g. a cap of 50 fires on the refresh
                // that first shows 50 or more done.
                if (done >= Cls_Nullable.Int_Value(txtRndCount.Text))
                {
                    // With the stop option ticked, the run simply stops and no countdown or
                    // restart follows.
                    if (chkStop.Checked)
                    {
                        btnStop_Click(null, null);
                    }
                    else
                    {
                        // Raised before stopping, so Set_Summary ignores the cap until
                        // timerwait_Tick clears it.
                        Ch_Round = true;                                                
                        btnStop_Click(null, null);
                        

                        string Sender = cls_Glb_Varibales.Sender_Mobile;
                        // The wait box is in minutes, e.g. 5 becomes 300 seconds for the
                        // countdown.
                        Waiting_Sec = Cls_Nullable.Int_Value(txtWaiting.Text) *60;

                        if (chkSwapChannel.Checked)
                        {
                            Channel_List = cls_Tools.Get_Channel_List();
                            // Moves to the next channel in list order and wraps around. With [A,
                            // B, C], sender C (index 2) goes to A and sender A goes to B. A sender
                            // missing from the list gives index -1 and so moves to the first
                            // entry.
                            int d = Channel_List.IndexOf(Sender);
                            
                            if (d >= Channel_List.Count - 1)
                                Sender = Channel_List[0];
                            else
                                Sender = Channel_List[d + 1];                            
                                                        
                            // The switch happens only when the new sender is saved; if saving
                            // fails, the sender and the channel are left as they are and the
                            // countdown restarts the same sender.
                            if (sett.Update_Sender_Mobile(Sender, null))
                            {
                                cls_Glb_Varibales.Sender_Mobile = Sender;

                                // Waits until the messenger has stopped, so the message in flight
                                // is not failed, then closes the browser before the new channel is
                                // set up for the chosen sender.
                                while (messenger.IsStarted) Thread.Sleep(100);
                                cls_Tools.Close_Chrome();

                                Channel_Intialize(cls_Glb_Varibales.Sender_Mobile);
                            }
                        }
                        // With or without a swap, the countdown starts; without one the same
                        // sender resumes once it ends.
                        timerwait.Start();
                    }
                    
                }
            }
        }
        System.Windows.Forms.Timer timerwait;
        private void timerwait_Tick(object sender, EventArgs e)
        {
            // Ticking the stop option during a pause ends the countdown without a restart, and
            // the cap can fire again on a later run.
            if (chkStop.Checked)
            {
                timerwait.Stop();
                Ch_Round = false;
                return;
            }
            Waiting_Sec--;

            TimeSpan time = TimeSpan.FromSeconds(Waiting_Sec);
            // Shows the time left in the group caption, e.g. 300 becomes 299 on the first tick and
            // shows "00:04:59".
            grpStopSys.Text = time.ToString(@"hh\:mm\:ss");

            if (Waiting_Sec <= 0)
            {
                timerwait.Stop();
                // Start is pressed again only if its button is enabled; Ch_Round is cleared
                // afterwards so the next cap can fire.
                if (btnStart.Enabled)
                    btnStart_Click(null, null);

                Ch_Round = false;
            }
        }
        private void Import_Messagetxt()
        {
            // Fills the ten message tabs from message01.txt through message10.txt; txtMsg01
            // decides whether non-demo text is sent at all.
            txtMsg01.Text = cls_Tools.Get_Message_text("message01.txt");

            txtMsg02.Text = cls_Tools.Get_Message_text("message02.txt");
            txtMsg03.Text = cls_Tools.Get_Message_text("message03.txt");
            txtMsg04.Text = cls_Tools.Get_Message_text("message04.txt");
            txtMsg05.Text = cls_Tools.Get_Message_text("message05.txt");

            txtMsg06.Text = cls_Tools.Get_Message_text("message06.txt");
            txtMsg07.Text = cls_Tools.Get_Message_text("message07.txt");
            txtMsg08.Text = cls_Tools.Get_Message_text("message08.txt");
            txtMsg09.Text = cls_Tools.Get_Message_text("message09.txt");
            txtMsg10.Text = cls_Tools.Get_Message_text("message10.txt");

        }
        private void Load_Auto_Reply()
        {
            cls_AutoReply all = new cls_AutoReply();
            DataTable dt = new DataTable();
            dt = all.get_All(null);

            // An empty auto-reply table returns early; otherwise each row yields a reply text and
            // a trigger that matches in Contains mode.
            if (dt.Rows.Count < 1) return;

            Message rply;
            ReplyTrigger trg;
            foreach (DataRow r in dt.Rows)
            {
                rply = new ReplyMessage(Cls_Nullable.String_DBValue(r["AutoReply_reply"]));
                trg = new ReplyTrigger(AutoReplyMode.contains, Cls_Nullable.String_DBValue(r["AutoReply_trigger"]));
            }
        }
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            
        }
        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closes the emoji window first, then exits the whole application, so closing this
            // form ends every other open form.
            cls_Tools.Close_Emoji2();
            Application.Exit();                       
        }
        private void Test_EvroTo_Connection()
        {
            try
            {
                // A result of 1 counts as registered; anything else sets the icon and global flag
                // to not connected.
                if (Cls_Regestration.Is_Registered_API(cls_Glb_Varibales.UserName, cls_Glb_Varibales.UserPassword) == 1)
                {
                    cls_Tools.Connection_True(picTrue, picFalse, true);                   
                    cls_Glb_Varibales.Is_EvroTo_Connected = true;
                }
                else
                {                    
                    cls_Tools.Connection_True(picTrue, picFalse, false);                    
                    cls_Glb_Varibales.Is_EvroTo_Connected = false;
                }
            }
            catch (Exception ex)
            {
                // On an exception the error and method name are written to the error file, and the
                // icon and flag keep their previous state.
                cls_Tools.AddToErrorTXTFile(ex.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }        
        private void Test_Internet_Connection()
        {
            // Sets the internet icon pair and the global Is_Internet_Connected flag from one
            // connectivity check.
            if(cls_Tools.CheckForInternetConnection())
            {
                cls_Tools.Connection_True(picInternetTrue, picInternetFalse, true);
                cls_Glb_Varibales.Is_Internet_Connected = true;
            }
            else
            {
                cls_Tools.Connection_True(picInternetTrue, picInternetFalse, false);
                cls_Glb_Varibales.Is_Internet_Connected = false;
            }
        }
        private void Test_Buttons()
        {
        }
        private void btnStart_Click(object sender, EventArgs e)
        {          
            try
            {
                // Trims rows up to the last sent one before each start; any failure here is
                // ignored so that Start still runs.
                proc.DeleteUpToLastSent(null);
            }
            catch { }

            // The grid and counters are reloaded and blocked numbers and the first message are
            // checked before Is_Valid, so validation sees the current data.
            Set_DataGrid();
            Set_Summary();


            lblNotes.Text = "Waiting to check numbers...";
            Check_Blocked();
            Check_First_Message();

            if (!Is_Valid()) return;            

            if (isRunning)
            {
            }
            else
            {
                lblNotes.Text = "Checked as OK";
                // More than one queued message asks for confirmation, with No as the default
                // button; answering No sends nothing.
                if (MultiMessages() > 1)
                {                   
                    DialogResult dr = MessageBox.Show("تنبيه, يوجد عدد : " + MultiMessages().ToString() + " رسالة على وشك الإرسال. هل تود المتابعة؟\nYou have: " + MultiMessages().ToString() + " messages that will be sent, Sure?"
                        , "Notification تنبيه", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                    if (dr == DialogResult.No) return;
                }

                Single_Channel_Sender();

            }
        }
        private void Single_Channel_Sender()
        {
            string str_msg = "";
            List<Message> messages = new List<Message>();
            int i = 0;
            pB.Minimum = 0;
            pB.Value = 0;
            // The maximum is the total row count and every row steps the bar, including skipped
            // ones, so it ends full and is reset to zero once the list is built.
            pB.Maximum = DG.Rows.Count;
            MessageButton yb;
            MessageButton cb;
            MessageButton ub;
            MessageButton[] buttons;
            if (cls_Glb_Varibales.ChkYesNoButton)
            {
                yb = new ConfirmButton(cls_Glb_Varibales.YesDisplayText, cls_Glb_Varibales.NoDisplayNumber);
                buttons = new MessageButton[] { yb };
            }
            else if (cls_Glb_Varibales.ChkCallButton && !cls_Glb_Varibales.ChkURLButton)
            {
                cb = new CallButton(cls_Glb_Varibales.CallDisplayText, cls_Glb_Varibales.CallNumber);
                buttons = new MessageButton[] { cb };
            }
            else if (!cls_Glb_Varibales.ChkCallButton && cls_Glb_Varibales.ChkURLButton)
            {
                ub = new UrlButton(cls_Glb_Varibales.URLDisplayText, cls_Glb_Varibales.UrlLink);
                buttons = new MessageButton[] { ub };
            }
            else if (cls_Glb_Varibales.ChkCallButton && cls_Glb_Varibales.ChkURLButton)
            {
                ub = new UrlButton(cls_Glb_Varibales.URLDisplayText, cls_Glb_Varibales.UrlLink);
                cb = new CallButton(cls_Glb_Varibales.CallDisplayText, cls_Glb_Varibales.CallNumber);
                buttons = new MessageButton[] { cb, ub };
            }
            else
            {
                buttons = null;
            }
            str_msg = "";

            if (chkCaption.Checked)
            {
                // Caption mode: each pending row's text is turned into a caption and passed with
                // the row's attachments, rather than being queued as a separate text message.
                foreach (DataGridViewRow dr in DG.Rows)
                {
                    // Only rows with status 2 are queued; rows with any other status just advance
                    // the progress bar.
                    if (Cls_Nullable.Int_Value(dr.Cells["Col_Status_ID"].Value) == 2)
                    {                        
                        proc = new cls_Processing();                        
                        // Loads the row's number, name and ID, using the settings country code,
                        // into a new processing object.
                        proc = proc.Set_Data(dr, sett.Country_Code.ToString());

                        // In demo mode with an empty first box, the demo text is sent; a non-empty
                        // first box gets the demo text appended instead.
                        if (cls_Glb_Varibales.EvroTo_Demo && txtMsg01.Text.Trim() == "")
                        {
                            str_msg = proc.Build_Message(cls_Glb_Varibales.EvroTo_Demo_Message, chkAddDateTime.Checked, sett.Add_Random_Key);
                        }
                        else if (txtMsg01.Text.Trim() != "")
                        {
                            str_msg = proc.Build_Message(Get_Random_Message(), chkAddDateTime.Checked, sett.Add_Random_Key);
                            if (cls_Glb_Varibales.EvroTo_Demo)
                                str_msg += "\n" + cls_Glb_Varibales.EvroTo_Demo_Message;
                        }
                        str_msg = cls_Tools.Message_To_Caption(str_msg);
                        // The true flag sends the caption together with the attached files for
                        // this row.
                        AddAttachedDataGridFiles(messages, proc, dr, str_msg, true);                                                    
                    }                   
                    i++;
                    pB.Value++;
                }
            }
            else
            {
                foreach (DataGridViewRow dr in DG.Rows)
                {
                    if (Cls_Nullable.Int_Value(dr.Cells["Col_Status_ID"].Value) == 2)
                    {
                        proc = new cls_Processing();
                        proc = proc.Set_Data(dr, sett.Country_Code.ToString());

                        if (cls_Glb_Varibales.EvroTo_Demo && txtMsg01.Text.Trim() == "")
                        {
                            str_msg = proc.Build_Message(cls_Glb_Varibales.EvroTo_Demo_Message, chkAddDateTime.Checked, sett.Add_Random_Key);

                            if (buttons != null)
                                messages.Add(new Message(proc.mobile_number, str_msg, null, false, buttons)
                                {
                                    MetaData = new MessageEvroToExtraInfo(proc.Processing_ID, dr.Index, proc.mobile_name)
                                });
                            else
                                messages.Add(new Message(proc.mobile_number, str_msg)
                                {
                                    MetaData = new MessageEvroToExtraInfo(proc.Processing_ID, dr.Index, proc.mobile_name)
                                });
                        }
                        else if (txtMsg01.Text.Trim() != "")
                        {
                            str_msg = "";
                            if (!chkMultiMessages.Checked)
                            {
                                // Single-message mode sends one text per row, taken from
                                // Get_Random_Message and filled in with this row's data.
                                str_msg = proc.Build_Message(Get_Random_Message(), chkAddDateTime.Checked, sett.Add_Random_Key);

                                if (cls_Glb_Varibales.EvroTo_Demo)
                                    str_msg += "\n" + cls_Glb_Varibales.EvroTo_Demo_Message;
                                if (buttons != null)
                                    messages.Add(new Message(proc.mobile_number, str_msg, null, false, buttons)
                                    {
                                        MetaData = new MessageEvroToExtraInfo(proc.Processing_ID, dr.Index, proc.mobile_name)
                                    });
                                else
                                    messages.Add(new Message(proc.mobile_number, str_msg)
                                    {
                                        MetaData = new MessageEvroToExtraInfo(proc.Processing_ID, dr.Index, proc.mobile_name)
                                    });
                            }
                            else
                            {
                                // Multi-message mode sends one message per non-empty box from 1 to
                                // 10, in order. If boxes 1, 3 and 7 hold text, the number gets
                                // three messages, each with the same buttons and metadata.
                                for (int j = 1; j <= 10; j++)
                                {
                                    txtMsg = Get_Message_TextBox(j);
                                    if (!string.IsNullOrWhiteSpace(txtMsg.Text))
                                    {
                                        str_msg = proc.Build_Message(txtMsg.Text, chkAddDateTime.Checked, sett.Add_Random_Key);
                                        if (cls_Glb_Varibales.EvroTo_Demo)
                                            str_msg += "\n" + cls_Glb_Varibales.EvroTo_Demo_Message;
                                        if (buttons != null)
                                            messages.Add(new Message(proc.mobile_number, str_msg, null, false, buttons)
                                            {
                                                MetaData = new MessageEvroToExtraInfo(proc.Processing_ID, dr.Index, proc.mobile_name)
                                            });
                                        else
                                            messages.Add(new Message(proc.mobile_number, str_msg)
                                            {
                                                MetaData = new MessageEvroToExtraInfo(proc.Processing_ID, dr.Index, proc.mobile_name)
                                            });
                                    }
                                }
                                txtMsg = txtMsg01;
                            }
                        }
                        // The row's attachments are queued after its text messages, so they go out
                        // after the text.
                        AddAttachedDataGridFiles(messages, proc, dr);
                    }
                    i++;
                    pB.Value++;
                }
            }
            pB.Value = 0;
            Show_Hide(true);
            // Uses the overload that creates a new Messenger; the delays from the settings are not
            // applied on this path.
            Messenger_Start(messages, true);
        }
        private void Messenger_Start(List<Message> messages)
        {            
            // Stops a run that is still active before the new list is handed over.
            if (messenger.isActive)
                messenger.Stop();
                        
            messenger.MessageProcessed -= Messenger_MessageProcessed;
            messenger.MessageProcessed += Messenger_MessageProcessed;
            
            // The settings hold delays in seconds and the Messenger takes milliseconds, e.g. 5
            // becomes 5000.
            messenger.SendTimeout = (sett.Delay_Seconds * 1000);
            messenger.SendTimeMin = (sett.Delay_Seconds_Min * 1000);
            messenger.SendTimeMax = (sett.Delay_Seconds_Max * 1000);
            messenger.DeleteChat = sett.Delete_Chat;
            
            // When sending completes, the continuation hides the run controls and saves the
            // processed messages, on the window's thread.
            messenger.StartSendingMessagesAsync(messages.ToArray()).ContinueWith(t =>
            {
                Show_Hide(false);
                if (processedMessages.Any())
                {
                    SaveAndRefresh(processedMessages);
                }
            }, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());
        }
        private void Messenger_Start(List<Message> messages, bool classic)
        {
            string uniqueFolder = System.IO.Path.Combine(cls_Glb_Varibales.ChannelFolderName, cls_Glb_Varibales.Sender_Mobile);
            // A new Messenger is built for every run from ChannelFolderName plus the current
            // sender, so the event handler is attached to a fresh instance once per run.
            messenger = new Messenger(uniqueFolder);

            messenger.MessageProcessed += Messenger_MessageProcessed;
            // Uses a fixed 3000 ms timeout and never deletes chats, whatever the settings say.
            messenger.SendTimeout = 3000;
            messenger.DeleteChat = false;

            messenger.StartSendingMessagesAsync(messages.ToArray()).ContinueWith(
                t =>
                {
                    Show_Hide(false);
                    if (processedMessages.Any())
                    {
                        SaveAndRefresh(processedMessages);
                    }
                }, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());                  
        }
        
       
    }
}
