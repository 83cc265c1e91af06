/*
 * Maintains a table of blocked mobile numbers through a form with a grid, a single-number editor
 * and a bulk paste box. Loading the form, and every change, re-reads all rows through the shared
 * cls_Blocked instance, rebinds them to the grid and refreshes the row count beside it. Single
 * saves open the shared OLE DB connection, copy the ID label and the number box into that
 * instance, and insert or update inside one transaction. Bulk saves strip quotes, drop lines
 * already listed, then turn the remaining lines into INSERT statements of up to 45 rows each and
 * run them all in one transaction. Deletes go by ID from the grid or by the typed number.
 */
using EvroTo.App_Code;
using EvroTo.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace EvroTo
{
    public class frmBlocked : Form
    {
        /// <summary>
        /// Rows returned by blk.get_All; reassigned and rebound to DG after every save or delete so
        /// the grid and the row count stay in step with the table.
        /// </summary>
        private DataTable dt;
        private GroupBox groupBox1;
         private Label label2;
         private Label lblID;
         private TextBox txtMobileNumbe;
         private Label label13;
         private Panel panel1;
         internal Label lblTitle;
         private DataGridView DG;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private TextBox txtList;
        private Label label3;
         private Label label4;
         private Label lblCount;
         private Label label5;
         private Label label7;
         private ToolTip toolTip1;
         private ProgressBar pB;
         private Label lblRowCount;
        private RoundButton btnSave;
        private RoundButton btnSaveList;
        private RoundButton btnCancel;
        /// <summary>
        /// Country code passed with each pasted line to cls_Tools.Get_Country_NO_Format when the
        /// bulk INSERT statements are built.
        /// </summary>
        public TextBox txtCountryCode;
        private Label label1;
        private Label label15;
        private RoundButton btnNew;
        private DataGridViewTextBoxColumn Col_Blocked_ID;
        private DataGridViewTextBoxColumn Col_Blocked_Mobile;
        private DataGridViewImageColumn Col_Del;
        private IContainer components = null;


        #region Declare

        /// <summary>
        /// Shared by validation, saves, deletes and reloads; btnSave_Click may replace it with the
        /// object returned by get_data before an update.
        /// </summary>
        cls_Blocked blk = new cls_Blocked();
        bool isloaded = false;
        /// <summary>
        /// Scratch buffer that Prepare_List fills with the lines it keeps; it is emptied at the end
        /// of each call so the next import starts clean.
        /// </summary>
        TextBox txt = new TextBox();


        #endregion

        #region  Form 

        public frmBlocked()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Binds the full blocked list to the grid and shows its row count; the scratch box is made
        /// multiline so appended lines stay separate.
        /// </summary>
        private void frmBlocked_Load(object sender, EventArgs e)
        {
            dt = blk.get_All(null);
            DG.DataSource = dt;

            lblRowCount.Text = dt.Rows.Count.ToString();


            isloaded = true;

            txt.Multiline = true;
        }
        /// <summary>
        /// An empty ID label makes the next save take the insert path.
        /// </summary>
        private void Clear_Fields()
        {
            lblID.Text = "";
            txtMobileNumbe.Text = "";
        }
        #endregion

        #region Buttons
        /// <summary>
        /// Chooses the path from the ID label: empty means insert; otherwise the row is re-read by
        /// ID and updated if it still exists, or inserted if it is gone. Errors are logged, and the
        /// finally block reloads the grid whether the save worked or not.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {

            if (!Is_Valid())
                return;

            this.Cursor = Cursors.WaitCursor;
            try
            {

                if (lblID.Text.Trim() == "")
                    Save_Setting(blk);
                else
                {
                    blk = blk.get_data(Cls_Nullable.Int_Value(lblID.Text), null);

                    if (blk.Is_Exist)
                        Update_Setting(blk);
                    else
                        Save_Setting(blk);
                }

                btnNew_Click(null, null);



            }
            catch (Exception ex)
            {

                cls_Tools.AddToErrorTXTFile(ex.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            finally
            {
                DG.DataSource = dt = blk.get_All(null);
                lblRowCount.Text = dt.Rows.Count.ToString();

            }

            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Opens the shared connection and a ReadCommitted transaction, copies the form fields into
        /// blk and inserts. A false result hands the transaction to cls_Tools.Saved_Failed and
        /// returns early; the finally block still disposes the transaction and closes the
        /// connection. Any exception shows the failure message and attempts a rollback, swallowing
        /// errors from the rollback itself.
        /// </summary>
        protected bool Save_Setting(cls_Blocked blk)
        {
            bool b = false;

            cls_DB.Open_OLE_Connection();
            OleDbTransaction trans = cls_DB.DB_OleConn.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
            try
            {
                Fill_Data_List(blk);

                b = blk.Save_Setting(trans);
                if (!b)
                {
                    cls_Tools.Saved_Failed(trans);
                    return b;
                }

                trans.Commit();
                trans.Dispose();
                cls_Tools.ShowMessage("تمت عملية الحفظ بنجاح", "Successfully saved", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, "حفظ", "Saved");

            }
            catch
            {
                cls_Tools.ShowMessage("فشلت عملية الحفظ", "Failed to Save", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, "خطأ", "Error");
                try
                {

                    trans.Rollback();
                }
                catch
                {
                }


                b = false;
            }
            finally
            {
                trans.Dispose();
                cls_DB.Close_OLE_Connection();
            }
            return b;
        }
        /// <summary>
        /// Same transaction flow as Save_Setting, but calls Update_Setting on the object so the row
        /// named by Blocked_ID is changed.
        /// </summary>
        protected bool Update_Setting(cls_Blocked blk)
        {
            bool b = false;

            cls_DB.Open_OLE_Connection();
            OleDbTransaction trans = cls_DB.DB_OleConn.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
            try
            {

                Fill_Data_List(blk);

                b = blk.Update_Setting(trans);

                if (!b)
                {
                    cls_Tools.Saved_Failed(trans);
                    return b;
                }

                trans.Commit();
                trans.Dispose();


                cls_Tools.ShowMessage("تمت عملية الحفظ بنجاح", "Successfully saved", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, "حفظ", "Saved");

            }
            catch
            {
                cls_Tools.ShowMessage("فشلت عملية الحفظ", "Failed to Save", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, "خطأ", "Error");
                try
                {

                    trans.Rollback();
                }
                catch
                {
                }


                b = false;
            }
            finally
            {
                trans.Dispose();
                cls_DB.Close_OLE_Connection();
            }
            return b;


        }

        /// <summary>
        /// Blocked_ID comes from the ID label through Cls_Nullable.Int_Value; the number is taken
        /// untrimmed from the text box.
        /// </summary>
        private void Fill_Data_List(cls_Blocked blk)
        {
            blk.Blocked_ID = Cls_Nullable.Int_Value(lblID.Text);
            blk.Blocked_Mobile = txtMobileNumbe.Text;

        }
        /// <summary>
        /// An empty box fails silently; a number for which Get_Mobile returns true fails with a
        /// bilingual message, so a number that is already listed is never saved twice from this
        /// editor.
        /// </summary>
        private bool Is_Valid()
        {
            bool b = true;
            if (txtMobileNumbe.Text.Trim()=="" )
                return false;

            if (blk.Get_Mobile(txtMobileNumbe.Text.Trim(), null))
            {

                MessageBox.Show("الرقم بالفعل موجود \n The number already exit");
                return false;
            }

            return b;
        }

        /// <summary>
        /// Copies a grid row into the editor; once the ID label is filled, the next save takes the
        /// update path.
        /// </summary>
        private void LoadData(DataGridViewRow row)
        {
            lblID.Text = Cls_Nullable.String_Value(row.Cells["Col_Blocked_ID"].Value.ToString());
            txtMobileNumbe.Text = Cls_Nullable.String_Value(row.Cells["Col_Blocked_Mobile"].Value.ToString());

        }
        private void btnNew_Click(object sender, EventArgs e)
        {
            Clear_Fields();
            txtMobileNumbe.Focus();

        }
        #endregion
        private void dgGroup_SelectionChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Acts only on clicks in the Remove image column. The ID and number are read from the
        /// grid's current row, confirmed with No as the default button, and deleted by ID with no
        /// transaction; the grid reloads only when Delete returns true.
        /// </summary>
        private void dgGroup_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == Col_Del.Index)
            {
                int blocked_ID = Cls_Nullable.Int_Value(DG.CurrentRow.Cells["Col_Blocked_ID"].Value);
                string blocked_Mobile = Cls_Nullable.String_Value(DG.CurrentRow.Cells["Col_Blocked_Mobile"].Value);

                string msg;
                msg = "Are you sure to remove .. هل أنت متأكد من حذف \n" + blocked_ID.ToString() + "- " + blocked_Mobile;

                DialogResult result2 = MessageBox.Show(msg, "Remove حذف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);


                if (result2 == DialogResult.Yes)
                {

                    if (blk.Delete(blocked_ID, null))
                    {
                        DG.DataSource = dt = blk.get_All(null);
                        lblRowCount.Text = dt.Rows.Count.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Passes the digit characters as the allowed set to cls_Tools.KeyCheck.
        /// </summary>
        private void txtMobileNumbe_KeyPress(object sender, KeyPressEventArgs e)
        {
            cls_Tools.KeyCheck(e, "0123456789");
        }

        /// <summary>
        /// Enter saves directly, running the same validation as the Save button.
        /// </summary>
        private void txtMobileNumbe_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                btnSave_Click(null, null);
        }

        /// <summary>
        /// Counts raw lines, so a trailing newline adds one empty line to the count.
        /// </summary>
        private void txtList_TextChanged(object sender, EventArgs e)
        {
            lblCount.Text = txtList.Lines.Length.ToString();
        }

        /// <summary>
        /// Deletes by the number typed in the editor rather than by ID, after a confirmation whose
        /// default is No; an empty box does nothing.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {

            if (txtMobileNumbe.Text.Trim() == "")
                return;

          
                string msg;
                msg = "Are you sure to remove .. هل أنت متأكد من حذف \n" + txtMobileNumbe.Text;

                DialogResult result2 = MessageBox.Show(msg, "Remove حذف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);


                if (result2 == DialogResult.Yes)
                {

                    if (blk.Delete(txtMobileNumbe.Text.Trim(), null))
                    {
                        DG.DataSource = dt = blk.get_All(null);
                        lblRowCount.Text = dt.Rows.Count.ToString();
                    }
                }
            }
            catch (Exception ex)
            {

                cls_Tools.AddToErrorTXTFile(ex.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// The whole import shares one transaction: Prepare_List checks existing numbers within it
        /// and every INSERT chunk runs in it. The progress bar advances once per chunk, and the
        /// first chunk that fails stops the loop and rolls back all earlier chunks. On success the
        /// paste box is cleared; in every case the finally block reloads the grid and closes the
        /// connection.
        /// </summary>
        private void btnSaveList_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            cls_DB.Open_OLE_Connection();
            OleDbTransaction trans = cls_DB.DB_OleConn.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
            try
            {
                bool b = true;

                // Quotes are removed because each number is placed inside a quoted SQL literal.
                txtList.Text = txtList.Text.Replace("'", "").Trim();
                Prepare_List(trans);

                // Nothing is left once every line was a duplicate or already listed, so the import
                // ends before any SQL is built.
                if (txtList.Text.Trim() == "")
                {
                    this.Cursor = Cursors.Default;
                    trans.Dispose();
                    return;
                }

                string[] sqlUnits = Build_Insert_Array_Sql();

                pB.Value = 0;
                pB.Maximum = sqlUnits.Length;

                for (int i = 0; i < sqlUnits.Length; i++)
                {
                    bool execBool = cls_DB.ExcuteSqlStatement(sqlUnits[i], trans);
                    if (!execBool)
                    {
                        b = false;
                        break;
                    }
                    pB.Value += 1;
                }

                if (b)
                {
                    trans.Commit();
                    trans.Dispose();

                    cls_Tools.ShowMessage("تمت عملية الحفظ بنجاح", "Successfully saved", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, "حفظ", "Saved");
                    txtList.Text = "";

                }
                else
                {
                    try
                    {
                        trans.Rollback();
                        trans.Dispose();

                    }
                    catch
                    {
                    }

                    cls_Tools.ShowMessage("فشلت عملية الحفظ", "Failed to Save", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, "خطأ", "Error");
                }
            }
            catch (Exception ex)
            {

                try
                {

                    trans.Rollback();
                    
                }
                catch
                {
                }
                trans.Dispose();


                MessageBox.Show(ex.Message);
                cls_Tools.AddToErrorTXTFile(ex.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);

            }
            finally
            {
                DG.DataSource = dt = blk.get_All(null);
                lblRowCount.Text = dt.Rows.Count.ToString();
                cls_DB.Close_OLE_Connection();
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Builds a single INSERT for all lines, each one a one-row select from dummytable joined
        /// with union all; the lines go in as typed, without country-code formatting.
        /// </summary>
        private string Build_Insert_Sql()
        {
            string s = "";

            s = "INSERT INTO Blocked (Blocked_Mobile )  select * from  ( ";


            for (int i = 0; i <= txtList.Lines.Length - 1; i++)
            {
                s = s + " select top 1 '" + txtList.Lines[i] + "' as Blocked_Mobile  from dummytable ";

                if (i < txtList.Lines.Length - 1)
                    s = s + " union all  ";

            }
            s = s + ")";
            return s;
        }
        private string[] Build_Insert_Array_Sql()
        {

            int count_ = 0;
            int unit = 45;
            count_ = (txtList.Lines.Length / unit);

            int reminder = (txtList.Lines.Length % unit);

            int arr_units = 0;

            if (reminder > 0)
                arr_units = count_ + 1;
            else
                arr_units = count_;

            string[] txt_;
            txt_ = new string[arr_units];

            int currentUnit = 0;
            //build sql units 
            for (int j = 0; j <= arr_units - 1; j++)
            {
                txt_[j] = "INSERT INTO Blocked (Blocked_Mobile )  select * from  ( ";
                currentUnit = j * unit;
                for (int i = currentUnit; i <= unit + currentUnit - 1; i++)
                {
                    if (i < txtList.Lines.Length)
                    {
                        string number = (cls_Tools.Get_Country_NO_Format(txtList.Lines[i], txtCountryCode.Text) ?? "").Replace("'", "");
                        txt_[j] = txt_[j] + " select top 1 '" + number + "' as Blocked_Mobile  from dummytable ";

                        if (i < unit + currentUnit - 1 && i < txtList.Lines.Length - 1)
                            txt_[j] += " union all  ";

                    }
                }
                txt_[j] += ")";

            }


            return txt_;

        }
        private void txtList_KeyPress(object sender, KeyPressEventArgs e)
        {
            cls_Tools.KeyCheck(e, "0123456789");
        }

        /// <summary>
        /// Draws the 1-based row number centred in the row header, which is DG.RowHeadersWidth wide
        /// (40 pixels).
        /// </summary>
        private void DG_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {

            DataGridView grid = sender as DataGridView;
            string rowIdx = (e.RowIndex + 1).ToString();
            StringFormat centerFormat = new StringFormat()
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };
            Rectangle headerBounds = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, grid.RowHeadersWidth, e.RowBounds.Height);
            e.Graphics.DrawString(rowIdx, this.Font, SystemBrushes.ControlText, headerBounds, centerFormat);


        }



        #region Import List
 
        /// <summary>
        /// Uses the caller's transaction so the existence checks see the same data the inserts
        /// will. The box first goes through cls_Tools.TextBox_Remove_Dublicated; then each trimmed
        /// line is kept only when Get_Mobile returns false, and the kept lines replace the box's
        /// contents.
        /// </summary>
        private void Prepare_List(OleDbTransaction trans)
        {
            if (txtList.Text.Trim() == "")
                return;

            cls_Tools.TextBox_Remove_Dublicated(txtList);
            for (int i = 0; i <= txtList.Lines.Length - 1; i++)
            {
                if (!blk.Get_Mobile(txtList.Lines[i].Trim(), trans))
                {
                    txt.AppendText(txtList.Lines[i].Trim());
                    txt.AppendText(Environment.NewLine);
                }
            }
            txtList.Text = txt.Text.Trim();
            txt.Text = "";
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Grid columns bind to the Blocked_ID and Blocked_Mobile fields through DataPropertyName,
        /// and the handlers read cells by the column names set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.groupBox1 = new GroupBox();
            this.label2 = new Label();
            this.lblID = new Label();
            this.txtMobileNumbe = new TextBox();
            this.label13 = new Label();
            this.panel1 = new Panel();
            this.lblTitle = new Label();
            this.DG = new DataGridView();
            this.dataGridViewImageColumn1 = new DataGridViewImageColumn();
            this.txtList = new TextBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.lblCount = new Label();
            this.label5 = new Label();
            this.label7 = new Label();
            this.toolTip1 = new ToolTip(this.components);
            this.pB = new ProgressBar();
            this.lblRowCount = new Label();
            this.btnSave = new RoundButton();
            this.btnSaveList = new RoundButton();
            this.btnCancel = new RoundButton();
            this.txtCountryCode = new TextBox();
            this.label1 = new Label();
            this.label15 = new Label();
            this.btnNew = new RoundButton();
            this.Col_Blocked_ID = new DataGridViewTextBoxColumn();
            this.Col_Blocked_Mobile = new DataGridViewTextBoxColumn();
            this.Col_Del = new DataGridViewImageColumn();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.DG)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnCancel);
            this.groupBox1.Controls.Add(this.btnSave);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.lblID);
            this.groupBox1.Controls.Add(this.txtMobileNumbe);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Location = new Point(25, 51);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(275, 65);
            this.groupBox1.TabIndex = 180;
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(13, 18);
            this.label2.Name = "label2";
            this.label2.Size = new Size(22, 13);
            this.label2.TabIndex = 182;
            this.label2.Text = "ID:";
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.BorderStyle = BorderStyle.FixedSingle;
            this.lblID.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            this.lblID.ForeColor = Color.Navy;
            this.lblID.Location = new Point(67, 18);
            this.lblID.Name = "lblID";
            this.lblID.RightToLeft = RightToLeft.Yes;
            this.lblID.Size = new Size(2, 15);
            this.lblID.TabIndex = 181;
            // 
            // txtMobileNumbe
            // 
            this.txtMobileNumbe.Location = new Point(67, 38);
            this.txtMobileNumbe.MaxLength = 15;
            this.txtMobileNumbe.Name = "txtMobileNumbe";
            this.txtMobileNumbe.Size = new Size(94, 20);
            this.txtMobileNumbe.TabIndex = 178;
            this.txtMobileNumbe.KeyPress += new KeyPressEventHandler(this.txtMobileNumbe_KeyPress);
            this.txtMobileNumbe.KeyUp += new KeyEventHandler(this.txtMobileNumbe_KeyUp);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(13, 41);
            this.label13.Name = "label13";
            this.label13.Size = new Size(48, 13);
            this.label13.TabIndex = 179;
            this.label13.Text = "Number:";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnNew);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(597, 43);
            this.panel1.TabIndex = 181;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Arial", 20F, FontStyle.Bold);
            this.lblTitle.ForeColor = Color.MidnightBlue;
            this.lblTitle.ImeMode = ImeMode.NoControl;
            this.lblTitle.Location = new Point(284, 4);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(256, 32);
            this.lblTitle.TabIndex = 133;
            this.lblTitle.Text = "Black List قائمة الحظر";
            // 
            // DG
            // 
            this.DG.AllowUserToAddRows = false;
            this.DG.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(239, 224, 237);
            this.DG.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DG.BackgroundColor = SystemColors.InactiveBorder;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Tahoma", 8F);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.DG.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DG.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DG.Columns.AddRange(new DataGridViewColumn[] {
            this.Col_Blocked_ID,
            this.Col_Blocked_Mobile,
            this.Col_Del});
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("Tahoma", 8F);
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.DG.DefaultCellStyle = dataGridViewCellStyle3;
            this.DG.Location = new Point(324, 49);
            this.DG.Name = "DG";
            this.DG.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font("Tahoma", 8F);
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.DG.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.DG.RowHeadersWidth = 40;
            this.DG.Size = new Size(261, 315);
            this.DG.TabIndex = 185;
            this.DG.CellContentClick += new DataGridViewCellEventHandler(this.dgGroup_CellContentClick);
            this.DG.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.DG_RowPostPaint);
            this.DG.SelectionChanged += new EventHandler(this.dgGroup_SelectionChanged);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "Remove";
            this.dataGridViewImageColumn1.Image = Resources.Actions_edit_delete_icon;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ToolTipText = "Remove حذف";
            this.dataGridViewImageColumn1.Width = 50;
            // 
            // txtList
            // 
            this.txtList.Location = new Point(92, 155);
            this.txtList.MaxLength = 9932767;
            this.txtList.Multiline = true;
            this.txtList.Name = "txtList";
            this.txtList.ScrollBars = ScrollBars.Vertical;
            this.txtList.Size = new Size(144, 209);
            this.txtList.TabIndex = 186;
            this.txtList.TextChanged += new EventHandler(this.txtList_TextChanged);
            this.txtList.KeyPress += new KeyPressEventHandler(this.txtList_KeyPress);
            // 
            // label3
            // 
            this.label3.Location = new Point(241, 155);
            this.label3.Name = "label3";
            this.label3.RightToLeft = RightToLeft.Yes;
            this.label3.Size = new Size(75, 81);
            this.label3.TabIndex = 187;
            this.label3.Text = "لإدراج العديد من الأرقام قم بلصق الارقام كل رقم في سطر";
            // 
            // label4
            // 
            this.label4.Location = new Point(12, 159);
            this.label4.Name = "label4";
            this.label4.Size = new Size(74, 77);
            this.label4.TabIndex = 184;
            this.label4.Text = "To Insert many numbers past them each in separate line";
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.ForeColor = Color.Navy;
            this.lblCount.Location = new Point(126, 367);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new Size(31, 13);
            this.lblCount.TabIndex = 190;
            this.lblCount.Text = "0000";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(80, 367);
            this.label5.Name = "label5";
            this.label5.Size = new Size(40, 13);
            this.label5.TabIndex = 189;
            this.label5.Text = "Count:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(303, 367);
            this.label7.Name = "label7";
            this.label7.Size = new Size(40, 13);
            this.label7.TabIndex = 191;
            this.label7.Text = "Count:";
            // 
            // pB
            // 
            this.pB.Dock = DockStyle.Bottom;
            this.pB.Location = new Point(0, 393);
            this.pB.Name = "pB";
            this.pB.Size = new Size(597, 16);
            this.pB.TabIndex = 194;
            // 
            // lblRowCount
            // 
            this.lblRowCount.AutoSize = true;
            this.lblRowCount.ForeColor = Color.Navy;
            this.lblRowCount.Location = new Point(349, 367);
            this.lblRowCount.Name = "lblRowCount";
            this.lblRowCount.Size = new Size(31, 13);
            this.lblRowCount.TabIndex = 203;
            this.lblRowCount.Text = "0000";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.SeaGreen;
            this.btnSave.BackgroundColor = Color.SeaGreen;
            this.btnSave.BorderColor = Color.SeaGreen;
            this.btnSave.BorderRadius = 10;
            this.btnSave.BorderSize = 1;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Image = Resources.save_xxl24;
            this.btnSave.Location = new Point(171, 19);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(40, 37);
            this.btnSave.TabIndex = 135;
            this.btnSave.TextAlign = ContentAlignment.MiddleRight;
            this.btnSave.TextColor = Color.White;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnSaveList
            // 
            this.btnSaveList.BackColor = Color.SeaGreen;
            this.btnSaveList.BackgroundColor = Color.SeaGreen;
            this.btnSaveList.BorderColor = Color.SeaGreen;
            this.btnSaveList.BorderRadius = 10;
            this.btnSaveList.BorderSize = 1;
            this.btnSaveList.FlatAppearance.BorderSize = 0;
            this.btnSaveList.FlatStyle = FlatStyle.Flat;
            this.btnSaveList.ForeColor = Color.White;
            this.btnSaveList.Image = Resources.save_xxl24;
            this.btnSaveList.Location = new Point(246, 327);
            this.btnSaveList.Name = "btnSaveList";
            this.btnSaveList.Size = new Size(40, 37);
            this.btnSaveList.TabIndex = 193;
            this.btnSaveList.TextAlign = ContentAlignment.MiddleRight;
            this.btnSaveList.TextColor = Color.White;
            this.btnSaveList.UseVisualStyleBackColor = false;
            this.btnSaveList.Click += new EventHandler(this.btnSaveList_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.Tomato;
            this.btnCancel.BackgroundColor = Color.Tomato;
            this.btnCancel.BorderColor = Color.SeaGreen;
            this.btnCancel.BorderRadius = 10;
            this.btnCancel.BorderSize = 1;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Image = Resources.x_mark_2_xxl;
            this.btnCancel.Location = new Point(217, 19);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(40, 37);
            this.btnCancel.TabIndex = 183;
            this.btnCancel.TextAlign = ContentAlignment.MiddleRight;
            this.btnCancel.TextColor = Color.White;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // txtCountryCode
            // 
            this.txtCountryCode.Location = new Point(92, 129);
            this.txtCountryCode.MaxLength = 15;
            this.txtCountryCode.Name = "txtCountryCode";
            this.txtCountryCode.Size = new Size(40, 20);
            this.txtCountryCode.TabIndex = 218;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(7, 132);
            this.label1.Name = "label1";
            this.label1.Size = new Size(81, 13);
            this.label1.TabIndex = 219;
            this.label1.Text = "Country Code: ";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(138, 132);
            this.label15.Name = "label15";
            this.label15.RightToLeft = RightToLeft.Yes;
            this.label15.Size = new Size(55, 13);
            this.label15.TabIndex = 230;
            this.label15.Text = "كود الدولة:";
            // 
            // btnNew
            // 
            this.btnNew.BackColor = Color.SeaGreen;
            this.btnNew.BackgroundColor = Color.SeaGreen;
            this.btnNew.BorderColor = Color.SeaGreen;
            this.btnNew.BorderRadius = 10;
            this.btnNew.BorderSize = 1;
            this.btnNew.FlatAppearance.BorderSize = 0;
            this.btnNew.FlatStyle = FlatStyle.Flat;
            this.btnNew.ForeColor = Color.White;
            this.btnNew.Image = Resources.add_file_24;
            this.btnNew.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnNew.Location = new Point(24, 3);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new Size(108, 32);
            this.btnNew.TabIndex = 134;
            this.btnNew.Text = "&New جديد";
            this.btnNew.TextAlign = ContentAlignment.MiddleRight;
            this.btnNew.TextColor = Color.White;
            this.btnNew.UseVisualStyleBackColor = false;
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            // 
            // Col_Blocked_ID
            // 
            this.Col_Blocked_ID.DataPropertyName = "Blocked_ID";
            this.Col_Blocked_ID.HeaderText = "ID";
            this.Col_Blocked_ID.Name = "Col_Blocked_ID";
            this.Col_Blocked_ID.ReadOnly = true;
            this.Col_Blocked_ID.Width = 45;
            // 
            // Col_Blocked_Mobile
            // 
            this.Col_Blocked_Mobile.DataPropertyName = "Blocked_Mobile";
            this.Col_Blocked_Mobile.HeaderText = "Number";
            this.Col_Blocked_Mobile.Name = "Col_Blocked_Mobile";
            this.Col_Blocked_Mobile.ReadOnly = true;
            // 
            // Col_Del
            // 
            this.Col_Del.HeaderText = "Remove";
            this.Col_Del.Image = Resources.Actions_edit_delete_icon;
            this.Col_Del.Name = "Col_Del";
            this.Col_Del.ReadOnly = true;
            this.Col_Del.ToolTipText = "Remove حذف";
            this.Col_Del.Width = 50;
            // 
            // frmBlocked
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(597, 409);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtCountryCode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSaveList);
            this.Controls.Add(this.lblRowCount);
            this.Controls.Add(this.pB);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtList);
            this.Controls.Add(this.DG);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmBlocked";
            this.Text = "Black List قائمة الحظر";
            this.Load += new EventHandler(this.frmBlocked_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.DG)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
