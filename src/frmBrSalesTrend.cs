/*
 * Shows a per-branch sales trend grid filled by the proc_getbranchsalestrend stored procedure,
 * with an item-category filter saved per user and per form in the FilterSetup and FilterSummary
 * tables. On load the range runs from the first of the current month to today, and loaddata reads
 * the saved condition text, prefixes a BranchSalepurchase1.mDay restriction, runs the procedure
 * and then recomputes the ACT % and AVG cells of each row. The filter panel lists categories with
 * check boxes, re-checking those saved earlier; its Search button rewrites both tables and
 * reloads, and Clear Filter empties them and reloads. CellFormatting colours key cells and shows
 * numbers as whole values with group separators.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Runtime.CompilerServices;

namespace QUADANIA
{
    public class frmBrSalesTrend : Form
    {
        DataTable dtsummary = new DataTable();

        string condition = "";

        public frmBrSalesTrend()
        {
            InitializeComponent();
        }

        //search
        CheckBox itemcategoryheaderCheckBox = new CheckBox();
        /// <summary>
        /// Backing table for the category check-box grid, with columns Code, AAdd (check state) and
        /// Name in that order, so grid column 0 is the code and column 1 the check box.
        /// </summary>
        DataTable dtitemcat = new DataTable();
        /// <summary>
        /// Raw query result that getitemcategorylist copies row by row into dtitemcat.
        /// </summary>
        DataTable dtitemcat2 = new DataTable();

        /// <summary>
        /// Empties dtitemcat but adds its columns only when it has none, so repeated calls keep one
        /// schema. It then binds and styles the grid and places the header check box.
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
            DataGridViewColumn dgvcol = gvitemcategory.Columns[0];
            dgvcol.HeaderText = "ID";
            dgvcol.Width = 20;
            dgvcol.Visible = false;
            DataGridViewColumn dgvcol1 = gvitemcategory.Columns[1];
            dgvcol1.HeaderText = "";
            dgvcol1.Width = 20;

            DataGridViewColumn dgvcol2 = gvitemcategory.Columns[2];
            dgvcol2.HeaderText = "NAME";
            dgvcol2.Width = 200;
            dgvcol2.ReadOnly = true;

            // Row index -1 addresses the column header row, so the header check box is placed 5
            // and 3 pixels inside the header cell of column 0.
            Point headerCellLocation = gvitemcategory.GetCellDisplayRectangle(0, -1, true).Location;
            itemcategoryheaderCheckBox.Location = new Point(headerCellLocation.X + 5, headerCellLocation.Y + 3);
            itemcategoryheaderCheckBox.BackColor = Color.White;
            itemcategoryheaderCheckBox.Size = new Size(18, 18);
            itemcategoryheaderCheckBox.Click += new EventHandler(itemcategoryheaderCheckBox_Clicked);
            gvitemcategory.Controls.Add(itemcategoryheaderCheckBox);
            gvitemcategory.CellContentClick += new DataGridViewCellEventHandler(gvitemcategory_CellClick);
        }

        /// <summary>
        /// Copies the header check box state into the AAdd cell of every row, so one click selects
        /// or clears all categories.
        /// </summary>
        private void itemcategoryheaderCheckBox_Clicked(Object sender, EventArgs e)
        {
            // Editing is opened before the loop and closed after it so the changed cell values are
            // committed.
            gvitemcategory.BeginEdit(true);
            foreach (DataGridViewRow dr in gvitemcategory.Rows)
            {
                DataGridViewCheckBoxCell ch1 = dr.Cells["AAdd"] as DataGridViewCheckBoxCell;
                ch1.Value = itemcategoryheaderCheckBox.Checked;
            }
            gvitemcategory.EndEdit();
        }

        /// <summary>
        /// Rebuilds the header check box state after a content click in a data row: it stays
        /// checked only when no row's AAdd cell reads false.
        /// </summary>
        private void gvitemcategory_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == 0)
                {
                    bool checkheader = true;
                    foreach (DataGridViewRow dr in gvitemcategory.Rows)
                    {
                        // EditedFormattedValue is read instead of Value because the clicked cell's
                        // new state is not yet committed.
                        if (Convert.ToBoolean(dr.Cells["AAdd"].EditedFormattedValue) == false)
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
        /// Reloads the category list with check marks restored from the categories saved earlier
        /// for this user and form.
        /// </summary>
        private void getitemcategorylist()
        {
            loaditemcategory();
            // The left join matches FilterSummary rows saved for this user, this form and 'ITEM
            // CATEGORY'; categories with no saved row get ID 0 through isnull.
            dtitemcat2 = module.Query("Select Code,Name,isnull(id,0) as ID from AdminMaster left outer join FilterSummary on AdminMaster.code = filtersummary.ID and FilterSummary.Ucode=" + module.Usercode.ToString() + " and FilterSummary.FDesc='" + this.Name + "' and FilterSummary.IDesc='ITEM CATEGORY' Where slcd='IC' order by Name");
            if (dtitemcat2.Rows.Count > 0)
            {
                for (int i = 0; i < dtitemcat2.Rows.Count; i++)
                {
                    int id = Convert.ToInt32(dtitemcat2.Rows[i]["ID"].ToString());
                    bool check;
                    // A positive ID means the category was saved in the last filter, so its box
                    // starts checked; a category saved with code 5 returns ID 5 and is shown
                    // ticked.
                    if (id > 0)
                    {
                        check = true;
                    }
                    else
                    {
                        check = false;
                    }
                    dtitemcat.Rows.Add(dtitemcat2.Rows[i]["Code"].ToString(), check, dtitemcat2.Rows[i]["Name"].ToString());
                }
                gvitemcategory.DataSource = dtitemcat;
            }
        }


        /// <summary>
        /// Hides the control box, then sets the range from the first of the current month to today,
        /// so on the 17th the range runs from the 1st to the 17th.
        /// </summary>
        private void frmBrSalesTrend_Load(object sender, EventArgs e)
        {
            this.ControlBox = false;
            dtto.Text = DateTime.Today.ToShortDateString();
            
            // The date goes through its short-date text and DateTime.Parse, so both steps use the
            // current culture's format.
            DateTime dtmonthstart = DateTime.Parse(dtto.Text);
            DateTime sdate = new DateTime(dtmonthstart.Year, dtmonthstart.Month, 1);
            DateTime lastday = sdate.AddMonths(1).AddDays(-1);
            dtfrom.Text = sdate.ToShortDateString();


            // Overwrites the fixed dtfrom value set in InitializeComponent before the first data
            // load.
            loaddata();
            grMain.Focus();
        }


        /// <summary>
        /// Maximizes the form again whenever it returns to the Normal state.
        /// </summary>
        private void frmBrSalesTrend_Resize(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                WindowState = FormWindowState.Maximized;


            }
        }

        /// <summary>
        /// Clearing txtfind1 first fires its TextChanged handler and resets the row filter; the
        /// grid and the category list are then reloaded.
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
        /// Export is allowed only when the PFlag column read from UserGAuth for this user and form
        /// equals 1; with several rows, the last one read decides.
        /// </summary>
        private void btexport_Click(object sender, EventArgs e)
        {
            int iColVal = 0;
            SqlDataReader dr;
            dr = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and UCode=" + module.Usercode + " and FDesc='" + this.Name + "' ");
            while (dr.Read())
            {
                iColVal = Convert.ToInt32(dr["PFlag"].ToString());
            }
            dr.Close();
            if (iColVal == 1)
            {
                DataSet ds = new DataSet();
                DataTable dt = (DataTable)gvsalessummary.DataSource;
                // Commits any pending edit on the bound table before it is copied.
                BindingContext[dt].EndCurrentEdit();
                // A copy is added because the bound table already belongs to the DataSet filled in
                // loaddata, and a DataTable can belong to only one DataSet.
                DataTable dt1 = dt.Copy();
                ds.Tables.Add(dt1);

                ExcelOperations expt = new ExcelOperations();
                expt.CreateSheetFromDataSet(ds, dt1);
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs the report and lays out the result grid. Any exception is shown in a message box,
        /// and the grid keeps whatever it already held.
        /// </summary>
        private void loaddata()
        {
            try
            {

                condition = module.GetData("FilterSetup", "FilterDesc", "where FDesc='" + this.Name + "' and UCode=" + module.Usercode.ToString());
                // Each doubled single quote in the stored filter text is turned back into one
                // before use.
                condition = condition.Replace("''", "'");
                // The mDay restriction always comes first, so a cleared filter still limits rows
                // to module.BranchmDay.
                condition = " and BranchSalepurchase1.mDay in ('" + module.BranchmDay + "') " + condition;
                Cursor.Current = Cursors.WaitCursor;
                SqlCommand sqlComm = null;
                SqlConnection db = new SqlConnection(module.ConnectionString);
                db.Open();
                sqlComm = new SqlCommand("proc_getbranchsalestrend", db);
                // Both dates are sent as yyyy-MM-dd strings into the Date parameters.
                sqlComm.Parameters.Add("@dtfrom", SqlDbType.Date).Value = DateTime.Parse(dtfrom.Text).ToString("yyyy-MM-dd");
                sqlComm.Parameters.Add("@dtto", SqlDbType.Date).Value = DateTime.Parse(dtto.Text).ToString("yyyy-MM-dd");
                sqlComm.Parameters.Add("@condition", SqlDbType.VarChar).Value = condition;
                sqlComm.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter sqlDa = new SqlDataAdapter();
                sqlDa.SelectCommand = sqlComm;
                DataSet dsresult = new DataSet();
                sqlDa.Fill(dsresult);
                gvsalessummary.DataSource = dsresult.Tables[0];
                sqlDa.Dispose();
                db.Close();
                // Expected layout: 0 name, 1 hidden, 2 target, 3 actual, 4 ACT %, 5 AVG, then one
                // 60-pixel column each from 6 onward; freezing columns 0 to 5 keeps them in view
                // during horizontal scrolling.
                gvsalessummary.Columns[0].Width = 150;
                gvsalessummary.Columns[0].Frozen = true;
                gvsalessummary.Columns[0].HeaderText = "NAME";
                gvsalessummary.Columns[1].Visible = false;
                gvsalessummary.Columns[2].HeaderText = "TARGET";
                gvsalessummary.Columns[2].Frozen = true;
                gvsalessummary.Columns[2].Width = 60;
                gvsalessummary.Columns[3].HeaderText = "ACTUAL";
                gvsalessummary.Columns[3].Frozen = true;
                gvsalessummary.Columns[3].Width = 60;
                gvsalessummary.Columns[4].HeaderText = "ACT %";
                gvsalessummary.Columns[4].Frozen = true;
                gvsalessummary.Columns[4].Width = 40;
                gvsalessummary.Columns[5].HeaderText = "AVG";
                gvsalessummary.Columns[5].Frozen = true;
                gvsalessummary.Columns[5].Width = 60;
                for (int i = 6; i < gvsalessummary.Columns.Count; i++)
                {
                    gvsalessummary.Columns[i].Width = 60;
                }

                for (int i = 0; i < gvsalessummary.Rows.Count; i++)
                {
                    // The last column's value has its commas removed before parsing; the averaging
                    // step below divides it.
                    string avarage = gvsalessummary.Rows[i].Cells[gvsalessummary.ColumnCount - 1].Value.ToString().Replace(",", "");
                    int actual = int.Parse(gvsalessummary.Rows[i].Cells[3].Value.ToString().Replace(",", ""));
                    int target = int.Parse(gvsalessummary.Rows[i].Cells[2].Value.ToString().Replace(",", ""));
                    int targetpercentage = 0;
                    if (actual > 0 && target > 0)
                    {
                        // Integer percentage, truncated: actual 4500 against target 6000 gives
                        // 450000 / 6000 = 75. It stays 0 unless both values are positive.
                        targetpercentage = (actual * 100) / target;
                    }
                    //--(month)
                    int month = gvsalessummary.ColumnCount - 7;
                    // Cells 4 and 5 are overwritten only when the last column holds text;
                    // otherwise they keep the procedure's values.
                    if (!string.IsNullOrEmpty(avarage))
                    {
                        int avg = int.Parse(avarage) / month;
                        gvsalessummary.Rows[i].Cells[5].Value = avg;
                        gvsalessummary.Rows[i].Cells[4].Value = targetpercentage;
                    }

                }

                db.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows only rows whose Name contains the typed text; single quotes are doubled so they
        /// stay literal inside the filter expression.
        /// </summary>
        private void txtfind1_TextChanged(object sender, EventArgs e)
        {
            (gvsalessummary.DataSource as DataTable).DefaultView.RowFilter = string.Format(" Name  LIKE '%{0}%'", txtfind1.Text.Replace("'", "''"));
        }

        /// <summary>
        /// Empties the saved condition text and deletes the saved category rows for this user and
        /// form, then reloads the grid and the category list.
        /// </summary>
        private void btclear_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            module.NonQuery("Update FilterSetup Set FilterDesc='' Where UCode=" + module.Usercode + " and FDesc='" + this.Name + "'");
            module.NonQuery("Delete from FilterSummary Where UCode=" + module.Usercode + " and FDesc='" + this.Name + "'");

            loaddata();
            getitemcategorylist();
        }

        /// <summary>
        /// Ctrl+E exports, Alt+C closes and Ctrl+F searches, by calling the matching button
        /// handlers.
        /// </summary>
        private void frmBrSalesTrend_KeyDown(object sender, KeyEventArgs e)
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
        /// Clears the default selection after each bind so no row starts highlighted.
        /// </summary>
        private void gvsalessummary_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            gvsalessummary.ClearSelection();
        }

        /// <summary>
        /// The colour checks run in order and later ones win, so the cell in row 0, column 4 ends
        /// purple, not green.
        /// </summary>
        private void gvsalessummary_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

            if (e.ColumnIndex == (gvsalessummary.ColumnCount - 1))
            {
                e.CellStyle.BackColor = Color.Green;
                e.CellStyle.ForeColor = Color.White;
            }
            if (e.RowIndex ==  0)
            {
                e.CellStyle.BackColor = Color.Green;
                e.CellStyle.ForeColor = Color.White;
            }
            if (e.ColumnIndex == (5))
            {
                e.CellStyle.BackColor = Color.RoyalBlue;
                e.CellStyle.ForeColor = Color.White;
            }

            if (e.ColumnIndex == (4))
            {
                e.CellStyle.BackColor = Color.Purple;
                e.CellStyle.ForeColor = Color.White;
            }

            // Reformats data cells from column 2 onward; columns 0 and 1 keep their raw values.
            if (e.RowIndex > -1 && e.ColumnIndex > 1)
            {
                if (string.IsNullOrEmpty(e.Value.ToString()) == false)
                {
                    // N2 formatting rounds to two decimals and then the last three characters are
                    // cut, so the shown value is truncated: 12345.678 becomes "12,345.68" and then
                    // "12,345", and 12.5 becomes "12".
                    double val = double.Parse(e.Value.ToString());
                    string keepval = val.ToString("N2");
                    e.Value = keepval.Substring(0, keepval.Length - 3);
                }
            }
        }


        private void btsearchclose_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the filter panel and hides the code column again.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            grsearch1.Visible = true;
            gvitemcategory.Columns[0].Visible = false;

        }

        /// <summary>
        /// Hides the filter panel without saving anything.
        /// </summary>
        private void btsearchclose_Click_1(object sender, EventArgs e)
        {
            grsearch1.Visible = false;

        }

        /// <summary>
        /// Saves the checked categories as the filter and reloads. The selection is stored twice:
        /// as FilterSummary rows that re-check the boxes later, and as condition text in
        /// FilterSetup that loaddata sends to the procedure.
        /// </summary>
        private void btsearch21_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            grsearch1.Visible = false;
            string searchcategory = "";
            string code = "";
            condition = "";
            module.NonQuery("Delete from FilterSummary Where UCode=" + module.Usercode + " and FDesc='" + this.Name + "'");
            // Joins the checked codes into a comma list; codes 3 and 7 give "3,7".
            foreach (DataGridViewRow dr in gvitemcategory.Rows)
            {
                bool flag = Convert.ToBoolean(dr.Cells["AAdd"].Value);
                if (flag)
                {
                    if (string.IsNullOrEmpty(code))
                    {
                        code = dr.Cells["code"].Value.ToString();
                    }
                    else
                    {
                        code = code + "," + dr.Cells["code"].Value.ToString();
                    }
                   
                }               
            }


            module.NonQuery("Delete from FilterSummary Where UCode=" + module.Usercode + " and FDesc='" + this.Name + "'");
            // Writes one FilterSummary row for each checked category, which getitemcategorylist
            // reads back through its join.
            foreach (DataGridViewRow dr in gvitemcategory.Rows)
            {
                bool flag = Convert.ToBoolean(dr.Cells["AAdd"].Value);
                if (flag)
                {
                    
                    module.NonQuery("Insert into FilterSummary (UCode,FDesc,ID,IDesc) values (" + module.Usercode + ",'" + this.Name + "','" + dr.Cells["Code"].Value.ToString() + "','ITEM CATEGORY')");
                }
            }


            if (string.IsNullOrEmpty(code) == false)
            {
                // The codes go into the IN list without quotes, giving " and ItemCat in (3,7)" in
                // the example above.
                condition = condition + " and ItemCat in (" + code + ")";
            }

            if (string.IsNullOrEmpty(condition.Trim()) == false)
            {
                // Inserts a FilterSetup row when this user and form have none, otherwise updates
                // the existing one.
                if (module.CheckData("FilterSetup", "FID", "Where FDesc='" + this.Name + "' and UCode=" + module.Usercode) == false)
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
                // With nothing checked the condition is empty, so the clear path resets both
                // tables and reloads.
                btclear_Click(sender, e);
            }

        }
        #region

        private System.Windows.Forms.GroupBox grMain;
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
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtfind1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.DataGridView gvsalessummary;
        private System.Windows.Forms.Button btexport;
        private System.Windows.Forms.Button btserach;
        private System.Windows.Forms.DateTimePicker dtto;
        private System.Windows.Forms.DateTimePicker dtfrom;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label lbldtto;
        private System.Windows.Forms.Label lbldtfr;
        private System.Windows.Forms.Button btcancel;
        private System.ComponentModel.IContainer components = null;

        
        /// <summary>
        /// Disposes the designer component container when disposing, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();

            }

            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates and lays out the controls and wires most handlers; the category grid's
        /// CellContentClick handler is attached in loaditemcategory instead.
        /// </summary>
        private void InitializeComponent()

        {

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBrSalesTrend));

            this.grMain = new System.Windows.Forms.GroupBox();

            this.grsearch1 = new System.Windows.Forms.GroupBox();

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

            this.label2 = new System.Windows.Forms.Label();

            this.txtfind1 = new System.Windows.Forms.TextBox();

            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();

            this.gvsalessummary = new System.Windows.Forms.DataGridView();

            this.btexport = new System.Windows.Forms.Button();

            this.btserach = new System.Windows.Forms.Button();

            this.dtto = new System.Windows.Forms.DateTimePicker();

            this.dtfrom = new System.Windows.Forms.DateTimePicker();

            this.panel2 = new System.Windows.Forms.Panel();

            this.label65 = new System.Windows.Forms.Label();

            this.lbldtto = new System.Windows.Forms.Label();

            this.lbldtfr = new System.Windows.Forms.Label();

            this.btcancel = new System.Windows.Forms.Button();

            this.grMain.SuspendLayout();

            this.grsearch1.SuspendLayout();

            ((System.ComponentModel.ISupportInitialize)(this.gvitemcategory)).BeginInit();

            ((System.ComponentModel.ISupportInitialize)(this.gvDivision1)).BeginInit();

            this.tableLayoutPanel1.SuspendLayout();

            ((System.ComponentModel.ISupportInitialize)(this.gvsalessummary)).BeginInit();

            this.panel2.SuspendLayout();

            this.SuspendLayout();

            // 

            // grMain

            // 

            this.grMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)

                        | System.Windows.Forms.AnchorStyles.Right)));

            this.grMain.Controls.Add(this.grsearch1);

            this.grMain.Controls.Add(this.button1);

            this.grMain.Controls.Add(this.btclear);

            this.grMain.Controls.Add(this.label2);

            this.grMain.Controls.Add(this.txtfind1);

            this.grMain.Controls.Add(this.tableLayoutPanel1);

            this.grMain.Controls.Add(this.btexport);

            this.grMain.Controls.Add(this.btserach);

            this.grMain.Controls.Add(this.dtto);

            this.grMain.Controls.Add(this.dtfrom);

            this.grMain.Controls.Add(this.panel2);

            this.grMain.Controls.Add(this.lbldtto);

            this.grMain.Controls.Add(this.lbldtfr);

            this.grMain.Controls.Add(this.btcancel);

            this.grMain.Font = new System.Drawing.Font("Tahoma", 8F);

            this.grMain.Location = new System.Drawing.Point(190, 30);

            this.grMain.Name = "grMain";

            this.grMain.Size = new System.Drawing.Size(1107, 673);

            this.grMain.TabIndex = 7;

            this.grMain.TabStop = false;

            this.grMain.Text = " ";

            // 

            // grsearch1

            // 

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

            this.grsearch1.Size = new System.Drawing.Size(242, 494);

            this.grsearch1.TabIndex = 547;

            this.grsearch1.TabStop = false;

            this.grsearch1.Visible = false;

            // 

            // label6

            // 

            this.label6.AutoSize = true;

            this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            this.label6.ForeColor = System.Drawing.Color.Transparent;

            this.label6.Location = new System.Drawing.Point(52, 15);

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

            this.gvitemcategory.Location = new System.Drawing.Point(6, 51);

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

            this.txtitemcategory.Location = new System.Drawing.Point(6, 30);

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

            this.btsearch21.Location = new System.Drawing.Point(157, 457);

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

            this.btsearchclose.Location = new System.Drawing.Point(213, 6);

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

            this.button1.Visible = false;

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

            this.btclear.Visible = false;

            this.btclear.Click += new System.EventHandler(this.btclear_Click);

            // 

            // label2

            // 

            this.label2.AutoSize = true;

            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            this.label2.ForeColor = System.Drawing.Color.Transparent;

            this.label2.Location = new System.Drawing.Point(475, 44);

            this.label2.Name = "label2";

            this.label2.Size = new System.Drawing.Size(60, 13);

            this.label2.TabIndex = 537;

            this.label2.Text = "SEARCH : ";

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

            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)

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

            // btserach

            // 

            this.btserach.BackColor = System.Drawing.Color.DarkSlateGray;

            this.btserach.Cursor = System.Windows.Forms.Cursors.Hand;

            this.btserach.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            this.btserach.ForeColor = System.Drawing.Color.White;

            this.btserach.ImeMode = System.Windows.Forms.ImeMode.NoControl;

            this.btserach.Location = new System.Drawing.Point(388, 34);

            this.btserach.Name = "btserach";

            this.btserach.Size = new System.Drawing.Size(80, 31);

            this.btserach.TabIndex = 527;

            this.btserach.Text = "Search";

            this.btserach.UseVisualStyleBackColor = false;

            this.btserach.Click += new System.EventHandler(this.btserach_Click);

            // 

            // dtto

            // 

            this.dtto.Location = new System.Drawing.Point(268, 40);

            this.dtto.Name = "dtto";

            this.dtto.Size = new System.Drawing.Size(114, 20);

            this.dtto.TabIndex = 523;

            // 

            // dtfrom

            // 

            this.dtfrom.Location = new System.Drawing.Point(87, 40);

            this.dtfrom.Name = "dtfrom";

            this.dtfrom.Size = new System.Drawing.Size(114, 20);

            this.dtfrom.TabIndex = 522;

            this.dtfrom.Value = new System.DateTime(2021, 5, 12, 0, 0, 0, 0);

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

            this.label65.Text = "BRANCH SALES TREND";

            this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // 

            // lbldtto

            // 

            this.lbldtto.AutoSize = true;

            this.lbldtto.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            this.lbldtto.ForeColor = System.Drawing.Color.Transparent;

            this.lbldtto.Location = new System.Drawing.Point(208, 43);

            this.lbldtto.Name = "lbldtto";

            this.lbldtto.Size = new System.Drawing.Size(63, 13);

            this.lbldtto.TabIndex = 517;

            this.lbldtto.Text = "DATE TO : ";

            // 

            // lbldtfr

            // 

            this.lbldtfr.AutoSize = true;

            this.lbldtfr.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            this.lbldtfr.ForeColor = System.Drawing.Color.Transparent;

            this.lbldtfr.Location = new System.Drawing.Point(6, 43);

            this.lbldtfr.Name = "lbldtfr";

            this.lbldtfr.Size = new System.Drawing.Size(80, 13);

            this.lbldtfr.TabIndex = 515;

            this.lbldtfr.Text = "DATE FROM  :";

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

            // frmBrSalesTrend

            // 

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.BackColor = System.Drawing.SystemColors.MenuHighlight;

            this.ClientSize = new System.Drawing.Size(1307, 710);

            this.ControlBox = false;

            this.Controls.Add(this.grMain);

            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));

            this.Name = "frmBrSalesTrend";

            this.ShowIcon = false;

            this.ShowInTaskbar = false;

            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

            this.Text = "BRANCH SALES TREND";

            this.Load += new System.EventHandler(this.frmBrSalesTrend_Load);

            this.Resize += new System.EventHandler(this.frmBrSalesTrend_Resize);

            this.grMain.ResumeLayout(false);

            this.grMain.PerformLayout();

            this.grsearch1.ResumeLayout(false);

            this.grsearch1.PerformLayout();

            ((System.ComponentModel.ISupportInitialize)(this.gvitemcategory)).EndInit();

            ((System.ComponentModel.ISupportInitialize)(this.gvDivision1)).EndInit();

            this.tableLayoutPanel1.ResumeLayout(false);

            ((System.ComponentModel.ISupportInitialize)(this.gvsalessummary)).EndInit();

            this.panel2.ResumeLayout(false);

            this.ResumeLayout(false);

        }


        #endregion
    }
}
