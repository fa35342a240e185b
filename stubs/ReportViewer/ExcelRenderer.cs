// Part of the stand-in for Microsoft.Reporting.WinForms: the "EXCEL"/"EXCELOPENXML" rendering,
// an .xlsx written through ClosedXML with one sheet per DataSet (heading lines, column headings,
// then the rows with their own types).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using ClosedXML.Excel;

namespace Microsoft.Reporting.WinForms
{
    internal static class ExcelRenderer
    {
        /// <summary>
        /// The bytes are always an .xlsx workbook, whereas the real ReportViewer's "EXCEL" format
        /// gives an Excel 97-2003 .xls file.
        /// </summary>
        internal static byte[] Render(RenderedReport report)
        {
            using (var wb = new XLWorkbook())
            {
                var used = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                IEnumerable<RenderedTable> tables = report.Tables.Count > 0
                    ? (IEnumerable<RenderedTable>)report.Tables
                    : new[] { new RenderedTable(report.Name, new string[0]) };
                foreach (RenderedTable table in tables)
                {
                    IXLWorksheet sheet = wb.Worksheets.Add(SheetName(table.Name, used));
                    int row = 1;
                    foreach (string line in report.Heading)
                    {
                        IXLCell cell = sheet.Cell(row++, 1);
                        Microsoft.Office.Interop.Excel.CellWriter.Write(cell, line);
                        cell.Style.Font.Bold = true;
                    }
                    if (report.Heading.Count > 0)
                    {
                        row++;
                    }
                    var widths = new double[table.Columns.Count];
                    for (int c = 0; c < table.Columns.Count; c++)
                    {
                        IXLCell cell = sheet.Cell(row, c + 1);
                        Microsoft.Office.Interop.Excel.CellWriter.Write(cell, table.Columns[c]);
                        cell.Style.Font.Bold = true;
                        cell.Style.Fill.BackgroundColor = XLColor.LightGray;
                        widths[c] = table.Columns[c].Length;
                    }
                    row++;
                    foreach (object[] values in table.Rows)
                    {
                        for (int c = 0; c < values.Length; c++)
                        {
                            Microsoft.Office.Interop.Excel.CellWriter.Write(sheet.Cell(row, c + 1), values[c]);
                            widths[c] = Math.Max(widths[c], RenderedTable.Format(values[c]).Length);
                        }
                        row++;
                    }
                    // Widths from the text lengths (ClosedXML's AdjustToContents needs fonts).
                    for (int c = 0; c < widths.Length; c++)
                    {
                        sheet.Column(c + 1).Width = Math.Min(60, Math.Max(8, widths[c] + 2));
                    }
                }
                using (var stream = new MemoryStream())
                {
                    wb.SaveAs(stream);
                    return stream.ToArray();
                }
            }
        }

        private static string SheetName(string name, HashSet<string> used)
        {
            string clean = new string((name ?? "").Where(ch => "[]:*?/\\".IndexOf(ch) < 0).ToArray()).Trim('\'').Trim();
            if (clean.Length == 0)
            {
                clean = "Sheet";
            }
            if (clean.Length > 31)
            {
                clean = clean.Substring(0, 31);
            }
            string candidate = clean;
            for (int n = 2; !used.Add(candidate); n++)
            {
                string suffix = " (" + n + ")";
                candidate = clean.Substring(0, Math.Min(clean.Length, 31 - suffix.Length)) + suffix;
            }
            return candidate;
        }
    }
}
