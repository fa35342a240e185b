/*
 * Lists invoices in a date range and lets the user tag them for home delivery or remove the tag.
 * getinvoicelist fetches rows from a stored procedure into dtsummary2, copies each into dtsummary
 * with a SELECT flag that is set when the returned TID is nonzero, and binds dtsummary to the
 * grid; it runs on load, on Search and after a save. Save inserts a HomeDelInvdet row for each
 * checked row whose TID is 0, and delete removes the HomeDelInvdet row for each checked row whose
 * TID is above 0. Both are gated by a flag from the user's permission row for this form, and
 * delete also requires the ADMIN user group.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace QUADANIA
{
    public partial class frmInvHomedelivery : Form
    {
        /// <summary>
        /// Bound to the grid. Its column order is relied on by loadsummary's index lookups, and its
        /// column names are relied on by the Cells["TID"], Cells["AAdd"] and similar lookups in
        /// save and delete.
        /// </summary>
        DataTable dtsummary = new DataTable();
        /// <summary>
        /// Holds the raw first result set of the procedure and is replaced on every fetch.
        /// </summary>
        DataTable dtsummary2 = new DataTable();

        int dtid = 0;
        string oldfstat = "", condition = "";
        public frmInvHomedelivery()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clears the rows but keeps the schema, so the columns are built only on the first call
        /// and repeated fetches reuse them. It then rebinds the grid and reapplies headers and
        /// widths by position. Every shown column except SELECT is read-only, so the checkbox is
        /// the only value a user can change.
        /// </summary>
        void loadsummary()
        {
            dtsummary.Rows.Clear();
            if (dtsummary.Columns.Count == 0)
            {
                // TID is stored as text. The int added in getinvoicelist is converted on insert,
                // and save and delete parse it back to compare it with zero.
                dtsummary.Columns.Add("TID", typeof(string));   //0
                dtsummary.Columns.Add("VNo", typeof(string));  //1
                dtsummary.Columns.Add("Vdt", typeof(string)); //2
                dtsummary.Columns.Add("Acno", typeof(string)); //3
                dtsummary.Columns.Add("Name", typeof(string)); //4
                dtsummary.Columns.Add("Amt", typeof(string)); //5
                dtsummary.Columns.Add("BranchCode", typeof(string));  //6
                dtsummary.Columns.Add("BrName", typeof(string));  //7
                dtsummary.Columns.Add("AAdd", typeof(bool));  //8
            }

            gvinvoicelist.DataSource = dtsummary;

            DataGridViewColumn id = gvinvoicelist.Columns[0];
            id.HeaderText = ("TID"); id.Width = 60; id.Visible = false;

            DataGridViewColumn vno = gvinvoicelist.Columns[1];
            vno.HeaderText = ("VNo"); vno.Width = 80; vno.ReadOnly = true;

            DataGridViewColumn vdt = gvinvoicelist.Columns[2];
            vdt.HeaderText = ("DATE"); vdt.Width = 80; vdt.ReadOnly = true;

            DataGridViewColumn acno = gvinvoicelist.Columns[3];
            acno.HeaderText = ("ACNO"); acno.Width = 60; acno.ReadOnly = true;

            DataGridViewColumn name = gvinvoicelist.Columns[4];
            name.HeaderText = ("NAME"); name.Width = 150; name.ReadOnly = true;

            DataGridViewColumn amt = gvinvoicelist.Columns[5];
            amt.HeaderText = ("AMOUNT"); amt.Width = 80; amt.ReadOnly = true;

            DataGridViewColumn code = gvinvoicelist.Columns[6];
            code.HeaderText = ("BRANCH CODE"); code.Width = 60; code.ReadOnly = true;

            DataGridViewColumn brname = gvinvoicelist.Columns[7];
            brname.HeaderText = ("BRANCH NAME"); brname.Width = 100; brname.ReadOnly = true;

            DataGridViewColumn tchk = gvinvoicelist.Columns[8];
            tchk.HeaderText = ("SELECT"); tchk.Width = 60;

        }
        private void frmInvHomedelivery_Load(object sender, EventArgs e)
        {
            // Both pickers start at today, so the first fetch on load covers a single day.
            dtfrom.Text = DateTime.Today.ToShortDateString();
            dtto.Text = DateTime.Today.ToShortDateString();

            getinvoicelist();
        }
        void getinvoicelist()
        {
            SqlConnection conn = new SqlConnection(module.ConnectionString);
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Runs before the query so the grid is emptied even if the fetch later throws.
                this.loadsummary();

                condition = " and BranchSalepurchase1.mDay in ('" + module.BranchmDay + "')";

                SqlCommand cmd = null;
                conn.Open();

                cmd = new SqlCommand("proc_getbranchhdinvoicelist", conn);
                // Picker text is parsed and sent as yyyy-MM-dd. For example, a picker showing 12
                // May 2021 sends "2021-05-12".
                cmd.Parameters.Add("@dtfrom", SqlDbType.Date).Value = DateTime.Parse(dtfrom.Text).ToString("yyyy-MM-dd");
                cmd.Parameters.Add("@dtto", SqlDbType.Date).Value = DateTime.Parse(dtto.Text).ToString("yyyy-MM-dd");
                cmd.Parameters.Add("@condition", SqlDbType.VarChar).Value = condition;
                cmd.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter adp = new SqlDataAdapter();
                adp.SelectCommand = cmd;
                DataSet ds = new DataSet();
                adp.Fill(ds);
                dtsummary2 = ds.Tables[0];
                adp.Dispose();
                conn.Close();

                // Rows are copied one by one so TID can be turned into the checkbox state.
                if (dtsummary2.Rows.Count > 0)
                {
                    for (int ic = 0; ic < dtsummary2.Rows.Count; ic++)
                    {
                        bool chk = false;

                        // An empty or non-numeric tid throws here. The catch then shows the error,
                        // and the grid keeps only the rows added before the failure.
                        int tid = Convert.ToInt32(dtsummary2.Rows[ic]["tid"].ToString());
                        string vno = dtsummary2.Rows[ic]["vno"].ToString();
                        // Reformatted in the current culture. For example, a value of 2021-05-12
                        // 00:00 becomes "12/05/2021" under a day-first culture.
                        string vdt = DateTime.Parse(dtsummary2.Rows[ic]["vdt"].ToString()).ToShortDateString();
                        string acno = dtsummary2.Rows[ic]["acno"].ToString();
                        string name = dtsummary2.Rows[ic]["Name"].ToString();
                        string amt = dtsummary2.Rows[ic]["Amt"].ToString();
                        string BcCode = dtsummary2.Rows[ic]["Branchcode"].ToString();
                        string brname = dtsummary2.Rows[ic]["BrName"].ToString();





                        // A TID of 0 starts unchecked, and it is the only case save inserts. A TID
                        // above 0 starts checked, and it is the only case delete removes.
                        if (tid == 0) { chk = false; } else { chk = true; }

                        dtsummary.Rows.Add(new object[] { tid, vno, vdt, acno, name, amt, BcCode, brname, chk });


                    }



                    gvinvoicelist.DataSource = dtsummary;

                }
                // Set even when nothing is returned, so it shows 0 after loadsummary has cleared
                // the table.
                txtcount.Text = dtsummary.Rows.Count.ToString();

            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.ToString(), "SellaRo ELVEFEN", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Also reached after the Close inside try; closing an already closed SqlConnection
                // does nothing.
                conn.Close();
            }


        }

        private void gvCGroup_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {

        }

        private void gvinvoicelist_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {

            }
        }

        private void gvinvoicelist_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {


            }
        }

        private void gvinvoicelist_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {


        }

        private void gvinvoicelist_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
        }



        private void btserach_Click(object sender, EventArgs e)
        {
            getinvoicelist();

        }

        private void gvinvoicelist_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {


            }
        }

        private void gvinvoicelist_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

        }

        private void btdelete_Click(object sender, EventArgs e)
        {

            // Delete needs both the ADMIN group and a DFlag of 1 for this form.
            if (module.UGType == "ADMIN")
            {
                int DFlag = 0;
                SqlDataReader dr = null;
                // Looks up the permission row for the current user and this form's Name. The loop
                // keeps the value from the last row read, so with no matching row DFlag stays 0
                // and access is refused.
                dr = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "' ");
                while (dr.Read())
                {
                    DFlag = Convert.ToInt32(dr["DFlag"].ToString());
                }
                dr.Close();

                if (DFlag == 1)
                {
                    DialogResult dlgr1 = MessageBox.Show("Do you want to delete data", "SellaRo ELVEFEN", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dlgr1 == DialogResult.Yes)
                    {


                        // The grid is not reloaded after deleting, so affected rows keep their old
                        // TID and checkbox until the next Search.
                        foreach (DataGridViewRow dgr in gvinvoicelist.Rows)
                        {
                            // Rows with a TID of 0 or below are skipped even when they are
                            // checked.
                            if (Convert.ToInt32(dgr.Cells["TID"].Value.ToString()) > 0)
                            {
                                bool sel = Convert.ToBoolean(dgr.Cells["AAdd"].Value);

                                if (sel == true)
                                {
                                    module.NonQuery("Delete from HomeDelInvdet Where TID=" + dgr.Cells["TID"].Value.ToString());
                                }
                            }
                        }

                    }

                }
                else
                {
                    MessageBox.Show("UNAUTHORIZED ACCESS !!", "SellaRo ELVEFEN", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "SellaRo ELVEFEN", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        private void grMain_Enter(object sender, EventArgs e)
        {

        }

        private void btcancel_Click(object sender, EventArgs e)
        {
            // Dispose follows Close so the form and its controls are released at once.
            this.Close();
            this.Dispose();
        }

        private void btsave_Click(object sender, EventArgs e)
        {


            // Unlike delete, save checks only SFlag and not the user group; a missing permission
            // row leaves it 0.
            int SFlag = 0;
            SqlDataReader dr = null;
            // Same lookup as delete, but it reads SFlag; the last row read wins.
            dr = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "' ");
            while (dr.Read())
            {
                SFlag = Convert.ToInt32(dr["SFlag"].ToString());
            }
            dr.Close();

            if (SFlag == 1)
            {
                DialogResult dlgr1 = MessageBox.Show("Do you want to save data", "SELLARO", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlgr1 == DialogResult.Yes)
                {

                    // Each checked untagged row is inserted on its own connection, so an exception
                    // partway leaves the earlier inserts in place.
                    foreach (DataGridViewRow dgr in gvinvoicelist.Rows)
                    {
                        if (Convert.ToInt32(dgr.Cells["TID"].Value.ToString()) == 0)
                        {
                            bool sel = Convert.ToBoolean(dgr.Cells["AAdd"].Value);

                            if (sel == true)
                            {
                                using (SqlConnection conn = new SqlConnection(module.ConnectionString))
                                {
                                    conn.Open();
                                    SqlCommand cmd = new SqlCommand("Insert into HomeDelInvdet (VNo,Acno,TDate,BranchCode) values (@VNo,@Acno,@TDate,@BranchCode)", conn);
                                    cmd.Parameters.AddWithValue("@VNo", dgr.Cells["VNo"].Value.ToString());
                                    cmd.Parameters.AddWithValue("@Acno", dgr.Cells["Acno"].Value.ToString());
                                    // TDate is the day of saving, not the invoice date. For
                                    // example, tagging an invoice dated 10 May on 12 May stores
                                    // 2021-05-12.
                                    cmd.Parameters.AddWithValue("@TDate", DateTime.Today.ToString("yyyy-MM-dd"));
                                    cmd.Parameters.AddWithValue("@BranchCode", dgr.Cells["BranchCode"].Value.ToString());
                                    cmd.ExecuteNonQuery();
                                }
                            }
                        }
                    }

                    MessageBox.Show("Data saved successfully", "SELLARO", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Reloads so the grid and count reflect the database after the inserts.
                    getinvoicelist();
                }

            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "SELLARO", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }
    }
}
