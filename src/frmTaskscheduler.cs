/*
 * Edits one task: a header row in TaskMast (date, employee, subject, percent) and its lines in
 * TaskDet, shown in a grid bound to dtline. Load reads both with one two-statement query keyed by
 * module.TaskID and ends the lines with a blank one, which CellEndEdit keeps renewing as the user
 * types. Save checks the user's SFlag right for this form, validates employee and subject, commits
 * pending grid edits, writes the header and then inserts each line that has task text under the
 * returned id. Attach reads a chosen file's bytes into the current line, to be stored with it on
 * save.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace QUADANIA
{
    public partial class frmTaskscheduler : Form
    {
        /// <summary>
        /// Second result set of the load query and the grid's data source. Rows added to it appear
        /// in the grid, and save reads its rows directly.
        /// </summary>
        DataTable dtline;

        public frmTaskscheduler()
        {
            this.InitializeComponent();
        }

        private void frmTaskscheduler_Load(object sender, EventArgs e)
        {
            // With no title-bar close, CLOSE, Alt+C or a successful save are the ways out.
            this.ControlBox = false;
            // DName is loaded with each employee so SelectedIndexChanged can show the division
            // without another query; the outer join keeps employees that have no division.
            cmbemp.DataSource = module.Query("Select EmpID,Name,DName from EmpMast left outer join Division on EmpMast.DID = Division.DID order by Name");
            cmbemp.DisplayMember = "Name";
            cmbemp.ValueMember = "EmpID";
            // Starts with no employee chosen, so SelectedValue stays null until one is picked,
            // which save checks.
            cmbemp.SelectedIndex = -1;

            // module.TaskID is 0 for a new task and the row's TaskID when the list opens one.
            DataSet ds = new DataSet();
            using (SqlConnection cn = new SqlConnection(module.ConnectionString))
            using (SqlCommand cmd = new SqlCommand("select TaskDt,EmpID,TSub,StatPer from TaskMast where TaskID=@TaskID; select TID,TaskDet,DueDt,ComDt,ExDay,Remarks,cast(StatFlag as bit) as StatFlag,TFile,FileExt,FilePath from TaskDet where TaskID=@TaskID order by TID", cn))
            {
                cmd.Parameters.AddWithValue("@TaskID", module.TaskID);
                // Fill maps the two statements to Tables[0] and Tables[1] in order. When no header
                // row matches, the fields keep their designer values and the lines table comes
                // back empty but with its columns.
                new SqlDataAdapter(cmd).Fill(ds);
            }
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                dttask.Value = Convert.ToDateTime(dr["TaskDt"]);
                cmbemp.SelectedValue = dr["EmpID"];
                txtsubject.Text = dr["TSub"].ToString();
                txtper.Text = dr["StatPer"].ToString();
            }

            dtline = ds.Tables[1];
            // Rows added with Rows.Add() get today as due date, 0 extra days and not done; other
            // columns are DBNull.
            dtline.Columns["DueDt"].DefaultValue = DateTime.Today;
            dtline.Columns["ExDay"].DefaultValue = 0;
            dtline.Columns["StatFlag"].DefaultValue = false;
            // Mono's grid loses what is typed into its own new row of a bound table, so the lines end with a blank line of the form's instead.
            dtline.Rows.Add();
            // With the grid's own new row off, Rows.Count - 1 is always the form's blank line,
            // which CellEndEdit relies on.
            gvtask.AllowUserToAddRows = false;
            gvtask.DataSource = dtline;
            // Columns by name: Mono's grid makes no column for the TFile bytes (.NET makes a hidden one).
            if (gvtask.Columns.Contains("TFile")) gvtask.Columns["TFile"].Visible = false;
            gvtask.Columns["TID"].Visible = false;
            gvtask.Columns["FileExt"].Visible = false;
            DataGridViewColumn col1 = gvtask.Columns["TaskDet"]; col1.HeaderText = "TASK"; col1.Width = 330;
            DataGridViewColumn col2 = gvtask.Columns["DueDt"]; col2.HeaderText = "DUE DT"; col2.Width = 80; col2.DefaultCellStyle.Format = "d";
            DataGridViewColumn col3 = gvtask.Columns["ComDt"]; col3.HeaderText = "COM DT"; col3.Width = 80; col3.DefaultCellStyle.Format = "d";
            DataGridViewColumn col4 = gvtask.Columns["ExDay"]; col4.HeaderText = "EX DAY"; col4.Width = 50;
            DataGridViewColumn col5 = gvtask.Columns["Remarks"]; col5.HeaderText = "REMARKS"; col5.Width = 220;
            DataGridViewColumn col6 = gvtask.Columns["StatFlag"]; col6.HeaderText = "DONE"; col6.Width = 50;
            // Read-only because btattach sets it together with TFile and FileExt.
            DataGridViewColumn col7 = gvtask.Columns["FilePath"]; col7.HeaderText = "FILE"; col7.Width = 170; col7.ReadOnly = true;
        }

        private void cmbemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When nothing is selected SelectedItem is null, so the department box is cleared.
            txtdept.Text = cmbemp.SelectedItem is DataRowView dr ? dr["DName"].ToString() : "";
        }

        private void btattach_Click(object sender, EventArgs e)
        {
            // With no current row nothing happens. The file goes to whichever line holds the
            // cursor; if that line's task text stays empty, save skips it and the file with it.
            if (gvtask.CurrentRow?.DataBoundItem is DataRowView dr)
            {
                OpenFileDialog dialog = new OpenFileDialog();
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // The whole file is held in memory in the row until save writes it as
                    // varbinary(max).
                    dr["TFile"] = File.ReadAllBytes(dialog.FileName);
                    dr["FileExt"] = Path.GetExtension(dialog.FileName);
                    dr["FilePath"] = dialog.FileName;
                }
            }
        }

        private void btsave_Click(object sender, EventArgs e)
        {
            int rights = 0;
            // Only SFlag = 1 allows saving. With several matching rows the last one read wins;
            // with none, rights stays 0 and access is refused.
            SqlDataReader dr1 = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and UCode=" + module.Usercode.ToString() + " and FDesc='frmTaskscheduler' ");
            while (dr1.Read())
            {
                rights = Convert.ToInt32(dr1["SFlag"].ToString());
            }
            dr1.Close();

            if (rights != 1)
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE Plus", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else if (MessageBox.Show("Do you want to save data", "JE Plus", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (cmbemp.SelectedValue == null)
                {
                    MessageBox.Show("Employee can not be blank", "JE Plus", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    cmbemp.Focus();
                }
                else if (string.IsNullOrWhiteSpace(txtsubject.Text))
                {
                    MessageBox.Show("Subject can not be blank", "JE Plus", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    txtsubject.Focus();
                }
                else
                {
                    // Both steps push the cell being edited and the row's pending edit into
                    // dtline; without them the last value typed would be missing from what is
                    // saved.
                    gvtask.EndEdit();
                    BindingContext[dtline].EndCurrentEdit();
                    using (SqlConnection cn = new SqlConnection(module.ConnectionString))
                    {
                        cn.Open();
                        // An edited task gets its lines written afresh.
                        SqlCommand cmd = new SqlCommand(module.TaskID == 0
                            ? "insert into TaskMast (TaskDt,EmpID,TSub,StatPer) values (@TaskDt,@EmpID,@TSub,@StatPer); select SCOPE_IDENTITY()"
                            : "update TaskMast set TaskDt=@TaskDt,EmpID=@EmpID,TSub=@TSub,StatPer=@StatPer where TaskID=@TaskID; delete from TaskDet where TaskID=@TaskID; select @TaskID", cn);
                        // Sent as a date only, so the picker's time part is dropped.
                        cmd.Parameters.Add("@TaskDt", SqlDbType.Date).Value = dttask.Value.Date;
                        cmd.Parameters.AddWithValue("@EmpID", cmbemp.SelectedValue);
                        cmd.Parameters.AddWithValue("@TSub", txtsubject.Text.Trim());
                        // txtper_KeyPress lets only digits and control keys through; a blank box
                        // is saved as 0.
                        cmd.Parameters.AddWithValue("@StatPer", txtper.Text == "" ? 0 : int.Parse(txtper.Text));
                        cmd.Parameters.AddWithValue("@TaskID", module.TaskID);
                        // Returns SCOPE_IDENTITY() for a new task or @TaskID for an edit;
                        // Convert.ToInt32 turns either into the id the lines are inserted under,
                        // e.g. editing task 42 yields 42.
                        int taskid = Convert.ToInt32(cmd.ExecuteScalar());

                        // The blank last line is not saved.
                        foreach (DataRow dr in dtline.Select().Where(line => line["TaskDet"].ToString() != ""))
                        {
                            cmd = new SqlCommand("insert into TaskDet (TaskID,TaskDet,DueDt,ComDt,ExDay,Remarks,StatFlag,TFile,FileExt,FilePath) values (@TaskID,@TaskDet,@DueDt,@ComDt,@ExDay,@Remarks,@StatFlag,@TFile,@FileExt,@FilePath)", cn);
                            cmd.Parameters.AddWithValue("@TaskID", taskid);
                            cmd.Parameters.AddWithValue("@TaskDet", dr["TaskDet"].ToString());
                            cmd.Parameters.Add("@DueDt", SqlDbType.Date).Value = dr["DueDt"];
                            // A DBNull completion date goes through as SQL NULL; the size -1 on
                            // TFile below means varbinary(max).
                            cmd.Parameters.Add("@ComDt", SqlDbType.Date).Value = dr["ComDt"];
                            cmd.Parameters.AddWithValue("@ExDay", dr["ExDay"]);
                            cmd.Parameters.AddWithValue("@Remarks", dr["Remarks"]);
                            // The grid holds StatFlag as bool (cast as bit on load); it is stored
                            // back as 1 or 0.
                            cmd.Parameters.AddWithValue("@StatFlag", Convert.ToBoolean(dr["StatFlag"]) ? 1 : 0);
                            cmd.Parameters.Add("@TFile", SqlDbType.VarBinary, -1).Value = dr["TFile"];
                            cmd.Parameters.AddWithValue("@FileExt", dr["FileExt"]);
                            cmd.Parameters.AddWithValue("@FilePath", dr["FilePath"]);
                            cmd.ExecuteNonQuery();
                        }
                    }
                    MessageBox.Show("Data saved successfully", "JE Plus", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                }
            }
        }

        private void gvtask_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // A due date that has passed on a line not done shows red, as in the task list.
            if (gvtask.Columns[e.ColumnIndex].Name == "DueDt" && e.Value is DateTime due && DateTime.Now > due && !(gvtask.Rows[e.RowIndex].Cells["StatFlag"].Value is true))
            {
                e.CellStyle.BackColor = Color.Red;
                e.CellStyle.ForeColor = Color.White;
            }
        }

        private void gvtask_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // A task typed on the last line adds a blank line after it for the next one.
            if (e.RowIndex == gvtask.Rows.Count - 1 && Convert.ToString(gvtask.Rows[e.RowIndex].Cells["TaskDet"].Value) != "")
            {
                dtline.Rows.Add();
            }
        }

        private void txtper_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as Backspace pass so the user can still correct the box.
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void btcancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmTaskscheduler_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt+C acts as the CLOSE button.
            if (e.Alt && e.KeyCode == Keys.C)
            {
                btcancel.PerformClick();
            }
        }
    }
}
