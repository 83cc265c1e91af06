/*
 * Exports a two-column table to a spreadsheet file, loads it back as XML and checks the header
 * row, every data row and the progress bar.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace EvroTo.Tests
{
    public class ExportTests
    {
        [Fact]
        public void ExportToExcel_writes_header_and_every_row_as_a_sheet_and_steps_the_bar()
        {
            var dt = new DataTable();
            dt.Columns.Add("mobile_number");
            dt.Columns.Add("mobile_name");
            // "Sam & <Ali>" holds XML-special characters; XDocument.Load would fail on an
            // unescaped "<", so this row also proves they were escaped.
            dt.Rows.Add("966500000001", "Sam & <Ali>");
            dt.Rows.Add("966500000002", "");
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xls");
            var bar = new ProgressBar();

            Cls_Export.ExportToExcel(dt, bar, file);

            XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
            var rows = XDocument.Load(file).Descendants(ss + "Row")
                .Select(r => r.Elements(ss + "Cell").Select(c => c.Element(ss + "Data").Value).ToArray()).ToArray();
            Assert.Equal(new[] { "mobile_number", "mobile_name" }, rows[0]);
            Assert.Equal(new[] { "966500000001", "Sam & <Ali>" }, rows[1]);
            Assert.Equal(new[] { "966500000002", "" }, rows[2]);
            Assert.Equal(3, rows.Length);
            // Two data rows give a bar value of 2: one step per data row, with the header not
            // counted.
            Assert.Equal(2, bar.Value);
            File.Delete(file);
        }
    }
}
