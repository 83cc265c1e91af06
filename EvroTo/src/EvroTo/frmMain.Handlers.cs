/*
 * Runs the main screen's handlers for the recipient grid, the ten message variants and their
 * attachments, channel switching and the housekeeping timers. Grid-changing actions follow one
 * path: a confirmation dialog, a call on the shared `proc` instance, then a reload of `DG` from
 * `proc.get_All(null)` and a refresh of the row count and summary. `focusedTextbox` records the
 * last message box that had focus, and both the Repeat button and the emoji helpers read it. Three
 * timers cooperate through `chkRestart`, `chkNonStop` and the `sett` settings object: one restarts
 * the browser session, one stops sending outside the allowed hours, and one checks for updates.
 * Every path that leads to an update or mode switch unchecks `chkRestart`, so the restart timer
 * cannot relaunch sending behind it.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using WhatsAppLib;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Drawing.Imaging;
using EvroTo.App_Code;
using System.Net.NetworkInformation;
using System.Diagnostics;
using Microsoft.Win32;

namespace EvroTo
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Re-activates queued rows after a Yes answer, passing the "f" flag to
        /// `proc.ActivateFailed`. Like every confirmation here, the dialog defaults to No
        /// (Button2), so pressing Enter does not confirm. Any exception is logged to the error text
        /// file and is not shown to the user.
        /// </summary>
        private void toolStripMenuItemActivateFaild_Click(object sender, EventArgs e)
        {
            try
            {
                string msg = "Are you sure to activate All Failed.. هل أنت متأكد من إعادة تفعيل الرسائل الفاشلة ";
                const string title = "Activate تفعيل";

                var resualt = MessageBox.Show(msg, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (resualt == DialogResult.Yes)
                {
                    // The grid, row count and summary are reloaded only when the call reports
                    // success; on false the grid keeps its old contents.
                    if (proc.ActivateFailed(null, "f"))
                    {
                        DG.DataSource = proc.get_All(null);
                        lblRowCount.Text = DG.Rows.Count.ToString();
                        Set_Summary();
                    }
                }
            }
            catch (Exception ex)
            {
                cls_Tools.AddToErrorTXTFile(ex.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Saves all ten message variants when the link is clicked.
        /// </summary>
        private void linkLabelSave_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The event args are null when the handler is called from code, so the link is marked
            // visited only for a real click.
            if (e != null)
                linkLabelSave.Links[linkLabelSave.Links.IndexOf(e.Link)].Visited = true;
            Save_Messages();
             
        }
        /// <summary>
        /// Writes each variant to its own file, message01.txt through message10.txt, in order. If
        /// one write throws, the catch ends the method, so later files are not written: a failure
        /// on message03.txt leaves message04 to message10 unsaved. The error is logged.
        /// </summary>
        private void Save_Messages()
        {
            try
            {
                cls_Tools.Save_Messages("message01.txt", txtMsg01.Text);
                cls_Tools.Save_Messages("message02.txt", txtMsg02.Text);
                cls_Tools.Save_Messages("message03.txt", txtMsg03.Text);
                cls_Tools.Save_Messages("message04.txt", txtMsg04.Text);
                cls_Tools.Save_Messages("message05.txt", txtMsg05.Text);
                cls_Tools.Save_Messages("message06.txt", txtMsg06.Text);
                cls_Tools.Save_Messages("message07.txt", txtMsg07.Text);
                cls_Tools.Save_Messages("message08.txt", txtMsg08.Text);
                cls_Tools.Save_Messages("message09.txt", txtMsg09.Text);
                cls_Tools.Save_Messages("message10.txt", txtMsg10.Text);
            }
            catch (Exception ex) { cls_Tools.AddToErrorTXTFile(ex.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name); }
        }

        /// <summary>
        /// Paints a row number into the row header of each row after the row is drawn.
        /// </summary>
        private void DG_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            var grid = sender as DataGridView;
            // The header shows a 1-based index: row index 0 is painted as "1", index 9 as "10".
            var rowIdx = (e.RowIndex + 1).ToString();

            var centerFormat = new StringFormat()
            {
                // right alignment might actually make more sense for numbers
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };

            // The text box spans only the header column, the row's left edge plus
            // `RowHeadersWidth`, so the number never overlaps data cells.
            var headerBounds = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, grid.RowHeadersWidth, e.RowBounds.Height);
            e.Graphics.DrawString(rowIdx, this.Font, SystemBrushes.ControlText, headerBounds, centerFormat);
        }

        private void btnReport_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Asks for confirmation and then runs the same purge that the restart timer uses;
        /// exceptions are logged.
        /// </summary>
        private void toolStripMenueRemoveLastSent_Click(object sender, EventArgs e)
        {
            try
            {
                string msg = "Are you sure to remove up to last sent .. هل أنت متأكد من حذف الرسائل حتى اخر ارسال ";
                const string title = "Remove حذف";

                var resualt = MessageBox.Show(msg, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (resualt == DialogResult.Yes)
                {
                    RemoveUpToLastSent();
                }
            }
            catch (Exception ex)
            {
                cls_Tools.AddToErrorTXTFile(ex.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Calls `proc.DeleteUpToLastSent` and reloads the grid, row count and summary only when
        /// that call returns true. There is no confirmation here, so callers must ask first or,
        /// like the restart timer, run it on their own.
        /// </summary>
        private void RemoveUpToLastSent()
        {
            if (proc.DeleteUpToLastSent(null))
            {
                DG.DataSource = proc.get_All(null);
                lblRowCount.Text = DG.Rows.Count.ToString();
                Set_Summary();
            }
        }

        /// <summary>
        /// Each Clear button empties only its matching attachment path box; the files are not
        /// touched.
        /// </summary>
        private void btnClear2_Click(object sender, EventArgs e)
        {
            txtAttachment2.Text = string.Empty;
        }

        private void btnClear3_Click(object sender, EventArgs e)
        {
            txtAttachment3.Text = string.Empty;
        }

        private void btnClear4_Click(object sender, EventArgs e)
        {
            txtAttachment4.Text = string.Empty;
        }

        private void btnClear5_Click(object sender, EventArgs e)
        {
            txtAttachment5.Text = string.Empty;
        }

        private void btnClear6_Click(object sender, EventArgs e)
        {
            txtAttachment6.Text = string.Empty;
        }

        private void btnClear7_Click(object sender, EventArgs e)
        {
            txtAttachment7.Text = string.Empty;
        }

        private void btnClear8_Click(object sender, EventArgs e)
        {
            txtAttachment8.Text = string.Empty;
        }

        private void btnClear9_Click(object sender, EventArgs e)
        {
            txtAttachment9.Text = string.Empty;
        }

        /// <summary>
        /// Does the same as the failed-only handler but passes the "a" flag to
        /// `proc.ActivateFailed`.
        /// </summary>
        private void toolStripMenuItemActivateAll_Click(object sender, EventArgs e)
        {
            try
            {
                string msg = "Are you sure to activate All .. هل أنت متأكد من إعادة تفعيل جميع الأرقام ";
                const string title = "Activate تفعيل";

                var resualt = MessageBox.Show(msg, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (resualt == DialogResult.Yes)
                {
                    // As above, the grid and summary are refreshed only when the call returns
                    // true.
                    if (proc.ActivateFailed(null, "a"))
                    {
                        DG.DataSource =  proc.get_All(null);
                        lblRowCount.Text = DG.Rows.Count.ToString();
                        Set_Summary();
                    }
                }
            }
            catch (Exception ex)
            {
                cls_Tools.AddToErrorTXTFile(ex.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Does nothing unless `chkRestart` is ticked. Otherwise it restarts a session only when
        /// `btnStart` is enabled, by killing the browser processes, purging rows through the last
        /// sent one and starting again.
        /// </summary>
        private void timerRestarting_Tick(object sender, EventArgs e)
        {
            if (!chkRestart.Checked) return;
            // `Invoke` needs a window handle, so the tick is skipped until the form's handle
            // exists.
            if (this.IsHandleCreated)        // this == your form
            {
                // The work is marshalled through `btnStart.Invoke`, so the enabled check, the
                // purge and the start call all run on the UI thread.
                btnStart.Invoke(new Action(() =>
                {
                    if (btnStart.Enabled)
                    {
                        // The order matters: the old browser processes are killed before
                        // `btnStart_Click` starts a new session, and the purge runs in between so
                        // that the restarted run reloads a trimmed grid.
                        Close_Chrome();
                        RemoveUpToLastSent();
                        btnStart_Click(null, null);
                    }
                }));
            }
        }

        /// <summary>
        /// Force-kills every driver and browser process by name through a hidden command shell, so
        /// any browser window of that name is closed as well.
        /// </summary>
        private void Close_Chrome()
        {
            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            proc.StartInfo.FileName = "cmd.exe";
            proc.StartInfo.RedirectStandardInput = true;
            proc.StartInfo.RedirectStandardOutput = true;
            proc.StartInfo.CreateNoWindow = true;
            proc.StartInfo.UseShellExecute = false;
            proc.Start();
            // Both commands go into the shell's standard input; `/f` forces termination and `/im`
            // matches by image name.
            proc.StandardInput.WriteLine("taskkill /f /im chromedriver.exe");
            proc.StandardInput.WriteLine("taskkill /f /im chrome.exe");
            proc.StandardInput.Flush();
            // Closing standard input lets the shell reach end of input and exit. Without it,
            // `WaitForExit` would wait forever for more commands.
            proc.StandardInput.Close();
            // The output is read before the wait, so a full pipe cannot hold the shell.
            Console.WriteLine(proc.StandardOutput.ReadToEnd());
            proc.WaitForExit();
            proc.Dispose();
        }

        /// <summary>
        /// Enforces the allowed sending hours unless `chkNonStop` is ticked, which turns the check
        /// off entirely.
        /// </summary>
        private void timerNonStop_Tick(object sender, EventArgs e)
        {

            if (chkNonStop.Checked) return;
            
            // Only the hour parts are compared, so the window runs from the start hour up to, but
            // not including, the end hour. With a start of 9 and an end of 17, 08:59 and 17:00 are
            // both outside the window, while 16:59 is inside. If the end hour is not later than
            // the start hour, every hour counts as outside.
            if (DateTime.Now.Hour < sett.Start_Time.Hour || !(DateTime.Now.Hour < sett.End_Time.Hour))
            {
                if (this.IsHandleCreated)        // this == your form
                {
                    // Sending is stopped on the UI thread only if it is running (`btnStop`
                    // enabled). `Ch_Round` is then cleared. The note label is refreshed on every
                    // tick spent outside the window, whether or not anything was stopped.
                    btnStop.Invoke(new Action(() =>
                    {
                        if (btnStop.Enabled)
                        {
                            btnStop_Click(null, null);
                            Ch_Round = false;
                        }
                    }));

                   
                }
                // The "hh tt" format shows a 12-hour value with AM/PM, for example "09 AM".
                lblNotes.Text = "Sending time must be betwwen: " + sett.Start_Time.ToString("hh tt") + " And: " + sett.End_Time.ToString("hh tt");
            }
        }

        /// <summary>
        /// Checks for updates on each tick and does nothing while there is no internet connection.
        /// `roundButton18` also calls it by hand, with null arguments.
        /// </summary>
        private void timerUpgrad_Tick(object sender, EventArgs e)
        {
            try
            {
                if (!cls_Tools.CheckForInternetConnection()) return;

                if (!cls_Tools.Is_EvroTo_UpToDate())
                {
                    // The order matters. Turning off this timer stops the updater form opening
                    // again on the next tick, and unchecking `chkRestart` stops the restart timer
                    // from starting a send while the update runs. Any running send is stopped
                    // before the update form opens.
                    timerUpgrad.Enabled = false;
                    chkRestart.Checked = false;
                    if (btnStop.Enabled) btnStop_Click(null, null);
                    frmRunUpdate frm = new frmRunUpdate();
                    frm.Icon = this.Icon;
                    frm.Show();
                }
                // In demo mode the application exits as soon as the demo check fails, without
                // confirmation or saving.
                if (cls_Glb_Varibales.EvroTo_Demo)
                    if (!cls_Tools.Is_EvroTo_Demo_Active())
                        Application.Exit();
            }
            catch (Exception ex)
            {
                cls_Tools.AddToErrorTXTFile(ex.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Loads the queue into `DG`, updates the row count, then lets `proc` colour the cells; the
        /// colouring must follow the data binding so the rows exist.
        /// </summary>
        private void Set_DataGrid()
        {
             
            DG.DataSource = proc.get_All(null);
            lblRowCount.Text = DG.Rows.Count.ToString();

            proc.Set_Grid_Cell_Colers(DG);
        }

        /// <summary>
        /// Switches to sync mode after a Yes answer: it kills the browser, turns off auto-restart,
        /// stops any running send, opens `FrmSync` modelessly and disposes this form.
        /// </summary>
        private void cmdSync_Click(object sender, EventArgs e)
        {
            string msg = "التبديل لوضع المزامنة يحتاج الى إعادة تحميل الواتس اب ويب.. استمر؟ \n Switch to API mode needs to reload whatsapp web, continue? ";
            const string title = "Reload تحديث";

            var resualt = MessageBox.Show(msg, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (resualt == DialogResult.Yes)
            {
                cls_Tools.Close_Chrome();
                chkRestart.Checked = false;
                if (btnStop.Enabled) btnStop_Click(sender, e);
                FrmSync frm = new FrmSync();
                frm.Icon = this.Icon;
                frm.Show();
                frm.BringToFront();
                frm.Activate();
                // Nothing in the main form may be used after this line, because the form is
                // disposed right after the sync form is shown.
                this.Dispose();

            }
        }

        /// <summary>
        /// Shows the sync form modally while this form is hidden, and shows this form again once
        /// the sync form closes.
        /// </summary>
        private void Open_API_Form()
        {
            FrmSync frm = new FrmSync();
            frm.Icon = this.Icon;
            this.Hide();
            frm.ShowDialog();
            this.Show();
        }

        /// <summary>
        /// When `sett.Auto_Sync` is on, each tick goes through the sync switch, including its
        /// Yes/No prompt, so nothing switches until someone answers Yes.
        /// </summary>
        private void timerAutoSync_Tick(object sender, EventArgs e)
        {
            if (sett.Auto_Sync) cmdSync_Click(null, null);
        }
        /// <summary>
        /// Records the text box that last gained focus, for Repeat and the emoji panel. The sender
        /// is cast to `TextBox`, so this handler may only be wired to TextBox Enter events.
        /// </summary>
        private void txtMsg01_Enter(object sender, EventArgs e)
        {
            focusedTextbox = (TextBox)sender;
        }

        /// <summary>
        /// Moves focus to the message box of the newly selected tab, matched by page name
        /// "tabPage01" to "tabPage10". Because focus moves, `focusedTextbox` follows the active tab
        /// through the Enter handler.
        /// </summary>
        private void tabcontrolMsg_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabcontrolMsg.SelectedTab == tabcontrolMsg.TabPages["tabPage01"]) txtMsg01.Focus();
            if (tabcontrolMsg.SelectedTab == tabcontrolMsg.TabPages["tabPage02"]) txtMsg02.Focus();
            if (tabcontrolMsg.SelectedTab == tabcontrolMsg.TabPages["tabPage03"]) txtMsg03.Focus();
            if (tabcontrolMsg.SelectedTab == tabcontrolMsg.TabPages["tabPage04"]) txtMsg04.Focus();
            if (tabcontrolMsg.SelectedTab == tabcontrolMsg.TabPages["tabPage05"]) txtMsg05.Focus();
            if (tabcontrolMsg.SelectedTab == tabcontrolMsg.TabPages["tabPage06"]) txtMsg06.Focus();
            if (tabcontrolMsg.SelectedTab == tabcontrolMsg.TabPages["tabPage07"]) txtMsg07.Focus();
            if (tabcontrolMsg.SelectedTab == tabcontrolMsg.TabPages["tabPage08"]) txtMsg08.Focus();
            if (tabcontrolMsg.SelectedTab == tabcontrolMsg.TabPages["tabPage09"]) txtMsg09.Focus();
            if (tabcontrolMsg.SelectedTab == tabcontrolMsg.TabPages["tabPage10"]) txtMsg10.Focus();
            
        }

        /// <summary>
        /// After a Yes answer, copies the text of the last focused message box into all ten variant
        /// boxes.
        /// </summary>
        private void btnRepeat_Click(object sender, EventArgs e)
        {
            string msg = "Are you sure to repeat the current message to all messages .. هل أنت متأكد من تكرار الرسالة الحالية للجميع ";
            const string title = "Repeat تكرار";

            var resualt = MessageBox.Show(msg, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (resualt == DialogResult.Yes)
            {
                string msgx = "";
                // If no message box has had focus yet, `msgx` stays empty and the Yes answer
                // clears all ten variants.
                if (focusedTextbox != null) msgx = focusedTextbox.Text;
                txtMsg01.Text = msgx;
                txtMsg02.Text = msgx;
                txtMsg03.Text = msgx;
                txtMsg04.Text = msgx;
                txtMsg05.Text = msgx;
                txtMsg06.Text = msgx;
                txtMsg07.Text = msgx;
                txtMsg08.Text = msgx;
                txtMsg09.Text = msgx;
                txtMsg10.Text = msgx;
            }
        }

        /// <summary>
        /// Picks one of the ten variants at random for a send. A blank or whitespace-only variant
        /// falls back to message 1, so message 1 is picked far more often when other variants are
        /// empty.
        /// </summary>
        private string Get_Random_Message()
        {
            string msg = txtMsg01.Text;
            // `Next(1, 11)` returns 1 to 10 inclusive, one value per variant, so the default
            // branch is only a guard.
            int rnd = StaticRandom.Instance.Next(1, 11);

            switch (rnd)
            {
                case 1:
                    msg = txtMsg01.Text;
                    break;
                case 2:
                    // `Trim()` counts a variant that holds only spaces or line breaks as empty,
                    // but when the variant is used, its untrimmed text is returned.
                    msg = txtMsg02.Text.Trim() != "" ? txtMsg02.Text : txtMsg01.Text;
                    break;
                case 3:
                    msg = txtMsg03.Text.Trim() != "" ? txtMsg03.Text : txtMsg01.Text;
                    break;
                case 4:
                    msg = txtMsg04.Text.Trim() != "" ? txtMsg04.Text : txtMsg01.Text;
                    break;
                case 5:
                    msg = txtMsg05.Text.Trim() != "" ? txtMsg05.Text : txtMsg01.Text;
                    break;
                case 6:
                    msg = txtMsg06.Text.Trim() != "" ? txtMsg06.Text : txtMsg01.Text;
                    break;
                case 7:
                    msg = txtMsg07.Text.Trim() != "" ? txtMsg07.Text : txtMsg01.Text;
                    break;
                case 8:
                    msg = txtMsg08.Text.Trim() != "" ? txtMsg08.Text : txtMsg01.Text;
                    break;
                case 9:
                    msg = txtMsg09.Text.Trim() != "" ? txtMsg09.Text : txtMsg01.Text;
                    break;
                case 10:
                    msg = txtMsg10.Text.Trim() != "" ? txtMsg10.Text : txtMsg01.Text;
                    break;
                default:
                    msg = txtMsg01.Text;
                    break;
            }
            return msg;
        }

        /// <summary>
        /// Opens the settings dialog modally, then reloads `sett`, so the hour window and auto-sync
        /// flag read by the timers pick up any changes.
        /// </summary>
        private void MnuSetting_Click(object sender, EventArgs e)
        {
            frm_Setting frm = new frm_Setting();
            frm.Icon = this.Icon;
            frm.ShowDialog();
            sett = sett.get_data(null);
        }

        private void MnuGroups_Click(object sender, EventArgs e)
        {
            frmGroups frm = new frmGroups();
            frm.Icon = this.Icon;
           
            frm.Show();
        }

        /// <summary>
        /// Opens the number book modelessly, passing the configured country code both to its text
        /// box and to its `cCode` field; the wait cursor covers only the form's construction.
        /// </summary>
        private void MnuNumbersList_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
             
            frmNumberBook frm = new frmNumberBook();
            frm.txtCountryCode.Text = sett.Country_Code.ToString();
            frm.cCode = sett.Country_Code.ToString();
            frm.Icon = this.Icon;
            frm.Show();
            this.Cursor = Cursors.Default;
        }

        private void MnuBlackList_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            frmBlocked frm = new frmBlocked();
            frm.txtCountryCode.Text = sett.Country_Code.ToString();
            frm.Icon = this.Icon;
            frm.Show();
            this.Cursor = Cursors.Default;
        }

        private void MnuReport_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            Frm_Report frm = new Frm_Report();
            frm.Icon = this.Icon;
      
            frm.Show();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Opens the contacts dialog modally. The grid and row count reload only when the dialog
        /// reports an import; the summary is not recalculated here.
        /// </summary>
        private void btnContacts_Click(object sender, EventArgs e)
        {
            frm_Contacts frm = new frm_Contacts();
            frm.Icon = this.Icon;

            frm.ShowDialog();

            if (frm.Is_Imported)
            {
                DG.DataSource = proc.get_All(null);
                lblRowCount.Text = DG.Rows.Count.ToString();
            }
        }

        /// <summary>
        /// Works like the contacts handler, but also passes the country code to the filter dialog.
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            frm_Filter frm = new frm_Filter();
            frm.Icon = this.Icon;
            frm.txtCountryCode.Text = sett.Country_Code.ToString();
            frm.ShowDialog();
            if (frm.Is_Imported)
            {
                DG.DataSource = proc.get_All(null);
                lblRowCount.Text = DG.Rows.Count.ToString();
            }
        }

        private void btnWPGroups_Click(object sender, EventArgs e)
        {
            frm_WPGroups frm = new frm_WPGroups();
            frm.Icon = this.Icon;
            frm.ShowDialog();
            if (frm.Is_Imported)
            {
                DG.DataSource = proc.get_All(null);
                lblRowCount.Text = DG.Rows.Count.ToString();
            }
        }

        private void btnAutoReply_Click(object sender, EventArgs e)
        {
            frmAutoReply frm = new frmAutoReply();
            frm.Icon = this.Icon;
            frm.Show();

        }

        /// <summary>
        /// After the channels dialog closes, it re-initialises the current sender channel and puts
        /// that number in the title bar, but only when the dialog asks for a reload.
        /// </summary>
        private void btnChannels_Click(object sender, EventArgs e)
        {
            frmChannels frm = new frmChannels();
            frm.Icon = this.Icon;
            frm.ShowDialog();

            if (frm.Reload_Channel)
            {
                Channel_Intialize(cls_Glb_Varibales.Sender_Mobile);
                this.Text = "GO Whats v:" + Application.ProductVersion + " Channel: " + cls_Glb_Varibales.Sender_Mobile;
            }
        }

        /// <summary>
        /// Kills the browser and re-initialises the current channel after a Yes answer, then brings
        /// the main form back to the front above the new browser window.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            try
            {
                string msg = "Are you sure to reload whatsapp .. هل أنت متأكد من إعادة تحميل الواتس اب ";
                const string title = "Reload تحديث";

                var resualt = MessageBox.Show(msg, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (resualt == DialogResult.Yes)
                {
                    cls_Tools.Close_Chrome();
                    Channel_Intialize(cls_Glb_Varibales.Sender_Mobile);
                    this.Text = "GO Whats v:" + Application.ProductVersion + " Channel: " + cls_Glb_Varibales.Sender_Mobile;

                    this.BringToFront();
                    this.Activate();
                }
            }
            catch (Exception ex)
            {
                cls_Tools.AddToErrorTXTFile(ex.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// These buttons empty attachment boxes 10 to 17; their numbering runs opposite to the
        /// boxes they clear, with roundButton15 clearing box 10, except roundButton17, which clears
        /// box 17.
        /// </summary>
        private void roundButton15_Click(object sender, EventArgs e)
        {
            txtAttachment10.Text = string.Empty;
        }

        private void roundButton14_Click(object sender, EventArgs e)
        {
            txtAttachment11.Text = string.Empty;
        }

        private void roundButton13_Click(object sender, EventArgs e)
        {
            txtAttachment12.Text = string.Empty;
        }

        private void roundButton12_Click(object sender, EventArgs e)
        {
            txtAttachment13.Text = string.Empty;
        }

        private void roundButton11_Click(object sender, EventArgs e)
        {
            txtAttachment14.Text = string.Empty;
        }

        private void roundButton10_Click(object sender, EventArgs e)
        {
            txtAttachment15.Text = string.Empty;
        }

        private void roundButton9_Click(object sender, EventArgs e)
        {
            txtAttachment16.Text = string.Empty;
        }

        private void roundButton17_Click(object sender, EventArgs e)
        {
            txtAttachment17.Text = string.Empty;
        }

        /// <summary>
        /// One Click handler serves every attachment Browse button. It opens a file picker and
        /// writes the chosen file's full path into the box whose number matches the button's name;
        /// cancelling leaves every box unchanged.
        /// </summary>
        private void btnAttchement_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();


            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.Title = "Browse Whatsapp files .. اختيار ملفات واتس اب";
            openFileDialog1.Filter = "All files (*.*)|*.*";
            openFileDialog1.CheckFileExists = true;
            openFileDialog1.CheckPathExists = true;

            string picPath = "";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                picPath = Path.GetFullPath(openFileDialog1.FileName);

                
                Button b = (Button)sender;
                // The target box is chosen from the button's `Name` string, so renaming a button
                // in the designer quietly routes its path to the default box.
                switch (b.Name)
                {
                    case "btnAttchement":
                        txtAttachment.Text = picPath;
                        break;
                    
                    case "btnAttchement2":
                        txtAttachment2.Text = picPath;
                        break;
                    case "btnAttchement3":
                        txtAttachment3.Text = picPath;
                        break;
                    case "btnAttchement4":
                        txtAttachment4.Text = picPath;
                        break;
                    case "btnAttchement5":
                        txtAttachment5.Text = picPath;
                        break;
                    case "btnAttchement6":
                        txtAttachment6.Text = picPath;
                        break;
                    case "btnAttchement7":
                        txtAttachment7.Text = picPath;
                        break;
                    case "btnAttchement8":
                        txtAttachment8.Text = picPath;
                        break;
                    case "btnAttchement9":
                        txtAttachment9.Text = picPath;
                        break;
                    case "btnAttchement10":
                        txtAttachment10.Text = picPath;
                        break;
                    case "btnAttchement11":
                        txtAttachment11.Text = picPath;
                        break;
                    case "btnAttchement12":
                        txtAttachment12.Text = picPath;
                        break;
                    case "btnAttchement13":
                        txtAttachment13.Text = picPath;
                        break;
                    case "btnAttchement14":
                        txtAttachment14.Text = picPath;
                        break;
                    case "btnAttchement15":
                        txtAttachment15.Text = picPath;
                        break;
                    case "btnAttchement16":
                        txtAttachment16.Text = picPath;
                        break;
                    case "btnAttchement17":
                        txtAttachment17.Text = picPath;
                        break;
                    // A button whose name matches no case fills the first attachment box.
                    default:
                        txtAttachment.Text = picPath;
                        break;
                }
                
            }
            openFileDialog1.Dispose();

             
        }

        /// <summary>
        /// Handles clicks in the file grid by column index: column 2 deletes the current row and
        /// column 1 browses for a file; clicks in other columns do nothing.
        /// </summary>
        private void DGFiles_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (DGFiles.Rows.Count < 1) return;

            switch (e.ColumnIndex)
            {              
                // The row removed is `CurrentRow`, which is normally the clicked row once the
                // click has made it current.
                case 2:
                    DGFiles.Rows.RemoveAt(DGFiles.CurrentRow.Index);
                    // After a delete, the caption option is unticked when `IsCaption_Message`
                    // reports false for the remaining state.
                    if (!IsCaption_Message()) chkCaption.Checked = false;
                    break;
                // Files larger than 16777216 bytes (16 × 1024 × 1024, or 16 MB) are rejected with
                // a warning, and the cell keeps its old path.
                case 1:

                    OpenFileDialog openFileDialog1 = new OpenFileDialog();


                    openFileDialog1.RestoreDirectory = true;
                    openFileDialog1.Title = "Browse Whatsapp files .. اختيار ملفات واتس اب";
                    openFileDialog1.Filter = "All files (*.*)|*.*";
                    openFileDialog1.CheckFileExists = true;
                    openFileDialog1.CheckPathExists = true;

                    if (openFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        FileInfo fi = new FileInfo(Path.GetFullPath(openFileDialog1.FileName));
                        if (fi.Length  > 16777216L)
                        {
                            MessageBox.Show("الحد المسموح به هو 16 ميجا \n The linit size is 16 mb.", "Error خطأ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        DGFiles.CurrentRow.Cells["Col_Filepath"].Value = Path.GetFullPath(openFileDialog1.FileName);
                        return;

                    }
                    break;
            }
        }

        /// <summary>
        /// The Add Row button and the blinking arrow appear only on the attachments tab. The blink
        /// timer is stopped on other tabs so it does not toggle a hidden picture.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tabControl1.TabPages["tabPageAttach"])
            {
                btnAddRow.Visible = true;
                timeArrow.Enabled = true;
                picArrow.Visible = true;
            }
            else
            {
                btnAddRow.Visible = false;
                timeArrow.Enabled = false;
                picArrow.Visible = false;
            }
        }

        private void btnAddRow_Click(object sender, EventArgs e)
        {
            DGFiles.Rows.Add();
        }

        /// <summary>
        /// Blink state for `picArrow`, flipped on every tick, so the arrow shows on one tick and
        /// hides on the next.
        /// </summary>
        private bool show = true; // Used as a toggle flag.
        private void timeArrow_Tick(object sender, EventArgs e)
        {
             
            picArrow.Visible = show;
            show = !show; // Toggle the flag between true and false.
        }

        /// <summary>
        /// Runs an update check on demand with the same logic as the update timer, including the
        /// internet check and the demo exit.
        /// </summary>
        private void roundButton18_Click(object sender, EventArgs e)
        {
            timerUpgrad_Tick(null, null);
        }

        /// <summary>
        /// Saves inline edits: it reads the processing ID from the edited row's `Col_Processing_ID`
        /// cell and writes that row's editable cells back to the store.
        /// </summary>
        private void DG_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int pid = Cls_Nullable.Int_Value(DG.CurrentRow.Cells["Col_Processing_ID"].Value);
            
            DataGridViewRow row = DG.CurrentRow;
            Update_Processing(pid, row);
        }

        /// <summary>
        /// Loads the record by ID inside a ReadCommitted transaction on the shared OLE connection,
        /// copies the grid values into it and saves it. Returns true only after a successful
        /// commit. A missing record returns false. A failed save is handed to
        /// `cls_Tools.Saved_Failed`. Exceptions are logged, a rollback is tried, and the method
        /// returns false.
        /// </summary>
        protected bool Update_Processing(int pid, DataGridViewRow row)
        {
            bool Ret_Val = false;

            // The connection is opened here and always closed in `finally`. Callers must not
            // expect `cls_DB.DB_OleConn` to stay open afterwards.
            cls_DB.Open_OLE_Connection();
            OleDbTransaction trn;
            trn = cls_DB.DB_OleConn.BeginTransaction(IsolationLevel.ReadCommitted);

            try
            {
                // This replaces the form-wide `proc` field with the loaded record, so later calls
                // such as `proc.get_All` go through this instance.
                proc = proc.get_data(pid, trn);
                // With no matching record, the method returns at once and `finally` still disposes
                // the transaction and closes the connection.
                if (!proc.Is_Exist)
                {
                    return false;
                }
               
                // Only the name and the Val1 to Val5 columns are copied; all other fields keep the
                // values just loaded.
                Fill_Data_List(proc, row);

                Ret_Val = proc.Update_Processing_Lite(trn);
                if (!Ret_Val)
                {
                    cls_Tools.Saved_Failed(trn);
                    return Ret_Val;
                }

                // The commit must come before `finally`, because disposing an uncommitted
                // transaction does not save it.
                trn.Commit();
                trn.Dispose();
            }
            catch (Exception ex)
            {
                cls_Tools.AddToErrorTXTFile(ex.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
                // The rollback is wrapped in its own try, so a second failure (for example, a
                // dropped connection) cannot escape the catch block.
                try
                {
                    trn.Rollback();
                }
                catch
                {
                }
                Ret_Val = false;
            }
            finally
            {
                trn.Dispose();

                cls_DB.Close_OLE_Connection();
            }
            return Ret_Val;
        }

        /// <summary>
        /// Copies the row's `Col_mobile_name` and `Col_Val1` to `Col_Val5` cells into the matching
        /// fields of `pro`, converting each cell value to a string through
        /// `Cls_Nullable.String_Value`.
        /// </summary>
        private void Fill_Data_List(cls_Processing pro, DataGridViewRow row)
        {
            pro.mobile_name = Cls_Nullable.String_Value(row.Cells["Col_mobile_name"].Value);
            pro.Val1 = Cls_Nullable.String_Value(row.Cells["Col_Val1"].Value);
            pro.Val2 = Cls_Nullable.String_Value(row.Cells["Col_Val2"].Value);
            pro.Val3 = Cls_Nullable.String_Value(row.Cells["Col_Val3"].Value);
            pro.Val4 = Cls_Nullable.String_Value(row.Cells["Col_Val4"].Value);
            pro.Val5 = Cls_Nullable.String_Value(row.Cells["Col_Val5"].Value);
        }

        /// <summary>
        /// On a manual update request, it reports when the current version is already up to date.
        /// Otherwise it follows the same shutdown order as the update timer before opening the
        /// updater form.
        /// </summary>
        private void Mnu_Update_Click(object sender, EventArgs e)
        {
            try
            {
                if (cls_Tools.Is_EvroTo_UpToDate())
                {
                    MessageBox.Show("النسخة الحالية هي آخر اصدار. \n Ther current version is uptodate.", "Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Turning off the update timer and unchecking restart first keeps either timer
                // from acting while the updater runs.
                timerUpgrad.Enabled = false;
                chkRestart.Checked = false;
                if (btnStop.Enabled) btnStop_Click(null, null);
                frmRunUpdate frm = new frmRunUpdate();
                frm.Icon = this.Icon;
                frm.Show();
            }
            catch (Exception ex)
            {
                cls_Tools.AddToErrorTXTFile(ex.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Opens the Windows emoji panel for the last focused message box by focusing it and
        /// sending Win+Period.
        /// </summary>
        private  void Open_Emojes()
        {
            try
            {
                focusedTextbox.Focus();

                // Both keys are pressed before either is released, so Windows sees the key
                // combination. If no box has had focus yet, `focusedTextbox` is null and the
                // resulting exception is logged instead of thrown.
                Cls_Keyboard.KeyDown(System.Windows.Forms.Keys.LWin);
                Cls_Keyboard.KeyDown(System.Windows.Forms.Keys.OemPeriod);

                Cls_Keyboard.KeyUp(System.Windows.Forms.Keys.LWin);
                Cls_Keyboard.KeyUp(System.Windows.Forms.Keys.OemPeriod);
            }
            catch (Exception ex)
            {
                cls_Tools.AddToErrorTXTFile(ex.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
         
        /// <summary>
        /// Sends the same focus and Win+Period sequence as `Open_Emojes`; errors are logged the
        /// same way.
        /// </summary>
        private void Open_Old_Emojes()
        {
            try
            {
                focusedTextbox.Focus();

                Cls_Keyboard.KeyDown(System.Windows.Forms.Keys.LWin);
                Cls_Keyboard.KeyDown(System.Windows.Forms.Keys.OemPeriod);

                Cls_Keyboard.KeyUp(System.Windows.Forms.Keys.LWin);
                Cls_Keyboard.KeyUp(System.Windows.Forms.Keys.OemPeriod);
            }
            catch (Exception ex)
            {
                cls_Tools.AddToErrorTXTFile(ex.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            }

        }

        /// <summary>
        /// `rdNew` chooses the built-in emoji panel; otherwise the external Emoji-2.0 tool is
        /// launched, but only when no process by that name is already running.
        /// </summary>
        private void btnEmojes_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (rdNew.Checked)   Open_Emojes();
            else
            {
                if (!cls_Tools.Check_if_process_is_running("Emoji-2.0")) cls_Tools.Run_Emoji2();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Reports whether more than one channel exists by counting the subfolders of the channel
        /// folder under the startup path: two or more folders give true.
        /// </summary>
        private bool   Check_Multi()
        {
            bool Ret_Val = false;

            int cnt = 1;
            try
            {
                // The folder name is joined with a backslash, so the path is built in Windows
                // form.
                string sPath = Application.StartupPath + @"\" + cls_Glb_Varibales.ChannelFolderName;

                System.IO.DirectoryInfo di = new DirectoryInfo(sPath);

                cnt = di.GetDirectories().Length;
                if (cnt > 1) Ret_Val = true;

            }
            catch
            {
                // Any failure, such as the folder not existing, counts as a single channel and
                // gives false.
                Ret_Val = false;
            }
            
            return Ret_Val;
        }
        private void chkMultiSender_Click(object sender, EventArgs e)
        {
             
        }

        /// <summary>
        /// Switches the multi-sender toggle's icon, label and font weight, and shows or hides its
        /// settings group to match the checked state.
        /// </summary>
        private void chkMultiSender_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkMultiSender1.Checked)
            {

                chkMultiSender1.Image = Properties.Resources.Multi_Off_32;
                chkMultiSender1.Text = "ارسال متعدد\r\nMulti CH(OFF)";
                chkMultiSender1.Font = new Font("Tahoma", 8, FontStyle.Regular);
                grbMultiSender.Visible = false;
            }                
            else
            {
                // Turning it on requires more than one channel folder. Otherwise a warning is
                // shown, the toggle is turned off again and the off appearance is applied.
                if (!Check_Multi())
                {
                    MessageBox.Show("لتفعيل خاصية الإرسال المتعدد يجب ان يكون هناك اكثر من قناة مفعلة \n To activate multi sender you must have more that one channel.", "Error خطأ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    chkMultiSender1.Checked = false;
                    chkMultiSender1.Text = "ارسال متعدد\r\nMulti CH(OFF)";
                    chkMultiSender1.Font = new Font("Tahoma", 8, FontStyle.Regular);
                    chkMultiSender1.Image = Properties.Resources.Multi_Off_32;
                    grbMultiSender.Visible = false;
                    return;
                }
                // After the reminder that every channel must be active, the on appearance is
                // applied and the count box takes focus for input.
                MessageBox.Show("يجب التأكد من ان جميع القنوات مفعلة وذلك من خلال شاشة القنوات \n You must make sure that all channels are activated.", "Note ملاحظة", MessageBoxButtons.OK, MessageBoxIcon.Information);
                chkMultiSender1.Text = "ارسال متعدد\r\nMulti CH(ON)";
                chkMultiSender1.Font = new Font("Tahoma", 8, FontStyle.Bold);
                chkMultiSender1.Image = Properties.Resources.Multi_On_32;
                grbMultiSender.Visible = true;
                txtMultiCount.Focus();
            }
        }
    }
}
