/*
 * Writes a DataTable as one worksheet in the XML spreadsheet format, which Excel and LibreOffice
 * open: a header row of column names, then one row per record, every cell as text. The progress
 * bar steps once per record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

public static class Cls_Export
{
    private const string Ns = "urn:schemas-microsoft-com:office:spreadsheet";

    public static void ExportToExcel(DataTable dt, ProgressBar pB, string file)
    {
        pB.Minimum = 0;
        pB.Value = 0;
        pB.Maximum = dt.Rows.Count;
        using (XmlWriter w = XmlWriter.Create(file, new XmlWriterSettings { Indent = true }))
        {
            w.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
            w.WriteStartElement("Workbook", Ns);
            w.WriteAttributeString("xmlns", "ss", null, Ns);
            w.WriteStartElement("Worksheet", Ns);
            w.WriteAttributeString("Name", Ns, string.IsNullOrEmpty(dt.TableName) ? "Sheet1" : dt.TableName);
            w.WriteStartElement("Table", Ns);
            WriteRow(w, dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            foreach (DataRow r in dt.Rows)
            {
                WriteRow(w, r.ItemArray.Select(v => Convert.ToString(v)));
                pB.Value++;
            }
            w.WriteEndElement();
            w.WriteEndElement();
            w.WriteEndElement();
        }
    }

    private static void WriteRow(XmlWriter w, IEnumerable<string> cells)
    {
        w.WriteStartElement("Row", Ns);
        foreach (string cell in cells)
        {
            w.WriteStartElement("Cell", Ns);
            w.WriteStartElement("Data", Ns);
            w.WriteAttributeString("Type", Ns, "String");
            w.WriteString(cell);
            w.WriteEndElement();
            w.WriteEndElement();
        }
        w.WriteEndElement();
    }
}
