/*
 * Imports pasted numbers into the sending queue. Each line holds a number, and after it, separated
 * by tabs as they come when pasted from a sheet, an optional name and Val1 to Val5. Duplicate
 * lines are dropped first; each number is put into the country format, lines whose number cannot
 * be formatted are skipped, and every other line becomes a pending queue row. All rows go in one
 * transaction. The clipboard import sets QuickImport, calls btnImport_Click itself and expects the
 * form to import without asking and close.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvroTo.App_Code;

namespace EvroTo
{
    public class frmImport : Form
    {
        internal Label lblTitle;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label lblCount;
        public TextBox txtCountryCode;
        public TextBox txtList;
        private ProgressBar pB;
        private RoundButton btnImport;
        /// <summary>
        /// Set by the clipboard import: no confirmation, no message, and the form closes after.
        /// </summary>
        public bool QuickImport = false;

        public frmImport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the trimmed cell, or an empty string when the line has fewer cells.
        /// </summary>
        private static string Cell(string[] cells, int i)
        {
            // Line "123\tAli" has two cells, so Cell(cells, 1) gives "Ali" and Cell(cells, 2)
            // through Cell(cells, 6) give "".
            return i < cells.Length ? cells[i].Trim() : "";
        }

        public void btnImport_Click(object sender, EventArgs e)
        {
            // An empty list does nothing, as an empty box does in the other lists.
            if (txtList.Text.Trim() == "")
                return;

            // Runs on the text box itself before the lines are read, so the count in the
            // confirmation reflects whatever duplicates it left out.
            cls_Tools.TextBox_Remove_Dublicated(txtList);
            // Lines that are blank or only whitespace are dropped here, so they count neither in
            // the prompt nor in the progress maximum.
            string[] lines = txtList.Lines.Where(l => l.Trim() != "").ToArray();
            if (!QuickImport)
            {
                // The default button is No, so pressing Enter cancels the import.
                DialogResult dr = MessageBox.Show("Are you sure to import .. هل أنت متأكد من إدراج \n" + lines.Length.ToString(), "Import إدراج", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dr != DialogResult.Yes)
                    return;
            }

            this.Cursor = Cursors.WaitCursor;
            cls_DB.Open_OLE_Connection();
            // Every Save_Setting call below gets this one transaction, so rows become visible only
            // at Commit.
            OleDbTransaction trans = cls_DB.DB_OleConn.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
            try
            {
                pB.Value = 0;
                pB.Maximum = lines.Length;
                foreach (string line in lines)
                {
                    string[] cells = line.Split('\t');
                    // Split always returns at least one element, so cells[0] exists even for a
                    // line without tabs.
                    string number = cls_Tools.Get_Country_NO_Format(cells[0], txtCountryCode.Text);
                    // The bar advances before the skip check, so skipped lines still move it and
                    // it ends exactly at Maximum.
                    pB.Value++;
                    if (number == "")
                        continue;

                    cls_Processing proc = new cls_Processing();
                    proc.mobile_number = number;
                    proc.mobile_name = Cell(cells, 1);
                    proc.Status_ID = 2;
                    proc.Val1 = Cell(cells, 2);
                    proc.Val2 = Cell(cells, 3);
                    proc.Val3 = Cell(cells, 4);
                    proc.Val4 = Cell(cells, 5);
                    proc.Val5 = Cell(cells, 6);
                    // A failed save hands the transaction to Saved_Failed and returns through
                    // finally, so the list is kept and, in quick mode, the form stays open.
                    if (!proc.Save_Setting(trans))
                    {
                        cls_Tools.Saved_Failed(trans);
                        return;
                    }
                }

                trans.Commit();
                trans.Dispose();
                txtList.Text = "";
                if (QuickImport)
                    Close();
                else
                    cls_Tools.ShowMessage("تمت عملية الحفظ بنجاح", "Successfully saved", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, "حفظ", "Saved");
            }
            catch (Exception ex)
            {
                // Rollback is wrapped so that an error in it cannot replace the exception being
                // logged below.
                try
                {
                    trans.Rollback();
                }
                catch
                {
                }
                // Errors are only logged and the list is not cleared, so the pasted lines remain
                // for another try.
                cls_Tools.AddToErrorTXTFile(ex.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            finally
            {
                trans.Dispose();
                cls_DB.Close_OLE_Connection();
                // Runs on every exit path, including the early return after a failed save.
                pB.Value = 0;
                this.Cursor = Cursors.Default;
            }
        }

        private void txtList_TextChanged(object sender, EventArgs e)
        {
            // Counts every line, blank and duplicate ones included, so it can be higher than the
            // number of rows imported.
            lblCount.Text = txtList.Lines.Length.ToString();
        }

        private void txtCountryCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets only digits be typed; together with MaxLength 4, the code holds at most four
            // digits when typed.
            cls_Tools.KeyCheck(e, "0123456789");
        }

        /// <summary>
        /// AcceptsTab on txtList lets the Tab key insert the separator between cells instead of
        /// moving focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.lblCount = new Label();
            this.txtCountryCode = new TextBox();
            this.txtList = new TextBox();
            this.pB = new ProgressBar();
            this.btnImport = new RoundButton();
            this.SuspendLayout();
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Arial", 16F, FontStyle.Bold);
            this.lblTitle.ForeColor = Color.MidnightBlue;
            this.lblTitle.Location = new Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "Import numbers إدراج الأرقام";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 52);
            this.label1.Name = "label1";
            this.label1.Text = "Country Code: كود الدولة";
            this.txtCountryCode.Location = new Point(150, 49);
            this.txtCountryCode.MaxLength = 4;
            this.txtCountryCode.Name = "txtCountryCode";
            this.txtCountryCode.Size = new Size(60, 20);
            this.txtCountryCode.KeyPress += new KeyPressEventHandler(this.txtCountryCode_KeyPress);
            this.label2.Location = new Point(12, 78);
            this.label2.Name = "label2";
            this.label2.Size = new Size(420, 30);
            this.label2.Text = "One number a line; name and Val1..Val5 after it, separated by tabs\nرقم في كل سطر ويليه الاسم والقيم مفصولة بعلامة التبويب";
            this.txtList.Location = new Point(12, 112);
            this.txtList.AcceptsTab = true;
            this.txtList.Multiline = true;
            this.txtList.Name = "txtList";
            this.txtList.ScrollBars = ScrollBars.Both;
            this.txtList.WordWrap = false;
            this.txtList.Size = new Size(420, 260);
            this.txtList.TextChanged += new EventHandler(this.txtList_TextChanged);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 380);
            this.label3.Name = "label3";
            this.label3.Text = "Count:";
            this.lblCount.AutoSize = true;
            this.lblCount.ForeColor = Color.Navy;
            this.lblCount.Location = new Point(60, 380);
            this.lblCount.Name = "lblCount";
            this.lblCount.Text = "0";
            this.pB.Location = new Point(12, 400);
            this.pB.Name = "pB";
            this.pB.Size = new Size(420, 12);
            this.btnImport.BackColor = Color.SeaGreen;
            this.btnImport.BackgroundColor = Color.SeaGreen;
            this.btnImport.BorderColor = Color.SeaGreen;
            this.btnImport.BorderRadius = 10;
            this.btnImport.FlatAppearance.BorderSize = 0;
            this.btnImport.FlatStyle = FlatStyle.Flat;
            this.btnImport.ForeColor = Color.White;
            this.btnImport.Image = global::EvroTo.Properties.Resources.low_importance_xxl;
            this.btnImport.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnImport.Location = new Point(317, 420);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new Size(115, 40);
            this.btnImport.Text = "&Import إدراج";
            this.btnImport.TextAlign = ContentAlignment.MiddleRight;
            this.btnImport.TextColor = Color.White;
            this.btnImport.UseVisualStyleBackColor = false;
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            this.ClientSize = new Size(446, 472);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCountryCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtList);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.pB);
            this.Controls.Add(this.btnImport);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmImport";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Import إدراج";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
