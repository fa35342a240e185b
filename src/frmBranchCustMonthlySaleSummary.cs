/*
 * Shows a branch customer and item sales summary for a date range, fetched from a stored procedure
 * and narrowed by a filter condition saved per user and per form Name. On load, the dates are set
 * to the last six months, the report is filled by loaddata, and then the account and company
 * picker grids are built, each row ticked when a matching FilterSummary row exists.
 * btsearch2_Click turns the ticked codes into an SQL fragment, rewrites FilterSummary and
 * FilterSetup, and reloads. btclear_Click blanks both tables and reloads. Because loaddata reads
 * the condition back from FilterSetup on every call, those tables are the state that links the
 * picker to the report. The search box and Excel export work only on the in-memory view of the
 * bound table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace QUADANIA
{
    public partial class frmBranchCustMonthlySaleSummary : Form

    {

        public frmBranchCustMonthlySaleSummary()
        {
            InitializeComponent();
        }

        private CheckBox headerCheckBox = new CheckBox();
        private CheckBox branchheaderCheckBox = new CheckBox();
        /// <summary>
        /// Floats over gvAccount's header row and ticks or unticks every account row at once; kept
        /// in sync by gvAccount_CellClick.
        /// </summary>
        private CheckBox accountheaderCheckBox = new CheckBox();
        /// <summary>
        /// Same role as accountheaderCheckBox, but for the company grid.
        /// </summary>
        private CheckBox comheaderCheckBox = new CheckBox();
        DataTable dtsummary = new DataTable();
        DataTable dtsalesman = new DataTable();
        DataTable dtsalesman2 = new DataTable();
        /// <summary>
        /// Bound to gvAccount with columns Code, AAdd (tick state) and Name in that order;
        /// dtaccount2 holds the raw query rows it is copied from.
        /// </summary>
        DataTable dtaccount = new DataTable();
        DataTable dtaccount2 = new DataTable();
        DataTable dtbranch = new DataTable();
        DataTable dtbranch2 = new DataTable();
        /// <summary>
        /// Company counterpart of dtaccount/dtaccount2, bound to gvcompany.
        /// </summary>
        DataTable dtcom = new DataTable();
        DataTable dtcom2 = new DataTable();
        /// <summary>
        /// SQL fragment starting with " and ..." that the stored procedure receives; loaddata
        /// overwrites it from FilterSetup before each query.
        /// </summary>
        string condition = "";

        void loadaccount()
        {
            // Only rows are cleared, so later calls reuse the existing schema and columns are
            // created just once.
            dtaccount.Rows.Clear();
            if (dtaccount.Columns.Count == 0)
            {
                dtaccount.Columns.Add("Code", typeof(string));
                dtaccount.Columns.Add("AAdd", typeof(bool));
                dtaccount.Columns.Add("Name", typeof(string));
            }
            gvAccount.DataSource = dtaccount;
               
            gvAccount.Columns[0].HeaderText = "ID";
            gvAccount.Columns[0].Width = 20;
            gvAccount.Columns[0].Visible = false;
            gvAccount.Columns[1].HeaderText = "";
            gvAccount.Columns[1].Width = 20;
            gvAccount.Columns[2].HeaderText = "NAME";
            gvAccount.Columns[2].Width = 200;
            gvAccount.Columns[2].ReadOnly = true;

            //FOR CHECKBOX*************
            Point headerCellLocation = gvAccount.GetCellDisplayRectangle(0, -1, true).Location;
            // Offset 5 px right and 3 px down from the header rectangle of column 0; adding it to
            // the grid's Controls makes it draw on top of the header.
            accountheaderCheckBox.Location = new Point(headerCellLocation.X + 5, headerCellLocation.Y + 3);
            accountheaderCheckBox.BackColor = Color.White;
            accountheaderCheckBox.Size = new Size(18, 18);
            accountheaderCheckBox.Click += accountheaderCheckBox_Clicked;
            gvAccount.Controls.Add(accountheaderCheckBox);
            gvAccount.CellContentClick += gvAccount_CellClick;
        }

        void accountheaderCheckBox_Clicked(Object sender, EventArgs e)
        {
            // Each row's AAdd cell is set to the header's state. Rows hidden by the txtaccount
            // name filter are not in gvAccount.Rows, so they keep their old tick.
            gvAccount.BeginEdit(true);
            foreach (DataGridViewRow row in gvAccount.Rows)
            {
                var cellCheckBox = row.Cells["AAdd"] as DataGridViewCheckBoxCell;
                cellCheckBox.Value = accountheaderCheckBox.Checked;
            }
            gvAccount.EndEdit();
        }

        private void gvAccount_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on a data row's checkbox column (index 1) matter. EditedFormattedValue
            // is read because the clicked cell's new tick is not yet committed when
            // CellContentClick fires.
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == 1)
                {
                    bool headerChecked = true;
                    foreach (DataGridViewRow row in gvAccount.Rows)
                    {
                        if (!Convert.ToBoolean(row.Cells["AAdd"].EditedFormattedValue))
                        {
                            headerChecked = false;
                            break;
                        }
                    }
                    // The header ends up ticked only if no listed row is unticked; a single
                    // unticked row clears it.
                    accountheaderCheckBox.Checked = headerChecked;
                }
            }
        }

        void getaccountlist()
        {
            loadaccount();
            // The left join brings back FilterSummary.ID, which equals the account code when this
            // user saved that account for this form, or 0 through isnull otherwise. Only accounts
            // with SLCD 'CL' are listed, sorted by name.
            dtaccount2 = module.Query("Select Code,Name,isnull(id,0) as ID from AdminAcm left outer join FilterSummary on AdminAcm.code = filtersummary.ID and FilterSummary.Ucode=" + module.Usercode + " and FilterSummary.FDesc='" + Name + "' and FilterSummary.IDesc='ACCOUNT' where SLCD='CL' order by Name");
            if (dtaccount2.Rows.Count > 0)
            {
                for (int i = 0; i < dtaccount2.Rows.Count; i++)
                {
                    // A positive ID means the account was saved as selected; for example, a saved
                    // code 105 gives ID 105 and the row is ticked, while an unsaved one gives 0
                    // and stays unticked.
                    int isadd = Convert.ToInt32(dtaccount2.Rows[i]["ID"].ToString());
                    bool checkadd = false;
                    if (isadd > 0)
                    {
                        checkadd = true;
                    }
                    else
                    {
                        checkadd = false;
                    }
                    dtaccount.Rows.Add(new object[] { dtaccount2.Rows[i]["Code"].ToString(), checkadd, dtaccount2.Rows[i]["Name"].ToString() });
                }
                // Rebinding happens only when the query returned rows; otherwise the grid stays
                // bound to the empty table set up by loadaccount.
                gvAccount.DataSource = dtaccount;
            }
        }

        void loadcompany()
        {
            dtcom.Rows.Clear();
            if (dtcom.Columns.Count == 0)
            {
                dtcom.Columns.Add("Code", typeof(string));
                dtcom.Columns.Add("AAdd", typeof(bool));
                dtcom.Columns.Add("Name", typeof(string));
            }
            gvcompany.DataSource = dtcom;

            gvcompany.Columns[0].HeaderText = "ID";
            gvcompany.Columns[0].Width = 20;
            gvcompany.Columns[0].Visible = false;
            gvcompany.Columns[1].HeaderText = "";
            gvcompany.Columns[1].Width = 20;
            gvcompany.Columns[2].HeaderText = "NAME";
            gvcompany.Columns[2].Width = 200;
            gvcompany.Columns[2].ReadOnly = true;

            //FOR CHECKBOX*************
            Point headercompanyLocation = gvcompany.GetCellDisplayRectangle(0, -1, true).Location;
            comheaderCheckBox.Location = new Point(headercompanyLocation.X + 5, headercompanyLocation.Y + 3);
            comheaderCheckBox.BackColor = Color.White;
            comheaderCheckBox.Size = new Size(18, 18);
            comheaderCheckBox.Click += comHeaderCheckBox_Clicked;
            gvcompany.Controls.Add(comheaderCheckBox);
            gvcompany.CellContentClick += gvcompany_CellClick;
        }

        void getcompanylist()
        {
            loadcompany();
            // Same join as the account list, matched on IDesc 'COMPANY', with no SLCD restriction,
            // so every company is listed.
            dtcom2 = module.Query("Select Code, Name,isnull(id,0) as ID from Company left outer join FilterSummary on Company.code = filtersummary.ID and FilterSummary.Ucode=" + module.Usercode + " and FilterSummary.FDesc='" + Name + "' and FilterSummary.IDesc='COMPANY' order by Name");
            if (dtcom2.Rows.Count > 0)
            {
                for (int i = 0; i < dtcom2.Rows.Count; i++)
                {
                    int isadd = Convert.ToInt32(dtcom2.Rows[i]["ID"].ToString());
                    bool checkadd = false;
                    if (isadd > 0)
                    {
                        checkadd = true;
                    }
                    else
                    {
                        checkadd = false;
                    }
                    dtcom.Rows.Add(new object[] { dtcom2.Rows[i]["Code"].ToString(), checkadd, dtcom2.Rows[i]["Name"].ToString() });
                }
                gvcompany.DataSource = dtcom;
            }
        }

        void comHeaderCheckBox_Clicked(Object sender, EventArgs e)
        {
            // Ticks or unticks every listed company row to match the header; rows hidden by
            // txtcom's filter are left as they are.
            gvcompany.BeginEdit(true);
            foreach (DataGridViewRow row in gvcompany.Rows)
            {
                var cellCheckBox = row.Cells["AAdd"] as DataGridViewCheckBoxCell;
                cellCheckBox.Value = comheaderCheckBox.Checked;
            }
            gvcompany.EndEdit();
        }

        private void gvcompany_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Re-derives the header tick from all listed rows, reading uncommitted edits
                // through EditedFormattedValue.
                if (e.ColumnIndex == 1)
                {
                    bool headerChecked = true;
                    foreach (DataGridViewRow row in gvcompany.Rows)
                    {
                        if (!Convert.ToBoolean(row.Cells["AAdd"].EditedFormattedValue))
                        {
                            headerChecked = false;
                            break;
                        }
                    }
                    comheaderCheckBox.Checked = headerChecked;
                }
            }
        }

        private void frmBranchCustMonthlySaleSummary_Load(object sender, EventArgs e)
        {
            ControlBox = false;

            // dtfrom is derived by round-tripping today through its short date text. AddMonths
            // clamps to the end of the month, so 31 August gives 28 February, or 29 February in a
            // leap year.
            dtto.Text = DateTime.Today.ToShortDateString();
            DateTime date1 = DateTime.Parse(dtto.Text);
            dtfrom.Text = date1.AddMonths(-6).ToShortDateString();
            // The report loads before the picker lists, so it already reflects the saved filter
            // when the form first appears.
            loaddata();
            getcompanylist();
            getaccountlist();
            this.grMain.Focus();
        }

        private void frmBranchCustMonthlySaleSummary_Resize(object sender, EventArgs e)
        {
            // Any return to Normal state is at once turned back into Maximized, so the form cannot
            // be restored to a smaller size.
            if (WindowState == FormWindowState.Normal)
                WindowState = FormWindowState.Maximized;
        }

        private void btserach_Click(object sender, EventArgs e)
        {       
            // Clearing the text drops the in-memory row filter. The condition reset has no lasting
            // effect because loaddata reloads it from FilterSetup, so the saved filter still
            // applies.
            txtfind1.Text = "";
            this.condition = "";
            gvsalessummary.DataSource = null;
            loaddata();
         }

        private void btcancel_Click(object sender, EventArgs e)
        {
            this.Close();
            Dispose();
        }

        private void btexport_Click(object sender, EventArgs e)
        {

            int usertype = 0;
            Cursor.Current = Cursors.WaitCursor;
            // Reads PFlag from the user's authorisation rows for this form. If several rows match,
            // the last one read wins; if none match, usertype stays 0 and export is refused.
            SqlDataReader dr = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and UCode=" + module.Usercode + " and FDesc='" + Name + "' ");
            while (dr.Read())
            {
                usertype = Convert.ToInt32(dr["PFlag"].ToString());
            }
            dr.Close();
            if (usertype == 1)
            {
                DataSet ds = new DataSet();
                // DefaultView.ToTable exports only the rows that pass the current search filter,
                // in the grid's current sort order.
                DataTable dt = (gvsalessummary.DataSource as DataTable).DefaultView.ToTable();
         
                string filename = "SALESUMMMON";
                // Appends a yyyyMMddHHmmss timestamp to the prefix, so exports made in different
                // seconds get different file names.
                string filenamedat = filename + DateTime.Now.ToString("yyyyMMddHHmmss");
                ExcelOperations xls = new ExcelOperations();
                xls.exportsheet(dt, filename, filenamedat);



            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The timer is paused while loaddata runs, so a slow query cannot stack further
                // ticks on top of it.
                timer1.Enabled = false;
                loaddata();
                timer1.Enabled = true;
                // The reload binds a new table that has no RowFilter, so the search text is
                // applied again here.
                if (!string.IsNullOrEmpty(txtfind1.Text))
                {
                    txtfind1_TextChanged(sender, e);
                }
              

            }
            catch (Exception)
            {
                // On failure the load is tried once more and the timer is re-enabled; an exception
                // thrown in this catch is not caught here.
                loaddata();
                timer1.Enabled = true;
            }
        }

        private void loaddata()
        {           
            try
            {
                condition = module.GetData("FilterSetup", "FilterDesc", "where FDesc='" + Name + "' and UCode=" + module.Usercode);

                // Doubled single quotes in the stored text are collapsed back to single quotes
                // before use.
                condition = condition.Replace("''", "'");

                // The mDay restriction is always placed in front of the saved fragment. For
                // example, a saved " and Adminitem.compcode in (3,7)" becomes " and
                // BranchSalepurchase2.mDay in ('<BranchmDay>') and Adminitem.compcode in (3,7)".
                condition = " and BranchSalepurchase2.mDay in ('" + module.BranchmDay + "') " + condition;
                Cursor.Current = Cursors.WaitCursor;
                SqlCommand cmd = null;
                SqlConnection mycon = new SqlConnection(module.ConnectionString);

                mycon.Open();
                cmd = new SqlCommand("proc_getbranchcustitemwisesalesummary", mycon);

                // Both dates are sent as yyyy-MM-dd text into Date parameters; the picker text is
                // parsed with the current culture.
                cmd.Parameters.Add("@dtfrom", SqlDbType.Date).Value = DateTime.Parse(dtfrom.Text).ToString("yyyy-MM-dd");
                cmd.Parameters.Add("@dtto", SqlDbType.Date).Value = DateTime.Parse(dtto.Text).ToString("yyyy-MM-dd");   
                cmd.Parameters.Add("@condition", SqlDbType.VarChar).Value = condition;
                cmd.CommandType = CommandType.StoredProcedure;
                // A timeout of 0 lets ADO.NET wait indefinitely for the procedure to finish.
                cmd.CommandTimeout = 0;
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                DataSet ds = new DataSet();
                da.Fill(ds);
                gvsalessummary.DataSource = ds.Tables[0];
                da.Dispose();
                // The layout below assumes the result has at least seven fixed columns: customer
                // code and name (both frozen so they stay visible when scrolling sideways), a
                // hidden branch name, item code and name, and company code and name.
                gvsalessummary.Columns[0].Width = 40;
                gvsalessummary.Columns[0].Frozen = true;
                gvsalessummary.Columns[1].Frozen = true;
                gvsalessummary.Columns[1].Width = 120;
                gvsalessummary.Columns[2].Width = 150;
                gvsalessummary.Columns[3].Width = 50;
                gvsalessummary.Columns[4].Width = 150;
                gvsalessummary.Columns[5].Width = 40;
                gvsalessummary.Columns[6].Width = 80;

                gvsalessummary.Columns[0].HeaderText = "CUST CODE";
                gvsalessummary.Columns[1].HeaderText = "CUST NAME";
                gvsalessummary.Columns[2].HeaderText = "BRANCH NAME";
                gvsalessummary.Columns[3].HeaderText = "ITEM CODE";
                gvsalessummary.Columns[4].HeaderText = "ITEM NAME";
                gvsalessummary.Columns[5].HeaderText = "COMPCODE";
                gvsalessummary.Columns[6].HeaderText = "COMPANY";
                gvsalessummary.Columns[2].Visible = false;
                mycon.Close();


                // Every column from index 7 onward is a value column and gets the same width of
                // 70; CellFormatting treats the same range as numbers.
                for (int col = 7; col < gvsalessummary.Columns.Count; col++)
                {
                    gvsalessummary.Columns[col].Width = 70;
                }

             

            }

            catch (Exception et)
            {
                MessageBox.Show(et.ToString(), "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvsmansalessummaryamt_Scroll(object sender, ScrollEventArgs e)
        {
          
        }

        private void gvArea_Scroll(object sender, ScrollEventArgs e)
        {
          
        }

        private void txtfind1_TextChanged(object sender, EventArgs e)
        {
            (gvsalessummary.DataSource as DataTable).DefaultView.RowFilter = string.Format("acno + CustName +itemc+ItName+ compcode+compname  LIKE '%{0}%'", txtfind1.Text.Replace("'", "''"));
        }

        private void gvsalessummary_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The last column and the first displayed row are painted white on green.
            if (e.ColumnIndex == gvsalessummary.ColumnCount - 1)
            {
                e.CellStyle.BackColor = Color.Green;
                e.CellStyle.ForeColor = Color.White;
            }
            if (e.RowIndex == 0)
            {
                e.CellStyle.BackColor = Color.Green;
                e.CellStyle.ForeColor = Color.White;
            }
            if (e.RowIndex > -1)
            {
                if (e.ColumnIndex >= 7)
                {
                    // DBNull cells give empty text and are left unchanged.
                    if (!String.IsNullOrEmpty(e.Value.ToString()))
                    {
                        // Each value is formatted as N2 and the last three characters are dropped,
                        // which removes the decimal separator and the two decimals. For example,
                        // 1234.5 becomes "1,234.50" and then "1,234", and 99.7 becomes "99".
                        // Rounding happens at two decimals, so 1234.999 shows "1,235".
                        double df = double.Parse(e.Value.ToString());
                        string tot = df.ToString("N2");
                        e.Value = tot.Substring(0, tot.Length - 3);
                    }
                }
            }
        }

        private void gvsalessummary_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Clears the selection after each binding so no row starts out highlighted.
            gvsalessummary.ClearSelection();
        }

        private void btsearchclose_Click(object sender, EventArgs e)
        {
            grsearch.Visible = false;
        }

        private void btsearch2_Click(object sender, EventArgs e)
        {
            grsearch.Visible = false;
            string custcode = "";
            string branchcode = "";
            string acccode = "";
            string comcode = "";
           

            condition = "";
            // All saved picks for this user and form are deleted first; then one FilterSummary row
            // is inserted for each ticked account and company.
            module.NonQuery("Delete from FilterSummary Where UCode=" + module.Usercode + " and FDesc='" + Name + "'");

            // Only rows present in gvAccount.Rows are read, so accounts hidden by the name filter
            // are left out even if ticked, and their saved rows are gone after the delete above.
            foreach (DataGridViewRow row in gvAccount.Rows)
            {
                bool headerChecked = Convert.ToBoolean(row.Cells["AAdd"].Value);
                if (headerChecked == true)
                {
                    if (String.IsNullOrEmpty(custcode))
                    {
                        custcode = row.Cells["code"].Value.ToString();
                    }
                    else
                    {
                        custcode = custcode + "," + row.Cells["code"].Value.ToString();
                    }
                }
            }
            foreach (DataGridViewRow row in gvAccount.Rows)
            {
                bool headerChecked = Convert.ToBoolean(row.Cells["AAdd"].Value);
                if (headerChecked == true)
                {
                    module.NonQuery("Insert into FilterSummary (UCode,FDesc,ID,IDesc) values (" + module.Usercode + ",'" + Name + "','" + row.Cells["Code"].Value.ToString() + "','ACCOUNT')");
                }
            }

            foreach (DataGridViewRow row in gvcompany.Rows)
            {
                bool headerChecked = Convert.ToBoolean(row.Cells["AAdd"].Value);
                if (headerChecked == true)
                {
                    if (String.IsNullOrEmpty(comcode))
                    {
                        comcode = row.Cells["code"].Value.ToString();
                    }
                    else
                    {
                        comcode = comcode + "," + row.Cells["code"].Value.ToString();
                    }
                }
            }
            foreach (DataGridViewRow row in gvcompany.Rows)
            {
                bool headerChecked = Convert.ToBoolean(row.Cells["AAdd"].Value);
                if (headerChecked == true)
                {
                    module.NonQuery("Insert into FilterSummary (UCode,FDesc,ID,IDesc) values (" + module.Usercode + ",'" + Name + "','" + row.Cells["Code"].Value.ToString() + "','COMPANY')");
                }
            }
            if (!string.IsNullOrEmpty(custcode))
            {
                // Codes are placed into the IN list as they are, without quotes. For example,
                // ticked accounts 12 and 40 give " and BranchSalepurchase2.acno in (12,40)".
                condition = " and BranchSalepurchase2.acno in (" + custcode + ")";
            }



            if (!string.IsNullOrEmpty(comcode))
            {
                condition = condition + " and Adminitem.compcode in (" + comcode + ")";
            }

            // The fragment is saved without the mDay clause, which loaddata adds on each read.
            // FilterSetup is updated if a row exists for this user and form, otherwise one is
            // inserted.
            if (!string.IsNullOrEmpty(condition.Trim()))
            {
                if (!module.CheckData("FilterSetup", "FID", "Where FDesc='" + Name + "' and UCode=" + module.Usercode))
                {
                    module.NonQuery("Insert into FilterSetup (UCode,FDesc,FilterDesc) values (" + module.Usercode + ",'" + Name + "','" + condition + "')");
                }
                else
                {
                    module.NonQuery("Update FilterSetup Set FilterDesc='" + condition + "' Where UCode=" + module.Usercode + " and FDesc='" + Name + "'");
                }
                loaddata();
            }
            else
            {
                // With nothing ticked, the search behaves exactly like Clear Filter.
                btclear_Click(sender, e);
            }
        }

        private void gvsalessummary_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
          
        }

        private void btclear_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;            
            // The FilterSetup row is kept with an empty FilterDesc rather than deleted, so the
            // next save takes the update path.
            module.NonQuery("Update FilterSetup Set FilterDesc='' Where UCode=" + module.Usercode + " and FDesc='" + Name + "'");
            module.NonQuery("Delete from FilterSummary Where UCode=" + module.Usercode + " and FDesc='" + Name + "'");
            // The report reloads first; then both picker lists are rebuilt, and with FilterSummary
            // emptied every row comes back unticked.
            loaddata();
            getcompanylist();
            getaccountlist();
            
        }

        private void btRefresh_Click(object sender, EventArgs e)
        {
            loaddata();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (grsearch.Visible == false)
            {
                grsearch.Visible = true;


                // Re-hides the Code columns each time the picker panel is opened.
                gvAccount.Columns[0].Visible = false;
                gvcompany.Columns[0].Visible = false;
            
            }
        }

        private void btoffer_Click(object sender, EventArgs e)
        {

        }

      

        private void frmBranchCustMonthlySaleSummary_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these shortcuts work whichever control has focus: Ctrl+E
            // exports, Alt+C closes and Ctrl+F reloads the report.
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

        private void txtaccount_TextChanged(object sender, EventArgs e)
        {
            (gvAccount.DataSource as DataTable).DefaultView.RowFilter = string.Format("Name  LIKE '%{0}%'", txtaccount.Text.Replace("'", "''"));
        }

        private void txtcom_TextChanged(object sender, EventArgs e)
        {
            (gvcompany.DataSource as DataTable).DefaultView.RowFilter = string.Format("Name  LIKE '%{0}%'", txtcom.Text.Replace("'", "''"));
        }

     
    }
}
