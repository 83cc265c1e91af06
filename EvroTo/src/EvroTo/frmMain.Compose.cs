/*
 * Handles part of the main form: digit-only input filters, wrapping selected message text in
 * formatting markers, mapping numbers to the ten message boxes, importing numbers from the
 * clipboard, trimming the queue grid around the current row, and a "get ready" pass that sends "."
 * to every queued number through the shared messenger. Every change to the queue reloads DG from
 * proc.get_All and then refreshes the row-count label; deletions also refresh cell colours and the
 * summary. The get-ready pass collects processed messages in the shared processedMessages list. It
 * saves them in batches of sett.Round_numbers from the messenger event and saves whatever remains
 * when the send task completes. In the demo edition, Check_Demo disables several buttons and
 * Check_Sending_Demo refuses a send that would push today's count past the daily limit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Message = WhatsAppLib.Message;
using MessageButton = WhatsAppLib.MessageButton;
using Messenger = WhatsAppLib.Messenger;
using MessageEventArgs = WhatsAppLib.MessageEventArgs;
using MessageEventHandler = WhatsAppLib.MessageEventHandler;
using EvroTo.App_Code;
using EvroTo.Properties;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;




namespace EvroTo
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Hands the key and the allowed digit set to cls_Tools.KeyCheck; the Leave handler below
        /// still corrects values that end up too small.
        /// </summary>
        private void txtMultiCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            cls_Tools.KeyCheck(e, "0123456789");
        }

        private void txtMultiCount_Leave(object sender, EventArgs e)
        {
            // A value that Int_Value reads as below 10 is replaced by 500, not raised to 10; for
            // example "7" becomes "500" while "10" stays.
            if (Cls_Nullable.Int_Value(txtMultiCount.Text) < 10) txtMultiCount.Text = "500";
        }
        /// <summary>
        /// Only disables controls and never re-enables them, so the demo restrictions hold for the
        /// life of the form once applied.
        /// </summary>
        private void Check_Demo()
        {
            if (cls_Glb_Varibales.EvroTo_Demo)
            {
                btnFilter.Enabled = false;
                btnContacts.Enabled = false;
                btnWPGroups.Enabled = false;
                btnChannels.Enabled = false;
                btnAutoReply.Enabled = false;
                cmdSync.Enabled = false;
            }
        }

        /// <summary>
        /// Returns false when the send is refused and also when any exception occurs, so a failing
        /// query blocks sending as well.
        /// </summary>
        private bool Check_Sending_Demo()
        {
            bool _ret = true;
            try
            {
                // Today is matched by comparing the year, month and day of G_Date separately with
                // the local clock; count(1) without GROUP BY always yields one row, giving 0 on a
                // day with no transactions.
                string strQuery = "select count(1)  from transactions where  year(G_Date) = " + DateTime.Now.Year.ToString()
                        + " and month(G_Date) = " + DateTime.Now.Month.ToString() + " and day(G_Date)= " + DateTime.Now.Day.ToString();
                dtR = cls_DB.Get_Ole_DataTable(strQuery, null);
                // Guards an empty result and converts the scalar count through Int_DBValue.
                int int_sent = dtR.Rows.Count > 0 ? Cls_Nullable.Int_DBValue(dtR.Rows[0][0]) : 0;
                // Adds the whole queue to what was already sent today; for example 420 sent plus
                // 100 queued is 520, which exceeds a limit of 500 and blocks the send. The test is
                // strictly greater, so landing exactly on the limit is allowed.
                if (int_sent + DG.Rows.Count > cls_Glb_Varibales.EvroTo_Demo_Daily_Limit)
                {
                    MessageBox.Show("You have sent لقد قمت بإرسال : " + int_sent.ToString() + "\n الإصدار التجريبي يسمح بإرسال 500 رسالة كحد أقصى في اليوم الواحد\n Demo version can send 500 daily limit ", "Error خطأ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    MessageBox.Show("لتفعيل الإشتراك يمكنكم التواصل مع المورد\n For activation kindly contact the vendor", "Note ملاحظة", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;               
                } 
            }
            catch (Exception ex) { _ret = false; cls_Tools.AddToErrorTXTFile(ex.ToString(), MethodBase.GetCurrentMethod().Name); }

            return _ret;
        }

        private void txtRndMin_KeyPress(object sender, KeyPressEventArgs e)
        {
            cls_Tools.KeyCheck(e, "0123456789");
        }

        private void txtRndCount_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) SendKeys.SendWait("{TAB}");
        }

        /// <summary>
        /// Swap channel is switched off whenever Check_Multi fails; when Check_Multi succeeds, this
        /// handler does not re-enable it.
        /// </summary>
        private void chkMaxNumber_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!Check_Multi())
                {
                    chkSwapChannel.Enabled = false;
                    chkSwapChannel.Checked = false;
                }
                if (chkMaxNumber.Checked)
                    grpStopSys.Enabled = true;
                else
                {
                    // Unchecking stops timerwait and clears Ch_Round before the stop group is
                    // blanked and disabled.
                    timerwait.Stop();
                    Ch_Round = false;
                    grpStopSys.Text = "";
                    grpStopSys.Enabled = false;
                }
            }
            catch (Exception ex) { cls_Tools.AddToErrorTXTFile(ex.ToString(), MethodBase.GetCurrentMethod().Name); }
        }

        /// <summary>
        /// Deletes from the selected row back toward the start, after a confirmation whose default
        /// button is No. A missing current row throws, and the exception message is shown to the
        /// user rather than logged.
        /// </summary>
        private void toolStripMenueRemoveUpToFirst_Click(object sender, EventArgs e)
        {
            try
            {
                int proc_id = Cls_Nullable.Int_Value(DG.CurrentRow.Cells["Col_Processing_ID"].Value);
                string notifytxt = "Are you sure to remove Up To First .. هل أنت متأكد من الحذف من الموضع الحالي وحتى البداية ";
                DialogResult res = MessageBox.Show(notifytxt, "Remove حذف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (res == System.Windows.Forms.DialogResult.Yes)
                {
                    // The false flag selects the direction toward the first row, and the grid is
                    // reloaded only when Delete reports success.
                    if (proc.Delete(proc_id, false, null))
                    {
                        DG.DataSource = proc.get_All(null);
                        lblRowCount.Text = DG.Rows.Count.ToString();
                        proc.Set_Grid_Cell_Colers(DG);
                        Set_Summary();
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Mirrors the handler above but passes true to Delete, which removes from the selected row
        /// through the end of the queue.
        /// </summary>
        private void toolStripMenueRemoveUpToLast_Click(object sender, EventArgs e)
        {
            try
            {
                int proc_id = Cls_Nullable.Int_Value(DG.CurrentRow.Cells["Col_Processing_ID"].Value);
                string notifytxt = "Are you sure to remove Up To End .. هل أنت متأكد من الحذف من الموضع الحالي وحتى النهاية ";
                DialogResult res = MessageBox.Show(notifytxt, "Remove حذف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (res == System.Windows.Forms.DialogResult.Yes)
                {
                    // True selects the direction toward the last row; the grid is refreshed only
                    // when Delete succeeds.
                    if (proc.Delete(proc_id, true, null))
                    {
                        DG.DataSource = proc.get_All(null);
                        lblRowCount.Text = DG.Rows.Count.ToString();
                        proc.Set_Grid_Cell_Colers(DG);
                        Set_Summary();
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void btnButtons_Click(object sender, EventArgs e)
        {
            frm_Buttons fr = new frm_Buttons();
            fr.Icon = this.Icon;
            fr.ShowDialog();
            // Runs only after the modal dialog closes, so it sees whatever the dialog changed.
            Test_Buttons();
        }

        private void btnBold_Click(object sender, EventArgs e)
        {
            try { 
                // Wraps the trimmed selection in asterisks. Surrounding spaces are lost, so "word
                // " becomes "*word*", and an empty selection inserts "**". If focusedTextbox is
                // null, the exception is logged rather than shown.
                focusedTextbox.SelectedText = "*" + focusedTextbox.SelectedText.Trim() + "*"; }
            catch (Exception ex) { cls_Tools.AddToErrorTXTFile(ex.ToString(), MethodBase.GetCurrentMethod().Name); }
        }

        private void btnItalic_Click(object sender, EventArgs e)
        {
            try { 
                // Same as bold, but the selection is wrapped in underscores.
                focusedTextbox.SelectedText = "_" + focusedTextbox.SelectedText.Trim() + "_"; }
            catch (Exception ex) { cls_Tools.AddToErrorTXTFile(ex.ToString(), MethodBase.GetCurrentMethod().Name); }
        }

        private void btnStrikeout_Click(object sender, EventArgs e)
        {
            try { 
                // Same as bold, but the selection is wrapped in tildes.
                focusedTextbox.SelectedText = "~" + focusedTextbox.SelectedText.Trim() + "~"; }
            catch (Exception ex) { cls_Tools.AddToErrorTXTFile(ex.ToString(), MethodBase.GetCurrentMethod().Name); }
        }

        /// <summary>
        /// Maps 1 to 10 onto the message boxes; any other value, including 0 or 11, falls back to
        /// txtMsg01, the same box as case 1.
        /// </summary>
        private TextBox Get_Message_TextBox(int i)
        {
            TextBox txtBox = this.txtMsg01;
            switch (i)
            {
                case 1:
                    txtBox = this.txtMsg01;
                    break;
                case 2:
                    txtBox = this.txtMsg02;
                    break;
                case 3:
                    txtBox = this.txtMsg03;
                    break;
                case 4:
                    txtBox = this.txtMsg04;
                    break;
                case 5:
                    txtBox = this.txtMsg05;
                    break;
                case 6:
                    txtBox = this.txtMsg06;
                    break;
                case 7:
                    txtBox = this.txtMsg07;
                    break;
                case 8:
                    txtBox = this.txtMsg08;
                    break;
                case 9:
                    txtBox = this.txtMsg09;
                    break;
                case 10:
                    txtBox = this.txtMsg10;
                    break;
                default:
                    txtBox = this.txtMsg01;
                    break;
            }
            return txtBox;
        }

        private void MnuImportClipboard_Click(object sender, EventArgs e)
        {
            frmImport fr_Import = new frmImport();
            fr_Import.Icon = this.Icon;
            fr_Import.txtCountryCode.Text = sett.Country_Code.ToString();
            // The clipboard text is placed in the import form's list as is; the country code from
            // settings is given so that frmImport can complete the numbers.
            fr_Import.txtList.Text = Clipboard.GetText();
            fr_Import.QuickImport = true;
            // Opened without blocking. Its import handler is then called directly with null
            // arguments, so the import runs without the user pressing the button.
            fr_Import.Show();
            fr_Import.btnImport_Click(null, null);
            // Reloads only after btnImport_Click has returned, so rows it wrote during that call
            // appear in the grid.
            DG.DataSource = proc.get_All(null);
            lblRowCount.Text = DG.Rows.Count.ToString();
        }

        /// <summary>
        /// Counts the message boxes that are not blank, and text made only of whitespace counts as
        /// empty. The boxes need not be filled in order, so text in 01, 02 and 05 gives 3.
        /// </summary>
        private int MultiMessages()
        {
            int retInt = 0;
            if (txtMsg01.Text.Trim() != "") retInt++;
            if (txtMsg02.Text.Trim() != "") retInt++;
            if (txtMsg03.Text.Trim() != "") retInt++;
            if (txtMsg04.Text.Trim() != "") retInt++;
            if (txtMsg05.Text.Trim() != "") retInt++;
            if (txtMsg06.Text.Trim() != "") retInt++;
            if (txtMsg07.Text.Trim() != "") retInt++;
            if (txtMsg08.Text.Trim() != "") retInt++;
            if (txtMsg09.Text.Trim() != "") retInt++;
            if (txtMsg10.Text.Trim() != "") retInt++;
            return retInt;
        }



        private void btnGetReady_Click(object sender, EventArgs e)
        {
            // Resets the round counter before validation, so every run's status starts from zero
            // even if validation then stops it.
            getreadycount = 0;
            if (!Is_Valid_GetReady()) return;
            Channel_Prepare_Chats();
        }

        /// <summary>
        /// Builds one Message per grid row with "." as its text. Each message carries the
        /// processing ID, row index and contact name in MetaData, so each processed result can be
        /// matched to its grid row. The progress bar tracks only this building loop and is reset
        /// before sending starts.
        /// </summary>
        private void Channel_Prepare_Chats()
        {
            try
            {
                string strMsg;
                List<Message> messages = new List<Message>();
                int i = 0;
                pB.Minimum = 0;
                pB.Value = 0;
                pB.Maximum = DG.Rows.Count;
                foreach (DataGridViewRow row in DG.Rows)
                {
                    strMsg = ".";
                    // Set_Data returns the filled object, and it replaces the shared proc field
                    // for each row; after the loop, proc holds the last row's object.
                    proc = new cls_Processing().Set_Data (row , sett.Country_Code.ToString());
                    messages.Add(new Message(proc.mobile_number, strMsg, null, false, null)
                    {
                        MetaData = new MessageEvroToExtraInfo(proc.Processing_ID, row.Index , proc.mobile_name)
                    });

                    i++;
                    pB.Value++;
                }
              
                pB.Value = 0;
                Show_Hide(true);
              
                // Any running send is stopped first, so this pass starts from an idle messenger.
                if (messenger.isActive) messenger.Stop();
                // Subscribed once, however often Get Ready is pressed.
                messenger.MessageProcessed -= new MessageEventHandler(Messenger_MessageProcessed_GetReady);
                messenger.MessageProcessed += new MessageEventHandler(Messenger_MessageProcessed_GetReady);
                // The timeout comes from the settings in seconds and the gap between messages from
                // numeric_Delay; both are multiplied by 1000 to get milliseconds, so a
                // Delay_Seconds of 30 gives 30000.
                messenger.SendTimeout = sett.Delay_Seconds * 1000;
                // The continuation runs on the window's thread after the whole async send finishes
                // and saves the final partial batch that never reached Round_numbers.
                messenger.StartSendingMessagesAsync(true, (int)numeric_Delay.Value * 1000, messages.ToArray()).ContinueWith(t =>
                      {
                          Show_Hide(false);

                          if (processedMessages.Any())
                          {
                              if (processedMessages.Count <1) return;
                              transcls.Save_Transaction_GetReady(this.processedMessages,DG);
                              // The continuation does not increment getreadycount, so the final
                              // partial batch is saved but not counted as a round.
                              lblStatus.Text = getreadycount.ToString() + "/" + DG.Rows.Count.ToString();
                              processedMessages.Clear();
                          }
                          
                      }, TaskScheduler.FromCurrentSynchronizationContext());
   
              

            }
            catch (Exception ex) { cls_Tools.AddToErrorTXTFile(ex.ToString(), MethodBase.GetCurrentMethod().Name); }
        }

        /// <summary>
        /// Appends each processed message, and saves and clears the list once it reaches
        /// Round_numbers exactly. With Round_numbers 20 and 45 rows, saves happen at 20 and 40, the
        /// status shows "2/45", and the last 5 are saved by the continuation. If Round_numbers is
        /// 0, the equality never holds and everything is saved at the end.
        /// </summary>
        private void Messenger_MessageProcessed_GetReady(object sender, MessageEventArgs e)
        {          
            processedMessages.Add(e.Message);
            if (processedMessages.Count == sett.Round_numbers)
            {
                transcls.Save_Transaction_GetReady(this.processedMessages, DG);               
                getreadycount = getreadycount + 1;
                lblStatus.Text = getreadycount.ToString() + "/" + DG.Rows.Count.ToString();            
                processedMessages.Clear();
            }
        }

        private void chkCaption_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Only validates when the box is being checked. Unchecking it below raises this
                // event again, which returns at once.
                if (!chkCaption.Checked) return;
                // A caption needs exactly one attachment; when IsCaption_Message fails, the box is
                // reverted and the user is told why.
                if (!IsCaption_Message())
                {
                    chkCaption.Checked = false;
                    MessageBox.Show("في حالة ارسال تعليق مع الملف يجب ان يكون المرفق ملف واحد فقط\n To send Caption only one attached file is allowd.");
                }
            }
            catch (Exception ex) { cls_Tools.AddToErrorTXTFile(ex.ToString(), MethodBase.GetCurrentMethod().Name); }
        }

        private void txtMsg01_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallows backslash keystrokes so none can be typed into this box; text pasted into
            // the box does not pass through this handler.
            if (e.KeyChar == '\\')
            {
                e.Handled = true;
            }

        }

        /// <summary>
        /// Turns every line break, "\n" or "\r\n", into Environment.NewLine, "\r\n" on Windows.
        /// </summary>
        private void Message_Adapting()
        {     
            txtMsg01.Text = txtMsg01.Text.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            txtMsg02.Text = txtMsg02.Text.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            txtMsg03.Text = txtMsg03.Text.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            txtMsg04.Text = txtMsg04.Text.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            txtMsg05.Text = txtMsg05.Text.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            txtMsg06.Text = txtMsg06.Text.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            txtMsg07.Text = txtMsg07.Text.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            txtMsg08.Text = txtMsg08.Text.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            txtMsg09.Text = txtMsg09.Text.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            txtMsg10.Text = txtMsg10.Text.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's components container is released only on an explicit dispose, never
            // from a finalizer call with disposing false.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
