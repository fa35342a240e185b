/*
 * Shows a day-end summary per branch for a date range, taken from the stored procedure
 * proc_getbrdayendreportsummary, and lets each user save a branch filter for this form. Load sets
 * the range from the first of the current month to today, fills the summary grid through loaddata
 * and fills the branch checklist through getbranchlist. The hidden branch panel's Search button
 * saves the ticked branches as rows in FilterSummary and as a SQL fragment in FilterSetup;
 * loaddata reads that fragment back on every reload and passes it to the procedure as @condition.
 * The name search box filters the bound table's DefaultView in memory; the timer reload reapplies
 * it, and export writes that filtered view to Excel.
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
    public partial class frmBrDayEndReportSummary : Form
    {
        /// <summary>
        /// Data tables for the two checklists: dtbranch and dtitemcat are bound to the grids and
        /// hold a code, an AAdd tick and a name; dtbranch2 and dtitemcat2 hold the raw query
        /// results they are built from.
        /// </summary>
        DataTable dtsummary = new DataTable();
        string condition = "";

        private CheckBox itemcategoryheaderCheckBox = new CheckBox();
        private CheckBox branchheaderCheckBox = new CheckBox();

        private DataTable dtitemcat = new DataTable();
        private DataTable dtitemcat2 = new DataTable();
        private DataTable dtbranch = new DataTable();
        private DataTable dtbranch2 = new DataTable();
        /// <summary>
        /// Rows are cleared but columns are added only on the first call, so the grid keeps the
        /// same three-column layout across reloads. Column 0 holds the code and is hidden, column 1
        /// is the tick box and column 2 is the read-only name.
        /// </summary>
        private void loadbranchtable()
        {
            dtbranch.Rows.Clear();
            if (dtbranch.Columns.Count == 0)
            {
                dtbranch.Columns.Add("BranchCode", typeof(string));
                dtbranch.Columns.Add("AAdd", typeof(Boolean));
                dtbranch.Columns.Add("Name", typeof(string));
            }
            gvBranch.DataSource = dtbranch;
            DataGridViewColumn descColumn = gvBranch.Columns[0];
            descColumn.HeaderText = "ID";
            descColumn.Width = 20;
            descColumn.Visible = false;
            DataGridViewColumn col = gvBranch.Columns[1];
            col.HeaderText = "";
            col.Width = 20;
            DataGridViewColumn col1 = gvBranch.Columns[2];
            col1.HeaderText = "NAME";
            col1.Width = 200;
            col1.ReadOnly = true;
            // The select-all box is placed over the header cell of column 0, offset 5 by 3 pixels,
            // and hosted inside the grid's own Controls so it scrolls with the grid.
            Point ptseq = gvBranch.GetCellDisplayRectangle(0, -1, true).Location;
            branchheaderCheckBox.Location = new Point(ptseq.X + 5, ptseq.Y + 3);
            branchheaderCheckBox.BackColor = Color.White;
            branchheaderCheckBox.Size = new Size(18, 18);
            branchheaderCheckBox.Click += new EventHandler(branchHeaderCheckBox_Clicked);
            gvBranch.Controls.Add(branchheaderCheckBox);
            gvBranch.CellContentClick += new DataGridViewCellEventHandler(branchlist_CellClick);
        }
        /// <summary>
        /// Copies the header box state to every row's AAdd cell; the edit is opened before and
        /// ended after so the grid shows and commits the new values.
        /// </summary>
        void branchHeaderCheckBox_Clicked(object sender, EventArgs e)
        {
            gvBranch.BeginEdit(true);
            foreach (DataGridViewRow row in gvBranch.Rows)
            {
                DataGridViewCheckBoxCell chkcol = row.Cells["AAdd"] as DataGridViewCheckBoxCell;
                chkcol.Value = branchheaderCheckBox.Checked;
            }
            gvBranch.EndEdit();
        }
        /// <summary>
        /// EditedFormattedValue is read instead of Value because the clicked tick has not yet been
        /// committed when CellContentClick fires. The header box ends up ticked only if no row is
        /// unticked; an empty grid also leaves it ticked.
        /// </summary>
        private void branchlist_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == 1)
                {
                    bool IsSelectAll = true;
                    foreach (DataGridViewRow row in gvBranch.Rows)
                    {
                        if (!Convert.ToBoolean(row.Cells["AAdd"].EditedFormattedValue))
                        {
                            IsSelectAll = false;
                            break;
                        }
                    }
                    branchheaderCheckBox.Checked = IsSelectAll;
                }
            }
        }
        /// <summary>
        /// A branch is shown ticked when the left join found a saved FilterSummary row for this
        /// user, this form and IDesc BRANCH; isnull turns a missing match into 0, so an ID of "0"
        /// means not ticked.
        /// </summary>
        private void getbranchlist()
        {
            loadbranchtable();
            dtbranch2 = module.Query("Select BranchCode,Name,isnull(id,0) as ID from BranchMaster left outer join FilterSummary on BranchMaster.BranchCode = filtersummary.ID and FilterSummary.Ucode=" + module.Usercode.ToString() + " and FilterSummary.FDesc='" + this.Name + "' and FilterSummary.IDesc='BRANCH' Where BranchCode not in ('A10','A05') order by Name");
            if (dtbranch2.Rows.Count > 0)
            {
                for (int j = 0; j < dtbranch2.Rows.Count; j++)
                {
                    string Dd = dtbranch2.Rows[j]["ID"].ToString();
                    bool value = false;
                    if (Dd != "0")
                    {
                        value = true;
                    }
                    else
                    {
                        value = false;
                    }
                    dtbranch.Rows.Add(dtbranch2.Rows[j]["BranchCode"].ToString(),
                         value, dtbranch2.Rows[j]["Name"].ToString());
                }
                gvBranch.DataSource = dtbranch;
            }
        }

        private void loaditemcategory()
        {
            dtitemcat.Rows.Clear();
            if (dtitemcat.Columns.Count == 0)
            {
                dtitemcat.Columns.Add("Code", typeof(string));
                dtitemcat.Columns.Add("AAdd", typeof(Boolean));
                dtitemcat.Columns.Add("Name", typeof(string));

            }
            gvitemcategory.DataSource = dtitemcat;
            DataGridViewColumn descColumn = gvitemcategory.Columns[0];
            descColumn.HeaderText = "ID";
            descColumn.Width = 20;
            descColumn.Visible = false;

            DataGridViewColumn col = gvitemcategory.Columns[1];
            col.HeaderText = "";
            col.Width = 20;
            DataGridViewColumn col1 = gvitemcategory.Columns[2];
            col1.HeaderText = "NAME";
            col1.Width = 200;
            col1.ReadOnly = true;

            Point ptseq = gvitemcategory.GetCellDisplayRectangle(0, -1, true).Location;
            itemcategoryheaderCheckBox.Location = new Point(ptseq.X + 5,
                ptseq.Y + 3);
            itemcategoryheaderCheckBox.BackColor = Color.White;
            itemcategoryheaderCheckBox.Size = new Size(18, 18);

            itemcategoryheaderCheckBox.Click += new EventHandler(itemcategoryheaderCheckBox_Clicked);

            gvitemcategory.Controls.Add(itemcategoryheaderCheckBox);


            gvitemcategory.CellContentClick += new DataGridViewCellEventHandler(gvitemcategory_CellClick);
        }

        void itemcategoryheaderCheckBox_Clicked(object sender, EventArgs e)
        {
            gvitemcategory.BeginEdit(true);
            foreach (DataGridViewRow row in gvitemcategory.Rows)
            {
                DataGridViewCheckBoxCell chkcol = row.Cells["AAdd"] as DataGridViewCheckBoxCell;
                chkcol.Value = itemcategoryheaderCheckBox.Checked;
            }
            gvitemcategory.EndEdit();
        }

        private void gvitemcategory_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // when the checkbox column is clicked, tick the header checkbox only if all rows are ticked
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == 1)
                {
                    bool IsSelectAll = true;
                    foreach (DataGridViewRow row in gvitemcategory.Rows)
                    {
                        if (!Convert.ToBoolean(row.Cells["AAdd"].EditedFormattedValue))
                        {
                            IsSelectAll = false;
                            break;
                        }
                    }
                    itemcategoryheaderCheckBox.Checked = IsSelectAll;
                }
            }
        }
        /// <summary>
        /// Same as getbranchlist for item categories from AdminMaster rows with slcd IC; here the
        /// joined ID is parsed as an integer and any value above 0 marks the row ticked.
        /// </summary>
        private void getitemcategorylist()
        {
            loaditemcategory();
            dtitemcat2 = module.Query("Select Code,Name,isnull(id,0) as ID from AdminMaster left outer join FilterSummary on AdminMaster.code = filtersummary.ID and FilterSummary.Ucode=" + module.Usercode.ToString() + " and FilterSummary.FDesc='" + this.Name + "' and FilterSummary.IDesc='ITEMCATEGORY' Where slcd='IC' order by Name");
            if (dtitemcat2.Rows.Count > 0)
            {
                for (int j = 0; j < dtitemcat2.Rows.Count; j++)
                {
                    int Dd = Convert.ToInt32(dtitemcat2.Rows[j]["ID"].ToString());
                    bool value = false;
                    if (Dd > 0)
                    {
                        value = true;
                    }
                    else
                    {
                        value = false;
                    }
                    dtitemcat.Rows.Add(dtitemcat2.Rows[j]["Code"].ToString(),
                         value, dtitemcat2.Rows[j]["Name"].ToString());
                }
                gvitemcategory.DataSource = dtitemcat;
            }
        }

        public frmBrDayEndReportSummary()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The to-date text is set to today and parsed back so the month start is taken from the
        /// same value the picker shows; any day in a month gives the 1st of that month as the
        /// from-date.
        /// </summary>
        private void frmBrDayEndReportSummary_Load(object sender, EventArgs e)
        {
            ControlBox = false;
            dtto.Text = DateTime.Today.ToShortDateString();
            DateTime today = DateTime.Parse(dtto.Text);
            DateTime firstOfMonth = new DateTime(today.Year, today.Month, 1);
            DateTime lastOfMonth = firstOfMonth.AddMonths(1).AddDays(-1);
            dtfrom.Text = firstOfMonth.ToShortDateString();
            loaddata();
            getbranchlist();
            grMain.Focus();
        }

        /// <summary>
        /// Any return to the normal window state is turned straight back into maximized, so the
        /// form stays full screen.
        /// </summary>
        private void frmBrDayEndReportSummary_Resize(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
                this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Clearing the search text first resets the in-memory name filter before the grid is
        /// rebound.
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
        /// PFlag is read from every matching permission row and the last one read wins; with no
        /// rows pflag stays 0 and the export is refused.
        /// </summary>
        private void btexport_Click(object sender, EventArgs e)
        {
            int pflag = 0;
            Cursor.Current = Cursors.WaitCursor;
            SqlDataReader dr = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "' ");
            while (dr.Read())
            {
                pflag = Convert.ToInt32(dr["PFlag"].ToString());
            }
            dr.Close();
            if (pflag == 1)
            {
                DataSet ds = new DataSet();
                // The DefaultView copy carries the current name filter and sort, so only the rows
                // on screen are exported. The file name is the report name followed by a
                // yyyyMMddHHmmss timestamp.
                DataTable dt = (gvsalessummary.DataSource as DataTable).DefaultView.ToTable();
                string rpname = "BRSALETREND";
                string fname = rpname + DateTime.Now.ToString("yyyyMMddHHmmss");
                ExcelOperations e2exp = new ExcelOperations();
                e2exp.exportsheet(dt, rpname, fname);
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "RETAIL SUITE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// The timer is switched off during the reload so no further ticks run while it works.
        /// Because loaddata binds a new table whose view has no filter, the name filter typed in
        /// the search box is set again afterwards. On any exception the data is reloaded once more
        /// and the timer is re-enabled.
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
                    (gvsalessummary.DataSource as DataTable).DefaultView.RowFilter = string.Format(" Name  LIKE '%{0}%'", txtfind1.Text.Replace("'", "''"));
                }
            }
            catch (Exception)
            {
                loaddata();
                timer1.Enabled = true;

            }
        }

        private void loaddata()
        {
            SqlConnection con = new SqlConnection(module.ConnectionString);
            try
            {
                condition = module.GetData("FilterSetup", "FilterDesc", "where FDesc='" + this.Name + "' and UCode=" + module.Usercode.ToString());
                Cursor.Current = Cursors.WaitCursor;
                SqlCommand cmd = null;
                con.Open();
                condition = condition.Replace("''", "'");
                condition = " and BranchMaster.BranchCode in ('" + module.BranchmDay + "') " + condition;
                cmd = new SqlCommand("proc_getbrdayendreportsummary", con);
                cmd.Parameters.Add("@dtfrom", SqlDbType.Date).Value = DateTime.Parse(dtfrom.Text).ToString("yyyy-MM-dd");
                cmd.Parameters.Add("@dtto", SqlDbType.Date).Value = DateTime.Parse(dtto.Text).ToString("yyyy-MM-dd");
                cmd.Parameters.Add("@condition", SqlDbType.VarChar).Value = condition;
                cmd.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                DataSet ds1 = new DataSet();
                da.Fill(ds1);
                // Each call binds a new table, so any earlier RowFilter is lost; the first three
                // columns are then frozen with headers SNO, NAME and TYPE and every later column
                // is set to 60 pixels.
                gvsalessummary.DataSource = ds1.Tables[0];
                da.Dispose();
                con.Close();
                gvsalessummary.Columns[0].Width = 50;
                gvsalessummary.Columns[0].Frozen = true;
                gvsalessummary.Columns[0].HeaderText = "SNO";
                gvsalessummary.Columns[1].HeaderText = "NAME";
                gvsalessummary.Columns[1].Frozen = true;
                gvsalessummary.Columns[1].Width = 80;

                gvsalessummary.Columns[2].HeaderText = "TYPE";
                gvsalessummary.Columns[2].Frozen = true;
                gvsalessummary.Columns[2].Width = 120;
                for (int i = 3; i < gvsalessummary.Columns.Count; i++)
                {
                    gvsalessummary.Columns[i].Width = 60;
                }

                con.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "RETAIL SUITE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Filters rows whose Name contains the typed text; single quotes are doubled so text such
        /// as O'Neil becomes O''Neil inside the filter expression.
        /// </summary>
        private void txtfind1_TextChanged(object sender, EventArgs e)
        {
            (gvsalessummary.DataSource as DataTable).DefaultView.RowFilter = string.Format(" Name  LIKE '%{0}%'", txtfind1.Text.Replace("'", "''"));
        }

        /// <summary>
        /// Empties the saved SQL fragment and deletes every saved FilterSummary row for this user
        /// and form, then reloads both the grid and the branch checklist so the ticks disappear.
        /// </summary>
        private void btclear_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            module.NonQuery("Update FilterSetup Set FilterDesc='' Where UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "'");
            module.NonQuery("Delete from FilterSummary Where UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "'");
            loaddata();
            getbranchlist();
        }

        /// <summary>
        /// Shortcuts: Ctrl+E exports, Alt+C closes and Ctrl+F runs the search; the designer sets
        /// KeyPreview so the form sees these keys before the focused control.
        /// </summary>
        private void frmBrDayEndReportSummary_KeyDown(object sender, KeyEventArgs e)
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
        /// Clears the selection after each rebind so no row appears highlighted.
        /// </summary>
        private void gvsalessummary_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            gvsalessummary.ClearSelection();
        }

        /// <summary>
        /// The last column is always drawn green on white text. The value in column 0 picks a
        /// colour for the whole row: "9" light green, "10" or "11" light blue, "12" or "13" yellow,
        /// "14" orange, and any other value light coral with white text.
        /// </summary>
        private void gvsalessummary_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == gvsalessummary.ColumnCount - 1)
            {
                e.CellStyle.BackColor = Color.Green;
                e.CellStyle.ForeColor = Color.White;
            }
            if (e.ColumnIndex == 0)
            {
                if (e.Value.ToString() == "9")
                {
                    gvsalessummary.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LightGreen;
                    gvsalessummary.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Black;
                }
                else
                    if (e.Value.ToString() == "11" || e.Value.ToString() == "10")
                {
                    gvsalessummary.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LightBlue;
                    gvsalessummary.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Black;
                }
                else
                        if (e.Value.ToString() == "12" || e.Value.ToString() == "13")
                {
                    gvsalessummary.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Yellow;
                    gvsalessummary.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Black;
                }
                else
                        if (e.Value.ToString() == "14")
                {
                    gvsalessummary.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Orange;
                    gvsalessummary.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Black;
                }

                else
                {
                    gvsalessummary.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LightCoral;
                    gvsalessummary.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.White;
                }
            }
            // Columns after the third are shown as whole numbers with group separators: the value
            // is formatted with two decimals and the last three characters are cut off. For
            // example 1234.999 becomes "1,235.00" and is shown as "1,235".
            if (e.RowIndex > -1 && e.ColumnIndex > 2)
            {
                if (!string.IsNullOrEmpty(e.Value.ToString()))
                {
                    double value = double.Parse(e.Value.ToString());
                    string T = value.ToString("N2");
                    e.Value = T.Substring(0, T.Length - 3);
                }
            }
        }

        private void btsearchclose_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the branch filter panel and keeps the code column hidden.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            grsearch1.Visible = true;
            gvBranch.Columns[0].Visible = false;
        }

        private void btsearchclose_Click_1(object sender, EventArgs e)
        {
            grsearch1.Visible = false;
        }

        /// <summary>
        /// Saving a filter first deletes every FilterSummary row for this user and form, whatever
        /// its IDesc, then writes one BRANCH row per ticked branch, each through its own
        /// connection.
        /// </summary>
        private void btsearch21_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            grsearch1.Visible = false;
            string dd = ""; string tt = ""; string cc = "";

            string condition = "";
            module.NonQuery("Delete from FilterSummary Where UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "'");

            // Builds a quoted, comma-separated list of ticked codes; two ticked branches B1 and B2
            // give 'B1','B2'.
            foreach (DataGridViewRow df in gvBranch.Rows)
            {
                bool data = Convert.ToBoolean(df.Cells["AAdd"].Value);
                if (data)
                {
                    if (string.IsNullOrEmpty(tt))
                    {
                        tt = "'" + df.Cells["branchcode"].Value.ToString() + "'";
                    }
                    else
                    {
                        tt = tt + ",'" + df.Cells["branchcode"].Value.ToString() + "'";
                    }
                }
            }
            foreach (DataGridViewRow dr in gvBranch.Rows)
            {
                bool data = Convert.ToBoolean(dr.Cells["AAdd"].Value);
                if (data)
                {
                    using (SqlConnection con = new SqlConnection(module.ConnectionString))
                    using (SqlCommand cmd = new SqlCommand("Insert into FilterSummary (UCode,FDesc,ID,IDesc) values (@ucode,@fdesc,@id,'BRANCH')", con))
                    {
                        cmd.Parameters.AddWithValue("@ucode", module.Usercode);
                        cmd.Parameters.AddWithValue("@fdesc", this.Name);
                        cmd.Parameters.AddWithValue("@id", dr.Cells["branchcode"].Value.ToString());
                        con.Open();
                        cmd.ExecuteNonQuery();
                    }
                }
            }

            // The quotes are doubled so they survive being written inside the string literal of
            // the FilterSetup insert or update; loaddata collapses any doubled quotes when it
            // reads the text back.
            if (!string.IsNullOrEmpty(tt))
            {
                tt = tt.Replace("'", "''");
                cc = " and  BranchMaster. BranchCode in (" + tt + ")";
            }
            // With no branch ticked, FilterSetup keeps its old text and the grid is not reloaded;
            // otherwise the fragment is inserted for a new user and form pair, or updated, and the
            // grid reloads with it.
            if (!string.IsNullOrEmpty(cc.Trim()))
            {
                if (!module.CheckData("FilterSetup", "FID", "Where FDesc='" + this.Name + "' and UCode=" + module.Usercode.ToString()))
                {
                    module.NonQuery("Insert into FilterSetup (UCode,FDesc,FilterDesc) values (" + module.Usercode.ToString() + ",'" + this.Name + "','" + cc + "')");
                }
                else
                {
                    module.NonQuery("Update FilterSetup Set FilterDesc='" + cc + "' Where UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "'");
                }
                loaddata();
            }
        }
    }
}
