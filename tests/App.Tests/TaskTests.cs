/*
 * Tests the task list and the task scheduler dialog through the menu. The static helpers seed
 * divisions, employees, tasks and task lines with direct SQL. Each insert picks the newest parent
 * row through max(), so calls must stay in order. OpenList returns the list form. Rows reads its
 * visible grid rows, telling the summary layout from the line layout by column count. InDialog
 * starts a polling timer before running an action that shows the modal scheduler, so the fill
 * callback runs while that action is still blocked. The fixture supplies the WhatsApp log path
 * that the reminder test reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace QUADANIA.Tests
{
    [Collection("app")]
    public class TaskTests
    {
        readonly AppFixture fx;
        public TaskTests(AppFixture fx) { this.fx = fx; }

        /// <summary>Adds a department and its employees (phone 9 + the code's digits); returns their EmpIDs.</summary>
        static int[] Employees(string dept, params string[] codes)
        {
            module.NonQuery("insert into Division (DName) values ('" + dept + "')");
            return codes.Select(c =>
            {
                // max(DID) links the employee to the division just inserted. The phone is "9"
                // followed by the code without its first character, so T93A gets 993A.
                module.NonQuery("insert into EmpMast (ECode, Name, DID, EPhone, Brcode) select '" + c + "', 'NAME " + c + "', max(DID), '9" + c.Substring(1) + "', 4 from Division");
                return int.Parse(module.GetData("EmpMast", "EmpID", "where ECode='" + c + "'"));
            }).ToArray();
        }

        static void AddTask(int emp, string subject, string line, string day = "2025-07-01", int done = 0)
        {
            // The TaskDet insert takes max(TaskID), so the line joins the task inserted just
            // before it. Every line is due 2030-01-31, and done sets StatPer.
            module.NonQuery("insert into TaskMast (TaskDt, EmpID, TSub, StatPer) values ('" + day + "', " + emp + ", '" + subject + "', " + done + ");"
                + "insert into TaskDet (TaskID, TaskDet, DueDt) select max(TaskID), '" + line + "', '2030-01-31' from TaskMast");
        }

        static frmTaskList OpenList()
        {
            var menu = Ui.ShowMenu();
            Ui.Choose(menu, "bttaskschedule");
            return menu.MdiChildren.OfType<frmTaskList>().Single();
        }

        /// <summary>The visible rows of the employees whose code starts so: summary name, department, subject, %; detail name, task, due date, done.</summary>
        static string[] Rows(frmTaskList list, string ecode)
        {
            var gv = Ui.Find<DataGridView>(list, "gvtasklist");
            // Eight columns means the task summary. The line layout has more columns, and the
            // reminder test reaches column 16.
            bool summary = gv.ColumnCount == 8;
            int[] cols = summary ? new[] { 3, 4, 6, 7 } : new[] { 5, 7, 8, 14 };
            // Summary rows keep the employee code in column 2 and line rows keep it in column 4.
            // StartsWith lets "T91" match "T91A" while hidden rows are skipped.
            return gv.Rows.Cast<DataGridViewRow>().Where(r => r.Visible && r.Cells[summary ? 2 : 4].Value.ToString().StartsWith(ecode))
                .Select(r => string.Join(" ", cols.Select(c => r.Cells[c].Value))).ToArray();
        }

        /// <summary>Runs open (which shows frmTaskscheduler modally) and, once the dialog is up, fill on it.</summary>
        static List<string> InDialog(Action open, Action<frmTaskscheduler> fill)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<frmTaskscheduler>().FirstOrDefault(x => x.Visible);
                // Stopping before fill means fill, which can raise message boxes and pump
                // messages, runs only once.
                if (f != null) { timer.Stop(); fill(f); }
            };
            timer.Start();
            // The texts returned include the boxes raised inside fill, because fill runs while
            // open is still blocked on the dialog.
            return Ui.AnsweringMessages(open);
        }

        [Fact]
        public void AddedTaskIsListedDetailedFilteredAndEditedAndAddNewOpensEmpty()
        {
            Ui.LogInAsAdmin();
            int emp = Employees("TASK DEPT 91", "T91A")[0];
            var list = OpenList();
            var messages = InDialog(() => Ui.Find<Button>(list, "btaddtask").PerformClick(), f =>
            {
                // Saving with nothing filled in gives the confirm prompt and then the employee
                // check. After the employee is set, the next save stops at the subject check.
                Ui.Find<Button>(f, "btsave").PerformClick();
                Ui.Find<ComboBox>(f, "cmbemp").SelectedValue = emp;
                Ui.Find<Button>(f, "btsave").PerformClick();
                Ui.Find<TextBox>(f, "txtsubject").Text = "STOCK AUDIT";
                Ui.Find<TextBox>(f, "txtper").Text = "50";
                var lines = Ui.Table(f, "gvtask");
                // The first line carries an attachment (bytes, extension and path), has no
                // completion date, and is not done. The second line is done, with a completion
                // date.
                lines.Rows.Add(null, "COUNT SHELF", new DateTime(2030, 1, 31), DBNull.Value, 0, "", false, new byte[] { 80, 76 }, ".txt", "/tmp/plan.txt");
                lines.Rows.Add(null, "CHECK EXPIRY", new DateTime(2030, 1, 15), new DateTime(2030, 1, 10), 0, "", true);
                Ui.Find<Button>(f, "btsave").PerformClick();
            });
            Assert.Equal(new[] { "Do you want to save data", "Employee can not be blank", "Do you want to save data", "Subject can not be blank",
                "Do you want to save data", "Data saved successfully" }, messages);
            // The summary shows name, department, subject and the 50 percent that was typed.
            Assert.Equal(new[] { "NAME T91A TASK DEPT 91 STOCK AUDIT 50" }, Rows(list, "T91"));

            var gv = Ui.Find<DataGridView>(list, "gvtasklist");
            int row = gv.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[2].Value.ToString() == "T91A").Index;
            string shown = null;
            // Double-clicking the subject cell, column 6, of the saved task opens it for editing.
            InDialog(() => Ui.Invoke(gv, "OnCellDoubleClick", new DataGridViewCellEventArgs(6, row)), f =>
            {
                shown = Ui.Find<TextBox>(f, "txtdept").Text + " " + Ui.Find<TextBox>(f, "txtsubject").Text + " " + Ui.Find<DataGridView>(f, "gvtask").Rows.Count;
                Ui.Find<TextBox>(f, "txtsubject").Text = "STOCK AUDIT JULY";
                Ui.Find<Button>(f, "btsave").PerformClick();
            });
            // The count of 3 covers the two saved lines plus the grid's last, empty row.
            Assert.Equal("TASK DEPT 91 STOCK AUDIT 3", shown);
            Assert.Equal(new[] { "NAME T91A TASK DEPT 91 STOCK AUDIT JULY 50" }, Rows(list, "T91"));
            var file = module.Query("select TFile, FileExt, FilePath from TaskDet where TaskDet='COUNT SHELF'").Rows[0].ItemArray;
            // Saving the edit left the attachment bytes, extension and path unchanged.
            Assert.Equal(new object[] { new byte[] { 80, 76 }, ".txt", "/tmp/plan.txt" }, file);

            InDialog(() => Ui.Find<Button>(list, "btaddtask").PerformClick(), f =>
            {
                shown = Ui.Find<TextBox>(f, "txtsubject").Text + Ui.Find<ComboBox>(f, "cmbemp").Text;
                Ui.Find<Button>(f, "btcancel").PerformClick();
            });
            // After an edit, a new task opens with both the subject and the employee empty.
            Assert.Equal("", shown);

            Ui.Find<Button>(list, "btshowsummary").PerformClick();
            // btshowsummary switches to the line layout. Dates appear as dd/MM/yyyy, and the last
            // field is the done flag.
            Assert.Equal(new[] { "NAME T91A COUNT SHELF 31/01/2030 False", "NAME T91A CHECK EXPIRY 15/01/2030 True" }, Rows(list, "T91"));
            // The find text hides lines that do not contain it. Clearing it shows them again.
            Ui.Find<TextBox>(list, "txtfind1").Text = "EXPIRY";
            Assert.Equal(new[] { "NAME T91A CHECK EXPIRY 15/01/2030 True" }, Rows(list, "T91"));
            Ui.Find<TextBox>(list, "txtfind1").Text = "";
            // The pending filter hides lines marked done.
            Ui.Find<CheckBox>(list, "chpending").Checked = true;
            Assert.Equal(new[] { "NAME T91A COUNT SHELF 31/01/2030 False" }, Rows(list, "T91"));
        }

        [Fact]
        public void TypedLineIsSavedWhileItIsStillBeingEdited()
        {
            Ui.LogInAsAdmin();
            int emp = Employees("TASK DEPT 94", "T94A")[0];
            var list = OpenList();
            InDialog(() => Ui.Find<Button>(list, "btaddtask").PerformClick(), f =>
            {
                Ui.Find<ComboBox>(f, "cmbemp").SelectedValue = emp;
                Ui.Find<TextBox>(f, "txtsubject").Text = "SHELVES";
                var gv = Ui.Find<DataGridView>(f, "gvtask");
                // The last row is the empty entry row. Its text is only in the editing control
                // when save is pressed, and it must still be saved.
                gv.CurrentCell = gv.Rows[gv.RowCount - 1].Cells["TaskDet"];
                gv.BeginEdit(true);
                gv.EditingControl.Text = "CHECK SHELF A";
                Ui.Find<Button>(f, "btsave").PerformClick();
            });
            var saved = module.Query("select TaskDet from TaskDet, TaskMast where TaskDet.TaskID = TaskMast.TaskID and EmpID = " + emp).Rows.Cast<DataRow>();
            // Only the typed line is stored, with no blank extra line.
            Assert.Equal(new[] { "CHECK SHELF A" }, saved.Select(r => r[0]));
        }

        [Fact]
        public void ShowPendingOnlyHidesACompletedTaskThatIsTheCurrentRow()
        {
            Ui.LogInAsAdmin();
            int emp = Employees("TASK DEPT 95", "T95A")[0];
            // The later date makes the completed task the list's current row, as the next
            // assertion checks.
            AddTask(emp, "DONE FIRST", "DONE LINE", "2099-12-31", 100);
            AddTask(emp, "STILL OPEN", "OPEN LINE", "2099-12-30");
            var list = OpenList();
            Assert.Equal("DONE FIRST", Ui.Find<DataGridView>(list, "gvtasklist").CurrentRow.Cells[6].Value);
            Ui.Find<CheckBox>(list, "chpending").Checked = true;
            Assert.Equal(new[] { "NAME T95A TASK DEPT 95 STILL OPEN 0" }, Rows(list, "T95"));
        }

        [Fact]
        public void NonAdminSeesOnlyHisOwnEmployeesTasks()
        {
            Ui.LogInAsAdmin();
            int[] emps = Employees("TASK DEPT 92", "T92A", "T92B");
            AddTask(emps[0], "MINE", "MY LINE");
            AddTask(emps[1], "OTHERS", "OTHER LINE");
            // With a USER group and VEmpID set, the list is limited to that employee's tasks in
            // both layouts.
            module.UGType = "USER";
            module.VEmpID = emps[0];
            var list = OpenList();
            Assert.Equal(new[] { "NAME T92A TASK DEPT 92 MINE 0" }, Rows(list, "T92"));
            Ui.Find<Button>(list, "btshowsummary").PerformClick();
            Assert.Equal(new[] { "NAME T92A MY LINE 31/01/2030 False" }, Rows(list, "T92"));
        }

        [Fact]
        public void DetailOpensEachAttachmentInItsOwnFileReloadsUnderASearchAndHidesReminderBackInSummary()
        {
            Ui.LogInAsAdmin();
            int emp = Employees("TASK DEPT 96", "T96A")[0];
            AddTask(emp, "PLANS", "PLAN A");
            // PLAN A gets an attachment. PLAN B is added already completed, with its own
            // attachment and the same extension.
            module.NonQuery("update TaskDet set TFile=0x41, FileExt='.t96' where TaskDet='PLAN A';"
                + "insert into TaskDet (TaskID, TaskDet, DueDt, StatFlag, TFile, FileExt) select max(TaskID), 'PLAN B', '2030-01-31', 1, 0x42, '.t96' from TaskMast");
            string docs = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // Old .t96 files in the documents folder are removed, so only files written by this
            // run are counted.
            foreach (string old in Directory.GetFiles(docs, "*.t96")) File.Delete(old);
            var list = OpenList();
            Ui.Find<Button>(list, "btshowsummary").PerformClick();
            var gv = Ui.Find<DataGridView>(list, "gvtasklist");
            foreach (string line in new[] { "PLAN A", "PLAN B" })
            {
                // Column 15 of a line row opens its attachment.
                Ui.Invoke(gv, "OnCellDoubleClick", new DataGridViewCellEventArgs(15, gv.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[7].Value.ToString() == line).Index));
            }
            // Two files with different content show that each line wrote its own file and the
            // second did not overwrite the first.
            Assert.Equal(new[] { "A", "B" }, Directory.GetFiles(docs, "*.t96").Select(File.ReadAllText).OrderBy(t => t));

            Ui.Find<TextBox>(list, "txtfind1").Text = "PLAN B";
            // Pressing the button again with a search set reloads the line layout filtered to PLAN
            // B.
            Ui.Find<Button>(list, "btshowsummary").PerformClick();
            Assert.Equal(new[] { "NAME T96A PLAN B 31/01/2030 True" }, Rows(list, "T96"));
            // A completed line is shown read-only.
            Assert.True(gv.Rows.Cast<DataGridViewRow>().Single(r => r.Visible).ReadOnly);

            InDialog(() => Ui.Invoke(gv, "OnCellDoubleClick", new DataGridViewCellEventArgs(7, 0)), f => Ui.Find<Button>(f, "btcancel").PerformClick());
            // Closing the dialog opened from the line layout returns the list to the eight-column
            // summary and hides the reminder button.
            Assert.Equal(8, gv.ColumnCount);
            Assert.False(Ui.Find<Button>(list, "btreminder").Visible);
        }

        [Fact]
        public void ReminderSendsTheTickedLineToTheEmployeesPhoneAndLogsIt()
        {
            Ui.LogInAsAdmin();
            int emp = Employees("TASK DEPT 93", "T93A")[0];
            AddTask(emp, "SUPPLIERS", "CALL SUPPLIER");
            AddTask(emp, "SUPPLIERS", "PAY SUPPLIER");
            var list = OpenList();
            Ui.Find<Button>(list, "btshowsummary").PerformClick();
            var gv = Ui.Find<DataGridView>(list, "gvtasklist");
            // Only CALL SUPPLIER is ticked in column 16, so PAY SUPPLIER must not be sent.
            gv.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[7].Value.ToString() == "CALL SUPPLIER").Cells[16].Value = true;
            Assert.Equal(new[] { "Do you want to send task reminder " }, Ui.AnsweringMessages(() => Ui.Find<Button>(list, "btreminder").PerformClick()));

            string message = "Hi NAME T93A," + Environment.NewLine + Environment.NewLine + "*CALL SUPPLIER* is pending. You are requested to complete it very soon";
            // The request line holds the employee's derived phone, and the message's new lines are
            // escaped as \n.
            Assert.Equal(new[] { "{\"apikey\": \"local\", \"mobile\": \"993A\", \"msg\": \"" + message.Replace(Environment.NewLine, "\\n") + "\"}" },
                File.ReadAllLines(fx.WhatsAppLog).Where(l => l.Contains("\"993A\"")));
            var logged = module.Query("select SenderID, Message from WatsappLog where SMobile='993A' and WType='TASKDET' and SFlag=1").Rows.Cast<DataRow>();
            // Single proves one logged send. SenderID is the employee's ID, and Message is the
            // unescaped text.
            Assert.Equal(emp + " " + message, string.Join(" ", logged.Single().ItemArray));
        }
    }
}
