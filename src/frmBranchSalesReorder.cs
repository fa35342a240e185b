/*
 * Finds the branch's items that sold more than their closing stock in a date range, then lets the
 * user save the shortfalls as one reorder. On load, the date pickers are set to run from the first
 * of the current month to today, and loaddata runs at once. The DataTable that loaddata binds to
 * the grid is the only state shared with btsave_Click. Save reads that table back, so a search
 * must have filled the grid before any save.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace QUADANIA
{
    public partial class frmBranchSalesReorder : Form
    {
        public frmBranchSalesReorder()
        {
            this.InitializeComponent();
        }

        private void frmBranchSalesReorder_Load(object sender, EventArgs e)
        {
            ControlBox = false;
            // The from-date is built from the to-date's year and month, so a to-date of day 17
            // gives a from-date of day 1 of the same month.
            dtto.Text = DateTime.Today.ToShortDateString();
            DateTime fdate = DateTime.Parse(dtto.Text);
            dtfrom.Text = new DateTime(fdate.Year, fdate.Month, 1).ToShortDateString();
            loaddata();
            grMain.Focus();
        }

        private void frmBranchSalesReorder_Resize(object sender, EventArgs e)
        {
            // Puts the window straight back to maximized whenever it is restored to normal size,
            // so the form is never left at its designer size.
            if (WindowState == FormWindowState.Normal) WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Lists the branch's items whose closing stock is below what they sold (SB lines) in the picked
        /// dates, with the shortfall as the quantity to reorder; only that quantity can be edited.
        /// </summary>
        private void loaddata()
        {
            Cursor.Current = Cursors.WaitCursor;
            DataTable dt = new DataTable();
            // ROQty is the amount sold minus the closing quantity, for example 12 sold with 5 in
            // stock gives 7. Because of the HAVING clause, every loaded row starts with a positive
            // ROQty. The convert(int, …) casts make the columns int, which the `is int` test in
            // btsave_Click depends on.
            using (SqlDataAdapter adp = new SqlDataAdapter("select BranchItem.code as Itemc, BranchItem.name as ItName, convert(int, BranchItem.Clqty) as ClQty, "
                + "convert(int, sum(BranchSalePurchase2.Qty)) as SaleQty, convert(int, sum(BranchSalePurchase2.Qty) - BranchItem.Clqty) as ROQty "
                + "from BranchItem join BranchSalePurchase2 on BranchSalePurchase2.mDay = BranchItem.mDay and BranchSalePurchase2.Itemc = BranchItem.code "
                + "where BranchItem.mDay = @mday and BranchSalePurchase2.Vtype = 'SB' and BranchSalePurchase2.Vdt between @dtfrom and @dtto "
                + "group by BranchItem.code, BranchItem.name, BranchItem.Clqty having BranchItem.Clqty < sum(BranchSalePurchase2.Qty) order by BranchItem.name", module.ConnectionString))
            {
                adp.SelectCommand.Parameters.Add("@mday", SqlDbType.VarChar).Value = module.BranchmDay;
                // Taking .Date drops the time of day, so the BETWEEN includes both end days in
                // full.
                adp.SelectCommand.Parameters.Add("@dtfrom", SqlDbType.Date).Value = dtfrom.Value.Date;
                adp.SelectCommand.Parameters.Add("@dtto", SqlDbType.Date).Value = dtto.Value.Date;
                adp.Fill(dt);
            }
            gvCustSummary.DataSource = dt;
            // The header order must match the SELECT column order. Index 4 is ROQty, and it is the
            // column coloured in CellFormatting.
            string[] heads = { "ITEM CODE", "ITEM NAME", "CL QTY", "SALE QTY", "REORDER QTY" };
            for (int i = 0; i < heads.Length; i++)
            {
                gvCustSummary.Columns[i].HeaderText = heads[i];
                gvCustSummary.Columns[i].Width = 100;
                gvCustSummary.Columns[i].ReadOnly = i < 4;
            }
            gvCustSummary.Columns[1].Width = 250;
        }

        private void btserach_Click(object sender, EventArgs e)
        {
            loaddata();
        }

        /// <summary>
        /// Sends the listed items with a quantity above 0 to the warehouse's order database as one
        /// reorder under the next order number.
        /// </summary>
        private void btsave_Click(object sender, EventArgs e)
        {
            // SFlag stays 0 when the user has no permission row, which counts as refused. When
            // several rows match, the last one read wins.
            int SFlag = 0;
            SqlDataReader dr = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "' ");
            while (dr.Read())
            {
                SFlag = Convert.ToInt32(dr["SFlag"].ToString());
            }
            dr.Close();

            if (SFlag != 1)
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            if (MessageBox.Show("Do you want to save data", "JE PLUS", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            try
            {
                // Commits a cell still being edited, so the value typed into it reaches the
                // DataTable before the rows are read.
                gvCustSummary.EndEdit();
                // The number is fetched once, so every inserted line shares the same order number.
                int rono = module.GetAMS01NextIDCond("BranchROTran", "RONo", "");
                using (SqlConnection conn = new SqlConnection(module.ws01ConnectionString))
                {
                    conn.Open();
                    foreach (DataRow row in ((DataTable)gvCustSummary.DataSource).Rows)
                    {
                        // A cell the user has cleared holds DBNull rather than an int, so it is
                        // skipped along with zero or negative quantities.
                        if (!(row["ROQty"] is int qty) || qty <= 0)
                        {
                            continue;
                        }
                        SqlCommand cmd = new SqlCommand("insert into BranchROTran (RONo,RODate,mDay,Itemc,ItName,ClQty,SaleQty,ROQty) values (@RONo,@RODate,@mDay,@Itemc,@ItName,@ClQty,@SaleQty,@ROQty)", conn);
                        cmd.Parameters.Add("@RONo", SqlDbType.Int).Value = rono;
                        // The order is stamped with today's date, not with the searched range.
                        cmd.Parameters.Add("@RODate", SqlDbType.Date).Value = DateTime.Today;
                        cmd.Parameters.Add("@mDay", SqlDbType.VarChar).Value = module.BranchmDay;
                        cmd.Parameters.Add("@Itemc", SqlDbType.Int).Value = row["Itemc"];
                        cmd.Parameters.Add("@ItName", SqlDbType.VarChar).Value = row["ItName"];
                        cmd.Parameters.Add("@ClQty", SqlDbType.Int).Value = row["ClQty"];
                        cmd.Parameters.Add("@SaleQty", SqlDbType.Int).Value = row["SaleQty"];
                        cmd.Parameters.Add("@ROQty", SqlDbType.Int).Value = qty;
                        cmd.ExecuteNonQuery();
                    }
                }
                // This message shows even when every row was skipped and nothing was inserted.
                MessageBox.Show("Data saved successfully", "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.ToString(), "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btcancel_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        private void gvCustSummary_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Highlights the reorder-quantity column in yellow to mark it as the one the user
            // edits.
            if (e.ColumnIndex == 4)
            {
                e.CellStyle.BackColor = Color.Yellow;
                e.CellStyle.ForeColor = Color.Black;
            }
        }

        private void gvCustSummary_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Runs after each bind so that no cell starts out selected.
            gvCustSummary.ClearSelection();
        }

        private void frmBranchSalesReorder_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview, set in the designer, lets Alt+C and Ctrl+F reach the form even while the
            // grid has focus.
            if (e.Alt && e.KeyCode == Keys.C)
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
