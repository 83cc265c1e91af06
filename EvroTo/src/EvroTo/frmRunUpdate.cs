/*
 * Runs an update once it is shown: downloads the Express zip (the edition whose version file the
 * check reads) beside the program, unpacks it there, starts the updater (SolteNix_APP.exe) and closes
 * the program, showing each step. The running EvroTo.exe is left for the updater to replace from
 * the zip after the program has closed. A failed step is logged and shown, and the program goes on.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;
using System.Windows.Forms;
using EvroTo.App_Code;
using SolteNix;

namespace EvroTo
{
    /// <summary>
    /// The Shown handler drives the whole run, and each Step call updates the status label and
    /// advances the three-step bar before its step starts. The download and the unpacking run on
    /// worker threads through Task.Run, and each await returns to the UI thread, so the label and
    /// bar are only touched there. An exception from any step reaches the single catch, which logs
    /// it, reports it and closes this form instead of exiting the application.
    /// </summary>
    public class frmRunUpdate : Form
    {
        internal Label lblTitle;
        private Label lblStatus;
        private ProgressBar pB;

        public frmRunUpdate()
        {
            InitializeComponent();
        }

        private void Step(string text)
        {
            lblStatus.Text = text;
            // Math.Min keeps the value within the bar's Maximum of 3. A fourth Step would leave
            // the bar full, because setting ProgressBar.Value past Maximum throws.
            pB.Value = Math.Min(pB.Value + 1, pB.Maximum);
        }

        /// <summary>
        /// The handler is async void because it is an event handler. An exception raised inside an
        /// awaited Task.Run is rethrown at the await, so the try below still catches it.
        /// </summary>
        private async void frmRunUpdate_Shown(object sender, EventArgs e)
        {
            try
            {
                Step("Downloading the update .. تحميل التحديث");
                await Task.Run(() => Cls_Update.DownloadURL(Cls_Update.evrotoExpressURL));

                Step("Unpacking .. فك الضغط");
                string zip = Application.StartupPath + "\\" + Cls_Update.evrotoExpressFile;
                await Task.Run(() =>
                {
                    using (ZipArchive archive = ZipFile.OpenRead(zip))
                        foreach (ZipArchiveEntry entry in archive.Entries)
                        {
                            string target = Path.Combine(Application.StartupPath, entry.FullName);
                            // An entry with an empty Name is a folder entry, so only the folder is
                            // created. For example, "lang/" has Name "" while "lang/ar.txt" has
                            // Name "ar.txt".
                            if (entry.Name == "")
                                Directory.CreateDirectory(target);
                            else if (!entry.Name.Equals(Cls_Update.evrotoEXEFile, StringComparison.OrdinalIgnoreCase))
                            {
                                // The parent folder is created first because an archive need not
                                // hold a separate entry for every folder. The skip above matches
                                // on Name alone, so an entry with the exe's name is skipped in any
                                // subfolder.
                                Directory.CreateDirectory(Path.GetDirectoryName(target));
                                entry.ExtractToFile(target, true);
                            }
                        }
                });

                Step("Starting the updater .. تشغيل برنامج التحديث");
                // The updater is started before Application.Exit, so that it is already running
                // when this process ends and the exe is released.
                cls_Tools.Run_UpdateAPP();
                cls_Tools.Close_Chrome();
                Application.Exit();
            }
            catch (Exception ex)
            {
                // The error is written with this method's name, the status label and a message box
                // report it, and then only this dialog closes.
                cls_Tools.AddToErrorTXTFile(ex.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
                lblStatus.Text = "Failed to update فشل التحديث";
                MessageBox.Show("Failed to update فشل التحديث\n" + ex.Message, "Update", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label { AutoSize = true, Font = new Font("Arial", 16F, FontStyle.Bold), ForeColor = Color.MidnightBlue, Location = new Point(12, 9), Name = "lblTitle", Text = "Update التحديث" };
            this.lblStatus = new Label { AutoSize = true, Location = new Point(12, 50), Name = "lblStatus" };
            this.pB = new ProgressBar { Location = new Point(12, 75), Maximum = 3, Name = "pB", Size = new Size(380, 16) };
            this.SuspendLayout();
            this.ClientSize = new Size(404, 106);
            this.Controls.AddRange(new Control[] { this.lblTitle, this.lblStatus, this.pB });
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmRunUpdate";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Update التحديث";
            this.Shown += new EventHandler(this.frmRunUpdate_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
