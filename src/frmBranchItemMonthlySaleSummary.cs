/*
 * Shows a per-branch, per-item sales summary in a read-only grid, filtered by a saved per-user
 * company filter and searchable by text. On load the form fixes a date range, then loaddata calls
 * a stored procedure with that range plus a SQL condition string, while getcompanylist fills a
 * checkbox list of companies and ticks those saved earlier. The filter panel writes the chosen
 * company codes both as rows in FilterSummary (to re-tick them later) and as a condition text in
 * FilterSetup, which loaddata reads back on every reload. Clearing blanks both tables and rebuilds
 * the grid and the company list.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace QUADANIA
{
    public partial class frmBranchItemMonthlySaleSummary : Form
    {
        CheckBox headerCheckBox = new CheckBox();
        CheckBox salesmanheaderCheckBox = new CheckBox();
        CheckBox accountheaderCheckBox = new CheckBox();
        /// <summary>
        /// Checkbox placed over the company grid's header; it ticks or unticks every company at
        /// once and is kept in step by gvcompany_CellClick.
        /// </summary>
        CheckBox comheaderCheckBox = new CheckBox();
        CheckBox branchheaderCheckBox = new CheckBox();
        DataTable dtsummary = new DataTable();
        DataTable dtsalesman = new DataTable();
        DataTable dtsalesman2 = new DataTable();
        DataTable dtaccount = new DataTable();
        DataTable dtaccount2 = new DataTable();
        /// <summary>
        /// Backing table for gvcompany, with columns Code, AAdd (tick state) and Name; it is reused
        /// across reloads, so only its rows are cleared.
        /// </summary>
        DataTable dtcom = new DataTable();
        /// <summary>
        /// Raw company query result, copied row by row into dtcom.
        /// </summary>
        DataTable dtcom2 = new DataTable();
        DataTable dtbranch = new DataTable();
        DataTable dtbranch2 = new DataTable();
        /// <summary>
        /// SQL fragment appended inside the stored procedure's query; loaddata overwrites it from
        /// FilterSetup before each use.
        /// </summary>
        string condition = "";
        public frmBranchItemMonthlySaleSummary()
        {
            InitializeComponent();
        }
        private void loadcompany()
        {
            dtcom.Rows.Clear();
            // The schema is added only on the first call, because loadcompany runs again after
            // each clear and a second Add of the same column name would throw.
            if (dtcom.Columns.Count == 0)
            {
                dtcom.Columns.Add("Code", typeof(string));
                dtcom.Columns.Add("AAdd", typeof(bool));
                dtcom.Columns.Add("Name", typeof(string));
            }
            this.gvcompany.DataSource = dtcom;
            // Column order follows the Add order above: 0 is the code (hidden), 1 the tick box, 2
            // the name.
            DataGridViewColumn col1 = gvcompany.Columns[0];
            col1.HeaderText = "ID";
            col1.Width = 20;
            col1.Visible = false;
            DataGridViewColumn col2 = gvcompany.Columns[1];
            col2.HeaderText = "";
            col2.Width = 20;
            DataGridViewColumn col3 = gvcompany.Columns[2];
            col3.HeaderText = "NAME";
            col3.Width = 200;
            col3.ReadOnly = true;
            // Header cell rectangle of column 0 (row -1 means the header row) decides where the
            // select-all checkbox sits.
            Point location = gvcompany.GetCellDisplayRectangle(0, -1, true).Location;
            comheaderCheckBox.Location = new Point(location.X + 5, location.Y + 3);
            comheaderCheckBox.BackColor = Color.White;
            comheaderCheckBox.Size = new Size(18, 18);
            // Removing before adding keeps exactly one subscription even though loadcompany runs
            // on load and again on every clear.
            comheaderCheckBox.Click -= new EventHandler(comHeaderCheckBox_Clicked);
            comheaderCheckBox.Click += new EventHandler(comHeaderCheckBox_Clicked);
            gvcompany.Controls.Add(comheaderCheckBox);
            gvcompany.CellContentClick -= new DataGridViewCellEventHandler(gvcompany_CellClick);
            gvcompany.CellContentClick += new DataGridViewCellEventHandler(gvcompany_CellClick);
        }
        private void getcompanylist()
        {
            loadcompany();
            // The left join leaves ID null for companies with no saved FilterSummary row for this
            // user and form; isnull turns that into 0, so ID greater than 0 means the company was
            // ticked before.
            dtcom2=module.Query("Select Code, Name,isnull(id,0) as ID from Company left outer join FilterSummary on Company.code = filtersummary.ID and FilterSummary.Ucode=" + module.Usercode.ToString() + " and FilterSummary.FDesc='" + this.Name + "'" +
                                      " and FilterSummary.IDesc='COMPANY' order by Name");
            if (dtcom2.Rows.Count > 0)
            {
                for (int i = 0; i < dtcom2.Rows.Count; i++)
                {
                   
                    int ID = Convert.ToInt32(dtcom2.Rows[i]["ID"].ToString());
                    bool AAdd = false;
                    if (ID > 0)
                    {
                        AAdd = true;
                    }
                    else
                    {
                        AAdd = false;
                    }
                    dtcom.Rows.Add(new Object[] {dtcom2.Rows[i]["Code"].ToString(),AAdd,dtcom2.Rows[i]["Name"].ToString() });
                   
                }
                this.gvcompany.DataSource = dtcom;
            }                                                   
        }
        void comHeaderCheckBox_Clicked(object sender, EventArgs e)
        {
            // Values set while the grid is in edit mode are committed to dtcom by EndEdit, so the
            // filter button later reads the new tick states.
            gvcompany.BeginEdit(true);
            foreach (DataGridViewRow row in gvcompany.Rows)
            {
                DataGridViewCheckBoxCell chk = row.Cells["AAdd"] as DataGridViewCheckBoxCell;
                chk.Value = comheaderCheckBox.Checked;
            }
            gvcompany.EndEdit();
        }
        private void gvcompany_CellClick(Object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 1)
            {
                bool value = true;
                foreach (DataGridViewRow row in gvcompany.Rows)
                {
                    // EditedFormattedValue is read rather than Value because the clicked cell's
                    // new tick is not committed yet when this event fires. With an empty grid the
                    // loop never runs and the header checkbox ends up checked.
                    if (!Convert.ToBoolean(row.Cells["AAdd"].EditedFormattedValue))
                    {
                        // If even one cell is false set value to false
                        // and terminate loop as we have found a cell 
                        value = false;
                        break;
                    }
                }
                comheaderCheckBox.Checked = value;
            }
        }   
        private void frmBranchItemMonthlySaleSummary_Load(object sender, EventArgs e)
        {
            ControlBox = false;
            // The to-date is set as text and parsed back so both pickers share the same short date
            // format.
            dtto.Text = DateTime.Today.ToShortDateString();
            DateTime today = DateTime.Parse(dtto.Text);
            // From-date is day 1 of the month five months back: a to-date in month 8 gives day 1
            // of month 3, and one in month 2 gives day 1 of month 9 of the previous year. Both
            // pickers are disabled in the designer, so this range stays as set here.
            DateTime fromdate = new DateTime(today.Year, today.Month, 1).AddMonths(-5);
            dtfrom.Text= fromdate.ToShortDateString();
            // Data loads before the company list; loaddata does not depend on the list, only on
            // the saved FilterSetup text.
            loaddata();
            getcompanylist();
            this.grMain.Focus();
        }

        private void frmBranchItemMonthlySaleSummary_Resize(object sender, EventArgs e)
        {
            // Any restore to normal size is turned straight back into maximized.
            if (this.WindowState == FormWindowState.Normal)
            {
                this.WindowState = FormWindowState.Maximized;
            }
        }

        private void btserach_Click(object sender, EventArgs e)
        {
            txtfind1.Text = "";
            condition = "";
            // Unbinding first lets the grid rebuild its columns from the new result set.
            gvsalessummary.DataSource = null;
            loaddata();
        }

        private void btcancel_Click(object sender, EventArgs e)
        {
            Close();
            // Dispose after Close releases the form immediately; the form is not meant to be shown
            // again.
            Dispose();
        }

        private void btexport_Click(object sender, EventArgs e)
        {
            int flag = 0;
            Cursor.Current = Cursors.WaitCursor;
            // Reads the export permission flag for this user and form; when several rows match,
            // the last one read decides.
            SqlDataReader rrd = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "' ");
            while (rrd.Read())
            {
                flag = Convert.ToInt32(rrd["PFlag"].ToString());
            }
            rrd.Close();
            if (flag == 1)
            {
                DataSet ds = new DataSet();
                // DefaultView.ToTable exports only the rows passing the current search filter from
                // txtfind1, in their current view order.
                DataTable dt = (gvsalessummary.DataSource as DataTable).DefaultView.ToTable();
                string sheetname = "SALESUMMMON";
                // The timestamp suffix gives each export a distinct file name down to the second.
                string filename = sheetname + DateTime.Now.ToString("yyyyMMddHHmmss");
                ExcelOperations xls = new ExcelOperations();
                xls.exportsheet(dt, sheetname, filename);
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void loaddata()
        {
            try
            {
                // The stored condition may hold doubled single quotes, which are turned back into
                // single quotes before use.
                condition = module.GetData("FilterSetup", "FilterDesc", "where FDesc='" + this.Name + "' and UCode=" + module.Usercode.ToString());
                condition = condition.Replace("''", "'");

                // The branch day restriction is always put in front, so the stored condition must
                // begin with " and " to join cleanly.
                condition = " and BranchItem.mDay in ('" + module.BranchmDay + "') " + condition;
                Cursor.Current = Cursors.WaitCursor;
                SqlCommand cmd = null;
                SqlConnection conn = new SqlConnection(module.ConnectionString);
                conn.Open();
                cmd = new SqlCommand("proc_getbranchitemwisesalesummary", conn);
                // Dates go in as yyyy-MM-dd text into Date parameters, so the server gets an
                // unambiguous format regardless of the local culture.
                cmd.Parameters.Add("@dtfrom", SqlDbType.Date).Value = DateTime.Parse(dtfrom.Text).ToString("yyyy-MM-dd");
                cmd.Parameters.Add("@dtto", SqlDbType.Date).Value = DateTime.Parse(dtto.Text).ToString("yyyy-MM-dd");
                cmd.Parameters.Add("@condition", SqlDbType.VarChar).Value = condition;
                cmd.CommandType = CommandType.StoredProcedure;
                // Zero means no time limit for the stored procedure.
                cmd.CommandTimeout = 0;
                SqlDataAdapter sda = new SqlDataAdapter();
                sda.SelectCommand = cmd;
                DataSet ds = new DataSet();
                sda.Fill(ds);
                gvsalessummary.DataSource = ds.Tables[0];
                sda.Dispose();
                // These indexes require at least 11 result columns; fewer raises an exception,
                // which the catch below shows in a message box.
                gvsalessummary.Columns[0].Width = 60;
                gvsalessummary.Columns[0].Frozen = true;
                gvsalessummary.Columns[1].Frozen = true;
                gvsalessummary.Columns[1].Width = 200;
                gvsalessummary.Columns[2].Width = 80;
                gvsalessummary.Columns[3].Width = 50;
                gvsalessummary.Columns[4].Width = 50;
                gvsalessummary.Columns[5].Width = 50;
                gvsalessummary.Columns[6].Width = 50;
                gvsalessummary.Columns[7].Width = 120;
                gvsalessummary.Columns[8].Width = 50;
                gvsalessummary.Columns[9].Width = 50;

                gvsalessummary.Columns[0].HeaderText = "BARCODE";
                gvsalessummary.Columns[1].HeaderText = "ITEM NAME";
                gvsalessummary.Columns[2].HeaderText = "COMPANY";
                gvsalessummary.Columns[3].HeaderText = "MRP";
                gvsalessummary.Columns[4].HeaderText = "PRATE";
                gvsalessummary.Columns[5].HeaderText = "PACK";
                gvsalessummary.Columns[6].HeaderText = "CHAIN UNIT";
                gvsalessummary.Columns[7].HeaderText = "CATEGORY";
                gvsalessummary.Columns[8].HeaderText = "BRANCH";
                gvsalessummary.Columns[9].HeaderText = "CLQTY";
                gvsalessummary.Columns[10].HeaderText = "STOCK VAL";
                conn.Close();
                // Every column from index 8 on, including the month columns after STOCK VAL, is
                // set to width 50, overriding the widths set for 8 and 9 above.
                for (int i = 8; i < gvsalessummary.Columns.Count; i++)
                {
                    gvsalessummary.Columns[i].Width = 50;
                }

                    
             
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
            (gvsalessummary.DataSource as DataTable).DefaultView.RowFilter = string.Format("Barcode+ItName+compname+itcat  LIKE '%{0}%'", txtfind1.Text.Replace("'", "''"));
        }

        private void gvsalessummary_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Later rules in this handler override earlier ones, so column 28's traffic-light
            // colors win over the last-column and first-row green.
            if (e.ColumnIndex == this.gvsalessummary.ColumnCount - 1)
            {
                e.CellStyle.BackColor = Color.Green;
                e.CellStyle.ForeColor = Color.White;
            }
            if (e.RowIndex == 0)
            {
                e.CellStyle.BackColor = Color.Green;
                e.CellStyle.ForeColor = Color.White;
            }
            if (e.RowIndex > -1 )
            {
                // Numeric columns from index 10 on are shown with group separators and the last
                // three characters cut off: 1234.5 becomes "1,234.50", then "1,234" under a
                // culture using a comma and a point.
                if (e.ColumnIndex >= 10 )
                {
                    if (!string.IsNullOrEmpty(e.Value.ToString()))
                    {
                        double dd = double.Parse(e.Value.ToString());
                        string dec = dd.ToString("N2");
                        e.Value = dec.Substring(0, dec.Length - 3);
                    } 
                }
            }
            // Column 28 is colored from the integer in column 27: below 150 green, 150 to 199
            // yellow, 200 and above red.
            if (e.ColumnIndex == 28)
            {
                if (Convert.ToInt32(gvsalessummary.Rows[e.RowIndex].Cells[27].Value.ToString()) < 150)
                {
                    e.CellStyle.BackColor = Color.Green;
                    e.CellStyle.ForeColor = Color.White;
                }
                else if (Convert.ToInt32(gvsalessummary.Rows[e.RowIndex].Cells[27].Value.ToString()) < 200)
                {
                    e.CellStyle.BackColor = Color.Yellow;
                    e.CellStyle.ForeColor = Color.Black;
                }
                else 
                {
                    e.CellStyle.BackColor = Color.Red;
                    e.CellStyle.ForeColor = Color.White;
                }
            }
        }

        private void gvsalessummary_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Clears the default first-row selection so the first row's green styling stays
            // visible after binding.
            this.gvsalessummary.ClearSelection();
        }

        private void btsearchclose_Click(object sender, EventArgs e)
        {
            grsearch.Visible = false;
        }

        private void btsearch2_Click(object sender, EventArgs e)
        {
            grsearch.Visible = false;
            string itemcompany = "";
            string company = "";
            string pari = "";
            string locations = "";
            string branchs = "";
            condition = "";
            // Saved tick rows for this user and form are deleted first and then rewritten from the
            // current ticks below.
            module.NonQuery("Delete from FilterSummary Where UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "'");
           
            foreach (DataGridViewRow row in gvcompany.Rows)
            {

                bool select = Convert.ToBoolean(row.Cells["AAdd"].Value);
                if (select == true)
                    if (string.IsNullOrEmpty(itemcompany))
                    {
                        // Codes are joined unquoted, so for codes 3 and 7 the list becomes "3,7",
                        // giving " and BranchItem.compcode in (3,7)".
                        itemcompany = row.Cells["code"].Value.ToString();
                    }
                    else
                    {
                        itemcompany = itemcompany + "," + row.Cells["code"].Value.ToString();
                    }
            }
            foreach (DataGridViewRow row1 in gvcompany.Rows)
            {

                bool select = Convert.ToBoolean(row1.Cells["AAdd"].Value);
                if (select == true)
                module.NonQuery("Insert into FilterSummary (UCode,FDesc,ID,IDesc) values (" + module.Usercode.ToString() + ",'" + this.Name + "','" + row1.Cells["Code"].Value.ToString() + "','COMPANY')");
            }
            if (!string.IsNullOrEmpty(pari))
            {
                pari = pari.Replace("'", "''");
                condition = " and BranchItem.mDay in (" + pari + ")";
            }
            if (!string.IsNullOrEmpty(itemcompany))
            {
                condition = condition + " and BranchItem.compcode in (" + itemcompany + ")";
            }
            // With nothing ticked the condition is blank and the clear path runs instead,
            // resetting the saved filter.
            if (!string.IsNullOrEmpty(condition.Trim()))
            {

                // Inserts the filter text the first time for this user and form, otherwise updates
                // the existing row; loaddata then reads it back.
                if (!module.CheckData("FilterSetup", "FID", "Where FDesc='" + this.Name + "' and UCode=" + module.Usercode.ToString()))
                {
                    module.NonQuery("Insert into FilterSetup (UCode,FDesc,FilterDesc) values (" + module.Usercode.ToString() + ",'" + this.Name + "','" + condition + "')");
                }
                else
                {
                    module.NonQuery("Update FilterSetup Set FilterDesc='" + condition + "' Where UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "'");
                }
                loaddata();
                               
            }
            else
            {
                btclear_Click(sender, e);
            }

        }

        private void gvsalessummary_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                // The code in column 0 is stored for any double-clicked cell, but the purchase
                // history dialog opens only for column 0; it must parse as an integer.
                module.pcode = Convert.ToInt32(gvsalessummary.Rows[e.RowIndex].Cells[0].Value.ToString());
                if (e.ColumnIndex == 0)
                {
                    new frmPurchaseHistory().ShowDialog();
                }
            }
        }

        private void btclear_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Blanks the saved condition rather than deleting the row, so the update path in
            // btsearch2_Click applies next time.
            module.NonQuery("Update FilterSetup Set FilterDesc='' Where UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "'");
            module.NonQuery("Delete from FilterSummary Where UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "'");
            loaddata();
            // Rebuilding the company list after the deletes leaves every company unticked.
            getcompanylist();
        }

        private void btRefresh_Click(object sender, EventArgs e)
        {
            loaddata();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (!grsearch.Visible)
            {
                grsearch.Visible = true;
                // The code column is hidden again each time the panel opens.
                gvcompany.Columns[0].Visible = false;
            }
        }

        private void frmBranchItemMonthlySaleSummary_KeyDown(object sender, KeyEventArgs e)
        {
            // Shortcuts reach this handler even when a child control has focus, because KeyPreview
            // is set on the form.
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
           
        }

        private void txtcom_TextChanged(object sender, EventArgs e)
        {
            (gvcompany.DataSource as DataTable).DefaultView.RowFilter = string.Format("Name  LIKE '%{0}%'", txtcom.Text.Replace("'", "''"));

        }
    }
}
