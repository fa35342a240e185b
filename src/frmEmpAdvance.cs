/*
 * Records employee advances for the current branch and lists them in gvExpense. A save writes an
 * AdvMast row and its ExpenseTran row inside one transaction, and the grid shows advances joined
 * with EmpMast and ExpenseTran. A click or double click on a grid row leaves that row's ATID in
 * txtvch.Tag and its ExpID in txtremark.Tag, and update relies on these Tags. cmbempcode.Tag holds
 * the chosen EmpID for save and update, with "0" meaning none. The filter panel stores ticked
 * employees in FilterSummary and the built condition in FilterSetup, then reloads the grid through
 * a stored procedure over a date range. Save, update, delete and export each first read a flag
 * from UserGAuth for the user.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace QUADANIA
{
    public partial class frmEmpAdvance : Form
    {
        /// <summary>
        /// Only builds the designer controls; all data loading starts in frmEmpAdvance_Load.
        /// </summary>
        public frmEmpAdvance()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resets the picker table and binds it to gvemployee. The three columns are added on the
        /// first call only, so later calls reuse the EmpID, AAdd, Name layout that other code reads
        /// by index and by name.
        /// </summary>
        private void loademp()
        {
            // Old rows are cleared first so that a reload does not append duplicates to the rows
            // getemplist adds.
            dtemp.Rows.Clear();

            if (dtemp.Columns.Count == 0)
            {
                dtemp.Columns.Add("EmpID", typeof(string));
                dtemp.Columns.Add("AAdd", typeof(bool));
                dtemp.Columns.Add("Name", typeof(string));
            }

            gvemployee.DataSource = dtemp;
            // Column 0 is EmpID; it is hidden from view, but btsearch21_Click still reads it by
            // name for every ticked row.
            DataGridViewColumn column = gvemployee.Columns[0];
            column.HeaderText = "ID";
            column.Width = 20;
            column.Visible = false;

            // Column 1 is the bool AAdd column, drawn as check boxes; its header is left blank so
            // the header check box can stand in for it.
            DataGridViewColumn column1 = gvemployee.Columns[1];
            column1.HeaderText = "";
            column1.Width = 20;


            DataGridViewColumn column2 = gvemployee.Columns[2];
            column2.HeaderText = "NAME";
            column2.Width = 200;
            column2.ReadOnly = true;

            // Row index -1 addresses the header cell, so the header check box is placed 5 pixels
            // right and 3 pixels down from the display rectangle of column 0's header.
            Point location = gvemployee.GetCellDisplayRectangle(0, -1, true).Location;
            empheaderCheckBox.Location = new Point(location.X + 5,
                                               location.Y + 3);
            empheaderCheckBox.BackColor = Color.White;
            empheaderCheckBox.Size = new Size(18, 18);
            // The header box sets every row's AAdd, and a click on an AAdd cell works out again
            // whether the header box should be ticked.
            empheaderCheckBox.Click += new EventHandler(empheaderCheckBox_Clicked);
            gvemployee.Controls.Add(empheaderCheckBox);
            gvemployee.CellContentClick += new DataGridViewCellEventHandler(gvemployee_CellClick);
        }//loademp

        /// <summary>
        /// Copies the header box's state into the AAdd cell of every row, between BeginEdit and
        /// EndEdit on the grid.
        /// </summary>
        private void empheaderCheckBox_Clicked(Object sender, EventArgs e)
        {
            gvemployee.BeginEdit(true);
            foreach (DataGridViewRow dataGridViewRow in gvemployee.Rows)
            {
                // A bound bool column is generated as a check box column, so the cast matches the
                // cells of AAdd.
                DataGridViewCheckBoxCell dataGridViewCheckBoxCell = dataGridViewRow.Cells["AAdd"] as DataGridViewCheckBoxCell;
                dataGridViewCheckBoxCell.Value = empheaderCheckBox.Checked;
            }
            gvemployee.EndEdit();
        }

        /// <summary>
        /// Keeps the header box in step after a click on an AAdd cell (column 1) of a data row.
        /// EditedFormattedValue is read instead of Value because the clicked cell's new state is
        /// not yet committed when CellContentClick fires.
        /// </summary>
        void gvemployee_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 1)
            {
                // Starts as ticked and is cleared by the first unticked row. For example, with
                // three rows of which two are ticked, the loop stops at the unticked one and the
                // header box ends up cleared.
                bool bChecked = true;
                foreach (DataGridViewRow dataGridViewRow in gvemployee.Rows)
                {
                    if (!Convert.ToBoolean(dataGridViewRow.Cells["AAdd"].EditedFormattedValue))
                    {
                        bChecked = false;
                        break;
                    }
                }
                empheaderCheckBox.Checked = bChecked;
            }
        }

        /// <summary>
        /// Fills the picker with the branch's employees ordered by name and ticks those already
        /// saved in FilterSummary for this user and this form. The left outer join keeps employees
        /// with no saved entry, and isnull turns their ID into 0.
        /// </summary>
        private void getemplist()
        {
            loademp();
            dtemp2 = module.Query("Select EmpID,Name,isnull(id,0) as ID from EmpMast left outer join FilterSummary on EmpMast.EmpID = filtersummary.ID and FilterSummary.Ucode=" + module.Usercode.ToString() + " and FilterSummary.FDesc='" + this.Name + "' and FilterSummary.IDesc='EMPLOYEE' Where  Brcode=" + module.branchcode.ToString() + " order by Name");
            if (dtemp2.Rows.Count > 0)
            {
                for (int i = 0; i < dtemp2.Rows.Count; i++)
                {
                    // A row with a FilterSummary match carries a non-zero ID and is ticked; a row
                    // without a match gets 0 from isnull and stays unticked.
                    int id = Convert.ToInt32(dtemp2.Rows[i]["ID"].ToString());
                    bool chk = false;
                    if (id > 0)
                    {
                        chk = true;
                    }
                    else
                    {
                        chk = false;
                    }

                    // The values must follow the table's column order: EmpID, then the AAdd flag,
                    // then Name.
                    dtemp.Rows.Add(dtemp2.Rows[i]["EmpID"].ToString(), chk, dtemp2.Rows[i]["Name"].ToString());
                }

                gvemployee.DataSource = dtemp;
            }
        }

        /// <summary>
        /// Sets all three date pickers to today, then reads the user's saved filter condition,
        /// builds the picker, loads the grid and binds both combo boxes. The condition read here is
        /// used only by getadavncedata; loaddata shows every advance of the branch.
        /// </summary>
        private void frmEmpAdvance_Load(object sender, EventArgs e)
        {
            dtfrom.Text = DateTime.Today.ToShortDateString();
            dtto.Text = DateTime.Today.ToShortDateString();
            dtadvance.Text = DateTime.Today.ToShortDateString();

            // FilterDesc holds the " and AdvMast.EmpID in (...)" fragment that btsearch21_Click
            // stores, or an empty string after btclear_Click.
            condition = module.GetData("FilterSetup", "FilterDesc", "where FDesc='" + this.Name + "' and UCode=" + module.Usercode.ToString());
            getemplist();
            loaddata();
            getempcode();
            getempname();
        }

        /// <summary>
        /// Binds the code combo to the branch's employees: it shows ECode, takes EmpID as its
        /// value, and offers autocomplete from the list items. Text is cleared and SelectedIndex is
        /// set to -1 so no employee starts selected, and the SelectedIndexChanged handler skips
        /// empty text.
        /// </summary>
        private void getempcode()
        {
            cmbempcode.DataSource = module.Query("Select EmpID,Ecode,name from EmpMast Where Brcode=" + module.branchcode.ToString() + " order by ECode");
            cmbempcode.DisplayMember = "ECode";
            cmbempcode.ValueMember = "EmpID";
            cmbempcode.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbempcode.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbempcode.Text = "";
            cmbempcode.SelectedIndex = -1;
        }//getempcode

        /// <summary>
        /// Same binding as getempcode, but it shows Name and the list is ordered by name.
        /// </summary>
        private void getempname()
        {
            cmbempname.DataSource = module.Query("Select EmpID,Ecode,name from EmpMast Where Brcode=" + module.branchcode.ToString() + "   order by name");
            cmbempname.DisplayMember = "Name";
            cmbempname.ValueMember = "EmpID";
            cmbempname.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbempname.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbempname.Text = "";
            cmbempname.SelectedIndex = -1;
        }//getempname

        /// <summary>
        /// Loads every advance of the branch through an inner join, so an AdvMast row without a
        /// matching ExpenseTran row is not listed. The select order fixes the column indexes that
        /// the click, double-click, delete and export code rely on: 0 ATID, 1 ANo, 2 ADate, 3 Name,
        /// 4 ECode, 5 AdvAmt, 6 InsAmt, 7 BalAmt, 8 Remark, 9 ExpID, 10 EmpID.
        /// </summary>
        private void loaddata()
        {
            gvExpense.DataSource = module.Query("Select AdvMast.ATID, ANo, ADate, Name, ECode, AdvAmt, InsAmt, BalAmt,AdvMast.Remark,ExpID,AdvMast.EmpID from AdvMast,EmpMast,ExpenseTran where AdvMast.EmpID = EmpMast.EmpID and AdvMast.ATID=ExpenseTran.ATID and EmpMast.BrCode=" + module.branchcode.ToString());
            DataGridViewColumn column = gvExpense.Columns[0];
            column.HeaderText = "ID";
            column.Width = 40;
            // ATID is hidden but still read from cell 0 as the AdvMast key.
            column.Visible = false;

            DataGridViewColumn column1 = gvExpense.Columns[1];
            column1.HeaderText = "V NO";
            column1.Width = 60;

            DataGridViewColumn column2 = gvExpense.Columns[2];
            column2.Width = 70;
            column2.HeaderText = "DATE";

            DataGridViewColumn column3 = gvExpense.Columns[3];
            column3.Width = 100;
            column3.HeaderText = "NAME";

            DataGridViewColumn column4 = gvExpense.Columns[4];
            column4.Width = 50;
            column4.HeaderText = "ECODE";

            DataGridViewColumn column5 = gvExpense.Columns[5];
            column5.Width = 60;
            column5.HeaderText = "ADV AMT";

            DataGridViewColumn column6 = gvExpense.Columns[6];
            column6.Width = 60;
            column6.HeaderText = "INS AMT";

            DataGridViewColumn column7 = gvExpense.Columns[7];
            column7.Width = 60;
            column7.HeaderText = "BALANCE";

            DataGridViewColumn column8 = gvExpense.Columns[8];
            column8.HeaderText = "REMARK";
            column8.Width = 100;

            // ExpID and EmpID are hidden as well, yet the handlers read them from cells 9 and 10.
            DataGridViewColumn column9 = gvExpense.Columns[9];
            column9.HeaderText = "EXPID";
            column9.Width = 40;
            column9.Visible = false;

            DataGridViewColumn column10 = gvExpense.Columns[10];
            column10.HeaderText = "EMPLOYEE ID";
            column10.Width = 40;
            column10.Visible = false;
        }

        /// <summary>
        /// Reloads the grid from proc_getempadavnce, passing the picker dates and the saved
        /// condition. The headers below and every handler address columns 0 to 10 by index, so the
        /// procedure has to return the same columns in the same order as loaddata.
        /// </summary>
        private void getadavncedata()
        {
            SqlCommand myCommand = null;
            SqlConnection cn = new SqlConnection(module.ConnectionString);
            cn.Open();
            myCommand = new SqlCommand("proc_getempadavnce", cn);
            // The picker text is parsed and sent as a yyyy-MM-dd string for the Date parameters.
            myCommand.Parameters.Add("@dtfrom", SqlDbType.Date).Value = DateTime.Parse(dtfrom.Text).ToString("yyyy-MM-dd");
            myCommand.Parameters.Add("@dtto", SqlDbType.Date).Value = DateTime.Parse(dtto.Text).ToString("yyyy-MM-dd");
            // condition is the SQL fragment built by btsearch21_Click, or the one read at load; it
            // is passed to the procedure as text.
            myCommand.Parameters.Add("@condition", SqlDbType.VarChar).Value = condition;
            myCommand.CommandType = CommandType.StoredProcedure;
            SqlDataAdapter adaptor = new SqlDataAdapter();
            adaptor.SelectCommand = myCommand;
            DataSet DS = new DataSet();
            adaptor.Fill(DS);
            // Only the first result set is shown. The connection is closed after Fill, and the
            // grid keeps the filled table.
            gvExpense.DataSource = DS.Tables[0];
            adaptor.Dispose();
            cn.Close();

            DataGridViewColumn column = gvExpense.Columns[0];
            column.HeaderText = "ID";
            column.Width = 40;
            column.Visible = false;

            DataGridViewColumn column1 = gvExpense.Columns[1];
            column1.HeaderText = "V NO";
            column1.Width = 50;

            DataGridViewColumn column2 = gvExpense.Columns[2];
            column2.Width = 70;
            column2.HeaderText = "DATE";

            DataGridViewColumn column3 = gvExpense.Columns[3];
            column3.Width = 100;
            column3.HeaderText = "NAME";

            DataGridViewColumn column4 = gvExpense.Columns[4];
            column4.Width = 50;
            column4.HeaderText = "ECODE";

            DataGridViewColumn column5 = gvExpense.Columns[5];
            column5.Width = 50;
            column5.HeaderText = "ADV AMT";

            DataGridViewColumn column6 = gvExpense.Columns[6];
            column6.Width = 50;
            column6.HeaderText = "INS AMT";

            DataGridViewColumn column7 = gvExpense.Columns[7];
            column7.Width = 50;
            column7.HeaderText = "BALANCE";

            DataGridViewColumn column8 = gvExpense.Columns[8];
            column8.HeaderText = "REMARK";
            column8.Width = 100;

            DataGridViewColumn column9 = gvExpense.Columns[9];
            column9.HeaderText = "EXPID";
            column9.Width = 40;
            column9.Visible = false;

            DataGridViewColumn column10 = gvExpense.Columns[10];
            column10.HeaderText = "EMPLOYEE ID";
            column10.Width = 40;
            column10.Visible = false;
        }

        private void gvCGroup_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
           
        }

        /// <summary>
        /// Checks the SFlag right first; with no matching row, rights stays 0 and access is
        /// refused. After the user confirms, it checks the amount, the installment and the employee
        /// Tag, in that order. It then takes the next voucher number, inserts the advance and its
        /// expense row, resets the entry fields and reloads the grid.
        /// </summary>
        private void btremarksave_Click(object sender, EventArgs e)
        {
            int rights = 0;
            SqlDataReader dr1 = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and UCode=" + module.Usercode.ToString() + " and FDesc='frmCashExpensesSummary' ");
            while (dr1.Read())
            {
                // When several rows match, the flag of the last row read decides.
                rights = Convert.ToInt32(dr1["SFlag"].ToString());
            }
            dr1.Close();

            if (rights == 1)
            {
                DialogResult dialog = MessageBox.Show("Do you want to save data", "JEPlus HRA", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialog == DialogResult.Yes)
                {
                    if (string.IsNullOrEmpty(txtamt.Text))
                    {
                        MessageBox.Show("Amount can not be blank", "JEPlus HRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        txtamt.SelectAll();
                        txtamt.Focus();
                    }
                    else if (string.IsNullOrEmpty(txtinsamt.Text))
                    {
                        MessageBox.Show("Installment Amount can not be blank", "JEPlus HRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        txtinsamt.SelectAll();
                        txtinsamt.Focus();
                    }
                    else if (string.IsNullOrEmpty(Convert.ToString(cmbempcode.Tag)) || Convert.ToString(cmbempcode.Tag) == "0")
                    {
                        MessageBox.Show("Employee Name / Code can not be blank", "JEPlus HRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    else if (string.IsNullOrEmpty(cmbempcode.Tag.ToString()))
                    {
                        MessageBox.Show("Collection Boy Name / GLCode can not be blank", "JEPlus HRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    else
                    {
                        int trid = 0;
                        // If GetStringTypeNextID returns 25, the voucher text becomes ADV/25, and
                        // that text is what is stored in ANo.
                        int vno = module.GetStringTypeNextID("AdvMast", "ANo", "");
                        txtvch.Text = "ADV/" + vno.ToString();

                        // Both inserts share one connection and one transaction, so neither is kept
                        // without the other. The advance goes first because the expense row needs
                        // its new ATID.
                        SqlConnection cn = new SqlConnection(module.ConnectionString);
                        cn.Open();

                        SqlTransaction tr = cn.BeginTransaction();
                        try
                        {
                            // SCOPE_IDENTITY returns the identity created by this insert in this
                            // scope; it becomes trid and links the expense row through ATID.
                            using (SqlCommand cmd = new SqlCommand("INSERT INTO AdvMast(ADate,ANo,EmpID,AdvAmt,InsAmt,BalAmt,Remark,UCode,EDate)VALUES(@ADate,@ANo,@EmpID,@AdvAmt,@InsAmt,@BalAmt,@Remark,@UCode,@EDate);SELECT SCOPE_IDENTITY();", cn, tr))
                            {
                           
                                cmd.Parameters.AddWithValue("@ADate", DateTime.Parse(dtadvance.Text).ToString("yyyy-MM-dd"));
                                cmd.Parameters.AddWithValue("@ANo", txtvch.Text);
                                cmd.Parameters.AddWithValue("@EmpID", cmbempcode.Tag);
                                cmd.Parameters.AddWithValue("@AdvAmt", txtamt.Text);
                                cmd.Parameters.AddWithValue("@InsAmt", txtinsamt.Text);
                                // The balance starts equal to the full advance amount.
                                cmd.Parameters.AddWithValue("@BalAmt", txtamt.Text);
                                cmd.Parameters.AddWithValue("@Remark", txtremark.Text);
                                // EDate is sent as day/month/year text with a 12-hour clock and an
                                // AM/PM marker.
                                cmd.Parameters.AddWithValue("@EDate", DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss tt"));
                                cmd.Parameters.AddWithValue("@UCode", module.Usercode);
                                trid = Convert.ToInt32(cmd.ExecuteScalar());
                            }

                            using (SqlCommand cmd = new SqlCommand("Insert into ExpenseTran (ExpDt,Sman,acno,Amt,Remark,Ucode,EDate,ATID) values (@ExpDt,@Sman,'6140',@Amt,@Remark,@Ucode,@EDate,@ATID)", cn, tr))
                            {
                                cmd.Parameters.AddWithValue("@ExpDt", DateTime.Parse(dtadvance.Text).ToString("yyyy-MM-dd"));
                                // Sman receives the same EmpID that the advance row stores.
                                cmd.Parameters.AddWithValue("@Sman", cmbempcode.Tag);
                                cmd.Parameters.AddWithValue("@Amt", txtamt.Text);
                                // Single quotes are stripped from the remark stored in
                                // ExpenseTran, but the AdvMast remark keeps them, so the two can
                                // differ.
                                cmd.Parameters.AddWithValue("@Remark", txtremark.Text.Replace("'", ""));
                                cmd.Parameters.AddWithValue("@Ucode", module.Usercode);
                                cmd.Parameters.AddWithValue("@EDate", DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss tt"));
                                cmd.Parameters.AddWithValue("@ATID", trid);
                                cmd.ExecuteNonQuery();
                            }
                            // If either command throws, Commit is never reached. Closing the
                            // connection in finally rolls the open transaction back, and the
                            // exception leaves the handler before the fields are reset.
                            tr.Commit();
                        }
                        finally
                        {
                            cn.Close();
                        }
                      
                        txtremark.Text = string.Empty;
                        txtamt.Text = string.Empty;
                        cmbempname.Text = "";
                        cmbempcode.Text = "";
                        // Under Mono the first -1 moves each bound list to its first row, whose
                        // handler sets the Tags; the second leaves both lists with no row, and the
                        // Tag is cleared after.
                        cmbempname.SelectedIndex = cmbempcode.SelectedIndex = -1;
                        cmbempname.SelectedIndex = cmbempcode.SelectedIndex = -1;
                        cmbempcode.Tag = "0";
                        trid = 0;
                        // Reloading shows the new row, and it also drops any filter applied from
                        // the panel, because loaddata ignores condition.
                        loaddata();
                    }
                }
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JEPlus HRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void gvExpense_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Index -1 is the header row, which has no data to store.
            if (e.RowIndex > -1)
            {
                // A single click stores the row's ExpID and ATID in the Tags. Update keys on
                // these Tags, so they always refer to the last clicked row.
                txtremark.Tag = Convert.ToInt32(gvExpense.Rows[e.RowIndex].Cells[9].Value.ToString());
                txtvch.Tag = Convert.ToInt32(gvExpense.Rows[e.RowIndex].Cells[0].Value.ToString());
            }
        }

        /// <summary>
        /// Update checks the EFlag right, then the same fields as save. It needs a grid row to have
        /// been clicked or double-clicked first, because the WHERE keys come from txtvch.Tag (ATID)
        /// and txtremark.Tag (ExpID). Both rows are rewritten in one transaction, and afterwards
        /// the form goes back to save mode.
        /// </summary>
        private void btremarkedit_Click(object sender, EventArgs e)
        {
            int rights = 0;
            SqlDataReader dr1 = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and UCode=" + module.Usercode.ToString() + " and FDesc='frmExpenseSummaryMonthly' ");
            while (dr1.Read())
            {
                // As with save, the last row read sets rights, and no row leaves 0.
                rights = Convert.ToInt32(dr1["EFlag"].ToString());
            }
            dr1.Close();

            if (rights == 1)
            {
                DialogResult dialog = MessageBox.Show("Do you want to edit data", "JEPlus HRA", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialog == DialogResult.Yes)
                {
                    if (string.IsNullOrEmpty(txtamt.Text))
                    {
                        MessageBox.Show("Amount can not be blank", "JEPlus HRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        txtamt.SelectAll();
                        txtamt.Focus();
                    }
                    else if (string.IsNullOrEmpty(txtinsamt.Text))
                    {
                        MessageBox.Show("Installment Amount can not be blank", "JEPlus HRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        txtinsamt.SelectAll();
                        txtinsamt.Focus();
                    }
                    else if (string.IsNullOrEmpty(Convert.ToString(cmbempcode.Tag)))
                    {
                        MessageBox.Show("Collection Boy Name / GLCode can not be blank", "JEPlus HRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    else
                    {
                        SqlConnection cn = new SqlConnection(module.ConnectionString);
                        cn.Open();
                        SqlTransaction tr = cn.BeginTransaction();
                        try
                        {
                            // The statement does not set ANo or BalAmt, so the voucher number and
                            // the stored balance stay as they were saved.
                            using (SqlCommand cmd = new SqlCommand("Update AdvMast Set ADate=@ADate,EmpID=@EmpID,AdvAmt=@AdvAmt, InsAmt=@InsAmt,Remark=@Remark,UCode=@UCode,EDate=@EDate Where ATID=@ATID ", cn, tr))
                            {
                                cmd.Parameters.AddWithValue("@ADate", DateTime.Parse(dtadvance.Text).ToString("yyyy-MM-dd"));
                                cmd.Parameters.AddWithValue("@ANo", txtvch.Text);
                                cmd.Parameters.AddWithValue("@EmpID", cmbempcode.Tag);
                                cmd.Parameters.AddWithValue("@AdvAmt", txtamt.Text);
                                cmd.Parameters.AddWithValue("@InsAmt", txtinsamt.Text);
                                cmd.Parameters.AddWithValue("@Remark", txtremark.Text);
                                cmd.Parameters.AddWithValue("@EDate", DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss tt"));
                                cmd.Parameters.AddWithValue("@UCode", module.Usercode);
                                // txtvch.Tag is a string after a double click and an int after a
                                // single click; either one is passed as the parameter value.
                                cmd.Parameters.AddWithValue("@ATID", txtvch.Tag);
                                cmd.ExecuteNonQuery();
                            }

                            using (SqlCommand cmd = new SqlCommand("Update ExpenseTran Set ExpDt=@ExpDt, Remark=@Remark,Amt=@Amt,Sman=@Sman Where ExpID=@ExpID", cn, tr))
                            {
                                cmd.Parameters.AddWithValue("@ExpDt", DateTime.Parse(dtadvance.Text).ToString("yyyy-MM-dd"));
                                cmd.Parameters.AddWithValue("@Remark", txtremark.Text.Replace("'", ""));
                                cmd.Parameters.AddWithValue("@Amt", txtamt.Text);
                                cmd.Parameters.AddWithValue("@Sman", cmbempcode.Tag);
                                cmd.Parameters.AddWithValue("@ExpID", txtremark.Tag);
                                cmd.ExecuteNonQuery();
                            }
                            // A failure in either update skips Commit, and closing the connection
                            // rolls both updates back.
                            tr.Commit();
                        }
                        finally
                        {
                            cn.Close();
                        }
                       
                        txtremark.Text = string.Empty;
                        txtamt.Text = string.Empty;
                        txtinsamt.Text = string.Empty;
                        cmbempname.Text = "";
                        cmbempcode.Text = "";
                        // Under Mono the first -1 moves each bound list to its first row, whose
                        // handler sets the Tags; the second leaves both lists with no row, and the
                        // Tag is cleared after.
                        cmbempname.SelectedIndex = cmbempcode.SelectedIndex = -1;
                        cmbempname.SelectedIndex = cmbempcode.SelectedIndex = -1;
                        cmbempcode.Tag = "0";
                        loaddata();
                        // SAVE and UPDATE share one location, so this swap returns the form to
                        // entering new advances.
                        btremarkedit.Visible = false;
                        btremarksave.Visible = true;
                    }
                }
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JEPlus HRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Copies the clicked row into the entry fields and switches the form to update mode by
        /// showing UPDATE in place of SAVE. Cells are read by index, following the column layout of
        /// loaddata.
        /// </summary>
        private void gvExpense_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                txtvch.Tag = gvExpense.Rows[e.RowIndex].Cells[0].Value.ToString();
                txtvch.Text = gvExpense.Rows[e.RowIndex].Cells[1].Value.ToString();
                txtremark.Tag = Convert.ToInt32(gvExpense.Rows[e.RowIndex].Cells[9].Value.ToString());
                dtadvance.Value = Convert.ToDateTime(gvExpense.Rows[e.RowIndex].Cells[2].Value);
                // Setting the combo texts can raise their SelectedIndexChanged handlers, which
                // look the employee up again. cmbempcode.Tag is assigned last from cell 10, so it
                // ends up holding the row's EmpID whatever those handlers did.
                cmbempcode.Text = gvExpense.Rows[e.RowIndex].Cells[4].Value.ToString();
                cmbempname.Text = gvExpense.Rows[e.RowIndex].Cells[3].Value.ToString();
                txtamt.Text = gvExpense.Rows[e.RowIndex].Cells[5].Value.ToString();
                txtinsamt.Text = gvExpense.Rows[e.RowIndex].Cells[6].Value.ToString();
                txtremark.Text = gvExpense.Rows[e.RowIndex].Cells[8].Value.ToString();
                cmbempcode.Tag = gvExpense.Rows[e.RowIndex].Cells[10].Value.ToString();
                btremarkedit.Visible = true;
                btremarksave.Visible = false;
            }
        }

        private void cmbempcode_MouseDown(object sender, MouseEventArgs e)
        {
            ibMouseClicked = true;
        }

        private void cmbexpglcode_MouseDown(object sender, MouseEventArgs e)
        {
            ibMouseClicked1 = true;
        }

        private void cmbempname_MouseDown(object sender, MouseEventArgs e)
        {
            ibMouseClicked2 = true;
        }

        private void cmbexphead_MouseDown(object sender, MouseEventArgs e)
        {
            ibMouseClicked4 = true;
        }

        /// <summary>
        /// When the code text is not empty, looks the employee up in EmpMast by ECode (with quotes
        /// doubled), copies the EmpID into both Tags and the name into the name combo, then moves
        /// focus to the amount. The lookup does not filter by branch, so if several rows match, the
        /// last one read wins.
        /// </summary>
        private void cmbempcode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(cmbempcode.Text))
            {
                SqlDataReader dr = module.Rquery("Select ECode,EmpID,Name from EmpMast where ECode='" + cmbempcode.Text.Replace("'", "''") + "'");

                while (dr.Read())
                {
                    cmbempcode.Tag = dr["EmpID"].ToString();
                    // Setting the name text can raise cmbempname_SelectedIndexChanged, which looks
                    // the employee up by name and writes the code back.
                    cmbempname.Text = dr["Name"].ToString();
                    cmbempname.Tag = dr["EmpID"].ToString();
                    txtamt.SelectAll();
                    txtamt.Focus();
                }
                dr.Close();
            }
        }

        /// <summary>
        /// Mirrors the code lookup, keyed on Name instead. When two employees share a name, the
        /// last row read sets both Tags and the code.
        /// </summary>
        private void cmbempname_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(cmbempname.Text))
            {
                SqlDataReader dr = module.Rquery("Select ECode,EmpID,Name from EmpMast where Name='" + cmbempname.Text.Replace("'", "''") + "'");

                while (dr.Read())
                {
                    cmbempname.Tag = dr["EmpID"].ToString();
                    cmbempcode.Text = dr["ECode"].ToString();
                    cmbempcode.Tag = dr["EmpID"].ToString();
                    txtamt.SelectAll();
                    txtamt.Focus();
                }
                dr.Close();
            }
        }

        /// <summary>
        /// Checks the PFlag right, then exports whatever table the grid is bound to, from loaddata
        /// or getadavncedata. The copy is needed because a DataTable can belong to only one
        /// DataSet, and the bound table may already be in one. Hidden columns such as ATID, ExpID
        /// and EmpID are in the copy too, since hiding them only affects the grid.
        /// </summary>
        private void btexport_Click(object sender, EventArgs e)
        {
            int rights = 0;
            SqlDataReader dr1 = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and UCode=" + module.Usercode.ToString() + " and FDesc='frmCashExpensesSummary' ");
            while (dr1.Read())
            {
                rights = Convert.ToInt32(dr1["PFlag"].ToString());
            }
            dr1.Close();

            if (rights == 1)
            {
                DataSet ds = new DataSet();
                DataTable dt = (DataTable)gvExpense.DataSource;
                DataTable dtcopy = dt.Copy();
                ds.Tables.Add(dtcopy);

                ExcelOperations obj = new ExcelOperations();
                obj.CreateSheetFromDataSet(ds, dtcopy);
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JEPlus HRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Shows every advance of the branch again; the date range and condition apply only through
        /// the filter panel's Search.
        /// </summary>
        private void btserach_Click(object sender, EventArgs e)
        {
            loaddata();
        }

        /// <summary>
        /// Mono's grid drops the selected row on the Delete key without raising UserDeletingRow
        /// and UserDeletedRow, as Windows does: it is kept from dropping it here, and the events
        /// are raised for the current row when the key comes up.
        /// </summary>
        private void gvExpense_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && Type.GetType("Mono.Runtime") != null)
            {
                gvExpense.AllowUserToDeleteRows = false;
            }
        }

        private void gvExpense_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && Type.GetType("Mono.Runtime") != null)
            {
                // CurrentRow is the row the delete handler reads its ATID and ExpID cells from.
                gvExpense_UserDeletingRow(gvExpense, new DataGridViewRowCancelEventArgs(gvExpense.CurrentRow));
                // The deleted event is raised whether or not the deletion was confirmed, so the
                // grid reloads either way.
                gvExpense_UserDeletedRow(gvExpense, new DataGridViewRowEventArgs(gvExpense.CurrentRow));
            }
        }

        /// <summary>
        /// Reloading makes the grid match the tables again after a row has been dropped from view.
        /// </summary>
        private void gvExpense_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            loaddata();
        }

        /// <summary>
        /// Checks the DFlag right and, after confirmation, deletes the AdvMast and ExpenseTran rows
        /// of the row being removed, then resets the entry fields. e.Cancel is never set, so the
        /// grid drops the row in every case. The UserDeletedRow reload then brings back any row
        /// that was not deleted from the tables.
        /// </summary>
        private void gvExpense_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            int rights = 0;
            SqlDataReader dr1 = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and UCode=" + module.Usercode.ToString() + " and FDesc='frmExpenseSummaryMonthly' ");
            while (dr1.Read())
            {
                rights = Convert.ToInt32(dr1["DFlag"].ToString());
            }
            dr1.Close();

            if (rights == 1)
            {
                DialogResult dialog = MessageBox.Show("Do you want to delete data", "JEPlus HRA", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialog == DialogResult.Yes)
                {
                    // Both keys come from the row being deleted: its ATID and ExpID columns.
                    module.NonQuery("Delete from AdvMast where ATID=" + e.Row.Cells[0].Value.ToString());
                    module.NonQuery("Delete from ExpenseTran where ExpID=" + e.Row.Cells[9].Value.ToString());
                    txtremark.Text = string.Empty;
                    txtamt.Text = string.Empty;
                    txtinsamt.Text = string.Empty;
                    cmbempname.Text = "";
                    cmbempcode.Text = "";
                    // Under Mono the first -1 moves each bound list to its first row, whose
                    // handler sets the Tags; the second leaves both lists with no row, and the
                    // Tag is cleared after.
                    cmbempname.SelectedIndex = cmbempcode.SelectedIndex = -1;
                    cmbempname.SelectedIndex = cmbempcode.SelectedIndex = -1;
                    cmbempcode.Tag = "0";

                }
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JEPlus HRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }        

        private void grMain_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Applies the picker. It clears this user's FilterSummary rows for the form, stores each
        /// ticked EmpID again, builds condition from those IDs, saves it in FilterSetup and reloads
        /// the grid over the date range. With nothing ticked, condition stays empty, so FilterSetup
        /// is left unchanged and the grid is not reloaded, although FilterSummary has already been
        /// cleared.
        /// </summary>
        private void btsearch21_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            grsearch.Visible = false;

            string str = "";
            condition = "";
            condition2 = "";

            module.NonQuery("Delete from FilterSummary Where UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "'");

            // Builds a comma list of ticked EmpIDs; ticking IDs 3 and 8 gives "3,8".
            foreach (DataGridViewRow dataGridViewRow in gvemployee.Rows)
            {
                bool chek = Convert.ToBoolean(dataGridViewRow.Cells["AAdd"].Value);
                if (chek == true)
                {
                    if (string.IsNullOrEmpty(str))
                    {
                        str = dataGridViewRow.Cells["EmpID"].Value.ToString();
                    }
                    else
                    {
                        str = str + "," + dataGridViewRow.Cells["EmpID"].Value.ToString();
                    }
                }
            }

            foreach (DataGridViewRow dataGridViewRow in gvemployee.Rows)
            {
                bool chek = Convert.ToBoolean(dataGridViewRow.Cells["AAdd"].Value);
                if (chek == true)
                {
                    module.NonQuery("Insert into FilterSummary (UCode,FDesc,ID,IDesc) values (" + module.Usercode.ToString() + ",'" + this.Name + "','" + dataGridViewRow.Cells["EmpID"].Value.ToString() + "','EMPLOYEE')");
                }
            }
                

            if (!string.IsNullOrEmpty(str))
            {
                // With the list above, condition becomes " and AdvMast.EmpID in (3,8)".
                condition = condition + " and AdvMast.EmpID in (" + str + ")";
            }

            if (!string.IsNullOrEmpty(condition.Trim()))
            {
                // A new FilterSetup row is inserted when module.CheckData finds none for this user
                // and form; otherwise the existing row is updated, so one row per user and form is
                // kept.
                if (!module.CheckData("FilterSetup", "FID", "Where FDesc='" + this.Name + "' and UCode=" + module.Usercode.ToString()))
                {
                    module.NonQuery("Insert into FilterSetup (UCode,FDesc,FilterDesc) values (" + module.Usercode.ToString() + ",'" + this.Name + "','" + condition + "')");
                }
                else
                {
                    module.NonQuery("Update FilterSetup Set FilterDesc='" + condition + "' Where UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "'");
                }
                // getadavncedata passes the new condition together with the dtfrom and dtto
                // values.
                getadavncedata();
            }
        }

        /// <summary>
        /// Shows the picker panel and hides the EmpID column again, leaving only the check and name
        /// columns visible.
        /// </summary>
        private void btnsetfilter_Click(object sender, EventArgs e)
        {
            grsearch.Visible = true;
            gvemployee.Columns[0].Visible = false;
        }

        private void btsearchclose_Click(object sender, EventArgs e)
        {
            grsearch.Visible = false;
        }

        private void txtsalesman_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This filters the picker rows by a substring of the name, with quotes doubled for the
        /// RowFilter literal and brackets, '*' and '%' wrapped in brackets to match as typed.
        /// </summary>
        private void txtemployee_TextChanged(object sender, EventArgs e)
        {
            (gvemployee.DataSource as DataTable).DefaultView.RowFilter = string.Format("Name LIKE '%{0}%'", System.Text.RegularExpressions.Regex.Replace(txtemployee.Text.Replace("'", "''"), @"[\[\]*%]", "[$0]"));
        }

        /// <summary>
        /// Lets through control keys, digits and '.', and drops a second '.'. For example, after
        /// "12.5" a further '.' is dropped. The designer's MaxLength of 6 caps the length.
        /// </summary>
        private void txtinsamt_KeyPress(object sender, KeyPressEventArgs e)
        {
            char ch = e.KeyChar;

            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && ch != '.')
            {
                e.Handled = true;
            }


            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enter moves focus through the entry order: date, then code, then name, then amount.
        /// </summary>
        private void dtadvance_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbempcode.Focus();
            }
        }

        private void cmbempcode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbempname.Focus();
            }
        }

        private void cmbempname_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtamt.SelectAll();
                txtamt.Focus();
            }
        }

        /// <summary>
        /// Enter moves on to the installment only when the amount is not empty; otherwise it warns
        /// and keeps focus here.
        /// </summary>
        private void txtamt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (string.IsNullOrEmpty(txtamt.Text))
                {
                    MessageBox.Show("Amount can not be blank", "JEPlus HRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    txtamt.SelectAll();
                    txtamt.Focus();
                }
                else
                {
                    txtinsamt.SelectAll();
                    txtinsamt.Focus();
                }
            }
        }

        /// <summary>
        /// The same rule for the installment: Enter moves on to the remark only when a value is
        /// present.
        /// </summary>
        private void txtinsamt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if(string.IsNullOrEmpty(txtinsamt.Text))
                {
                    MessageBox.Show("Installment Amount can not be blank", "JEPlus HRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    txtinsamt.SelectAll();
                    txtinsamt.Focus();
                }
                else
                {
                    txtremark.SelectAll();
                    txtremark.Focus();
                }
            }
        }

        /// <summary>
        /// Enter in the remark submits: it saves when SAVE is visible and updates otherwise, which
        /// matches the mode a double click leaves the form in. The handlers do not read their
        /// arguments, so the key event is passed as is.
        /// </summary>
        private void txtremark_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if(btremarksave.Visible)
                {
                    btremarksave_Click(this, e);
                }
                else
                {
                    btremarkedit_Click(this, e);
                }
            }
        }

        /// <summary>
        /// Empties FilterDesc, leaving the FilterSetup row in place, deletes the user's picked
        /// employees and reloads the full list. The ticks in gvemployee stay as they are until
        /// getemplist rebuilds the picker, which only happens on load.
        /// </summary>
        private void btclear_Click(object sender, EventArgs e)
        {
            grsearch.Visible = false;
            Cursor.Current = Cursors.WaitCursor;
            module.NonQuery("Update FilterSetup Set FilterDesc='' Where UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "'");
            module.NonQuery("Delete from FilterSummary Where UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "'");
            condition = "";
            loaddata();
        }

        private void gvRemark_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {

        }

        private void gvRemark_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            loaddata();
        }

        /// <summary>
        /// The same key filter as txtinsamt_KeyPress: after "250", a '.' is accepted to give
        /// "250.", and a second '.' is dropped.
        /// </summary>
        private void txtamt_KeyPress(object sender, KeyPressEventArgs e)
        {
            char ch = e.KeyChar;

            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && ch != '.')
            {
                e.Handled = true;
            }


            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }
    }
}
