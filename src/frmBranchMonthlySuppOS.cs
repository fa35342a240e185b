/*
 * Loads a per-party, month-by-month outstanding summary from the stored procedure
 * proc_getbranchmonthlyos into a grid, when the form loads and on each search. The query is
 * narrowed by module.BranchmDay and the protected vtype and slcd fields. Typing in the search box
 * filters the bound table in memory without querying again. Double-clicking a row copies its code,
 * name and last-column value into static module fields, sets module.Remarktype from histtype and
 * opens the form returned by the virtual History. Export names its sheet from sheet.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace QUADANIA
{
    /// <summary>
    /// The branch's suppliers with their outstanding purchase bills by month; frmBranchMonthlyCustOS
    /// shows the customers' sale bills the same way.
    /// </summary>
    public partial class frmBranchMonthlySuppOS : Form
    {
        /// <summary>
        /// These are the supplier defaults. frmBranchMonthlyCustOS reassigns all four in its
        /// constructor, which runs before Load, so loaddata sees the subclass values.
        /// </summary>
        protected string vtype = "PB", slcd = "SL", histtype = "BRSUPPOSHIST", sheet = "SUPPOSSUMMARY";

        public frmBranchMonthlySuppOS()
        {
            this.InitializeComponent();
        }

        private void frmBranchMonthlySuppOS_Load(object sender, EventArgs e)
        {
            ControlBox = false;
            loaddata();
            grMain.Focus();
        }

        private void frmBranchMonthlySuppOS_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Normal) WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// The layout expects at least four columns: code, name, the month columns, then total and
        /// today's billing. With 9 columns, index 0 is CODE, 1 is NAME, 2 to 6 are months, 7 is
        /// TOTAL and 8 is TODAY BILLING.
        /// </summary>
        private void loaddata()
        {
            Cursor.Current = Cursors.WaitCursor;
            SqlConnection con = new SqlConnection(module.ConnectionString);
            con.Open();
            SqlCommand cmd = new SqlCommand("proc_getbranchmonthlyos", con);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@mday", SqlDbType.VarChar).Value = module.BranchmDay;
            cmd.Parameters.Add("@vtype", SqlDbType.VarChar).Value = vtype;
            cmd.Parameters.Add("@slcd", SqlDbType.VarChar).Value = slcd;
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            DataSet ds = new DataSet();
            da.Fill(ds);
            da.Dispose();
            con.Close();
            // Binding a new DataTable replaces the previous rows and any filter set on the old
            // table's view.
            gvCustSummary.DataSource = ds.Tables[0];
            int last = gvCustSummary.Columns.Count - 1;
            gvCustSummary.Columns[0].HeaderText = "CODE";
            gvCustSummary.Columns[0].Width = 60;
            gvCustSummary.Columns[0].Frozen = true;
            gvCustSummary.Columns[1].HeaderText = "NAME";
            gvCustSummary.Columns[1].Width = 250;
            gvCustSummary.Columns[1].Frozen = true;
            gvCustSummary.Columns[last - 1].HeaderText = "TOTAL";
            gvCustSummary.Columns[last].HeaderText = "TODAY BILLING";
            // The loop starts at 2, so the TOTAL and TODAY BILLING columns also get width 80.
            for (int i = 2; i <= last; i++)
            {
                gvCustSummary.Columns[i].Width = 80;
            }
        }

        private void btserach_Click(object sender, EventArgs e)
        {
            // The box is emptied so it matches the fresh, unfiltered table that loaddata binds.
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
            frmBranchPORegister.Export(this, gvCustSummary, sheet);
        }

        /// <summary>
        /// The filter matches anywhere in the code text followed by the name: code 105 with name
        /// ABC gives 105ABC, which "5AB" matches. Quotes are doubled so that an apostrophe in the
        /// input does not end the string literal.
        /// </summary>
        private void txtfind1_TextChanged(object sender, EventArgs e)
        {
            (gvCustSummary.DataSource as DataTable).DefaultView.RowFilter = string.Format("Convert(Code, 'System.String') + Name LIKE '%{0}%'", txtfind1.Text.Replace("'", "''"));
        }

        /// <summary>The party's unpaid bills and last payments; the popup reads the party from module.</summary>
        protected virtual Form History(int column)
        {
            // The base form opens the same history for any column; the customer subclass sends
            // column 1 elsewhere.
            return new frmBranchOSHistory();
        }

        private void gvCustSummary_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 is a column header, which is ignored.
            if (e.RowIndex > -1)
            {
                DataGridViewRow row = gvCustSummary.Rows[e.RowIndex];
                // The code cell must hold an integer string, and both custcode and acno receive
                // it.
                module.custcode = module.acno = Convert.ToInt32(row.Cells[0].Value.ToString());
                module.Custname = row.Cells[1].Value.ToString();
                module.todaybillamt = row.Cells[gvCustSummary.Columns.Count - 1].Value.ToString();
                module.Remarktype = histtype;
                // The clicked column is passed on so that subclasses can choose the popup.
                // ShowDialog blocks until the popup closes.
                History(e.ColumnIndex).ShowDialog();
            }
        }

        private void gvCustSummary_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Colours the last two columns, TOTAL and TODAY BILLING: with 9 columns, indices 7 and
            // 8.
            if (e.ColumnIndex >= gvCustSummary.ColumnCount - 2)
            {
                e.CellStyle.BackColor = Color.Green;
                e.CellStyle.ForeColor = Color.White;
            }
        }

        private void gvCustSummary_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            gvCustSummary.ClearSelection();
        }

        /// <summary>
        /// Ctrl+E exports, Alt+C closes and Ctrl+F reloads, each through the matching button
        /// handler.
        /// </summary>
        private void frmBranchMonthlySuppOS_KeyDown(object sender, KeyEventArgs e)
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
