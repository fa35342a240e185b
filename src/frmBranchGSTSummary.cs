/*
 * Shows a branch GST summary for a date range in four grids: sales, purchases, credit/debit notes
 * and a GST breakup. Sales, purchases and notes are split into B2B and B2C by whether
 * CustomerBillingGSTIN is empty. The breakup grid shows a stored procedure's result as it comes
 * back. Each loader reads this user's saved filter for this form, calls a stored procedure with
 * the two picker dates and that filter, and binds the result to its grid. The filter panel saves
 * ticked branches to FilterSummary and a condition string to FilterSetup, which the loaders pick
 * up on their next run. Load, Search, Refresh, Clear Filter and the timer each rerun all four
 * loaders.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Linq;


namespace QUADANIA
{
    /// <summary>
    /// Holds the raw stored-procedure results alongside the summary tables built from them, plus
    /// the branch picker, all on one form.
    /// </summary>
    public class frmBranchGSTSummary : Form
    {
        
        private GroupBox grMain;
        private Panel panel2;
        private Label label65;
        private Label lbldtto;
        private Label lbldtfr;
        private Button btcancel;
        private DateTimePicker dtto;
        private DateTimePicker dtfrom;
        private Button btserach;
        private Button btexport;
        private Timer timer1;
        private Button btRefresh;
        private Label label3;
        private Label label1;
        /// <summary>
        /// Summary table bound to the sales grid; each sales load replaces it with a new instance.
        /// </summary>
        private DataTable dtsummary = new DataTable();
        /// <summary>
        /// Raw sales rows from the stored procedure; the sales summary is computed from these.
        /// </summary>
        private DataTable dtsummary2 = new DataTable();
        /// <summary>
        /// Summary table bound to the purchase grid; each purchase load replaces it.
        /// </summary>
        private DataTable dtsummarypur = new DataTable();
        private DataTable dtsummarypur2 = new DataTable();
        /// <summary>
        /// Summary table bound to the credit/debit note grid, with a note-type column in front of
        /// the usual five.
        /// </summary>
        private DataTable dtsummarycdn = new DataTable();
        private DataTable dtsummarycdn2 = new DataTable();
        private DataTable dtsummarygbrk=new DataTable();
        private DataTable dtsummarygbrk2 = new DataTable();
        private TableLayoutPanel tableLayoutPanel2;
        private DataGridView gvsummary;
        private DataGridView gvsummarypur;
        private DataGridView gvsummarycdn;
        private DataGridView gvgstbrkup;
        private Button button1;
        private Button btclear;
        private GroupBox grsearch;
        /// <summary>
        /// Created once with the form and laid over the branch grid's header to act as a tick-all
        /// box.
        /// </summary>
        private CheckBox branchheaderCheckBox = new CheckBox();
        private DataGridView gvBranch;
        /// <summary>
        /// Table behind the branch picker: code, ticked flag, name.
        /// </summary>
        private DataTable dtbranch = new DataTable();
        private DataTable dtbranch2 = new DataTable();
        private Button btsearch2;
        private Button button2;
        /// <summary>
        /// Shared filter text; every loader and the filter-panel Search overwrite it, so it only
        /// holds whatever the last of them wrote.
        /// </summary>
        private string condition = "";
        private System.ComponentModel.IContainer components = null;
        #region Methods
        public frmBranchGSTSummary()
        {
            InitializeComponent();
        }

        #region ALL SUBROUTINES

        /// <summary>
        /// Resets the branch picker table, binds it, styles its columns and places the tick-all
        /// checkbox. getbranchlist fills the rows afterwards.
        /// </summary>
        private void loadbranchtable()
        {
           
            
                dtbranch.Rows.Clear();
                // The schema is added only once; later calls just empty the rows and keep the
                // columns.
                if (dtbranch.Columns.Count == 0)
                {
                   
                    dtbranch.Columns.Add("BranchCode", typeof(string));
                    dtbranch.Columns.Add("AAdd", typeof(bool));
                    dtbranch.Columns.Add("Name", typeof(string));
                    
                }
                // Binding auto-generates grid columns in table order, so index 0 is BranchCode, 1
                // is AAdd and 2 is Name.
                gvBranch.DataSource = dtbranch;
                DataGridViewColumn column = gvBranch.Columns[0];
                column.HeaderText = "ID";
                column.Width = 20;
                // The code stays in the row for the filter Search to read but is not shown.
                column.Visible = false;

                DataGridViewColumn column2 = gvBranch.Columns[1];
                column2.HeaderText = "";
                column2.Width = 20;

                DataGridViewColumn column3 = gvBranch.Columns[2];
                column3.HeaderText = "NAME";
                column3.Width = 200;
                // Making the name read-only leaves the AAdd checkbox as the only editable cell.
                column3.ReadOnly = true;

                // Set checkbox column header cell.
                Point headerCellLocation = this.gvBranch.GetCellDisplayRectangle(0, -1, true).Location;
                // Positions the checkbox relative to the header rectangle of column 0.
                branchheaderCheckBox.Location = new Point(headerCellLocation.X + 5, headerCellLocation.Y + 3);
                branchheaderCheckBox.BackColor = Color.White;
                branchheaderCheckBox.Size = new Size(18, 18);

                // Assign event hander for header checkbox cell.
                branchheaderCheckBox.Click += new EventHandler(branchHeaderCheckBox_Clicked);


                // Adding it to the grid's own Controls makes it draw on top of the header row.
                gvBranch.Controls.Add(branchheaderCheckBox);
                gvBranch.CellContentClick += new DataGridViewCellEventHandler(branchlist_CellClick);

         

         
        }
        /// <summary>
        /// Copies the tick-all box state onto every branch row.
        /// </summary>
        private void branchHeaderCheckBox_Clicked(object sender, EventArgs e)
        {
            // Necessary to end the edit mode of the cell.
            gvBranch.EndEdit();

            foreach (DataGridViewRow row in gvBranch.Rows)
            {
                // The AAdd column is bool, so the grid generates a checkbox column and the cast
                // yields a checkbox cell.
                DataGridViewCheckBoxCell checkBox = row.Cells["AAdd"] as DataGridViewCheckBoxCell;
                checkBox.Value = branchheaderCheckBox.Checked;
            }

            // The second EndEdit commits the values just written so they show and can be read back
            // as Value.
            gvBranch.EndEdit();
        }
        /// <summary>
        /// Keeps the tick-all box in step with the rows. It is checked only when every row is
        /// ticked; with no rows, newValue stays true.
        /// </summary>
        private void branchlist_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Check to ensure that the row CheckBox is clicked. Header checkbox click handled in its own event handler
            if (e.RowIndex >= 0 && e.ColumnIndex == gvBranch.Columns["AAdd"].Index)
            {
                bool newValue = true;
                
                // Loop to verify whether all row CheckBoxes are checked or not
                foreach (DataGridViewRow row in gvBranch.Rows)
                {
                    // EditedFormattedValue is read because the clicked cell's new state has not
                    // been committed to Value yet when this event fires.
                    if (Convert.ToBoolean(row.Cells["AAdd"].EditedFormattedValue) == false)
                    {
                        newValue = false;
                        break;
                    }
                }

                // Set the Header CheckBox state 
                branchheaderCheckBox.Checked = newValue;
            }
         }

     
        /// <summary>
        /// Rebuilds the branch picker from BranchMaster and pre-ticks the branches this user last
        /// saved for this form.
        /// </summary>
        private void getbranchlist()
        {
          
             loadbranchtable();
            
                // The left join leaves FilterSummary.id null for branches not saved under this
                // user, form and 'BRANCH', and isnull turns that into 0. Rows come back ordered by
                // name.
                dtbranch2 = module.Query("Select BranchCode,Name,isnull(id,0) as ID from BranchMaster left outer join FilterSummary on BranchMaster.BranchCode = filtersummary.ID and FilterSummary.Ucode=" + module.Usercode.ToString() + " and FilterSummary.FDesc='" + this.Name + "' and FilterSummary.IDesc='BRANCH' order by Name");
                if (dtbranch2.Rows.Count > 0)
                {
                    for (int i = 0; i < dtbranch2.Rows.Count; i++)
                    {
                        string id = dtbranch2.Rows[i]["ID"].ToString();
                        bool check = false;
                        // A branch counts as ticked whenever the joined ID is anything other than
                        // "0".
                        if (id != "0") {
                            check = true;
                        }
                        else {
                            check = false;
                        }
                        dtbranch.Rows.Add(dtbranch2.Rows[i]["BranchCode"].ToString(), check, dtbranch2.Rows[i]["Name"].ToString());
                    }
                    gvBranch.DataSource = dtbranch;
            }

        }
       
        /// <summary>
        /// Rebuilds the empty sales summary table and gives the sales grid its headers and widths.
        /// loaddata must call it before adding rows.
        /// </summary>
        private void loadsummary()
        {
            dtsummary.Rows.Clear();
            dtsummary.Columns.Clear();
                // Columns were just cleared, so this branch runs on every call and the schema is
                // rebuilt each time.
                if (dtsummary.Columns.Count == 0)
                {

                    dtsummary.Columns.Add("TransactionType", typeof(string));
                    dtsummary.Columns.Add("LineItems", typeof(int));
                    dtsummary.Columns.Add("ItemTaxableValue", typeof(decimal));
                    dtsummary.Columns.Add("TotalTransactionValue", typeof(decimal));
                    dtsummary.Columns.Add("GSTAmount", typeof(decimal));
                }
                // Binding first is what makes Columns[0..4] exist for the header setup below.
                gvsummary.DataSource = dtsummary;
                DataGridViewColumn column = gvsummary.Columns[0];
                column.HeaderText = "TRANSACTION TYPE";
                column.Width = 100;

                DataGridViewColumn column2 = gvsummary.Columns[1];
                column2.HeaderText = "#LINE ITEMS";
                column2.Width = 50;

                DataGridViewColumn column3 = gvsummary.Columns[2];
                column3.HeaderText = "TOTAL TAXABLE VALUE";
                column3.Width = 80;

                DataGridViewColumn column4 = gvsummary.Columns[3];
                column4.HeaderText = "TOTAL TRANSACTION VALUE";
                column4.Width = 80;

                DataGridViewColumn column5 = gvsummary.Columns[4];
                column5.HeaderText = "GST AMOUNT";
                column5.Width = 80;
          
            

        }

        /// <summary>
        /// Same as loadsummary, for the purchase grid; loaddatapur calls it before adding rows.
        /// </summary>
        private void loadsummarypur()
        {
            dtsummarypur.Rows.Clear();
            dtsummarypur.Columns.Clear();
                if (dtsummarypur.Columns.Count == 0)
                {

                    dtsummarypur.Columns.Add("TransactionType", typeof(string));
                    dtsummarypur.Columns.Add("LineItems", typeof(int));
                    dtsummarypur.Columns.Add("ItemTaxableValue", typeof(decimal));
                    dtsummarypur.Columns.Add("TotalTransactionValue", typeof(decimal));
                    dtsummarypur.Columns.Add("GSTAmount", typeof(decimal));


                }
                gvsummarypur.DataSource = dtsummarypur;
                DataGridViewColumn column0 = gvsummarypur.Columns[0];
                column0.HeaderText = "TRANSACTION TYPE";
                column0.Width = 100;

                DataGridViewColumn column1 = gvsummarypur.Columns[1];
                column1.HeaderText = "#LINE ITEMS";
                column1.Width = 50;

                DataGridViewColumn column2 = gvsummarypur.Columns[2];
                column2.HeaderText = "TOTAL TAXABLE VALUE";
                column2.Width = 80;

                DataGridViewColumn column3 = gvsummarypur.Columns[3];
                column3.HeaderText = "TOTAL TRANSACTION VALUE";
                column3.Width = 80;

                DataGridViewColumn column4 = gvsummarypur.Columns[4];
                column4.HeaderText = "GST AMOUNT";
                column4.Width = 80;
        }

        /// <summary>
        /// Same as loadsummary, for the note grid. It has six columns, because NoteType comes
        /// before TransactionType.
        /// </summary>
        private void loadsummarycdn()
        {
            dtsummarycdn.Rows.Clear();
            dtsummarycdn.Columns.Clear();
            if (dtsummarycdn.Columns.Count == 0)
            {

                dtsummarycdn.Columns.Add("NoteType", typeof(string));
                dtsummarycdn.Columns.Add("TransactionType", typeof(string));
                dtsummarycdn.Columns.Add("LineItems", typeof(int));
                dtsummarycdn.Columns.Add("ItemTaxableValue", typeof(decimal));
                dtsummarycdn.Columns.Add("TotalTransactionValue", typeof(decimal));
                dtsummarycdn.Columns.Add("GSTAmount", typeof(decimal));


            }
            gvsummarycdn.DataSource = dtsummarycdn;
            DataGridViewColumn column0 = gvsummarycdn.Columns[0];
            column0.HeaderText = "NOTE TYPE";
            column0.Width = 100;

            DataGridViewColumn column30 = gvsummarycdn.Columns[1];
            column30.HeaderText = "TRANSACTION TYPE";
            column30.Width = 100;

            DataGridViewColumn column1 = gvsummarycdn.Columns[2];
            column1.HeaderText = "#LINE ITEMS";
            column1.Width = 50;

            DataGridViewColumn column2 = gvsummarycdn.Columns[3];
            column2.HeaderText = "TOTAL TAXABLE VALUE";
            column2.Width = 80;

            DataGridViewColumn column3 = gvsummarycdn.Columns[4];
            column3.HeaderText = "TOTAL TRANSACTION VALUE";
            column3.Width = 80;

            DataGridViewColumn column4 = gvsummarycdn.Columns[5];
            column4.HeaderText = "GST AMOUNT";
            column4.Width = 80;
        }
        #endregion

        #region EVENTS
        /// <summary>
        /// Sets the range to the first of the current month through today, loads all four grids and
        /// then the branch picker.
        /// </summary>
        private void frmBranchGSTSummary_Load(object sender, EventArgs e)
        {
            ControlBox = false;
            
            // The end date goes in as short-date text and is parsed back, so both steps use the
            // current culture.
            dtto.Text = System.DateTime.Today.ToShortDateString();

            DateTime newDate = System.DateTime.Parse(dtto.Text);
            // The start date keeps the year and month and sets the day to 1; for example, day 17
            // of a month becomes day 1 of the same month.
            DateTime startOfMonth = new DateTime(newDate.Year, newDate.Month, 1);

            dtfrom.Text = startOfMonth.ToShortDateString();

            loaddata();
            loaddatapur();
            loaddatacdn();
            loaddatagstbrk();
            getbranchlist();
            grMain.Focus();
        }
        /// <summary>
        /// Whenever the form is restored to normal size it is forced back to maximized, so it only
        /// runs maximized or minimized.
        /// </summary>
        private void frmBranchGSTSummary_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
            {
                WindowState = FormWindowState.Maximized;
            }
        }
        /// <summary>
        /// Unbinds the purchase and note grids first, then reloads all four grids in order with the
        /// current dates.
        /// </summary>
        private void btserach_Click(object sender, EventArgs e)
        {
                gvsummarycdn.DataSource = null;
                gvsummarypur.DataSource = null;
                loaddata();
                loaddatapur();
                loaddatacdn();
                loaddatagstbrk();
              
        }
        /// <summary>
        /// Closes and disposes this form.
        /// </summary>
        private void btcancel_Click(object sender, EventArgs e)
        {
                Close();
                Dispose();

        }
        
        /// <summary>
        /// Exports the four grids to Excel one after another, each as its own DataSet, if the
        /// user's PFlag for this form is 1.
        /// </summary>
        private void btexport_Click(object sender, EventArgs e)
           {
                int authlock = 0;
                SqlDataReader rsthier;
                // Joins the user's group rights to the form list by FGCode and keeps only rows for
                // this user and this form's name.
                rsthier = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "' ");

                while (rsthier.Read())
                {
                    // If several rows match, the last one read decides; with no rows, authlock
                    // stays 0 and export is refused.
                    authlock = Convert.ToInt32((rsthier["PFlag"].ToString()));
                }
                rsthier.Close();
                
                if (authlock == 1)
                    {
                    DataSet ds = new DataSet();

                    // DefaultView.ToTable gives the rows in the grid's current view order as a new
                    // table.
                    DataTable dtcloned = (gvsummary.DataSource as DataTable).DefaultView.ToTable();
                    // The copy is what gets added to the export DataSet, leaving the bound table
                    // untouched.
                    DataTable dtcloned1 = dtcloned.Copy();
                    ds.Tables.Add(dtcloned1);

                    ExcelOperations te = new ExcelOperations();
                    te.CreateSheetFromDataSet(ds, dtcloned1);



                    DataSet ds1 = new DataSet();
                    DataTable dtcloned2 = (DataTable)gvsummarypur.DataSource;
                    // A DataTable can belong to only one DataSet, so a copy is added instead of
                    // the bound table.
                    DataTable dtcloned3 = dtcloned2.Copy();
                    ds1.Tables.Add(dtcloned3);
                    ExcelOperations te1 = new ExcelOperations();
                    te1.CreateSheetFromDataSet(ds1, dtcloned3);


                    DataSet ds2 = new DataSet();
                    DataTable dtcloned4 = (DataTable)gvsummarycdn.DataSource;
                    DataTable dtcloned5 = dtcloned4.Copy();
                    ds2.Tables.Add(dtcloned5);
                    ExcelOperations te2 = new ExcelOperations();
                    te2.CreateSheetFromDataSet(ds2, dtcloned5);

                    DataSet ds3 = new DataSet();
                    DataTable dtcloned6 = (DataTable)gvgstbrkup.DataSource;
                    // This grid's table was filled into a DataSet by loaddatagstbrk, so only a
                    // copy can join the new DataSet.
                    DataTable dtcloned7 = dtcloned6.Copy();
                    ds3.Tables.Add(dtcloned7);
                    ExcelOperations te3 = new ExcelOperations();
                    te2.CreateSheetFromDataSet(ds3, dtcloned7);


                }
                else
                {
                    MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            
            return;
        }
        /// <summary>
        /// Reloads all four grids on each tick. The timer is stopped during the reload so no tick
        /// fires partway through, and it is restarted afterward.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                timer1.Enabled = false;
                loaddata();
                loaddatapur();
                loaddatacdn();
                loaddatagstbrk();
                timer1.Enabled = true;

            }
            catch (Exception)
            {
                // If the reload throws, all four loaders run again once and the timer is
                // re-enabled.
                loaddata();
                loaddatapur();
                loaddatacdn();
                loaddatagstbrk();
                timer1.Enabled = true;
            }
        }

        #endregion
        #region DATAACCESS
        /// <summary>
        /// Loads credit/debit notes for the date range and builds four rows (Credit and Debit, each
        /// B2B and B2C) plus a TOTAL row.
        /// </summary>
        private void loaddatacdn()
        {
            SqlConnection dcon = new SqlConnection(module.ConnectionString);
            try
            {
                // A fresh table each time, so the grid rebinds to a new object rather than one it
                // already holds.
                dtsummarycdn = new DataTable();
                loadsummarycdn();

                // Reads this user's saved filter text for this form from FilterSetup.
                condition = module.GetData("FilterSetup", "FilterDesc", "where FDesc='" + this.Name + "' and UCode=" + module.Usercode.ToString());


                // Collapses any doubled single quotes in the saved text back to single quotes
                // before it is passed on.
                condition = condition.Replace("''", "'");
                Cursor.Current = Cursors.WaitCursor;
                SqlCommand cmd = null;
                dcon.Open();
                cmd = new SqlCommand("proc_getbranchcrdrgstsummry", dcon);


                // The pickers' text is parsed with the current culture and handed over as a
                // yyyy-MM-dd string for a Date parameter.
                cmd.Parameters.Add("@dtfrom", SqlDbType.Date).Value = System.DateTime.Parse(dtfrom.Text).ToString("yyyy-MM-dd");
                cmd.Parameters.Add("@dtto", SqlDbType.Date).Value = System.DateTime.Parse(dtto.Text).ToString("yyyy-MM-dd");
                cmd.Parameters.Add("@condition", SqlDbType.VarChar).Value = condition;
                cmd.CommandType =CommandType.StoredProcedure;
                // CommandTimeout is in seconds, so 6000 allows up to 100 minutes.
                cmd.CommandTimeout = 6000;
                SqlDataAdapter sda = new SqlDataAdapter();
                sda.SelectCommand = cmd;
                
                DataSet ds = new DataSet();
                sda.Fill(ds);
                dtsummarycdn2 = ds.Tables[0];
                sda.Dispose();
                dcon.Close();


                // Counts distinct InvoiceNo values, not rows. Two lines of the same note count
                // once. A null GSTIN is not equal to "" and so falls on the B2B side.
                int cdnb2btxnvoltotal = (from row in dtsummarycdn2.AsEnumerable() where row.Field<string>("CustomerBillingGSTIN") != "" && row.Field<string>("CreditDebitNoteType") == "C" select row.Field<string>("InvoiceNo")).Distinct().Count();

                int cdnb2ctxnvoltotal = (from row in dtsummarycdn2.AsEnumerable() where row.Field<string>("CustomerBillingGSTIN") == "" && row.Field<string>("CreditDebitNoteType") == "C" select row.Field<string>("InvoiceNo")).Distinct().Count();

                // Rows whose CreditDebitNoteType is neither "C" nor "D" are left out of every
                // figure.
                decimal cdnb2bgstamttotal = (from row in dtsummarycdn2.AsEnumerable() where (row.Field<string>("CustomerBillingGSTIN") != "") && row.Field<string>("CreditDebitNoteType") == "C"  select row.Field<decimal>("ItemTaxableValue")).Sum();

                decimal cdnb2cgstamttotal = (from row in dtsummarycdn2.AsEnumerable() where (row.Field<string>("CustomerBillingGSTIN") == "") && row.Field<string>("CreditDebitNoteType") == "C" select row.Field<decimal>("ItemTaxableValue")).Sum();

                decimal cdnb2btxnamt = (from row in dtsummarycdn2.AsEnumerable()  where (row.Field<string>("CustomerBillingGSTIN") != "") && row.Field<string>("CreditDebitNoteType") == "C" select row.Field<decimal>("TotalTransactionValue")).Sum();

                decimal cdnb2ctxnamt = (from row in dtsummarycdn2.AsEnumerable() where (row.Field<string>("CustomerBillingGSTIN") == "") && row.Field<string>("CreditDebitNoteType") == "C" select row.Field<decimal>("TotalTransactionValue")).Sum();


                // GST is derived as total minus taxable. For example, total 118 with taxable 100
                // gives GST 18.
                decimal cdncgstamttotal = cdnb2ctxnamt - cdnb2cgstamttotal ;
                decimal cdnbgstamttotal = cdnb2btxnamt - cdnb2bgstamttotal;



                int cdnb2btxnvoltotaldebit = (from row in dtsummarycdn2.AsEnumerable() where row.Field<string>("CustomerBillingGSTIN") != "" && row.Field<string>("CreditDebitNoteType") == "D" select row.Field<string>("InvoiceNo")).Distinct().Count();

                int cdnb2ctxnvoltotaldebit = (from row in dtsummarycdn2.AsEnumerable() where row.Field<string>("CustomerBillingGSTIN") == "" && row.Field<string>("CreditDebitNoteType") == "D" select row.Field<string>("InvoiceNo")).Distinct().Count();

                decimal cdnb2bgstamttotaldebit = (from row in dtsummarycdn2.AsEnumerable() where (row.Field<string>("CustomerBillingGSTIN") != "") && row.Field<string>("CreditDebitNoteType") == "D" select row.Field<decimal>("ItemTaxableValue")).Sum();

                decimal cdnb2cgstamttotaldebit = (from row in dtsummarycdn2.AsEnumerable() where (row.Field<string>("CustomerBillingGSTIN") == "") && row.Field<string>("CreditDebitNoteType") == "D" select row.Field<decimal>("ItemTaxableValue")).Sum();

                decimal cdnb2btxnamtdebit = (from row in dtsummarycdn2.AsEnumerable() where (row.Field<string>("CustomerBillingGSTIN") != "") && row.Field<string>("CreditDebitNoteType") == "D" select row.Field<decimal>("TotalTransactionValue")).Sum();

                decimal cdnb2ctxnamtdebit = (from row in dtsummarycdn2.AsEnumerable() where (row.Field<string>("CustomerBillingGSTIN") == "") && row.Field<string>("CreditDebitNoteType") == "D" select row.Field<decimal>("TotalTransactionValue")).Sum();


                // Debit GST is worked out the same way: total minus taxable, per side.
                decimal cdngstamttotaldebit = cdnb2btxnamtdebit - cdnb2bgstamttotaldebit;
                decimal cdncgstamttotaldebit = cdnb2ctxnamtdebit - cdnb2cgstamttotaldebit ;


                // Column order is note type, transaction type, count, taxable, total, GST,
                // matching loadsummarycdn.
                dtsummarycdn.Rows.Add("Credit", "B2B", cdnb2btxnvoltotal, cdnb2bgstamttotal, cdnb2btxnamt, cdnbgstamttotal);
                dtsummarycdn.Rows.Add("Credit", "B2C", cdnb2ctxnvoltotal, cdnb2cgstamttotal, cdnb2ctxnamt, cdncgstamttotal);
                dtsummarycdn.Rows.Add("Debit", "B2B", cdnb2btxnvoltotaldebit, cdnb2bgstamttotaldebit, cdnb2btxnamtdebit, cdngstamttotaldebit);
                dtsummarycdn.Rows.Add("Debit", "B2C", cdnb2ctxnvoltotaldebit, cdnb2cgstamttotaldebit, cdnb2ctxnamtdebit, cdncgstamttotaldebit);


                // TOTAL adds the credit and debit figures together rather than netting one against
                // the other. For example, a credit taxable value of 100 plus a debit taxable value
                // of 40 gives 140.
                dtsummarycdn.Rows.Add("", "TOTAL", cdnb2btxnvoltotal + cdnb2ctxnvoltotal + cdnb2btxnvoltotaldebit + cdnb2ctxnvoltotaldebit, cdnb2bgstamttotal + cdnb2cgstamttotal + cdnb2bgstamttotaldebit + cdnb2cgstamttotaldebit, cdnb2btxnamt + cdnb2ctxnamt + cdnb2btxnamtdebit + cdnb2ctxnamtdebit, cdnbgstamttotal + cdncgstamttotal + cdngstamttotaldebit+ cdncgstamttotaldebit);




                gvsummarycdn.DataSource = dtsummarycdn;
                
                
                
            }
            catch (Exception ex)
            {
                // Any failure, such as a null in a decimal column making Field<decimal> throw, is
                // shown as the full exception text and the grid keeps its previous binding.
                MessageBox.Show(ex.ToString(), "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                dcon.Close();
            }
        }

       
        /// <summary>
        /// Loads the GST breakup and binds the stored procedure's first result table as-is. Column
        /// count and names come from the procedure.
        /// </summary>
        private void loaddatagstbrk()
        {
            SqlConnection dcon = new SqlConnection(module.ConnectionString);
            try
            {
                
                condition = module.GetData("FilterSetup", "FilterDesc", "where FDesc='" + this.Name + "' and UCode=" + module.Usercode.ToString());


                condition = condition.Replace("''", "'");
                Cursor.Current = Cursors.WaitCursor;
                SqlCommand cmd = null;
                dcon.Open();
              
                cmd = new SqlCommand("proc_getbranchgstbreakup", dcon);


                cmd.Parameters.Add("@dtfrom", SqlDbType.Date).Value = System.DateTime.Parse(dtfrom.Text).ToString("yyyy-MM-dd");
                cmd.Parameters.Add("@dtto", SqlDbType.Date).Value = System.DateTime.Parse(dtto.Text).ToString("yyyy-MM-dd");
                cmd.Parameters.Add("@condition", SqlDbType.VarChar).Value = condition;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandTimeout = 6000;
                SqlDataAdapter sda = new SqlDataAdapter();
                sda.SelectCommand = cmd;

                DataSet ds = new DataSet();
                sda.Fill(ds);
                 // The grid is rebound straight to the result table, so the header setup below has
                 // to follow the binding.
                 gvgstbrkup.DataSource = ds.Tables[0];
                sda.Dispose();
                dcon.Close();
                // The first column is labelled GST RATE; the others keep the names the procedure
                // returns.
                gvgstbrkup.Columns[0].HeaderText = "GST RATE";
                gvgstbrkup.Columns[0].Width = 60;
                // Every column after the first gets a width of 70, however many there are.
                for (int i=1;  i< gvgstbrkup.Columns.Count  ; i++) {
                    gvgstbrkup.Columns[i].Width = 70;
                }
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                dcon.Close();
            }
        }

        /// <summary>
        /// Loads sales for the date range and builds B2B, B2C and TOTAL rows in dtsummary.
        /// </summary>
        private void loaddata()
        {
            SqlConnection dcon = new SqlConnection(module.ConnectionString);
            try
            {
                dtsummary = new DataTable();
                loadsummary();
               
                condition = module.GetData("FilterSetup", "FilterDesc", "where FDesc='" + this.Name + "' and UCode=" + module.Usercode.ToString());


                condition = condition.Replace("''", "'");
                // Only the sales load puts a BranchMaster.mDay clause built from module.BranchmDay
                // in front of the saved filter; for example, a value X becomes " and
                // BranchMaster.mDay in ('X') " followed by the saved text.
                condition = " and BranchMaster.mDay in ('" +  module.BranchmDay + "') " + condition;
                Cursor.Current = Cursors.WaitCursor;
                SqlCommand cmd = null;
                dcon.Open();
                cmd = new SqlCommand("proc_getbranchsalegstsummry", dcon);


                cmd.Parameters.Add("@dtfrom", SqlDbType.Date).Value = System.DateTime.Parse(dtfrom.Text).ToString("yyyy-MM-dd");
                cmd.Parameters.Add("@dtto", SqlDbType.Date).Value = System.DateTime.Parse(dtto.Text).ToString("yyyy-MM-dd");
                cmd.Parameters.Add("@condition", SqlDbType.VarChar).Value = condition;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandTimeout = 6000;
                SqlDataAdapter sda = new SqlDataAdapter();
                sda.SelectCommand = cmd;

                DataSet ds = new DataSet();
                sda.Fill(ds);
                dtsummary2 = ds.Tables[0];
                sda.Dispose();
                dcon.Close();


                // Distinct InvoiceNo counts per side. Rows with a non-empty GSTIN are B2B and rows
                // with an empty one are B2C.
                int b2btxnvoltotal = (from row in dtsummary2.AsEnumerable() where row.Field<string>("CustomerBillingGSTIN") != "" select row.Field<string>("InvoiceNo")).Distinct().Count();
                int b2ctxnvoltotal = (from row in dtsummary2.AsEnumerable() where row.Field<string>("CustomerBillingGSTIN") == "" select row.Field<string>("InvoiceNo")).Distinct().Count();

                decimal b2bgstamttotal = (from row in dtsummary2.AsEnumerable() where (row.Field<string>("CustomerBillingGSTIN") != "") select row.Field<decimal>("ItemTaxableValue")).Sum();
                decimal b2cgstamttotal = (from row in dtsummary2.AsEnumerable() where (row.Field<string>("CustomerBillingGSTIN") == "") select row.Field<decimal>("ItemTaxableValue")).Sum();

                decimal b2btxnamt = (from row in dtsummary2.AsEnumerable() where (row.Field<string>("CustomerBillingGSTIN") != "") select row.Field<decimal>("TotalTransactionValue")).Sum();
                decimal b2ctxnamt = (from row in dtsummary2.AsEnumerable() where (row.Field<string>("CustomerBillingGSTIN") == "") select row.Field<decimal>("TotalTransactionValue")).Sum();


                // Worked example: two B2B lines on invoice A (100/118 and 50/59) and one B2C line
                // on invoice B (200/224) give B2B 1 invoice, 150 taxable, 177 total, 27 GST; B2C
                // 1, 200, 224, 24; TOTAL 2, 350, 401, 51.
                decimal cgstamttotal = b2ctxnamt - b2cgstamttotal;
                decimal bgstamttotal = b2btxnamt - b2bgstamttotal;

                dtsummary.Rows.Add("B2B", b2btxnvoltotal, b2bgstamttotal, b2btxnamt, bgstamttotal);
                dtsummary.Rows.Add("B2C", b2ctxnvoltotal, b2cgstamttotal, b2ctxnamt, cgstamttotal);
                // TOTAL simply adds the B2B and B2C figures column by column.
                dtsummary.Rows.Add("TOTAL", b2btxnvoltotal + b2ctxnvoltotal, b2bgstamttotal + b2cgstamttotal, b2btxnamt + b2ctxnamt, bgstamttotal + cgstamttotal);



                gvsummary.DataSource = dtsummary;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                dcon.Close();
            }
        }

        /// <summary>
        /// Loads purchases for the date range and builds B2B, B2C and TOTAL rows the same way as
        /// loaddata. It does not add the branch mDay clause.
        /// </summary>
        private void loaddatapur()
        {
            SqlConnection dcon = new SqlConnection(module.ConnectionString);
            try
            {
                dtsummarypur = new DataTable();
                loadsummarypur();
               
                condition = module.GetData("FilterSetup", "FilterDesc", "where FDesc='" + this.Name + "' and UCode=" + module.Usercode.ToString());


                condition = condition.Replace("''", "'");
                Cursor.Current = Cursors.WaitCursor;
                SqlCommand cmd = null;
                dcon.Open();
                cmd = new SqlCommand("proc_getbranchpurgstsummry", dcon);


                cmd.Parameters.Add("@dtfrom", SqlDbType.Date).Value = System.DateTime.Parse(dtfrom.Text).ToString("yyyy-MM-dd");
                cmd.Parameters.Add("@dtto", SqlDbType.Date).Value = System.DateTime.Parse(dtto.Text).ToString("yyyy-MM-dd");
                cmd.Parameters.Add("@condition", SqlDbType.VarChar).Value = condition;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandTimeout = 6000;
                SqlDataAdapter sda = new SqlDataAdapter();
                sda.SelectCommand = cmd;

                DataSet ds = new DataSet();
                sda.Fill(ds);
                dtsummarypur2 = ds.Tables[0];
                sda.Dispose();
                dcon.Close();


               // Purchases are counted by distinct PBillNo, but the split still uses the
               // CustomerBillingGSTIN column.
               int wsb2btxnvoltotal = (from row in dtsummarypur2.AsEnumerable() where row.Field<string>("CustomerBillingGSTIN") != "" select row.Field<string>("PBillNo")).Distinct().Count();
                int wsb2ctxnvoltotal = (from row in dtsummarypur2.AsEnumerable() where row.Field<string>("CustomerBillingGSTIN") == "" select row.Field<string>("PBillNo")).Distinct().Count();

                decimal wsb2bgstamttotal = (from row in dtsummarypur2.AsEnumerable() where (row.Field<string>("CustomerBillingGSTIN") != "") select row.Field<decimal>("ItemTaxableValue")).Sum();
                decimal wsb2cgstamttotal = (from row in dtsummarypur2.AsEnumerable() where (row.Field<string>("CustomerBillingGSTIN") == "") select row.Field<decimal>("ItemTaxableValue")).Sum();

                decimal wsb2btxnamt = (from row in dtsummarypur2.AsEnumerable() where (row.Field<string>("CustomerBillingGSTIN") != "") select row.Field<decimal>("TotalTransactionValue")).Sum();
                decimal wsb2ctxnamt = (from row in dtsummarypur2.AsEnumerable() where (row.Field<string>("CustomerBillingGSTIN") == "") select row.Field<decimal>("TotalTransactionValue")).Sum();


                // Purchase GST is total minus taxable, as for sales.
                decimal wscgstamttotal = wsb2ctxnamt - wsb2cgstamttotal;
                decimal wsbgstamttotal = wsb2btxnamt - wsb2bgstamttotal;

                dtsummarypur.Rows.Add("B2B", wsb2btxnvoltotal, wsb2bgstamttotal, wsb2btxnamt, wsbgstamttotal);
                dtsummarypur.Rows.Add("B2C", wsb2ctxnvoltotal, wsb2cgstamttotal, wsb2ctxnamt, wscgstamttotal);
                dtsummarypur.Rows.Add("TOTAL", wsb2btxnvoltotal + wsb2ctxnvoltotal, wsb2bgstamttotal + wsb2cgstamttotal, wsb2btxnamt + wsb2ctxnamt, wsbgstamttotal + wscgstamttotal);




                gvsummarypur.DataSource = dtsummarypur;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                dcon.Close();
            }
        }
        #endregion

        #endregion
       

        private void txtfind1_TextChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Same as the Search button: unbinds the purchase and note grids, then reloads all four
        /// grids.
        /// </summary>
        private void btRefresh_Click(object sender, EventArgs e)
        {
            gvsummarypur.DataSource = null;
            gvsummarycdn.DataSource = null;
            loaddata();
            loaddatapur();
            loaddatacdn();
            loaddatagstbrk();
        }

        /// <summary>
        /// KeyPreview is set on the form, so these shortcuts work whichever control has focus:
        /// Ctrl+E exports, Alt+C closes and Ctrl+F searches.
        /// </summary>
        private void frmBranchGSTSummary_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.E) btexport_Click(this, e);
            else if (e.Alt && e.KeyCode == Keys.C) btcancel_Click(this, e);
            else if (e.Control && e.KeyCode == Keys.F) btserach_Click(this, e);
        }

        private void gvsalessummary_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Reloads all four grids when the child form it handles is closed.
        /// </summary>
        private void childFormattach_FormClosed(object sender, FormClosedEventArgs e)
        {
            loaddata();
            loaddatapur();
            loaddatacdn();
            loaddatagstbrk();
        }

        #region NumberStringFormate
        /// <summary>
        /// Shows numbers as whole values with group separators, and paints the last row (TOTAL)
        /// green. Column 0 is text and is left alone.
        /// </summary>
        private void gvsummary_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > 0)
            {
               
                // DBNull formats to an empty string and is skipped.
                if (!string.IsNullOrEmpty(e.Value.ToString()))
                {
                    double number = double.Parse(e.Value.ToString());

                    // N2 always ends in a decimal separator and two digits, so dropping the last
                    // three characters leaves the whole part. For example, 1234.5 becomes
                    // "1,234.50" and then "1,234", 1234.999 rounds to "1,235", and an int 5
                    // becomes "5".
                    string strnumber = number.ToString("N2");
                    e.Value = strnumber.Substring(0, strnumber.Length - 3);
                }
            }
                // Only the last row fails this test. That row is TOTAL, since each summary load
                // adds it last.
                if (!(e.RowIndex < (gvsummary.Rows.Count - 1)))
                {
                    e.CellStyle.BackColor = Color.Green;
                    e.CellStyle.ForeColor = Color.White;
                }
         }

        /// <summary>
        /// Same formatting and TOTAL highlight as the sales grid, for purchases.
        /// </summary>
        private void gvsummarypur_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > 0)
            {

                if (!string.IsNullOrEmpty(e.Value.ToString()))
                {
                    double number = double.Parse(e.Value.ToString());

                    string strnumber = number.ToString("N2");
                    e.Value = strnumber.Substring(0, strnumber.Length - 3);
                }
            }
            if (!(e.RowIndex < (gvsummarypur.Rows.Count - 1)))
            {
                e.CellStyle.BackColor = Color.Green;
                e.CellStyle.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// Clears the selection after each rebind so no row shows as picked.
        /// </summary>
        private void gvsummarypur_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            gvsummarypur.ClearSelection();
        }
        private void gvsummary_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            gvsummary.ClearSelection();
        }

        /// <summary>
        /// Columns 0 and 1 hold note and transaction type text, so number formatting starts at
        /// column 2.
        /// </summary>
        private void gvsummarycdn_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > 1)
            {
                
                if (!string.IsNullOrEmpty(e.Value.ToString()))
                {
                    double number = double.Parse(e.Value.ToString());

                    string strnumber = number.ToString("N2");
                    e.Value = strnumber.Substring(0, strnumber.Length - 3);
                }
            }

                if (!(e.RowIndex < (gvsummarycdn.Rows.Count - 1)))
                {
                    e.CellStyle.BackColor = Color.Green;
                    e.CellStyle.ForeColor = Color.White;
                }
            
         
        }

        /// <summary>
        /// Formats every column after the GST RATE column as a whole number, and paints the last
        /// column and the first row green.
        /// </summary>
        private void gvgstbrkup_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > 0 )
            {

                    if (!string.IsNullOrEmpty(e.Value.ToString()))
                    {
                        double number = double.Parse(e.Value.ToString());

                        string strnumber = number.ToString("N2");
                        e.Value = strnumber.Substring(0, strnumber.Length - 3);
                    }
                }


                if (e.ColumnIndex == (gvgstbrkup.ColumnCount - 1 ))
                {
                    e.CellStyle.BackColor = Color.Green;
                    e.CellStyle.ForeColor = Color.White;
                }
                if (e.RowIndex == 0)

                {
                    e.CellStyle.BackColor = Color.Green;
                    e.CellStyle.ForeColor = Color.White;
                }
        }

        private void gvsummarycdn_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            gvsummarycdn.ClearSelection();
        }

        private void gvgstbrkup_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            gvgstbrkup.ClearSelection();
        }
        #endregion

        /// <summary>
        /// Saves the ticked branches as this user's filter for this form, hides the panel and
        /// reloads the grids. With nothing ticked, it falls back to Clear Filter.
        /// </summary>
        private void btsearch2_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            grsearch.Visible = false;
            string strlocation = "";
            string strlocationname = "";

            condition = "";

            // Old selections are removed first so the inserts below leave exactly the currently
            // ticked branches.
            module.NonQuery("Delete from FilterSummary Where UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "'");
            strlocation = "";

            // Builds a quoted, comma-separated code list; for example, ticked B1 and B2 give
            // 'B1','B2'.
            foreach (DataGridViewRow row in gvBranch.Rows)
            {
                bool AAdd = Convert.ToBoolean(row.Cells["AAdd"].Value);
                if (AAdd == true)
                {
                    if (string.IsNullOrEmpty(strlocation))
                    {
                        strlocation = "'" + row.Cells["branchcode"].Value.ToString() + "'";

                    }
                    else
                    {
                        strlocation = strlocation + ",'" + row.Cells["branchcode"].Value.ToString() + "'";

                    }
                }
            }



            // One FilterSummary row per ticked branch; getbranchlist reads these back to pre-tick
            // the picker.
            foreach (DataGridViewRow row in gvBranch.Rows)
            {
                bool AAdd = Convert.ToBoolean(row.Cells["AAdd"].Value);
                if (AAdd == true)
                {

                    module.NonQuery("Insert into FilterSummary (UCode,FDesc,ID,IDesc) values (" + module.Usercode.ToString() + ",'" + this.Name + "','" + row.Cells["branchcode"].Value.ToString() + "','BRANCH')");
                }
            }

            if (!string.IsNullOrEmpty(strlocation))
            {
                // Doubling the quotes lets them survive inside the SQL string literal below.
                // ''B1'',''B2'' is stored as 'B1','B2'.
                strlocation = strlocation.Replace("'", "''");
                condition = " and BranchSalepurchase2.mDay in (" + strlocation + ")";
            }
            // With no branch ticked, the saved filter is cleared as Clear Filter does.
            if (!string.IsNullOrEmpty(condition.Trim()))
            {
                // Updates the existing FilterSetup row for this user and form if there is one, and
                // inserts it otherwise.
                if (!module.CheckData("FilterSetup", "FID", "Where FDesc='" + this.Name + "' and UCode=" + module.Usercode.ToString()))
                {
                    module.NonQuery("Insert into FilterSetup (UCode,FDesc,FilterDesc) values (" + module.Usercode.ToString() + ",'" + this.Name + "','" + condition + "')");
                }
                else
                {
                    module.NonQuery("Update FilterSetup Set FilterDesc='" + condition + "' Where UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "'");
                }
                loaddata();
                loaddatapur();
                loaddatacdn();
                loaddatagstbrk();
            }
            else
            {
                btclear_Click(sender, e);
            }
        }

        /// <summary>
        /// Opens the branch filter panel and keeps the code column hidden.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            gvBranch.Columns[0].Visible = false;
            grsearch.Visible = true;
        }

        /// <summary>
        /// Blanks the saved filter text, removes saved branch ticks, reloads the grids and rebuilds
        /// the picker with nothing ticked.
        /// </summary>
        private void btclear_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // This only updates an existing row; if none exists for this user and form, nothing is
            // inserted.
            module.NonQuery("Update FilterSetup Set FilterDesc='' Where UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "'");
            module.NonQuery("Delete from FilterSummary Where UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "'");
            loaddata();
            loaddatapur();
            loaddatacdn();
            loaddatagstbrk();
            getbranchlist();
        }

        /// <summary>
        /// Closes the branch filter panel without saving anything.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            grsearch.Visible = false;
        }

        /// <summary>
        /// Disposes the designer container's components (here the timer) along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds the form: a main group with date pickers and buttons, a hidden branch panel, and
        /// a two-by-two layout with sales top left, purchases top right, notes bottom left and
        /// breakup bottom right. KeyPreview is on, and the timer interval is 180000 ms, which is
        /// three minutes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grMain = new GroupBox();
            this.grsearch = new GroupBox();
            this.gvBranch = new DataGridView();
            this.btsearch2 = new Button();
            this.button2 = new Button();
            this.button1 = new Button();
            this.btclear = new Button();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.gvsummarycdn = new DataGridView();
            this.gvgstbrkup = new DataGridView();
            this.gvsummary = new DataGridView();
            this.gvsummarypur = new DataGridView();
            this.label3 = new Label();
            this.label1 = new Label();
            this.btRefresh = new Button();
            this.btexport = new Button();
            this.btserach = new Button();
            this.dtto = new DateTimePicker();
            this.dtfrom = new DateTimePicker();
            this.panel2 = new Panel();
            this.label65 = new Label();
            this.lbldtto = new Label();
            this.lbldtfr = new Label();
            this.btcancel = new Button();
            this.timer1 = new Timer(this.components);
            this.grMain.SuspendLayout();
            this.grsearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvBranch)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvsummarycdn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvgstbrkup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvsummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvsummarypur)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grMain
            // 
            this.grMain.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.grMain.Controls.Add(this.grsearch);
            this.grMain.Controls.Add(this.button1);
            this.grMain.Controls.Add(this.btclear);
            this.grMain.Controls.Add(this.tableLayoutPanel2);
            this.grMain.Controls.Add(this.label3);
            this.grMain.Controls.Add(this.label1);
            this.grMain.Controls.Add(this.btRefresh);
            this.grMain.Controls.Add(this.btexport);
            this.grMain.Controls.Add(this.btserach);
            this.grMain.Controls.Add(this.dtto);
            this.grMain.Controls.Add(this.dtfrom);
            this.grMain.Controls.Add(this.panel2);
            this.grMain.Controls.Add(this.lbldtto);
            this.grMain.Controls.Add(this.lbldtfr);
            this.grMain.Controls.Add(this.btcancel);
            this.grMain.Font = new Font("Tahoma", 8F);
            this.grMain.Location = new Point(190, 30);
            this.grMain.Name = "grMain";
            this.grMain.Size = new Size(1107, 673);
            this.grMain.TabIndex = 6;
            this.grMain.TabStop = false;
            // 
            // grsearch
            // 
            this.grsearch.Controls.Add(this.gvBranch);
            this.grsearch.Controls.Add(this.btsearch2);
            this.grsearch.Controls.Add(this.button2);
            this.grsearch.Location = new Point(388, 69);
            this.grsearch.Name = "grsearch";
            this.grsearch.Size = new Size(239, 494);
            this.grsearch.TabIndex = 590;
            this.grsearch.TabStop = false;
            this.grsearch.Visible = false;
            // 
            // gvBranch
            // 
            this.gvBranch.AllowUserToAddRows = false;
            this.gvBranch.AllowUserToDeleteRows = false;
            this.gvBranch.AllowUserToResizeRows = false;
            this.gvBranch.BackgroundColor = SystemColors.ButtonHighlight;
            this.gvBranch.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvBranch.GridColor = Color.MediumSeaGreen;
            this.gvBranch.Location = new Point(5, 31);
            this.gvBranch.MultiSelect = false;
            this.gvBranch.Name = "gvBranch";
            this.gvBranch.RowHeadersVisible = false;
            this.gvBranch.RowHeadersWidth = 20;
            this.gvBranch.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvBranch.Size = new Size(230, 424);
            this.gvBranch.TabIndex = 549;
            // 
            // btsearch2
            // 
            this.btsearch2.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btsearch2.BackColor = Color.DarkSlateGray;
            this.btsearch2.Cursor = Cursors.Hand;
            this.btsearch2.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btsearch2.ForeColor = Color.White;
            this.btsearch2.ImeMode = ImeMode.NoControl;
            this.btsearch2.Location = new Point(154, 457);
            this.btsearch2.Name = "btsearch2";
            this.btsearch2.Size = new Size(80, 31);
            this.btsearch2.TabIndex = 528;
            this.btsearch2.Text = "Search";
            this.btsearch2.UseVisualStyleBackColor = false;
            this.btsearch2.Click += new EventHandler(this.btsearch2_Click);
            // 
            // button2
            // 
            this.button2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.button2.BackColor = Color.DodgerBlue;
            this.button2.Cursor = Cursors.Hand;
            this.button2.Font = new Font("Tahoma", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button2.ForeColor = Color.White;
            this.button2.Location = new Point(210, 11);
            this.button2.Name = "button2";
            this.button2.Size = new Size(23, 22);
            this.button2.TabIndex = 198;
            this.button2.Text = "X";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.BackColor = Color.DarkSlateGray;
            this.button1.Cursor = Cursors.Hand;
            this.button1.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = Color.White;
            this.button1.ImeMode = ImeMode.NoControl;
            this.button1.Location = new Point(474, 35);
            this.button1.Name = "button1";
            this.button1.Size = new Size(80, 31);
            this.button1.TabIndex = 589;
            this.button1.Text = "Set Filter";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // btclear
            // 
            this.btclear.BackColor = Color.DarkSlateGray;
            this.btclear.Cursor = Cursors.Hand;
            this.btclear.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btclear.ForeColor = Color.White;
            this.btclear.ImeMode = ImeMode.NoControl;
            this.btclear.Location = new Point(560, 35);
            this.btclear.Name = "btclear";
            this.btclear.Size = new Size(80, 31);
            this.btclear.TabIndex = 588;
            this.btclear.Text = "Clear Filter";
            this.btclear.UseVisualStyleBackColor = false;
            this.btclear.Click += new EventHandler(this.btclear_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.gvsummarycdn, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.gvgstbrkup, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.gvsummary, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.gvsummarypur, 0, 0);
            this.tableLayoutPanel2.Location = new Point(9, 91);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new Size(1088, 542);
            this.tableLayoutPanel2.TabIndex = 587;
            // 
            // gvsummarycdn
            // 
            this.gvsummarycdn.AllowUserToAddRows = false;
            this.gvsummarycdn.AllowUserToDeleteRows = false;
            this.gvsummarycdn.AllowUserToResizeRows = false;
            this.gvsummarycdn.BackgroundColor = SystemColors.ButtonHighlight;
            this.gvsummarycdn.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvsummarycdn.Dock = DockStyle.Fill;
            this.gvsummarycdn.GridColor = Color.MediumSeaGreen;
            this.gvsummarycdn.Location = new Point(3, 274);
            this.gvsummarycdn.MultiSelect = false;
            this.gvsummarycdn.Name = "gvsummarycdn";
            this.gvsummarycdn.ReadOnly = true;
            this.gvsummarycdn.RowHeadersVisible = false;
            this.gvsummarycdn.RowHeadersWidth = 20;
            this.gvsummarycdn.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvsummarycdn.Size = new Size(538, 265);
            this.gvsummarycdn.TabIndex = 528;
            this.gvsummarycdn.CellFormatting += new DataGridViewCellFormattingEventHandler(this.gvsummarycdn_CellFormatting);
            this.gvsummarycdn.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.gvsummarycdn_DataBindingComplete);
            // 
            // gvgstbrkup
            // 
            this.gvgstbrkup.AllowUserToAddRows = false;
            this.gvgstbrkup.AllowUserToDeleteRows = false;
            this.gvgstbrkup.AllowUserToResizeRows = false;
            this.gvgstbrkup.BackgroundColor = SystemColors.ButtonHighlight;
            this.gvgstbrkup.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvgstbrkup.Dock = DockStyle.Fill;
            this.gvgstbrkup.GridColor = Color.MediumSeaGreen;
            this.gvgstbrkup.Location = new Point(547, 274);
            this.gvgstbrkup.MultiSelect = false;
            this.gvgstbrkup.Name = "gvgstbrkup";
            this.gvgstbrkup.ReadOnly = true;
            this.gvgstbrkup.RowHeadersVisible = false;
            this.gvgstbrkup.RowHeadersWidth = 20;
            this.gvgstbrkup.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvgstbrkup.Size = new Size(538, 265);
            this.gvgstbrkup.TabIndex = 527;
            this.gvgstbrkup.CellFormatting += new DataGridViewCellFormattingEventHandler(this.gvgstbrkup_CellFormatting);
            this.gvgstbrkup.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.gvgstbrkup_DataBindingComplete);
            // 
            // gvsummary
            // 
            this.gvsummary.AllowUserToAddRows = false;
            this.gvsummary.AllowUserToDeleteRows = false;
            this.gvsummary.AllowUserToResizeRows = false;
            this.gvsummary.BackgroundColor = SystemColors.ButtonHighlight;
            this.gvsummary.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvsummary.Dock = DockStyle.Fill;
            this.gvsummary.GridColor = Color.MediumSeaGreen;
            this.gvsummary.Location = new Point(3, 3);
            this.gvsummary.MultiSelect = false;
            this.gvsummary.Name = "gvsummary";
            this.gvsummary.ReadOnly = true;
            this.gvsummary.RowHeadersVisible = false;
            this.gvsummary.RowHeadersWidth = 20;
            this.gvsummary.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvsummary.Size = new Size(538, 265);
            this.gvsummary.TabIndex = 526;
            this.gvsummary.CellFormatting += new DataGridViewCellFormattingEventHandler(this.gvsummary_CellFormatting);
            this.gvsummary.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.gvsummary_DataBindingComplete);
            // 
            // gvsummarypur
            // 
            this.gvsummarypur.AllowUserToAddRows = false;
            this.gvsummarypur.AllowUserToDeleteRows = false;
            this.gvsummarypur.AllowUserToResizeRows = false;
            this.gvsummarypur.BackgroundColor = SystemColors.ButtonHighlight;
            this.gvsummarypur.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvsummarypur.Dock = DockStyle.Fill;
            this.gvsummarypur.GridColor = Color.MediumSeaGreen;
            this.gvsummarypur.Location = new Point(547, 3);
            this.gvsummarypur.MultiSelect = false;
            this.gvsummarypur.Name = "gvsummarypur";
            this.gvsummarypur.ReadOnly = true;
            this.gvsummarypur.RowHeadersVisible = false;
            this.gvsummarypur.RowHeadersWidth = 20;
            this.gvsummarypur.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvsummarypur.Size = new Size(538, 265);
            this.gvsummarypur.TabIndex = 525;
            this.gvsummarypur.CellFormatting += new DataGridViewCellFormattingEventHandler(this.gvsummarypur_CellFormatting);
            this.gvsummarypur.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.gvsummarypur_DataBindingComplete);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.Transparent;
            this.label3.Location = new Point(9, 69);
            this.label3.Name = "label3";
            this.label3.Size = new Size(80, 16);
            this.label3.TabIndex = 586;
            this.label3.Text = "SALE DATA";
            // 
            // label1
            // 
            this.label1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Transparent;
            this.label1.Location = new Point(982, 72);
            this.label1.Name = "label1";
            this.label1.Size = new Size(115, 16);
            this.label1.TabIndex = 585;
            this.label1.Text = "PURCHASE DATA";
            // 
            // btRefresh
            // 
            this.btRefresh.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btRefresh.BackColor = Color.DarkSlateGray;
            this.btRefresh.Cursor = Cursors.Hand;
            this.btRefresh.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btRefresh.ForeColor = Color.White;
            this.btRefresh.ImeMode = ImeMode.NoControl;
            this.btRefresh.Location = new Point(9, 636);
            this.btRefresh.Name = "btRefresh";
            this.btRefresh.Size = new Size(80, 31);
            this.btRefresh.TabIndex = 544;
            this.btRefresh.Text = "Refresh";
            this.btRefresh.UseVisualStyleBackColor = false;
            this.btRefresh.Click += new EventHandler(this.btRefresh_Click);
            // 
            // btexport
            // 
            this.btexport.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btexport.BackColor = Color.DarkSlateGray;
            this.btexport.Cursor = Cursors.Hand;
            this.btexport.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btexport.ForeColor = Color.White;
            this.btexport.ImeMode = ImeMode.NoControl;
            this.btexport.Location = new Point(864, 637);
            this.btexport.Name = "btexport";
            this.btexport.Size = new Size(141, 30);
            this.btexport.TabIndex = 528;
            this.btexport.Text = "EXPORT IN EXCEL";
            this.btexport.UseVisualStyleBackColor = false;
            this.btexport.Click += new EventHandler(this.btexport_Click);
            // 
            // btserach
            // 
            this.btserach.BackColor = Color.DarkSlateGray;
            this.btserach.Cursor = Cursors.Hand;
            this.btserach.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btserach.ForeColor = Color.White;
            this.btserach.ImeMode = ImeMode.NoControl;
            this.btserach.Location = new Point(388, 35);
            this.btserach.Name = "btserach";
            this.btserach.Size = new Size(80, 31);
            this.btserach.TabIndex = 527;
            this.btserach.Text = "Search";
            this.btserach.UseVisualStyleBackColor = false;
            this.btserach.Click += new EventHandler(this.btserach_Click);
            // 
            // dtto
            // 
            this.dtto.Location = new Point(268, 40);
            this.dtto.Name = "dtto";
            this.dtto.Size = new Size(114, 20);
            this.dtto.TabIndex = 523;
            // 
            // dtfrom
            // 
            this.dtfrom.Location = new Point(87, 40);
            this.dtfrom.Name = "dtfrom";
            this.dtfrom.Size = new Size(114, 20);
            this.dtfrom.TabIndex = 522;
            this.dtfrom.Value = new DateTime(2021, 5, 12, 0, 0, 0, 0);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.panel2.BackColor = Color.White;
            this.panel2.Controls.Add(this.label65);
            this.panel2.Location = new Point(1, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1106, 30);
            this.panel2.TabIndex = 520;
            // 
            // label65
            // 
            this.label65.BackColor = Color.Transparent;
            this.label65.Dock = DockStyle.Fill;
            this.label65.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label65.ForeColor = Color.DarkSlateGray;
            this.label65.Location = new Point(0, 0);
            this.label65.Name = "label65";
            this.label65.Size = new Size(1106, 30);
            this.label65.TabIndex = 73;
            this.label65.Text = "BRANCH GST SUMMARY";
            this.label65.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbldtto
            // 
            this.lbldtto.AutoSize = true;
            this.lbldtto.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbldtto.ForeColor = Color.Transparent;
            this.lbldtto.Location = new Point(208, 43);
            this.lbldtto.Name = "lbldtto";
            this.lbldtto.Size = new Size(63, 13);
            this.lbldtto.TabIndex = 517;
            this.lbldtto.Text = "DATE TO : ";
            // 
            // lbldtfr
            // 
            this.lbldtfr.AutoSize = true;
            this.lbldtfr.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbldtfr.ForeColor = Color.Transparent;
            this.lbldtfr.Location = new Point(6, 43);
            this.lbldtfr.Name = "lbldtfr";
            this.lbldtfr.Size = new Size(80, 13);
            this.lbldtfr.TabIndex = 515;
            this.lbldtfr.Text = "DATE FROM  :";
            // 
            // btcancel
            // 
            this.btcancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btcancel.BackColor = Color.DarkSlateGray;
            this.btcancel.Cursor = Cursors.Hand;
            this.btcancel.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btcancel.ForeColor = Color.White;
            this.btcancel.ImeMode = ImeMode.NoControl;
            this.btcancel.Location = new Point(1011, 637);
            this.btcancel.Name = "btcancel";
            this.btcancel.Size = new Size(80, 30);
            this.btcancel.TabIndex = 201;
            this.btcancel.Text = "CLOSE";
            this.btcancel.UseVisualStyleBackColor = false;
            this.btcancel.Click += new EventHandler(this.btcancel_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 180000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // frmBranchGSTSummary
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Highlight;
            this.ClientSize = new Size(1307, 710);
            this.ControlBox = false;
            this.Controls.Add(this.grMain);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmBranchGSTSummary";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "BRANCH GST SUMMARY";
            this.Load += new EventHandler(this.frmBranchGSTSummary_Load);
            this.KeyDown += new KeyEventHandler(this.frmBranchGSTSummary_KeyDown);
            this.Resize += new EventHandler(this.frmBranchGSTSummary_Resize);
            this.grMain.ResumeLayout(false);
            this.grMain.PerformLayout();
            this.grsearch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvBranch)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvsummarycdn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvgstbrkup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvsummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvsummarypur)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
