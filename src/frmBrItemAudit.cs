/*
 * Runs a branch item audit screen. loaddata asks the proc_getbranchitemsummary stored procedure
 * for sales and closing quantities in a date range, copies them into dtsummary with a TOTAL row
 * and binds that table to the main grid, where the user types actual closing quantities and DIFF
 * is recomputed. Category and location picks made in the search panel are stored per user and form
 * in FilterSummary and turned into a WHERE fragment in FilterSetup, which every later loaddata
 * reads back. Saving writes edited rows to BranchItemAudit under a new audit number in one
 * transaction, and entering an audit number reloads a saved audit through geteditdata.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using System.Data.SqlClient;
using Microsoft.Reporting.WinForms;

namespace QUADANIA
{
    public partial class frmBrItemAudit : Form
    {
        /// <summary>
        /// Table the main grid is bound to; loadsummary rebuilds its 16 columns in a fixed order
        /// whose indexes (9 ClQty, 10 SaleQty, 11 SaleVal, 13 mDay, 14 ActClQty, 15 DiffQty) the
        /// formatting, edit and save handlers use directly.
        /// </summary>
        private DataTable dtsummary = new DataTable();
        /// <summary>
        /// Raw first result table of the last stored procedure call; its rows are copied field by
        /// field into dtsummary.
        /// </summary>
        private DataTable dtsummary2 = new DataTable();
        /// <summary>
        /// WHERE fragment passed to proc_getbranchitemsummary: the mDay clause followed by whatever
        /// fragment was saved in FilterSetup.
        /// </summary>
        string condition = "";
        /// <summary>
        /// Cell value captured in CellBeginEdit and compared in CellEndEdit.
        /// </summary>
        private object previousValue;
        /// <summary>
        /// Header check boxes are real CheckBox controls placed over the header of each list grid;
        /// clicking one sets the AAdd cell of every listed row.
        /// </summary>
        CheckBox itemcategoryheaderCheckBox = new CheckBox();
        CheckBox branchheaderCheckBox = new CheckBox();
        CheckBox locationheaderCheckBox = new CheckBox();

        public frmBrItemAudit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resets dtsummary to an empty 16-column table, binds it and sets headers by index, so the
        /// Columns.Add order here must match the Rows.Add order in loaddata and geteditdata. Only
        /// ACT CLQTY stays editable and the mDay column is hidden.
        /// </summary>
        private void loadsummary()
        {
            // The find box's filter names the columns cleared below, so it is dropped first.
            dtsummary.DefaultView.RowFilter = "";
            dtsummary.Rows.Clear();
            dtsummary.Columns.Clear();
            // The columns were cleared just above, so this block runs on every call and the table
            // is rebuilt from scratch each time.
            if (dtsummary.Columns.Count == 0)
            {                
                dtsummary.Columns.Add("Itemc", typeof(string));
                dtsummary.Columns.Add("barcode", typeof(string));
                dtsummary.Columns.Add("ItName", typeof(string));
                dtsummary.Columns.Add("Compname", typeof(string));
                dtsummary.Columns.Add("Pack", typeof(string));
                dtsummary.Columns.Add("Mrp", typeof(decimal));
                dtsummary.Columns.Add("ChainUnit", typeof(string));
                dtsummary.Columns.Add("CatName", typeof(string));
                dtsummary.Columns.Add("Location", typeof(string));             
                dtsummary.Columns.Add("ClQty", typeof(int));
                dtsummary.Columns.Add("SaleQty", typeof(int));
                dtsummary.Columns.Add("SaleVal", typeof(decimal));
                dtsummary.Columns.Add("BranchName", typeof(string));
                dtsummary.Columns.Add("mDay", typeof(string));
                dtsummary.Columns.Add("ActClQty", typeof(int));
                dtsummary.Columns.Add("DiffQty", typeof(int));

            }

            // Binding generates one grid column per table column in the same order, which is what
            // makes the index-based lookups below valid.
            gvsalessummary.DataSource = dtsummary;

            DataGridViewColumn column = gvsalessummary.Columns[0];
            column.HeaderText = "ITEM CODE";
            column.Width = 50;
            column.ReadOnly = true;

            DataGridViewColumn column2 = gvsalessummary.Columns[1];
            column2.HeaderText = "BARCODE";
            column2.Width = 60;
            column2.ReadOnly = true;

            DataGridViewColumn column3 = gvsalessummary.Columns[2];
            column3.HeaderText = "ITEM NAME";
            column3.Width = 120;
            column3.ReadOnly = true;

            DataGridViewColumn column4 = gvsalessummary.Columns[3];
            column4.HeaderText = "COMPANY NAME";
            column4.Width = 120;
            column4.ReadOnly = true;

            DataGridViewColumn column5 = gvsalessummary.Columns[4];
            column5.HeaderText = "PACK";
            column5.Width = 80;
            column5.ReadOnly = true;

            DataGridViewColumn column6 = gvsalessummary.Columns[5];
            column6.HeaderText = "MRP";
            column6.Width = 60;
            column6.ReadOnly = true;

            DataGridViewColumn column7 = gvsalessummary.Columns[6];
            column7.Width = 60;
            column7.HeaderText = "CHAIN UNIT";
            column7.ReadOnly = true;

            DataGridViewColumn column8 = gvsalessummary.Columns[7];
            column8.Width = 100;
            column8.HeaderText = "CATEGORY";
            column8.ReadOnly = true;

            DataGridViewColumn column9 = gvsalessummary.Columns[8];
            column9.Width = 70;
            column9.HeaderText = "LOCATION";
            column9.ReadOnly = true;

            DataGridViewColumn column10 = gvsalessummary.Columns[9];
            column10.Width = 50;
            column10.HeaderText = "CLQTY";
            column10.ReadOnly = true;

            DataGridViewColumn column11 = gvsalessummary.Columns[10];
            column11.Width = 50;
            column11.HeaderText = "SALE QTY";
            column11.ReadOnly = true;

            DataGridViewColumn column12 = gvsalessummary.Columns[11];
            column12.Width = 60;
            column12.HeaderText = "SALE VAL";
            column12.ReadOnly = true;

            DataGridViewColumn column13 = gvsalessummary.Columns[12];
            column13.Width = 100;
            column13.HeaderText = "BRANCH NAME";
            column13.ReadOnly = true;

            DataGridViewColumn column14 = gvsalessummary.Columns[13];
            column14.Width = 30;
            column14.HeaderText = "BRANCH CODE";
            column14.Visible = false;

            // ACT CLQTY is the only writable column; its edits drive
            // gvsalessummary_CellValueChanged, which fills DIFF.
            DataGridViewColumn column15 = gvsalessummary.Columns[14];
            column15.Width = 50;
            column15.HeaderText = "ACT CLQTY";
            column15.ReadOnly = false;

            DataGridViewColumn column16 = gvsalessummary.Columns[15];
            column16.Width = 50;
            column16.HeaderText = "DIFF";
            column16.ReadOnly = true;

        }

        /// <summary>
        /// Empties the category list table, creating its Code/AAdd/Name columns only on first use,
        /// binds it and overlays the header check box; column 1 (AAdd) is the check column, and
        /// Code is hidden but still read by btsearch21_Click.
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

            DataGridViewColumn column = gvitemcategory.Columns[0];
            column.HeaderText = "ID";
            column.Width = 20;
            column.Visible = false;

            DataGridViewColumn column1 = gvitemcategory.Columns[1];
            column1.HeaderText = "";
            column1.Width = 20;

            DataGridViewColumn column2 = gvitemcategory.Columns[2];
            column2.HeaderText = "NAME";
            column2.Width = 200;
            column2.ReadOnly = true;

            // The header cell rectangle (row -1) gives the position for the overlay check box,
            // which is nudged 5 and 3 pixels into the cell.
            Point headerCellLocation = this.gvitemcategory.GetCellDisplayRectangle(0, -1, true).Location;
            itemcategoryheaderCheckBox.Location = new Point(headerCellLocation.X + 5, headerCellLocation.Y + 3);
            itemcategoryheaderCheckBox.BackColor = Color.White;
            itemcategoryheaderCheckBox.Size = new Size(18, 18);
            itemcategoryheaderCheckBox.Click += new EventHandler(itemcategoryheaderCheckBox_Clicked);
            gvitemcategory.Controls.Add(itemcategoryheaderCheckBox);

            // CellContentClick fires for clicks on the check box itself, which is when the header
            // box state needs updating.
            gvitemcategory.CellContentClick += new DataGridViewCellEventHandler(gvitemcategory_CellClick);
        }

        /// <summary>
        /// Copies the header box state into the AAdd cell of each grid row. The grid's rows are
        /// only those passing the name filter, so rows hidden by txtitemcategory keep their state;
        /// BeginEdit and EndEdit wrap the loop so the new values are committed.
        /// </summary>
        private void itemcategoryheaderCheckBox_Clicked(object sender, EventArgs e)
        {
            gvitemcategory.BeginEdit(true);
            foreach (DataGridViewRow row in gvitemcategory.Rows)
            {
                DataGridViewCheckBoxCell ch = row.Cells["AAdd"] as DataGridViewCheckBoxCell;
                ch.Value = itemcategoryheaderCheckBox.Checked;
            }
            gvitemcategory.EndEdit();
        }

        /// <summary>
        /// Keeps the header box in step with the list: after a click in the check column it is
        /// checked only when every listed row is checked.
        /// </summary>
        private void gvitemcategory_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 1)
            {
                bool IsAllCheckBoxOfTheColumnSelected = true;
                foreach (DataGridViewRow row in gvitemcategory.Rows)
                {
                    // EditedFormattedValue is read because the clicked cell's new state is still
                    // in edit and not yet in Value.
                    if (!Convert.ToBoolean(row.Cells["AAdd"].EditedFormattedValue))
                    {
                        IsAllCheckBoxOfTheColumnSelected = false;
                        break;
                    }
                }
                itemcategoryheaderCheckBox.Checked = IsAllCheckBoxOfTheColumnSelected;
            }
        }

        /// <summary>
        /// dtitemcat backs the category list grid; dtitemcat2 holds the raw query result it is
        /// built from.
        /// </summary>
        private DataTable dtitemcat = new DataTable();
        private DataTable dtitemcat2 = new DataTable();
        /// <summary>
        /// Reloads the category list with the user's saved picks ticked: categories with slcd 'IC'
        /// are left-joined to this user's FilterSummary rows for this form marked 'ITEM CATEGORY',
        /// so a category with a saved row carries its stored ID and one without gets 0 from isnull.
        /// </summary>
        private void getitemcategorylist()
        {
            loaditemcategory();
            dtitemcat2 = module.Query("Select Code,Name,isnull(id,0) as ID from AdminMaster left outer join FilterSummary on AdminMaster.code = filtersummary.ID and FilterSummary.Ucode=" + module.Usercode + " and FilterSummary.FDesc='" + this.Name + "' and FilterSummary.IDesc='ITEM CATEGORY' Where slcd='IC' order by Name");
            if (dtitemcat2.Rows.Count > 0)
            {
                for (int i = 0; i < dtitemcat2.Rows.Count; i++)
                {
                    int id = Convert.ToInt32(dtitemcat2.Rows[i]["ID"].ToString());
                    bool aadd = false;
                    // A positive ID means a saved pick, so the row starts ticked; the isnull
                    // default of 0 leaves it unticked.
                    if (id > 0)
                    {
                        aadd = true;
                    }
                    else
                    {
                        aadd = false;
                    }
                    dtitemcat.Rows.Add(dtitemcat2.Rows[i]["Code"].ToString(),aadd,dtitemcat2.Rows[i]["Name"].ToString());
                }
                gvitemcategory.DataSource = dtitemcat;
            }

        }

        private DataTable dtbranch = new DataTable();
        private DataTable dtbranch2 = new DataTable();
        
        /// <summary>
        /// dtlocation backs the location list grid; dtlocation2 holds the distinct locations read
        /// from BranchItem.
        /// </summary>
        private DataTable dtlocation = new DataTable();
        private DataTable dtlocation2 = new DataTable();
        /// <summary>
        /// Same shape as loaditemcategory but for locations: column 0 (AAdd) is the check column,
        /// column 1 the read-only location name, and the overlay header box sits on column 0's
        /// header.
        /// </summary>
        private void loadlocation()
        {
            dtlocation.Rows.Clear();
            if (dtlocation.Columns.Count == 0)
            {
                dtlocation.Columns.Add("AAdd", typeof(bool));
                dtlocation.Columns.Add("Location", typeof(string));               
            }

            gvlocation.DataSource = dtlocation;

            DataGridViewColumn column = gvlocation.Columns[0];
            column.HeaderText = "";
            column.Width = 20;

            DataGridViewColumn column2 = gvlocation.Columns[1];
            column2.HeaderText = "LOCATION";
            column2.Width = 200;
            column2.ReadOnly = true;

            Point headerCellLocation = this.gvlocation.GetCellDisplayRectangle(0, -1, true).Location;
            locationheaderCheckBox.Location = new Point(headerCellLocation.X + 5, headerCellLocation.Y + 3);
            locationheaderCheckBox.BackColor = Color.White;
            locationheaderCheckBox.Size = new Size(18, 18);
            locationheaderCheckBox.Click += new EventHandler(locationheaderCheckBox_Clicked);
            gvlocation.Controls.Add(locationheaderCheckBox);

            gvlocation.CellContentClick += new DataGridViewCellEventHandler(gvlocationlist_CellClick);
        }

        /// <summary>
        /// Ticks or unticks each location row shown in the grid to match the header box, inside one
        /// edit so the values commit.
        /// </summary>
        private void locationheaderCheckBox_Clicked(object sender, EventArgs e)
        {
            gvlocation.BeginEdit(true);
            foreach (DataGridViewRow row in gvlocation.Rows)
            {
                DataGridViewCheckBoxCell ch = row.Cells["AAdd"] as DataGridViewCheckBoxCell;
                ch.Value = locationheaderCheckBox.Checked;
            }
            gvlocation.EndEdit();
        }

        /// <summary>
        /// After a click in column 0, sets the location header box to checked only when every
        /// listed location is checked.
        /// </summary>
        private void gvlocationlist_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)
            {
                bool IsAllCheckBoxOfTheColumnSelected = true;
                foreach (DataGridViewRow row in gvlocation.Rows)
                {
                    if (!Convert.ToBoolean(row.Cells["AAdd"].EditedFormattedValue))
                    {
                        IsAllCheckBoxOfTheColumnSelected = false;
                        break;
                    }
                }
                locationheaderCheckBox.Checked = IsAllCheckBoxOfTheColumnSelected;
            }
        }

        /// <summary>
        /// Lists each BranchItem location once, ticking those saved for this user and form: the
        /// left join matches a location to a FilterSummary row whose IDesc equals it, and isnull
        /// turns a missing match into 0.
        /// </summary>
        private void getlocationlist()
        {
            loadlocation();
            dtlocation2 = module.Query("Select distinct(location) as location,isnull(idesc,0) as IDesc from BranchItem left outer join FilterSummary on BranchItem.location = filtersummary.IDesc and FilterSummary.Ucode=" + module.Usercode + " and FilterSummary.FDesc='" + this.Name + "' group by location,idesc order by location");
            if (dtlocation2.Rows.Count > 0)
            {
                for (int i = 0; i < dtlocation2.Rows.Count; i++)
                {
                    string aadd = dtlocation2.Rows[i]["IDesc"].ToString();
                    bool aadd2 = false;
                    // The text 0 is the isnull default meaning no saved row; any other IDesc value
                    // is the matching location name, so the row is ticked.
                    if(aadd == "0")
                    {
                        aadd2 = false;
                    }
                    else
                    {
                        aadd2 = true;
                    }
                    dtlocation.Rows.Add(aadd2, dtlocation2.Rows[i]["location"].ToString());
                }
                gvlocation.DataSource = dtlocation;
            }
        }

        /// <summary>
        /// Sets defaults and fills everything once: the audit date and end date become today, the
        /// start date the first day of today's month, then the summary, category list and location
        /// list are loaded.
        /// </summary>
        private void frmBrItemAudit_Load(object sender, EventArgs e)
        {
            this.ControlBox = false;

            txtauditdt.Text = DateTime.Today.ToShortDateString();
            dtto.Text = DateTime.Today.ToShortDateString();
            DateTime ddd = DateTime.Parse(dtto.Text);           
            // Example: on the 17th of a month, dt_from becomes the 1st of that same month.
            var dt_from = new DateTime(ddd.Year, ddd.Month, 1);
            var dt_to = ((dt_from.AddMonths(1)).AddDays(-1));
            dtfrom.Text = dt_from.ToShortDateString();

            // loaddata reads dtfrom and dtto, so the dates must be set before it runs.
            loaddata();

            getitemcategorylist();
            getlocationlist();
            this.grMain.Focus();
        }

        /// <summary>
        /// Maximizes the form again whenever it returns to the normal window state.
        /// </summary>
        private void frmBrItemAudit_Resize(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                this.WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Clearing the find box raises txtfind1_TextChanged, and loaddata then rebuilds the table
        /// with its row filter dropped, so the new results appear unfiltered; the category list is
        /// reloaded, the location list is not.
        /// </summary>
        private void btserach_Click(object sender, EventArgs e)
        {
            txtfind1.Text = "";
            loaddata();
            getitemcategorylist();
        }

        private void btcancel_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Exports what the grid shows to Excel after a permission check: PFlag is read from the
        /// user's group rights for this form, and only a value of 1 allows the export.
        /// </summary>
        private void btexport_Click(object sender, EventArgs e)
        {
            int pflag = 0;
            Cursor.Current = Cursors.WaitCursor;
            SqlDataReader qrymst = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and UCode=" + module.Usercode + " and FDesc='" + this.Name + "' ");
            // If several rows come back, the last one read decides pflag; with no rows it stays 0
            // and the export is refused.
            while (qrymst.Read())
            {
                pflag = Convert.ToInt32(qrymst["PFlag"].ToString());
            }
            qrymst.Close();
            if (pflag == 1)
            {
                DataSet ds = new DataSet();
                // DefaultView.ToTable copies only rows passing the current find filter, so the
                // sheet matches what is on screen, including the TOTAL row when it is visible.
                DataTable dt = (gvsalessummary.DataSource as DataTable).DefaultView.ToTable();
                string FileName = "BRITEMSUMMARY";
                // The current time as yyyyMMddHHmmss is appended so repeated exports get distinct
                // names.
                string FileNames = FileName + DateTime.Now.ToString("yyyyMMddHHmmss");
                ExcelOperations exportexcel = new ExcelOperations();
                exportexcel.exportsheet(dt, FileName, FileNames);
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE Plus", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reloads the summary on each tick (the designer sets 180000 ms, three minutes); the timer
        /// is disabled while loaddata runs so a slow load is not overlapped by the next tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                timer1.Enabled = false;
                loaddata();
                timer1.Enabled = true;

                // loadsummary clears the row filter, so the find text is applied again to the
                // rebuilt table.
                if (!string.IsNullOrEmpty(txtfind1.Text))
                {
                    (gvsalessummary.DataSource as DataTable).DefaultView.RowFilter = string.Format(" Itemc + Barcode + ItName + CatName + BranchName + LOcation  LIKE '%{0}%'", txtfind1.Text.Replace("'", "''"));
                }

            }
            catch (Exception)
            {
                // On a failure the load is retried once and the timer restarted, so the periodic
                // refresh continues.
                loaddata();
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Builds the WHERE fragment, runs proc_getbranchitemsummary for the picked dates and
        /// copies each result row into dtsummary with ActClQty and DiffQty at 0, followed by a
        /// TOTAL row. Any failure is shown in a message box, and the grid keeps whatever rows were
        /// added before it.
        /// </summary>
        private void loaddata()
        {

            try
            {
                loadsummary();
                int tqty = 0;
                decimal tsaleval = 0;
               
                // The fragment saved for this form and user is read back; btsearch21_Click stores
                // it through a SQL literal with extra doubled quotes, so the Replace below turns
                // each remaining pair into one.
                condition = module.GetData("FilterSetup", "FilterDesc", "where FDesc='" + this.Name + "' and UCode=" + module.Usercode);
                condition = condition.Replace("''", "'");
                // The mDay clause comes first and a saved fragment starts with and, so together
                // they form one WHERE clause; with nothing saved only the mDay clause remains.
                condition = " Where BranchItem.mDay in ('" + module.BranchmDay.ToString() + "') " + condition;
                Cursor.Current = Cursors.WaitCursor;
                SqlCommand cmd = null;
                SqlConnection con = new SqlConnection(module.ConnectionString);

                con.Open();
                cmd = new SqlCommand("proc_getbranchitemsummary", con);
                // Dates go in as yyyy-MM-dd text parsed from the pickers' displayed text.
                cmd.Parameters.Add("@dtfrom", SqlDbType.Date).Value = DateTime.Parse(dtfrom.Text).ToString("yyyy-MM-dd");
                cmd.Parameters.Add("@dtto", SqlDbType.Date).Value = DateTime.Parse(dtto.Text).ToString("yyyy-MM-dd");
                cmd.Parameters.Add("@condition", SqlDbType.VarChar).Value = condition;
                cmd.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                DataSet dsss = new DataSet();
                da.Fill(dsss);
                // Only the procedure's first result set is used.
                dtsummary2 = dsss.Tables[0];
                da.Dispose(); con.Close();

                for (int i = 0; i < dtsummary2.Rows.Count; i++)
                {
                    string itemc = dtsummary2.Rows[i]["Itemc"].ToString();
                    string barcode = dtsummary2.Rows[i]["barcode"].ToString();
                    string itname = dtsummary2.Rows[i]["ItName"].ToString();
                    string company = dtsummary2.Rows[i]["Compname"].ToString();                   
                    string Location = dtsummary2.Rows[i]["Location"].ToString();
                    string Pack = dtsummary2.Rows[i]["Pack"].ToString();
                    decimal mrp = decimal.Parse(dtsummary2.Rows[i]["mrp"].ToString());
                    string ChainUnit = dtsummary2.Rows[i]["chainunit"].ToString();
                    string CatName = dtsummary2.Rows[i]["CatName"].ToString();
                    int Clqty = Convert.ToInt32(dtsummary2.Rows[i]["Clqty"].ToString());
                    int Saleqty = Convert.ToInt32(dtsummary2.Rows[i]["Saleqty"].ToString());
                    decimal SaleVal = decimal.Parse(dtsummary2.Rows[i]["SaleVal"].ToString());
                    string BranchName = dtsummary2.Rows[i]["BranchName"].ToString();
                    string mDay = dtsummary2.Rows[i]["mDay"].ToString();


                    // Running totals of sale quantity and sale value for the TOTAL row.
                    tqty = tqty + Saleqty;
                    tsaleval = tsaleval + SaleVal;
                    // The 16 values follow loadsummary's column order; ActClQty and DiffQty start
                    // at 0 for the user to fill in.
                    dtsummary.Rows.Add(itemc, barcode, itname, company, Pack, mrp, ChainUnit, CatName, Location, Clqty, Saleqty, SaleVal, BranchName, mDay, 0,0);

                    // The TOTAL row is appended after the last data row. Example: two rows with
                    // SaleQty 3 and 5 and SaleVal 30 and 50 give a TOTAL row with 8 and 80,
                    // labelled in the Location column. With no result rows no TOTAL row is added.
                    if (i == dtsummary2.Rows.Count - 1)
                    {
                        dtsummary.Rows.Add("", "", "","","",0, "", "","TOTAL",0, tqty, tsaleval,"","",0,0);
                    }
                }

                gvsalessummary.DataSource = dtsummary;

                // The count leaves out the TOTAL row; with an empty result it shows -1.
                txtcount.Text = (dtsummary.Rows.Count - 1).ToString();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "JE Plus", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Filters the bound table on the joined text of item code, barcode, item name, category,
        /// branch and location, so a match can span two fields: item code 12 followed by barcode 34
        /// matches 23. The TOTAL row stays only when the text occurs in TOTAL, since its other text
        /// fields are empty.
        /// </summary>
        private void txtfind1_TextChanged(object sender, EventArgs e)
        {
            (gvsalessummary.DataSource as DataTable).DefaultView.RowFilter = string.Format(" Itemc + Barcode + ItName + CatName + BranchName + LOcation  LIKE '%{0}%'", txtfind1.Text.Replace("'", "''"));
        }

        /// <summary>
        /// Blanks the user's saved filter fragment and deletes the list picks for this form, then
        /// reloads the summary and both lists so every check box starts unticked.
        /// </summary>
        private void btclear_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            module.NonQuery("Update FilterSetup Set FilterDesc='' Where UCode=" + module.Usercode + " and FDesc='" + this.Name + "'");
            module.NonQuery("Delete from FilterSummary Where UCode=" + module.Usercode + " and FDesc='" + this.Name + "'");
            loaddata();
            getlocationlist();
            getitemcategorylist();
        }

        /// <summary>
        /// KeyPreview is set in the designer, so these shortcuts reach the form whichever control
        /// has focus: Ctrl+E exports, Alt+C closes and Ctrl+F searches.
        /// </summary>
        private void frmBrItemAudit_KeyDown(object sender, KeyEventArgs e)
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
        /// Leaves no row highlighted after each rebind.
        /// </summary>
        private void gvsalessummary_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            gvsalessummary.ClearSelection();
        }

        /// <summary>
        /// Colours the last displayed row (the TOTAL row unless the find filter hides it) green,
        /// SaleQty blue and SaleVal yellow, and shows MRP, ClQty, SaleQty and SaleVal as whole
        /// numbers with group separators.
        /// </summary>
        private void gvsalessummary_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

            if (e.RowIndex == gvsalessummary.Rows.Count - 1)
            {
                e.CellStyle.BackColor = Color.Green;
                e.CellStyle.ForeColor = Color.White;
            }

            // The column colour checks come after the last-row check, so in the last row the
            // SaleQty and SaleVal cells keep their column colours.
            if (e.ColumnIndex == 10)
            {
                e.CellStyle.BackColor = Color.RoyalBlue;
                e.CellStyle.ForeColor = Color.White;
            }

            if (e.ColumnIndex == 11)
            {
                e.CellStyle.BackColor = Color.Yellow;
                e.CellStyle.ForeColor = Color.Black;
            }



            if (e.RowIndex > -1) //Checkes the cell isn't the column header
            {
                if (e.ColumnIndex == 5 || e.ColumnIndex == 9 || e.ColumnIndex == 10 || e.ColumnIndex == 11)
                {
                    if (!string.IsNullOrEmpty(e.Value.ToString()))
                    {
                        // Formatting with N2 and dropping the last three characters removes the
                        // decimal separator and both decimals. Example: 1234.567 becomes 1,234.57
                        // and then 1,234, so the value is rounded to two places and then cut, not
                        // rounded to a whole number.
                        double d = double.Parse(e.Value.ToString());
                        string f = d.ToString("N2");

                        e.Value = f.Substring(0, f.Length - 3);

                    }


                }

            }
        }

        private void btsearchclose_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the filter panel; the category list's Code column is kept hidden.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            grsearch1.Visible = true;
            gvitemcategory.Columns[0].Visible = false;
        }

        private void btsearchclose_Click_1(object sender, EventArgs e)
        {
            // Hides the filter panel without applying any picks.
            grsearch1.Visible = false;
        }

        /// <summary>
        /// Applies the panel's picks: the user's saved picks for this form are replaced by the
        /// ticked categories and locations, a WHERE fragment is built from them and stored in
        /// FilterSetup, and the summary is reloaded. Only rows present in each list grid are read,
        /// so ticked rows hidden by the name filters are not included.
        /// </summary>
        private void btsearch21_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            grsearch1.Visible = false;
            string filter = "";
            string condition1 = "";           
            string condstring = "";
            string condstring3 = "";


            // Old picks are deleted first so unticked entries do not come back ticked on the next
            // list load.
            module.NonQuery("Delete from FilterSummary Where UCode=" + module.Usercode + " and FDesc='" + this.Name + "'");

            foreach (DataGridViewRow drv in gvitemcategory.Rows)
            {

                bool aadd = Convert.ToBoolean(drv.Cells["AAdd"].Value);
                if (aadd == true)
                {
                    // Category codes are joined without quotes: codes 4 and 7 give 4,7 for the IN
                    // list.
                    if (string.IsNullOrEmpty(condstring))
                    {
                        condstring = drv.Cells["code"].Value.ToString();
                    }
                    else
                    {
                        condstring = condstring + "," + drv.Cells["code"].Value.ToString();
                    }
                }


            }

            foreach (DataGridViewRow drv in gvitemcategory.Rows)
            {

                bool aadd = Convert.ToBoolean(drv.Cells["AAdd"].Value);
                if (aadd == true)
                {
                    // One FilterSummary row per ticked category, marked 'ITEM CATEGORY', is what
                    // getitemcategorylist joins on to tick it again.
                    module.NonQuery("Insert into FilterSummary (UCode,FDesc,ID,IDesc) values (" + module.Usercode + ",'" + this.Name + "','" + drv.Cells["code"].Value.ToString() + "','ITEM CATEGORY')");
                }


            }

            foreach (DataGridViewRow drv in gvlocation.Rows)
            {

                bool aadd = Convert.ToBoolean(drv.Cells["AAdd"].Value);
                if (aadd == true)
                {
                    // a quote inside a location is doubled for the condition literal and again for the Replace done in loaddata
                    string locationliteral = drv.Cells["location"].Value.ToString().Replace("'", "''''");
                    // Each location is wrapped in quotes and joined with commas, giving a list
                    // such as 'A','B'.
                    if (string.IsNullOrEmpty(condstring3))
                    {
                        condstring3 = "'" + locationliteral + "'";
                    }
                    else
                    {
                        condstring3 = condstring3 + ",'" + locationliteral + "'";
                    }
                }


            }

            foreach (DataGridViewRow drv in gvlocation.Rows)
            {

                bool aadd = Convert.ToBoolean(drv.Cells["AAdd"].Value);
                if (aadd == true)
                {
                    // Location picks are stored with ID 0 and the name in IDesc, which is what
                    // getlocationlist matches on.
                    module.NonQuery("Insert into FilterSummary (UCode,FDesc,ID,IDesc) values (" + module.Usercode + ",'" + this.Name + "','0','" + drv.Cells["location"].Value.ToString().Replace("'", "''") + "')");
                }


            }

            if (!string.IsNullOrEmpty(condstring))
            {
                if (!string.IsNullOrEmpty(condition1))
                {
                    condition1 = condition1 + " and BranchItem.ItemCat in (" + condstring + ")";
                }
                else
                {
                    // The fragment begins with and so it can follow the mDay clause that loaddata
                    // puts in front.
                    condition1 = "and BranchItem.ItemCat in (" + condstring + ")";
                }
            }

            if (!string.IsNullOrEmpty(condstring3))
            {
                // Every quote is doubled once more because condition1 is placed inside a SQL
                // string literal below. Example for location Men's: locationliteral is Men''''s,
                // here it becomes ''Men''''''''s'', SQL stores 'Men''''s', and loaddata's Replace
                // yields 'Men''s', a valid literal.
                condstring3 = condstring3.Replace("'", "''");
                if (!string.IsNullOrEmpty(condition1))
                {
                    condition1 = condition1 + " and BranchItem.location in (" + condstring3 + ")";
                }
                else
                {
                    condition1 = " and BranchItem.location in (" + condstring3 + ")";
                }
            }
            

                // A non-empty fragment is inserted into FilterSetup when this user and form have
                // no row yet and updated otherwise; with no picks the stored fragment is blanked.
                // Both paths reload the summary.
                if (!string.IsNullOrEmpty(condition1.Trim()))
                {
                    if (!module.CheckData("FilterSetup", "FID", "Where FDesc='" + this.Name + "' and UCode=" + module.Usercode + ""))
                    {
                        module.NonQuery("Insert into FilterSetup (UCode,FDesc,FilterDesc) values (" + module.Usercode + ",'" + this.Name + "','" + condition1 + "')");
                    }
                    else
                    {
                        module.NonQuery("Update FilterSetup Set FilterDesc='" + condition1 + "' Where UCode=" + module.Usercode + " and FDesc='" + this.Name + "'");
                    }

                    loaddata();
                }
                else
                {
                    module.NonQuery("Update FilterSetup Set FilterDesc='' Where UCode=" + module.Usercode + " and FDesc='" + this.Name + "'");
                    loaddata();
                }


        }

        /// <summary>
        /// A click on a row header switches the grid to edit on keystroke or F2 and ends any edit,
        /// so selecting a whole row does not open a cell editor.
        /// </summary>
        private void gvsalessummary_MouseClick(object sender, MouseEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            DataGridView.HitTestInfo hitTestInfo = dgv.HitTest(e.X, e.Y);
            if (hitTestInfo.Type == DataGridViewHitTestType.RowHeader)
            {
                dgv.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
                dgv.EndEdit();
            }
        }

        /// <summary>
        /// Entering any cell switches to edit on enter, so moving into ACT CLQTY opens its editor
        /// at once.
        /// </summary>
        private void gvsalessummary_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            dgv.EditMode = DataGridViewEditMode.EditOnEnter;
        }

        /// <summary>
        /// Recomputes DIFF as ClQty minus ActClQty. Example: ClQty 10 with an actual count of 7
        /// gives 3; an actual count of 12 gives -2.
        /// </summary>
        private void gvsalessummary_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only ACT CLQTY: Mono raises CellValueChanged again when DIFF is set, even to the same value.
            if (e.RowIndex > -1 && e.ColumnIndex == 14)
            {
                // A cleared ACT CLQTY counts as 0.
                if (string.IsNullOrEmpty(Convert.ToString(gvsalessummary.Rows[e.RowIndex].Cells[14].Value)))
                {
                    // Writing 0 raises this handler again for the same cell, which computes DIFF
                    // from 0 before this call continues and computes it again.
                    gvsalessummary.Rows[e.RowIndex].Cells[14].Value = 0;
                }
                int clqty = Convert.ToInt32(gvsalessummary.Rows[e.RowIndex].Cells[9].Value.ToString());
                int ActClQty = Convert.ToInt32(gvsalessummary.Rows[e.RowIndex].Cells[14].Value.ToString());

                int diffqty = clqty - ActClQty;

                gvsalessummary.Rows[e.RowIndex].Cells[15].Value = diffqty;

            }

        }

        /// <summary>
        /// Saves a new audit only while the audit number box is empty, so an audit loaded by number
        /// is not saved again from here. The user's SFlag for this form must be 1 and the user must
        /// confirm before any row is written.
        /// </summary>
        private void btsave_Click(object sender, EventArgs e)
        {
            try
            {
                int sflag = 0;
                int count = 0;
                if (string.IsNullOrEmpty(txtauditno.Text))
                {
                    Cursor.Current = Cursors.WaitCursor;
                    SqlDataReader qrymst1 = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and UCode=" + module.Usercode + " and FDesc='" + this.Name + "' ");
                    while (qrymst1.Read())
                    {
                        // With several rows the last one read decides sflag; with none it stays 0
                        // and nothing is saved.
                        sflag = Convert.ToInt32(qrymst1["SFlag"].ToString());
                    }
                    qrymst1.Close();

                    if (sflag == 1)
                    {
                        DialogResult result = MessageBox.Show("Do you want to save audit", "JE Plus", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (result == DialogResult.Yes)
                        {
                            using (SqlConnection con = new SqlConnection(module.ConnectionString))
                            {
                                con.Open();
                                // One transaction: an audit is saved whole or not at all.
                                SqlTransaction tran = con.BeginTransaction();

                                // The number continues from the highest stored AuditNo, and a
                                // result of 0 starts at 1001. Example: a highest number of 1005
                                // gives 1006.
                                int auditno = Convert.ToInt32(module.GetMaxID("BranchItemAudit", "AuditNo"));
                                if (auditno == 0)
                                {
                                    auditno = 1001;
                                }
                                else
                                {
                                    auditno = auditno + 1;
                                }
                                // The number is shown before the rows are written; if writing
                                // fails the catch clears it so a later save can run again.
                                txtauditno.Text = auditno.ToString();


                                for (int j = 0; j < gvsalessummary.Rows.Count; j++)
                                {
                                    // The TOTAL row has an empty item code, so it is never saved.
                                    if (!string.IsNullOrEmpty(gvsalessummary.Rows[j].Cells[0].Value.ToString()))
                                    {
                                        // A row is written only when its actual or difference
                                        // quantity is not 0. Example: ClQty 5 with actual 0
                                        // entered gives DIFF 5 and is saved; a row never edited
                                        // stays at 0 and 0 and is skipped.
                                        if (Convert.ToInt32(gvsalessummary.Rows[j].Cells[14].Value.ToString()) != 0 || Convert.ToInt32(gvsalessummary.Rows[j].Cells[15].Value.ToString()) != 0)
                                        {
                                            using (SqlCommand cmd = new SqlCommand("INSERT INTO BranchItemAudit(Dtfrom,Dtto,AuditNo,AuditDate,Itemc,mDay,Clqty,Saleqty,SaleVal,ActQty,DiffQty)VALUES(@Dtfrom,@Dtto,@AuditNo,@AuditDate,@Itemc,@mDay,@Clqty,@Saleqty,@SaleVal,@ActQty,@DiffQty);SELECT SCOPE_IDENTITY();", con, tran))
                                            {
                                                cmd.Parameters.AddWithValue("@Dtfrom", DateTime.Parse(dtfrom.Text).ToString("yyyy-MM-dd"));
                                                cmd.Parameters.AddWithValue("@Dtto", DateTime.Parse(dtto.Text).ToString("yyyy-MM-dd"));
                                                cmd.Parameters.AddWithValue("@AuditNo", txtauditno.Text);
                                                cmd.Parameters.AddWithValue("@AuditDate", DateTime.Parse(txtauditdt.Text).ToString("yyyy-MM-dd"));
                                                cmd.Parameters.AddWithValue("@Itemc", gvsalessummary.Rows[j].Cells[0].Value.ToString());
                                                cmd.Parameters.AddWithValue("@mDay", gvsalessummary.Rows[j].Cells[13].Value.ToString());
                                                cmd.Parameters.AddWithValue("@Clqty", gvsalessummary.Rows[j].Cells[9].Value.ToString());
                                                cmd.Parameters.AddWithValue("@Saleqty", gvsalessummary.Rows[j].Cells[10].Value.ToString());
                                                cmd.Parameters.AddWithValue("@SaleVal", gvsalessummary.Rows[j].Cells[11].Value.ToString());
                                                cmd.Parameters.AddWithValue("@ActQty", gvsalessummary.Rows[j].Cells[14].Value.ToString());
                                                cmd.Parameters.AddWithValue("@DiffQty", gvsalessummary.Rows[j].Cells[15].Value.ToString());

                                                cmd.ExecuteNonQuery();
                                            }


                                        }
                                    }
                                }

                            
                                // The commit runs only after every row was inserted; an exception
                                // before it skips the commit, so none of the audit's rows are
                                // applied.
                                tran.Commit();
                                con.Close();
                            }

                            MessageBox.Show(txtauditno.Text + "Generated and Saved", "JE Plus", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        }

                    }
                    
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "JE Plus", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtauditno.Text = "";
            }
        }

        /// <summary>
        /// Pressing Enter in the audit number box loads that saved audit: its dates go into the
        /// pickers and its rows are shown through geteditdata. Text that is not a number becomes 0
        /// for the header query.
        /// </summary>
        private void txtauditno_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Return)
            {
                // Clearing the find box first keeps the old row filter from carrying over.
                txtfind1.Text = "";
                if (!string.IsNullOrEmpty(txtauditno.Text))
                {
                    int auditno;
                    int.TryParse(txtauditno.Text, out auditno);
                    SqlDataReader drr = module.Rquery("Select * from branchitemaudit Where AuditNo=" + auditno.ToString());
                    // Each header row sets the three dates, so the last one read wins; with no
                    // rows the pickers keep their values.
                    while(drr.Read() )
                    {
                        txtauditdt.Text = DateTime.Parse(drr["AuditDate"].ToString()).ToShortDateString();
                        dtfrom.Text = DateTime.Parse(drr["Dtfrom"].ToString()).ToShortDateString();
                        dtto.Text = DateTime.Parse(drr["Dtto"].ToString()).ToShortDateString();
                    }
                    drr.Close();

                    // A new table replaces the one the grid was bound to before loadsummary
                    // rebuilds its columns.
                    dtsummary = new DataTable();
                    geteditdata();

                    

                }

            }
        }

        /// <summary>
        /// Fills dtsummary from proc_getbranchitemaudit for the number in the audit box, taking the
        /// actual and difference quantities from the saved audit instead of 0, and adds the same
        /// TOTAL row as loaddata.
        /// </summary>
        private void geteditdata()
        {

            try
            {
                loadsummary();
                int tqty = 0;
                decimal tsaleval = 0;
               

                condition = module.GetData("FilterSetup", "FilterDesc", "where FDesc='" + this.Name + "' and UCode=" + module.Usercode);
                
                Cursor.Current = Cursors.WaitCursor;
                SqlCommand cmd = null;
                SqlConnection con = new SqlConnection(module.ConnectionString);

                con.Open();
                cmd = new SqlCommand("proc_getbranchitemaudit", con);
                // The box text goes into an Int parameter, so text that is not a number fails at
                // execution and ends in the error message.
                cmd.Parameters.Add("@auditno", SqlDbType.Int).Value = txtauditno.Text;
                cmd.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                DataSet dsss = new DataSet();
                da.Fill(dsss);
                dtsummary2 = dsss.Tables[0];
                da.Dispose(); con.Close();

                for (int i = 0; i < dtsummary2.Rows.Count; i++)
                {
                    string itemc = dtsummary2.Rows[i]["Itemc"].ToString();
                    string barcode = dtsummary2.Rows[i]["barcode"].ToString();
                    string itname = dtsummary2.Rows[i]["ItName"].ToString();
                    string company = dtsummary2.Rows[i]["Compname"].ToString();                  
                    string Location = dtsummary2.Rows[i]["Location"].ToString();
                    string Pack = dtsummary2.Rows[i]["Pack"].ToString();
                    decimal mrp = decimal.Parse(dtsummary2.Rows[i]["mrp"].ToString());
                    string ChainUnit = dtsummary2.Rows[i]["chainunit"].ToString();
                    string CatName = dtsummary2.Rows[i]["CatName"].ToString();
                    int Clqty = Convert.ToInt32(dtsummary2.Rows[i]["Clqty"].ToString());
                    int Saleqty = Convert.ToInt32(dtsummary2.Rows[i]["Saleqty"].ToString());
                    decimal SaleVal = decimal.Parse(dtsummary2.Rows[i]["SaleVal"].ToString());
                    string BranchName = dtsummary2.Rows[i]["BranchName"].ToString();
                    string mDay = dtsummary2.Rows[i]["mDay"].ToString();
                    int Actqty = Convert.ToInt32(dtsummary2.Rows[i]["Actqty"].ToString());
                    int Diffqty = Convert.ToInt32(dtsummary2.Rows[i]["Diffqty"].ToString());

                    tqty = tqty + Saleqty;
                    tsaleval = tsaleval + SaleVal;
                    // Values follow loadsummary's column order, with the stored actual and
                    // difference quantities in the last two places.
                    dtsummary.Rows.Add(itemc, barcode, itname, company, Pack, mrp, ChainUnit, CatName, Location, Clqty, Saleqty, SaleVal, BranchName, mDay, Actqty, Diffqty);

                    if (i == dtsummary2.Rows.Count - 1)
                    {
                        dtsummary.Rows.Add("", "", "", "", "", 0, "", "", "TOTAL", 0, tqty, tsaleval, "", "", 0, 0);
                    }
                }

                gvsalessummary.DataSource = dtsummary;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "JE Plus", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtcount_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Filters the category list by name, doubling quotes so the filter literal stays valid:
        /// typing a'b gives Name LIKE '%a''b%'.
        /// </summary>
        private void txtitemcategory_TextChanged(object sender, EventArgs e)
        {
            (gvitemcategory.DataSource as DataTable).DefaultView.RowFilter = string.Format("Name LIKE '%{0}%'", txtitemcategory.Text.Replace("'", "''"));
        }

        /// <summary>
        /// Filters the location list the same way by location name.
        /// </summary>
        private void txtlocation_TextChanged(object sender, EventArgs e)
        {
            (gvlocation.DataSource as DataTable).DefaultView.RowFilter = string.Format("Location LIKE '%{0}%'", txtlocation.Text.Replace("'", "''"));
        }

        /// <summary>
        /// Remembers the cell's value as editing starts, for the comparison in CellEndEdit.
        /// </summary>
        private void gvsalessummary_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Store current cell value
            previousValue = gvsalessummary[e.ColumnIndex, e.RowIndex].Value;
        }

        /// <summary>
        /// Marks an edited cell dark orange with white text when its value object is not the one
        /// remembered when the edit began.
        /// </summary>
        private void gvsalessummary_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Get current cell value
            if (gvsalessummary[e.ColumnIndex, e.RowIndex].Value != previousValue)
            {
                
                    // Set back color if value changed
                 gvsalessummary[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.DarkOrange;
                gvsalessummary[e.ColumnIndex, e.RowIndex].Style.ForeColor = Color.White;
                
            }
        }
    }
}
