/*
 * Shows a branch's monthly expense summary in a grid for a date range, filled once when the form
 * loads and again on each search. The range starts on day 1 of the month five months back and ends
 * today, so six calendar months are covered. Filling and exporting go through static helpers on
 * frmBranchPORegister, and the last grid column is painted green with white text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QUADANIA
{
    public partial class frmBranchExpenseSummaryMonthly : Form
    {
        public frmBranchExpenseSummaryMonthly()
        {
            this.InitializeComponent();
        }

        private void frmBranchExpenseSummaryMonthly_Load(object sender, EventArgs e)
        {
            ControlBox = false;
            // The date is written as short-date text and parsed back under the same culture, so
            // fdate is today at midnight.
            dtto.Text = DateTime.Today.ToShortDateString();
            DateTime fdate = DateTime.Parse(dtto.Text);
            // For example, in month 8 this gives day 1 of month 3; in month 2, AddMonths rolls
            // back to day 1 of month 9 of the previous year.
            dtfrom.Text = new DateTime(fdate.Year, fdate.Month, 1).AddMonths(-5).ToShortDateString();
            // Calls the search handler directly so the grid is filled before the user acts.
            btserach_Click(this, e);
            grMain.Focus();
        }

        private void frmBranchExpenseSummaryMonthly_Resize(object sender, EventArgs e)
        {
            // Pushes any restore to normal size back to maximized.
            if (WindowState == FormWindowState.Normal) WindowState = FormWindowState.Maximized;
        }

        private void btserach_Click(object sender, EventArgs e)
        {
            frmBranchPORegister.Fill(gvsalessummary, "proc_getbranchexpensesummarymonthly", dtfrom, dtto, "CODE", "ACCOUNT");
            // Runs after every fill because rebinding can reset widths; it needs at least two
            // columns.
            gvsalessummary.Columns[1].Width = 200;
        }

        private void btcancel_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        private void btexport_Click(object sender, EventArgs e)
        {
            frmBranchPORegister.Export(this, gvsalessummary, "BRANCHEXPMON");
        }

        private void gvsalessummary_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only the last column matches: with 8 columns, only index 7.
            if (e.ColumnIndex == gvsalessummary.ColumnCount - 1)
            {
                e.CellStyle.BackColor = Color.Green;
                e.CellStyle.ForeColor = Color.White;
            }
        }

        private void gvsalessummary_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            gvsalessummary.ClearSelection();
        }

        /// <summary>
        /// The shortcuts reuse the button handlers: Ctrl+E exports, Alt+C closes and Ctrl+F
        /// searches.
        /// </summary>
        private void frmBranchExpenseSummaryMonthly_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.E)
            {
                btexport_Click(this, e);
            }
            else if (e.Alt && e.KeyCode == Keys.C)
            {
                btcancel_Click(this, e);
            }
            else if (e.Control && e.KeyCode == Keys.F)
            {
                btserach_Click(this, e);
            }
        }
    }
}
