/*
 * Drives the bulk-sending screen of the main form. It reads pending rows from the DG grid and
 * turns each one into a text message plus one message per listed attachment, then hands the batch
 * to the shared messenger, which reports each finished message back through an event. Finished
 * messages collect in processedMessages and are saved through transcls in chunks of
 * sett.Round_numbers; whatever is left over is saved when the send task ends, and Set_Summary then
 * refreshes the counts. Channel_Start_Round walks the folders under the channel folder, switching
 * sender between batches. Validation helpers check the working hours, pending rows, message
 * content, connectivity and registration before a start, while the menu handlers clear or export
 * rows by status and Show_Hide toggles controls through BeginInvoke so that worker threads can
 * call it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using EvroTo.App_Code;
using WhatsAppLib;
using Message = WhatsAppLib.Message;
using SolteNix;
using System.Data.OleDb;
using System.Media;
using System.Threading.Tasks;
using System.Linq;
using System.Diagnostics.Eventing.Reader;

namespace EvroTo
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Builds and sends one batch from the first Listcount pending grid rows, and runs on a
        /// worker task started by StartSendingMultiMessagesAsync. Only pending rows count toward
        /// Listcount, so the rows an earlier batch sent are passed over and this batch takes the
        /// next ones.
        /// </summary>
        private void Multi_Channel_Sender(int Listcount)
        {
            // threadLock makes batches run one after another, so two tasks started back to back by
            // Channel_Start_Round cannot both build lists and drive the shared messenger at the
            // same time; a batch holds it until its send has ended and its results are saved.
            lock (threadLock)
            {

                string Msg;
                List<Message> messages = new List<Message>();
                int i = 0;
                foreach (DataGridViewRow row in DG.Rows)
                {
                    // Only status 2 rows are sent; statuses 1, 3 and 4 are the ones the success,
                    // failed and blocked menus act on, and those rows are skipped here.
                    if (Cls_Nullable.Int_Value(row.Cells["Col_Status_ID"].Value) == 2)
                    {   //---------------- Pennding
                        // proc is a form field, so after this assignment it holds the pending row
                        // handled last, and the attachment helpers and later calls read it from
                        // there.
                        proc = new cls_Processing();
                        proc = proc.Set_Data(row, sett.Country_Code.ToString());
                        // In demo mode with an empty first message box, the fixed demo text is
                        // sent instead. Outside demo mode, an empty first box adds no text
                        // message, though attachments are still added below.
                        if (cls_Glb_Varibales.EvroTo_Demo && txtMsg01.Text.Trim() == "")
                        {
                            Msg = proc.Build_Message(cls_Glb_Varibales.EvroTo_Demo_Message, chkAddDateTime.Checked, sett.Add_Random_Key);
                            messages.Add(new Message(proc.mobile_number, Msg) { MetaData = new MessageEvroToExtraInfo(proc.Processing_ID, row.Index, proc.mobile_name) });
                        }
                        else if (txtMsg01.Text.Trim() != "")
                        {
                            // Get_Random_Message supplies the body, and Build_Message fills in
                            // this row's fields, adding the date and time and a random key when
                            // those settings are on.
                            Msg = proc.Build_Message(Get_Random_Message(), chkAddDateTime.Checked, sett.Add_Random_Key);
                            // Demo builds append the demo text after the user's own text.
                            if (cls_Glb_Varibales.EvroTo_Demo) Msg += "\n" + cls_Glb_Varibales.EvroTo_Demo_Message;
                            messages.Add(new Message(proc.mobile_number, Msg) { MetaData = new MessageEvroToExtraInfo(proc.Processing_ID, row.Index, proc.mobile_name) });
                        }
                        // Attachments follow the text, so each recipient's messages stay together
                        // in grid order; each one carries the same Processing_ID and row index,
                        // which lets results be matched back to the row.
                        AddAttachedDataGridFiles(messages, proc, row);
                        i++;
                    }
                    // The loop stops once Listcount pending rows are taken.
                    if (i == Listcount)
                    {
                        break;
                    }
                }
                // Disables editing controls and enables Pause and Stop; Show_Hide marshals to the
                // UI thread because this method runs on a worker.
                Show_Hide(true);
                // A running messenger is stopped first, so only one send loop drives it.
                if (messenger.isActive)
                    messenger.Stop();
                // Subscribed once, however many batches this messenger sends.
                messenger.MessageProcessed -= Messenger_MessageProcessed;
                messenger.MessageProcessed += Messenger_MessageProcessed;
                // Delay_Seconds is in seconds while SendTimeout is set in milliseconds, so a
                // setting of 5 becomes 5000.
                messenger.SendTimeout = sett.Delay_Seconds * 1000;
                messenger.DeleteChat = sett.Delete_Chat;
                // The continuation runs once the async send completes. It restores the controls
                // and saves whatever is still below a full chunk. For example, 23 processed
                // messages with Round_numbers 10 are saved as 10 and 10 by the event handler and 3
                // here. The batch waits for it before it lets the next one in.
                messenger.StartSendingMessagesAsync(messages.ToArray()).ContinueWith(t =>
                {   //---------------- Done
                    Show_Hide(false);
                    if (processedMessages.Any())
                    {
                        SaveAndRefresh(processedMessages);
                    }
                }).Wait();
            }
        }

        /// <summary>
        /// Rotates through sender accounts. Each subdirectory of the channel folder names one
        /// sender, and each pass of the inner loop starts one batch of txtMultiCount rows for the
        /// next sender.
        /// </summary>
        private void Channel_Start_Round()
        {
            bool Start_Next = false;
            List<string> Channel_List = new List<string>();
            string path = Application.StartupPath + "\\" + cls_Glb_Varibales.ChannelFolderName;
            DirectoryInfo dir = new DirectoryInfo(path);
            foreach (DirectoryInfo Mobile in dir.GetDirectories())
            { Channel_List.Add(Mobile.Name); }
            // Ch_Round keeps the outer loop cycling through all channels until the pending rows
            // left are no more than the batch size.
            int Rows_Left = DG.Rows.Cast<DataGridViewRow>().Count(r => Cls_Nullable.Int_Value(r.Cells["Col_Status_ID"].Value) == 2);
            Ch_Round = true;
            do
            {
                for (int i = 0; i < Channel_List.Count; i++)
                {
                    try
                    {
                        // Any exception from DeleteUpToLastSent is swallowed, so a failure there
                        // does not stop the rotation.
                        proc.DeleteUpToLastSent(null);
                    }
                    catch { }
                    // The batch size is read again from txtMultiCount on every pass, so the value
                    // in the box at that moment is used.
                    Channel_Round = Cls_Nullable.Int_Value(txtMultiCount.Text);
                    // When no more pending rows are left than the batch size, this is the last
                    // round: Ch_Round is cleared and the batch covers the rest. For example, 40
                    // rows left with a count of 50 gives a final batch of 40.
                    if (Rows_Left > Channel_Round)
                    {
                    }
                    else
                    {
                        Ch_Round = false;
                        Channel_Round = Rows_Left;
                    }
                    // The first channel uses the sender session that is already open. From the
                    // second channel on, the browser is closed and the next folder's sender is set
                    // up before its batch.
                    if (Start_Next)
                    {
                        cls_Glb_Varibales.Sender_Mobile = Channel_List[i];
                        cls_Tools.Close_Chrome();
                        Channel_Intialize(cls_Glb_Varibales.Sender_Mobile);
                    }
                    // The returned task is not awaited, so the loop moves on at once and the
                    // batches queue on threadLock inside Multi_Channel_Sender. The message box
                    // appears as each batch task ends.
                    StartSendingMultiMessagesAsync(Channel_Round).ContinueWith(t =>
                    {
                        MessageBox.Show("finish round");
                    });
                    Start_Next = true;
                    Rows_Left -= Channel_Round;
                    // Once the last rows are handed out, no further channel gets a batch.
                    if (!Ch_Round) break;
                }
            } while (Ch_Round);
        }
        /// <summary>
        /// Runs Multi_Channel_Sender on a thread-pool task and returns that task so callers can
        /// attach continuations.
        /// </summary>
        private Task StartSendingMultiMessagesAsync(int Channel_Round)
        {
            return Task.Factory.StartNew(() => Multi_Channel_Sender(Channel_Round));
        }

        /// <summary>
        /// Raised by the messenger for each message it finishes. Every Round_numbers messages the
        /// chunk is saved and the list cleared, so the grid and store are updated during long runs
        /// and not only at the end.
        /// </summary>
        private void Messenger_MessageProcessed(object sender, MessageEventArgs e)
        {
            processedMessages.Add(e.Message);
            // Saving happens only when the count exactly equals Round_numbers. With Round_numbers
            // at 0 or below this never matches, because the count is at least 1 after the Add, and
            // all saving is left to the send continuation.
            if (processedMessages.Count == sett.Round_numbers)
            {
                SaveAndRefresh(processedMessages);
            }
        }
        /// <summary>
        /// Passes the processed messages, the grid and the caption flag to transcls for saving,
        /// then refreshes the summary; an empty list does nothing.
        /// </summary>
        private void SaveAndRefresh(List<Message> Procmessages)
        {
            // The messages are taken out of the shared list before saving, so a second caller
            // does not save them again.
            List<Message> taken = Procmessages.ToList();
            Procmessages.Clear();
            if (taken.Count < 1) return;
            transcls.Save_Transaction(transcls, taken, DG, chkCaption.Checked);
            Set_Summary();
        }
        /// <summary>
        /// Adds one attachment-only message per non-empty Col_Filepath row in DGFiles for the
        /// current recipient, with empty text and an empty name in the metadata.
        /// </summary>
        private void AddAttachedDataGridFiles(List<Message> messages, cls_Processing proc1, DataGridViewRow row)
        {
            if (DGFiles.Rows.Count < 1) return;
            string Fpath = "";
            foreach (DataGridViewRow Frow in DGFiles.Rows)
            {
                Fpath = Cls_Nullable.String_Value(Frow.Cells["Col_Filepath"].Value);
                if (!string.IsNullOrEmpty(Fpath)) messages.Add(new Message(proc.mobile_number, "", Fpath) { MetaData = new MessageEvroToExtraInfo(proc.Processing_ID, row.Index, "") });
            }
        }
        /// <summary>
        /// Works like the overload above, but each attachment carries the given text and caption
        /// flag, so the text travels with the file rather than as a separate message.
        /// </summary>
        private void AddAttachedDataGridFiles(List<Message> messages, cls_Processing proc1, DataGridViewRow row, string message, bool caption)
        {
            if (DGFiles.Rows.Count < 1) return;
            string Fpath = "";
            foreach (DataGridViewRow Frow in DGFiles.Rows)
            {
                Fpath = Cls_Nullable.String_Value(Frow.Cells["Col_Filepath"].Value);
                if (!string.IsNullOrEmpty(Fpath)) messages.Add(new Message(proc.mobile_number, message, caption, Fpath) { MetaData = new MessageEvroToExtraInfo(proc.Processing_ID, row.Index, "") });
            }
        }
        /// <summary>
        /// Returns true at the first DGFiles row with a non-empty path; unlike IsCaption_Message,
        /// it does not check whether the file exists.
        /// </summary>
        private bool CheckAttachedDataGridFiles()
        {
            bool Flag = false;
            if (DGFiles.Rows.Count < 1) return false;
            else
            {
                string Fpath = "";
                foreach (DataGridViewRow Frow in DGFiles.Rows)
                {
                    Fpath = Cls_Nullable.String_Value(Frow.Cells["Col_Filepath"].Value);
                    if (!string.IsNullOrEmpty(Fpath)) return true;
                }
                return Flag;
            }
        }
        /// <summary>
        /// Adds attachment-only messages from the nine fixed attachment boxes in order 1 to 9.
        /// Blank or whitespace-only boxes are skipped; non-blank text is passed on untrimmed.
        /// </summary>
        private void AddAttachedFiles(List<Message> messages, cls_Processing proc1, DataGridViewRow row)
        {
            if (!string.IsNullOrEmpty(txtAttachment.Text.Trim())) messages.Add(new Message(proc.mobile_number, "", txtAttachment.Text) { MetaData = new MessageEvroToExtraInfo(proc.Processing_ID, row.Index, "") });
            if (!string.IsNullOrEmpty(txtAttachment2.Text.Trim())) messages.Add(new Message(proc.mobile_number, "", txtAttachment2.Text) { MetaData = new MessageEvroToExtraInfo(proc.Processing_ID, row.Index, "") });
            if (!string.IsNullOrEmpty(txtAttachment3.Text.Trim())) messages.Add(new Message(proc.mobile_number, "", txtAttachment3.Text) { MetaData = new MessageEvroToExtraInfo(proc.Processing_ID, row.Index, "") });
            if (!string.IsNullOrEmpty(txtAttachment4.Text.Trim())) messages.Add(new Message(proc.mobile_number, "", txtAttachment4.Text) { MetaData = new MessageEvroToExtraInfo(proc.Processing_ID, row.Index, "") });
            if (!string.IsNullOrEmpty(txtAttachment5.Text.Trim())) messages.Add(new Message(proc.mobile_number, "", txtAttachment5.Text) { MetaData = new MessageEvroToExtraInfo(proc.Processing_ID, row.Index, "") });
            if (!string.IsNullOrEmpty(txtAttachment6.Text.Trim())) messages.Add(new Message(proc.mobile_number, "", txtAttachment6.Text) { MetaData = new MessageEvroToExtraInfo(proc.Processing_ID, row.Index, "") });
            if (!string.IsNullOrEmpty(txtAttachment7.Text.Trim())) messages.Add(new Message(proc.mobile_number, "", txtAttachment7.Text) { MetaData = new MessageEvroToExtraInfo(proc.Processing_ID, row.Index, "") });
            if (!string.IsNullOrEmpty(txtAttachment8.Text.Trim())) messages.Add(new Message(proc.mobile_number, "", txtAttachment8.Text) { MetaData = new MessageEvroToExtraInfo(proc.Processing_ID, row.Index, "") });
            if (!string.IsNullOrEmpty(txtAttachment9.Text.Trim())) messages.Add(new Message(proc.mobile_number, "", txtAttachment9.Text) { MetaData = new MessageEvroToExtraInfo(proc.Processing_ID, row.Index, "") });
        }
        /// <summary>
        /// Returns true only when exactly one listed path exists on disk. Three rows with two
        /// missing files count 1 and return true; zero, or two or more existing files, return
        /// false.
        /// </summary>
        private bool IsCaption_Message()
        {
            int Files = 0;
            string Fpath = "";
            foreach (DataGridViewRow Frow in DGFiles.Rows)
            {
                Fpath = Cls_Nullable.String_Value(Frow.Cells["Col_Filepath"].Value);
                if (!string.IsNullOrEmpty(Fpath))
                    if (System.IO.File.Exists(Fpath)) Files++;
            }
            if (Files == 1) return true;
            else return false;
        }
        /// <summary>
        /// Marks blocked numbers in the grid, then rebinds the grid from proc.get_All and applies
        /// the status colours again to the new rows.
        /// </summary>
        private void Check_Blocked()
        {
            blocked.Check_DataGrid_Blocked(DG, null);
            DG.DataSource = proc.get_All(null);
            proc.Set_Grid_Cell_Colers(DG);
        }
        /// <summary>
        /// Returns false when the first message box holds any of the tags [Name] or [Val1] to
        /// [Val5]. Matching is case-sensitive and only txtMsg01 is checked.
        /// </summary>
        private bool Is_Normal_Message()
        {
            bool flag = true;
            if (txtMsg01.Text.Contains("[Name]") || txtMsg01.Text.Contains("[Val1]") ||
                txtMsg01.Text.Contains("[Val2]") || txtMsg01.Text.Contains("[Val3]") ||
                txtMsg01.Text.Contains("[Val4]") || txtMsg01.Text.Contains("[Val5]")) return false;
            else return flag;
        }
        /// <summary>
        /// Runs before sending. The time window is checked first and the registration call last;
        /// the first check that fails shows its message and returns false.
        /// </summary>
        private bool Is_Valid()
        {
            bool flag = true;
            // With non-stop off, only hours are compared. A start of 9:30 and an end of 17:00
            // allows 9:00 through 16:59, because minutes are ignored on both ends.
            if (chkNonStop.Checked == false)
            {
                if (DateTime.Now.Hour < sett.Start_Time.Hour)
                {
                    // The time-window notice goes to lblNotes rather than to a dialog.
                    lblNotes.Text = "Sending time must be betwwen: " + sett.Start_Time.ToString("hh tt") + " And: " + sett.End_Time.ToString("hh tt");
                    return false;
                }
                else if (DateTime.Now.Hour >= sett.End_Time.Hour)
                {
                    lblNotes.Text = "Sending time must be betwwen: " + sett.Start_Time.ToString("hh tt") + " And: " + sett.End_Time.ToString("hh tt");
                    return false;
                }
            }
            if (DG.Rows.Count < 1)
            {
                MessageBox.Show("No data \n لايوجد هناك بيانات ", "Error خطأ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (!Check_Pending())
            {
                MessageBox.Show("No pending numbers \n ليس هناك أرقام في قائمة الإنتظار ", "Error خطأ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (!Check_Message())
            {
                MessageBox.Show("Enter message or choose attached \n أدخل نص الرسالة أو اختر مرفق", "Error خطأ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtMsg01.Focus();
                return false;
            }
            else if (!cls_Tools.CheckForInternetConnection())
            {
                MessageBox.Show("Check your internet connection \n تأكد من اتصالك بالانترنت", "Error خطأ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else
            {
                // Non-demo installs need Is_Registered_API to return 1; any other result blocks
                // sending.
                if (!cls_Glb_Varibales.EvroTo_Demo)
                {
                    if (Cls_Regestration.Is_Registered_API(cls_Glb_Varibales.UserName, cls_Glb_Varibales.UserPassword) != 1)
                    {
                        MessageBox.Show("Check your account with vendor \n تأكد من حسابك لدى المورد", "Error خطأ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }

                }
                // Demo installs are checked by Check_Sending_Demo instead.
                if (cls_Glb_Varibales.EvroTo_Demo)
                {
                    if (!Check_Sending_Demo()) return false;
                }
            }
            return flag;
        }
        /// <summary>
        /// A lighter check used when getting ready: it needs only grid rows and connectivity, with
        /// no time window, content or registration check.
        /// </summary>
        private bool Is_Valid_GetReady()
        {
            bool flag = true;
            if (DG.Rows.Count < 1)
            {
                MessageBox.Show("No data \n لايوجد هناك بيانات ", "Error خطأ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (!cls_Tools.CheckForInternetConnection())
            {
                MessageBox.Show("Check your internet connection \n تأكد من اتصالك بالانترنت", "Error خطأ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return flag;
        }
        /// <summary>
        /// Passes when any of the ten message boxes holds non-whitespace text or DGFiles lists at
        /// least one path. The txtAttachment boxes are not looked at here.
        /// </summary>
        private bool Check_Message()
        {
            bool flag = true;
            bool msg = false;
            bool attach = false;

            if (txtMsg01.Text.Trim().Length > 0 || txtMsg02.Text.Trim().Length > 0 ||
                txtMsg03.Text.Trim().Length > 0 ||
                txtMsg04.Text.Trim().Length > 0 ||
                txtMsg05.Text.Trim().Length > 0 ||
                txtMsg06.Text.Trim().Length > 0 ||
                txtMsg07.Text.Trim().Length > 0 ||
                txtMsg08.Text.Trim().Length > 0 ||
                txtMsg09.Text.Trim().Length > 0 || txtMsg10.Text.Trim().Length > 0) msg = true;
            if (CheckAttachedDataGridFiles()) attach = true;
            if (!msg && !attach) flag = false;
            return flag;
        }
        /// <summary>
        /// If the first box is blank, copies the first non-blank box from 2 to 10 into it,
        /// untrimmed. Multi_Channel_Sender adds text only when txtMsg01 is non-empty, so this lets
        /// text typed only in a later box still be sent.
        /// </summary>
        private void Check_First_Message()
        {
            if (txtMsg01.Text.Trim().Length < 1)
            {
                if (txtMsg02.Text.Trim().Length > 0) txtMsg01.Text = txtMsg02.Text;
                else if (txtMsg03.Text.Trim().Length > 0) txtMsg01.Text = txtMsg03.Text;
                else if (txtMsg04.Text.Trim().Length > 0) txtMsg01.Text = txtMsg04.Text;
                else if (txtMsg05.Text.Trim().Length > 0) txtMsg01.Text = txtMsg05.Text;
                else if (txtMsg06.Text.Trim().Length > 0) txtMsg01.Text = txtMsg06.Text;
                else if (txtMsg07.Text.Trim().Length > 0) txtMsg01.Text = txtMsg07.Text;
                else if (txtMsg08.Text.Trim().Length > 0) txtMsg01.Text = txtMsg08.Text;
                else if (txtMsg09.Text.Trim().Length > 0) txtMsg01.Text = txtMsg09.Text;
                else if (txtMsg10.Text.Trim().Length > 0) txtMsg01.Text = txtMsg10.Text;
            }
        }
        /// <summary>
        /// Returns true at the first grid row with status 2.
        /// </summary>
        private bool Check_Pending()
        {
            bool flag = false;
            foreach (DataGridViewRow row in DG.Rows)
                if (Cls_Nullable.Int_Value(row.Cells["Col_Status_ID"].Value) == 2) return true;
            return flag;
        }


        /// <summary>
        /// Sends the list through Cls_Whatsapp with the configured sender and delay, then saves and
        /// refreshes the same way SaveAndRefresh does; an empty list returns at once.
        /// </summary>
        private void Finishing_Message(List<Message> messages)
        {
            if (messages.Count < 1) return;
            Cls_Whatsapp.Send_Message(sett.Sender_Mobile, messages, "", sett.Delay_Seconds);
            transcls.Save_Transaction(transcls, messages, DG, chkCaption.Checked);
            Set_Summary();
        }
        //--------------------------------------------------------------------
        private void btnTools_Click(object sender, EventArgs e)
        {
            // The menu opens just under the button's lower-left corner: point (0, Height) in
            // button coordinates, converted to screen coordinates.
            Point ptLowerLeft = new Point(0, btnTools.Height);
            ptLowerLeft = btnTools.PointToScreen(ptLowerLeft);
            MenuTools.Show(ptLowerLeft);
        }
        private void btnGroups_Click(object sender, EventArgs e)
        {
        }
        private void btnBlocked_Click(object sender, EventArgs e)
        {
        }
        private void btnNumberBook_Click(object sender, EventArgs e)
        {
        }
        private void btnImport_Click(object sender, EventArgs e)
        {
            Point ptLowerLeft = new Point(0, btnImport.Height);
            ptLowerLeft = btnImport.PointToScreen(ptLowerLeft);
            Menu_Import.Show(ptLowerLeft);
        }
        private void cmdClear_Click(object sender, EventArgs e)
        {
            Point ptLowerLeft = new Point(0, cmdClear.Height);
            ptLowerLeft = cmdClear.PointToScreen(ptLowerLeft);
            Menu_Clear.Show(ptLowerLeft);
        }
        private void MnuImport_Click(object sender, EventArgs e)
        {
            frmImport frm = new frmImport();
            frm.Icon = this.Icon;
            frm.txtCountryCode.Text = sett.Country_Code.ToString();
            frm.ShowDialog();
            // After the import dialog closes, the grid is rebound from the store and the row count
            // refreshed so the new numbers appear.
            DG.DataSource = proc.get_All(null);
            lblRowCount.Text = DG.Rows.Count.ToString();
        }
        private void MnuImportFromGroup_Click(object sender, EventArgs e)
        {
            FrmGroupsList frm = new FrmGroupsList();
            frm.Icon = this.Icon;
            frm.ShowDialog();
            DG.DataSource = proc.get_All(null);
            lblRowCount.Text = DG.Rows.Count.ToString();
        }
        private void btnExport_Click(object sender, EventArgs e)
        {
            Point ptLowerLeft = new Point(0, btnExport.Height);
            ptLowerLeft = btnExport.PointToScreen(ptLowerLeft);
            MenuExport.Show(ptLowerLeft);
        }

        private void DG_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The delete icon column acts as a per-row delete. The grid is reloaded from the store
            // only when proc.Delete reports that the row was removed there.
            if (e.ColumnIndex == Col_Del.Index)
            {
                int ProcessingID = Cls_Nullable.Int_Value(DG.CurrentRow.Cells["Col_Processing_ID"].Value);
                if (proc.Delete(ProcessingID, null))
                {
                    Set_DataGrid();
                }
            }
        }
        private void toolStripMenuItemRmoveAll_Click(object sender, EventArgs e)
        {
            try
            {
                // The confirmation defaults to No (Button2), so pressing Enter by accident does
                // not remove the list.
                string Mes = "Are you sure to remove All list .. هل أنت متأكد من حذف القائمة كاملة ";
                DialogResult dlg = MessageBox.Show(Mes, "Remove حذف", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dlg == DialogResult.Yes)
                {
                    if (proc.DeleteAll(null))
                    {
                        DG.DataSource = proc.get_All(null);
                        lblRowCount.Text = DG.Rows.Count.ToString();
                        Set_Summary();
                    }
                }
            }
            catch (Exception s)
            {
                // Errors are written to the error file along with the method name and are not
                // shown to the user.
                cls_Tools.AddToErrorTXTFile(s.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
        private void toolStripMenuIRemoveSuccess_Click(object sender, EventArgs e)
        {
            try
            {
                string Mes = "Are you sure to remove All successful list .. هل أنت متأكد من حذف القائمة الناجحة ";
                DialogResult dlg = MessageBox.Show(Mes, "Remove حذف", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dlg == DialogResult.Yes)
                {
                    // Removes status 1 rows; after rebinding, the row colours are applied again.
                    if (proc.DeleteStatus(1, null))
                    {
                        DG.DataSource = proc.get_All(null);
                        lblRowCount.Text = DG.Rows.Count.ToString();
                        proc.Set_Grid_Cell_Colers(DG);
                        Set_Summary();
                    }
                }
            }
            catch (Exception s)
            {
                cls_Tools.AddToErrorTXTFile(s.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
        private void toolStripMenuItemRemoveFailed_Click(object sender, EventArgs e)
        {
            try
            {
                string Mes = "Are you sure to remove All faild list .. هل أنت متأكد من حذف القائمة الغير ناجحة ";
                DialogResult dlg = MessageBox.Show(Mes, "Remove حذف", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dlg == DialogResult.Yes)
                {
                    // The failed option removes status 3 rows.
                    if (proc.DeleteStatus(3, null))
                    {
                        DG.DataSource = proc.get_All(null);
                        lblRowCount.Text = DG.Rows.Count.ToString();
                        proc.Set_Grid_Cell_Colers(DG);
                        Set_Summary();
                    }
                }
            }
            catch (Exception s)
            {
                cls_Tools.AddToErrorTXTFile(s.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void toolStripMenuIExportSuccessfully_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                // The time parts are not zero-padded and commas stand in for colons, so 9:07:02
                // becomes 9,7,2 in the suggested name.
                saveFileDialog1.FileName = "GO Success " + DateTime.Now.Day.ToString() + "-" +
                    DateTime.Now.Month.ToString() + "-" + DateTime.Now.Year.ToString() + " "
                    + DateTime.Now.Hour.ToString() + "," + DateTime.Now.Minute.ToString() + "," +
                    DateTime.Now.Second.ToString() + ".xls";
                saveFileDialog1.Filter = "Excel Files|*.xls;*.xlsx";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    Cursor = Cursors.WaitCursor;
                    DataTable dt = new DataTable();
                    // get_data takes a filter condition on Processing.Status_ID; status 1 rows are
                    // exported here.
                    dt = proc.get_data("Processing.Status_ID =1", null);
                    // When no rows match, nothing is written or opened, but the cursor and
                    // progress bar are still reset.
                    if (dt.Rows.Count > 0)
                    {
                        Cls_Export.ExportToExcel(dt, pB, saveFileDialog1.FileName);
                        // Opens the saved file with the program Windows associates with it.
                        System.Diagnostics.Process.Start(saveFileDialog1.FileName);
                    }
                    pB.Value = 0;
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception s)
            {
                cls_Tools.AddToErrorTXTFile(s.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
        private void toolStripMenuItemExportFaild_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.FileName = "GO Failed " + DateTime.Now.Day.ToString() + "-" +
                    DateTime.Now.Month.ToString() + "-" + DateTime.Now.Year.ToString() + " "
                    + DateTime.Now.Hour.ToString() + "," + DateTime.Now.Minute.ToString() + "," +
                    DateTime.Now.Second.ToString() + ".xls";
                saveFileDialog1.Filter = "Excel Files|*.xls;*.xlsx";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    Cursor = Cursors.WaitCursor;
                    DataTable dt = new DataTable();
                    // Exports status 3 rows.
                    dt = proc.get_data("Processing.Status_ID =3", null);
                    if (dt.Rows.Count > 0)
                    {
                        Cls_Export.ExportToExcel(dt, pB, saveFileDialog1.FileName);
                        System.Diagnostics.Process.Start(saveFileDialog1.FileName);
                    }
                    pB.Value = 0;
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception s)
            {
                cls_Tools.AddToErrorTXTFile(s.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
        private void toolStripMenuItemExportAll_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.FileName = "GO All " + DateTime.Now.Day.ToString() + "-" +
                    DateTime.Now.Month.ToString() + "-" + DateTime.Now.Year.ToString() + " "
                    + DateTime.Now.Hour.ToString() + "," + DateTime.Now.Minute.ToString() + "," +
                    DateTime.Now.Second.ToString() + ".xls";
                saveFileDialog1.Filter = "Excel Files|*.xls;*.xlsx";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    Cursor = Cursors.WaitCursor;
                    DataTable dt = new DataTable();
                    // Exports every row, whatever its status.
                    dt = proc.get_All(null);
                    if (dt.Rows.Count > 0)
                    {
                        Cls_Export.ExportToExcel(dt, pB, saveFileDialog1.FileName);
                        System.Diagnostics.Process.Start(saveFileDialog1.FileName);
                    }
                    pB.Value = 0;
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception s)
            {
                cls_Tools.AddToErrorTXTFile(s.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void ToolStripMenuBlocked_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.FileName = "GO Blocked " + DateTime.Now.Day.ToString() + "-" +
                    DateTime.Now.Month.ToString() + "-" + DateTime.Now.Year.ToString() + " "
                    + DateTime.Now.Hour.ToString() + "," + DateTime.Now.Minute.ToString() + "," +
                    DateTime.Now.Second.ToString() + ".xls";
                saveFileDialog1.Filter = "Excel Files|*.xls;*.xlsx";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    Cursor = Cursors.WaitCursor;
                    DataTable dt = new DataTable();
                    // Exports status 4 rows.
                    dt = proc.get_data("Processing.Status_ID =4", null);
                    if (dt.Rows.Count > 0)
                    {
                        Cls_Export.ExportToExcel(dt, pB, saveFileDialog1.FileName);
                        System.Diagnostics.Process.Start(saveFileDialog1.FileName);
                    }
                    pB.Value = 0;
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception s)
            {
                cls_Tools.AddToErrorTXTFile(s.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
        private void lstField_DoubleClick(object sender, EventArgs e)
        {
            // Wraps the selected field in brackets, so Name becomes [Name], and pastes it into the
            // last focused message box; these are the tags Is_Normal_Message looks for.
            if (focusedTextbox != null && lstField.SelectedItem != null)
                focusedTextbox.Paste("[" + lstField.SelectedItem.ToString() + "]");
        }
        private void txtClientMessage_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+S runs the save link handler, passing null for both sender and arguments.
            if (e.KeyCode == Keys.S && e.Control)
            {
                linkLabelSave_LinkClicked(null, null);

            }
        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Clears only the first attachment box.
            txtAttachment.Text = string.Empty;
        }
        private void btnStop_Click(object sender, EventArgs e)
        {
            // Clearing isRunning and stopping the messenger come before the summary refresh and
            // the store update through Set_Old_Pending_Faild; the controls are then restored.
            isRunning = false;
            messenger.Stop();
            Set_Summary();
            proc.Set_Old_Pending_Faild(null);
            Show_Hide(false);
            // The Pause button's text is its state, so a stop made while paused resets it and the
            // next run starts with Pause showing.
            if (btnPause.Text == "Resume")
            {
                btnPause.Text = "Pause";
                btnPause.Image = EvroTo.Properties.Resources.Pause32;
            }
        }
        private void btnPause_Click(object sender, EventArgs e)
        {
            // The text "Pause" means sending is running, so a click pauses it and the button
            // switches to Resume.
            if (btnPause.Text == "Pause")
            {
                messenger.Pause();
                btnPause.Text = "Resume";
                btnPause.Image = EvroTo.Properties.Resources.Resume32;
            }
            else
            {
                messenger.Resume();
                btnPause.Text = "Pause";
                btnPause.Image = EvroTo.Properties.Resources.Pause32;
            }
        }
        /// <summary>
        /// Toggles controls between the running and idle states. Each change is queued with
        /// BeginInvoke so worker threads such as the send continuation can call this. Nothing
        /// happens before the form's handle exists, because BeginInvoke needs one.
        /// </summary>
        private void Show_Hide(bool start)
        {
            if (IsHandleCreated)
            {
                btnStart.BeginInvoke(new Action(() => { btnStart.Enabled = !start; }));
                btnGetReady.BeginInvoke(new Action(() => { btnGetReady.Enabled = !start; }));
                btnPause.BeginInvoke(new Action(() => { btnPause.Enabled = start; }));
                btnStop.BeginInvoke(new Action(() => { btnStop.Enabled = start; }));
                // In demo builds the contacts, filter, groups, auto-reply, channels and sync
                // buttons are left unchanged here.
                if (!cls_Glb_Varibales.EvroTo_Demo)
                {
                    btnContacts.BeginInvoke(new Action(() => { btnContacts.Enabled = !start; }));
                    btnFilter.BeginInvoke(new Action(() => { btnFilter.Enabled = !start; }));
                    btnWPGroups.BeginInvoke(new Action(() => { btnWPGroups.Enabled = !start; }));
                    btnAutoReply.BeginInvoke(new Action(() => { btnAutoReply.Enabled = !start; }));
                    btnChannels.BeginInvoke(new Action(() => { btnChannels.Enabled = !start; }));
                    cmdSync.BeginInvoke(new Action(() => { cmdSync.Enabled = !start; }));
                }
                btnReload.BeginInvoke(new Action(() => { btnReload.Enabled = !start; }));
                panel1.BeginInvoke(new Action(() => { panel1.Enabled = !start; }));
                chkMultiSender1.BeginInvoke(new Action(() => { chkMultiSender1.Enabled = !start; }));
                grbMultiSender.BeginInvoke(new Action(() => { grbMultiSender.Enabled = !start; }));
                tabControl1.BeginInvoke(new Action(() => { tabControl1.Enabled = !start; }));
            }
        }
    }
}
