/*
 * Edits the weekly supplier order schedule for the current branch: one grid row per supplier
 * account, with a tick box for each weekday. Load fills the grid for module.BranchmDay, and Save
 * writes every grid row back under that same value after a rights check and a confirmation. The
 * select list and the save loop share the column names Acno and the seven day names, so they must
 * change together.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace QUADANIA
{
    public partial class frmSupplierOrderSchdelue : Form
    {
        public frmSupplierOrderSchdelue()
        {
            this.InitializeComponent();
        }

        private void frmSupplierOrderSchdelue_Load(object sender, EventArgs e)
        {
            ControlBox = false;
            loaddata();
            grMain.Focus();
        }

        /// <summary>
        /// Lists the suppliers with the weekdays the branch orders from each; only the days can be edited.
        /// </summary>
        private void loaddata()
        {
            Cursor.Current = Cursors.WaitCursor;
            DataTable dt = new DataTable();
            // The left join keeps every account with SLCD 'SL' even when it has no schedule row
            // for this branch. isnull turns its missing days into 0, so that supplier shows seven
            // unticked boxes and gets a row inserted on the next save.
            using (SqlDataAdapter adp = new SqlDataAdapter("select AdminAcm.code as Acno, AdminAcm.Name, isnull(Mon, 0) as Mon, isnull(Tue, 0) as Tue, isnull(Wed, 0) as Wed, "
                + "isnull(Thu, 0) as Thu, isnull(Fri, 0) as Fri, isnull(Sat, 0) as Sat, isnull(Sun, 0) as Sun from AdminAcm "
                + "left join SupplierOrderSchedule on SupplierOrderSchedule.Acno = AdminAcm.code and SupplierOrderSchedule.mDay = @mday "
                + "where AdminAcm.SLCD = 'SL' order by AdminAcm.Name", module.ConnectionString))
            {
                adp.SelectCommand.Parameters.Add("@mday", SqlDbType.VarChar).Value = module.BranchmDay;
                adp.Fill(dt);
            }
            gvCustSummary.DataSource = dt;
            // The nine headers follow the nine select columns by position. The first two, code and
            // name, are made read-only and the name column is then widened to 250.
            string[] heads = { "CODE", "SUPPLIER", "MON", "TUE", "WED", "THU", "FRI", "SAT", "SUN" };
            for (int i = 0; i < heads.Length; i++)
            {
                gvCustSummary.Columns[i].HeaderText = heads[i];
                gvCustSummary.Columns[i].Width = 60;
                gvCustSummary.Columns[i].ReadOnly = i < 2;
            }
            gvCustSummary.Columns[1].Width = 250;
        }

        private void btsave_Click(object sender, EventArgs e)
        {
            // SFlag stays 0 when the rights query returns no row, which counts as unauthorized.
            // With several matching rows, the last one read decides.
            int SFlag = 0;
            SqlDataReader dr = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "' ");
            while (dr.Read())
            {
                SFlag = Convert.ToInt32(dr["SFlag"].ToString());
            }
            dr.Close();

            if (SFlag != 1)
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            if (MessageBox.Show("Do you want to save data", "JE PLUS", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            try
            {
                // Commits the cell still being edited, so a tick just changed reaches the bound
                // table before its rows are read.
                gvCustSummary.EndEdit();
                using (SqlConnection conn = new SqlConnection(module.ConnectionString))
                {
                    conn.Open();
                    foreach (DataRow row in ((DataTable)gvCustSummary.DataSource).Rows)
                    {
                        // Updates the schedule row for this branch and account if it exists, or
                        // inserts it otherwise, for every listed supplier whether changed or not.
                        // Each row is its own statement, so rows saved before a failing one stay
                        // saved, and the error text is then shown.
                        SqlCommand cmd = new SqlCommand("if exists (select Acno from SupplierOrderSchedule where mDay=@mDay and Acno=@Acno) "
                            + "Update SupplierOrderSchedule Set Mon=@Mon,Tue=@Tue,Wed=@Wed,Thu=@Thu,Fri=@Fri,Sat=@Sat,Sun=@Sun Where mDay=@mDay and Acno=@Acno "
                            + "else Insert into SupplierOrderSchedule (mDay,Acno,Mon,Tue,Wed,Thu,Fri,Sat,Sun) values (@mDay,@Acno,@Mon,@Tue,@Wed,@Thu,@Fri,@Sat,@Sun)", conn);
                        cmd.Parameters.Add("@mDay", SqlDbType.VarChar).Value = module.BranchmDay;
                        cmd.Parameters.Add("@Acno", SqlDbType.Int).Value = row["Acno"];
                        foreach (string day in new[] { "Mon", "Tue", "Wed", "Thu", "Fri", "Sat", "Sun" })
                        {
                            cmd.Parameters.Add("@" + day, SqlDbType.Bit).Value = row[day];
                        }
                        cmd.ExecuteNonQuery();
                    }
                }
                MessageBox.Show("Data saved successfully", "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.ToString(), "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btcancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void gvCustSummary_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Leaves no cell highlighted after the table is bound.
            gvCustSummary.ClearSelection();
        }

        private void frmSupplierOrderSchdelue_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Alt+C reaches this handler from any control and
            // closes the form through the CLOSE button's handler.
            if (e.Alt && e.KeyCode == Keys.C)
            {
                btcancel.PerformClick();
            }
        }
    }
}
