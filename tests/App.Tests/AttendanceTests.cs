/*
 * Drives the attendance entry form and the attendance summary from the menu, each test on a branch
 * of its own made by OpenMenu. Tests check grids, message texts, exported workbooks and the
 * EmpDailyAttandance table. InForm handles forms shown modally: a timer polls for the form while
 * open runs and acts on it once found, while Ui.AnsweringMessages answers every message box and
 * collects its text. Summary opens a fresh summary window for one day and searches it, so its rows
 * can be compared after entry, filtering or upload.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

namespace QUADANIA.Tests
{
    [Collection("app")]
    public class AttendanceTests
    {
        const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>Logs in on a branch of its own with the given employee codes and shows Menu.</summary>
        static Menu OpenMenu(int brcode, params string[] codes)
        {
            Ui.LogInAsAdmin();
            module.branchcode = brcode;
            module.BranchmDay = "T" + brcode;
            // The new Division row, named DEPT brcode, gives these employees a department of their
            // own.
            module.NonQuery(string.Format("insert into BranchMaster (BranchCode, Name, mDay, Brcode) values ('T{0}', 'ATT {0}', 'T{0}', {0}); insert into Division (DName) values ('DEPT {0}')", brcode));
            foreach (string code in codes)
            {
                // max(DID) is relied on to pick the division just inserted, which the summary must
                // show as DEPT brcode.
                module.NonQuery("insert into EmpMast (ECode, Name, DID, Brcode) select '" + code + "', 'NAME " + code + "', max(DID), " + brcode + " from Division");
            }
            return Ui.ShowMenu();
        }

        /// <summary>Runs open (which shows a modal form) and, once a form matching isIt is up, act on it.</summary>
        static List<string> InForm(Action open, Func<Form, bool> isIt, Action<Form> act)
        {
            // The timer ticks inside the message loop the modal form runs, so act runs on the UI
            // thread before open returns. Stopping the timer first makes act run only once, and
            // messages shown during act are answered and returned too.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && isIt(x));
                if (f != null) { timer.Stop(); act(f); }
            };
            timer.Start();
            return Ui.AnsweringMessages(open);
        }

        static frmAttendanceSummary Summary(Menu menu, DateTime day)
        {
            Ui.Choose(menu, "attendanceSummaryToolStripMenuItem");
            // Last picks the window just opened when earlier summary windows are still open.
            var f = menu.MdiChildren.OfType<frmAttendanceSummary>().Last();
            Ui.Find<DateTimePicker>(f, "dtfrom").Value = day;
            Ui.Find<DateTimePicker>(f, "dtto").Value = day;
            // From and to are the same day, so the search covers only that day; its messages are
            // answered and dropped.
            Ui.AnsweringMessages(() => Ui.Find<Button>(f, "btserach").PerformClick());
            return f;
        }

        static string[] Rows(Form f, string grid, params int[] cols) =>
            Ui.Find<DataGridView>(f, grid).Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", cols.Select(c => r.Cells[c].Value))).ToArray();

        [Fact]
        public void EntrySavesTheDayShowsItAgainUpdatesItAndTheSummaryShowsIt()
        {
            var menu = OpenMenu(71, "E71A", "E71B");
            // E72C belongs to branch 72 and must not appear in branch 71's entry grid.
            module.NonQuery("insert into EmpMast (ECode, Name, Brcode) values ('E72C', 'NAME E72C', 72)");
            var day = new DateTime(2024, 3, 5);
            string[] nextDay = null, shown = null, updated = null;
            var messages = InForm(() => Ui.Press(menu, "btattendance"), f => f is frmAttadance, f =>
            {
                var grid = Ui.Find<DataGridView>(f, "gvAttendance");
                Action<DateTime> search = d => { Ui.Find<DateTimePicker>(f, "dtattendance").Value = d; Ui.Find<Button>(f, "btserach").PerformClick(); };
                search(day);
                // Each array holds a row index, then time in, time out, status and final status,
                // written to cells 3, 4, 6 and 7.
                foreach (var v in new[] { new[] { "0", "09:00", "17:30", "P", "P" }, new[] { "1", "10:15", "18:15", "LI", "H" } })
                {
                    var cells = grid.Rows[int.Parse(v[0])].Cells;
                    cells[3].Value = v[1]; cells[4].Value = v[2]; cells[6].Value = v[3]; cells[7].Value = v[4];
                }
                Ui.Find<Button>(f, "btsave").PerformClick();
                search(day.AddDays(1));
                // Nothing is saved for the next day, so the codes come back with a blank time in,
                // hence the trailing space.
                nextDay = Rows(f, "gvAttendance", 1, 3);
                search(day);
                shown = Rows(f, "gvAttendance", 1, 3, 4, 6, 7);
                // Changing only the time out of a saved day must update that row on the second
                // save.
                grid.Rows[0].Cells[4].Value = "18:00";
                Ui.Find<Button>(f, "btsave").PerformClick();
                updated = Rows(f, "gvAttendance", 1, 4);
                Ui.Find<Button>(f, "btcancel").PerformClick();
            });
            Assert.Equal(new[] { "Do you want to save data", "Data saved successfully", "Do you want to save data", "Data saved successfully" }, messages);
            Assert.Equal(new[] { "E71A ", "E71B " }, nextDay);
            Assert.Equal(new[] { "E71A 09:00 17:30 P P", "E71B 10:15 18:15 LI H" }, shown);
            Assert.Equal(new[] { "E71A 18:00", "E71B 18:15" }, updated);

            var summary = Summary(menu, day);
            // Summary columns 1 to 9 are code, name, department, day, in, out, hours, status and
            // final status. Hours are out minus in, so 09:00 to 18:00 gives 9.00 and 10:15 to
            // 18:15 gives 8.00; the day shows day first.
            Assert.Equal(new[] { "E71A NAME E71A DEPT 71 05/03/2024 09:00 18:00 9.00 P P", "E71B NAME E71B DEPT 71 05/03/2024 10:15 18:15 8.00 LI H" },
                Rows(summary, "gvattendancesummary", 1, 2, 3, 4, 5, 6, 7, 8, 9));
        }

        [Fact]
        public void SummarySearchesByNameKeepsTheEmployeeFilterExportsAndClears()
        {
            var menu = OpenMenu(73, "E73A", "E73B");
            module.NonQuery("insert into EmpDailyAttandance (EmpID, ADate, TimeIn, TimeOut, TDur, Stat, FStat, Flag, OTHour) select EmpID, '2024-03-06', '09:00', '17:00', 8, 'P', 'P', 1, 0 from EmpMast where Brcode = 73");
            var f = Summary(menu, new DateTime(2024, 3, 6));
            // txtfind1 filters the list as it is typed, here down to E73B; a lone [ must then give
            // no rows rather than fail.
            Ui.Find<TextBox>(f, "txtfind1").Text = "E73B";
            Assert.Equal(new[] { "E73B" }, Rows(f, "gvattendancesummary", 1));
            Ui.Find<TextBox>(f, "txtfind1").Text = "[";
            Assert.Empty(Rows(f, "gvattendancesummary", 1));

            // button1 opens the employee picker and btsearch2 applies the ticked employees;
            // Refresh must keep that filter.
            Ui.Find<Button>(f, "button1").PerformClick();
            Ui.Find<DataGridView>(f, "gvemployee").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[2].Value == "NAME E73A").Cells[1].Value = true;
            Ui.AnsweringMessages(() => Ui.Find<Button>(f, "btsearch2").PerformClick());
            Assert.Equal(new[] { "E73A" }, Rows(f, "gvattendancesummary", 1));
            Ui.AnsweringMessages(() => Ui.Find<Button>(f, "btRefresh").PerformClick());
            Assert.Equal(new[] { "E73A" }, Rows(f, "gvattendancesummary", 1));

            string docs = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            var before = Directory.Exists(docs) ? Directory.GetFiles(docs, "*.xlsx") : new string[0];
            Ui.AnsweringMessages(() => Ui.Find<Button>(f, "btexport").PerformClick());
            // Single needs exactly one new workbook in the documents folder since the snapshot.
            using (var wb = new XLWorkbook(Directory.GetFiles(docs, "*.xlsx").Except(before).Single()))
            {
                var cells = wb.Worksheet(1).CellsUsed().Select(c => c.GetString()).ToList();
                Assert.Contains("E73A", cells);
                Assert.DoesNotContain("E73B", cells);
            }

            Ui.AnsweringMessages(() => Ui.Find<Button>(f, "btclear").PerformClick());
            Assert.Equal(new[] { "E73A", "E73B" }, Rows(f, "gvattendancesummary", 1));

            // Applied twice with E73A, then with E73B in its place: only E73B stays ticked.
            var picker = Ui.Find<DataGridView>(f, "gvemployee");
            Action<string, bool> tick = (name, on) => picker.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[2].Value == name).Cells[1].Value = on;
            Action apply = () => { Ui.Find<Button>(f, "button1").PerformClick(); Ui.AnsweringMessages(() => Ui.Find<Button>(f, "btsearch2").PerformClick()); };
            tick("NAME E73A", true);
            apply();
            apply();
            tick("NAME E73A", false);
            tick("NAME E73B", true);
            apply();
            Ui.AnsweringMessages(() => Ui.Find<Button>(f, "btRefresh").PerformClick());
            // Picker rows give the name, then the tick, so after refresh only E73B is still
            // ticked.
            Assert.Equal(new[] { "NAME E73A False", "NAME E73B True" }, Rows(f, "gvemployee", 2, 1));
            Assert.Equal(new[] { "E73B" }, Rows(f, "gvattendancesummary", 1));

            // Applied with nothing ticked: the saved filter goes too, and every employee is listed.
            tick("NAME E73B", false);
            apply();
            Assert.Equal(new[] { "E73A", "E73B" }, Rows(f, "gvattendancesummary", 1));
        }

        [Fact]
        public void UploadAddsTheNewRowsCellForCellAndReportsAnUnknownEmployee()
        {
            var menu = OpenMenu(75, "E75A", "E75B", "E75C");
            // E75A already has a day from 08:00 to 16:00, which the upload must not overwrite.
            module.NonQuery("insert into EmpDailyAttandance (EmpID, ADate, TimeIn, TimeOut, TDur, Stat, FStat, Flag, OTHour) select EmpID, '2024-04-02', '08:00', '16:00', 8, 'P', 'P', 1, 0 from EmpMast where ECode = 'E75A'");
            var day = new DateTime(2024, 4, 2);
            string book = Path.Combine(Path.GetTempPath(), "attendance75.xlsx");
            using (var wb = new XLWorkbook())
            {
                var ws = wb.AddWorksheet("Sheet1");
                // A header row, then code, date, in, out, overtime, status and final status. E75C
                // has no status, and X75Z is a code no employee has.
                var rows = new[]
                {
                    new object[] { "ECode", "Date", "In", "Out", "OT", "Stat", "FStat" },
                    new object[] { "E75A", day, "09:00", "17:00", 1, "P", "P" },
                    new object[] { "E75B", day, "09:00", "18:00", 2, "P", "P" },
                    new object[] { "E75C", day, "09:00", "17:00", 0, null, "H" },
                    new object[] { "X75Z", day, "09:00", "18:00", 2, "P", "P" },
                };
                for (int r = 0; r < rows.Length; r++)
                    for (int c = 0; c < 7; c++) if (rows[r][c] != null) ws.Cell(r + 1, c + 1).Value = rows[r][c];
                wb.SaveAs(book);
            }
            var f = Summary(menu, day);
            // Upload shows a file dialog modally; Mono's DialogForm keeps the FileDialog in its
            // owner field, and its file-name box and open button are filled and clicked through
            // reflection.
            InForm(() => Ui.Find<Button>(f, "btupattendance").PerformClick(), x => x.GetType().Name == "DialogForm", x =>
            {
                object dialog = x.GetType().GetField("owner", Hidden).GetValue(x);
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Hidden).GetValue(dialog)).Text = book;
                ((Button)typeof(FileDialog).GetField("openSaveButton", Hidden).GetValue(dialog)).PerformClick();
            });
            // The upload grid shows every sheet row as read, X75Z included, with columns 0, 5 and
            // 6 being code, status and final status.
            Assert.Equal(new[] { "E75A P P", "E75B P P", "E75C  H", "X75Z P P" }, Rows(f, "gvattendance", 0, 5, 6));

            var panel = Ui.Find<GroupBox>(f, "grattendance");
            var messages = Ui.AnsweringMessages(() =>
            {
                Ui.Find<Button>(f, "btUpdate").PerformClick();
                // The update has finished once the panel grattendance hides; the loop pumps
                // messages so its boxes are answered, and gives up after 30 seconds.
                for (var until = DateTime.Now.AddSeconds(30); panel.Visible && DateTime.Now < until;) Application.DoEvents();
            });
            Assert.Equal("Do you want to save data", messages[0]);
            // Exactly one message follows the confirmation, and it must name a FormatException;
            // that is how the unknown X75Z is reported.
            Assert.Contains("FormatException", messages.Skip(1).Single());
            // E75A keeps its seeded times and 8 hours. E75B is added at 9.00 hours for 09:00 to
            // 18:00 and E75C at 8.00 with a blank status, while X75Z is absent.
            Assert.Equal(new[] { "E75A 08:00 16:00 8.00 P P", "E75B 09:00 18:00 9.00 P P", "E75C 09:00 17:00 8.00  H" }, Rows(f, "gvattendancesummary", 1, 5, 6, 7, 8, 9));
            // Three rows for the day: the seeded one plus E75B and E75C.
            Assert.Equal(3, module.CountData("EmpDailyAttandance", "DTID", "where ADate = '2024-04-02'"));
        }
    }
}
