/*
 * Puts a DataTable's rows and column names into Excel in one of two ways. The first drives a
 * running Excel through COM interop and fills the active sheet of a new workbook. The second
 * builds an .xlsx with ClosedXML, saves it to the user's documents folder and hands a shell "open"
 * request for that file to module.OpenFile.
 */
using ClosedXML.Excel;
using System;
using System.Data;
using System.Diagnostics;

using System.Windows.Forms;

namespace QUADANIA
{
    class ExcelOperations
    {
        /// <summary>
        /// Rows and columns are read from pDataSet's table that bears pDataTable's name, not from
        /// pDataTable itself.
        /// </summary>
        public void CreateSheetFromDataSet(DataSet pDataSet, System.Data.DataTable pDataTable)
        {
            Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.Application();
            excel.Visible = true;
            excel.Workbooks.Add(Type.Missing);
            Microsoft.Office.Interop.Excel.Worksheet worksheet1 = new Microsoft.Office.Interop.Excel.Worksheet();
            // The active sheet of the workbook just added replaces the Worksheet created on the
            // line before.
            worksheet1 = excel.ActiveWorkbook.ActiveSheet;
            int numOfRows = pDataSet.Tables[pDataTable.TableName].Rows.Count;
            int numOfCols = pDataSet.Tables[pDataTable.TableName].Columns.Count;
            int i = 0;
            int j = 0;
            object[,] rawData = new object[numOfRows + 1, numOfCols + 1];
            for (j = 0; j <= numOfCols - 1; j++)
            {
                rawData[i, j] = pDataSet.Tables[pDataTable.TableName].Columns[j].ColumnName;

                // Table row i goes to array row i, so table row 0 lands in sheet row 2, under the
                // headers.
                for (i = 0; i <= numOfRows - 1; i++)
                {
                    rawData[i, j] = pDataSet.Tables[pDataTable.TableName].Rows[i][j];
                }
            }

            // Data is written from A2 so that row 1 stays free for the headers set below; the
            // range covers numOfRows by numOfCols cells (Excel refuses a range of no rows).
            if (numOfRows > 0) worksheet1.Range["A2"].Resize[numOfRows, numOfCols].Value = rawData;

            int iexcelHeaderindex = 0 + 1;
            for (int EH = 0; EH <= pDataSet.Tables[pDataTable.TableName].Columns.Count - 1; EH++)
            {
                // Column index EH goes to sheet column EH + 1, so column 0 becomes A1.
                worksheet1.Cells[1, iexcelHeaderindex].Value = pDataSet.Tables[pDataTable.TableName].Columns[EH].ColumnName;
                iexcelHeaderindex++;
            }

            excel.Visible = true;
        }

        public void exportsheet(System.Data.DataTable dt, string sheetname, string filename)
        {
            string filepath = "";
            using (XLWorkbook wb = new XLWorkbook())
            {
                wb.Worksheets.Add(dt, sheetname);
                // With filename "report" the file is "report.xlsx" inside the folder Personal
                // resolves to.
                filepath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\" + filename + ".xlsx";
                wb.SaveAs(filepath);
            }
            // The workbook is already saved and disposed here, and UseShellExecute lets the
            // program registered for .xlsx open the file.
            var process = new Process
            {
                StartInfo = new ProcessStartInfo(filepath)
                {
                    UseShellExecute = true,
                    Verb = "open"
                }
            };
            module.OpenFile(process.StartInfo);
        }
    }

}
