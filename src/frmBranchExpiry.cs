/*
 * Builds a branch expiry claim report in a grid, filtered by a per-user saved condition and a date
 * range. loaddata reads the saved condition from FilterSetup and adds a branch restriction. It
 * calls proc_getBranchExpiry, works out each row's status from its dispatch and due dates, refills
 * dtsummary (the grid's bound table) and sums outstanding amounts into the footer boxes. A side
 * panel lists accounts whose saved ticks come from FilterSummary; its Search button rewrites
 * FilterSummary and FilterSetup, then reloads. Text, type and status narrowing all work through
 * the RowFilter of dtsummary's DefaultView. Emailing renders two local reports for one account,
 * attaches them with the stored bill files, sends over SMTP, logs each bill and empties the temp
 * folder.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using System.Diagnostics;

namespace QUADANIA
{
    public partial class frmBranchExpiry : Form
    {
        /// <summary>
        /// Table bound to gvCustSummary. It is created once and only ever cleared and refilled, so
        /// its DefaultView, and any RowFilter set on it, stays the same object across reloads.
        /// </summary>
        DataTable dtsummary = new DataTable();
        /// <summary>
        /// Raw result of the stored procedure, replaced on every load; loaddata copies and reshapes
        /// its rows into dtsummary.
        /// </summary>
        DataTable dtsummary2 = new DataTable();

        DataTable dtsalesman = new DataTable();
        DataTable dtsalesman2 = new DataTable();

        /// <summary>
        /// Table bound to gvAccount with columns Code, AAdd (tick) and Name, in that order; the
        /// grid's column indices 0, 1 and 2 depend on it.
        /// </summary>
        DataTable dtaccount = new DataTable();

        /// <summary>
        /// Result of the account query; its ID column is the saved FilterSummary ID, or 0 when the
        /// account has no saved row, and decides each account's initial tick.
        /// </summary>
        DataTable dtaccount2 = new DataTable();

        DataTable dtbranch = new DataTable();
        DataTable dtbranch2 = new DataTable();

        CheckBox salesmanheaderCheckBox = new CheckBox();
        CheckBox branchheaderCheckBox = new CheckBox();
        /// <summary>
        /// Free-standing checkbox drawn over gvAccount's header; clicking it ticks or unticks every
        /// visible account row, and gvAccount_CellClick keeps it in step with the rows.
        /// </summary>
        CheckBox accountheaderCheckBox = new CheckBox();

        string condition = "";

        int viewflag=0;
        /// <summary>
        /// Set true on the first mouse press on the type combo and never reset; until then,
        /// programmatic changes to the combo (such as Search clearing its text) skip the totals
        /// recalculation.
        /// </summary>
        bool ismouseclick = false;

        public frmBranchExpiry()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Prepares dtsummary and the grid's column layout. The 22 columns are created in a fixed
        /// order that must match the value order in loaddata's Rows.Add and the numeric indices
        /// used by CellFormatting (6, 7, 15, 16, 19) and CellDoubleClick (4, 5, 13, 15, 16, 17).
        /// </summary>
        private void loadsummary()
        {
            // Clearing rows instead of building a new table keeps the bound view, so a RowFilter
            // set earlier still applies after a reload.
            dtsummary.Rows.Clear();
            // Columns are added only on the first call; later calls reuse them and only reapply
            // the header settings.
            if (dtsummary.Columns.Count == 0)
            {
                // Tick column that btemail_Click reads to choose which rows to email; it is grid
                // column 0 and hidden below.
                dtsummary.Columns.Add("AAdd", typeof(bool));
                dtsummary.Columns.Add("BillNo", typeof(string));
                dtsummary.Columns.Add("Vno", typeof(string));
                dtsummary.Columns.Add("Vdt", typeof(string));
                dtsummary.Columns.Add("acno", typeof(string));
                dtsummary.Columns.Add("Name", typeof(string));
                // Amounts are held as text. loaddata stores whole numbers here, e.g. 1234.75
                // becomes 1234 and is kept as "1234", which is why the totals can use Int32.Parse
                // on them.
                dtsummary.Columns.Add("Amt", typeof(string));
                dtsummary.Columns.Add("OSamt", typeof(string));
                dtsummary.Columns.Add("Ouid", typeof(string));
                dtsummary.Columns.Add("CollPer", typeof(string));
                dtsummary.Columns.Add("CollPerphone", typeof(string));
                dtsummary.Columns.Add("DispatchDt", typeof(string));
                dtsummary.Columns.Add("DueDate", typeof(string));
                dtsummary.Columns.Add("EMail", typeof(string));
                dtsummary.Columns.Add("EDate", typeof(string));
                dtsummary.Columns.Add("FileName", typeof(string));
                // Stored attachment bytes, filled only for rows that have a file extension;
                // CellDoubleClick and sendemail write these bytes to disk.
                dtsummary.Columns.Add("UFile", typeof(byte[]));
                dtsummary.Columns.Add("FileExtension", typeof(string));
                dtsummary.Columns.Add("Vtyp", typeof(string));
                dtsummary.Columns.Add("Stat", typeof(string));
                dtsummary.Columns.Add("BranchName", typeof(string));
                dtsummary.Columns.Add("AdminBillNo", typeof(string));
             }


            // Binding here makes the grid generate its columns from dtsummary, which the
            // index-based settings below rely on.
            gvCustSummary.DataSource = dtsummary;
            // Mono makes no grid column for a byte[] field: UFile's goes in its place.
            if (!gvCustSummary.Columns.Contains("UFile")) gvCustSummary.Columns.Insert(16, new DataGridViewTextBoxColumn { Name = "UFile", DataPropertyName = "UFile" });

            // Columns are addressed by position, so this block and the column list above must
            // change together.
            DataGridViewColumn column0 = gvCustSummary.Columns[0];
            column0.HeaderText = "";
            column0.Width = 30;
            column0.Visible = false;

            DataGridViewColumn column1 = gvCustSummary.Columns[1];
            column1.HeaderText = "BILL NO";
            column1.Width = 50;

            DataGridViewColumn column2 = gvCustSummary.Columns[2];
            column2.Width = 60;
            column2.HeaderText = "VNO";
            column2.Visible = false;

            DataGridViewColumn column3 = gvCustSummary.Columns[3];
            column3.Width = 70;
            column3.HeaderText = "DATE";

            DataGridViewColumn column4 = gvCustSummary.Columns[4];
            column4.Width = 40;
            column4.HeaderText = "CODE";

            DataGridViewColumn column5 = gvCustSummary.Columns[5];
            column5.HeaderText = "NAME";
            column5.Width = 170;

            DataGridViewColumn column6 = gvCustSummary.Columns[6];
            column6.HeaderText = "AMOUNT";
            column6.Width = 60;

            DataGridViewColumn column7 = gvCustSummary.Columns[7];
            column7.HeaderText = "OS AMT";
            column7.Width = 60;

            DataGridViewColumn column8 = gvCustSummary.Columns[8];
            column8.HeaderText = "BILLER";
            column8.Width = 60;

            DataGridViewColumn column9 = gvCustSummary.Columns[9];
            column9.HeaderText = "NAME";
            column9.Width = 100;

            DataGridViewColumn column10 = gvCustSummary.Columns[10];
            column10.HeaderText = "PHONE NO";
            column10.Width = 80;

            DataGridViewColumn column11 = gvCustSummary.Columns[11];
            column11.HeaderText = "DISPATCH DATE";
            column11.Width = 70;

            DataGridViewColumn column12 = gvCustSummary.Columns[12];
            column12.HeaderText = "DUE DATE";
            column12.Width = 70;

            DataGridViewColumn column13 = gvCustSummary.Columns[13];
            column13.HeaderText = "EMAIL";
            column13.Width = 150;

            DataGridViewColumn column14 = gvCustSummary.Columns[14];
            column14.HeaderText = "EMAIL DATE";
            column14.Width = 70;

            DataGridViewColumn column15 = gvCustSummary.Columns[15];
            column15.HeaderText = "FILE NAME";
            column15.Width = 50;

            // File bytes stay hidden; double-clicking the FILE NAME column (15) reads them from
            // this column.
            DataGridViewColumn column16 = gvCustSummary.Columns[16];
            column16.HeaderText = "FILE";
            column16.Width = 100;
            column16.Visible = false;

            // Extension is hidden but decides whether a row has a file: an empty extension means
            // no bytes were loaded.
            DataGridViewColumn column17 = gvCustSummary.Columns[17];
            column17.HeaderText = "EXTENSION";
            column17.Width = 30;
            column17.Visible = false;

            // Hidden type column (PE or PR) that the type combo filters and totals on.
            DataGridViewColumn column18 = gvCustSummary.Columns[18];
            column18.HeaderText = "VTYPE";
            column18.Width = 30;
            column18.Visible = false;

            // Status text computed in loaddata; CellFormatting colours it and the status combo
            // filters on it.
            DataGridViewColumn column19 = gvCustSummary.Columns[19];
            column19.HeaderText = "STAT";
            column19.Width = 100;

            DataGridViewColumn column20 = gvCustSummary.Columns[20];
            column20.HeaderText = "BRANCH";
            column20.Width = 100;

            DataGridViewColumn column21 = gvCustSummary.Columns[21];
            column21.HeaderText = "ADMIN VNO";
            column21.Width = 100;
        }

        /// <summary>
        /// Prepares dtaccount and gvAccount in the same way as loadsummary does for the report,
        /// then attaches the header checkbox and the tick-click handler.
        /// </summary>
        private void loadaccount()
        {
            dtaccount.Rows.Clear();
            if (dtaccount.Columns.Count == 0)
            {
                dtaccount.Columns.Add("Code", typeof(String));
                dtaccount.Columns.Add("AAdd", typeof(bool));
                dtaccount.Columns.Add("Name", typeof(String));
            }
            gvAccount.DataSource = dtaccount;

            DataGridViewColumn column0 = gvAccount.Columns[0];
            column0.HeaderText = "ID";
            column0.Width = 20;
            column0.Visible = false;

            DataGridViewColumn column1 = gvAccount.Columns[1];
            column1.HeaderText = "";
            column1.Width = 20;


            DataGridViewColumn column2 = gvAccount.Columns[2];
            column2.HeaderText = "NAME";
            column2.Width = 200;
            column2.ReadOnly = true;

            // The header checkbox is positioned from the display rectangle of column 0's header
            // cell, offset 5 across and 3 down.
            Point headerCellLocation = this.gvAccount.GetCellDisplayRectangle(0, -1, true).Location;
            accountheaderCheckBox.Location = new Point(headerCellLocation.X + 5, headerCellLocation.Y + 3);
            accountheaderCheckBox.BackColor = Color.White;
            accountheaderCheckBox.Size = new Size(18, 18);
            accountheaderCheckBox.Click += new EventHandler(accountheaderCheckBox_Clicked);
            gvAccount.Controls.Add(accountheaderCheckBox);
            // CellContentClick fires when the checkbox itself is clicked, which is when the header
            // state needs rechecking.
            gvAccount.CellContentClick += new DataGridViewCellEventHandler(this.gvAccount_CellClick);

        }

        /// <summary>
        /// Applies the header checkbox state to every row of gvAccount. These are only the rows
        /// visible under the txtaccount name filter, so filtering first ticks just the matching
        /// accounts. BeginEdit and EndEdit bracket the change so the cell values are committed.
        /// </summary>
        private void accountheaderCheckBox_Clicked(Object sender, EventArgs e)
        {
            gvAccount.BeginEdit(true);
            foreach (DataGridViewRow row in gvAccount.Rows)
            {
                DataGridViewCheckBoxCell checkBox = (row.Cells["AAdd"] as DataGridViewCheckBoxCell);
                checkBox.Value = accountheaderCheckBox.Checked;
            }
            gvAccount.EndEdit();

        }

        /// <summary>
        /// Column 1 is the AAdd tick. EditedFormattedValue is read because the clicked cell's new
        /// value is not yet committed. The header ends up ticked only when every visible row is
        /// ticked; with no rows, checkstate stays true and the header is ticked.
        /// </summary>
        private void gvAccount_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == 1)
                {
                    bool checkstate = true;
                    foreach (DataGridViewRow rows in gvAccount.Rows)
                    {
                        if (!Convert.ToBoolean(rows.Cells["AAdd"].EditedFormattedValue))
                        {
                            checkstate = false;
                            break;
                        }
                    }
                    accountheaderCheckBox.Checked = checkstate;
                }
            }
        }

        /// <summary>
        /// Fills the account panel with SL accounts sorted by name. The left join restores ticks
        /// saved for this user and this form under IDesc 'ACCOUNT'.
        /// </summary>
        private void getaccountlist()
        {
            loadaccount();
            // isnull(id,0) turns accounts with no saved FilterSummary row into ID 0, so the flag
            // test below can tell saved from unsaved.
            dtaccount2 = module.Query("Select Code,Name,isnull(id,0) as ID from AdminAcm left outer join FilterSummary on AdminAcm.code = filtersummary.ID and FilterSummary.Ucode=" + module.Usercode + " and FilterSummary.FDesc='" + this.Name + "' and FilterSummary.IDesc='ACCOUNT' where slcd ='SL' order by Name");
            if (dtaccount2.Rows.Count > 0)
            {
                for (int i = 0; i < dtaccount2.Rows.Count; i++)
                {
                    // The saved ID is the account code itself. For example, a saved code 105 gives
                    // flag 105, so the account is ticked; an account with no saved row gives 0 and
                    // stays unticked.
                    int flag = Convert.ToInt32(dtaccount2.Rows[i]["ID"].ToString());
                    bool aadd = false;
                    if (flag > 0)
                    {
                        aadd = true;
                    }
                    else
                    {
                        aadd = false;
                    }
                    dtaccount.Rows.Add(dtaccount2.Rows[i]["Code"].ToString(), aadd, dtaccount2.Rows[i]["Name"].ToString());
                }
                gvAccount.DataSource = dtaccount;
            }
        }

        /// <summary>
        /// Sets the range from a fixed start date to today, loads the report using the saved
        /// condition, then builds the account panel with its saved ticks.
        /// </summary>
        private void frmBranchExpiry_Load(object sender, EventArgs e)
        {
            this.ControlBox = false;
            dtto.Text = DateTime.Today.ToShortDateString();
            dtfrom.Text = "01/04/2018";

            loaddata();

            getaccountlist();

            grMain.Focus();
        }

        /// <summary>
        /// Restoring the window to normal size is immediately undone, so the form stays maximized.
        /// </summary>
        private void frmBranchExpiry_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
            {
                WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Resets the quick filters and reloads for the chosen dates. Clearing txtfind1 and
        /// unticking VIEW ALL fire their own handlers, and the latter reloads by itself if it was
        /// ticked. The RowFilter is then nulled explicitly because the bound view would otherwise
        /// keep it.
        /// </summary>
        private void btserach_Click(object sender, EventArgs e)
        {
            txtfind1.Text = "";
            viewflag = 0;
            challdata.Checked = false;
            cmbvtype.Text = "";
            (gvCustSummary.DataSource as DataTable).DefaultView.RowFilter = null;
            loaddata();
        }

        /// <summary>
        /// Closes the form and releases it.
        /// </summary>
        private void btcancel_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Exports only when the user's PFlag for this form is 1. If the query returns several
        /// rows, the last one read decides.
        /// </summary>
        private void btexport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            int pflag = 0;
            SqlDataReader dr1 = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and UCode=" + module.Usercode + " and FDesc='" + this.Name + "' ");
            while (dr1.Read())
            {
                pflag = Convert.ToInt32(dr1["PFlag"].ToString());
            }
            dr1.Close();
            if (pflag == 1)
            {
                // Exporting DefaultView.ToTable writes only the rows that pass the current text,
                // type or status filter.
                DataTable dt = (gvCustSummary.DataSource as DataTable).DefaultView.ToTable();
                string filename = "EXPIRY";
                // The file name is EXPIRY followed by a yyyyMMddHHmmss timestamp, so repeated
                // exports do not share a name.
                string finalfilename = filename + DateTime.Now.ToString("yyyyMMddHHmmss");

                ExcelOperations objExcel = new ExcelOperations();
                objExcel.exportsheet(dt, filename, finalfilename);
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

        }

        /// <summary>
        /// Runs the report query and rebuilds dtsummary, the status of each row and the footer
        /// totals. Any exception is shown as a message box and leaves the grid with whatever rows
        /// were added before the failure.
        /// </summary>
        private void loaddata()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Reads the per-user saved condition for this form. It is empty after a clear, or
                // when nothing has been saved yet.
                condition = module.GetData("FilterSetup", "FilterDesc", "where FDesc='" + this.Name + "' and UCode=" + module.Usercode);
                // Collapses any doubled single quotes in the stored text back to single quotes
                // before the text is used as SQL.
                condition = condition.Replace("''", "'");

                // Every load is restricted to module.BranchmDay, and the saved condition follows.
                // For example, a saved " and BranchSalepurchase1.acno in (101,102)" ends up after
                // the mDay clause.
                condition = " and BranchSalepurchase1.mDay in ('" + module.BranchmDay + "') " + condition;
                // Rows are cleared before the query, so an error below leaves the grid empty
                // rather than showing stale data.
                loadsummary();

                SqlCommand command = null;
                SqlConnection mycon = new SqlConnection(module.ConnectionString);
                mycon.Open();
                command = new SqlCommand("proc_getBranchExpiry", mycon);
                // The picker text is parsed and re-formatted as yyyy-MM-dd for the Date
                // parameters.
                command.Parameters.Add("@dtfrom", SqlDbType.Date).Value = DateTime.Parse(dtfrom.Text).ToString("yyyy-MM-dd");
                command.Parameters.Add("@dtto", SqlDbType.Date).Value = DateTime.Parse(dtto.Text).ToString("yyyy-MM-dd");
                command.Parameters.Add("@vflag", SqlDbType.Int).Value = viewflag;
                command.Parameters.Add("@condition", SqlDbType.VarChar).Value = condition;
                
                // A timeout of 0 lets the procedure run with no time limit.
                command.CommandTimeout = 0;
                command.CommandType = CommandType.StoredProcedure;

                SqlDataAdapter objAdapter = new SqlDataAdapter();
                objAdapter.SelectCommand = command;
                DataSet myDataSet = new DataSet();
                objAdapter.Fill(myDataSet);
                dtsummary2 = myDataSet.Tables[0];
                objAdapter.Dispose();
                mycon.Close();

                if (dtsummary2.Rows.Count > 0)
                {
                    for (int i = 0; i < dtsummary2.Rows.Count; i++)
                    {
                        string stat = "";
                        string billno = dtsummary2.Rows[i]["BillNo"].ToString();
                        string Vno = dtsummary2.Rows[i]["vno"].ToString();
                        // Vdt is parsed so it can be shown in short-date form.
                        DateTime Vdt = DateTime.Parse(dtsummary2.Rows[i]["Vdt"].ToString());
                        string acno = dtsummary2.Rows[i]["acno"].ToString();
                        string Name = dtsummary2.Rows[i]["Name"].ToString();
                        // Amounts are parsed as double and cut to whole numbers when the row is
                        // added below.
                        double amt = double.Parse(dtsummary2.Rows[i]["amt"].ToString());
                        double osamt = double.Parse(dtsummary2.Rows[i]["osamt"].ToString());
                        string ouid = dtsummary2.Rows[i]["ouid"].ToString();
                        string edesc = dtsummary2.Rows[i]["CollPer"].ToString();
                        string phone = dtsummary2.Rows[i]["CollPerPhone"].ToString();
                        string dispatch = dtsummary2.Rows[i]["DispatchDt"].ToString();
                        string duedate = dtsummary2.Rows[i]["DueDate"].ToString();
                        string email = dtsummary2.Rows[i]["Email"].ToString();
                        string emaildate = dtsummary2.Rows[i]["Edate"].ToString();
                        string filename = dtsummary2.Rows[i]["FileName"].ToString();
                        string extension = dtsummary2.Rows[i]["FileExtension"].ToString();
                        string vtype = dtsummary2.Rows[i]["VTyp"].ToString();
                        string branchName = dtsummary2.Rows[i]["BranchName"].ToString();
                        string adminvno = dtsummary2.Rows[i]["AdminBillNo"].ToString();

                        byte[] file=null;

                        // Bytes are read only when an extension is present; other rows keep a null
                        // file.
                        if (!string.IsNullOrEmpty(extension))
                        {
                            file =(byte[])dtsummary2.Rows[i]["Ufile"];
                        }
                        // Dates are shown in short form, and dates falling in year 1900 or 2000
                        // are blanked, so such a dispatch date counts as not dispatched.
                        if (!string.IsNullOrEmpty(dispatch))
                        {
                            dispatch = DateTime.Parse(dispatch).ToShortDateString();
                            if (DateTime.Parse(dispatch).Year == 1900 || DateTime.Parse(dispatch).Year == 2000)
                            {
                                dispatch = "";
                            }
                        }
                        if (!string.IsNullOrEmpty(duedate))
                        {
                            duedate = DateTime.Parse(duedate).ToShortDateString();
                            if (DateTime.Parse(duedate).Year == 1900 || DateTime.Parse(duedate).Year == 2000)
                            {
                                duedate = "";
                            }
                        }
                        // Status rules: no dispatch date gives NOT DISPATCHED. With a due date,
                        // days past due over 15 give OVERDUE, 2 to 15 give DUE, and 1 or fewer
                        // give NOT DUE; e.g. due 20 days ago is OVERDUE, 10 days ago is DUE,
                        // yesterday or tomorrow is NOT DUE. A dispatched row with no due date
                        // keeps an empty status.
                        if (string.IsNullOrEmpty(dispatch))
                        {
                            stat = "NOT DISPATCHED";
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(duedate))
                            {
                                var today = DateTime.Today;
                                today = DateTime.Parse(today.ToShortDateString());
                                TimeSpan sincedue = today.Subtract(DateTime.Parse(duedate));
                                // Both dates are at midnight, so TotalDays is a whole number of
                                // days before conversion.
                                int noofdays = Convert.ToInt32(sincedue.TotalDays);
                                if (noofdays > 15)
                                {
                                    stat = "OVERDUE";
                                }
                                else if (noofdays > 1)
                                {
                                    stat = "DUE";
                                }
                                else
                                {
                                    stat = "NOT DUE";
                                }
                            }
                        }

                        // Values must follow the column order set in loadsummary. The (int) casts
                        // truncate, and the int values are stored as their text in the string
                        // columns.
                        dtsummary.Rows.Add(false, billno, Vno, Vdt.ToShortDateString(), acno, Name, (int)amt, (int)osamt, ouid, edesc, phone, dispatch, duedate, email, emaildate, filename, file, extension, vtype,stat,branchName,adminvno);
                    }
                    gvCustSummary.DataSource = dtsummary;
                    // A chosen status filter is reapplied after each reload, replacing any text or
                    // type filter on the view.
                    if (!string.IsNullOrEmpty(cmbstat.Text))
                    {
                        (gvCustSummary.DataSource as DataTable).DefaultView.RowFilter = string.Format("Stat  LIKE '%{0}%'", cmbstat.Text);
                    }

                    // Column 0 (AAdd) is left editable; every other column is made read-only.
                    for (int i = 1; i < gvCustSummary.Columns.Count; i++)
                    {
                        gvCustSummary.Columns[i].ReadOnly = true;
                    }
                }

                // Totals are taken over all of dtsummary, not the filtered view. For example, PE
                // rows with OSamt "500" and "250" give 750.
                var totalpe = dtsummary.AsEnumerable().Where(row => row.Field<string>("VTyp") == "PE").Sum(row => Int32.Parse(row.Field<string>("OSamt")));
                var totalpr = dtsummary.AsEnumerable().Where(row => row.Field<string>("VTyp") == "PR").Sum(row => Int32.Parse(row.Field<string>("OSamt")));

                // Rows with status NOT DUE or an empty status are in none of these three totals.
                var totaloverdue = dtsummary.AsEnumerable().Where(row => row.Field<string>("Stat") == "OVERDUE").Sum(row => Int32.Parse(row.Field<string>("OSamt")));
                var totaldue = dtsummary.AsEnumerable().Where(row => row.Field<string>("Stat") == "DUE").Sum(row => Int32.Parse(row.Field<string>("OSamt")));
                var totalnotdispatched = dtsummary.AsEnumerable().Where(row => row.Field<string>("Stat") == "NOT DISPATCHED").Sum(row => Int32.Parse(row.Field<string>("OSamt")));

                txttotpeval.Text = totalpe.ToString();
                txttotprval.Text = totalpr.ToString();
                txtdueval.Text = totaldue.ToString();
                txtodval.Text = totaloverdue.ToString();
                txtnondisval.Text = totalnotdispatched.ToString();
            }
            catch (Exception ex)
            {
                // Shows the full exception text, stack included.
                MessageBox.Show(ex.ToString(), "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// The timer is switched off while loading so ticks cannot overlap a running load, and is
        /// switched back on afterwards.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                timer1.Enabled = false;
                loaddata();
                timer1.Enabled = true;
            }
            catch (Exception)
            {
                loaddata();
                timer1.Enabled = true;
            }

        }

        /// <summary>
        /// Styles cells by column index: 15 (file name) and 16 (file) are green when they have a
        /// value, 6 (amount) and 7 (OS amount) get fixed colours, and 19 (status) is coloured by
        /// its value.
        /// </summary>
        private void gvCustSummary_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 15)
            {
                // The cell value's ToString is tested, so a row with no file name shows white.
                if (!string.IsNullOrEmpty(gvCustSummary.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
                {
                    e.CellStyle.BackColor = Color.Green;
                    e.CellStyle.ForeColor = Color.White;
                }
                else
                {
                    e.CellStyle.BackColor = Color.White;
                    e.CellStyle.ForeColor = Color.Black;
                }
            }

            if (e.ColumnIndex == 16)
            {
                if (!string.IsNullOrEmpty(gvCustSummary.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
                {
                    e.CellStyle.BackColor = Color.Green;
                    e.CellStyle.ForeColor = Color.White;
                }
                else
                {
                    e.CellStyle.BackColor = Color.White;
                    e.CellStyle.ForeColor = Color.Black;
                }
            }

            if (e.ColumnIndex == 6)
            {
                e.CellStyle.BackColor = Color.LightBlue;
                e.CellStyle.ForeColor = Color.Black;
            }

            if (e.ColumnIndex == 7)
            {
                e.CellStyle.BackColor = Color.LightGreen;
                e.CellStyle.ForeColor = Color.Black;
            }

            // NOT DUE shows green, DUE yellow, OVERDUE red, and anything else, including NOT
            // DISPATCHED and empty, gray.
            if (e.ColumnIndex == 19)
            {
                string stat = gvCustSummary.Rows[e.RowIndex].Cells[19].Value.ToString();
                if (stat == "NOT DUE")
                {
                    e.CellStyle.BackColor = Color.Green;
                    e.CellStyle.ForeColor = Color.White;
                }
                else if (stat == "DUE")
                {
                    e.CellStyle.BackColor = Color.Yellow;
                    e.CellStyle.ForeColor = Color.Black;
                }
                else if (stat == "OVERDUE")
                {
                    e.CellStyle.BackColor = Color.Red;
                    e.CellStyle.ForeColor = Color.White;
                }
                else
                {
                    e.CellStyle.BackColor = Color.Gray;
                    e.CellStyle.ForeColor = Color.Black;
                }
            }

            // Amounts are shown with digit grouping and no decimals. For example, 12345 formats as
            // "12,345.00" under N2, and dropping the last three characters leaves "12,345".
            if (e.RowIndex > -1 && (e.ColumnIndex == 6 || e.ColumnIndex == 7))
            {
                if (!string.IsNullOrEmpty(e.Value.ToString()))
                {
                    Double n = Double.Parse(e.Value.ToString());
                    string s = n.ToString("N2");
                    e.Value = s.Substring(0, s.Length - 3);
                }
            }

        }

        /// <summary>
        /// Filters on name, biller, collection person and status joined into one string, so "OVER"
        /// matches overdue rows as well as any name containing it. Single quotes are doubled for
        /// the filter syntax, and the new filter replaces any type or status filter.
        /// </summary>
        private void txtfind1_TextChanged(object sender, EventArgs e)
        {
            (gvCustSummary.DataSource as DataTable).DefaultView.RowFilter = string.Format(" Name + ouid+ collper + stat  LIKE '%{0}%'", txtfind1.Text.Replace("'", "''"));
        }

        /// <summary>
        /// Leaves no row selected after each rebind.
        /// </summary>
        private void gvCustSummary_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            gvCustSummary.ClearSelection();
        }

        /// <summary>
        /// Opens the account filter panel, keeping the code column hidden.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (grsearch.Visible == false)
            {
                grsearch.Visible = true;
                gvAccount.Columns[0].Visible = false;
            }

        }

        /// <summary>
        /// Blanks the saved condition and deletes the saved ticks for this user and form, then
        /// reloads with only the branch restriction. The view filter is cleared and the account
        /// list is rebuilt with no ticks.
        /// </summary>
        private void btclear_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            module.NonQuery("Update FilterSetup Set FilterDesc='' Where UCode=" + module.Usercode + " and FDesc='" + this.Name + "'");
            module.NonQuery("Delete from FilterSummary Where UCode=" + module.Usercode + " and FDesc='" + this.Name + "'");
            loaddata();

            (gvCustSummary.DataSource as DataTable).DefaultView.RowFilter = null;
            getaccountlist();
        }

        private void btsearchclose_Click(object sender, EventArgs e)
        {
            grsearch.Visible = false;
        }

        /// <summary>
        /// Builds a comma-separated list of ticked account codes, saves the ticks and the matching
        /// condition, and reloads. For example, ticking codes 101 and 205 gives " and
        /// BranchSalepurchase1.acno in (101,205)". Only rows visible under the account name filter
        /// are read, so a ticked account that is filtered out of view is left out.
        /// </summary>
        private void btsearch2_Click(object sender, EventArgs e)
        {
            grsearch.Visible = false;
            string salesman = "";
            string account = "";
            string branch = "";
            condition = "";

            foreach (DataGridViewRow row in gvAccount.Rows)
            {
                bool flag = Convert.ToBoolean(row.Cells["AAdd"].Value);
                if (flag == true)
                {
                    if (string.IsNullOrEmpty(account))
                    {
                        account = row.Cells["code"].Value.ToString();
                    }
                    else
                    {
                        account = account + "," + row.Cells["code"].Value.ToString();
                    }
                }
            }

            // Saved ticks are deleted first, so the rows inserted next become the full saved set.
            using (SqlConnection mycon = new SqlConnection(module.ConnectionString))
            using (SqlCommand command = new SqlCommand("Delete from FilterSummary Where UCode=@UCode and FDesc=@FDesc", mycon))
            {
                command.Parameters.AddWithValue("@UCode", module.Usercode);
                command.Parameters.AddWithValue("@FDesc", this.Name);
                mycon.Open();
                command.ExecuteNonQuery();
            }
            // One FilterSummary row is written per ticked account; getaccountlist reads these back
            // to restore the ticks.
            foreach (DataGridViewRow row in gvAccount.Rows)
            {
                bool flag = Convert.ToBoolean(row.Cells["AAdd"].Value);
                if (flag == true)
                {
                    module.NonQuery("Insert into FilterSummary (UCode,FDesc,ID,IDesc) values (" + module.Usercode + ",'" + this.Name + "','" + row.Cells["Code"].Value.ToString() + "','ACCOUNT')");
                }
            }


            if (!string.IsNullOrEmpty(account))
            {
                condition = " and BranchSalepurchase1.acno in (" + account + ")";
            }

            if (!string.IsNullOrEmpty(branch))
            {
                branch = branch.Replace("'", "''");
                condition = condition + " and BranchSalepurchase1.mDay in (" + branch + ")";
            }

            // A non-empty condition updates the existing FilterSetup row for this user and form,
            // or creates one, and is then loaded.
            if (!string.IsNullOrEmpty(condition.Trim()))
            {
                if (!(module.CheckData("FilterSetup", "FID", "Where FDesc='" + this.Name + "' and UCode=" + module.Usercode)))
                {
                    module.NonQuery("Insert into FilterSetup (UCode,FDesc,FilterDesc) values (" + module.Usercode + ",'" + this.Name + "','" + condition + "')");
                }
                else
                {
                    module.NonQuery("Update FilterSetup Set FilterDesc='" + condition + "' Where UCode=" + module.Usercode + " and FDesc='" + this.Name + "'");
                }
                loaddata();
            }
            else
            {
                // No account ticked: the saved filter is cleared as CLEAR does, and every account is listed.
                btclear_Click(sender, e);
            }

            // The status filter is reapplied after the reload, replacing any other view filter.
            if (!string.IsNullOrEmpty(cmbstat.Text))
            {
                (gvCustSummary.DataSource as DataTable).DefaultView.RowFilter = string.Format("Stat  LIKE '%{0}%'", cmbstat.Text);
            }
        }

        /// <summary>
        /// Keyboard shortcuts: Ctrl+E exports, Alt+C closes, Ctrl+F runs the main search.
        /// </summary>
        private void frmBranchExpiry_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control == true && e.KeyCode == Keys.E)
            {
                btexport_Click(this, e);
            }
            else if (e.Alt == true && e.KeyCode == Keys.C)
            {
                btcancel_Click(this, e);
            }
            else if (e.Control == true && e.KeyCode == Keys.F)
            {
                btserach_Click(this, e);
            }
        }

        private void challdata_CheckedChanged(object sender, EventArgs e)
        {
            if (challdata.Checked == true)
            {
                viewflag = 1;
            }
            else
            {
                viewflag = 0;
            }
            loaddata();
        }

        /// <summary>
        /// Double-clicking the name column (5) offers to email that account, using its email (13)
        /// and code (4). Double-clicking the file name column (15) writes the hidden bytes (16) as
        /// name plus extension (17) to the user's Personal folder and opens that file.
        /// </summary>
        private void gvCustSummary_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                if (e.ColumnIndex == 1)
                {
                }
                else if (e.ColumnIndex == 5)
                {
                    DialogResult dialogResult = MessageBox.Show("Do you want to send email ", "JE PLUS", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dialogResult == DialogResult.Yes)
                    {
                        string name = gvCustSummary.Rows[e.RowIndex].Cells[5].Value.ToString();
                        string email = gvCustSummary.Rows[e.RowIndex].Cells[13].Value.ToString();
                        int acno = Convert.ToInt32(gvCustSummary.Rows[e.RowIndex].Cells[4].Value.ToString());
                        sendemail(name, email, acno);
                    }
                }
                else if (e.ColumnIndex == 15)
                {
                    string fname = gvCustSummary.Rows[e.RowIndex].Cells[15].Value.ToString();
                    string exten = gvCustSummary.Rows[e.RowIndex].Cells[17].Value.ToString();
                    if (!string.IsNullOrEmpty(exten))
                    {
                        // Path.GetFileName keeps only the last segment of the stored name, so the
                        // file always lands directly in the Personal folder; an existing file of
                        // that name is overwritten.
                        string path = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\" + Path.GetFileName(fname + exten);
                        using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.ReadWrite))
                        {
                            using (BinaryWriter bw = new BinaryWriter(fs))
                            {
                                bw.Write((byte[])(gvCustSummary.Rows[e.RowIndex].Cells[16].Value));
                                bw.Close();
                            }
                        }
                        // The written file is opened through the shell with the "open" verb, so
                        // the program registered for its extension handles it.
                        module.OpenFile(new ProcessStartInfo()
                        {
                            FileName = path,
                            UseShellExecute = true,
                            Verb = "open"
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the report when the form this handler is attached to closes.
        /// </summary>
        private void childFormattach_FormClosed(object sender, FormClosedEventArgs e)
        {
            loaddata();
        }

        /// <summary>
        /// Emails each ticked row whose address passes module.checkValidEmail. Each ticked row
        /// sends its own mail, so two ticked bills of one account send that account two mails. The
        /// success message shows after the loop because sendemail reports its own errors, and the
        /// report is then reloaded.
        /// </summary>
        private void btemail_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            DialogResult dialogResult = MessageBox.Show("Do you want to send email", "JE PLUS", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialogResult == DialogResult.Yes)
            {
                // The temp folder is emptied first, because sendemail attaches every file it finds
                // there.
                Array.ForEach(Directory.GetFiles(Path.GetDirectoryName(Application.ExecutablePath) + "\\temp\\"), File.Delete);

                foreach (DataGridViewRow row in gvCustSummary.Rows)
                {
                    bool flag = Convert.ToBoolean(row.Cells["AAdd"].Value);
                    if (flag == true)
                    {
                        string pno = row.Cells["BillNo"].Value.ToString();
                        string acword = row.Cells["Name"].Value.ToString();
                        string sendto = row.Cells["Email"].Value.ToString();
                        string fname = row.Cells["FileName"].Value.ToString();
                        string exten = row.Cells["FileExtension"].Value.ToString();
                        int acno =Convert.ToInt32(row.Cells["acno"].Value.ToString());
                        byte[] filebytes = null;

                        if (!string.IsNullOrEmpty(exten))
                        {
                           filebytes=(byte[])row.Cells["ufile"].Value;
                        }

                        if (module.checkValidEmail(sendto))
                        {
                            sendemail(acword, sendto, acno);
                        }
                    }
                }

                MessageBox.Show("EMAIL SEND", "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Information);
                loaddata();
            }
        }

        /// <summary>
        /// Sends one account's claim mail. It takes that account's rows from the filtered view and
        /// writes their stored bill files into the temp folder. It renders Expiry.rdlc as PDF and
        /// ExpiryEx.rdlc as Excel beside them and attaches every file in the folder. After sending,
        /// it logs one EMailTran row per bill; the finally block always empties the folder.
        /// </summary>
        private void sendemail(string vname, string email, int acno)
        {
            MailMessage msg = null;
            SmtpClient emailClient = null;
            try
            {
                Microsoft.Reporting.WinForms.Warning[] warnings;
                string[] streamIds;
                string mimeType = string.Empty;
                string encoding = string.Empty;
                string extension = string.Empty;

                string VoucherName = "";
                string VoucherName2 = "";
                VoucherName = Path.GetDirectoryName(Application.ExecutablePath) + "\\Report\\Expiry.rdlc";
                VoucherName2 = Path.GetDirectoryName(Application.ExecutablePath) + "\\Report\\ExpiryEx.rdlc";

                ReportViewer ReportViewerEmailVoucher = new ReportViewer();
                ReportViewerEmailVoucher.ProcessingMode = ProcessingMode.Local;
                ReportViewerEmailVoucher.LocalReport.ReportPath = VoucherName;

                ReportViewer ReportViewerEmailVoucher2 = new ReportViewer();
                ReportViewerEmailVoucher2.ProcessingMode = ProcessingMode.Local;
                ReportViewerEmailVoucher2.LocalReport.ReportPath = VoucherName2;

                DataTable dt = new DataTable();

                // Using the filtered view means only bills that pass the current grid filter
                // appear in the mail and its attachments.
                dt = (gvCustSummary.DataSource as DataTable).DefaultView.ToTable();

                // Bills of this account are matched on the text of acno, then ordered by bill
                // number; this list supplies both the files to attach and the bill numbers logged
                // after sending.
                var billfiles = dt.AsEnumerable().Where(r => r.Field<string>("acno") == acno.ToString()).Select(row => new
                {
                    BillNo = row.Field<string>("BillNo"),
                    UFile = row.Field<byte[]>("UFile"),
                    FileName = row.Field<string>("FileName"),
                    FileExtension = row.Field<string>("FileExtension"),
                }).Distinct().ToList().OrderBy(s => s.BillNo);


                foreach (var s in billfiles)
                {
                    if (s.UFile != null)
                    {
                        // Each file name gets a time prefix so files written in the same folder
                        // are kept apart; Path.GetFileName keeps only the last segment of the
                        // stored name.
                        string path = Path.GetDirectoryName(Application.ExecutablePath) + "\\temp\\" + DateTime.Now.ToString("yyyymmddhhmmss") + Path.GetFileName(s.FileName.ToString() + s.FileExtension.ToString());
                        using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.ReadWrite))
                        {
                            using (BinaryWriter bw = new BinaryWriter(fs))
                            {
                                bw.Write(s.UFile);
                                bw.Close();
                            }
                        }
                    }
                }

                // Rows for the report dataset: amounts are parsed back from their whole-number
                // text, and dates stay as the short-date strings built in loaddata.
                var claims = (from r in dt.AsEnumerable()
                                 where r.Field<string>("acno") == acno.ToString()
                                 select new
                                 {
                                     BillNo = r.Field<string>("billno"),
                                     Vdate = r.Field<string>("Vdt"),
                                     ACCODE = int.Parse(r.Field<string>("acno")),
                                     ACNAME = r.Field<string>("Name"),
                                     Amount = int.Parse(r.Field<string>("Amt")),
                                     OsAmt = int.Parse(r.Field<string>("OsAmt")),
                                     CollPer = r.Field<string>("CollPer"),
                                     CollPerPhone = r.Field<string>("CollPerPhone"),
                                     DispatchDt = r.Field<string>("DispatchDt"),
                                     DueDate = r.Field<string>("DueDate"),
                                 }).ToList();

                // One data source named dsexpiry feeds both reports, so both layouts show the same
                // rows.
                ReportDataSource subrptdtslipEmailVoucher = new ReportDataSource("dsexpiry", claims);

                ReportViewerEmailVoucher.LocalReport.EnableExternalImages = true;
                ReportViewerEmailVoucher.LocalReport.DataSources.Clear();

                ReportViewerEmailVoucher2.LocalReport.EnableExternalImages = true;
                ReportViewerEmailVoucher2.LocalReport.DataSources.Clear();

                ReportViewerEmailVoucher.LocalReport.DataSources.Add(subrptdtslipEmailVoucher);
                ReportViewerEmailVoucher.RefreshReport();

                ReportViewerEmailVoucher2.LocalReport.DataSources.Add(subrptdtslipEmailVoucher);
                ReportViewerEmailVoucher2.RefreshReport();

                string subject = "";
                subject = vname + "-" + DateTime.Now.ToString("yyyyMMddHHmmss");
                string path1 = Path.GetDirectoryName(Application.ExecutablePath) + "\\temp\\" + subject + ".pdf";
                // Renders the PDF copy in memory; it is written to the temp folder below so the
                // attachment loop picks it up.
                byte[] bytes = ReportViewerEmailVoucher.LocalReport.Render("PDF", null, out mimeType, out encoding, out extension, out streamIds, out warnings);

                using (FileStream fs = new FileStream(path1, FileMode.Create))
                {
                    fs.Write(bytes, 0, bytes.Length);
                }

                string path2 = Path.GetDirectoryName(Application.ExecutablePath) + "\\temp\\" + subject + ".xls";

                byte[] bytes2 = ReportViewerEmailVoucher2.LocalReport.Render("EXCEL", null, out mimeType, out encoding, out extension, out streamIds, out warnings);
                using (FileStream fs = new FileStream(path2, FileMode.Create))
                {
                    fs.Write(bytes2, 0, bytes2.Length);
                }

                msg = new MailMessage();
                msg.From = new MailAddress("account@distributor.example");
                // An empty or malformed address makes this throw, which the catch below reports;
                // the double-click path does not validate the address first.
                msg.To.Add(email);


                string ccids = "";
                ccids = "cc1@distributor.example,cc2@distributor.example,cc3@distributor.example,order@distributor.example";

                // The fixed CC list is split on commas, and each entry becomes a CC recipient.
                if (!string.IsNullOrEmpty(ccids))
                {
                    var toArr = ccids.Split(new Char[] { ',' });
                    foreach (var s in toArr)
                    {
                        msg.CC.Add(new MailAddress(s));
                    }
                }

                msg.Subject = "EXPIRY CLAIM OF - " + vname;

                string MSG = "Dear Sir/Ma'am," + System.Environment.NewLine + "Following is our pending expiry claim , you are requested to settle the claims as per following terms " + System.Environment.NewLine + "Expiry within 60days of good sent and PR/Nonmovinf within 7days of foods sent"
                    + System.Environment.NewLine + "In case it’s not settled we will diduct the same without any further reminder" + System.Environment.NewLine + System.Environment.NewLine + "Claim receiving and claim copy is attached herewith for your reference" + System.Environment.NewLine + "In case you have any questions on the same please do revert undersigned\u00A0" + System.Environment.NewLine +
                    System.Environment.NewLine + "Regards" + System.Environment.NewLine + "Sample Distributors" + System.Environment.NewLine + "Email: info@distributor.example" + System.Environment.NewLine + "Ph:-\u00A0 000-00000000" + System.Environment.NewLine + "Cell Ph:- +00-0000000000" + System.Environment.NewLine + System.Environment.NewLine + "We are one of the fastest growing distributior in Delhi & NCR. For More enquiry write us info@distributor.example or visit www.distributor.example" +
                    System.Environment.NewLine + "http://api.whatsapp.com/send?phone=000000000000";

                // Every file now in the temp folder is attached: the bill files, the PDF and the
                // Excel copy.
                System.IO.DirectoryInfo di = new DirectoryInfo(Path.GetDirectoryName(Application.ExecutablePath) + "\\temp\\");

                FileInfo[] files = di.GetFiles();

                foreach (FileInfo file in files)
                {
                    string filename = Path.GetDirectoryName(Application.ExecutablePath) + "\\temp\\" + file.Name;
                    msg.Attachments.Add(new Attachment(filename));
                }

                string DD = "<html>" +
           "<body>" +
           "<img src='cid:EmbeddedContent_1' />" +
           "</body>" +
           "</html>";

                // The body is the plain-text message with its CRLF line breaks turned into <br />
                // tags.
                DD = MSG;
                DD = DD.Replace("\r\n", "<br />");
                AlternateView htmlView = AlternateView.CreateAlternateViewFromString(DD, Encoding.UTF8, "text/html");
                // The plain-text view is the same body with tags stripped; both views are added so
                // a mail client can show either.
                AlternateView txtView = AlternateView.CreateAlternateViewFromString(Regex.Replace(DD, @"<[^>]+?>", string.Empty), Encoding.UTF8, "text/plain");
                msg.AlternateViews.Add(txtView);
                msg.AlternateViews.Add(htmlView);
                msg.IsBodyHtml = true;


                // Server, credentials, port and SSL all come from module settings; the timeout is
                // 100 seconds.
                emailClient = new SmtpClient();

                emailClient.Host = module.SmtpHost;
                NetworkCredential SMTPUserInfo = new NetworkCredential();
                SMTPUserInfo.UserName = module.SmtpUser;
                SMTPUserInfo.Password = module.SmtpPassword;

                emailClient.UseDefaultCredentials = false;
                emailClient.Credentials = SMTPUserInfo;
                emailClient.Port = module.SmtpPort;
                emailClient.EnableSsl = module.SmtpSsl;
                emailClient.Timeout = 100000;
                emailClient.Send(msg);

                // The logged recipient text is the main address followed by the CC list.
                string ccidsedtl = email + ", " + ccids;

                // One log row per bill of this account, with the bill number as Refno; bills with
                // a null number are skipped.
                foreach (var s in billfiles)
                {
                    if (s.BillNo != null)
                    {
                        using (SqlConnection mycon = new SqlConnection(module.ConnectionString))
                        using (SqlCommand command = new SqlCommand("Insert into EMailTran (EFrom,ETo,EType,EDate,UCode,Refno) values (@EFrom,@ETo,'EXPIRY OS',@EDate,@UCode,@Refno)", mycon))
                        {
                            command.Parameters.AddWithValue("@EFrom", msg.From.Address.ToString());
                            command.Parameters.AddWithValue("@ETo", ccidsedtl);
                            command.Parameters.AddWithValue("@EDate", DateTime.Now);
                            command.Parameters.AddWithValue("@UCode", module.Usercode);
                            command.Parameters.AddWithValue("@Refno", s.BillNo);
                            mycon.Open();
                            command.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                // Sent or not, the message lets go of its files and the temp folder is emptied, so the
                // next mail attaches only its own.
                if (msg != null) msg.Dispose();
                if (emailClient != null) emailClient.Dispose();
                Array.ForEach(Directory.GetFiles(Path.GetDirectoryName(Application.ExecutablePath) + "\\temp\\"), File.Delete);
            }
        }

        /// <summary>
        /// Filters the view by type and recomputes the footer. PE and PR totals come from the
        /// filtered rows; status totals come from all of dtsummary, limited to the chosen type when
        /// one is set. For example, choosing PR makes the PE box 0. An empty choice matches every
        /// row with a type value, and the new filter replaces any text or status filter.
        /// </summary>
        private void cmbvtype_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ismouseclick == true)
            {
                double totaloverdue = 0;
                double totaldue = 0;
                double totalpe = 0;
                (gvCustSummary.DataSource as DataTable).DefaultView.RowFilter = string.Format("Vtyp  LIKE '%{0}%'", cmbvtype.Text);

                DataTable dt = new DataTable();
                dt = (gvCustSummary.DataSource as DataTable).DefaultView.ToTable();
                totalpe = dt.AsEnumerable().Where(row => row.Field<string>("VTyp") == "PE").Sum(row => Int32.Parse(row.Field<string>("OSamt")));
                var totalpr = dt.AsEnumerable().Where(row => row.Field<string>("VTyp") == "PR").Sum(row => Int32.Parse(row.Field<string>("OSamt")));

                if (cmbvtype.Text == "")
                {
                    totaloverdue = dtsummary.AsEnumerable().Where(row => row.Field<string>("Stat") == "OVERDUE").Sum(row => Int32.Parse(row.Field<string>("OSamt")));
                    totaldue = dtsummary.AsEnumerable().Where(row => row.Field<string>("Stat") == "DUE").Sum(row => Int32.Parse(row.Field<string>("OSamt")));
                    var totalnotdispatched = dtsummary.AsEnumerable().Where(row => row.Field<string>("Stat") == "NOT DISPATCHED").Sum(row => Int32.Parse(row.Field<string>("OSamt")));
                    txtnondisval.Text = totalnotdispatched.ToString();

                }
                else
                {
                    totaloverdue = dtsummary.AsEnumerable().Where(row => row.Field<string>("Stat") == "OVERDUE" && row.Field<string>("VTyp") == cmbvtype.Text).Sum(row => Int32.Parse(row.Field<string>("OSamt")));
                    totaldue = dtsummary.AsEnumerable().Where(row => row.Field<string>("Stat") == "DUE" && row.Field<string>("VTyp") == cmbvtype.Text).Sum(row => Int32.Parse(row.Field<string>("OSamt")));
                    var totalnotdispatched = dtsummary.AsEnumerable().Where(row => row.Field<string>("Stat") == "NOT DISPATCHED" && row.Field<string>("VTyp") == cmbvtype.Text).Sum(row => Int32.Parse(row.Field<string>("OSamt")));
                    txtnondisval.Text = totalnotdispatched.ToString();
                }

                txttotpeval.Text = totalpe.ToString();
                txttotprval.Text = totalpr.ToString();
                txtdueval.Text = totaldue.ToString();
                txtodval.Text = totaloverdue.ToString();
            }
        }

        /// <summary>
        /// Marks that the user has opened the type combo, enabling the recalculation above.
        /// </summary>
        private void cmbvtype_MouseDown(object sender, MouseEventArgs e)
        {
            ismouseclick = true;
        }

        /// <summary>
        /// Narrows the account list by name, with quotes doubled for the filter syntax; the header
        /// checkbox and the panel's Search act on the rows this filter leaves visible.
        /// </summary>
        private void txtaccount_TextChanged(object sender, EventArgs e)
        {
            (gvAccount.DataSource as DataTable).DefaultView.RowFilter = string.Format("Name LIKE '%{0}%'", txtaccount.Text.Replace("'", "''"));
        }

        private void cmbstat_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

    }
}
