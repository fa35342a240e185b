/*
 * Adds or edits one EmpMast row. The columns constant and the three control maps have to agree:
 * loademp reads each listed column into its control, and saveemp binds one parameter per listed
 * column from the same maps, plus DID and EmpStat from the two combo boxes. Load picks the mode
 * from module.EmpID, shows only the save or the update button, and fills the controls only when
 * editing. Both buttons go through saveemp, which checks rights, asks for confirmation, checks the
 * code and name, runs the statement and closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace QUADANIA
{
    public partial class frmEmployee : Form
    {
        /// <summary>
        /// Twenty-seven names in one comma-separated string with no spaces. It is spliced into the
        /// select, the insert column and parameter lists and the update set list. So every name
        /// here must be a key in texts, dates or amounts, or be DID or EmpStat, or the statement
        /// names a parameter that is never bound.
        /// </summary>
        const string columns = "ECode,Name,DID,EmpStat,EPhone,DOB,EAdd,RefPhone,RefAdd,JDate,Post,CType,VNo,SpName,SDOB,PJDate,PCName,PJDesc,PPost,Sal,PFAmt,ESIAmt,Fuel,BName,BrName,ACNo,IFSC";

        public frmEmployee()
        {
            this.InitializeComponent();
        }

        // The EmpMast column behind each text box, date picker and amount box.
        Dictionary<string, TextBox> texts => new Dictionary<string, TextBox> {
            { "ECode", txtecode }, { "Name", txtname }, { "EPhone", txtphone }, { "EAdd", txtadd }, { "RefPhone", txtrefphone },
            { "RefAdd", txtrefadd }, { "Post", txtpost }, { "CType", txtctype }, { "VNo", txtvno }, { "SpName", txtspname },
            { "PCName", txtpcname }, { "PJDesc", txtpjdesc }, { "PPost", txtppost }, { "BName", txtbname }, { "BrName", txtbrname },
            { "ACNo", txtacno }, { "IFSC", txtifsc } };
        /// <summary>
        /// Like texts, this map is rebuilt on every access, and a picker's Checked state stands for
        /// whether the date is NULL.
        /// </summary>
        Dictionary<string, DateTimePicker> dates => new Dictionary<string, DateTimePicker> {
            { "DOB", dtdob }, { "JDate", dtjdate }, { "SDOB", dtsdob }, { "PJDate", dtpjdate } };
        /// <summary>
        /// Amounts are read and written with the invariant culture, so a value like 1250.50 uses
        /// '.' as its separator on any machine.
        /// </summary>
        Dictionary<string, TextBox> amounts => new Dictionary<string, TextBox> {
            { "Sal", txtsal }, { "PFAmt", txtpfamt }, { "ESIAmt", txtesiamt }, { "Fuel", txtfuel } };

        private void frmEmployee_Load(object sender, EventArgs e)
        {
            this.ControlBox = false;
            // The combo shows DName, but its SelectedValue is DID, which is what loademp sets and
            // saveemp stores.
            cmbdept.DataSource = module.Query("Select DID,DName from Division order by Dname");
            cmbdept.DisplayMember = "DName";
            cmbdept.ValueMember = "DID";
            ddlempstat.SelectedIndex = 0;
            // module.EmpID is 0 for a new employee and the row's EmpID when the list opens one.
            btsave.Visible = module.EmpID == 0;
            btupdate.Visible = module.EmpID > 0;
            if (module.EmpID > 0)
            {
                loademp();
            }
        }

        private void loademp()
        {
            using (SqlConnection cn = new SqlConnection(module.ConnectionString))
            using (SqlCommand cmd = new SqlCommand("select " + columns + " from EmpMast where EmpID=@EmpID", cn))
            {
                cmd.Parameters.AddWithValue("@EmpID", module.EmpID);
                cn.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    foreach (var t in texts) t.Value.Text = dr[t.Key].ToString();
                    foreach (var t in amounts) t.Value.Text = Convert.ToDecimal(dr[t.Key]).ToString(CultureInfo.InvariantCulture);
                    foreach (var d in dates)
                    {
                        // An unchecked picker marks a NULL date. Its Value is set only when the
                        // column holds a date, so a NULL leaves the picker's previous value.
                        d.Value.Checked = dr[d.Key] != DBNull.Value;
                        if (d.Value.Checked) d.Value.Value = Convert.ToDateTime(dr[d.Key]);
                    }
                    // With a NULL DID, the combo keeps the selection it got at load.
                    if (dr["DID"] != DBNull.Value) cmbdept.SelectedValue = dr["DID"];
                    ddlempstat.SelectedItem = dr["EmpStat"].ToString();
                }
            }
        }

        private void btsave_Click(object sender, EventArgs e)
        {
            // Adds Brcode to the column list. columns.Replace(",", ",@") turns "ECode,Name,..."
            // into "ECode,@Name,...", and the leading "@" completes it to "@ECode,@Name,...".
            saveemp("SFlag", "Do you want to save data", "insert into EmpMast (" + columns + ",Brcode) values (@" + columns.Replace(",", ",@") + ",@Brcode)");
        }

        private void btupdate_Click(object sender, EventArgs e)
        {
            // Builds "ECode=@ECode,Name=@Name,..." over every listed column and limits it to the
            // open row by EmpID.
            saveemp("EFlag", "Do you want to edit data", "update EmpMast set " + String.Join(",", Array.ConvertAll(columns.Split(','), c => c + "=@" + c)) + " where EmpID=@EmpID");
        }

        /// <summary>Checks the flag on this form's key, asks, refuses an empty code or name, then runs the insert or update.</summary>
        private void saveemp(string flag, string question, string sql)
        {
            // Rights stay 0 when the query returns no row, which counts as unauthorized below.
            // With several rows, the last one read wins. The flag argument names the column read:
            // SFlag for a save and EFlag for an edit.
            int rights = 0;
            SqlDataReader dr1 = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "' ");
            while (dr1.Read())
            {
                rights = Convert.ToInt32(dr1[flag].ToString());
            }
            dr1.Close();

            if (rights != 1)
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "SellaRo HRA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (MessageBox.Show(question, "SellaRo HRA", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The blank checks run only after the user has confirmed. A failed check leaves
                // the form open with focus on that field.
                if (string.IsNullOrWhiteSpace(txtecode.Text))
                {
                    MessageBox.Show("Employee Code can not be blank", "SellaRo HRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    txtecode.Focus();
                }
                else if (string.IsNullOrWhiteSpace(txtname.Text))
                {
                    MessageBox.Show("Employee Name can not be blank", "SellaRo HRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    txtname.Focus();
                }
                else
                {
                    using (SqlConnection cn = new SqlConnection(module.ConnectionString))
                    using (SqlCommand cmd = new SqlCommand(sql, cn))
                    {
                        // Every parameter is added whichever statement runs, so the insert also
                        // gets @EmpID and the update gets @Brcode, and one binding serves both.
                        foreach (var t in texts) cmd.Parameters.AddWithValue("@" + t.Key, t.Value.Text.Trim());
                        // An empty amount box is stored as 0. Otherwise the text is parsed with
                        // the invariant culture, matching how loademp wrote it.
                        foreach (var t in amounts) cmd.Parameters.AddWithValue("@" + t.Key, t.Value.Text == "" ? 0m : decimal.Parse(t.Value.Text, CultureInfo.InvariantCulture));
                        // Dates are sent as SqlDbType.Date with the time part removed, and
                        // unchecked pickers send NULL.
                        foreach (var d in dates) cmd.Parameters.Add("@" + d.Key, SqlDbType.Date).Value = d.Value.Checked ? (object)d.Value.Value.Date : DBNull.Value;
                        cmd.Parameters.AddWithValue("@DID", cmbdept.SelectedValue ?? DBNull.Value);
                        cmd.Parameters.AddWithValue("@EmpStat", ddlempstat.Text);
                        cmd.Parameters.AddWithValue("@Brcode", module.branchcode);
                        cmd.Parameters.AddWithValue("@EmpID", module.EmpID);
                        cn.Open();
                        cmd.ExecuteNonQuery();
                    }
                    MessageBox.Show("Data saved successfully", "SellaRo HRA", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                }
            }
        }

        private void txtamt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, control keys and at most one '.' get through.
            if ((!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.') || (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1))
            {
                // Marking the key handled drops it. In a box holding "12.5", another '.' is
                // dropped, while Backspace still passes because it is a control key.
                e.Handled = true;
            }
        }

        private void btcancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmEmployee_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt && e.KeyCode == Keys.C)
            {
                // Alt+C goes through the cancel button, closing the form without saving.
                btcancel.PerformClick();
            }
        }
    }
}
