/*
 * Fetches the order rows for one PO number from a stored procedure and shows them in a read-only
 * grid. When the form loads, loaddata first calls loadsummary to empty and bind the display table,
 * then copies each fetched row into it with dates and numbers reformatted; afterwards the grid's
 * row count goes into the count box. The column order set up in loadsummary is shared by the row
 * array in loaddata and by the colouring in gvCustSummary_CellFormatting. Export is allowed only
 * when a permission lookup yields a flag of 1.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;

namespace QUADANIA
{
    public partial class frmBranchShortagePORegisterDetail : Form
    {
        /// <summary>
        /// Display table bound to the grid; every column is typed string, and the table is reused
        /// across reloads instead of being rebuilt.
        /// </summary>
        DataTable dtsummary = new DataTable();
        /// <summary>
        /// Replaced on every fetch by the first result table of the stored procedure; it holds the
        /// raw values before reformatting.
        /// </summary>
        DataTable dtsummary2 = new DataTable(); 
       
        public frmBranchShortagePORegisterDetail()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Resets the display table and its grid headers; columns are added only on the first call,
        /// and headers and widths are then set by position 0 to 17.
        /// </summary>
        private void loadsummary()
        {
            dtsummary.Rows.Clear();
            // Adding a column name that already exists makes DataTable throw, so the schema is
            // built only once and later calls just clear the rows.
            if (dtsummary.Columns.Count == 0)
            {
                dtsummary.Columns.Add("OrdNo", typeof(string));
                dtsummary.Columns.Add("Odt", typeof(string));
                dtsummary.Columns.Add("BrName", typeof(string));
                dtsummary.Columns.Add("Itemc", typeof(string));
                dtsummary.Columns.Add("Itname", typeof(string));
                dtsummary.Columns.Add("Pack", typeof(string));
                dtsummary.Columns.Add("MRP", typeof(string));
                dtsummary.Columns.Add("ClQty", typeof(string));
                dtsummary.Columns.Add("OQty", typeof(string));
                dtsummary.Columns.Add("Oval", typeof(string));
                dtsummary.Columns.Add("Vno", typeof(string));
                dtsummary.Columns.Add("Vdt", typeof(string));
                dtsummary.Columns.Add("SaleQty", typeof(string));
                dtsummary.Columns.Add("SaleVal", typeof(string));
                dtsummary.Columns.Add("BQty", typeof(string));
                dtsummary.Columns.Add("ItemCat", typeof(string));
                dtsummary.Columns.Add("Compname", typeof(string));
                dtsummary.Columns.Add("mday", typeof(string));
               

            }
            // Binding generates one grid column per table column, in the same order, which is why
            // the header code below can address them by index.
            gvCustSummary.DataSource = dtsummary;
            DataGridViewColumn column = gvCustSummary.Columns[0];
            column.HeaderText = "ORD No";
            column.Width = 80;

            DataGridViewColumn column1 = gvCustSummary.Columns[1];
            column1.HeaderText = "ORDER DT";
            column1.Width = 70;

            DataGridViewColumn column2 = gvCustSummary.Columns[2];
            column2.Width = 80;
            column2.HeaderText = "BRANCH NAME";

            DataGridViewColumn column3 = gvCustSummary.Columns[3];
            column3.HeaderText = "ITEM CODE";
            column3.Width = 50;

            DataGridViewColumn column4 = gvCustSummary.Columns[4];
            column4.HeaderText = "ITEM NAME";
            column4.Width = 160;

            DataGridViewColumn column5 = gvCustSummary.Columns[5];
            column5.HeaderText = "PACK";
            column5.Width = 50;

            DataGridViewColumn column6 = gvCustSummary.Columns[6];
            column6.HeaderText = "MRP";
            column6.Width = 50;

            DataGridViewColumn column7 = gvCustSummary.Columns[7];
            column7.HeaderText = "CLQty";
            column7.Width = 50;

            DataGridViewColumn column8 = gvCustSummary.Columns[8];
            column8.Width = 50;
            column8.HeaderText = "ORD QTY";

            DataGridViewColumn column9 = gvCustSummary.Columns[9];
            column9.Width = 50;
            column9.HeaderText ="ORD VAL";

            DataGridViewColumn column10 = gvCustSummary.Columns[10];
            column10.Width = 70;
            column10.HeaderText = "SALE NO";

            DataGridViewColumn column11 = gvCustSummary.Columns[11];
            column11.Width = 70;
            column11.HeaderText = "SALE DATE";

            DataGridViewColumn column12 = gvCustSummary.Columns[12];
            column12.Width = 50;
            column12.HeaderText ="SALE QTY";

            DataGridViewColumn column13 = gvCustSummary.Columns[13];
            column13.HeaderText = "SALE VAL";
            column13.Width = 50;

            DataGridViewColumn column14 = gvCustSummary.Columns[14];
            column14.HeaderText = "BAL QTY";
            column14.Width = 50;

            DataGridViewColumn column15 = gvCustSummary.Columns[15];
            column15.HeaderText = "CATEGORY";
            column15.Width = 100;

            DataGridViewColumn column16 = gvCustSummary.Columns[16];
            column16.HeaderText = "COMPANY";
            column16.Width = 100;

            // Column 17 carries the mday value even though its header reads BRANCHCODE.
            DataGridViewColumn column17 = gvCustSummary.Columns[17];
            column17.HeaderText = "BRANCHCODE";
            column17.Width = 100;

        }

        private void frmBranchShortagePORegisterDetail_Load(object sender, EventArgs e)
        {
            this.ControlBox = false;
            loaddata();
            // The user cannot add rows to this grid, so Rows.Count equals the number of data rows,
            // for example 0 when the procedure returned nothing.
            txtcount.Text = gvCustSummary.Rows.Count.ToString().Trim();
            grMain.Focus();
        }

        private void frmBranchShortagePORegisterDetail_Resize(object sender, EventArgs e)
        {
            // Any switch back to Normal is undone at once, so the form stays maximized; the
            // Minimized state is left alone.
            if (this.WindowState == FormWindowState.Normal)
            {
                this.WindowState = FormWindowState.Maximized;
            }
        }

        private void btserach_Click(object sender, EventArgs e)
        {
            loaddata();

        }

        private void btcancel_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Exports the grid to Excel only if the permission lookup returns a PFlag of 1 for this
        /// user.
        /// </summary>
        private void btexport_Click(object sender, EventArgs e)
        {
            int formflg = 0;
            Cursor.Current = Cursors.WaitCursor;
            SqlDataReader dr = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup " +
                                             "where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and UCode=" + module.Usercode + " and FDesc='frmBranchPORegister' ");
            // If the query returns no rows, formflg stays 0 and export is refused; if it returns
            // several, the last row's PFlag decides.
            while (dr.Read())
            {
                formflg = Convert.ToInt32(dr["PFlag"].ToString());
            }
            dr.Close();

            if (formflg == 1)
            {
                DataSet ds = new DataSet();
                // Taking the table through DefaultView means any sort or filter applied to the
                // view is what gets exported.
                DataTable dt = (gvCustSummary.DataSource as DataTable).DefaultView.ToTable();
                string reptdesc = "BRANCHPODET";
                // The file name is the report code followed by a 14-digit timestamp, so repeated
                // exports get distinct names.
                string reptname = reptdesc + DateTime.Now.ToString("yyyyMMddHHmmss");
                ExcelOperations excelreport = new ExcelOperations();
                excelreport.exportsheet(dt, reptdesc, reptname);
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// loadsummary must run first so the display table is empty and bound before rows are
        /// appended.
        /// </summary>
        private void loaddata()
        {
            Cursor.Current = Cursors.WaitCursor;
            loadsummary();

            DataTable dt1 = new DataTable();

            SqlCommand cmd = null;
            SqlConnection con = new SqlConnection(module.ConnectionString);
            con.Open();
            cmd = new SqlCommand("proc_getbranchshortagepodetail", con);
            cmd.Parameters.Add("@pono", SqlDbType.Int).Value = module.pono;
            // A timeout of 0 makes the command wait without limit for the procedure to finish.
            cmd.CommandTimeout = 0;
            cmd.CommandType = CommandType.StoredProcedure;
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = cmd;
            DataSet ds = new DataSet();
            da.Fill(ds);
            dtsummary2 = ds.Tables[0];
            da.Dispose();
            con.Close();

            // With no rows, the grid stays bound to the empty table and keeps the headers set in
            // loadsummary.
            if (dtsummary2.Rows.Count > 0)
            {

                for (int i = 0; i <= dtsummary2.Rows.Count - 1; i++)
                {

                    string ordno = dtsummary2.Rows[i]["ordno"].ToString();
                    // odt is parsed without a check, so it must always hold parseable date text,
                    // while vdt below is reformatted only when present.
                    DateTime odt = DateTime.Parse(dtsummary2.Rows[i]["odt"].ToString());
                    string branch = dtsummary2.Rows[i]["BrName"].ToString();
                    // These conversions require whole-number text; an empty or decimal value makes
                    // Convert.ToInt32 throw and ends the load at that row.
                    int icode = Convert.ToInt32(dtsummary2.Rows[i]["Itemc"].ToString());
                    string itname = dtsummary2.Rows[i]["Itname"].ToString();
                    int mrp = Convert.ToInt32(dtsummary2.Rows[i]["MRP"].ToString());
                    int oqty = Convert.ToInt32(dtsummary2.Rows[i]["OQty"].ToString());
                    int cq = Convert.ToInt32(dtsummary2.Rows[i]["Clqty"].ToString());
                    int oval = Convert.ToInt32(dtsummary2.Rows[i]["OVal"].ToString());
                    string vbno = dtsummary2.Rows[i]["Vno"].ToString();
                    string vdt = dtsummary2.Rows[i]["vdt"].ToString();
                    int saleqty = Convert.ToInt32(dtsummary2.Rows[i]["SaleQty"].ToString());
                    int saleval = Convert.ToInt32(dtsummary2.Rows[i]["SaleVal"].ToString());
                    int bqty = Convert.ToInt32(dtsummary2.Rows[i]["BQty"].ToString());
                    string itemcat = dtsummary2.Rows[i]["Itemcat"].ToString();
                    string compname = dtsummary2.Rows[i]["compname"].ToString();
                    string mday = dtsummary2.Rows[i]["mday"].ToString();

                    // A null sale date reads back as an empty string and stays blank instead of
                    // being parsed.
                    if (!string.IsNullOrEmpty(vdt))
                    {
                        vdt = DateTime.Parse(vdt).ToShortDateString();
                    }
                    string pack = dtsummary2.Rows[i]["Pack"].ToString();

                    // The order of this array must match the column order in loadsummary; the int
                    // values are stored as strings in the string columns, so an oqty of 12 becomes
                    // "12".
                    dtsummary.Rows.Add(new object[] { ordno, odt.ToShortDateString(), branch, icode, itname, pack, mrp, cq, oqty, oval, vbno, vdt, saleqty, saleval, bqty, itemcat, compname, mday});
                }

                gvCustSummary.DataSource = dtsummary;
                // Each column is marked read-only so the grid shows the rows without letting them
                // be edited.
                for (int i = 0; i < gvCustSummary.Columns.Count; i++)
                {
                    gvCustSummary.Columns[i].ReadOnly = true;                    
                }
            }
        }


        /// <summary>
        /// Colours column 13, the sale value, by sign: for example "250" shows white on red, while
        /// "0" or a negative value shows white on green.
        /// </summary>
        private void gvCustSummary_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 13)
            {
                // The cell value is string text from the display table, so it is converted before
                // the comparison.
                if (Convert.ToInt32(gvCustSummary.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()) > 0)
                {
                    e.CellStyle.BackColor = Color.Red;
                    e.CellStyle.ForeColor = Color.White;
                }
                else
                {
                    e.CellStyle.BackColor = Color.Green;
                    e.CellStyle.ForeColor = Color.White;
                }
            }
        }

        private void gvCustSummary_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Runs after every bind so that no cell appears selected when rows are first shown.
            gvCustSummary.ClearSelection();
        }

        /// <summary>
        /// Keyboard shortcuts: Ctrl+E exports, Alt+C closes and Ctrl+F reloads the data; because
        /// KeyPreview is set, the form sees these keys before the focused control does.
        /// </summary>
        private void frmBranchShortagePORegisterDetail_KeyDown(object sender, KeyEventArgs e)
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
