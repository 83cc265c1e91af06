/*
 * The sending report: the Transactions rows logged between two days (both included), all of them
 * or those of one result, with a count per result. Export writes the rows shown through
 * Cls_Export and opens the file, as the main window's export does.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvroTo.App_Code;
using WhatsAppLib;

namespace EvroTo
{
    /// <summary>
    /// Export reads the table that the last Show filled, so the grid, the counts and the exported
    /// file always show the same rows.
    /// </summary>
    public class Frm_Report : Form
    {
        internal Label lblTitle;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label lblCounts;
        private DateTimePicker dtFrom;
        private DateTimePicker dtTo;
        private ComboBox cmbResult;
        private RoundButton btnShow;
        private RoundButton btnExport;
        private DataGridView DG;
        private ProgressBar pB;
        /// <summary>
        /// Show replaces this table each time. Its file name, though, takes the pickers' values at
        /// the moment of export, even if they changed after the last Show.
        /// </summary>
        private DataTable dt = new DataTable();

        public Frm_Report()
        {
            InitializeComponent();
        }

        private void Frm_Report_Load(object sender, EventArgs e)
        {
            // Entry 0 is the "all" choice and the MessageStatus names fill index 1 onward, which
            // is what the SelectedIndex < 1 test in btnShow_Click relies on.
            cmbResult.Items.Add("All الكل");
            cmbResult.Items.AddRange(Enum.GetNames(typeof(MessageStatus)));
            cmbResult.SelectedIndex = 0;
            // Both pickers start at the current date, so the form opens on today's rows with no
            // filter.
            btnShow_Click(null, null);
        }

        /// <summary>
        /// The days go in as parameters: from the start of the first day to the start of the day
        /// after the last.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            // Less than 1 also covers -1, when nothing is selected, so that case shows every
            // result.
            bool all = cmbResult.SelectedIndex < 1;
            // OleDb binds parameters by position and not by name, so the Add calls below must keep
            // the order From, To, Result.
            string sql = "select Trans_ID, mobile_number, mobile_name, Result, G_DATE, Message_Text, Message_Source from Transactions " +
                "where G_DATE >= @From and G_DATE < @To" + (all ? "" : " and Result = @Result") + " order by Trans_ID";
            dt = new DataTable();
            cls_DB.Open_OLE_Connection();
            using (OleDbCommand cmd = new OleDbCommand(sql, cls_DB.DB_OleConn))
            {
                cmd.Parameters.Add("@From", OleDbType.Date).Value = dtFrom.Value.Date;
                // With From on the 3rd and To on the 5th, the query keeps rows from 00:00 on the
                // 3rd up to but not including 00:00 on the 6th, so any time of day on the 5th
                // counts.
                cmd.Parameters.Add("@To", OleDbType.Date).Value = dtTo.Value.Date.AddDays(1);
                if (!all)
                    cmd.Parameters.Add("@Result", OleDbType.Char).Value = cmbResult.Text;
                using (OleDbDataAdapter da = new OleDbDataAdapter(cmd))
                    da.Fill(dt);
            }
            DG.DataSource = dt;
            // Groups come out in order of first appearance in the rows sorted by Trans_ID. Two
            // results with 3 and 1 rows give "X: 3   Y: 1   Total الإجمالي: 4".
            lblCounts.Text = string.Join("   ", dt.AsEnumerable().GroupBy(r => Cls_Nullable.String_DBValue(r["Result"]))
                .Select(g => g.Key + ": " + g.Count())) + "   Total الإجمالي: " + dt.Rows.Count;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty result opens no dialog at all.
                if (dt.Rows.Count < 1)
                    return;
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.FileName = "GO Report " + dtFrom.Value.ToString("d-M-yyyy") + " " + dtTo.Value.ToString("d-M-yyyy") + ".xls";
                saveFileDialog1.Filter = "Excel Files|*.xls;*.xlsx";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    Cursor = Cursors.WaitCursor;
                    Cls_Export.ExportToExcel(dt, pB, saveFileDialog1.FileName);
                    // The progress bar is reset only after a successful export. On an exception
                    // the catch restores the cursor but not the bar.
                    pB.Value = 0;
                    Cursor = Cursors.Default;
                    // The saved file opens in whatever program Windows associates with its
                    // extension.
                    System.Diagnostics.Process.Start(saveFileDialog1.FileName);
                }
            }
            catch (Exception s)
            {
                Cursor = Cursors.Default;
                // Failures, including a failure to open the file, go only to the error file, and
                // the user sees no message.
                cls_Tools.AddToErrorTXTFile(s.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.lblCounts = new Label();
            this.dtFrom = new DateTimePicker();
            this.dtTo = new DateTimePicker();
            this.cmbResult = new ComboBox();
            this.btnShow = new RoundButton();
            this.btnExport = new RoundButton();
            this.DG = new DataGridView();
            this.pB = new ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.DG)).BeginInit();
            this.SuspendLayout();
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Arial", 16F, FontStyle.Bold);
            this.lblTitle.ForeColor = Color.MidnightBlue;
            this.lblTitle.Location = new Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "Sending Report تقرير الإرسال";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 52);
            this.label1.Name = "label1";
            this.label1.Text = "From من:";
            this.dtFrom.Format = DateTimePickerFormat.Short;
            this.dtFrom.Location = new Point(70, 48);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new Size(110, 20);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(190, 52);
            this.label2.Name = "label2";
            this.label2.Text = "To إلى:";
            this.dtTo.Format = DateTimePickerFormat.Short;
            this.dtTo.Location = new Point(240, 48);
            this.dtTo.Name = "dtTo";
            this.dtTo.Size = new Size(110, 20);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(360, 52);
            this.label3.Name = "label3";
            this.label3.Text = "Result النتيجة:";
            this.cmbResult.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbResult.Location = new Point(450, 48);
            this.cmbResult.Name = "cmbResult";
            this.cmbResult.Size = new Size(130, 21);
            foreach (RoundButton b in new[] { this.btnShow, this.btnExport })
            {
                b.BackColor = Color.SeaGreen;
                b.BackgroundColor = Color.SeaGreen;
                b.BorderColor = Color.SeaGreen;
                b.BorderRadius = 10;
                b.FlatAppearance.BorderSize = 0;
                b.FlatStyle = FlatStyle.Flat;
                b.ForeColor = Color.White;
                b.ImageAlign = ContentAlignment.MiddleLeft;
                b.Size = new Size(100, 36);
                b.TextAlign = ContentAlignment.MiddleRight;
                b.TextColor = Color.White;
                b.UseVisualStyleBackColor = false;
            }
            this.btnShow.Image = global::EvroTo.Properties.Resources.filter_xxl;
            this.btnShow.Location = new Point(590, 40);
            this.btnShow.Name = "btnShow";
            this.btnShow.Text = "&Show عرض";
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            this.btnExport.Image = global::EvroTo.Properties.Resources.excel_3_xxl;
            this.btnExport.Location = new Point(700, 40);
            this.btnExport.Name = "btnExport";
            this.btnExport.Text = "&Export تصدير";
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            this.DG.AllowUserToAddRows = false;
            this.DG.AllowUserToDeleteRows = false;
            this.DG.BackgroundColor = SystemColors.InactiveBorder;
            this.DG.Location = new Point(12, 85);
            this.DG.Name = "DG";
            this.DG.ReadOnly = true;
            this.DG.RowHeadersWidth = 30;
            this.DG.Size = new Size(788, 330);
            this.lblCounts.AutoSize = true;
            this.lblCounts.ForeColor = Color.Navy;
            this.lblCounts.Location = new Point(12, 422);
            this.lblCounts.Name = "lblCounts";
            this.pB.Location = new Point(12, 442);
            this.pB.Name = "pB";
            this.pB.Size = new Size(788, 10);
            this.ClientSize = new Size(812, 462);
            this.Controls.AddRange(new Control[] { this.lblTitle, this.label1, this.dtFrom, this.label2, this.dtTo, this.label3, this.cmbResult, this.btnShow, this.btnExport, this.DG, this.lblCounts, this.pB });
            this.MaximizeBox = false;
            this.Name = "Frm_Report";
            this.Text = "Sending Report تقرير الإرسال";
            this.Load += new EventHandler(this.Frm_Report_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DG)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
