/*
 * Copies the master tables listed in Tables from the admin database, read through
 * module.AdminQuery, into the database at module.ConnectionString, row by row. A sync first needs
 * SFlag 1 on the 'frmSync' rights entry. The grid then lists each table with its copied row count
 * once that table is finished.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace QUADANIA
{
    public partial class frmSync : Form
    {
        public frmSync()
        {
            this.InitializeComponent();
        }

        // The masters the admin database keeps for every branch; the first column of each is its key.
        static readonly string[] Tables = { "AdminAcm", "AdminItem", "Company", "AdminMaster" };

        private void btsync_Click(object sender, EventArgs e)
        {
            int rights = 0;
            // If no row matches, rights stays 0 and the sync is blocked.
            SqlDataReader dr = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and UCode=" + module.Usercode + " and FDesc='frmSync' ");
            while (dr.Read())
            {
                rights = Convert.ToInt32(dr["SFlag"].ToString());
            }
            dr.Close();
            if (rights != 1)
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE Plus", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            DataTable done = new DataTable();
            done.Columns.Add("TABLE");
            done.Columns.Add("ROWS", typeof(int));
            // The result table is bound before copying, so tables added to it later show in the
            // grid. After an error, it lists only the tables completed before it.
            gvSync.DataSource = done;
            try
            {
                foreach (string table in Tables)
                {
                    DataTable rows = module.AdminQuery("select * from " + table);
                    // Column names come from the source table and are used unchanged in the
                    // target, so both databases need the same names. For example, a table with
                    // columns A and B yields delete ... where A=@A; insert ... (A,B) values
                    // (@A,@B).
                    string[] cols = rows.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
                    // A row replaces the one with its key, so that a second sync does not add it again.
                    string sql = "delete from " + table + " where " + cols[0] + "=@" + cols[0] + "; insert into " + table + " (" + string.Join(",", cols) + ") values (@" + string.Join(",@", cols) + ")";
                    using (SqlConnection cn = new SqlConnection(module.ConnectionString))
                    {
                        cn.Open();
                        foreach (DataRow row in rows.Rows)
                        {
                            // AddWithValue takes each parameter's type from the source value, and
                            // DBNull values are sent as SQL NULL.
                            SqlCommand cmd = new SqlCommand(sql, cn);
                            foreach (string col in cols)
                            {
                                cmd.Parameters.AddWithValue("@" + col, row[col]);
                            }
                            cmd.ExecuteNonQuery();
                        }
                    }
                    // An empty source table still gets a line with 0 rows.
                    done.Rows.Add(table, rows.Rows.Count);
                }
                MessageBox.Show("Data saved successfully", "JE Plus", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "JE Plus", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btcancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmSync_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt && e.KeyCode == Keys.C)
            {
                btcancel.PerformClick();
            }
        }
    }
}
