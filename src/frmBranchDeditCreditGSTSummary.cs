/*
 * Loads a branch credit/debit note GST summary for a date range from the stored procedure
 * proc_getbranchcrdrgstsummry into gvsalessummary, with a TOTAL row appended, and lets the user
 * narrow it by invoice number text and by a saved set of accounts. The account choice is kept per
 * user and per form in two tables: FilterSummary holds each ticked account code, and FilterSetup
 * holds the SQL fragment built from those codes. On load, loaddata reads that fragment back into
 * the shared condition field, prefixes a branch restriction and calls the procedure, while
 * getaccountlist rebuilds the checkbox list with saved codes ticked. btsearch2_Click rewrites both
 * tables and then reloads, so loaddata only sees the new filter after it has been saved.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Linq;
using System.Xml.Linq;
using ClosedXML.Excel;
namespace QUADANIA
{
    public partial class frmBranchDeditCreditGSTSummary : Form
    {
        /// <summary>
        /// dtsummary is the table bound to the grid and is replaced on every loaddata; dtsummary2
        /// holds the raw procedure result it is copied from.
        /// </summary>
        DataTable dtsummary = new DataTable();
        DataTable dtsummary2 = new DataTable();
        DataTable dtsummarydet = new DataTable();
        DataTable dtsummarydet2 = new DataTable();
        /// <summary>
        /// accountheaderCheckBox is laid over the gvAccount header and acts as a select-all box for
        /// the AAdd column.
        /// </summary>
        CheckBox accountheaderCheckBox = new CheckBox();
        CheckBox branchheaderCheckBox = new CheckBox();
        DataTable dtbranch = new DataTable();
        DataTable dtbranch2 = new DataTable();

        /// <summary>
        /// dtaccount is the bound account list with one AAdd flag per row; dtaccount2 is the query
        /// result it is filled from.
        /// </summary>
        DataTable dtaccount = new DataTable();
        DataTable dtaccount2 = new DataTable();
        /// <summary>
        /// Running totals of the taxable and transaction values, reset at the start of loaddata and
        /// written into the TOTAL row.
        /// </summary>
        decimal tottaxval = 0, totbillamt = 0;
        /// <summary>
        /// SQL fragment appended to the procedure's filter; loaddata overwrites it from
        /// FilterSetup, so clearing it elsewhere does not drop a saved account filter.
        /// </summary>
        string condition = "";
        #region constructor
        public frmBranchDeditCreditGSTSummary()
        {
            InitializeComponent();
        }
        #endregion
        #region filter

        /// <summary>
        /// Column order here matters: index 0 is the hidden Code, index 1 the AAdd checkbox, index
        /// 2 the read-only Name. Columns are created only once, and later calls just clear the
        /// rows.
        /// </summary>
        private void loadaccount()
        {
            dtaccount.Rows.Clear();
            if (dtaccount.Columns.Count == 0)
            {
                dtaccount.Columns.Add("Code", typeof(System.String));
                dtaccount.Columns.Add("AAdd", typeof(System.Boolean));
                dtaccount.Columns.Add("Name", typeof(System.String));
            }
            gvAccount.DataSource = dtaccount;
            DataGridViewColumn column = gvAccount.Columns[0];
            column.HeaderText = "ID"; column.Width = 20; column.Visible = false;
            column = gvAccount.Columns[1];
            column.HeaderText = ""; column.Width = 20;
            column = gvAccount.Columns[2];
            column.HeaderText = "NAME"; column.Width = 200; column.ReadOnly = true;
            // Row index -1 addresses the header row, and the checkbox is offset 5,3 pixels from
            // that cell's corner.
            Point p = this.gvAccount.GetCellDisplayRectangle(0, -1, true).Location; //getting coordinates of header cell 
            accountheaderCheckBox.Location = new Point(p.X + 5, p.Y + 3);// move checkbox to header cell and add 
            accountheaderCheckBox.BackColor = Color.White;
            accountheaderCheckBox.Size = new Size(18, 18);
            // Removing the handler before adding it keeps repeated calls, made by every
            // getaccountlist, from attaching it more than once.
            accountheaderCheckBox.Click -= accountheaderCheckBox_Clicked;
            accountheaderCheckBox.Click += accountheaderCheckBox_Clicked; //attach event
            this.gvAccount.Controls.Add(accountheaderCheckBox);
            this.gvAccount.CellContentClick -= gvAccount_CellClick;
            this.gvAccount.CellContentClick += gvAccount_CellClick; // attach event
        }
        /// <summary>
        /// Copies the header box's state into every AAdd cell. gvAccount.Rows only holds rows that
        /// pass txtaccount's RowFilter, so accounts hidden by the name search keep their old state.
        /// </summary>
        private void accountheaderCheckBox_Clicked(Object sender, EventArgs e)
        {
            gvAccount.BeginEdit(true);
            foreach (DataGridViewRow row in gvAccount.Rows)
            {
                DataGridViewCheckBoxCell ch = row.Cells["AAdd"] as DataGridViewCheckBoxCell;
                ch.Value = accountheaderCheckBox.Checked;
            }
            gvAccount.EndEdit();
        }
        /// <summary>
        /// Keeps the header box in step after a checkbox click in column 1. EditedFormattedValue is
        /// read because the clicked cell's new state has not been committed to Value yet, and the
        /// header is ticked only when every listed row is ticked.
        /// </summary>
        private void gvAccount_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 1)
            {
                Boolean checkAllRows = true;
                foreach (DataGridViewRow row in gvAccount.Rows)
                {
                    if (!Convert.ToBoolean(row.Cells["AAdd"].EditedFormattedValue))
                    {
                        checkAllRows = false;
                        break;
                    }
                }

                accountheaderCheckBox.Checked = checkAllRows;
            }

        }
        /// <summary>
        /// The left join returns, for each account with slcd 'CL', the saved FilterSummary ID for
        /// this user and form, or 0 through isnull. Because the join matches ID to code, a saved
        /// account with code 12 yields ID 12 and a ticked box, while an unsaved one yields 0 and an
        /// empty box.
        /// </summary>
        private void getaccountlist()
        {
            loadaccount();
            dtaccount2 = module.Query("Select Code,Name,isnull(id,0) as ID from AdminAcm left outer join "
                                    + " FilterSummary on AdminAcm.code = filtersummary.ID and FilterSummary.Ucode=" + module.Usercode.ToString() + " and FilterSummary.FDesc='" + this.Name + "' and FilterSummary.IDesc='ACCOUNT' where slcd ='CL' order by Name");
            if (dtaccount2.Rows.Count > 0)
            {
                for (int i = 0; i < dtaccount2.Rows.Count; i++)
                {
                    int ID = Convert.ToInt32(dtaccount2.Rows[i]["ID"].ToString());
                    Boolean bstatus = false;
                    if (ID > 0)
                    {
                        bstatus = true;
                    }
                    else
                    {
                        bstatus = false;
                    }
                    dtaccount.Rows.Add(dtaccount2.Rows[i]["Code"].ToString()
                                      , bstatus
                                      , dtaccount2.Rows[i]["Name"].ToString());
                }
                gvAccount.DataSource = dtaccount;
            }
        }

        /// <summary>
        /// Replaces every FilterSummary row for this user and form, then collects the ticked codes
        /// into a comma list. For example, ticking codes 12 and 15 gives "12,15" and the condition
        /// " and BranchSalepurchase1.acno in (12,15)".
        /// </summary>
        private void btsearch2_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            grsearch.Visible = false;
            string filter1 = "";
            condition = "";
            module.NonQuery("Delete from FilterSummary Where UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "'");
            #region accountfilter
            foreach (DataGridViewRow r in gvAccount.Rows)
            {
                Boolean buser = Convert.ToBoolean(r.Cells["AAdd"].Value);
                if (buser == true)
                {
                    if (string.IsNullOrEmpty(filter1))
                    {
                        filter1 = r.Cells["code"].Value.ToString();
                    }
                    else
                    {
                        filter1 = filter1 + "," + r.Cells["code"].Value.ToString();
                    }
                }
            }
            foreach (DataGridViewRow r in gvAccount.Rows)
            {
                Boolean buser = Convert.ToBoolean(r.Cells["AAdd"].Value);
                if (buser == true)
                {
                    module.NonQuery("Insert into FilterSummary (UCode,FDesc,ID,IDesc) values (" + module.Usercode + ",'" + this.Name + "','" + r.Cells["Code"].Value.ToString() + "','ACCOUNT')");
                }
            }
            #endregion
            if (!string.IsNullOrEmpty(filter1))
            {
                condition = " and BranchSalepurchase1.acno in (" + filter1 + ")";
            }
           // The fragment is stored by inserting a FilterSetup row the first time and updating it
           // afterwards, so each user and form pair has a single saved condition that loaddata
           // then reads back.
           if (!string.IsNullOrEmpty(condition.Trim()))
            {
                if (!module.CheckData("FilterSetup", "FID", "Where FDesc='" + this.Name + "' and UCode=" + module.Usercode.ToString()))
                {
                    module.NonQuery("Insert into FilterSetup (UCode,FDesc,FilterDesc) values (" + module.Usercode.ToString()
                                    + ",'" + this.Name + "','" + condition + "')");
                }
                else
                {
                    module.NonQuery("Update FilterSetup Set FilterDesc='" + condition + "' Where UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "'");
                }
                loaddata();
            }
            else
            {
                // When nothing is ticked the condition stays empty, and the clear path resets the
                // saved filter instead.
                btclear_Click(sender, e);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            grsearch.Visible = false;
        }

        /// <summary>
        /// Blanks the saved condition and deletes the saved account codes, then reloads the data
        /// and rebuilds the account list with no boxes ticked.
        /// </summary>
        private void btclear_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            module.NonQuery("Update FilterSetup Set FilterDesc='' Where UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "'");
            module.NonQuery("Delete from FilterSummary Where UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "'");
            loaddata();
            getaccountlist();
        }
        #endregion

        #region mainarea

        /// <summary>
        /// Opens the account filter panel, which stays hidden until this button or Close is used.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            gvAccount.Columns[0].Visible = false;
            grsearch.Visible = true;
        }
        /// <summary>
        /// Columns are cleared first, so the schema is rebuilt on each call. The column order must
        /// match the Rows.Add order in loaddata, and indexes 7 and 9 are the two decimal columns
        /// that gvsalessummary_CellFormatting styles.
        /// </summary>
        private void loadsummary()
        {
            dtsummary.Rows.Clear();
            dtsummary.Columns.Clear();
            if (dtsummary.Columns.Count == 0)
            {
                dtsummary.Columns.Add("CreditDebitDate", typeof(System.String));
                dtsummary.Columns.Add("CreditDebitNo", typeof(System.String));
                dtsummary.Columns.Add("CreditDebitNoteType", typeof(System.String));
                dtsummary.Columns.Add("InvoiceDate", typeof(System.String));
                dtsummary.Columns.Add("InvoiceNo", typeof(System.String));
                dtsummary.Columns.Add("CustomerBillingGSTIN", typeof(System.String));
                dtsummary.Columns.Add("StatePlaceofsupply", typeof(System.String));
                dtsummary.Columns.Add("ItemTaxableValue", typeof(System.Decimal));
                dtsummary.Columns.Add("GstTaxRate", typeof(System.String));
                dtsummary.Columns.Add("TotalTransactionValue", typeof(System.Decimal));
                dtsummary.Columns.Add("BranchName", typeof(System.String));
            }
            gvsalessummary.DataSource = dtsummary;
            DataGridViewColumn column = gvsalessummary.Columns[0];
            column.HeaderText = "CREDIT/DEBIT DATE"; column.Width = 70;
            column = gvsalessummary.Columns[1];
            column.HeaderText = "CREDIT/DEBIT NO"; column.Width = 100;
            column = gvsalessummary.Columns[2];
            column.HeaderText = "CREDIT/DEBIT NOTE TYPE"; column.Width = 70;
            column = gvsalessummary.Columns[3];
            column.HeaderText = "INVOICE DATE"; column.Width = 70;
            column = gvsalessummary.Columns[4];
            column.HeaderText = "INVOICE NO"; column.Width = 100;
            column = gvsalessummary.Columns[5];
            column.HeaderText = "CUSTOMER BILLING GSTIN"; column.Width = 120;
            column = gvsalessummary.Columns[6];
            column.HeaderText = "SATE PLACE OF SUPPLY"; column.Width = 80;
            column = gvsalessummary.Columns[7];
            column.HeaderText = "ITEM TAXABLE VALUE"; column.Width = 80;
            column = gvsalessummary.Columns[8];
            column.Width = 60;
            column.HeaderText = "GST TAX RATE";
            column = gvsalessummary.Columns[9];
            column.Width = 80;
            column.HeaderText = "TOTAL TRANSACTION VALUE";
            column = gvsalessummary.Columns[10];
            column.Width = 80;
            column.HeaderText = "BRANCH NAME";
        }
        /// <summary>
        /// Sets the range from the first of the current month to today; for example, on the 12th of
        /// a month the start date is the 1st of that month. The values go through the pickers' Text
        /// in short-date form.
        /// </summary>
        private void frmBranchDeditCreditGSTSummary_Load(object sender, EventArgs e)
        {
            ControlBox = false;

            dtto.Text = DateTime.Today.ToShortDateString();
            DateTime fdate = System.DateTime.Parse(dtto.Text);
            DateTime fromdate = new DateTime(fdate.Year, fdate.Month, 1);
            dtfrom.Text = fromdate.ToShortDateString();
            loaddata();
            getaccountlist();
            grMain.Focus();
        }

        /// <summary>
        /// Forces the form back to maximized whenever it is restored to normal size.
        /// </summary>
        private void frmBranchDeditCreditGSTSummary_Resize(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal) this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Clears the invoice search text and the condition field, but loaddata reads the condition
        /// again from FilterSetup, so a saved account filter still applies.
        /// </summary>
        private void btserach_Click(object sender, EventArgs e)
        {
            txtfind1.Text = "";condition = "";
            gvsalessummary.DataSource = null;
            button1.Visible = true;
            btclear.Visible = true;
            loaddata();
            getaccountlist();
        }

        private void btcancel_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Export is allowed only when PFlag is 1 for this user and form; if several rows match,
        /// the last one read decides. DefaultView.ToTable exports only the rows that pass the
        /// current invoice search, and the file name is the sheet name followed by a yyyyMMddHHmmss
        /// timestamp.
        /// </summary>
        private void btexport_Click(object sender, EventArgs e)
        {
            int i = 0;
            Cursor.Current = Cursors.WaitCursor;
            SqlDataReader Rs = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "' ");
            while (Rs.Read())
            {
                i = Convert.ToInt32(Rs["PFlag"].ToString());
            }
            Rs.Close();
            if (i == 1)
            {
               
                DataTable dts = (gvsalessummary.DataSource as System.Data.DataTable).DefaultView.ToTable();
                string sheetName = "DRCRSUMMARY";
                string namestr = sheetName + "" + DateTime.Now.ToString("yyyyMMddHHmmss");
                ExcelOperations ex = new ExcelOperations();
                ex.exportsheet(dts, sheetName, namestr);
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The timer is disabled while reloading and enabled again afterwards. The search text is
        /// reapplied because loaddata binds a fresh table with no RowFilter. On an exception, the
        /// reload is tried once more.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                timer1.Enabled = false;
                loaddata();
                timer1.Enabled = true;
                if (!string.IsNullOrEmpty(txtfind1.Text))
                {
                    txtfind1_TextChanged(sender, e);
                }
            }
            catch (Exception)
            {
                loaddata();
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Rebuilds the grid table. The saved condition has doubled quotes collapsed and is
        /// prefixed with a branch restriction built from module.BranchmDay, so a saved " and
        /// BranchSalepurchase1.acno in (12,15)" follows that branch clause. The result is then sent
        /// to the procedure.
        /// </summary>
        private void loaddata()
        {
            try
            {
                totbillamt = 0;
                tottaxval = 0;
                dtsummary = new DataTable();
                loadsummary();
                condition = module.GetData("FilterSetup", "FilterDesc", "where FDesc='" + this.Name + "' and UCode=" + module.Usercode.ToString());
                condition = condition.Replace("''", "'");
                condition = " and BranchMaster.BranchCode in ('" + module.BranchmDay + "') " + condition;
                Cursor.Current = Cursors.WaitCursor;
                SqlCommand s = null;
                SqlConnection sqlcon = new SqlConnection(module.ConnectionString);
                sqlcon.Open();

                s = new SqlCommand("proc_getbranchcrdrgstsummry", sqlcon);
                // Dates are parsed back from the pickers' text and passed as yyyy-MM-dd values for
                // the Date parameters.
                s.Parameters.Add("@dtfrom", SqlDbType.Date).Value = DateTime.Parse(dtfrom.Text).ToString("yyyy-MM-dd");
                s.Parameters.Add("@dtto", SqlDbType.Date).Value = DateTime.Parse(dtto.Text).ToString("yyyy-MM-dd");
                s.Parameters.Add("@condition", SqlDbType.VarChar).Value = condition;
                s.CommandType = CommandType.StoredProcedure;
                // CommandTimeout is in seconds, which allows a long-running procedure.
                s.CommandTimeout = 6000;

                SqlDataAdapter sda = new SqlDataAdapter();
                sda.SelectCommand = s;
               DataSet ds = new DataSet();
                sda.Fill(ds);

                dtsummary2 = ds.Tables[0];
               

                sda.Dispose();
                sqlcon.Close();
                #region summary
                // Copies each procedure row, turning both dates into short-date strings and
                // parsing both amounts as decimals while adding them to the totals. The TOTAL row
                // is added after the last row only, so an empty result shows no total. For
                // example, taxable values 100 and 50 give a TOTAL of 150.
                for (int j = 0; j < dtsummary2.Rows.Count; j++)
                {
                    String creditdebitdate = DateTime.Parse(dtsummary2.Rows[j]["CreditDebitDate"].ToString()).ToShortDateString(); 
                    String creditdebitno = dtsummary2.Rows[j]["CreditDebitNo"].ToString();
                    String creditdebitnotetype = dtsummary2.Rows[j]["CreditDebitNoteType"].ToString();
                    String invoicedate = DateTime.Parse(dtsummary2.Rows[j]["InvoiceDate"].ToString()).ToShortDateString();
                    String invoiceno = dtsummary2.Rows[j]["InvoiceNo"].ToString();
                    String custbilliingggstin = dtsummary2.Rows[j]["CustomerBillingGSTIN"].ToString();
                    String statepl = dtsummary2.Rows[j]["StatePlaceofsupply"].ToString();
                    decimal itemtaxval = decimal.Parse(dtsummary2.Rows[j]["ItemTaxableValue"].ToString());
                    String gsttaxrate = dtsummary2.Rows[j]["GstTaxRate"].ToString();
                    decimal tottaxamt = decimal.Parse(dtsummary2.Rows[j]["TotalTransactionValue"].ToString());
                    String branchname = dtsummary2.Rows[j]["BranchName"].ToString();
                    totbillamt += tottaxamt; tottaxval += itemtaxval;
                    dtsummary.Rows.Add(creditdebitdate, creditdebitno, creditdebitnotetype, invoicedate, invoiceno,
                        custbilliingggstin,statepl, itemtaxval, gsttaxrate, tottaxamt, branchname);
                    if (j == dtsummary2.Rows.Count - 1)
                    {
                        // "TOTAL" goes in the StatePlaceofsupply column, and the two sums go in
                        // columns 7 and 9.
                        dtsummary.Rows.Add("", "", "", "", "", "", "TOTAL",tottaxval, "", totbillamt,"" );
                    }
                }
                #endregion
                gvsalessummary.DataSource = dtsummary;
            }
            catch (Exception e)
            {
                // On failure, the full exception text is shown, and the grid keeps the empty table
                // that loadsummary already bound.
                MessageBox.Show(e.ToString(), "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Filters the bound table by invoice number, with quotes doubled to suit RowFilter syntax.
        /// The TOTAL row has an empty InvoiceNo, so it is hidden whenever any text is entered.
        /// </summary>
        private void txtfind1_TextChanged(object sender, EventArgs e)
        {
            (gvsalessummary.DataSource as System.Data.DataTable).DefaultView.RowFilter = string.Format("InvoiceNo   LIKE '%{0}%'", txtfind1.Text.Replace("'", "''"));
        }

        /// <summary>
        /// Unbinds the grid, reloads the data with the saved filter, and rebuilds the account list.
        /// </summary>
        private void btRefresh_Click(object sender, EventArgs e)
        {
            gvsalessummary.DataSource = null;
            loaddata();
            getaccountlist();
        }

        /// <summary>
        /// With KeyPreview on, Ctrl+E exports, Alt+C closes and Ctrl+F runs the search, from any
        /// control on the form.
        /// </summary>
        private void frmBranchDeditCreditGSTSummary_KeyDown(object sender, KeyEventArgs e)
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

        /// <summary>
        /// Clears the selection so that no row appears selected after each bind.
        /// </summary>
        private void gvsalessummary_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            gvsalessummary.ClearSelection();
        }

        /// <summary>
        /// Same approach as the invoice search, applied to account names in the filter panel.
        /// </summary>
        private void txtaccount_TextChanged(object sender, EventArgs e)
        {
            (gvAccount.DataSource as System.Data.DataTable).DefaultView.RowFilter = string.Format("Name LIKE '%{0}%'", txtaccount.Text.Replace("'", "''"));
        }
        #endregion

        /// <summary>
        /// Columns 7 and 9 are shaded yellow and shown as whole numbers: the N2 text loses its last
        /// three characters, so 1234.5 becomes "1,234.50" and then "1,234". The last grid row is
        /// coloured green on white, which overrides the yellow. That row is the TOTAL row unless a
        /// search hides it.
        /// </summary>
        private void gvsalessummary_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 7 || e.ColumnIndex == 9)
            {
                e.CellStyle.BackColor = Color.Yellow;
                e.CellStyle.ForeColor = Color.Black;
            }
            if (e.RowIndex > -1 && (e.ColumnIndex == 7||e.ColumnIndex == 9))
            {
                if (!string.IsNullOrEmpty(e.Value.ToString()))
                {
                    double bvalue = Double.Parse(e.Value.ToString());
                    string bamt = bvalue.ToString("N2");
                    e.Value = bamt.Substring(0, bamt.Length - 3);
                }
            }
            if (e.RowIndex >= gvsalessummary.Rows.Count - 1)
            {
                e.CellStyle.BackColor = Color.Green;
                e.CellStyle.ForeColor = Color.White;
            }

        }

        /// <summary>
        /// Empties the summary rows and hides the Set Filter and Clear Filter buttons.
        /// </summary>
        private void btshowsummary_Click(object sender, EventArgs e)
        {
            dtsummary.Rows.Clear();
            button1.Visible = false;
            btclear.Visible = false;
        }


    }
}
