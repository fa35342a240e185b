/*
 * Lists the branch's purchase orders for a date range in one grid, with a text filter, Excel
 * export and drill-down dialogs. Load seeds the dates and calls loaddata, which runs Fill; Fill
 * runs the stored procedure and hands its first table to SetHeads to bind and title the grid.
 * SetHeads and Export are static and are also called by frmBranchRORegister. Later handlers
 * address columns by position, so the header order in loaddata fixes what columns 1, 2 and 5 hold.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace QUADANIA
{
    public partial class frmBranchPORegister : Form
    {
        public frmBranchPORegister()
        {
            this.InitializeComponent();
        }

        private void frmBranchPORegister_Load(object sender, EventArgs e)
        {
            ControlBox = false;
            // The range opens on the first of the current month and ends today; on the 17th, for
            // example, from becomes the 1st of that month.
            dtto.Text = DateTime.Today.ToShortDateString();
            DateTime fdate = DateTime.Parse(dtto.Text);
            dtfrom.Text = new DateTime(fdate.Year, fdate.Month, 1).ToShortDateString();
            loaddata();
            grMain.Focus();
        }

        private void frmBranchPORegister_Resize(object sender, EventArgs e)
        {
            // A window restored to normal size snaps back to maximized.
            if (WindowState == FormWindowState.Normal) WindowState = FormWindowState.Maximized;
        }

        private void loaddata()
        {
            // The six heads rename columns 0 to 5 at width 100 each, so the two lines after must
            // run after Fill to date-format column 1 and widen column 2 to 250.
            Fill(gvCustSummary, "proc_getbranchporegister", dtfrom, dtto, "PO NO", "PO DATE", "SUPPLIER", "ITEM CNT", "PO VALUE", "STATUS");
            gvCustSummary.Columns[1].DefaultCellStyle.Format = "d";
            gvCustSummary.Columns[2].Width = 250;
        }

        /// <summary>
        /// Binds the grid to a report procedure run over the picked dates for the user's branch and
        /// names its columns in order. Shared with frmBranchUploadPOSummary.
        /// </summary>
        internal static void Fill(DataGridView grid, string proc, DateTimePicker dtfrom, DateTimePicker dtto, params string[] heads)
        {
            Cursor.Current = Cursors.WaitCursor;
            SqlConnection con = new SqlConnection(module.ConnectionString);
            con.Open();
            SqlCommand cmd = new SqlCommand(proc, con);
            cmd.CommandType = CommandType.StoredProcedure;
            // Picker text is parsed and sent as yyyy-MM-dd text into Date parameters, and @mday
            // carries module.BranchmDay.
            cmd.Parameters.Add("@dtfrom", SqlDbType.Date).Value = DateTime.Parse(dtfrom.Text).ToString("yyyy-MM-dd");
            cmd.Parameters.Add("@dtto", SqlDbType.Date).Value = DateTime.Parse(dtto.Text).ToString("yyyy-MM-dd");
            cmd.Parameters.Add("@mday", SqlDbType.VarChar).Value = module.BranchmDay;
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            DataSet ds = new DataSet();
            da.Fill(ds);
            da.Dispose();
            con.Close();
            SetHeads(grid, ds.Tables[0], heads);
        }

        /// <summary>Binds the table and names its first columns, each 100 wide.</summary>
        internal static void SetHeads(DataGridView grid, DataTable table, string[] heads)
        {
            // Heads must not outnumber the table's columns, or Columns[i] throws; columns past the
            // heads keep their data names and widths.
            grid.DataSource = table;
            for (int i = 0; i < heads.Length; i++)
            {
                grid.Columns[i].HeaderText = heads[i];
                grid.Columns[i].Width = 100;
            }
        }

        /// <summary>
        /// Exports the grid's rows that pass the search, if the user may print the form (PFlag).
        /// </summary>
        internal static void Export(Form form, DataGridView grid, string sheetName)
        {
            // PFlag stays 0 when no permission row matches, which leads to the refusal message;
            // when several rows match, the last one read decides.
            int pflag = 0;
            Cursor.Current = Cursors.WaitCursor;
            SqlDataReader dr = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and UCode=" + module.Usercode.ToString() + " and FDesc='" + form.Name + "' ");
            while (dr.Read())
            {
                pflag = Convert.ToInt32(dr["PFlag"].ToString());
            }
            dr.Close();
            if (pflag == 1)
            {
                // DefaultView.ToTable copies only the rows passing the current search filter, so
                // the file matches what the grid shows; its name is sheetName followed by a
                // yyyyMMddHHmmss stamp.
                DataTable dt = (grid.DataSource as DataTable).DefaultView.ToTable();
                new ExcelOperations().exportsheet(dt, sheetName, sheetName + DateTime.Now.ToString("yyyyMMddHHmmss"));
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void btserach_Click(object sender, EventArgs e)
        {
            // Clearing the search first resets the old view's filter; the reload then binds a new,
            // unfiltered table.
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
            Export(this, gvCustSummary, "BRANCHPOREG");
        }

        /// <summary>
        /// Matches against PONo as text joined to Name, so a term can hit either; single quotes are
        /// doubled, turning AB'C into AB''C, so the filter stays well formed.
        /// </summary>
        private void txtfind1_TextChanged(object sender, EventArgs e)
        {
            (gvCustSummary.DataSource as DataTable).DefaultView.RowFilter = string.Format("Convert(PONo, 'System.String') + Name LIKE '%{0}%'", txtfind1.Text.Replace("'", "''"));
        }

        /// <summary>
        /// The PO number opens the order's lines; any other cell of the row opens what was short-supplied.
        /// </summary>
        private void gvCustSummary_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row and is ignored.
            if (e.RowIndex > -1)
            {
                // The PO number in column 0 goes into module.pono before either modal dialog
                // opens.
                module.pono = gvCustSummary.Rows[e.RowIndex].Cells[0].Value.ToString();
                if (e.ColumnIndex == 0)
                {
                    new frmBranchPORegisterDetail().ShowDialog();
                }
                else
                {
                    new frmBranchShortagePORegisterDetail().ShowDialog();
                }
            }
        }

        private void gvCustSummary_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Column 5 is STATUS: ON TRANSIT is drawn white on red, any other value white on
            // green.
            if (e.RowIndex > -1 && e.ColumnIndex == 5)
            {
                e.CellStyle.BackColor = e.Value.ToString() == "ON TRANSIT" ? Color.Red : Color.Green;
                e.CellStyle.ForeColor = Color.White;
            }
        }

        private void gvCustSummary_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            gvCustSummary.ClearSelection();
        }

        private void frmBranchPORegister_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+E exports, Alt+C closes and Ctrl+F reloads, through the same handlers as the
            // buttons.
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
