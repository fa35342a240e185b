/*
 * Lists the result of the proc_getbranchuploadposummary procedure for the date range in dtfrom and
 * dtto, and can export the grid. On load the range is set to the month so far and the search runs
 * once, so the grid is filled before the user does anything. Later searches run the same fill with
 * whatever dates the pickers hold. Filling and export both go through static helpers on
 * frmBranchPORegister, and the keyboard shortcuts call the same click handlers as the buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QUADANIA
{
    public partial class frmBranchUploadPOSummary : Form
    {
        public frmBranchUploadPOSummary()
        {
            this.InitializeComponent();
        }

        private void frmBranchUploadPOSummary_Load(object sender, EventArgs e)
        {
            ControlBox = false;
            dtto.Text = DateTime.Today.ToShortDateString();
            // Parsing the text just written gives back today, and its year and month build the
            // first of the month. For a today on the 17th, dtfrom gets the 1st of that month and
            // dtto stays on the 17th.
            DateTime fdate = DateTime.Parse(dtto.Text);
            dtfrom.Text = new DateTime(fdate.Year, fdate.Month, 1).ToShortDateString();
            // The search has to run after both dates are set, because it reads the pickers.
            btserach_Click(this, e);
            grMain.Focus();
        }

        private void frmBranchUploadPOSummary_Resize(object sender, EventArgs e)
        {
            // Restoring the window always snaps it back to maximized.
            if (WindowState == FormWindowState.Normal) WindowState = FormWindowState.Maximized;
        }

        private void btserach_Click(object sender, EventArgs e)
        {
            frmBranchPORegister.Fill(gvCustSummary, "proc_getbranchuploadposummary", dtfrom, dtto, "PO DATE", "PO CNT", "ITEM CNT", "PO VALUE");
            // The "d" format shows the first column as a short date without its time part.
            gvCustSummary.Columns[0].DefaultCellStyle.Format = "d";
        }

        private void btcancel_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        private void btexport_Click(object sender, EventArgs e)
        {
            frmBranchPORegister.Export(this, gvCustSummary, "BRANCHUPLOADPO");
        }

        private void gvCustSummary_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Index 3 is the fourth column, and its cells are painted black on yellow each time
            // they are drawn.
            if (e.ColumnIndex == 3)
            {
                e.CellStyle.BackColor = Color.Yellow;
                e.CellStyle.ForeColor = Color.Black;
            }
        }

        private void gvCustSummary_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Clearing the selection after each binding keeps the grid from showing its first row
            // as selected after a search.
            gvCustSummary.ClearSelection();
        }

        private void frmBranchUploadPOSummary_KeyDown(object sender, KeyEventArgs e)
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
