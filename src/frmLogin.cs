/*
 * Login dialog. It looks up the trimmed user name and the password as typed in UserMast joined to
 * BranchMaster. On a match it stores the user and branch fields in module and closes with
 * DialogResult.OK. A miss clears only the password and keeps the dialog open, and the close button
 * ends with DialogResult.Cancel, so the caller can tell the outcomes apart by the dialog result.
 * Enter in the password box and the form's AcceptButton both run the same login click.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace QUADANIA
{
    public partial class frmLogin : Form
    {
        public frmLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Checks the user name and password against UserMast and sets the session values every
        /// form reads: the user, its group, its employee and its branch.
        /// </summary>
        private void btlogin_Click(object sender, EventArgs e)
        {
            // The user name is trimmed, but the password is compared exactly as typed, both here
            // and in the query below.
            if (txtuser.Text.Trim() == "" || txtpassword.Text == "")
            {
                MessageBox.Show("ENTER USER NAME AND PASSWORD", "JEPlus HRA", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtuser.Focus();
                return;
            }
            try
            {
                bool found = false;
                using (SqlConnection con = new SqlConnection(module.ConnectionString))
                {
                    con.Open();
                    SqlCommand cmd = new SqlCommand("select UserMast.Ucode,UserMast.UName,UserMast.UGType,UserMast.EmpID,BranchMaster.BranchCode,BranchMaster.Name,BranchMaster.Brcode from UserMast,BranchMaster where UserMast.BranchCode=BranchMaster.BranchCode and UserMast.UName=@uname and UserMast.Pwd=@pwd", con);
                    cmd.Parameters.AddWithValue("@uname", txtuser.Text.Trim());
                    cmd.Parameters.AddWithValue("@pwd", txtpassword.Text);
                    SqlDataReader dr = cmd.ExecuteReader();
                    // Only the first matching row is read.
                    if (dr.Read())
                    {
                        found = true;
                        // A NULL in Ucode, EmpID or Brcode becomes an empty string, so
                        // Convert.ToInt32 throws and the catch shows the message instead of
                        // closing the dialog.
                        module.Usercode = Convert.ToInt32(dr["Ucode"].ToString());
                        module.UserName = dr["UName"].ToString();
                        module.UGType = dr["UGType"].ToString();
                        module.VEmpID = Convert.ToInt32(dr["EmpID"].ToString());
                        module.BranchmDay = dr["BranchCode"].ToString();
                        module.BranchName = dr["Name"].ToString();
                        module.branchcode = Convert.ToInt32(dr["Brcode"].ToString());
                    }
                    dr.Close();
                }
                // The outcome is acted on only after the reader and connection are closed, so the
                // dialog never closes with the connection still open.
                if (found)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    MessageBox.Show("INVALID USER NAME OR PASSWORD", "JEPlus HRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    txtpassword.Text = "";
                    txtpassword.Focus();
                }
            }
            catch (Exception ex)
            {
                // Connection and conversion errors end up here and leave the dialog open for
                // another try.
                MessageBox.Show(ex.Message, "JEPlus HRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void btcancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void txtpassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btlogin.PerformClick();
            }
        }
    }
}
