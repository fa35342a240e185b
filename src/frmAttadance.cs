/*
 * Loads every employee of the branch in module.branchcode into an editable grid, with any
 * attendance already stored for the picked date, and writes edited rows back to
 * EmpDailyAttandance. getattendance runs on load, on Search and after a successful save; it
 * rebinds the grid to a new DataTable, and btsave_Click reads that same table back. Saving first
 * checks the user's SFlag right for this form's Name, then asks for confirmation.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace QUADANIA
{
    public partial class frmAttadance : Form
    {
        public frmAttadance()
        {
            this.InitializeComponent();
        }

        private void frmAttadance_Load(object sender, EventArgs e)
        {
            dtattendance.Value = DateTime.Today;
            getattendance();
        }

        /// <summary>
        /// Lists the branch's employees with what is saved for them on the picked date. Any error
        /// is shown in a message box.
        /// </summary>
        void getattendance()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                DataTable dt = new DataTable();
                using (SqlConnection conn = new SqlConnection(module.ConnectionString))
                using (SqlDataAdapter adp = new SqlDataAdapter("select EmpMast.EmpID, ECode, Name, TimeIn, TimeOut, OTHour, Stat, FStat from EmpMast left outer join EmpDailyAttandance on EmpDailyAttandance.EmpID = EmpMast.EmpID and ADate = @ADate where Brcode = @Brcode order by Name", conn))
                {
                    // ADate is matched in the join condition rather than the WHERE clause, so
                    // employees with no record for that date still appear, with null attendance
                    // columns.
                    adp.SelectCommand.Parameters.Add("@ADate", SqlDbType.Date).Value = dtattendance.Value.Date;
                    adp.SelectCommand.Parameters.Add("@Brcode", SqlDbType.Int).Value = module.branchcode;
                    adp.Fill(dt);
                }
                gvAttendance.DataSource = dt;

                // The arrays match the eight selected columns by position (EmpID first), so
                // changing the select list means changing them too. The first three columns are
                // read-only, which leaves only the times, OT hour and the two status columns
                // editable.
                string[] headers = { "", "EMP CODE", "NAME", "TIME IN", "TIME OUT", "OT HOUR", "IN STAT", "STAT" };
                int[] widths = { 20, 80, 200, 80, 80, 80, 80, 80 };
                for (int i = 0; i < headers.Length; i++)
                {
                    gvAttendance.Columns[i].HeaderText = headers[i];
                    gvAttendance.Columns[i].Width = widths[i];
                    gvAttendance.Columns[i].ReadOnly = i < 3;
                }
                gvAttendance.Columns[0].Visible = false;
                txtcount.Text = dt.Rows.Count.ToString();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.ToString(), "JEPlus HRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btserach_Click(object sender, EventArgs e)
        {
            getattendance();
        }

        private void btsave_Click(object sender, EventArgs e)
        {
            int SFlag = 0;
            // SFlag stays 0 when no permission row matches, which blocks the save. If several rows
            // match, the last one read decides.
            SqlDataReader dr = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "' ");
            while (dr.Read())
            {
                SFlag = Convert.ToInt32(dr["SFlag"].ToString());
            }
            dr.Close();

            if (SFlag != 1)
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JEPlus HRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            if (MessageBox.Show("Do you want to save data", "JEPlus HRA", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            try
            {
                // Commits the cell still being edited into the bound DataTable so its value is
                // included in the loop below.
                gvAttendance.EndEdit();
                using (SqlConnection conn = new SqlConnection(module.ConnectionString))
                {
                    conn.Open();
                    // Each row is sent as its own command with no transaction, so rows written
                    // before an exception stay written.
                    foreach (DataRow row in ((DataTable)gvAttendance.DataSource).Rows)
                    {
                        // Only employees with both times are saved; the day's row is updated if
                        // it is there, else inserted.
                        if (string.IsNullOrWhiteSpace(row["TimeIn"].ToString()) || string.IsNullOrWhiteSpace(row["TimeOut"].ToString()))
                        {
                            continue;
                        }
                        // Times are parsed with the current culture; text that does not parse
                        // throws and ends the save in the catch block.
                        DateTime tmin = DateTime.Parse(row["TimeIn"].ToString());
                        DateTime tmout = DateTime.Parse(row["TimeOut"].ToString());
                        SqlCommand cmd = new SqlCommand("if exists (select DTID from EmpDailyAttandance where EmpID=@EmpID and ADate=@ADate) " +
                            "Update EmpDailyAttandance Set TimeIn=@TimeIn,TimeOut=@TimeOut,TDur=@TDur,Stat=@Stat,FStat=@FStat,OTHour=@OTHour Where EmpID=@EmpID and ADate=@ADate " +
                            "else Insert into EmpDailyAttandance (EmpID,ADate,TimeIn,TimeOut,TDur,Stat,FStat,Flag,OTHour) values (@EmpID,@ADate,@TimeIn,@TimeOut,@TDur,@Stat,@FStat,1,@OTHour)", conn);
                        cmd.Parameters.Add("@EmpID", SqlDbType.Int).Value = row["EmpID"];
                        cmd.Parameters.Add("@ADate", SqlDbType.Date).Value = dtattendance.Value.Date;
                        cmd.Parameters.Add("@TimeIn", SqlDbType.VarChar).Value = tmin.ToString("HH:mm");
                        cmd.Parameters.Add("@TimeOut", SqlDbType.VarChar).Value = tmout.ToString("HH:mm");
                        // Duration in hours from the two times of day, for example 09:00 to 17:30
                        // gives 8.5. A time out earlier than the time in gives a negative value,
                        // so 22:00 to 06:00 gives -16.
                        cmd.Parameters.Add("@TDur", SqlDbType.Decimal).Value = (decimal)(tmout.TimeOfDay - tmin.TimeOfDay).TotalHours;
                        cmd.Parameters.Add("@Stat", SqlDbType.VarChar).Value = row["Stat"].ToString();
                        cmd.Parameters.Add("@FStat", SqlDbType.VarChar).Value = row["FStat"].ToString();
                        // An empty OT hour cell is stored as 0.
                        cmd.Parameters.Add("@OTHour", SqlDbType.Decimal).Value = row["OTHour"] == DBNull.Value ? 0m : row["OTHour"];
                        cmd.ExecuteNonQuery();
                    }
                }
                MessageBox.Show("Data saved successfully", "JEPlus HRA", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Reloads the grid so it shows what is now stored for the date.
                getattendance();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.ToString(), "JEPlus HRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btcancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmAttadance_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt+C closes the form and Ctrl+F searches; KeyPreview lets the form see these keys
            // even while a child control has focus.
            if (e.Alt && e.KeyCode == Keys.C)
            {
                btcancel.PerformClick();
            }
            else if (e.Control && e.KeyCode == Keys.F)
            {
                btserach.PerformClick();
            }
        }
    }
}
