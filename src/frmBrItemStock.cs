/*
 * Shows per-branch item stock in a grid filled by the stored procedure proc_getbranchstock, which
 * receives a filter condition string saved for the current user and form name in FilterSetup. A
 * filter panel lists branches and item categories with tick boxes, pre-ticked from that user's
 * FilterSummary rows. Its Search button rewrites those rows, builds "in (...)" clauses from the
 * ticked codes, saves them as the condition and reloads the grid. A find box narrows the loaded
 * rows in memory through the DataView RowFilter. Export writes the current view to Excel only when
 * the user's PFlag is 1.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Threading;

namespace QUADANIA
{
    public class frmBrItemStock : Form
    {
        /// <summary>
        /// Holds the stock rows shown in gvsalessummary; loaddata replaces it with the first table
        /// the procedure returns on every load.
        /// </summary>
        DataTable dtsummary = new DataTable();
        DataTable dtsummary2 = new DataTable();
        /// <summary>
        /// Saved filter text read from FilterSetup by loaddata; btsearch21_Click declares its own
        /// local of the same name, so this field changes only when loaddata reads the condition
        /// back.
        /// </summary>
        String condition = "";
        /// <summary>
        /// Floated over the tick column's header of gvitemcategory so one click ticks or unticks
        /// every category row.
        /// </summary>
        CheckBox itemcategoryheaderCheckBox = new CheckBox();
        /// <summary>
        /// Same role as itemcategoryheaderCheckBox, for gvBranch.
        /// </summary>
        CheckBox branchheaderCheckBox = new CheckBox();
        /// <summary>
        /// Bound to gvitemcategory with columns Code, AAdd (tick) and Name; dtitemcat2 receives the
        /// raw query result it is built from.
        /// </summary>
        DataTable dtitemcat = new DataTable();
        DataTable dtitemcat2 = new DataTable();
        /// <summary>
        /// Bound to gvBranch with columns BranchCode, AAdd and Name; dtbranch2 receives the raw
        /// query result.
        /// </summary>
        DataTable dtbranch = new DataTable();
        DataTable dtbranch2 = new DataTable();
        public frmBrItemStock()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Empties dtsummary, gives it a fixed layout, binds it to gvsalessummary and sets headers
        /// and widths by column position.
        /// </summary>
        private void loadsummary()
        {
            dtsummary.Rows.Clear();
            dtsummary.Columns.Clear();
            // Columns were cleared just above, so this block runs on every call.
            if (dtsummary.Columns.Count == 0)
            {
                dtsummary.Columns.Add("Itemc", typeof(String));
                dtsummary.Columns.Add("barcode", typeof(String));
                dtsummary.Columns.Add("ItName", typeof(String));
                dtsummary.Columns.Add("Compname", typeof(String));
                dtsummary.Columns.Add("Pack", typeof(String));
                dtsummary.Columns.Add("Mrp", typeof(decimal));
                dtsummary.Columns.Add("CatName", typeof(String));
                dtsummary.Columns.Add("ClQty", typeof(int));
                dtsummary.Columns.Add("SaleQty", typeof(int));
                dtsummary.Columns.Add("SaleVal", typeof(decimal));
                dtsummary.Columns.Add("BranchName", typeof(String));
            }
            gvsalessummary.DataSource = dtsummary;
            DataGridViewColumn Code = gvsalessummary.Columns[0];
            Code.HeaderText = "ITEM CODE";
            Code.Width = 50;
            DataGridViewColumn barcode = gvsalessummary.Columns[1];
            barcode.HeaderText = "BARCODE";
            barcode.Width = 60;
            DataGridViewColumn Name = gvsalessummary.Columns[2];
            Name.HeaderText = "ITEM NAME";
            Name.Width = 120;
            DataGridViewColumn compname = gvsalessummary.Columns[3];
            compname.HeaderText = "COMPANY NAME";
            compname.Width = 120;
            DataGridViewColumn Pack = gvsalessummary.Columns[4];
            Pack.HeaderText = "PACK";
            Pack.Width = 80;
            DataGridViewColumn Mrp = gvsalessummary.Columns[5];
            Mrp.HeaderText = "MRP";
            Mrp.Width = 60;
            DataGridViewColumn clunit = gvsalessummary.Columns[6];
            clunit.Width = 60;
            clunit.HeaderText = "CHAIN UNIT";
            DataGridViewColumn cat = gvsalessummary.Columns[7];
            cat.Width = 100;
            cat.HeaderText = "CATEGORY";
            DataGridViewColumn Location = gvsalessummary.Columns[8];
            Location.Width = 70;
            Location.HeaderText = "LOCATION";
            DataGridViewColumn clqty = gvsalessummary.Columns[9];
            clqty.Width = 50;
            clqty.HeaderText = "CLQTY";
            DataGridViewColumn SaleQty = gvsalessummary.Columns[10];
            SaleQty.Width = 50;
            SaleQty.HeaderText = "SALE QTY";
            DataGridViewColumn SaleVal = gvsalessummary.Columns[11];
            SaleVal.Width = 60;
            SaleVal.HeaderText = "SALE VAL";
            DataGridViewColumn BranchName = gvsalessummary.Columns[12];
            BranchName.Width = 100;
            BranchName.HeaderText = "BRANCH NAME";
        }

        /// <summary>
        /// Clears old rows but keeps the columns after the first call, binds dtbranch, hides the
        /// code column and makes the name read-only so only the tick column can be edited. It then
        /// places the header check box and hooks the click handlers.
        /// </summary>
        private void loadbranchtable()
        {
            dtbranch.Rows.Clear();
            if (dtbranch.Columns.Count == 0)
            {
                dtbranch.Columns.Add("BranchCode", typeof(String));
                dtbranch.Columns.Add("AAdd", typeof(bool));
                dtbranch.Columns.Add("Name", typeof(String));
            }
            gvBranch.DataSource = dtbranch;
            DataGridViewColumn code = gvBranch.Columns[0];
            code.HeaderText = "ID";
            code.Width = 20;
            code.Visible = false;
            DataGridViewColumn aadd = gvBranch.Columns[1];
            aadd.HeaderText = "";
            aadd.Width = 20;
            DataGridViewColumn name = gvBranch.Columns[2];
            name.HeaderText = "NAME";
            name.Width = 200;
            name.ReadOnly = true;
            // Row index -1 addresses the column header row; the check box is offset 5 right and 3
            // down from that cell's corner.
            Point headerCellLocation = this.gvBranch.GetCellDisplayRectangle(0, -1, true).Location;
            branchheaderCheckBox.Location = new Point(headerCellLocation.X + 5, headerCellLocation.Y + 3);
            branchheaderCheckBox.BackColor = Color.White;
            branchheaderCheckBox.Size = new Size(18, 18);
            // Each call subscribes these handlers again, so after two calls one click runs each
            // handler twice; both handlers only set values from current state, so the end result
            // is the same.
            branchheaderCheckBox.Click += new EventHandler(branchHeaderCheckBox_Clicked);
            gvBranch.Controls.Add(branchheaderCheckBox);
            gvBranch.CellContentClick += new DataGridViewCellEventHandler(branchlist_CellClick);
        }
        /// <summary>
        /// Copies the header box's state into every row's AAdd cell; the BeginEdit and EndEdit pair
        /// commits the new values so later reads of Cell.Value see them.
        /// </summary>
        private void branchHeaderCheckBox_Clicked(Object sender, EventArgs e)
        {
            gvBranch.BeginEdit(true);
            foreach (DataGridViewRow row in gvBranch.Rows)
            {
                DataGridViewCheckBoxCell checkbox = (row.Cells["AAdd"] as DataGridViewCheckBoxCell);
                checkbox.Value = branchheaderCheckBox.Checked;
            }
            gvBranch.EndEdit();
        }
        /// <summary>
        /// Keeps the header box in step with the rows: it ends up ticked only when every row is
        /// ticked.
        /// </summary>
        private void branchlist_CellClick(Object sender, DataGridViewCellEventArgs e)
        {
            // Skips header clicks (row -1) and reacts only to column 1, the AAdd tick column.
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == 1)
                {
                    Boolean checkheader = true;
                    foreach (DataGridViewRow datagridrow in gvBranch.Rows)
                    {
                        // EditedFormattedValue is read because the clicked cell's new state is not
                        // yet committed to Value. With three rows, two ticked, clicking the third
                        // makes all three true and the header ticked. With no rows the loop never
                        // runs and the header becomes ticked.
                        if (!Convert.ToBoolean(datagridrow.Cells["AAdd"].EditedFormattedValue))
                        {
                            checkheader = false;
                            break;
                        }
                    }
                    branchheaderCheckBox.Checked = checkheader;
                }
            }
        }
        /// <summary>
        /// Fills the branch list in name order, ticking each branch that already has a
        /// FilterSummary row for this user, this form and IDesc 'BRANCH'.
        /// </summary>
        private void getbranchlist()
        {
            loadbranchtable();
            // The left outer join keeps every branch; isnull turns a missing match into 0, which
            // the loop below reads as not ticked.
            dtbranch2 = module.Query("Select BranchCode,Name,isnull(id,0) as ID from BranchMaster left outer join FilterSummary on BranchMaster.BranchCode = filtersummary.ID and FilterSummary.Ucode=" + module.Usercode.ToString() + " and FilterSummary.FDesc='"+this.Name+"' and FilterSummary.IDesc='BRANCH' order by Name");
            if (dtbranch2.Rows.Count > 0)
            {
                for (Int32 i = 0; i < dtbranch2.Rows.Count; i++)
                {
                    String id = dtbranch2.Rows[i]["ID"].ToString();
                    Boolean addr;
                    // ID here is the matched FilterSummary.ID, compared as text against "0".
                    if (id != "0")
                    {
                        addr = true;
                    }
                    else
                    {
                        addr = false;
                    }
                    dtbranch.Rows.Add(
                        dtbranch2.Rows[i]["BranchCode"].ToString(),
                        addr,
                        dtbranch2.Rows[i]["Name"].ToString()
                          );
                }
                gvBranch.DataSource = dtbranch;
            }
        }

        /// <summary>
        /// Category counterpart of loadbranchtable, with the same layout, header check box and
        /// repeated handler subscription on each call.
        /// </summary>
        private void loaditemcategory()
        {
            dtitemcat.Rows.Clear();
            if (dtitemcat.Columns.Count == 0)
            {
                dtitemcat.Columns.Add("Code", typeof(String));
                dtitemcat.Columns.Add("AAdd", typeof(bool));
                dtitemcat.Columns.Add("Name", typeof(String));
            }
            gvitemcategory.DataSource = dtitemcat;
            DataGridViewColumn code = gvitemcategory.Columns[0];
            code.HeaderText = "ID";
            code.Width = 20;
            code.Visible = false;
            DataGridViewColumn aadd = gvitemcategory.Columns[1];
            aadd.HeaderText = "";
            aadd.Width = 20;
            DataGridViewColumn name = gvitemcategory.Columns[2];
            name.HeaderText = "NAME";
            name.Width = 200;
            name.ReadOnly = true;
            Point headerCellLocation = this.gvitemcategory.GetCellDisplayRectangle(0, -1, true).Location;
            itemcategoryheaderCheckBox.Location = new Point(headerCellLocation.X + 5, headerCellLocation.Y + 3);
            itemcategoryheaderCheckBox.BackColor = Color.White;
            itemcategoryheaderCheckBox.Size = new Size(18, 18);
            itemcategoryheaderCheckBox.Click += new EventHandler(itemcategoryheaderCheckBox_Clicked);
            gvitemcategory.Controls.Add(itemcategoryheaderCheckBox);
            gvitemcategory.CellContentClick += new DataGridViewCellEventHandler(gvitemcategory_CellClick);
        }
        private void itemcategoryheaderCheckBox_Clicked(Object sender, EventArgs e)
        {
            gvitemcategory.BeginEdit(true);
            foreach (DataGridViewRow row in gvitemcategory.Rows)
            {
                DataGridViewCheckBoxCell checkbox = (row.Cells["AAdd"] as DataGridViewCheckBoxCell);
                checkbox.Value = itemcategoryheaderCheckBox.Checked;
            }
            gvitemcategory.EndEdit();
        }
        private void gvitemcategory_CellClick(Object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == 1)
                {
                    Boolean checkheader = true;
                    foreach (DataGridViewRow datagridrow in gvitemcategory.Rows)
                    {
                        if (!Convert.ToBoolean(datagridrow.Cells["AAdd"].EditedFormattedValue))
                        {
                            checkheader = false;
                            break;
                        }
                    }
                    itemcategoryheaderCheckBox.Checked = checkheader;
                }
            }
        }
        /// <summary>
        /// Fills the category list from AdminMaster rows with slcd 'IC', ticking those saved in
        /// FilterSummary with IDesc 'ITEM CATEGORY'.
        /// </summary>
        private void getitemcategorylist()
        {
            loaditemcategory();
            dtitemcat2 = module.Query("Select Code,Name,isnull(id,0) as ID from AdminMaster left outer join FilterSummary on AdminMaster.code = filtersummary.ID and FilterSummary.Ucode=" + module.Usercode.ToString() + " and FilterSummary.FDesc='"+this.Name+"' and FilterSummary.IDesc='ITEM CATEGORY' Where slcd='IC' order by Name");
            if (dtitemcat2.Rows.Count > 0)
            {
                for (Int32 i = 0; i < dtitemcat2.Rows.Count; i++)
                {
                    // Unlike the branch list, the ID is parsed as an integer; Convert.ToInt32
                    // throws FormatException if the joined ID text is not numeric, and only values
                    // above 0 count as ticked.
                    int id = Convert.ToInt32(dtitemcat2.Rows[i]["ID"].ToString());
                    Boolean addr;
                    if (id > 0)
                    {
                        addr = true;
                    }
                    else
                    {
                        addr = false;
                    }
                    dtitemcat.Rows.Add(
                        dtitemcat2.Rows[i]["Code"].ToString(),
                        addr,
                        dtitemcat2.Rows[i]["Name"].ToString()
                          );
                }
                gvitemcategory.DataSource = dtitemcat;
            }
        }

        /// <summary>
        /// loaddata runs before the two lists, so the grid already shows the saved condition when
        /// the filter panel is first filled.
        /// </summary>
        private void frmBrItemStock_Load(object sender, EventArgs e)
        {
            this.ControlBox = false;
            loaddata();
            getbranchlist();
            getitemcategorylist();
            grMain.Focus();
        }

        /// <summary>
        /// Any restore to Normal is turned straight back into Maximized, so the form can only be
        /// shown maximized or minimized.
        /// </summary>
        private void frmBrItemStock_Resize(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                this.WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Emptying txtfind1 fires txtfind1_TextChanged on the current table. The data and the
        /// category list are then reloaded, but the branch list is not.
        /// </summary>
        private void btserach_Click(object sender, EventArgs e)
        {
            txtfind1.Text = "";
            loaddata();
            getitemcategorylist();
        }

        /// <summary>
        /// Close is followed by an explicit Dispose of the form.
        /// </summary>
        private void btcancel_Click(object sender, EventArgs e)
        {
            Close();
            this.Dispose();
        }

        /// <summary>
        /// Looks up the user's permission row for this form name and exports the grid only when
        /// PFlag is 1.
        /// </summary>
        private void btexport_Click(object sender, EventArgs e)
        {
            int exportflag = 0;
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            SqlDataReader dr = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "' ");
            // If several rows match, the last one read wins; with no rows exportflag stays 0 and
            // the user is refused.
            while (dr.Read())
            {
                exportflag = Convert.ToInt32(dr["PFlag"].ToString());
            }
            dr.Close();
            if (exportflag == 1)
            {
                DataSet ds = new DataSet();
                // DefaultView.ToTable copies only the rows that pass the current find filter, in
                // view order, so the file matches what is on screen.
                DataTable dt = (gvsalessummary.DataSource as DataTable).DefaultView.ToTable();
                string filename = "BRITEMSUMMARY";
                // yyyyMMddHHmmss appends fourteen digits of the current local time, so each export
                // gets its own name.
                string excelfilename = filename + System.DateTime.Now.ToString("yyyyMMddHHmmss");
                ExcelOperations excel = new ExcelOperations();
                excel.exportsheet(dt, filename, excelfilename);
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE Plus", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Periodic refresh: timer1 has an interval of 180000 ms, three minutes.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                // The timer is stopped while loaddata runs, so a slow reload cannot be re-entered
                // by the next tick.
                timer1.Enabled = false;
                loaddata();
                timer1.Enabled = true;
                // loaddata binds a fresh table whose view has no filter, so the find text must be
                // applied again.
                if (!string.IsNullOrEmpty(txtfind1.Text))
                {
                    (gvsalessummary.DataSource as DataTable).DefaultView.RowFilter = string.Format("Code + Barcode + ItName + CatName + Compname  LIKE '%{0}%'", txtfind1.Text.Replace("'", "''"));
                }
            }
            catch (Exception)
            {
                // loaddata catches its own errors, so this path mainly covers a failure while
                // setting RowFilter; it reloads unfiltered and restarts the timer.
                loaddata();
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Reads the saved condition, runs proc_getbranchstock with it and rebinds gvsalessummary
        /// to the result. It then styles the first seven columns by position and refreshes the item
        /// count.
        /// </summary>
        private void loaddata()
        {
            try
            {
                int count = 0;
                decimal value;
                value = new decimal();
                condition = module.GetData("FilterSetup", "FilterDesc", "where FDesc='" + this.Name + "' and UCode=" + module.Usercode.ToString());
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                SqlCommand cmd = null;
                SqlConnection dbconn = new SqlConnection(module.ConnectionString);
                dbconn.Open();
                cmd = new SqlCommand("proc_getbranchstock", dbconn);
                // The condition goes in as a varchar parameter; an empty string is what Clear
                // Filter and an all-unticked Search store.
                cmd.Parameters.Add("@condition", SqlDbType.VarChar).Value = condition;
                cmd.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter dataadpt = new SqlDataAdapter();
                dataadpt.SelectCommand = cmd;
                DataSet ds = new DataSet();
                dataadpt.Fill(ds);
                dtsummary = ds.Tables[0];
                dataadpt.Dispose();
                dbconn.Close();
                gvsalessummary.DataSource = dtsummary;
                DataGridViewColumn Code = gvsalessummary.Columns[0];
                Code.HeaderText = "ITEM CODE";
                Code.Width = 50;
                DataGridViewColumn barcode = gvsalessummary.Columns[1];
                barcode.HeaderText = "BARCODE";
                barcode.Width = 60;
                DataGridViewColumn Name = gvsalessummary.Columns[2];
                Name.HeaderText = "ITEM NAME";
                Name.Width = 200;
                DataGridViewColumn compname = gvsalessummary.Columns[3];
                compname.HeaderText = "COMPANY NAME";
                compname.Width = 120;
                DataGridViewColumn Pack = gvsalessummary.Columns[4];
                Pack.HeaderText = "PACK";
                Pack.Width = 80;
                DataGridViewColumn Mrp = gvsalessummary.Columns[5];
                Mrp.HeaderText = "MRP";
                Mrp.Width = 60;
                DataGridViewColumn cat = gvsalessummary.Columns[6];
                cat.Width = 120;
                cat.HeaderText = "CATEGORY";
                // Columns from index 7 on are whatever further columns the procedure returns; each
                // is given a narrow width of 40.
                for (int i = 7; i < gvsalessummary.Columns.Count; i++)
                {
                    gvsalessummary.Columns[i].Width = 40;
                }
                // AllowUserToAddRows is false, so Rows.Count is the number of loaded rows with no
                // blank new-row line.
                txtcount.Text = gvsalessummary.Rows.Count.ToString();
            }
            catch (Exception ex)
            {
                // Any failure in the query or in column setup is shown as the full exception text
                // rather than rethrown.
                MessageBox.Show(ex.ToString(), "JE Plus", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Filters in memory on the joined text of five columns containing the typed text. Quotes
        /// are doubled to keep the expression literal valid, so O'NE becomes LIKE '%O''NE%'; empty
        /// text becomes '%%'.
        /// </summary>
        private void txtfind1_TextChanged(object sender, EventArgs e)
        {
            (gvsalessummary.DataSource as DataTable).DefaultView.RowFilter = string.Format("Code + Barcode + ItName + CatName + Compname  LIKE '%{0}%'", txtfind1.Text.Replace("'", "''"));
        }

        /// <summary>
        /// Wipes the saved condition and this form's FilterSummary rows, then reloads the grid and
        /// branch list. The category list keeps its ticks until it is next reloaded.
        /// </summary>
        private void btclear_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            module.NonQuery("Update FilterSetup Set FilterDesc='' Where UCode=" + module.Usercode.ToString()+ " and FDesc='"+this.Name+"'");
            module.NonQuery("Delete from FilterSummary Where UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "'");
            loaddata();
            getbranchlist();
        }

        /// <summary>
        /// KeyPreview is on, so these shortcuts work whichever control has focus: Ctrl+E exports,
        /// Alt+C closes and Ctrl+F reloads.
        /// </summary>
        private void frmBrItemStock_KeyDown(object sender, KeyEventArgs e)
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
        /// Clears the selection after every rebind so no row starts out highlighted.
        /// </summary>
        private void gvsalessummary_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            gvsalessummary.ClearSelection();
        }

        /// <summary>
        /// Colours the last column white on green and shows numbers with thousands separators and
        /// no decimals.
        /// </summary>
        private void gvsalessummary_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == gvsalessummary.ColumnCount - 1)
            {
                e.CellStyle.BackColor = System.Drawing.Color.Green;
                e.CellStyle.ForeColor = System.Drawing.Color.White;
            }
            if (e.RowIndex > -1)
            {
                // Column 5 and every column after 7 are treated as numeric; columns 6 and 7 keep
                // their raw text.
                if (e.ColumnIndex == 5 || e.ColumnIndex > 7)
                {
                    if (!string.IsNullOrEmpty(e.Value.ToString()))
                    {
                        double d = double.Parse(e.Value.ToString());
                        string k = d.ToString("N2");
                        // N2 rounds to two decimals, and cutting three characters drops the
                        // separator and both decimals. For example, 12345.678 becomes "12,345.68"
                        // and then "12,345", and 0.999 becomes "1.00" and then "1". This assumes a
                        // one-character decimal separator.
                        e.Value = k.Substring(0, k.Length - 3);
                    }

                }
            }
        }

        private void btsearchclose_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the filter panel and re-hides the code columns, which stay in the grids because
        /// btsearch21_Click reads them.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            grsearch1.Visible = true;
            gvBranch.Columns[0].Visible = false;
            gvitemcategory.Columns[0].Visible = false;
        }

        /// <summary>
        /// Hides the panel without saving; ticks made there stay in the grids until the lists are
        /// reloaded.
        /// </summary>
        private void btsearchclose_Click_1(object sender, EventArgs e)
        {
            grsearch1.Visible = false;
        }

        /// <summary>
        /// Order matters. Old FilterSummary rows are deleted first, then each ticked branch and
        /// category is inserted again, so the saved ticks always match the grids. The condition is
        /// built from the same ticks, saved and the grid reloaded.
        /// </summary>
        private void btsearch21_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            this.grsearch1.Visible = false;
            string branchlist = "";
            string condition = "";
            string itemcategorylist = "";
            module.NonQuery("Delete from FilterSummary Where UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "'");
            foreach (DataGridViewRow row in gvBranch.Rows)
            {
                // Cell.Value is read rather than EditedFormattedValue, so a tick still being
                // edited in its cell is not counted.
                bool value = Convert.ToBoolean(row.Cells["AAdd"].Value);
                if (value)
                {
                    if (string.IsNullOrEmpty(branchlist))
                    {
                        // Codes are quoted one by one, so branches B1 and B2 give 'B1','B2'.
                        branchlist = sqlliteral(row.Cells["branchcode"].Value.ToString());
                    }
                    else
                    {
                        branchlist = branchlist + "," + sqlliteral(row.Cells["branchcode"].Value.ToString());
                    }
                }
            }
            foreach (DataGridViewRow row in gvBranch.Rows)
            {
                bool value = Convert.ToBoolean(row.Cells["AAdd"].Value);
                if (value)
                {
                    module.NonQuery("Insert into FilterSummary (UCode,FDesc,ID,IDesc) values (" + module.Usercode.ToString() + ",'" + this.Name + "','" + row.Cells["branchcode"].Value.ToString().Replace("'", "''") + "','BRANCH')");
                }
            }
            foreach (DataGridViewRow row in gvitemcategory.Rows)
            {
                bool value = Convert.ToBoolean(row.Cells["AAdd"].Value);
                if (value)
                {
                    if (string.IsNullOrEmpty(itemcategorylist))
                    {
                        itemcategorylist = sqlliteral(row.Cells["code"].Value.ToString());
                    }
                    else
                    {
                        itemcategorylist = itemcategorylist + "," + sqlliteral(row.Cells["code"].Value.ToString());
                    }
                }
            }
            foreach (DataGridViewRow row in gvitemcategory.Rows)
            {
                bool value = Convert.ToBoolean(row.Cells["AAdd"].Value);
                if (value)
                {
                    module.NonQuery("Insert into FilterSummary (UCode,FDesc,ID,IDesc) values (" + module.Usercode.ToString() + ",'" + this.Name + "','" + row.Cells["code"].Value.ToString().Replace("'", "''") + "','ITEM CATEGORY')");
                }
            }
            // A list with nothing ticked adds no clause. If both lists are empty, the saved
            // condition is blanked, as Clear Filter does, and the grid is reloaded unfiltered.
            if (!string.IsNullOrEmpty(branchlist))
            {
                // Each clause starts with " and ". With branches B1 and B2 and category 7 ticked,
                // the result is " and BranchItem. mDay in ('B1','B2') and AdminItem.ItemCat in
                // ('7')".
                condition = " and BranchItem. mDay in (" + branchlist + ")";
            }
            if (!string.IsNullOrEmpty(itemcategorylist))
            {
                condition = condition + " and AdminItem.ItemCat in (" + itemcategorylist + ")";
            }
            if (!string.IsNullOrEmpty(condition.Trim()))
            {
                // CheckData decides whether this user and form already have a FilterSetup row to
                // update or need a new one.
                if (!module.CheckData("FilterSetup", "FID", "Where FDesc='"+this.Name+"' and UCode=" + module.Usercode.ToString()))
                {
                    // The condition is passed as @filterdesc, so the quotes inside it need no more
                    // escaping in this statement.
                    savefiltercondition("Insert into FilterSetup (UCode,FDesc,FilterDesc) values (" + module.Usercode.ToString() + ",'" + this.Name + "',@filterdesc)", condition);
                }
                else
                {
                    savefiltercondition("Update FilterSetup Set FilterDesc=@filterdesc Where UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "'", condition);
                }
                loaddata();
            }
            else
            {
                module.NonQuery("Update FilterSetup Set FilterDesc='' Where UCode=" + module.Usercode.ToString()+ " and FDesc='"+this.Name+"'");
                loaddata();
            }
        }

        /// <summary>
        /// Wraps a value in single quotes and doubles any quote inside it, so O'K becomes 'O''K'.
        /// </summary>
        private static string sqlliteral(string value)
        {
            return "'" + value.Replace("'", "''") + "'";
        }

        private void savefiltercondition(string sql, string filterdesc)
        {
            using (SqlConnection dbconn = new SqlConnection(module.ConnectionString))
            using (SqlCommand cmd = new SqlCommand(sql, dbconn))
            {
                cmd.Parameters.Add("@filterdesc", SqlDbType.VarChar).Value = filterdesc;
                dbconn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Designer container that owns timer1, so disposing the form also disposes the timer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Components are released only on an explicit Dispose call, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and wires the events. The filter panel grsearch1 starts
        /// hidden, the stock grid is read-only, and the form name set here is the FDesc key used in
        /// every filter and permission query.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBrItemStock));
            this.grMain = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtcount = new System.Windows.Forms.TextBox();
            this.grsearch1 = new System.Windows.Forms.GroupBox();
            this.gvBranch = new System.Windows.Forms.DataGridView();
            this.label6 = new System.Windows.Forms.Label();
            this.gvitemcategory = new System.Windows.Forms.DataGridView();
            this.txtitemcategory = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.gvDivision1 = new System.Windows.Forms.DataGridView();
            this.txtdivision1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btsearch21 = new System.Windows.Forms.Button();
            this.txtcompany = new System.Windows.Forms.TextBox();
            this.btsearchclose = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btclear = new System.Windows.Forms.Button();
            this.txtfind1 = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gvsalessummary = new System.Windows.Forms.DataGridView();
            this.btexport = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label65 = new System.Windows.Forms.Label();
            this.btcancel = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.grMain.SuspendLayout();
            this.grsearch1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvBranch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvitemcategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDivision1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvsalessummary)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grMain
            // 
            this.grMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grMain.Controls.Add(this.label3);
            this.grMain.Controls.Add(this.txtcount);
            this.grMain.Controls.Add(this.grsearch1);
            this.grMain.Controls.Add(this.button1);
            this.grMain.Controls.Add(this.btclear);
            this.grMain.Controls.Add(this.txtfind1);
            this.grMain.Controls.Add(this.tableLayoutPanel1);
            this.grMain.Controls.Add(this.btexport);
            this.grMain.Controls.Add(this.panel2);
            this.grMain.Controls.Add(this.btcancel);
            this.grMain.Font = new System.Drawing.Font("Tahoma", 8F);
            this.grMain.Location = new System.Drawing.Point(190, 30);
            this.grMain.Name = "grMain";
            this.grMain.Size = new System.Drawing.Size(1107, 673);
            this.grMain.TabIndex = 6;
            this.grMain.TabStop = false;
            this.grMain.Text = " ";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(9, 646);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 13);
            this.label3.TabIndex = 549;
            this.label3.Text = "ITEM CNT : ";
            // 
            // txtcount
            // 
            this.txtcount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtcount.BackColor = System.Drawing.Color.White;
            this.txtcount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtcount.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtcount.ForeColor = System.Drawing.Color.Black;
            this.txtcount.Location = new System.Drawing.Point(83, 643);
            this.txtcount.MaxLength = 50;
            this.txtcount.Name = "txtcount";
            this.txtcount.ReadOnly = true;
            this.txtcount.Size = new System.Drawing.Size(90, 20);
            this.txtcount.TabIndex = 548;
            // 
            // grsearch1
            // 
            this.grsearch1.Controls.Add(this.gvBranch);
            this.grsearch1.Controls.Add(this.label6);
            this.grsearch1.Controls.Add(this.gvitemcategory);
            this.grsearch1.Controls.Add(this.txtitemcategory);
            this.grsearch1.Controls.Add(this.label5);
            this.grsearch1.Controls.Add(this.gvDivision1);
            this.grsearch1.Controls.Add(this.txtdivision1);
            this.grsearch1.Controls.Add(this.label1);
            this.grsearch1.Controls.Add(this.btsearch21);
            this.grsearch1.Controls.Add(this.txtcompany);
            this.grsearch1.Controls.Add(this.btsearchclose);
            this.grsearch1.Location = new System.Drawing.Point(541, 89);
            this.grsearch1.Name = "grsearch1";
            this.grsearch1.Size = new System.Drawing.Size(479, 494);
            this.grsearch1.TabIndex = 547;
            this.grsearch1.TabStop = false;
            this.grsearch1.Visible = false;
            // 
            // gvBranch
            // 
            this.gvBranch.AllowUserToAddRows = false;
            this.gvBranch.AllowUserToDeleteRows = false;
            this.gvBranch.AllowUserToResizeRows = false;
            this.gvBranch.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gvBranch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvBranch.GridColor = System.Drawing.Color.MediumSeaGreen;
            this.gvBranch.Location = new System.Drawing.Point(6, 31);
            this.gvBranch.MultiSelect = false;
            this.gvBranch.Name = "gvBranch";
            this.gvBranch.RowHeadersVisible = false;
            this.gvBranch.RowHeadersWidth = 20;
            this.gvBranch.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvBranch.Size = new System.Drawing.Size(230, 424);
            this.gvBranch.TabIndex = 551;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(239, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(147, 13);
            this.label6.TabIndex = 550;
            this.label6.Text = "SEARCH ITEM CATEGORY ";
            // 
            // gvitemcategory
            // 
            this.gvitemcategory.AllowUserToAddRows = false;
            this.gvitemcategory.AllowUserToDeleteRows = false;
            this.gvitemcategory.AllowUserToResizeRows = false;
            this.gvitemcategory.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gvitemcategory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvitemcategory.GridColor = System.Drawing.Color.MediumSeaGreen;
            this.gvitemcategory.Location = new System.Drawing.Point(242, 51);
            this.gvitemcategory.MultiSelect = false;
            this.gvitemcategory.Name = "gvitemcategory";
            this.gvitemcategory.RowHeadersVisible = false;
            this.gvitemcategory.RowHeadersWidth = 20;
            this.gvitemcategory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvitemcategory.Size = new System.Drawing.Size(230, 404);
            this.gvitemcategory.TabIndex = 549;
            // 
            // txtitemcategory
            // 
            this.txtitemcategory.BackColor = System.Drawing.Color.White;
            this.txtitemcategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtitemcategory.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtitemcategory.ForeColor = System.Drawing.Color.Black;
            this.txtitemcategory.Location = new System.Drawing.Point(242, 30);
            this.txtitemcategory.MaxLength = 50;
            this.txtitemcategory.Name = "txtitemcategory";
            this.txtitemcategory.Size = new System.Drawing.Size(230, 20);
            this.txtitemcategory.TabIndex = 548;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(996, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(106, 13);
            this.label5.TabIndex = 547;
            this.label5.Text = "SEARCH DIVISION";
            // 
            // gvDivision1
            // 
            this.gvDivision1.AllowUserToAddRows = false;
            this.gvDivision1.AllowUserToDeleteRows = false;
            this.gvDivision1.AllowUserToResizeRows = false;
            this.gvDivision1.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gvDivision1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvDivision1.GridColor = System.Drawing.Color.MediumSeaGreen;
            this.gvDivision1.Location = new System.Drawing.Point(938, 51);
            this.gvDivision1.MultiSelect = false;
            this.gvDivision1.Name = "gvDivision1";
            this.gvDivision1.RowHeadersVisible = false;
            this.gvDivision1.RowHeadersWidth = 20;
            this.gvDivision1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvDivision1.Size = new System.Drawing.Size(230, 402);
            this.gvDivision1.TabIndex = 546;
            // 
            // txtdivision1
            // 
            this.txtdivision1.BackColor = System.Drawing.Color.White;
            this.txtdivision1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtdivision1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtdivision1.ForeColor = System.Drawing.Color.Black;
            this.txtdivision1.Location = new System.Drawing.Point(938, 30);
            this.txtdivision1.MaxLength = 50;
            this.txtdivision1.Name = "txtdivision1";
            this.txtdivision1.Size = new System.Drawing.Size(230, 20);
            this.txtdivision1.TabIndex = 545;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(767, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(111, 13);
            this.label1.TabIndex = 541;
            this.label1.Text = "SEARCH COMPANY ";
            // 
            // btsearch21
            // 
            this.btsearch21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btsearch21.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btsearch21.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btsearch21.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btsearch21.ForeColor = System.Drawing.Color.White;
            this.btsearch21.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btsearch21.Location = new System.Drawing.Point(394, 457);
            this.btsearch21.Name = "btsearch21";
            this.btsearch21.Size = new System.Drawing.Size(80, 31);
            this.btsearch21.TabIndex = 528;
            this.btsearch21.Text = "Search";
            this.btsearch21.UseVisualStyleBackColor = false;
            this.btsearch21.Click += new System.EventHandler(this.btsearch21_Click);
            // 
            // txtcompany
            // 
            this.txtcompany.BackColor = System.Drawing.Color.White;
            this.txtcompany.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtcompany.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtcompany.ForeColor = System.Drawing.Color.Black;
            this.txtcompany.Location = new System.Drawing.Point(707, 29);
            this.txtcompany.MaxLength = 50;
            this.txtcompany.Name = "txtcompany";
            this.txtcompany.Size = new System.Drawing.Size(230, 20);
            this.txtcompany.TabIndex = 539;
            // 
            // btsearchclose
            // 
            this.btsearchclose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btsearchclose.BackColor = System.Drawing.Color.DodgerBlue;
            this.btsearchclose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btsearchclose.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btsearchclose.ForeColor = System.Drawing.Color.White;
            this.btsearchclose.Location = new System.Drawing.Point(450, 6);
            this.btsearchclose.Name = "btsearchclose";
            this.btsearchclose.Size = new System.Drawing.Size(23, 22);
            this.btsearchclose.TabIndex = 198;
            this.btsearchclose.Text = "X";
            this.btsearchclose.UseVisualStyleBackColor = false;
            this.btsearchclose.Click += new System.EventHandler(this.btsearchclose_Click_1);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.DarkSlateGray;
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button1.Location = new System.Drawing.Point(746, 34);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 31);
            this.button1.TabIndex = 546;
            this.button1.Text = "Set Filter";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btclear
            // 
            this.btclear.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btclear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btclear.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btclear.ForeColor = System.Drawing.Color.White;
            this.btclear.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btclear.Location = new System.Drawing.Point(832, 34);
            this.btclear.Name = "btclear";
            this.btclear.Size = new System.Drawing.Size(80, 31);
            this.btclear.TabIndex = 541;
            this.btclear.Text = "Clear Filter";
            this.btclear.UseVisualStyleBackColor = false;
            this.btclear.Click += new System.EventHandler(this.btclear_Click);
            // 
            // txtfind1
            // 
            this.txtfind1.BackColor = System.Drawing.Color.White;
            this.txtfind1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtfind1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtfind1.ForeColor = System.Drawing.Color.Black;
            this.txtfind1.Location = new System.Drawing.Point(541, 41);
            this.txtfind1.MaxLength = 50;
            this.txtfind1.Name = "txtfind1";
            this.txtfind1.Size = new System.Drawing.Size(199, 20);
            this.txtfind1.TabIndex = 536;
            this.txtfind1.TextChanged += new System.EventHandler(this.txtfind1_TextChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.gvsalessummary, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(9, 67);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 567F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1092, 567);
            this.tableLayoutPanel1.TabIndex = 529;
            // 
            // gvsalessummary
            // 
            this.gvsalessummary.AllowUserToAddRows = false;
            this.gvsalessummary.AllowUserToDeleteRows = false;
            this.gvsalessummary.AllowUserToResizeRows = false;
            this.gvsalessummary.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gvsalessummary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvsalessummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvsalessummary.GridColor = System.Drawing.Color.MediumSeaGreen;
            this.gvsalessummary.Location = new System.Drawing.Point(3, 3);
            this.gvsalessummary.MultiSelect = false;
            this.gvsalessummary.Name = "gvsalessummary";
            this.gvsalessummary.ReadOnly = true;
            this.gvsalessummary.RowHeadersVisible = false;
            this.gvsalessummary.RowHeadersWidth = 20;
            this.gvsalessummary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvsalessummary.Size = new System.Drawing.Size(1086, 561);
            this.gvsalessummary.TabIndex = 524;
            this.gvsalessummary.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gvsalessummary_CellFormatting);
            this.gvsalessummary.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.gvsalessummary_DataBindingComplete);
            // 
            // btexport
            // 
            this.btexport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btexport.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btexport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btexport.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btexport.ForeColor = System.Drawing.Color.White;
            this.btexport.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btexport.Location = new System.Drawing.Point(871, 637);
            this.btexport.Name = "btexport";
            this.btexport.Size = new System.Drawing.Size(141, 30);
            this.btexport.TabIndex = 528;
            this.btexport.Text = "EXPORT IN EXCEL";
            this.btexport.UseVisualStyleBackColor = false;
            this.btexport.Click += new System.EventHandler(this.btexport_Click);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.label65);
            this.panel2.Location = new System.Drawing.Point(1, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1106, 30);
            this.panel2.TabIndex = 520;
            // 
            // label65
            // 
            this.label65.BackColor = System.Drawing.Color.Transparent;
            this.label65.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label65.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label65.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.label65.Location = new System.Drawing.Point(0, 0);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(1106, 30);
            this.label65.TabIndex = 73;
            this.label65.Text = "BRANCH ITEM STOCK";
            this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btcancel
            // 
            this.btcancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btcancel.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btcancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btcancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btcancel.ForeColor = System.Drawing.Color.White;
            this.btcancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btcancel.Location = new System.Drawing.Point(1018, 637);
            this.btcancel.Name = "btcancel";
            this.btcancel.Size = new System.Drawing.Size(80, 30);
            this.btcancel.TabIndex = 201;
            this.btcancel.Text = "CLOSE";
            this.btcancel.UseVisualStyleBackColor = false;
            this.btcancel.Click += new System.EventHandler(this.btcancel_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 180000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmBrItemStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(1307, 710);
            this.ControlBox = false;
            this.Controls.Add(this.grMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmBrItemStock";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BRANCH ITEM STOCK";
            this.Load += new System.EventHandler(this.frmBrItemStock_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBrItemStock_KeyDown);
            this.Resize += new System.EventHandler(this.frmBrItemStock_Resize);
            this.grMain.ResumeLayout(false);
            this.grMain.PerformLayout();
            this.grsearch1.ResumeLayout(false);
            this.grsearch1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvBranch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvitemcategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDivision1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvsalessummary)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grMain;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Button btcancel;
        private System.Windows.Forms.Button btexport;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Main stock grid, bound to dtsummary and filtered through its DefaultView.
        /// </summary>
        private System.Windows.Forms.DataGridView gvsalessummary;
        /// <summary>
        /// Filter panel holding gvBranch, gvitemcategory and the Search and close buttons.
        /// </summary>
        private System.Windows.Forms.GroupBox grsearch1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridView gvitemcategory;
        private System.Windows.Forms.TextBox txtitemcategory;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridView gvDivision1;
        private System.Windows.Forms.TextBox txtdivision1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btsearch21;
        private System.Windows.Forms.TextBox txtcompany;
        private System.Windows.Forms.Button btsearchclose;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btclear;
        private System.Windows.Forms.TextBox txtfind1;
        /// <summary>
        /// Branch tick list, bound to dtbranch and read by btsearch21_Click through its AAdd and
        /// branchcode cells.
        /// </summary>
        private System.Windows.Forms.DataGridView gvBranch;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Read-only box showing the row count loaddata last wrote.
        /// </summary>
        private System.Windows.Forms.TextBox txtcount;
    }
}
