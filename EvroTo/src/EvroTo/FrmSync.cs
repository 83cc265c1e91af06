/*
 * API sync mode: while started, a timer asks the sync gateway (Cls_Sync.Get_Messages_Get) for new
 * messages with the account's values. An error code is written to the log by
 * Cls_Sync.Is_Success_JsonArray. Each message becomes Processing_API rows, one per phone, and the
 * pending rows of the grid are sent through a Messenger on the current channel the way the main
 * window sends (text, then the message's images). The results are saved with
 * cls_Transaction.Save_Transaction_API and each message is reported back with
 * Cls_Sync.Update_Message. The main window is gone in this mode, so closing this form ends the
 * program.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using EvroTo.App_Code;
using Newtonsoft.Json.Linq;
using WhatsAppLib;
using Message = WhatsAppLib.Message;

namespace EvroTo
{
    public class FrmSync : Form
    {
        internal Label lblTitle;
        private TextBox txtLog;
        private DataGridView DG;
        private DataGridViewTextBoxColumn Col_Processing_ID;
        private DataGridViewTextBoxColumn Col_MsgID;
        private DataGridViewTextBoxColumn Col_mobile_number;
        private DataGridViewTextBoxColumn Col_message;
        private DataGridViewTextBoxColumn Col_Status_ID;
        private DataGridViewTextBoxColumn Col_Status_Name;
        private DataGridViewCheckBoxColumn Col_Attached;
        private RoundButton btnStart;
        private RoundButton btnStop;
        private Timer timerSync;
        cls_Processing_API proc = new cls_Processing_API();
        cls_Transaction transcls = new cls_Transaction();
        /// <summary>
        /// Holds the Messenger of the latest run, so Stop and closing the form can stop it while it
        /// is active. Each send replaces it with a new one.
        /// </summary>
        private Messenger messenger;
        /// <summary>
        /// True from a fetch until its messages are sent and reported, so ticks do not overlap.
        /// </summary>
        private bool busy = false;
        /// <summary>
        /// Local copies of each message's images, by message id.
        /// </summary>
        private Dictionary<int, string[]> images = new Dictionary<int, string[]>();

        public FrmSync()
        {
            InitializeComponent();
        }

        private void Log(string text)
        {
            // Each entry starts with the clock time, as in "14:05:09 Started".
            txtLog.AppendText(DateTime.Now.ToString("HH:mm:ss") + " " + text + Environment.NewLine);
        }

        private void Load_Grid()
        {
            // Rebinding rebuilds every grid row. Send_Pending stores row indexes in each message's
            // metadata, so the grid is only reloaded while no send is running.
            DG.DataSource = proc.get_All(null);
            proc.Set_Grid_Cell_Colers(DG);
        }

        private void FrmSync_Load(object sender, EventArgs e)
        {
            Load_Grid();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            btnStart.Enabled = false;
            btnStop.Enabled = true;
            Log("Started بدء المزامنة");
            timerSync.Start();
            // Runs the first fetch at once instead of waiting for the first 15-second tick.
            timerSync_Tick(null, null);
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            timerSync.Stop();
            if (messenger != null && messenger.isActive)
                messenger.Stop();
            btnStart.Enabled = true;
            btnStop.Enabled = false;
            Log("Stopped إيقاف المزامنة");
        }

        /// <summary>
        /// An image given as a link is downloaded beside the program; a file path is used as is. The
        /// path goes to the browser, so it is built with this system's separator.
        /// </summary>
        private string Local_File(string image)
        {
            if (!image.StartsWith("http://") && !image.StartsWith("https://"))
                return image;
            string folder = Path.Combine(Application.StartupPath, "Attached");
            Directory.CreateDirectory(folder);
            // The file name comes from the link's path without its query, so a link ending in
            // /img/a.png is saved as a.png in the Attached folder beside the program.
            string file = Path.Combine(folder, Path.GetFileName(new Uri(image).LocalPath));
            using (WebClient wc = new WebClient())
                wc.DownloadFile(image, file);
            return file;
        }

        private void timerSync_Tick(object sender, EventArgs e)
        {
            // A tick that arrives while a fetch or send is still running is skipped.
            if (busy)
                return;
            busy = true;
            try
            {
                string res = Cls_Sync.Get_Messages_Get(cls_Glb_Varibales.UserName, cls_Glb_Varibales.UserPassword, cls_Glb_Varibales.PC_Code);
                if (!Cls_Sync.Is_Success_JsonArray(res, txtLog))
                {
                    // No send starts after a failed fetch, so busy is cleared here.
                    busy = false;
                    return;
                }
                foreach (JObject m in JArray.Parse(res))
                {
                    // A missing "phone" or "image" key gives an empty array. A message without
                    // phones then saves no rows, but its images are still recorded.
                    string[] phones = (m["phone"]?.ToObject<Phones[]>() ?? new Phones[0]).Select(p => p.Phone_number).ToArray();
                    string[] files = (m["image"]?.ToObject<Attached_Images[]>() ?? new Attached_Images[0]).Select(i => Local_File(i.image)).ToArray();
                    API_Messages msg = new API_Messages((string)m["message_id"], (string)m["message"], phones, files);
                    // The key is the numeric id, and a non-numeric id becomes 0. A message id
                    // fetched again replaces the earlier image list.
                    images[Cls_Nullable.Int_Value(msg.message_id)] = msg.image;
                    foreach (string phone in msg.phone)
                    {
                        cls_Processing_API row = new cls_Processing_API();
                        row.Msg_ID = Cls_Nullable.Int_Value(msg.message_id);
                        row.mobile_number = phone;
                        row.Message = msg.message;
                        // Rows are saved with status 2, the only status Send_Pending picks up.
                        row.Status_ID = 2;
                        row.Attached = msg.image.Length > 0;
                        row.Save_Setting(null);
                    }
                    Log("Message " + msg.message_id + " to " + msg.phone.Length + " number(s)");
                }
                Load_Grid();
                // From here busy stays true. Send_Pending clears it when there is nothing to send,
                // or when its continuation ends.
                Send_Pending();
            }
            catch (Exception ex)
            {
                cls_Tools.AddToErrorTXTFile(ex.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
                Log(ex.Message);
                // Clearing busy lets the next tick try again after any failure in the fetch, the
                // row saving or the send setup.
                busy = false;
            }
        }

        /// <summary>
        /// Builds the messages from the pending grid rows and sends them; when the run ends the
        /// results are saved and every message id is reported.
        /// </summary>
        private void Send_Pending()
        {
            List<Message> messages = new List<Message>();
            foreach (DataGridViewRow row in DG.Rows)
            {
                // Only rows with status 2 are sent. All other rows are skipped.
                if (Cls_Nullable.Int_Value(row.Cells["Col_Status_ID"].Value) != 2)
                    continue;
                int pid = Cls_Nullable.Int_Value(row.Cells["Col_Processing_ID"].Value);
                int msgID = Cls_Nullable.Int_Value(row.Cells["Col_MsgID"].Value);
                string number = Cls_Nullable.String_Value(row.Cells["Col_mobile_number"].Value);
                // The metadata carries the Processing_ID and the grid row index. The continuation
                // uses the index to find the row's Msg_ID, and Save_Transaction_API receives the
                // same messages and grid.
                messages.Add(new Message(number, Cls_Nullable.String_Value(row.Cells["Col_message"].Value)) { MetaData = new MessageEvroToExtraInfo(pid, row.Index, "") });
                if (images.TryGetValue(msgID, out string[] files))
                    foreach (string file in files)
                        messages.Add(new Message(number, "", file) { MetaData = new MessageEvroToExtraInfo(pid, row.Index, "") });
            }
            // With nothing pending, no Messenger is created and busy is cleared.
            if (messages.Count < 1)
            {
                busy = false;
                return;
            }

            List<Message> processed = new List<Message>();
            // The Messenger works from the channel folder joined with the sender's number by a
            // backslash.
            messenger = new Messenger(cls_Glb_Varibales.ChannelFolderName + "\\" + cls_Glb_Varibales.Sender_Mobile);
            messenger.SendTimeout = 3000;
            // Collects every message the Messenger reports, in the order reported.
            messenger.MessageProcessed += (s, ev) => processed.Add(ev.Message);
            Log("Sending " + messages.Count + " message(s)");
            // The continuation runs on the form's synchronization context, so it may touch DG and
            // txtLog. No option limits it to success, so it runs after a faulted or cancelled send
            // too.
            messenger.StartSendingMessagesAsync(messages.ToArray()).ContinueWith(t =>
            {
                try
                {
                    // Ids are taken per message and then made distinct. For example, message 7
                    // sent to two numbers with one image gives four processed messages but only
                    // one report for 7.
                    var ids = processed.Select(m => Cls_Nullable.Int_Value(DG.Rows[(m.MetaData as MessageEvroToExtraInfo).Row_Index].Cells["Col_MsgID"].Value)).Distinct().ToList();
                    // Results are saved before any id is reported back to the gateway.
                    transcls.Save_Transaction_API(transcls, processed, DG);
                    foreach (int id in ids)
                        Log("Reported " + id + ": " + Cls_Sync.Update_Message(cls_Glb_Varibales.UserName, cls_Glb_Varibales.UserPassword, cls_Glb_Varibales.PC_Code, id.ToString()));
                    Load_Grid();
                }
                catch (Exception ex)
                {
                    cls_Tools.AddToErrorTXTFile(ex.ToString(), "Send_Pending");
                    Log(ex.Message);
                }
                // Cleared after both success and failure, so the next tick can fetch again.
                busy = false;
            }, System.Threading.CancellationToken.None, TaskContinuationOptions.HideScheduler, TaskScheduler.FromCurrentSynchronizationContext());
        }

        private void FrmSync_FormClosed(object sender, FormClosedEventArgs e)
        {
            timerSync.Stop();
            if (messenger != null && messenger.isActive)
                messenger.Stop();
            // No other window remains in this mode, so closing this form exits the program.
            Application.Exit();
        }

        /// <summary>
        /// Gives Start and Stop the same rounded green style.
        /// </summary>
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
            this.lblTitle = new Label { AutoSize = true, Font = new Font("Arial", 16F, FontStyle.Bold), ForeColor = Color.MidnightBlue, Location = new Point(12, 9), Name = "lblTitle", Text = "API Sync مزامنة تلقائية" };
            this.txtLog = new TextBox { Location = new Point(12, 48), Multiline = true, Name = "txtLog", ReadOnly = true, ScrollBars = ScrollBars.Vertical, Size = new Size(260, 360) };
            this.Col_Processing_ID = new DataGridViewTextBoxColumn { DataPropertyName = "Processing_ID", Name = "Col_Processing_ID", Visible = false };
            this.Col_MsgID = new DataGridViewTextBoxColumn { DataPropertyName = "Msg_ID", HeaderText = "Message ID", Name = "Col_MsgID", Width = 70 };
            this.Col_mobile_number = new DataGridViewTextBoxColumn { DataPropertyName = "mobile_number", HeaderText = "Number الرقم", Name = "Col_mobile_number", Width = 110 };
            this.Col_message = new DataGridViewTextBoxColumn { DataPropertyName = "Message", HeaderText = "Message الرسالة", Name = "Col_message", Width = 160 };
            this.Col_Status_ID = new DataGridViewTextBoxColumn { DataPropertyName = "Status_ID", Name = "Col_Status_ID", Visible = false };
            this.Col_Status_Name = new DataGridViewTextBoxColumn { DataPropertyName = "Status_Name", HeaderText = "Status الحالة", Name = "Col_Status_Name", Width = 80 };
            this.Col_Attached = new DataGridViewCheckBoxColumn { DataPropertyName = "Attached", HeaderText = "Attached", Name = "Col_Attached", Width = 60 };
            this.DG = new DataGridView
            {
                AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoGenerateColumns = false, BackgroundColor = SystemColors.InactiveBorder,
                Location = new Point(282, 48), Name = "DG", ReadOnly = true, RowHeadersWidth = 30, Size = new Size(530, 360)
            };
            ((System.ComponentModel.ISupportInitialize)(this.DG)).BeginInit();
            this.SuspendLayout();
            this.DG.Columns.AddRange(new DataGridViewColumn[] { this.Col_Processing_ID, this.Col_MsgID, this.Col_mobile_number, this.Col_message, this.Col_Status_ID, this.Col_Status_Name, this.Col_Attached });
            this.btnStart = Button("btnStart", "Start إبدأ", global::EvroTo.Properties.Resources.play_xxl32, new Point(12, 418));
            this.btnStart.Click += new EventHandler(this.btnStart_Click);
            this.btnStop = Button("btnStop", "Stop إيقاف", global::EvroTo.Properties.Resources.Stop32, new Point(137, 418));
            this.btnStop.Enabled = false;
            this.btnStop.Click += new EventHandler(this.btnStop_Click);
            this.timerSync = new Timer { Interval = 15000 };
            this.timerSync.Tick += new EventHandler(this.timerSync_Tick);
            this.ClientSize = new Size(824, 470);
            this.Controls.AddRange(new Control[] { this.lblTitle, this.txtLog, this.DG, this.btnStart, this.btnStop });
            this.MaximizeBox = false;
            this.Name = "FrmSync";
            this.Text = "API Sync مزامنة تلقائية";
            this.Load += new EventHandler(this.FrmSync_Load);
            this.FormClosed += new FormClosedEventHandler(this.FrmSync_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.DG)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
