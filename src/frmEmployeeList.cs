/*
 * Shows the current branch's employees in a read-only grid, filled from the stored procedure
 * proc_getemplist into a table that this form owns. The status dropdown narrows the server query
 * through the condition field, while the search box filters the bound table's default view without
 * touching the server. The export and salary buttons first read per-user permission flags from
 * UserGAuth, FormMast and FormGroup, and only then pass a table copy to ExcelOperations. The add
 * button and a grid double-click set module.EmpID and open frmEmployee modally, and closing that
 * dialog runs loaddata again. loaddata always calls loadsummary first, so the grid's columns exist
 * and old rows are gone before new rows arrive.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;


using System.Data.SqlClient;
namespace QUADANIA
{
    public partial class frmEmployeeList : Form
    {
        /// <summary>
        /// The table the grid is bound to, holding reformatted rows; the same instance is reused
        /// across reloads, so any search RowFilter set on its DefaultView stays in force after a
        /// reload.
        /// </summary>
        DataTable dtsummary = new DataTable();
        /// <summary>
        /// Raw result of the stored procedure, replaced on each load and read by column name.
        /// </summary>
        DataTable dtsummary2 = new DataTable();

        /// <summary>
        /// Extra status filter fragment appended after the branch clause; it stays empty until a
        /// status is picked from the dropdown.
        /// </summary>
        string condition = "";
        public frmEmployeeList()
        {
            InitializeComponent();
        }
        private void loadsummary()
        {
            dtsummary.Rows.Clear();
            // Columns are added only on the first call; later calls just clear rows, so the schema
            // and the grid column setup stay stable.
            if (dtsummary.Columns.Count == 0)
            {
                // The order of these columns must match the order of values in the object array
                // built in loaddata, because Rows.Add assigns values by position.
                dtsummary.Columns.Add("EmpID", typeof(string));
                dtsummary.Columns.Add("ECode", typeof(string));
                dtsummary.Columns.Add("Name", typeof(string));
                dtsummary.Columns.Add("DName", typeof(string));
                dtsummary.Columns.Add("EmpStat", typeof(string));

                dtsummary.Columns.Add("EPhone", typeof(string));
                dtsummary.Columns.Add("DOB", typeof(string));
                dtsummary.Columns.Add("RefPhone", typeof(string));
                dtsummary.Columns.Add("JDate", typeof(string));
                dtsummary.Columns.Add("Post", typeof(string));
                dtsummary.Columns.Add("CType", typeof(string));
                dtsummary.Columns.Add("VNo", typeof(string));

                dtsummary.Columns.Add("SpName", typeof(string));
                dtsummary.Columns.Add("SDOB", typeof(string));
                dtsummary.Columns.Add("RefAdd", typeof(string));

                dtsummary.Columns.Add("PJDate", typeof(string));
                dtsummary.Columns.Add("PCName", typeof(string));
                dtsummary.Columns.Add("PJDesc", typeof(string));
                dtsummary.Columns.Add("PPost", typeof(string));
                dtsummary.Columns.Add("EAdd", typeof(string));


            }
            // Binding makes the grid create one column per table column in the same order, which
            // is why the columns below are addressed by index.
            gvempsummary.DataSource = dtsummary;

            DataGridViewColumn column = gvempsummary.Columns[0];
            column.HeaderText = "EMPID";
            column.Width = 60;
            // EmpID stays in the table but is hidden; the double-click handler reads it from cell
            // 0.
            column.Visible = false;

            DataGridViewColumn column1 = gvempsummary.Columns[1];
            column1.HeaderText = "ECODE";
            column1.Width = 50;

            DataGridViewColumn column2 = gvempsummary.Columns[2];
            column2.HeaderText = "NAME";
            column2.Width = 130;

            DataGridViewColumn column26 = gvempsummary.Columns[3];
            column26.HeaderText = "DEPARTMENT";
            column26.Width = 100;

            DataGridViewColumn column3 = gvempsummary.Columns[4];
            column3.HeaderText = "STATUS";
            column3.Width = 80;
            DataGridViewColumn column4 = gvempsummary.Columns[5];

            column4.HeaderText = "PHONE";
            column4.Width = 70;


            DataGridViewColumn column5 = gvempsummary.Columns[6];
            column5.HeaderText = "DOB";
            column5.Width = 70;

            DataGridViewColumn column6 = gvempsummary.Columns[7];
            column6.HeaderText = "REF CONTACT";
            column6.Width = 70;

            DataGridViewColumn column7 = gvempsummary.Columns[8];
            column7.HeaderText = "JOINING DATE";
            column7.Width = 70;


            DataGridViewColumn column8 = gvempsummary.Columns[9];
            column8.HeaderText = "POST";
            column8.Width = 100;


            DataGridViewColumn column9 = gvempsummary.Columns[10];
            column9.HeaderText = "COMMUTE TYPE";
            column9.Width = 100;

            DataGridViewColumn column10 = gvempsummary.Columns[11];
            column10.HeaderText = "VEHICLE NO";
            column10.Width = 100;

            DataGridViewColumn column11 = gvempsummary.Columns[12];

            column11.Width = 130;
            column11.HeaderText = "SPOUSE ";


            DataGridViewColumn column12 = gvempsummary.Columns[13];
            column12.Width = 70;
            column12.HeaderText = "SPOUSE DOB";

            DataGridViewColumn column13 = gvempsummary.Columns[14];
            column13.Width = 100;
            column13.HeaderText = "REF ADD";




            DataGridViewColumn column16 = gvempsummary.Columns[15];
            column16.HeaderText = "PRE JOIN DT";
            column16.Width = 70;


            DataGridViewColumn column14 = gvempsummary.Columns[16];
            column14.HeaderText = "PRE COMPANY";
        
            DataGridViewColumn column17 = gvempsummary.Columns[17];
            column17.HeaderText = "PRE JOB DESC";
            column17.Width = 100;


            DataGridViewColumn column18 = gvempsummary.Columns[18];
            column18.HeaderText = "PRE COMANY  POST";
            column18.Width = 100;

            // Width for the PRE COMPANY column (index 16), set here rather than next to its
            // header.
            column14.Width = 100;
            DataGridViewColumn column19 = gvempsummary.Columns[19];
            column19.HeaderText = "ADDRESS";
            column19.Width = 150;







        }

        private void frmEmployeeList_Load(object sender, EventArgs e)
        {
            // Keeps the form without the system menu buttons, as the designer also sets.
            this.ControlBox = false;
            loaddata();
            grMain.Focus();

        }
        private void frmEmployeeList_Resize(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                // Any restore to normal size is turned straight back into maximized.
                this.WindowState = FormWindowState.Maximized; ;
            }
        }
        private void btcancel_Click(object sender, EventArgs e)
        {
            // After Close, Dispose also releases the form's controls.
            this.Close();
            this.Dispose();
        }

        private void btexport_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;  
            int pflag = 0;

            // Looks up this user's permission row for this form by its Name, "frmEmployeeList".
            SqlDataReader rd1 = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "' ");

            // If several rows match, the last PFlag read wins; if none match, pflag stays 0 and
            // access is refused.
            while (rd1.Read())
            {
                pflag = Convert.ToInt32(rd1["PFlag"].ToString());

            }
            rd1.Close();

            if (pflag == 1)
            {

                DataSet ds1 = new DataSet();

                DataTable dtprod = (DataTable)gvempsummary.DataSource;
                // Copying the bound table takes every row it holds, so the export follows the
                // status filter but ignores the search text, and it includes the hidden EmpID
                // column.
                DataTable dt1 = dtprod.Copy();
                ds1.Tables.Add(dt1);

                ExcelOperations oexcel = new ExcelOperations();

                oexcel.CreateSheetFromDataSet(ds1, dt1);
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "SellaRo HRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }

        }

        private void loaddata()
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                // Clears the old rows and makes sure the columns exist before the fill; if the
                // procedure returns no rows, the grid is left bound to an empty table.
                loadsummary();
                SqlCommand cmd = null;

                SqlConnection Conn = new SqlConnection(module.ConnectionString);
                Conn.Open();

                // With CommandType set to StoredProcedure below, the command text is taken as the
                // procedure name.
                cmd = new SqlCommand("proc_getemplist", Conn);

                // The branch restriction and the chosen status are sent to the procedure as a filter
                // fragment that begins with "and", built from module.branchcode and condition.
                cmd.Parameters.Add("@condition", SqlDbType.VarChar).Value = " and EmpMast.Brcode = " + module.branchcode.ToString() + " " + condition;

                cmd.CommandType = CommandType.StoredProcedure;

                SqlDataAdapter sqlAdapter = new SqlDataAdapter();
                sqlAdapter.SelectCommand = cmd;

                DataSet ds = new DataSet();
                // The procedure's first result set becomes dtsummary2.
                sqlAdapter.Fill(ds);
                dtsummary2 = ds.Tables[0];
                sqlAdapter.Dispose();
                Conn.Close();


                if (dtsummary2.Rows.Count > 0)
                {
                    for (int i = 0; i < dtsummary2.Rows.Count; i++)
                    {
                        // Name lookups on DataRow ignore case when no column differs only by case,
                        // so "empid" and "ecode" find EmpID and ECode.
                        string EmpID = dtsummary2.Rows[i]["empid"].ToString();
                        string Ecode = dtsummary2.Rows[i]["ecode"].ToString();
                        string ename = dtsummary2.Rows[i]["Name"].ToString();
                        string dname = dtsummary2.Rows[i]["DName"].ToString();

                        string Estatus = dtsummary2.Rows[i]["EmpStat"].ToString();
                        string EAdd = dtsummary2.Rows[i]["EAdd"].ToString();
                        string EPhone = dtsummary2.Rows[i]["EPhone"].ToString();
                        // A null value turns into an empty string through ToString, so the date
                        // parse below only runs when a value exists; the parsed date is shown in
                        // the current culture's short date format.
                        string EDB = dtsummary2.Rows[i]["DOB"].ToString();
                        if (!String.IsNullOrEmpty(EDB))
                        {
                            EDB = DateTime.Parse(EDB).ToShortDateString();
                        }
                        string SName = dtsummary2.Rows[i]["SpName"].ToString();
                        string Sdob = dtsummary2.Rows[i]["SDOB"].ToString();
                        if (!String.IsNullOrEmpty(Sdob))
                        {
                            Sdob = DateTime.Parse(Sdob).ToShortDateString();
                        }
                        string reAdd = dtsummary2.Rows[i]["RefAdd"].ToString();
                        string rePhone = dtsummary2.Rows[i]["RefPhone"].ToString();

                        string pCName = dtsummary2.Rows[i]["PCName"].ToString();
                        string pPost = dtsummary2.Rows[i]["PPost"].ToString();
                        string pJdate = dtsummary2.Rows[i]["PJDate"].ToString();
                        if (!String.IsNullOrEmpty(pJdate))
                        {
                            pJdate = DateTime.Parse(pJdate).ToShortDateString();
                        }
                        string pJDesc = dtsummary2.Rows[i]["PJDesc"].ToString();


                        string jdate = dtsummary2.Rows[i]["JDate"].ToString();
                        if (!String.IsNullOrEmpty(jdate))
                        {
                            jdate = DateTime.Parse(jdate).ToShortDateString();
                        }

                        string post = dtsummary2.Rows[i]["Post"].ToString();
                        string CType = dtsummary2.Rows[i]["CType"].ToString();
                        string vno = dtsummary2.Rows[i]["VNo"].ToString();


                        // Values are listed in the same order as the columns built in loadsummary,
                        // so EAdd has to stay last.
                        dtsummary.Rows.Add(new Object[] { EmpID, Ecode, ename, dname, Estatus, EPhone, EDB, rePhone, jdate, post, CType, vno,
                        SName,Sdob,reAdd,pJdate,pCName,pJDesc,pPost,EAdd});

                    }



                    // dtsummary is already the bound source, so this line binds the same table
                    // again.
                    gvempsummary.DataSource = dtsummary;

                }


            }
            catch (Exception ex)
            {
                // Handle exception.
                MessageBox.Show(ex.ToString(), "SellaRo HRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

        private void gvsmansalessummaryamt_Scroll(object sender, ScrollEventArgs e)
        {
        }

        private void gvArea_Scroll(object sender, ScrollEventArgs e)
        {

        }

        /// <summary>
        /// The seven columns are joined into one string before LIKE, so a match can cross a column
        /// boundary. For example, ECode "E12" and Name "Ann" give "E12Ann", which matches "2An".
        /// Quotes are doubled so "O'Neil" becomes "O''Neil" inside the filter expression, and
        /// brackets, '*' and '%' are wrapped in brackets so that "[2]" matches as typed.
        /// </summary>
        private void txtfind1_TextChanged(object sender, EventArgs e)
        {
            (gvempsummary.DataSource as DataTable).DefaultView.RowFilter = String.Format("Ecode + Name + DName + EPhone + Post + VNo + EmpStat  LIKE '%{0}%'", System.Text.RegularExpressions.Regex.Replace(txtfind1.Text.Replace("'", "''"), @"[\[\]*%]", "[$0]"));

        }

        private void gvempsummary_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }

        private void gvempsummary_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Runs after every binding or reload, so no row shows as selected when the list
            // appears.
            gvempsummary.ClearSelection();
        }



        private void frmEmployeeList_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees these keys before the focused control does:
            // Ctrl+N adds an employee, Alt+C closes, and Ctrl+F does nothing.
            if (e.Control && e.KeyCode == Keys.N)
            {
                btaddemp_Click(this, e);
            }
            else if (e.Alt && e.KeyCode == Keys.C)
            {
                btcancel_Click(this, e);
            }
            else if (e.Control && e.KeyCode == Keys.F)
            {

            }
        }

        private void gvAccount_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void btaddemp_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;  
            int vflag = 0;

            // Checks VFlag on the frmEmployee entry rather than on this form's entry; a missing
            // row leaves vflag at 0.
            SqlDataReader rd1 = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and Ucode=" + module.Usercode.ToString() + " and FDesc='frmEmployee' ");

            while (rd1.Read())
            {
                vflag = Convert.ToInt32(rd1["VFlag"].ToString());

            }
            rd1.Close();

            if (vflag == 1)
            {

                // 0 goes into the shared id that frmEmployee reads, while the double-click path
                // stores the chosen row's id there instead.
                module.EmpID = 0;
                frmEmployee childFormattach = new frmEmployee();

                childFormattach.FormClosed += new FormClosedEventHandler(childFormattach_FormClosed);


                // ShowDialog blocks until the child closes, and the FormClosed handler then
                // reloads the list.
                childFormattach.ShowDialog();

            }
            else
            {

                MessageBox.Show("UNAUTHORIZED ACCESS !!", "SellaRo HRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }

        }
        private void childFormattach_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reloads with the current condition, so an edit or addition in frmEmployee shows up
            // in the grid.
            loaddata();
        }

        private void gvempsummary_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

            // A header double-click gives RowIndex -1 and is ignored.
            if (e.RowIndex > -1)
            {
                // Cell 0 is the hidden EmpID column, parsed as an integer into the shared id
                // before the editor opens.
                module.EmpID = Convert.ToInt32(gvempsummary.Rows[e.RowIndex].Cells[0].Value.ToString());


                frmEmployee fatt = new frmEmployee();
                fatt.FormClosed += new FormClosedEventHandler(childFormattach_FormClosed);
                fatt.ShowDialog();

            }

        }

        private void ddlempstat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With the DropDownList style, Text is either empty or one of ACTIVE, TERMINATED or
            // RESIGNED.
            if (!String.IsNullOrEmpty(ddlempstat.Text))
            {
                // Picking RESIGNED, for example, sets " and EmpStat='RESIGNED'", which loaddata
                // sends after the branch clause; each pick replaces the previous one.
                condition = " and EmpStat='" + ddlempstat.Text + "'";
                loaddata();
            }
        }

        private void btsal_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor; 
            // Two checks must both pass: the user group type must be ADMIN, and the user needs
            // PFlag on this form.
            if (module.UGType == "ADMIN")
            {

                int pflag = 0;

                SqlDataReader rd1 = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "' ");

                while (rd1.Read())
                {
                    pflag = Convert.ToInt32(rd1["PFlag"].ToString());

                }
                rd1.Close();

                if (pflag == 1)
                {


                    DataSet ds1 = new DataSet();

                    // Unlike the grid's data, this query has no branch clause and always takes
                    // ACTIVE employees, whatever status is chosen in the dropdown.
                    DataTable dt1 = module.Query("select  EmpMast.ECode,Name,Division.DName as Department,Post,Sal as Salary,PFAmt,ESIAmt,Fuel,BName,BrName,ACNo,IFSC from EmpMast,Division where EmpMast.DID=Division.DID and EmpStat='ACTIVE'");

                    DataTable dt2 = dt1.Copy();
                    ds1.Tables.Add(dt2);

                    ExcelOperations oexcel = new ExcelOperations();

                    oexcel.CreateSheetFromDataSet(ds1, dt2);


                }
                else
                {

                    MessageBox.Show("UNAUTHORIZED ACCESS !!", "SellaRo HRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                }
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "SellaRo HRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }

        }


    }

}
