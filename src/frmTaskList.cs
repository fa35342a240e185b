/*
 * Shows tasks in one grid in two modes: a summary of task headers (eight columns bound straight to
 * a query result, with a completion percentage) and a detail list of task lines (eighteen columns
 * copied into dttask). Every handler that cares tells the modes apart by testing for a column
 * count of 8. The form opens in summary mode. SHOW DETAIL switches to detail mode and reveals the
 * reminder button, and closing the scheduler dialog always returns to summary mode. The search box
 * and the department combo each set the RowFilter of the bound table's DefaultView, while the
 * pending checkbox hides grid rows one by one. In detail mode, rows whose REMINDER box is ticked
 * can be sent a reminder message, and each successful send is logged.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace QUADANIA
{
    public partial class frmTaskList : Form
    {
        /// <summary>
        /// Detail-mode table, built by loadtable and reused on every SHOW DETAIL. Its columns are
        /// created once and its rows are refilled each time.
        /// </summary>
        DataTable dttask = new DataTable();
        /// <summary>
        /// Raw detail query result. Its rows are copied one by one into dttask, converting values
        /// on the way.
        /// </summary>
        DataTable dttask2 = new DataTable();

        /// <summary>
        /// Stays false until the user presses the mouse on the department combo. Selection changes
        /// raised while getdepartment2 binds the combo therefore don't filter the grid. Once set,
        /// it stays true for the life of the form.
        /// </summary>
        bool mouseclick1 = false; string condition = "";
        public frmTaskList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Empties dttask and binds it, then styles the columns by position. The column order set
        /// here must match the argument order of Rows.Add in loadtasklist and the fixed indexes
        /// used elsewhere: 12 is the file bytes, 13 the extension, 14 Stat, 15 FilePath, 16 the
        /// reminder flag and 17 the phone.
        /// </summary>
        private void loadtable()
        {
            // Clearing the rows first keeps a second SHOW DETAIL from doubling every task line.
            dttask.Rows.Clear();
            if(dttask.Columns.Count==0)
            {
                dttask.Columns.Add("TaskID", typeof(string));
                dttask.Columns.Add("TID", typeof(string));
                dttask.Columns.Add("TaskDt", typeof(string));
                dttask.Columns.Add("EmpID", typeof(string));
                dttask.Columns.Add("ECode", typeof(string));
                dttask.Columns.Add("Name", typeof(string));
                dttask.Columns.Add("DName", typeof(string));
                dttask.Columns.Add("TaskDet", typeof(string));
                dttask.Columns.Add("DueDt", typeof(string));
                dttask.Columns.Add("ComDt", typeof(string));
                dttask.Columns.Add("ExDay", typeof(string));
                dttask.Columns.Add("Remarks", typeof(string));
                // object, not Byte[]: Mono's grid makes no column for an array column, which would shift the indexes below.
                dttask.Columns.Add("TFile", typeof(object));
                dttask.Columns.Add("FileExt", typeof(string));
                dttask.Columns.Add("Stat", typeof(bool));
                dttask.Columns.Add("FilePath", typeof(string));
                dttask.Columns.Add("isRem", typeof(bool));
                dttask.Columns.Add("EPhone", typeof(string));
            }
            
            // Binding replaces the summary query table, and the grid generates one column per
            // dttask column, in the same order.
            gvtasklist.DataSource = dttask;
            DataGridViewColumn col0 = gvtasklist.Columns[0]; col0.HeaderText = "TASK ID"; col0.Width = 40; col0.ReadOnly = true;
            DataGridViewColumn col81 = gvtasklist.Columns[1]; col81.HeaderText = "TID"; col81.Width = 40; col81.Visible = false;
            DataGridViewColumn col1 = gvtasklist.Columns[2]; col1.HeaderText = "TASK DATE"; col1.Width = 80; col1.ReadOnly = true;
            DataGridViewColumn col2 = gvtasklist.Columns[3]; col2.HeaderText = "EMP ID"; col2.Width = 40; col2.ReadOnly = true;
            DataGridViewColumn col3 = gvtasklist.Columns[4]; col3.HeaderText = "EMP CODE"; col3.Width = 40; col3.ReadOnly = true;
            DataGridViewColumn col4 = gvtasklist.Columns[5]; col4.HeaderText = "EMP NAME"; col4.Width = 130; col4.ReadOnly = true;
            DataGridViewColumn col5 = gvtasklist.Columns[6]; col5.HeaderText = "DEPARTMENT"; col5.Width = 100; col5.ReadOnly = true;
            DataGridViewColumn col6 = gvtasklist.Columns[7]; col6.HeaderText = "TASK"; col6.Width = 250; col6.ReadOnly = true;
            DataGridViewColumn col7 = gvtasklist.Columns[8]; col7.HeaderText = "DUE DT"; col7.Width = 80; col7.ReadOnly = true;
            DataGridViewColumn col8 = gvtasklist.Columns[9]; col8.HeaderText = "COM DT"; col8.Width = 80; col8.ReadOnly = true;
            DataGridViewColumn col9 = gvtasklist.Columns[10]; col9.HeaderText = "EX DAY"; col9.Width = 40; col9.ReadOnly = true;
            DataGridViewColumn col10 = gvtasklist.Columns[11]; col10.HeaderText = "REMARKS"; col10.Width = 130; col10.ReadOnly = true;
            DataGridViewColumn col11 = gvtasklist.Columns[12]; col11.HeaderText = "FILE";col11.Width = 100; col11.Visible = false;
            DataGridViewColumn col12 = gvtasklist.Columns[13]; col12.HeaderText = "EXTENSION"; col12.Width = 30; col12.Visible = false;
            // Stat is true for a completed line. Completed lines become read-only rows in
            // loadtasklist, and the pending filter hides them.
            DataGridViewColumn col13 = gvtasklist.Columns[14]; col13.Width = 60; col13.HeaderText = "STAT"; col13.ReadOnly = true;
            // Shows FilePath. A double-click on this column (index 15) writes out and opens the
            // attached file instead of the task.
            DataGridViewColumn col14 = gvtasklist.Columns[15]; col14.HeaderText = "FILE"; col14.Width = 30; col14.ReadOnly = true;
            // Left editable so the user can tick which lines get a reminder. Rows made read-only
            // because the task is completed can't be ticked.
            DataGridViewColumn col15 = gvtasklist.Columns[16]; col15.Width = 60; col15.HeaderText = "REMINDER";
            DataGridViewColumn col16 = gvtasklist.Columns[17]; col16.Width = 60; col16.HeaderText = "MOBILE"; col16.Visible = false;

        }
        private void getdepartment2()
        {
            // DID is the value and DName the shown text. The filter later matches on the shown
            // text.
            cmbdept2.DataSource = module.Query("Select DID,DName from Division order by Dname");
            cmbdept2.DisplayMember = "DName"; cmbdept2.ValueMember = "DID";
            cmbdept2.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            // Clearing Text leaves no department shown when the form opens.
            cmbdept2.AutoCompleteSource = AutoCompleteSource.ListItems; cmbdept2.Text = "";
        }
        private void frmTaskList_Load(object sender, EventArgs e)
        {
            ControlBox = false;
            
            // The summary must be bound before anything else touches the grid, because the other
            // handlers read its column count.
            loadtasklistsummary();
            getdepartment2();
            grMain.Focus();
        }
        private void frmTaskList_Resize(object sender, EventArgs e)
        {
            // Any restore to normal size is turned straight back into maximized, so the form stays
            // maximized.
            if (this.WindowState == FormWindowState.Normal)
            {
                this.WindowState = FormWindowState.Maximized;
            }
            
        }
        /// <summary>
        /// Rebuilds the detail mode: loadtable resets and binds dttask, the query fetches one row
        /// per task line, and each row is converted and appended.
        /// </summary>
        private void loadtasklist()
        {
            loadtable();
            // ADMIN users see every employee's task lines. Anyone else sees only the lines of
            // module.VEmpID.
            if (module.UGType == "ADMIN")
            {
                dttask2 = module.Query("Select TaskDet.TID, TaskMast.TaskID,TaskMast.TaskDt,TaskMast.EmpID,ECode,EmpMast.Name, DName, TaskDet.TaskDet,TaskDet.DueDt,TaskDet.ComDt,TaskDet.ExDay,TaskDet.Remarks,TaskDet.StatFlag,TaskDet.TFile,TaskDet.FileExt,FilePath,EmpMast.EPhone from TaskMast,TaskDet,EmpMast,Division " +
           " where taskdet.TaskID=TaskMast.TaskID and TaskMast.EmpID=EmpMast.EmpID and EmpMast.DID=Division.DID order by TID");
            }
            else
            {
                dttask2 = module.Query("Select TaskDet.TID, TaskMast.TaskID,TaskMast.TaskDt,TaskMast.EmpID,ECode,EmpMast.Name, DName, TaskDet.TaskDet,TaskDet.DueDt,TaskDet.ComDt,TaskDet.ExDay,TaskDet.Remarks,TaskDet.StatFlag,TaskDet.TFile,TaskDet.FileExt,FilePath,EmpMast.EPhone from TaskMast,TaskDet,EmpMast,Division " +
                " where taskdet.TaskID=TaskMast.TaskID and TaskMast.EmpID=EmpMast.EmpID and EmpMast.DID=Division.DID and TaskMast.EmpID='" + module.VEmpID.ToString() + "' order by TID");
            }

            if (dttask2.Rows.Count > 0)
            {
                for (int i = 0; i < dttask2.Rows.Count; i++)
                {
                    // bytes stays null when there is no extension, so a line without an attachment
                    // stores null in TFile.
                    Byte[] bytes = null; string ext = "";
                    ext = dttask2.Rows[i]["FileExt"].ToString();
                    if (!string.IsNullOrEmpty(ext))
                    {
                        // The cast requires TFile to hold a byte array whenever FileExt is
                        // non-empty.
                        bytes = (Byte[])dttask2.Rows[i]["TFile"];
                    }
                    // Dates are parsed and rewritten as short date strings in the current culture,
                    // and CellFormatting parses DueDt back from that string. StatFlag goes through
                    // an int, so "1" becomes true and "0" false. The reminder flag always starts
                    // false.
                    dttask.Rows.Add(dttask2.Rows[i]["TaskID"].ToString(), dttask2.Rows[i]["TID"].ToString(), DateTime.Parse(dttask2.Rows[i]["TaskDt"].ToString()).ToShortDateString(), dttask2.Rows[i]["EmpID"].ToString(),
                        dttask2.Rows[i]["ECode"].ToString(), dttask2.Rows[i]["Name"].ToString(), dttask2.Rows[i]["DName"].ToString(), dttask2.Rows[i]["TaskDet"].ToString(), DateTime.Parse(dttask2.Rows[i]["DueDt"].ToString()).ToShortDateString(),
                        dttask2.Rows[i]["ComDt"].ToString(), dttask2.Rows[i]["ExDay"].ToString(), dttask2.Rows[i]["Remarks"].ToString(), bytes, ext, Convert.ToBoolean(Convert.ToInt32(dttask2.Rows[i]["StatFlag"].ToString())), dttask2.Rows[i]["FilePath"].ToString(), false, dttask2.Rows[i]["EPhone"].ToString());
                }
                // The grid lists only the rows that pass a search or department filter left on the table, so its rows are read after the load.
                foreach (DataGridViewRow row in gvtasklist.Rows)
                {
                    // Column 14 is Stat. Making completed rows read-only keeps their reminder box
                    // from being ticked.
                    if (Convert.ToBoolean(row.Cells[14].Value))
                    {
                        row.ReadOnly = true;
                    }
                }
            }


        }


        private void btcancel_Click(object sender, EventArgs e)
        {
            // The form is disposed right after closing. It is not reused once CLOSE or Alt+C is
            // used.
            this.Close();
            this.Dispose();
        }

        private void btexport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            int pflag = 0;
            // Permission check. It reads PFlag for the current user on the form group whose FDesc
            // equals this form's Name. With several rows the last one wins, and with no rows pflag
            // stays 0, so export is refused.
            System.Data.SqlClient.SqlDataReader drm = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and UCode=" + module.Usercode.ToString() + " and FDesc='" + this.Name + "' ");
            while (drm.Read() == true)
            {
                pflag = Convert.ToInt32(drm["PFlag"].ToString());
            }
            drm.Close();
            if (pflag == 1)
            {
                // Exports whichever table is bound at the moment: the summary table or dttask,
                // depending on the mode.
                System.Data.DataTable dt = (System.Data.DataTable)gvtasklist.DataSource;
                string sname = "tasklist";

                // The name is "tasklist" followed by a yyyyMMddHHmmss timestamp, so exports made
                // in different seconds get distinct names.
                string prefname = sname + System.DateTime.Now.ToString("yyyyMMddHHmmss");
                ExcelOperations co = new ExcelOperations();

                co.exportsheet(dt, sname, prefname);

            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE Plus", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void gvsmansalessummaryamt_Scroll(object sender, ScrollEventArgs e)
        {

        }

        private void gvArea_Scroll(object sender, ScrollEventArgs e)
        {

        }

        /// <summary>
        /// Builds a LIKE filter over several concatenated columns. Summary mode searches the
        /// subject (TSub), and detail mode searches the task text. Single quotes are doubled for
        /// the filter expression, so O'Neil becomes 'O''Neil'. Setting RowFilter replaces any
        /// department filter already in place.
        /// </summary>
        private void txtfind1_TextChanged(object sender, EventArgs e)
        {
            if (gvtasklist.Columns.Count == 8)
            {
                (gvtasklist.DataSource as DataTable).DefaultView.RowFilter = string.Format("Ecode + Name + DName + TaskID + TSub LIKE '%{0}%'", txtfind1.Text.Replace("'", "''"));
            }
            else
            {
                (gvtasklist.DataSource as DataTable).DefaultView.RowFilter = string.Format("Ecode + Name + DName + taskDet + TaskID  LIKE '%{0}%'"
       , txtfind1.Text.Replace("'", "''"));
            }
        }
        /// <summary>
        /// Only the mode's status column is coloured. In summary mode that is column 7, the
        /// percentage: exactly 100 turns green, and anything else turns red. In detail mode it is
        /// column 8, the due date.
        /// </summary>
        private void gvtasklist_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (gvtasklist.ColumnCount == 8)
            {
                if (e.ColumnIndex == 7)
                {
                    // StatPer is read as an integer percentage, and only 100 counts as complete.
                    if (Convert.ToInt32(gvtasklist.Rows[e.RowIndex].Cells[7].Value.ToString()) == 100)
                    {
                        e.CellStyle.BackColor = Color.Green;
                        e.CellStyle.ForeColor = Color.White;
                    }
                    else
                    {
                        e.CellStyle.BackColor = Color.Red;
                        e.CellStyle.ForeColor = Color.White;
                    }
                }
            }
            else
            {
                if (e.ColumnIndex == 8)
                {
                    // The due date was stored as a short date string, so it parses to midnight. A
                    // task due today therefore turns red from the start of that day, because
                    // DateTime.Now is already later.
                    DateTime dtdue = DateTime.Parse(gvtasklist.Rows[e.RowIndex].Cells[8].Value.ToString());
                    // Completed lines (column 14 true) are never marked overdue.
                    if (DateTime.Now > dtdue && !Convert.ToBoolean(gvtasklist.Rows[e.RowIndex].Cells[14].Value))
                    {
                        e.CellStyle.BackColor = Color.Red;
                        e.CellStyle.ForeColor = Color.White;
                    }
                }

            }

        }
        private void gvtasklist_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Clears the selection after every rebind, so no row appears picked after a mode
            // switch.
            gvtasklist.ClearSelection();
        }

        /// <summary>
        /// KeyPreview is on for the form, so these shortcuts work while focus sits in the grid or
        /// the text box. Ctrl+N opens a new task and Alt+C closes.
        /// </summary>
        private void frmTaskList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.N)
            {
                btaddtask_Click(this, e);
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
        private void btaddtask_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            int vflag = 0;
            // Needs VFlag on the form group whose FDesc is 'frmTaskscheduler'. With no rows, vflag
            // stays 0 and access is refused.
            System.Data.SqlClient.SqlDataReader drm = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and Ucode=" + module.Usercode.ToString() + " and FDesc='frmTaskscheduler' ");
            while (drm.Read() == true)
            {
                vflag = Convert.ToInt32(drm["VFlag"].ToString());
            }
            drm.Close();
            if (vflag == 1)
            {
                // module.TaskID is the shared value set before opening frmTaskscheduler: 0 from
                // this button, or the row's task id from a double-click.
                module.TaskID = 0;
                frmTaskscheduler frm = new frmTaskscheduler();
                frm.FormClosed += new FormClosedEventHandler(frmTaskscheduler_FormClosed);

                frm.ShowDialog();
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE Plus", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void frmTaskscheduler_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after every scheduler dialog, even one opened from detail mode, so the grid
            // always returns to summary mode with the reminder button hidden.
            loadtasklistsummary();
        }
        private void gvtasklist_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
                // RowIndex -1 is the header row, so header double-clicks are ignored.
                if (e.RowIndex > -1)
                {
                    // Index 15 only exists in detail mode, so in summary mode every double-click
                    // opens the task.
                    if (e.ColumnIndex == 15)
                    {
                        string fileExt = gvtasklist.Rows[e.RowIndex].Cells[13].Value.ToString();
                        if (!string.IsNullOrEmpty(fileExt))
                        {
                            // The file goes to the user's Personal folder as today's date, an
                            // underscore, the TID and the extension. For example, TID 57 with
                            // ".pdf" gives yyyyMMdd_57.pdf. The extension is appended as stored,
                            // so it must carry its own dot. FileMode.Create overwrites an earlier
                            // copy made the same day.
                            string filepath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + DateTime.Today.ToString("yyyyMMdd") + "_" + gvtasklist.Rows[e.RowIndex].Cells[1].Value + fileExt;
                            using (FileStream fs = new FileStream(filepath, FileMode.Create, FileAccess.ReadWrite))
                            {
                                using (BinaryWriter bw = new BinaryWriter(fs))
                                {
                                    // Column 12 holds the byte array that loadtasklist copied from
                                    // TFile.
                                    bw.Write((Byte[])gvtasklist.Rows[e.RowIndex].Cells[12].Value);
                                    bw.Close();
                                }
                            }
                            ProcessStartInfo psi = new ProcessStartInfo(filepath);
                            psi.UseShellExecute = true;
                            psi.Verb = "open";
                            module.OpenFile(psi);

                        }

                    }
                    else
                    {
                        // Column 0 is the task id in both modes, so this branch works from the
                        // summary and from the detail list.
                        module.TaskID = Convert.ToInt32(gvtasklist.Rows[e.RowIndex].Cells[0].Value.ToString());
                        frmTaskscheduler frm = new frmTaskscheduler();
                        frm.FormClosed += new FormClosedEventHandler(frmTaskscheduler_FormClosed);

                        frm.ShowDialog();
                    }
                }
        
        }

        private void cmbdept2_MouseDown(object sender, MouseEventArgs e)
        {
            mouseclick1 = true;

        }

        private void cmbdept2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Filters on the shown department name. Like the search box, it replaces any filter
            // already set.
            if (mouseclick1)
            {
                (gvtasklist.DataSource as DataTable).DefaultView.RowFilter = string.Format("DName   LIKE '%{0}%'"
               , cmbdept2.Text.Replace("'", "''"));


            }
        }

        private void btupdate_Click(object sender, EventArgs e)
        {
        }

        private void chpending_CheckedChanged(object sender, EventArgs e)
        {
            if (chpending.Checked)
            {
                hidecompleetask();
            }
            else
            {
                showall();
            }
        }
        /// <summary>
        /// Shows only the rows that count as completed: StatPer 100 in summary mode, or Stat true
        /// in detail mode. These are the rows hidecompleetask hides.
        /// </summary>
        private void showall()
        {
            foreach (DataGridViewRow row in gvtasklist.Rows)
            {
                if (gvtasklist.Columns.Count == 8)
                {
                    if (Convert.ToInt32(row.Cells[7].Value) == 100)
                    {
                        row.Visible = true;
                    }
                }
                else
                {
                    if (Convert.ToBoolean(row.Cells[14].Value))
                    {
                        row.Visible = true;
                    }
                }
            }
        }
        private void hidecompleetask()
        {
            // Mono can't hide the row at the currency manager's position, even with binding suspended: a pending task becomes current first.
            DataGridViewRow pending = gvtasklist.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => gvtasklist.Columns.Count == 8 ? Convert.ToInt32(r.Cells[7].Value) != 100 : !Convert.ToBoolean(r.Cells[14].Value));
            if (pending != null) BindingContext[gvtasklist.DataSource].Position = pending.Index;
            
            // Uses the same completion test per mode as showall, so the two are exact opposites.
            foreach (DataGridViewRow row in gvtasklist.Rows)
            {
                if (gvtasklist.Columns.Count == 8)
                {
                    if (Convert.ToInt32(row.Cells[7].Value) == 100)
                    {
                        // Suspending binding around each hide lets a row at the current position
                        // be made invisible on .NET, which otherwise throws
                        // InvalidOperationException. The suspend and resume are paired per row.
                        CurrencyManager cm = (CurrencyManager)BindingContext[gvtasklist.DataSource];
                        cm.SuspendBinding();
                        row.Visible = false;
                        cm.ResumeBinding();
                    }
                }
                else
                {
                    if (Convert.ToBoolean(row.Cells[14].Value))
                    {
                        CurrencyManager cm = (CurrencyManager)BindingContext[gvtasklist.DataSource];
                        cm.SuspendBinding();
                        row.Visible = false;
                        cm.ResumeBinding();
                    }
                }

            }

        }

        private void loadtasklistsummary()
        {

            // Clearing the source first drops the detail-mode columns before the eight summary
            // columns are generated.
            gvtasklist.DataSource = null;
            // Reminders read detail columns 16 and 17, which don't exist in summary mode, so the
            // button is hidden here.
            btreminder.Visible = false;
            if (module.UGType == "ADMIN")
            {
                // ADMIN users see all task headers and others only their own, newest first.
                gvtasklist.DataSource = module.Query("Select TaskID,TaskMast.EmpID,ECode,Name,DName,TaskDt,TSub,StatPer from taskmast,EmpMast,Division where TaskMast.EmpID = EmpMast.EmpID and EmpMast.DID = Division.DID " +
   "order by TaskDt desc");
            }
            else
            {
                gvtasklist.DataSource = module.Query("Select TaskID,TaskMast.EmpID,ECode,Name,DName,TaskDt,TSub,StatPer from taskmast,EmpMast,Division where TaskMast.EmpID = EmpMast.EmpID and EmpMast.DID = Division.DID " +
  "and TaskMast.EmpID='" + module.VEmpID.ToString() + "'  order by TaskDt desc");
            }

            // The indexes follow the SELECT order. Column 7, StatPer, is the percentage that the
            // colouring and the pending filter test against 100.
            DataGridViewColumn col1 = gvtasklist.Columns[0]; col1.Width = 40; col1.HeaderText = "ID";
            DataGridViewColumn col2 = gvtasklist.Columns[1]; col2.Width = 40; col2.HeaderText = "EMPID"; col2.Visible = false;
            DataGridViewColumn col3 = gvtasklist.Columns[2]; col3.Width = 50; col3.HeaderText = "ECODE";
            DataGridViewColumn col4 = gvtasklist.Columns[3]; col4.Width = 150; col4.HeaderText = "NAME";
            DataGridViewColumn col5 = gvtasklist.Columns[4]; col5.Width = 80; col5.HeaderText = "DEPARTMENT";
            DataGridViewColumn col6 = gvtasklist.Columns[5]; col6.Width = 70; col6.HeaderText = "DATE";
            DataGridViewColumn col7 = gvtasklist.Columns[6]; col7.Width = 300; col7.HeaderText = "SUBJECT";
            DataGridViewColumn col8 = gvtasklist.Columns[7]; col8.Width = 50; col8.HeaderText = "%";

        }

        private void btshowsummary_Click(object sender, EventArgs e)
        {
            btreminder.Visible = true;
            // Switches the grid to the detail list.
            loadtasklist();
        }

        private void btreminder_Click(object sender, EventArgs e)
        {
            DialogResult chk = MessageBox.Show("Do you want to send task reminder ", "JE Plus", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (chk == DialogResult.Yes)
            {
                // Walks every row in the grid, and only rows with the reminder box (column 16)
                // ticked are sent.
                for (int i = 0; i < gvtasklist.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(gvtasklist.Rows[i].Cells[16].Value))
                    {
                        string EmpId = gvtasklist.Rows[i].Cells[3].Value.ToString();
                        string empname = gvtasklist.Rows[i].Cells[5].Value.ToString();
                        string task = gvtasklist.Rows[i].Cells[7].Value.ToString();
                        string dueDt = gvtasklist.Rows[i].Cells[8].Value.ToString();
                        string phno = gvtasklist.Rows[i].Cells[17].Value.ToString();
                        // The task text is wrapped in asterisks inside the message.
                        string strmsg4 = "Hi " + empname + "," + Environment.NewLine + Environment.NewLine
                                                         + "*" + task + "* is pending. You are requested to complete it very soon";
                        // The phone number and the message are escaped with Uri.EscapeDataString,
                        // so spaces, newlines and symbols survive in the query string.
                        string apiurl = module.WhatsAppApiUrl + "?apikey=" + module.WhatsAppApiKey + "&mobile=" + Uri.EscapeDataString(phno) + "&msg=" + Uri.EscapeDataString(strmsg4);

                        int respose = module.getresponse(apiurl);
                        // Only a response of 1 is logged. Any other value skips the log without
                        // telling the user.
                        if (respose == 1)
                        {

                            // SDate is stored as a yyyy-MM-dd date and EDate as a dd/MM/yyyy
                            // 12-hour time with AM/PM. SFlag is 1, WType is 'TASKDET' and Vno is
                            // '0'. Quotes in the values are doubled so they stay inside the SQL
                            // literals.
                            module.NonQuery("Insert into WatsappLog (SenderID,SMobile,SDate,EDate,SFlag,WType,Vno,Message) values ('" + EmpId.Replace("'", "''") + "','"
                            + phno.Replace("'", "''") + "','" + System.DateTime.Today.ToString("yyyy-MM-dd") + "','" + System.DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss tt")
                            + "',1,'TASKDET','0','" + strmsg4.Replace("'", "''") + "')");

                        }
                    }
                }
            }
        }
    }
}
