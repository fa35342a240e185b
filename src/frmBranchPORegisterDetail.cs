/*
 * Shows the lines of one purchase order, chosen by module.pono, and lets the user change their
 * quantities. loaddata calls the stored procedure, copies each result row into dtsummary and binds
 * it to the grid. The grid's column indexes follow the Add order in loadsummary, and the handlers
 * below depend on them: 0 is the ID, 4 the quantity, 9 the MRP, 10 the value and 11 the status.
 * Editing a quantity recomputes that row's value, and the update button writes the quantity and
 * value of every shown row back to BranchPOTran by POID. The export and update buttons each check
 * the user's rights for frmBranchPORegister before they act.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace QUADANIA
{
    public partial class frmBranchPORegisterDetail : Form
    {
        /// <summary>
        /// The table bound to the grid. It is filled again on every load, but its columns are
        /// created only once.
        /// </summary>
        DataTable dtsummary = new DataTable();
        /// <summary>
        /// Holds the raw stored procedure result. It is read in loaddata, which copies a subset of
        /// its columns into dtsummary.
        /// </summary>
        DataTable dtsummary2 = new DataTable();

        /// <summary>
        /// The value a cell held when editing began, set in CellBeginEdit and compared in
        /// CellEndEdit.
        /// </summary>
        object previousValue;

        public frmBranchPORegisterDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Empties dtsummary, creates its columns on the first call only, binds it and sets the
        /// headers. It must run before rows are added, because loaddata adds values by position in
        /// this column order.
        /// </summary>
        private void loadsummary()
        {
            dtsummary.Rows.Clear();

            // The columns survive between calls, so checking the count keeps them from being added
            // twice. Adding a duplicate name would throw.
            if ((dtsummary.Columns.Count == 0))
            {
                dtsummary.Columns.Add("POID", typeof(string));
                dtsummary.Columns.Add("VCode", typeof(string));
                dtsummary.Columns.Add("Itemc", typeof(string));
                dtsummary.Columns.Add("Itname", typeof(string));
                dtsummary.Columns.Add("POQty", typeof(string));
                dtsummary.Columns.Add("Pack", typeof(string));
               
                dtsummary.Columns.Add("PONo", typeof(string));
                dtsummary.Columns.Add("PDate", typeof(string));
               
                dtsummary.Columns.Add("BrName", typeof(string));
                dtsummary.Columns.Add("MRP", typeof(string));
                dtsummary.Columns.Add("POVal", typeof(string));
                dtsummary.Columns.Add("POStat", typeof(string));
            }

            // The grid generates its columns from the table, so it must be bound before
            // Columns[0..11] are read. Those indexes follow the Add order above.
            gvCustSummary.DataSource = dtsummary;

            // The ID and vendor code stay hidden, but they remain in the table. The update button
            // reads the ID from cell 0.
            DataGridViewColumn col_POID = gvCustSummary.Columns[0];
            col_POID.HeaderText = "ID";
            col_POID.Width = 80;
            col_POID.Visible = false;

            DataGridViewColumn col_Code = gvCustSummary.Columns[1];
            col_Code.HeaderText = "CODE";
            col_Code.Width = 60;
            col_Code.Visible = false;

            DataGridViewColumn col_Itemc = gvCustSummary.Columns[2];
            col_Itemc.HeaderText = "ITEM CODE";
            col_Itemc.Width = 60;

            DataGridViewColumn col_Itname = gvCustSummary.Columns[3];
            col_Itname.HeaderText = "ITEM NAME";
            col_Itname.Width = 120;

            DataGridViewColumn col_PoQty = gvCustSummary.Columns[4];
            col_PoQty.Width = 60;
            col_PoQty.HeaderText = "PO QTY";

            DataGridViewColumn col_Pack = gvCustSummary.Columns[5];
            col_Pack.Width = 60;
            col_Pack.HeaderText = "PACK";

            DataGridViewColumn col_PoNO = gvCustSummary.Columns[6];
            col_PoNO.Width = 60;
            col_PoNO.HeaderText = "PO NO";

            DataGridViewColumn col_PoDate = gvCustSummary.Columns[7];
            col_PoDate.Width =80;
            col_PoDate.HeaderText = "PO DATE";

          
            DataGridViewColumn col_BrName = gvCustSummary.Columns[8];
            col_BrName.Width = 120;
            col_BrName.HeaderText = "BRANCH NAME";
            gvCustSummary.Columns[9].HeaderText = "MRP";
            gvCustSummary.Columns[10].HeaderText = "PO VALUE";
            gvCustSummary.Columns[11].HeaderText = "STATUS";

        }

        /// <summary>
        /// The data is loaded on Load, not in the constructor, so it uses whatever module.pono
        /// holds when the form is shown.
        /// </summary>
        private void frmBranchPORegisterDetail_Load(object sender, EventArgs e)
        {
            ControlBox = false;
            loaddata();
           
            grMain.Focus();
        }

        /// <summary>
        /// Whenever the window returns to Normal it is set back to Maximized, so the user can only
        /// minimize or maximize it.
        /// </summary>
        private void frmBranchPORegisterDetail_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
            {
                WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Reloads from the database, which discards any quantity edits that have not been saved.
        /// It is reached through Ctrl+F.
        /// </summary>
        private void btserach_Click(object sender, EventArgs e)
        {
            loaddata();
        }

        private void btcancel_Click(object sender, EventArgs e)
        {
            Close();
            Dispose();
        }

        /// <summary>
        /// Export is allowed only when the PFlag of the last matching rights row is 1. If the user
        /// has no matching row, uflag stays 0 and access is refused.
        /// </summary>
        private void btexport_Click(object sender, EventArgs e)
        {

            int uflag = 0;

            Cursor.Current = Cursors.WaitCursor;

            SqlConnection acon = new SqlConnection(module.ConnectionString);
            acon.Open();
            SqlCommand acmd = new SqlCommand("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and UCode=@ucode and FDesc='frmBranchPORegister' ", acon);
            acmd.Parameters.AddWithValue("@ucode", module.Usercode.ToString());
            // CloseConnection makes dr1.Close() also close acon.
            SqlDataReader dr1 = acmd.ExecuteReader(CommandBehavior.CloseConnection);
            while ((dr1.Read()))
            {
                uflag = Convert.ToInt32(dr1["PFlag"].ToString());
            }
            dr1.Close();
            if ((uflag == 1))
            {
                DataSet ds = new DataSet();
                DataTable dt = new DataTable();

                // DefaultView.ToTable copies only the rows that pass the current search filter, so
                // the export matches what is on screen.
                dt = (gvCustSummary.DataSource as DataTable).DefaultView.ToTable();

                string filename = "BRANCHPODET";

                // Appends a timestamp to the name, for example BRANCHPODET20240131154502, so that
                // repeated exports do not share a name.
                string filename1 = filename + DateTime.Now.ToString("yyyyMMddHHmmss");

                ExcelOperations exp = new ExcelOperations();
                exp.exportsheet(dt, filename, filename1);
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "SAMPLE DEPOT", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Resets the grid through loadsummary, then fetches the lines of module.pono and adds one
        /// row per result. It then leaves only the quantity column editable.
        /// </summary>
        private void loaddata()
        {
            Cursor.Current = Cursors.WaitCursor;
            loadsummary();

            DataTable dt = new DataTable();

           

            SqlCommand cmd = null;
            SqlConnection con = new SqlConnection(module.ConnectionString);
            con.Open();

            cmd = new SqlCommand("proc_getbranchporegisterdetail", con);
            cmd.Parameters.Add("@pono", SqlDbType.VarChar).Value = module.pono;
            cmd.CommandType = CommandType.StoredProcedure;

            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = cmd;
            DataSet ds = new DataSet();
            da.Fill(ds);
            dtsummary2 = ds.Tables[0];
            da.Dispose();

            con.Close();

            int flag = 0;
            bool bb = false;

            if ((dtsummary2.Rows.Count > 0))
            {

                for (int i = 0; i < dtsummary2.Rows.Count; i++)
                {

                    // Each field goes through ToString and a parse, so a null POID, Itemc, MRP,
                    // POQty, POVal or PDate in the result would throw here.
                    flag = Convert.ToInt32(dtsummary2.Rows[i]["COMFlag"].ToString());

                    int poid = Convert.ToInt32(dtsummary2.Rows[i]["POID"].ToString());
                    string pono = dtsummary2.Rows[i]["PONo"].ToString();
                    DateTime podate = DateTime.Parse(dtsummary2.Rows[i]["PDate"].ToString());
                    string vcode = dtsummary2.Rows[i]["VCode"].ToString();
                    string vname = dtsummary2.Rows[i]["Name"].ToString();
                    int itcode = Convert.ToInt32(dtsummary2.Rows[i]["Itemc"].ToString());
                    string itname = dtsummary2.Rows[i]["Itname"].ToString();
                    string compname = dtsummary2.Rows[i]["Compname"].ToString();
                    string division = dtsummary2.Rows[i]["Division"].ToString();
                    string pack = dtsummary2.Rows[i]["Pack"].ToString();
                    decimal mrp = decimal.Parse(dtsummary2.Rows[i]["MRP"].ToString());
                    int poqty = Convert.ToInt32(dtsummary2.Rows[i]["POQty"].ToString());
                    double poval = double.Parse(dtsummary2.Rows[i]["POVal"].ToString());
                    string postat = dtsummary2.Rows[i]["POStat"].ToString();
                    string brname= dtsummary2.Rows[i]["BrName"].ToString();

                   
                    // The values are passed in the same order as dtsummary's columns and stored in
                    // its string columns. The date is added in short date form.
                    dtsummary.Rows.Add(poid,

                       vcode,
                       itcode,
                       itname,
                       poqty,
                       pack,
                       pono,
                       podate.ToShortDateString(),
                       
                       brname, mrp, poval, postat
                       );



                }
                this.gvCustSummary.DataSource = dtsummary;

                // Every column is first made read-only, and only the quantity column is then
                // reopened. If the procedure returns no rows, this whole setup is skipped.
                for (int i = 0; (i < this.gvCustSummary.Columns.Count); i++)
                {
                    this.gvCustSummary.Columns[i].ReadOnly = true;
                }

                this.gvCustSummary.Columns[4].ReadOnly = false;//PoQty

            }



        }



        /// <summary>
        /// Colours the status column: "ON TRANSIT" is shown red, and any other value is shown
        /// green.
        /// </summary>
        private void gvCustSummary_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if ((e.ColumnIndex == 11))
            {
                if (gvCustSummary.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "ON TRANSIT")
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

        /// <summary>
        /// Clears the selection after each bind so the grid does not open with a highlighted cell.
        /// </summary>
        private void gvCustSummary_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            gvCustSummary.ClearSelection();
        }

        /// <summary>
        /// These shortcuts reach the form because KeyPreview is on: Ctrl+E exports, Alt+C closes
        /// and Ctrl+F reloads.
        /// </summary>
        private void frmBranchPORegisterDetail_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Control && e.KeyCode == Keys.E))
            {
                btexport_Click(this, e);
            }
            else if ((e.Alt && e.KeyCode == Keys.C))
            {
                btcancel_Click(this, e);
            }
            else if ((e.Control && e.KeyCode == Keys.F))
            {
                btserach_Click(this, e);
            }
        }

        /// <summary>
        /// Needs EFlag = 1 on the last matching rights row, and then a Yes from the user. It then
        /// sends one UPDATE per grid row, whether or not that row changed.
        /// </summary>
        private void btupdatepo_Click(object sender, EventArgs e)
        {
            int upo = 0;
            SqlConnection acon = new SqlConnection(module.ConnectionString);
            acon.Open();
            SqlCommand acmd = new SqlCommand("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and UCode=@ucode and FDesc='frmBranchPORegister' ", acon);
            acmd.Parameters.AddWithValue("@ucode", module.Usercode.ToString());
            SqlDataReader dr1 = acmd.ExecuteReader(CommandBehavior.CloseConnection);
            while ((dr1.Read()))
            {
                upo = Convert.ToInt32(dr1["EFlag"].ToString());
            }
            dr1.Close();

            if ((upo == 1))
            {
                DialogResult dr;
                dr = MessageBox.Show("Do you want to update PO ", "SAMPLE DEPOT", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if ((dr == DialogResult.Yes))
                {
                    SqlConnection xcon = new SqlConnection(module.ConnectionString);

                    xcon.Open();

                    // gvCustSummary.Rows holds only the rows that pass the search filter, so rows
                    // that are filtered out are not written.
                    for (int i = 0; (i < gvCustSummary.Rows.Count); i++)
                    {
                        using (SqlCommand xcmd = new SqlCommand("Update BranchPOTran set POQty=@POQty,POVal=@POVal Where POID=@poid ", xcon))
                        {
                            // Quantity and value are sent as strings taken from cells 4 and 10,
                            // and the row is matched on the hidden ID in cell 0.
                            xcmd.Parameters.AddWithValue("@POQty", gvCustSummary.Rows[i].Cells[4].Value.ToString());
                            xcmd.Parameters.AddWithValue("@POVal", gvCustSummary.Rows[i].Cells[10].Value.ToString());
                            xcmd.Parameters.AddWithValue("@poid", gvCustSummary.Rows[i].Cells[0].Value.ToString());
                            xcmd.ExecuteNonQuery();
                        }
                    }

                    
                    
                    xcon.Close();
                   

                    MessageBox.Show("PO Updated", "SAMPLE DEPOT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            
                else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "SAMPLE DEPOT", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }


        }

        /// <summary>
        /// Recomputes the value from quantity × MRP × 1.15 and rounds it to a whole number. For
        /// example, 10 × 25.50 × 1.15 = 293.25, which is stored as 293. A quantity that is not an
        /// integer makes int.Parse throw.
        /// </summary>
        private void gvCustSummary_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
           if (e.RowIndex > -1 && e.ColumnIndex == 4)
            {
                int poqty = int.Parse(gvCustSummary.Rows[e.RowIndex].Cells[4].Value.ToString());
                double poval = poqty * (double)(decimal.Parse(gvCustSummary.Rows[e.RowIndex].Cells[9].Value.ToString())) * 1.15;
                gvCustSummary.Rows[e.RowIndex].Cells[10].Value = Math.Round(poval, 0);
            }
        }

        /// <summary>
        /// Clicking a row header switches back to keystroke-or-F2 editing and commits any open
        /// edit.
        /// </summary>
        private void gvCustSummary_MouseClick(object sender, MouseEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            DataGridView.HitTestInfo hitTest = dgv.HitTest(e.X, e.Y);

            if (hitTest.Type == DataGridViewHitTestType.RowHeader)
            {
                dgv.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
                dgv.EndEdit();
            }
        }

        /// <summary>
        /// Records the cell's value before the edit so CellEndEdit can compare against it.
        /// </summary>
        private void gvCustSummary_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            previousValue = gvCustSummary[e.ColumnIndex, e.RowIndex].Value;
        }

        /// <summary>
        /// Marks an edited cell orange with white text when its value is not the one captured in
        /// CellBeginEdit. This shows which quantities were touched before saving.
        /// </summary>
        private void gvCustSummary_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (gvCustSummary[e.ColumnIndex, e.RowIndex].Value != previousValue)
            {
                gvCustSummary[e.ColumnIndex, e.RowIndex].Style.BackColor = System.Drawing.Color.DarkOrange;
                 gvCustSummary[e.ColumnIndex, e.RowIndex].Style.ForeColor = System.Drawing.Color.White;
            }
        }

        /// <summary>
        /// Entering the quantity column switches to edit-on-enter, so the cell opens for typing
        /// right away. The mode stays in effect until a row header click resets it.
        /// </summary>
        private void gvCustSummary_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 4)
                {
                DataGridView dgv = (DataGridView)sender;
                dgv.EditMode = DataGridViewEditMode.EditOnEnter;
            }
        }

        /// <summary>
        /// Filters on item code and item name joined together. For example, code 101 and name
        /// PARACETAMOL become "101PARACETAMOL", so typing "1PARA" matches that row. Single quotes
        /// are doubled so they stay inside the LIKE literal.
        /// </summary>
        private void txtfind1_TextChanged(object sender, EventArgs e)
        {
            (this.gvCustSummary.DataSource as DataTable).DefaultView.RowFilter = string.Format("Itemc +  ItName LIKE '%{0}%'", txtfind1.Text.Replace("'", "''"));
        }
    }
}
