/*
 * Lists the branch's reorders for a date range, one summary row per order, and on double-click
 * shows that order's lines in a second grid below. Its own Fill runs parameterized SQL on
 * module.ws01ConnectionString and binds through frmBranchPORegister.SetHeads, while export and its
 * permission check come from frmBranchPORegister.Export. Each reload empties the detail grid so
 * lines from an earlier range never sit under a new summary.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace QUADANIA
{
    public partial class frmBranchRORegister : Form
    {
        public frmBranchRORegister()
        {
            this.InitializeComponent();
        }

        private void frmBranchRORegister_Load(object sender, EventArgs e)
        {
            ControlBox = false;
            // The range defaults to the first of the current month through today.
            dtto.Text = DateTime.Today.ToShortDateString();
            DateTime fdate = DateTime.Parse(dtto.Text);
            dtfrom.Text = new DateTime(fdate.Year, fdate.Month, 1).ToShortDateString();
            loaddata();
            grMain.Focus();
        }

        private void frmBranchRORegister_Resize(object sender, EventArgs e)
        {
            // A window restored to normal size snaps back to maximized.
            if (WindowState == FormWindowState.Normal) WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Runs a query on the warehouse's order database, binds the grid to it and names its columns in order.
        /// </summary>
        private static void Fill(DataGridView grid, string sql, SqlParameter[] args, params string[] heads)
        {
            Cursor.Current = Cursors.WaitCursor;
            DataTable dt = new DataTable();
            // The adapter is disposed by using once the table is filled; heads are applied only
            // after that.
            using (SqlDataAdapter adp = new SqlDataAdapter(sql, module.ws01ConnectionString))
            {
                adp.SelectCommand.Parameters.AddRange(args);
                adp.Fill(dt);
            }
            frmBranchPORegister.SetHeads(grid, dt, heads);
        }

        /// <summary>
        /// The reorders the branch sent in the range, one row per order.
        /// </summary>
        private void loaddata()
        {
            // Grouping by RONo and RODate gives one row per order with its line count and quantity
            // total; between keeps both end dates, and Value.Date drops any time part.
            Fill(gvCustSummary, "select RONo, RODate, count(*) as ItemCnt, sum(ROQty) as ROQty from BranchROTran where mDay = @mday and RODate between @dtfrom and @dtto group by RONo, RODate order by RODate, RONo",
                new[] { new SqlParameter("@mday", SqlDbType.VarChar) { Value = module.BranchmDay }, new SqlParameter("@dtfrom", SqlDbType.Date) { Value = dtfrom.Value.Date }, new SqlParameter("@dtto", SqlDbType.Date) { Value = dtto.Value.Date } },
                "RO NO", "RO DATE", "ITEM CNT", "RO QTY");
            gvCustSummary.Columns[1].DefaultCellStyle.Format = "d";
            // Drops the previous order's lines so the detail grid starts empty.
            gvDetail.DataSource = null;
        }

        private void btserach_Click(object sender, EventArgs e)
        {
            // Clearing the search first resets the filter before the reload binds a new table.
            txtfind1.Text = "";
            loaddata();
        }

        private void btcancel_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        private void btexport_Click(object sender, EventArgs e)
        {
            frmBranchPORegister.Export(this, gvCustSummary, "BRANCHROREG");
        }

        /// <summary>
        /// Matches the typed text anywhere in the order number read as text; single quotes are
        /// doubled so the filter stays valid.
        /// </summary>
        private void txtfind1_TextChanged(object sender, EventArgs e)
        {
            (gvCustSummary.DataSource as DataTable).DefaultView.RowFilter = string.Format("Convert(RONo, 'System.String') LIKE '%{0}%'", txtfind1.Text.Replace("'", "''"));
        }

        /// <summary>
        /// Shows the double-clicked order's lines below.
        /// </summary>
        private void gvCustSummary_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header row -1 is ignored; column 0's value is sent as an Int @rono and lines come
            // back in ROID order.
            if (e.RowIndex > -1)
            {
                Fill(gvDetail, "select Itemc, ItName, ClQty, SaleQty, ROQty from BranchROTran where RONo = @rono order by ROID",
                    new[] { new SqlParameter("@rono", SqlDbType.Int) { Value = gvCustSummary.Rows[e.RowIndex].Cells[0].Value } },
                    "ITEM CODE", "ITEM NAME", "CL QTY", "SALE QTY", "RO QTY");
                // Column 1 is ITEM NAME, widened once the heads are set.
                gvDetail.Columns[1].Width = 250;
            }
        }

        private void gvCustSummary_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Column 3 is RO QTY, drawn black on yellow.
            if (e.ColumnIndex == 3)
            {
                e.CellStyle.BackColor = Color.Yellow;
                e.CellStyle.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Both grids share this handler, so sender names whichever grid just bound.
        /// </summary>
        private void gvCustSummary_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            ((DataGridView)sender).ClearSelection();
        }

        private void frmBranchRORegister_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Ctrl+E, Alt+C and Ctrl+F work whichever control
            // has focus.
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
