/*
 * Shows branch-level sale and purchase figures side by side in two grids for a date range, and in
 * a second panel shows monthly or weekly versions of the same figures. A per-user item-category
 * filter is stored in FilterSetup and FilterSummary, keyed by the user code and the form's Name.
 * loaddata, btmonsummary_Click and btweeklysumm_Click each read that stored filter, put an mDay
 * clause in front of it, and pass the result as @condition to a pair of stored procedures. The
 * CellFormatting handlers colour a cell red when it falls below the row's TARGET column. timer1
 * reloads the main grids every 180000 ms (3 minutes), and both Excel exports first check the
 * user's PFlag.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;
using System.Data.SqlClient;
using System.Web.Security;
using System.Security.Cryptography;
using Microsoft.Reporting.WinForms;
using ClosedXML.Excel;

namespace QUADANIA
{
    public partial class frmBrSalePurSummary : Form
    {
        DataTable dtsummary = new DataTable();
        /// <summary>
        /// Shared filter text that loaddata, btsearch21_Click and the monthly/weekly handlers each
        /// overwrite before use, so its value only lasts until the next of those calls.
        /// </summary>
        private string condition = "";
        /// <summary>
        /// Select-all box laid over the header of gvitemcategory's checkbox column; its Checked
        /// state is kept in step with the rows by gvitemcategory_CellClick.
        /// </summary>
        private CheckBox itemcategoryheaderCheckBox = new CheckBox();
        /// <summary>
        /// Backing table for gvitemcategory with columns Code, AAdd (tick state) and Name; it is
        /// cleared and refilled, not replaced, so the grid binding stays on the same object.
        /// </summary>
        DataTable dtitemcat = new DataTable();
        /// <summary>
        /// Raw category rows from the database, including an ID of 0 or the saved FilterSummary id,
        /// which getitemcategorylist converts into AAdd ticks.
        /// </summary>
        DataTable dtitemcat2 = new DataTable();
        public frmBrSalePurSummary()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Prepares dtitemcat and the grid columns before getitemcategorylist fills the rows; the
        /// columns are added only on the first call, so later calls keep the same schema and only
        /// drop the old rows.
        /// </summary>
        private void loaditemcategory()
        {
            dtitemcat.Rows.Clear();
            if (dtitemcat.Columns.Count == 0)
            {
                dtitemcat.Columns.Add("Code", typeof(string));
                dtitemcat.Columns.Add("AAdd", typeof(bool));
                dtitemcat.Columns.Add("Name", typeof(string));
            }
            gvitemcategory.DataSource = dtitemcat;

            // Column indexes 0, 1 and 2 follow the Add order above: Code, AAdd and Name.
            DataGridViewColumn dc = gvitemcategory.Columns[0];
            dc.HeaderText = "ID";
            dc.Width = 20;
            dc.Visible = false;
            // The AAdd column is left editable so the user can tick it; its header text is blank
            // because the overlay checkbox sits in that spot.
            dc = gvitemcategory.Columns[1];
            dc.HeaderText = "";
            dc.Width = 20;

            dc = gvitemcategory.Columns[2];
            dc.HeaderText = "NAME";
            dc.Width = 200;
            dc.ReadOnly = true;
            // Column 0 is hidden and has no display rectangle, so p falls at the grid origin and
            // the 5/3 offsets put the box at the left of the header row, which is where column 1's
            // header is drawn with row headers off.
            Point p = gvitemcategory.GetCellDisplayRectangle(0, -1, true).Location;
            itemcategoryheaderCheckBox.Location = new Point(p.X + 5, p.Y + 3);
            itemcategoryheaderCheckBox.BackColor = Color.White;
            itemcategoryheaderCheckBox.Size = new Size(18, 18);
            itemcategoryheaderCheckBox.Click += new EventHandler(itemcategoryheaderCheckBox_Clicked);
            gvitemcategory.Controls.Add(itemcategoryheaderCheckBox);
            gvitemcategory.CellContentClick += new DataGridViewCellEventHandler(gvitemcategory_CellClick);
        }
        /// <summary>
        /// Copies the header box state into every row's AAdd cell, so one click ticks or clears all
        /// categories; the writes go through to dtitemcat because the grid is bound to it.
        /// </summary>
        private void itemcategoryheaderCheckBox_Clicked(Object sender, EventArgs e)
        {
            gvitemcategory.BeginEdit(true);
            foreach (DataGridViewRow row in gvitemcategory.Rows)
            {
                DataGridViewCheckBoxCell ch1 = row.Cells["AAdd"] as DataGridViewCheckBoxCell;
                ch1.Value = itemcategoryheaderCheckBox.Checked;
            }
            gvitemcategory.EndEdit();
        }
        /// <summary>
        /// Runs after a click on a row's AAdd checkbox and recomputes the header box. It reads
        /// EditedFormattedValue because the clicked cell's new state is not yet committed to Value.
        /// For example, with three rows where one is unticked, the loop breaks and the header is
        /// cleared. With no rows, it stays checked.
        /// </summary>
        private void gvitemcategory_CellClick(Object sender, DataGridViewCellEventArgs e)
        {

            if (e.RowIndex >= 0 && e.ColumnIndex == 1)
            {
                bool headerCheckBoxChecked = true;
                foreach (DataGridViewRow row in gvitemcategory.Rows)
                {
                    if (!Convert.ToBoolean(row.Cells["AAdd"].EditedFormattedValue))
                    {
                        headerCheckBoxChecked = false;
                        break;
                    }
                }
                itemcategoryheaderCheckBox.Checked = headerCheckBoxChecked;
            }
        }
        /// <summary>
        /// Lists every AdminMaster row with slcd 'IC'. A left join to this user's and this form's
        /// 'ITEM CATEGORY' entries in FilterSummary means a category saved by btsearch21_Click gets
        /// a non-zero ID and comes back ticked.
        /// </summary>
        private void getitemcategorylist()
        {
            this.loaditemcategory();
            dtitemcat2 = module.Query("Select Code,Name,isnull(id,0) as ID from AdminMaster left outer join FilterSummary on AdminMaster.code = filtersummary.ID and FilterSummary.Ucode=" + module.Usercode.ToString() + " and FilterSummary.FDesc='" + this.Name + "' and FilterSummary.IDesc='ITEM CATEGORY' Where slcd='IC' order by Name");
            if (dtitemcat2.Rows.Count > 0)
            {
                for (int i = 0; i < dtitemcat2.Rows.Count; i++)
                {
                    // isnull(id,0) makes unmatched categories read as 0. Any positive saved id,
                    // e.g. 12, gives chk = true.
                    int ival = Convert.ToInt32(dtitemcat2.Rows[i]["ID"].ToString());
                    bool chk = false;
                    if (ival > 0)
                    {
                        chk = true;
                    }
                    else
                    {
                        chk = false;
                    }
                    dtitemcat.Rows.Add(dtitemcat2.Rows[i]["Code"].ToString(), chk, dtitemcat2.Rows[i]["Name"].ToString());
                }
                // Rebinds after the rows are added so the grid shows the new tick states.
                gvitemcategory.DataSource = dtitemcat;
            }
        }

        /// <summary>
        /// Sets the range from the 1st of the current month to today. Day is replaced with 1, so
        /// any date in a month gives that month's first day. The range then loads the grids and
        /// category list. Dates go through ToShortDateString and back with DateTime.Parse, so both
        /// use the current culture.
        /// </summary>
        private void frmBrSalePurSummary_Load(object sender, EventArgs e)
        {
            this.ControlBox = false;
            // dtto must be set first because the month start below is taken from its parsed text.
            dtto.Text = DateTime.Today.ToShortDateString();
            DateTime  dtdatfr = DateTime.Parse(dtto.Text);
            DateTime dtFrom = new DateTime(dtdatfr.Year, dtdatfr.Month, 1);
            DateTime dtLastDay = dtFrom.AddMonths(1).AddDays(-1);
            dtfrom.Text = dtFrom.ToShortDateString();
            loaddata();
            this.getitemcategorylist();
            this.grMain.Focus();
        }
        /// <summary>
        /// Any return to Normal state is turned straight back into Maximized, so the form cannot be
        /// shown at a smaller size.
        /// </summary>
        private void frmBrSalePurSummary_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
            {
                WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Emptying txtfind1 first makes the name filter match the fresh, unfiltered tables that
        /// loaddata binds; the category list is reloaded so its ticks match the stored filter.
        /// </summary>
        private void btserach_Click(object sender, EventArgs e)
        {
            txtfind1.Text = "";
            this.loaddata();
            this.getitemcategorylist();
        }

        /// <summary>
        /// Close is followed by Dispose so the form's controls and timer are released at once.
        /// </summary>
        private void btcancel_Click(object sender, EventArgs e)
        {
            Close();
            Dispose();
        }

        /// <summary>
        /// Reads PFlag from the permission rows for this user and form. With several rows the last
        /// one read wins, and with none iperm stays 0, so the export is refused.
        /// </summary>
        private void btexport_Click(object sender, EventArgs e)
        {
            int iperm = 0;
            SqlDataReader drchk = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "' ");
            while (drchk.Read())
            {
                iperm = System.Convert.ToInt32(drchk["PFlag"].ToString());
            }
            drchk.Close();
            if (iperm == 1)
            {
                DataSet dsXL = new DataSet();
                // The purchase table is exported as bound, with all its rows. The sales table
                // below goes through DefaultView.ToTable, so it keeps only rows passing the
                // current name filter.
                DataTable dtdata = (DataTable)gvpurchasesummary.DataSource;
                DataTable dtnew = dtdata.Copy();
                dsXL.Tables.Add(dtnew);
                // Each table goes, in its own fresh DataSet, to a new ExcelOperations instance, so
                // purchase and sales are written by separate CreateSheetFromDataSet calls.
                ExcelOperations eop = new ExcelOperations();
                eop.CreateSheetFromDataSet(dsXL, dtnew);

                dsXL = new DataSet();
                dtdata = (gvsalessummary.DataSource as DataTable).DefaultView.ToTable();
                dtnew = dtdata.Copy();
                dsXL.Tables.Add(dtnew);
                eop = new ExcelOperations();
                eop.CreateSheetFromDataSet(dsXL, dtnew);
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Auto-refresh. The timer is switched off during the reload so slow queries do not stack
        /// further ticks, then switched back on. The search text is applied again because loaddata
        /// binds new tables whose views have no RowFilter.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                timer1.Enabled = false;
                this.loaddata();
                timer1.Enabled = true;
                if (!string.IsNullOrEmpty(txtfind1.Text))
                {
                    txtfind1_TextChanged(sender, e);
                }
            }
            catch (Exception)
            {
                this.loaddata();
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Fills both main grids from proc_getbranchsalesummary and proc_getbranchpurchasesummary
        /// over one connection, using the dtfrom–dtto range and the shared condition. Any error is
        /// shown in full in a message box and leaves the grids unbound. The finally block closes
        /// the connection again; a second Close on a closed connection does nothing.
        /// </summary>
        private void loaddata()
        {
            SqlConnection conso = new SqlConnection(module.ConnectionString);
            try
            {
                // The grids are unbound first, so a failed query leaves them empty rather than
                // showing old figures.
                gvsalessummary.DataSource = null;
                gvpurchasesummary.DataSource = null;
                // Reads the saved filter for this form and user. Doubled single quotes are turned
                // back into single ones before use.
                condition = module.GetData("FilterSetup", "FilterDesc", "where FDesc='" + this.Name + "' and UCode=" + module.Usercode.ToString());
                condition = condition.Replace("''", "'");
                // The branch mDay clause always comes first. For example, a saved " and ItemCat in
                // (3,7)" becomes the mDay clause followed by that text; with no saved filter, only
                // the mDay clause is sent.
                condition = " and AdminSalePurchase2.mDay in ('" + module.BranchmDay + "') " + condition;
                Cursor.Current = Cursors.WaitCursor;
                SqlCommand cmdsale = null;
                SqlCommand cmdpurc = null;
                conso.Open();
                cmdsale = new SqlCommand("proc_getbranchsalesummary", conso);
                // The picker text is parsed in the current culture and sent as a yyyy-MM-dd string
                // into a Date parameter.
                cmdsale.Parameters.Add("@dtfrom", SqlDbType.Date).Value = DateTime.Parse(dtfrom.Text).ToString("yyyy-MM-dd");
                cmdsale.Parameters.Add("@dtto", SqlDbType.Date).Value = DateTime.Parse(dtto.Text).ToString("yyyy-MM-dd");
                cmdsale.Parameters.Add("@condition", SqlDbType.VarChar).Value = condition;
                cmdsale.CommandType = CommandType.StoredProcedure;
                // Only the sales command gets the 6000-second timeout; the purchase command below
                // keeps the SqlCommand default of 30 seconds.
                cmdsale.CommandTimeout = 6000;
                SqlDataAdapter daprd = new SqlDataAdapter();
                daprd.SelectCommand = cmdsale;
                DataSet dsreport = new DataSet();
                daprd.Fill(dsreport);
                gvsalessummary.DataSource = dsreport.Tables[0];
                daprd.Dispose();
                // Column 0 holds the branch and is frozen so it stays in view while scrolling.
                // Column 1 is the target that CellFormatting compares against, and every column
                // from 1 on is set to 70 wide. Result sets need at least two columns, or the index
                // error lands in the catch.
                gvsalessummary.Columns[0].Width = 130;
                gvsalessummary.Columns[0].Frozen = true;
                gvsalessummary.Columns[0].HeaderText = "BRANCH";
                gvsalessummary.Columns[1].HeaderText = "TARGET";
                for (int i = 1; i < gvsalessummary.Columns.Count; i++)
                {
                    gvsalessummary.Columns[i].Width = 70;
                }

                // Reuses the still-open connection for the purchase query, with the same dates and
                // condition.
                cmdpurc = new SqlCommand("proc_getbranchpurchasesummary", conso);
                cmdpurc.Parameters.Add("@dtfrom", SqlDbType.Date).Value = DateTime.Parse(dtfrom.Text).ToString("yyyy-MM-dd");
                cmdpurc.Parameters.Add("@dtto", SqlDbType.Date).Value = DateTime.Parse(dtto.Text).ToString("yyyy-MM-dd");
                cmdpurc.Parameters.Add("@condition", SqlDbType.VarChar).Value = condition;
                cmdpurc.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter dapurc = new SqlDataAdapter();
                dapurc.SelectCommand = cmdpurc;
                DataSet dsRef = new DataSet();
                dapurc.Fill(dsRef);
                gvpurchasesummary.DataSource = dsRef.Tables[0];
                dapurc.Dispose();
                gvpurchasesummary.Columns[0].Width = 130;
                gvpurchasesummary.Columns[0].Frozen = true;
                gvpurchasesummary.Columns[0].HeaderText = "BRANCH";
                gvpurchasesummary.Columns[1].HeaderText = "TARGET";
                for (int i = 1; i < gvpurchasesummary.Columns.Count; i++)
                {
                    gvpurchasesummary.Columns[i].Width = 70;
                }
                conso.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conso.Close();
            }
        }

        /// <summary>
        /// Filters both main tables on their Name column with LIKE. Single quotes are doubled so
        /// the filter expression stays valid, e.g. O'Neil becomes 'O''Neil'. Both result sets must
        /// have a Name column, and both DataSources must be bound tables.
        /// </summary>
        private void txtfind1_TextChanged(object sender, EventArgs e)
        {
            (gvsalessummary.DataSource as DataTable).DefaultView.RowFilter = string.Format(" Name  LIKE '%{0}%'", txtfind1.Text.Replace("'", "''"));
            (gvpurchasesummary.DataSource as DataTable).DefaultView.RowFilter = string.Format(" Name  LIKE '%{0}%'", txtfind1.Text.Replace("'", "''"));
        }

        /// <summary>
        /// Blanks this user's saved FilterDesc and deletes the category ticks, then reloads, so
        /// only the mDay clause applies and every category comes back unticked.
        /// </summary>
        private void btclear_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            module.NonQuery("Update FilterSetup Set FilterDesc='' Where UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "'");
            module.NonQuery("Delete from FilterSummary Where UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "'");
            this.loaddata();
            this.getitemcategorylist();
        }

        /// <summary>
        /// KeyPreview is on, so these shortcuts reach the form whichever control has focus: Ctrl+E
        /// exports, Alt+C closes and Ctrl+F searches.
        /// </summary>
        private void frmBrSalePurSummary_KeyDown(object sender, KeyEventArgs e)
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
        /// Drops the selection that binding sets on the first row, so no row looks highlighted
        /// after each load.
        /// </summary>
        private void gvsalessummary_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            gvsalessummary.ClearSelection();
        }

        private void gvpurchasesummary_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            gvpurchasesummary.ClearSelection();
        }

        /// <summary>
        /// Styles the sales grid. The last column and row 0 are blue. Values from column 1 on are
        /// shown without decimals. From row 2 and column 2 on, a cell turns red when it is empty or
        /// below the row's TARGET in column 1.
        /// </summary>
        private void gvsalessummary_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == (gvsalessummary.ColumnCount - 1))
            {
                e.CellStyle.BackColor = System.Drawing.Color.RoyalBlue;
                e.CellStyle.ForeColor = System.Drawing.Color.White;
            }
            if (e.RowIndex == 0)
            {
                e.CellStyle.BackColor = System.Drawing.Color.RoyalBlue;
                e.CellStyle.ForeColor = System.Drawing.Color.White;
            }
            if (e.RowIndex > -1 && e.ColumnIndex > 0)
            {
                // DBNull gives an empty string here, so blank cells skip the number formatting.
                if (!string.IsNullOrEmpty(e.Value.ToString()))
                {
                    // N2 rounds to two places with group separators, and the last three characters
                    // (separator and two digits) are cut off. For example, 12345.678 gives
                    // "12,345.68", then "12,345", and 99.996 gives "100.00", then "100".
                    double d = double.Parse(e.Value.ToString());
                    string value = d.ToString("N2");
                    e.Value = value.Substring(0, value.Length - 3);
                }
            }
            // Rows 0 and 1 and columns 0 and 1 are never marked red. The check uses the raw cell
            // Value, not the formatted text, so a cell of 4200 against a target of 5000 turns red.
            // Because it includes the last column, red replaces blue there too.
            if (e.RowIndex > 1 && e.ColumnIndex > 1)
            {
                if (string.IsNullOrEmpty(gvsalessummary.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
                {
                    e.CellStyle.BackColor = System.Drawing.Color.Red;
                    e.CellStyle.ForeColor = System.Drawing.Color.White;
                }
                else
                {
                    if (decimal.Parse(gvsalessummary.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()) < decimal.Parse(gvsalessummary.Rows[e.RowIndex].Cells[1].Value.ToString()))
                    {
                        e.CellStyle.BackColor = System.Drawing.Color.Red;
                        e.CellStyle.ForeColor = System.Drawing.Color.White;
                    }
                }
            }
        }

        /// <summary>
        /// Same rules as the sales grid, with green in place of blue for the last column and row 0.
        /// </summary>
        private void gvpurchasesummary_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == (gvpurchasesummary.ColumnCount - 1))
            {
                e.CellStyle.BackColor = System.Drawing.Color.Green;
                e.CellStyle.ForeColor = System.Drawing.Color.White;
            }
            if (e.RowIndex == 0)
            {
                e.CellStyle.BackColor = System.Drawing.Color.Green;
                e.CellStyle.ForeColor = System.Drawing.Color.White;
            }
            if (e.RowIndex > -1 && e.ColumnIndex > 0)
            {
                if (!string.IsNullOrEmpty(e.Value.ToString()))
                {
                    double d = double.Parse(e.Value.ToString());
                    string value = d.ToString("N2");
                    e.Value = value.Substring(0, value.Length - 3);
                }
            }
            if (e.RowIndex > 1 && e.ColumnIndex > 1)
            {
                if (string.IsNullOrEmpty(gvpurchasesummary.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
                {
                    e.CellStyle.BackColor = System.Drawing.Color.Red;
                    e.CellStyle.ForeColor = System.Drawing.Color.White;
                }
                else
                {
                    if (decimal.Parse(gvpurchasesummary.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()) < decimal.Parse(gvpurchasesummary.Rows[e.RowIndex].Cells[1].Value.ToString()))
                    {
                        e.CellStyle.BackColor = System.Drawing.Color.Red;
                        e.CellStyle.ForeColor = System.Drawing.Color.White;
                    }
                }
            }
        }

        private void btsearchclose_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the category filter panel. The code column is hidden again in case a rebind has
        /// shown it.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            grsearch1.Visible = true;
            gvitemcategory.Columns[0].Visible = false;
        }

        /// <summary>
        /// Hides the filter panel without saving; ticks made in it stay in the grid but are not
        /// stored.
        /// </summary>
        private void btsearchclose_Click_1(object sender, EventArgs e)
        {
            grsearch1.Visible = false;
        }

        /// <summary>
        /// Saves the ticked categories and reloads. Each ticked row becomes one FilterSummary
        /// entry, which getitemcategorylist reads back as a tick. The codes are joined into an
        /// ItemCat IN list, e.g. ticked 3 and 7 give " and ItemCat in (3,7)". That text is inserted
        /// or updated as this user's FilterSetup row.
        /// </summary>
        private void btsearch21_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            grsearch1.Visible = false;
            string condition1 = "";
            string catcodes = "";
            condition = "";
            module.NonQuery("Delete from FilterSummary Where UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "'");
            foreach (DataGridViewRow gvr in gvitemcategory.Rows)
            {
                // Value is the committed cell value, read the same way in both loops.
                bool ischk = Convert.ToBoolean(gvr.Cells["AAdd"].Value);
                if (ischk)
                {
                    if (string.IsNullOrEmpty(catcodes))
                    {
                        catcodes = gvr.Cells["code"].Value.ToString();
                    }
                    else
                    {
                        catcodes = catcodes + "," + gvr.Cells["code"].Value.ToString();
                    }
                }
            }
            module.NonQuery("Delete from FilterSummary Where UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "'");
            foreach (DataGridViewRow gvr in gvitemcategory.Rows)
            {
                bool ischk = Convert.ToBoolean(gvr.Cells["AAdd"].Value);
                if (ischk)
                {
                    module.NonQuery("Insert into FilterSummary (UCode,FDesc,ID,IDesc) values (" + module.Usercode.ToString() + ",'" + this.Name + "','" + gvr.Cells["Code"].Value.ToString() + "','ITEM CATEGORY')");
                }
            }
            // Codes are placed in the IN list without quotes.
            if (!string.IsNullOrEmpty(catcodes))
            {
                condition = condition + " and ItemCat in (" + catcodes + ")";
            }


            if (!string.IsNullOrEmpty(condition.Trim()))
            {
                if (!module.CheckData("FilterSetup", "FID", "Where FDesc='" + this.Name + "' and UCode=" + module.Usercode.ToString()))
                {
                    module.NonQuery("Insert into FilterSetup (UCode,FDesc,FilterDesc) values (" + module.Usercode.ToString() + ",'" + this.Name + "','" + condition + "')");
                }
                else
                {
                    module.NonQuery("Update FilterSetup Set FilterDesc='" + condition + "' Where UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "'");
                }
                // loaddata reads the condition back from FilterSetup, so the grids use what was
                // just stored.
                this.loaddata();
            }
            else
            {
                // With nothing ticked, the condition stays empty and the stored filter is wiped
                // through btclear_Click, which also reloads the grids and the list.
                this.btclear_Click(sender, e);
            }
        }

        /// <summary>
        /// Same permission check and export as btexport_Click, but for the monthly/weekly grids.
        /// Sales is exported as bound. Purchase goes through DefaultView, which no shown code
        /// filters, so both carry all rows.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            int iperm = 0;
            SqlDataReader drchk = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "' ");
            while (drchk.Read())
            {
                iperm = System.Convert.ToInt32(drchk["PFlag"].ToString());
            }
            drchk.Close();
            if (iperm == 1)
            {
                DataSet dsXL = new DataSet();
                DataTable dtdata = (DataTable)gvsalewkmonsummary.DataSource;
                DataTable dtnew = dtdata.Copy();
                dsXL.Tables.Add(dtnew);
                ExcelOperations eop = new ExcelOperations();
                eop.CreateSheetFromDataSet(dsXL, dtnew);

                dsXL = new DataSet();
                dtdata = (gvpurwkmonsummary.DataSource as DataTable).DefaultView.ToTable();
                dtnew = dtdata.Copy();
                dsXL.Tables.Add(dtnew);
                eop = new ExcelOperations();
                eop.CreateSheetFromDataSet(dsXL, dtnew);
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Hides the monthly/weekly panel and shows the main grids again; its data stays bound
        /// until the next summary load.
        /// </summary>
        private void btclosegroup_Click(object sender, EventArgs e)
        {
            grsummary.Visible = false;
        }

        /// <summary>
        /// Builds the same condition as loaddata but calls the monthly procedures, which take no
        /// date parameters, so the dates in the pickers do not affect the result. The panel is
        /// shown before the query, so it opens even if the query fails and the error box appears.
        /// </summary>
        private void btmonsummary_Click(object sender, EventArgs e)
        {
            SqlConnection conso = new SqlConnection(module.ConnectionString);
            try
            {
                lblhead.Text = "MONTHLY SUMMARY";
                grsummary.Visible = true;
                gvsalewkmonsummary.DataSource = null;
                gvpurwkmonsummary.DataSource = null;
                condition = module.GetData("FilterSetup", "FilterDesc", "where FDesc='" + this.Name + "' and UCode=" + module.Usercode.ToString());
                condition = condition.Replace("''", "'");
                condition = " and AdminSalePurchase2.mDay in ('" + module.BranchmDay + "') " + condition;
                Cursor.Current = Cursors.WaitCursor;
                SqlCommand cmdsale = null;
                SqlCommand cmdpurc = null;
                conso.Open();
                cmdsale = new SqlCommand("proc_getbranchsalesummarymonthly", conso);
                cmdsale.Parameters.Add("@condition", SqlDbType.VarChar).Value = condition;
                cmdsale.CommandType = CommandType.StoredProcedure;
                cmdsale.CommandTimeout = 6000;
                SqlDataAdapter daprd = new SqlDataAdapter();
                daprd.SelectCommand = cmdsale;
                DataSet dsreport = new DataSet();
                daprd.Fill(dsreport);
                gvsalewkmonsummary.DataSource = dsreport.Tables[0];
                daprd.Dispose();
                gvsalewkmonsummary.Columns[0].Width = 130;
                gvsalewkmonsummary.Columns[0].Frozen = true;
                gvsalewkmonsummary.Columns[0].HeaderText = "BRANCH";
                gvsalewkmonsummary.Columns[1].HeaderText = "TARGET";
                for (int i = 1; i < gvsalewkmonsummary.Columns.Count; i++)
                {
                    gvsalewkmonsummary.Columns[i].Width = 70;
                }

                // The purchase call keeps the default 30-second timeout, unlike the sales call
                // above.
                cmdpurc = new SqlCommand("proc_getbranchpurchasesummarymonthly", conso);
                cmdpurc.Parameters.Add("@condition", SqlDbType.VarChar).Value = condition;
                cmdpurc.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter dapurc = new SqlDataAdapter();
                dapurc.SelectCommand = cmdpurc;
                DataSet dsRef = new DataSet();
                dapurc.Fill(dsRef);
                gvpurwkmonsummary.DataSource = dsRef.Tables[0];
                dapurc.Dispose();
                gvpurwkmonsummary.Columns[0].Width = 130;
                gvpurwkmonsummary.Columns[0].Frozen = true;
                gvpurwkmonsummary.Columns[0].HeaderText = "BRANCH";
                gvpurwkmonsummary.Columns[1].HeaderText = "TARGET";
                for (int i = 1; i < gvpurwkmonsummary.Columns.Count; i++)
                {
                    gvpurwkmonsummary.Columns[i].Width = 70;
                }
                conso.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conso.Close();
            }
        }

        /// <summary>
        /// Clears the row selection made automatically by binding.
        /// </summary>
        private void gvsalewkmonsummary_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            gvsalewkmonsummary.ClearSelection();
        }

        private void gvpurwkmonsummary_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            gvpurwkmonsummary.ClearSelection();
        }

        /// <summary>
        /// Same as gvsalessummary_CellFormatting, except the red check stops before the last
        /// column, so that column always stays blue.
        /// </summary>
        private void gvsalewkmonsummary_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == (gvsalewkmonsummary.ColumnCount - 1))
            {
                e.CellStyle.BackColor = System.Drawing.Color.RoyalBlue;
                e.CellStyle.ForeColor = System.Drawing.Color.White;
            }
            if (e.RowIndex == 0)
            {
                e.CellStyle.BackColor = System.Drawing.Color.RoyalBlue;
                e.CellStyle.ForeColor = System.Drawing.Color.White;
            }
            if (e.RowIndex > -1 && e.ColumnIndex > 0)
            {
                if (!string.IsNullOrEmpty(e.Value.ToString()))
                {
                    double d = double.Parse(e.Value.ToString());
                    string value = d.ToString("N2");
                    e.Value = value.Substring(0, value.Length - 3);
                }
            }
            // For example, with six columns, columns 2 to 4 of rows 2 onward are compared with
            // TARGET, and column 5 is not.
            if (e.RowIndex > 1 && e.ColumnIndex > 1 && e.ColumnIndex < (gvsalewkmonsummary.ColumnCount-1))
            {
                if (string.IsNullOrEmpty(gvsalewkmonsummary.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
                {
                    e.CellStyle.BackColor = System.Drawing.Color.Red;
                    e.CellStyle.ForeColor = System.Drawing.Color.White;
                }
                else
                {
                    if (decimal.Parse(gvsalewkmonsummary.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()) < decimal.Parse(gvsalewkmonsummary.Rows[e.RowIndex].Cells[1].Value.ToString()))
                    {
                        e.CellStyle.BackColor = System.Drawing.Color.Red;
                        e.CellStyle.ForeColor = System.Drawing.Color.White;
                    }
                }
            }
        }

        /// <summary>
        /// Green version of the monthly/weekly formatting; the last column is likewise left out of
        /// the target check.
        /// </summary>
        private void gvpurwkmonsummary_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == (gvpurwkmonsummary.ColumnCount - 1))
            {
                e.CellStyle.BackColor = System.Drawing.Color.Green;
                e.CellStyle.ForeColor = System.Drawing.Color.White;
            }
            if (e.RowIndex == 0)
            {
                e.CellStyle.BackColor = System.Drawing.Color.Green;
                e.CellStyle.ForeColor = System.Drawing.Color.White;
            }
            if (e.RowIndex > -1 && e.ColumnIndex > 0)
            {
                if (!string.IsNullOrEmpty(e.Value.ToString()))
                {
                    double d = double.Parse(e.Value.ToString());
                    string value = d.ToString("N2");
                    e.Value = value.Substring(0, value.Length - 3);
                }
            }
            if (e.RowIndex > 1 && e.ColumnIndex > 1 && e.ColumnIndex < (gvpurwkmonsummary.ColumnCount - 1))
            {
                if (string.IsNullOrEmpty(gvpurwkmonsummary.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
                {
                    e.CellStyle.BackColor = System.Drawing.Color.Red;
                    e.CellStyle.ForeColor = System.Drawing.Color.White;
                }
                else
                {
                    if (decimal.Parse(gvpurwkmonsummary.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()) < decimal.Parse(gvpurwkmonsummary.Rows[e.RowIndex].Cells[1].Value.ToString()))
                    {
                        e.CellStyle.BackColor = System.Drawing.Color.Red;
                        e.CellStyle.ForeColor = System.Drawing.Color.White;
                    }
                }
            }
        }

        /// <summary>
        /// Like btmonsummary_Click, but calls the weekly procedures and passes the dtfrom–dtto
        /// range from the pickers, parsed in the current culture.
        /// </summary>
        private void btweeklysumm_Click(object sender, EventArgs e)
        {
            SqlConnection conso = new SqlConnection(module.ConnectionString);
            try
            {
                lblhead.Text = "WEEKLY SUMMARY";
                grsummary.Visible = true;
                gvsalewkmonsummary.DataSource = null;
                gvpurwkmonsummary.DataSource = null;
                condition = module.GetData("FilterSetup", "FilterDesc", "where FDesc='" + this.Name + "' and UCode=" + module.Usercode.ToString());
                condition = condition.Replace("''", "'");
                condition = " and AdminSalePurchase2.mDay in ('" + module.BranchmDay + "') " + condition;
                Cursor.Current = Cursors.WaitCursor;
                SqlCommand cmdsale = null;
                SqlCommand cmdpurc = null;
                conso.Open();
                cmdsale = new SqlCommand("proc_getbranchsalesummaryweekly", conso);
                cmdsale.Parameters.Add("@dtfrom", SqlDbType.Date).Value = DateTime.Parse(dtfrom.Text).ToString("yyyy-MM-dd");
                cmdsale.Parameters.Add("@dtto", SqlDbType.Date).Value = DateTime.Parse(dtto.Text).ToString("yyyy-MM-dd");
                cmdsale.Parameters.Add("@condition", SqlDbType.VarChar).Value = condition;
                cmdsale.CommandType = CommandType.StoredProcedure;
                cmdsale.CommandTimeout = 6000;
                SqlDataAdapter daprd = new SqlDataAdapter();
                daprd.SelectCommand = cmdsale;
                DataSet dsreport = new DataSet();
                daprd.Fill(dsreport);
                gvsalewkmonsummary.DataSource = dsreport.Tables[0];
                daprd.Dispose();
                gvsalewkmonsummary.Columns[0].Width = 130;
                gvsalewkmonsummary.Columns[0].Frozen = true;
                gvsalewkmonsummary.Columns[0].HeaderText = "BRANCH";
                gvsalewkmonsummary.Columns[1].HeaderText = "TARGET";
                for (int i = 1; i < gvsalewkmonsummary.Columns.Count; i++)
                {
                    gvsalewkmonsummary.Columns[i].Width = 70;
                }

                cmdpurc = new SqlCommand("proc_getbranchpurchasesummaryweekly", conso);
                cmdpurc.Parameters.Add("@dtfrom", SqlDbType.Date).Value = DateTime.Parse(dtfrom.Text).ToString("yyyy-MM-dd");
                cmdpurc.Parameters.Add("@dtto", SqlDbType.Date).Value = DateTime.Parse(dtto.Text).ToString("yyyy-MM-dd");
                cmdpurc.Parameters.Add("@condition", SqlDbType.VarChar).Value = condition;
                cmdpurc.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter dapurc = new SqlDataAdapter();
                dapurc.SelectCommand = cmdpurc;
                DataSet dsRef = new DataSet();
                dapurc.Fill(dsRef);
                gvpurwkmonsummary.DataSource = dsRef.Tables[0];
                dapurc.Dispose();
                gvpurwkmonsummary.Columns[0].Width = 130;
                gvpurwkmonsummary.Columns[0].Frozen = true;
                gvpurwkmonsummary.Columns[0].HeaderText = "BRANCH";
                gvpurwkmonsummary.Columns[1].HeaderText = "TARGET";
                for (int i = 1; i < gvpurwkmonsummary.Columns.Count; i++)
                {
                    gvpurwkmonsummary.Columns[i].Width = 70;
                }
                conso.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conso.Close();
            }
        }
    }
}
