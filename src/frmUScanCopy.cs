/*
 * A window that attaches a scanned file to one bill. On load it shows the bill number and the name
 * of any file already stored for that bill, scan type and branch. On save it checks the user's
 * right, then stores the chosen file's bytes in place of any earlier copy. The fields of module
 * must be set before the form opens, since Command binds them as parameters for both the lookup
 * and the save.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace QUADANIA
{
    public partial class frmUScanCopy : Form
    {
        public frmUScanCopy()
        {
            this.InitializeComponent();
        }

        // The bill comes in module.ExpiryBillNo, its scan type in module.ScanType, the branch in module.brcode.
        private SqlCommand Command(SqlConnection cn, string sql)
        {
            SqlCommand cmd = new SqlCommand(sql, cn);
            cmd.Parameters.AddWithValue("@BillNo", module.ExpiryBillNo);
            cmd.Parameters.AddWithValue("@ScanType", module.ScanType);
            cmd.Parameters.AddWithValue("@BrCode", module.brcode);
            return cmd;
        }

        private void frmUScanCopy_Load(object sender, EventArgs e)
        {
            // With the control box hidden, the form closes only through Cancel, Alt+C or a
            // successful save.
            this.ControlBox = false;
            txtbillno.Text = module.ExpiryBillNo;
            using (SqlConnection cn = new SqlConnection(module.ConnectionString))
            {
                cn.Open();
                // When no copy is stored, ExecuteScalar gives null and Convert.ToString turns it
                // into an empty string, so the box stays blank.
                txtstored.Text = Convert.ToString(Command(cn, "select FileName + FileExtension from BranchScanCopy where BillNo=@BillNo and ScanType=@ScanType and BrCode=@BrCode").ExecuteScalar());
            }
        }

        private void btbrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtfile.Text = dialog.FileName;
            }
        }

        private void btsave_Click(object sender, EventArgs e)
        {
            int rights = 0;
            SqlDataReader dr = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and UCode=" + module.Usercode + " and FDesc='frmUScanCopy' ");
            // Each row overwrites rights, so the last row's SFlag decides; with no matching row it
            // stays 0 and the save is refused.
            while (dr.Read())
            {
                rights = Convert.ToInt32(dr["SFlag"].ToString());
            }
            dr.Close();

            if (rights != 1)
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE Plus", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else if (MessageBox.Show("Do you want to save data", "JE Plus", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The blank-path check runs only after the user has confirmed the save.
                if (txtfile.Text == "")
                {
                    MessageBox.Show("File can not be blank", "JE Plus", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    btbrowse.Focus();
                }
                else
                {
                    using (SqlConnection cn = new SqlConnection(module.ConnectionString))
                    {
                        cn.Open();
                        // A bill keeps one copy: a new file replaces the one stored before.
                        SqlCommand cmd = Command(cn, "delete from BranchScanCopy where BillNo=@BillNo and ScanType=@ScanType and BrCode=@BrCode; insert into BranchScanCopy (BillNo,ScanType,BrCode,FileName,FileExtension,Ufile) values (@BillNo,@ScanType,@BrCode,@FileName,@FileExtension,@Ufile)");
                        // For "C:\scans\B12.pdf" this gives FileName "B12" and FileExtension
                        // ".pdf", which the load query joins back to "B12.pdf".
                        cmd.Parameters.AddWithValue("@FileName", Path.GetFileNameWithoutExtension(txtfile.Text));
                        cmd.Parameters.AddWithValue("@FileExtension", Path.GetExtension(txtfile.Text));
                        // A size of -1 makes the parameter varbinary(max), so a file of any length
                        // fits.
                        cmd.Parameters.Add("@Ufile", SqlDbType.VarBinary, -1).Value = File.ReadAllBytes(txtfile.Text);
                        cmd.ExecuteNonQuery();
                    }
                    // If reading the file or running the command throws, this message and Close
                    // are not reached.
                    MessageBox.Show("Data saved successfully", "JE Plus", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                }
            }
        }

        private void btcancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmUScanCopy_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt && e.KeyCode == Keys.C)
            {
                btcancel.PerformClick();
            }
        }
    }
}
