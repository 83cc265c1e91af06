/*
 * Keeps one subfolder per account channel inside the channel folder under the application's
 * startup directory, and shows them in the grid with name, a Default mark and creation time. The
 * default is the folder whose name equals cls_Glb_Varibales.Sender_Mobile. Adding creates a
 * folder, and the delete column removes one after confirmation. Both changes reload the grid by
 * rereading the disk. The open column starts a Messenger on the chosen folder. Setting a default,
 * or confirming a reload, sets the public Reload_Channel flag and closes the form, so the code
 * that showed the form can read the flag afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using WhatsAppLib;
using EvroTo.App_Code;

namespace EvroTo
{
    public class frmChannels : Form
    {
        private Messenger messenger;
        private Browser browser;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        internal Label lblTitle;
        private DataGridView DG;
        private Label label1;
        private Label label5;
        private RoundButton btnNew;
        private RoundButton btnDefault;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private DataGridViewImageColumn dataGridViewImageColumn2;
        private DataGridViewTextBoxColumn Col_Name;
        private DataGridViewTextBoxColumn Col_Status;
        private DataGridViewTextBoxColumn Col_Date;
        private DataGridViewImageColumn Col_Activate;
        private DataGridViewImageColumn Col_Del;
        private cls_Setting sett = new cls_Setting();
        /// <summary>
        /// Becomes true only just before the form closes itself after a default change or a
        /// confirmed reload. Any other way of closing leaves it false.
        /// </summary>
        public bool Reload_Channel = false;
        private ToolTip toolTip1;
        private System.ComponentModel.IContainer components = null;
        public frmChannels() { InitializeComponent(); }
        
        private void frmChannels_Load(object sender, EventArgs e) { Load_Chanels(); }

        #region "شئون القنوات "
        /// <summary>
        /// Rebuilds every row from the folders on disk rather than editing rows in place, so after
        /// an add or delete the grid always matches the disk. Files in the channel folder are
        /// ignored; only subfolders become rows.
        /// </summary>
        private void Load_Chanels()
        {
            DG.Rows.Clear();
            string Channels_Path = Application.StartupPath + @"\" + cls_Glb_Varibales.ChannelFolderName;
            DirectoryInfo di = new DirectoryInfo(Channels_Path);
            foreach (var dir in di.GetDirectories())
            {
                // Row values follow the column order: name, status text, creation time.
                if (dir.Name == cls_Glb_Varibales.Sender_Mobile)
                    DG.Rows.Add(dir.Name, "Default", dir.CreationTime);
                else
                    DG.Rows.Add(dir.Name, "", dir.CreationTime);
            }
        }


        private void btnNew_Click(object sender, EventArgs e)
        {
            string Visible_Name = Interaction.InputBox("Enter channel name: maximum 12 char أدخل اسم القناة بحد أقصى 12 حرف", "Add New Channel إضافة قناة جديدة");
            // InputBox returns an empty string on Cancel, so both Cancel and blank input stop
            // here.
            if (string.IsNullOrEmpty(Visible_Name))
                return;

            // Longer names are cut, not refused: a 15-character entry keeps its first 12
            // characters. That cut text becomes the folder name.
            Visible_Name = Visible_Name.Length <= 12 ? Visible_Name : Visible_Name.Substring(0, 12);
            string NewChannel_Path = Add_Channel(Visible_Name);
            // An empty result means no folder was made and a warning was shown, so the grid is
            // left as it is.
            if (NewChannel_Path != "")
                Load_Chanels();
        }
        /// <summary>
        /// Returns the full path of the newly created folder, or an empty string if a folder of
        /// that name already exists or cannot be made. The name is used unchanged as the last path
        /// segment.
        /// </summary>
        private string Add_Channel(string folderName)
        {
            string NewChannel_Path = Application.StartupPath + @"\" + cls_Glb_Varibales.ChannelFolderName + @"\" + folderName;
            if (Directory.Exists(NewChannel_Path))
            {
                MessageBox.Show("Channel is already existing \n الإسم موجود مسبقا", "Error خطأ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return "";
            }
            else
            {
                // A name the file system refuses is shown as an error and adds no channel.
                try
                {
                    Directory.CreateDirectory(NewChannel_Path);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error خطأ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return "";
                }
                return NewChannel_Path;
            }
        }

        private void DG_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The open icon (Col_Activate) opens the channel's browser and the delete icon
            // (Col_Del) removes the channel; clicks on other columns do nothing.
            if (e.ColumnIndex == Col_Activate.Index)
            {
                string Visible_Name = Cls_Nullable.String_Value(DG.CurrentRow.Cells["Col_Name"].Value);
                // The current default is refused here, so only non-default channels are opened
                // from the grid.
                if (Visible_Name == cls_Glb_Varibales.Sender_Mobile)
                {
                    MessageBox.Show( "Default channel is already activated \n " +
                        " القناة الإفتراضية مفعلة بالفعل", "Error خطأ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                string NewChannel_Path = Application.StartupPath + @"\" + cls_Glb_Varibales.ChannelFolderName + @"\" + Visible_Name;
                this.Cursor = Cursors.WaitCursor;
                // Any exception from creating or setting up the Messenger is shown and logged, and
                // the finally block restores the cursor either way.
                try
                {
                    // Messenger gets the relative path, channel folder plus name, and a 10-second
                    // send timeout before Setup(false).
                    messenger = new Messenger(cls_Glb_Varibales.ChannelFolderName + @"\" + Visible_Name, null);
                    messenger.SendTimeout = 10 * 1000;
                    messenger.Setup(false);
                    // The Messenger's browser is disposed as soon as Setup returns.
                    browser = messenger.browser;
                    browser.Dispose();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error خطأ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cls_Tools.AddToErrorTXTFile(ex.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }                
            }
            else if (e.ColumnIndex == Col_Del.Index)
            {
                string Visible_Name = Cls_Nullable.String_Value(DG.CurrentRow.Cells["Col_Name"].Value);
                if (Visible_Name == cls_Glb_Varibales.Sender_Mobile)
                {
                    MessageBox.Show( "Default channel can't be deleted \n لا يمكن حذف القناة الإفتراضية", "Error خطأ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                string Channel_Path = Application.StartupPath + @"\" + cls_Glb_Varibales.ChannelFolderName + @"\" + Visible_Name;

                string strMsg = "Are you sure to remove .. هل أنت متأكد من حذف \n" + Visible_Name;
                // Button2 makes No the default answer, so pressing Enter cancels the delete.
                DialogResult dr = MessageBox.Show(strMsg, "Remove حذف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dr == DialogResult.Yes)
                {
                    DirectoryInfo di = new DirectoryInfo(Channel_Path);
                    // Delete(true) removes the folder with everything inside it, then the grid is
                    // read again from disk.
                    di.Delete(true);
                    Load_Chanels();
                }
            }
        }
        #endregion

        private void btnDefault_Click(object sender, EventArgs e)
        {
            if (DG.CurrentRow == null)
                return;
            string Visible_Name = Cls_Nullable.String_Value(DG.CurrentRow.Cells["Col_Name"].Value);
            if (Visible_Name == cls_Glb_Varibales.Sender_Mobile)
            {
                MessageBox.Show("It's already the default channel \n القناة الحالية هي بالفعل القناة الإفتراضية", "Error خطأ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string strMsg = "Are you sure to set as default, GO Whats will be reloaded \n " +
                " هل أنت متأكد من التبديل كإفتراضي. سيتم إعادة تحميل جو واتس \n" + Visible_Name;
            DialogResult dr = MessageBox.Show(strMsg, "Replace استبدال", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (dr == DialogResult.Yes)
            {
                // The global Sender_Mobile and the reload flag change only when
                // Update_Sender_Mobile returns true. If that save fails, the running default stays
                // as it was.
                if (sett.Update_Sender_Mobile(Visible_Name, null) == true)
                {
                    cls_Glb_Varibales.Sender_Mobile = Visible_Name;
                    Reload_Channel = true;
                    cls_Tools.Close_Chrome();
                    // Close ends the dialog after cls_Tools.Close_Chrome has run.
                    // btnOpen_Click follows the same order.
                    Close();
                }
            }
        }

        /// <summary>
        /// Unlike the default change, this saves nothing. It only confirms, sets the reload flag
        /// and closes.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            string Visible_Name = Cls_Nullable.String_Value(DG.CurrentRow.Cells["Col_Name"].Value);
            string strMsg = "GO Whats will be reloaded, are you sure to continue? \n   "
                + "سيتم إعادة تحميل جو واتس, هل تود الاستمرار؟ \n" + Visible_Name;
            DialogResult dr = MessageBox.Show(strMsg, "Reload أعادة تحميل", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (dr == DialogResult.Yes)
            {
                Reload_Channel = true;
                cls_Tools.Close_Chrome();
                Close();
            }
        }
        /// <summary>
        /// The components container owns toolTip1, so disposing it releases the tooltip before the
        /// base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the buttons right, the title panel top and the grid to fill the rest. It adds the
        /// grid columns in the order that DG_CellContentClick's indexes depend on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnDefault = new RoundButton();
            this.btnNew = new RoundButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.DG = new System.Windows.Forms.DataGridView();
            this.Col_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Activate = new System.Windows.Forms.DataGridViewImageColumn();
            this.Col_Del = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DG)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnDefault);
            this.groupBox1.Controls.Add(this.btnNew);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox1.Location = new System.Drawing.Point(498, 65);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(142, 385);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.btnDefault.BackColor = System.Drawing.Color.SeaGreen;
            this.btnDefault.BackgroundColor = System.Drawing.Color.SeaGreen;
            this.btnDefault.BorderColor = System.Drawing.Color.SeaGreen;
            this.btnDefault.BorderRadius = 10;
            this.btnDefault.BorderSize = 1;
            this.btnDefault.FlatAppearance.BorderSize = 0;
            this.btnDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDefault.ForeColor = System.Drawing.Color.White;
            this.btnDefault.Image = global::EvroTo.Properties.Resources.badge_2_xxl;
            this.btnDefault.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDefault.Location = new System.Drawing.Point(15, 93);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(114, 48);
            this.btnDefault.TabIndex = 9;
            this.btnDefault.Text = "القناة الإفتراضية\r\n&Set as default";
            this.btnDefault.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDefault.TextColor = System.Drawing.Color.White;
            this.btnDefault.UseVisualStyleBackColor = false;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            this.btnNew.BackColor = System.Drawing.Color.SeaGreen;
            this.btnNew.BackgroundColor = System.Drawing.Color.SeaGreen;
            this.btnNew.BorderColor = System.Drawing.Color.SeaGreen;
            this.btnNew.BorderRadius = 10;
            this.btnNew.BorderSize = 1;
            this.btnNew.FlatAppearance.BorderSize = 0;
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNew.ForeColor = System.Drawing.Color.White;
            this.btnNew.Image = global::EvroTo.Properties.Resources.Actions_tab_new_icon;
            this.btnNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNew.Location = new System.Drawing.Point(14, 39);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(115, 48);
            this.btnNew.TabIndex = 8;
            this.btnNew.Text = "&New جديد";
            this.btnNew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNew.TextColor = System.Drawing.Color.White;
            this.btnNew.UseVisualStyleBackColor = false;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.lblTitle);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(640, 65);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Maroon;
            this.label1.Location = new System.Drawing.Point(12, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(178, 13);
            this.label1.TabIndex = 233;
            this.label1.Text = "Channel's name is 12 char maximum";
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Maroon;
            this.label5.Location = new System.Drawing.Point(189, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(148, 13);
            this.label5.TabIndex = 232;
            this.label5.Text = "اسم القناة 12 حرف كحد أقصى";
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 16f, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTitle.Location = new System.Drawing.Point(100, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(347, 26);
            this.lblTitle.TabIndex = 134;
            this.lblTitle.Text = "Whatsapp Channels قنوات الواتس اب";
            this.groupBox3.Controls.Add(this.DG);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0, 65);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(498, 385);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.DG.AllowUserToAddRows = false;
            this.DG.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(239, 224, 237);
            this.DG.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DG.BackgroundColor = System.Drawing.SystemColors.InactiveBorder;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8f);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DG.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DG.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DG.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_Name,
            this.Col_Status,
            this.Col_Date,
            this.Col_Activate,
            this.Col_Del});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8f);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DG.DefaultCellStyle = dataGridViewCellStyle3;
            this.DG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DG.Location = new System.Drawing.Point(3, 16);
            this.DG.Name = "DG";
            this.DG.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8f);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DG.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.DG.RowHeadersWidth = 30;
            this.DG.Size = new System.Drawing.Size(492, 366);
            this.DG.TabIndex = 185;
            this.DG.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DG_CellContentClick);
            this.Col_Name.HeaderText = "Name الاسم";
            this.Col_Name.Name = "Col_Name";
            this.Col_Name.ReadOnly = true;
            this.Col_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_Name.Width = 130;
            this.Col_Status.HeaderText = "Default إفتراضي";
            this.Col_Status.Name = "Col_Status";
            this.Col_Status.ReadOnly = true;
            this.Col_Status.ToolTipText = "القناة الإفتراضية التي يتم فتحها بشكل تلقائي";
            this.Col_Status.Width = 80;
            this.Col_Date.HeaderText = "Date التاريخ";
            this.Col_Date.Name = "Col_Date";
            this.Col_Date.ReadOnly = true;
            this.Col_Date.ToolTipText = "تاريخ إضافة القناة";
            this.Col_Date.Width = 150;
            this.Col_Activate.HeaderText = "";
            this.Col_Activate.Image = global::EvroTo.Properties.Resources.open_in_browser_xxl16;
            this.Col_Activate.Name = "Col_Activate";
            this.Col_Activate.ReadOnly = true;
            this.Col_Activate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Col_Activate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Col_Activate.ToolTipText = "Open whatsapp to activate or make sure that it's activated يتم فتح الواتس الب للتفعيل او التأكد من انه مفعل";
            this.Col_Activate.Width = 35;
            this.Col_Del.HeaderText = "";
            this.Col_Del.Image = global::EvroTo.Properties.Resources.Actions_edit_delete_icon;
            this.Col_Del.Name = "Col_Del";
            this.Col_Del.ReadOnly = true;
            this.Col_Del.ToolTipText = "Remove حذف";
            this.Col_Del.Width = 35;
            this.dataGridViewImageColumn1.HeaderText = "";
            this.dataGridViewImageColumn1.Image = global::EvroTo.Properties.Resources.Actions_edit_delete_icon;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn1.ToolTipText = "Remove حذف";
            this.dataGridViewImageColumn1.Width = 35;
            this.dataGridViewImageColumn2.HeaderText = "";
            this.dataGridViewImageColumn2.Image = global::EvroTo.Properties.Resources.Actions_edit_delete_icon;
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.ReadOnly = true;
            this.dataGridViewImageColumn2.ToolTipText = "Remove حذف";
            this.dataGridViewImageColumn2.Width = 35;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(640, 450);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmChannels";
            this.Text = "Channels القنوات";
            this.Load += new System.EventHandler(this.frmChannels_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DG)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
