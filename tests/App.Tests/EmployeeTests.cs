/*
 * Tests the employee list and its edit dialog. OpenList seeds a branch, a division and employees
 * given as code:status:branch strings, then opens the list from the menu. Rows reads each row's
 * code, name and status. InDialog uses a timer to fill the modal frmEmployee and then closes it.
 * The tests cover the branch and status filters, the salary workbook, brackets in find, editing,
 * and adding with the blank-name check.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

namespace QUADANIA.Tests
{
    [Collection("app")]
    public class EmployeeTests
    {
        static frmEmployeeList OpenList(int brcode, params string[] employees)
        {
            Ui.LogInAsAdmin();
            module.branchcode = brcode;
            module.NonQuery("insert into BranchMaster (BranchCode, Name, mDay, Brcode) values ('E" + brcode + "', 'EMP " + brcode + "', 'E" + brcode + "', " + brcode + ")");
            module.NonQuery("insert into Division (DName) values ('STORE " + brcode + "')");
            foreach (string emp in employees)
            {
                string[] f = emp.Split(':'); // code:status:branch
                // max(DID) picks the division inserted just above, as the highest id, and every
                // employee gets a salary of 1500.
                module.NonQuery("insert into EmpMast (ECode, Name, DID, EmpStat, Brcode, Sal) select '" + f[0] + "', 'NAME " + f[0] + "', max(DID), '" + f[1] + "', " + f[2] + ", 1500 from Division");
            }
            var menu = Ui.ShowMenu();
            Ui.Choose(menu, "employeeToolStripMenuItem");
            return menu.MdiChildren.OfType<frmEmployeeList>().Single();
        }

        static string[] Rows(frmEmployeeList list)
        {
            // Cells 1, 2 and 4 are the code, the name and the status.
            return Ui.Find<DataGridView>(list, "gvempsummary").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + " " + r.Cells[2].Value + " " + r.Cells[4].Value).ToArray();
        }

        /// <summary>Runs open (which shows frmEmployee modally) and, once the dialog is up, fill on it.</summary>
        static System.Collections.Generic.List<string> InDialog(Action open, Action<frmEmployee> fill)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<frmEmployee>().FirstOrDefault(x => x.Visible);
                // The dialog is closed after fill, so open can return even when fill leaves it up.
                if (f != null) { timer.Stop(); fill(f); f.Close(); }
            };
            timer.Start();
            return Ui.AnsweringMessages(open);
        }

        [Fact]
        public void ListShowsTheBranchFiltersByStatusAndDownloadsSalary()
        {
            var list = OpenList(61, "E61A:ACTIVE:61", "E61B:RESIGNED:61", "E62C:ACTIVE:62");
            // E62C belongs to branch 62 and is left out, while both statuses show before any
            // filter is picked.
            Assert.Equal(new[] { "E61A NAME E61A ACTIVE", "E61B NAME E61B RESIGNED" }, Rows(list));

            Ui.Find<ComboBox>(list, "ddlempstat").SelectedItem = "RESIGNED";
            Assert.Equal(new[] { "E61B NAME E61B RESIGNED" }, Rows(list));

            string docs = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // The workbook lands in the user's documents folder, and files already there are
            // excluded so the new one can be found.
            var before = Directory.Exists(docs) ? Directory.GetFiles(docs, "*.xlsx") : new string[0];
            Ui.AnsweringMessages(() => Ui.Find<Button>(list, "btsal").PerformClick());
            string book = Directory.GetFiles(docs, "*.xlsx").Except(before).Single();
            using (var wb = new XLWorkbook(book))
            {
                // Takes every used cell as text, so the header and codes can be found anywhere on
                // the sheet.
                var cells = wb.Worksheet(1).CellsUsed().Select(c => c.GetString()).ToList();
                Assert.Contains("Salary", cells);
                Assert.Contains("E61A", cells);
                // Although the list shows only RESIGNED, the workbook holds E61A and not E61B.
                Assert.DoesNotContain("E61B", cells);
            }
        }

        [Fact]
        public void SearchTakesBracketsAsTyped()
        {
            var list = OpenList(64, "E64A:ACTIVE:64", "E6[4]B:ACTIVE:64");
            var find = Ui.Find<TextBox>(list, "txtfind1");
            // A bracket is matched as a literal character, not as a pattern.
            find.Text = "[";
            Assert.Equal(new[] { "E6[4]B NAME E6[4]B ACTIVE" }, Rows(list));
            find.Text = "6[4]";
            Assert.Equal(new[] { "E6[4]B NAME E6[4]B ACTIVE" }, Rows(list));
        }

        [Fact]
        public void EditChangesTheRowAndAddOpensEmptyRefusesNoNameThenSaves()
        {
            var list = OpenList(63, "E63A:ACTIVE:63");
            var grid = Ui.Find<DataGridView>(list, "gvempsummary");
            string name = null, code = null;
            // Double-clicking a row's code cell opens the dialog filled with that employee.
            InDialog(() => Ui.Invoke(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(1, 0)), f =>
            {
                name = Ui.Find<TextBox>(f, "txtname").Text;
                Ui.Find<TextBox>(f, "txtname").Text = "EDITED";
                Ui.Find<ComboBox>(f, "ddlempstat").SelectedItem = "TERMINATED";
                Ui.Find<Button>(f, "btupdate").PerformClick();
            });
            Assert.Equal("NAME E63A", name);
            Assert.Equal(new[] { "E63A EDITED TERMINATED" }, Rows(list));

            var messages = InDialog(() => Ui.Find<Button>(list, "btaddemp").PerformClick(), f =>
            {
                code = Ui.Find<TextBox>(f, "txtecode").Text;
                Ui.Find<TextBox>(f, "txtecode").Text = "E63N";
                Ui.Find<Button>(f, "btsave").PerformClick();
                Ui.Find<TextBox>(f, "txtname").Text = "NEW ONE";
                Ui.Find<Button>(f, "btsave").PerformClick();
            });
            // A new employee's code box starts empty.
            Assert.Equal("", code);
            // The first save, without a name, is refused after the confirm, and the second one
            // goes through.
            Assert.Equal(new[] { "Do you want to save data", "Employee Name can not be blank", "Do you want to save data", "Data saved successfully" }, messages);
            // The new employee appears in the list as ACTIVE.
            Assert.Equal(new[] { "E63A EDITED TERMINATED", "E63N NEW ONE ACTIVE" }, Rows(list));
            // Stored with the logged-in branch number, 63.
            Assert.Equal("63", module.GetData("EmpMast", "Brcode", "where ECode='E63N'"));
        }
    }
}
