/*
 * Drives the Employee Advance dialog through Ui.EmpAdvance, which opens it from the menu, runs a
 * test's actions on it and returns the text of every message box it answered. Each test logs in to
 * a branch number of its own through Branch, so its employees, advances and expense rows can be
 * picked out of the shared database. Advance seeds rows straight into AdvMast and ExpenseTran.
 * Grid rows are read inside the drive action, before the dialog closes, and checked afterwards.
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
    public class AdvanceTests
    {
        /// <summary>Logs in to a new branch brcode with employees V&lt;brcode&gt;A and V&lt;brcode&gt;B.</summary>
        static void Branch(int brcode)
        {
            // Branch code and mDay are set after LogInAsAdmin, which sets them to the main
            // branch's values.
            Ui.LogInAsAdmin();
            module.branchcode = brcode;
            module.BranchmDay = "V" + brcode;
            // For brcode 81 this writes branch V81 and employees V81A and V81B, named NAME V81A
            // and NAME V81B, which the employee combo and the expected rows use.
            module.NonQuery("insert into BranchMaster values ('V" + brcode + "','ADV','V" + brcode + "'," + brcode + ");"
                + "insert into EmpMast (ECode,Name,Brcode) values ('V" + brcode + "A','NAME V" + brcode + "A'," + brcode + "),('V" + brcode + "B','NAME V" + brcode + "B'," + brcode + ")");
        }

        /// <summary>An advance with its expense row, as SAVE writes them.</summary>
        static void Advance(string code, string ano, string day, int amt)
        {
            // Looks up EmpID by code, gives every seeded advance an instalment of 100 and a
            // balance equal to the amount, and leaves the remark empty, so its list row ends in a
            // space. The expense row is found again by ANo, so each voucher must be unique; it
            // takes account 6140 and the advance's date, employee and amount, and is linked by
            // ATID.
            module.NonQuery("insert into AdvMast (ADate,ANo,EmpID,AdvAmt,InsAmt,BalAmt,UCode) select '" + day + "','" + ano + "',EmpID," + amt + ",100," + amt + ",1 from EmpMast where ECode='" + code + "';"
                + "insert into ExpenseTran (ExpDt,Sman,acno,Amt,Ucode,ATID) select ADate,EmpID,6140,AdvAmt,1,ATID from AdvMast where ANo='" + ano + "'");
        }

        static string Scalar(string sql) => module.Query(sql).Rows[0][0].ToString();

        static DataGridView Grid(frmEmpAdvance f) => Ui.Find<DataGridView>(f, "gvExpense");

        /// <summary>The list: voucher, name, advance, instalment, balance, remark.</summary>
        static string[] Rows(frmEmpAdvance f) => Grid(f).Rows.Cast<DataGridViewRow>()
            .Select(r => string.Join(" ", new[] { 1, 3, 5, 6, 7, 8 }.Select(i => r.Cells[i].Value))).ToArray();

        [Fact]
        public void SaveAddsAdvancesForTheFirstEmployeeTwiceAndAnotherWithTheirExpenseRows()
        {
            string[] rows = null;
            Branch(81);
            var messages = Ui.EmpAdvance(f =>
            {
                Ui.Find<DateTimePicker>(f, "dtadvance").Value = new DateTime(2031, 3, 14);
                Ui.EnterAdvance(f, "V81A", "1500", "500");
                Ui.Find<Button>(f, "btremarksave").PerformClick();
                Ui.EnterAdvance(f, "V81A", "700", "100");
                Ui.Find<Button>(f, "btremarksave").PerformClick();
                Ui.EnterAdvance(f, "V81B", "800.5", "200");
                Ui.Find<Button>(f, "btremarksave").PerformClick();
                rows = Rows(f);
            });
            // Each successful save asks once for confirmation and shows nothing more.
            Assert.Equal(new[] { "Do you want to save data", "Do you want to save data", "Do you want to save data" }, messages);
            // Voucher numbers depend on advances already in the shared database, so the first is
            // read from the list: for example, ADV/17 cut after its four-character prefix gives
            // 17, and the next two saves must then be 18 and 19.
            int first = int.Parse(rows[0].Split(' ')[0].Substring(4));
            // Amounts show two decimals, so 800.5 becomes 800.50; the balance starts at the full
            // amount, and the remark R V81A set by EnterAdvance adds two words to each row.
            Assert.Equal(new[] { "ADV/" + first + " NAME V81A 1500.00 500.00 1500.00 R V81A", "ADV/" + (first + 1) + " NAME V81A 700.00 100.00 700.00 R V81A",
                "ADV/" + (first + 2) + " NAME V81B 800.50 200.00 800.50 R V81B" }, rows);
            // Joins on EmpID and keeps only branch 81's rows, ordered by ExpID, so the expense
            // rows come in saving order with the picked date, account 6140, the amount and the
            // remark.
            var expenses = module.Query("select ExpDt, ExpenseTran.acno, Amt, ExpenseTran.Remark, ECode from ExpenseTran, EmpMast where Sman = EmpID and EmpMast.Brcode = 81 order by ExpID").Rows.Cast<System.Data.DataRow>()
                .Select(r => ((DateTime)r[0]).ToString("yyyy-MM-dd") + " " + r[1] + " " + r[2] + " " + r[3] + " " + r[4]);
            Assert.Equal(new[] { "2031-03-14 6140 1500.00 R V81A V81A", "2031-03-14 6140 700.00 R V81A V81A", "2031-03-14 6140 800.50 R V81B V81B" }, expenses);
        }

        [Fact]
        public void UpdateChangesTheDoubleClickedAdvanceAndItsExpense()
        {
            Branch(82);
            Advance("V82A", "ADV/82001", "2031-04-01", 1000);
            string[] rows = null;
            Ui.EmpAdvance(f =>
            {
                // Double-clicking row 0 loads that advance into the entry fields, so the edit
                // button changes it instead of adding a new one.
                Ui.Invoke(Grid(f), "OnCellDoubleClick", new DataGridViewCellEventArgs(1, 0));
                Ui.Find<TextBox>(f, "txtamt").Text = "1200";
                Ui.Find<Button>(f, "btremarkedit").PerformClick();
                rows = Rows(f);
            });
            // The balance keeps the amount first given.
            Assert.Equal(new[] { "ADV/82001 NAME V82A 1200.00 100.00 1000.00 " }, rows);
            // The expense row is found by the advance's ATID and date, and its amount must follow
            // the new advance amount of 1200.
            Assert.Equal("1200.00", Scalar("select Amt from ExpenseTran where ExpDt='2031-04-01' and ATID=(select ATID from AdvMast where ANo='ADV/82001')"));
        }

        [Fact]
        public void DeleteKeyRemovesTheAdvanceUnderItAndItsExpense()
        {
            Branch(83);
            Advance("V83A", "ADV/83001", "2031-05-01", 300);
            Advance("V83B", "ADV/83002", "2031-05-02", 400);
            Advance("V83B", "ADV/83003", "2031-05-03", 500);
            string[] rows = null, after = null;
            var messages = Ui.EmpAdvance(f =>
            {
                var grid = Grid(f);
                grid.CurrentCell = grid.Rows[0].Cells[1];
                Ui.Invoke(grid, "OnCellClick", new DataGridViewCellEventArgs(1, 0));
                Ui.Invoke(grid, "OnKeyDown", new KeyEventArgs(Keys.Delete));
                Ui.Invoke(grid, "OnKeyUp", new KeyEventArgs(Keys.Delete));
                rows = Rows(f);
                // The last row is clicked, then the first is made current with the keyboard.
                Ui.Invoke(grid, "OnCellClick", new DataGridViewCellEventArgs(1, 1));
                grid.CurrentCell = grid.Rows[0].Cells[1];
                // Delete acts on the current row, so this must remove ADV/83002 and leave
                // ADV/83003, even though ADV/83003 was the row clicked.
                Ui.Invoke(grid, "OnKeyDown", new KeyEventArgs(Keys.Delete));
                Ui.Invoke(grid, "OnKeyUp", new KeyEventArgs(Keys.Delete));
                after = Rows(f);
            });
            Assert.Equal(new[] { "Do you want to delete data", "Do you want to delete data" }, messages);
            Assert.Equal(new[] { "ADV/83002 NAME V83B 400.00 100.00 400.00 ", "ADV/83003 NAME V83B 500.00 100.00 500.00 " }, rows);
            Assert.Equal(new[] { "ADV/83003 NAME V83B 500.00 100.00 500.00 " }, after);
            Assert.Equal("0", Scalar("select count(*) from AdvMast where ANo in ('ADV/83001','ADV/83002')"));
            // Only ADV/83003's 500 is left, so each deleted advance took its expense row with it.
            Assert.Equal("500.00", Scalar("select sum(Amt) from ExpenseTran where Sman in (select EmpID from EmpMast where Brcode=83)"));
        }

        [Fact]
        public void PickerSearchListsTheTickedEmployeeInTheRangeExportsItAndClearListsAll()
        {
            Branch(84);
            Advance("V84A", "ADV/84001", "2031-06-01", 100);
            Advance("V84A", "ADV/84002", "2031-06-20", 200);
            Advance("V84A", "ADV/84003", "2031-07-05", 300);
            Advance("V84B", "ADV/84004", "2031-06-10", 400);
            string[] found = null, all = null;
            string docs = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // Snapshot of the workbooks already in the documents folder, so the export's new file
            // can be found; the folder may not exist before the first export.
            var before = Directory.Exists(docs) ? Directory.GetFiles(docs, "*.xlsx") : new string[0];
            Ui.EmpAdvance(f =>
            {
                Ui.Find<Button>(f, "btnsetfilter").PerformClick();
                var picker = Ui.Find<DataGridView>(f, "gvemployee");
                // A lone [ must leave the picker empty rather than fail.
                Ui.Find<TextBox>(f, "txtemployee").Text = "[";
                Assert.Equal(0, picker.Rows.Count);
                Ui.Find<TextBox>(f, "txtemployee").Text = "";
                picker.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[2].Value == "NAME V84A").Cells[1].Value = true;
                // June 1 to 30 takes in ADV/84001 on its first day and ADV/84002, but not
                // ADV/84003 on July 5. ADV/84004 is in range but belongs to V84B, who is not
                // ticked.
                Ui.Find<DateTimePicker>(f, "dtfrom").Value = new DateTime(2031, 6, 1);
                Ui.Find<DateTimePicker>(f, "dtto").Value = new DateTime(2031, 6, 30);
                Ui.Find<Button>(f, "btsearch21").PerformClick();
                found = Rows(f);
                Ui.Find<Button>(f, "btexport").PerformClick();
                // Clear drops both the employee and the date filter, so all four of branch 84's
                // advances come back.
                Ui.Find<Button>(f, "btclear").PerformClick();
                all = Rows(f);
            });
            Assert.Equal(new[] { "ADV/84001 NAME V84A 100.00 100.00 100.00 ", "ADV/84002 NAME V84A 200.00 100.00 200.00 " }, found);
            Assert.Equal(4, all.Length);
            // Other runs on this machine may save books at the same time: take the one with this list.
            var sheet = Directory.GetFiles(docs, "*.xlsx").Except(before).Select(book =>
            {
                using (var wb = new XLWorkbook(book)) return wb.Worksheet(1).CellsUsed().Select(c => c.GetString()).ToList();
            }).Single(cells => cells.Contains("ADV/84001"));
            Assert.Contains("ADV/84002", sheet);
            Assert.DoesNotContain("ADV/84003", sheet);
        }

        [Fact]
        public void SaveRefusesABlankAmountInstalmentOrEmployee()
        {
            Branch(85);
            var messages = Ui.EmpAdvance(f =>
            {
                Ui.EnterAdvance(f, "V85A", "", "100");
                Ui.Find<Button>(f, "btremarksave").PerformClick();
                Ui.EnterAdvance(f, "V85A", "100", "");
                Ui.Find<Button>(f, "btremarksave").PerformClick();
                // After a save the next advance needs its employee chosen again.
                Ui.EnterAdvance(f, "V85B", "100", "50");
                Ui.Find<Button>(f, "btremarksave").PerformClick();
                // Only the amount is set here, so this save must fail for want of an employee.
                Ui.Find<TextBox>(f, "txtamt").Text = "200";
                Ui.Find<Button>(f, "btremarksave").PerformClick();
            });
            // Every save confirms first, then names the blank field it refuses; the third save
            // succeeds and shows only its confirmation.
            Assert.Equal(new[] { "Do you want to save data", "Amount can not be blank", "Do you want to save data", "Installment Amount can not be blank",
                "Do you want to save data", "Do you want to save data", "Employee Name / Code can not be blank" }, messages);
            // Only the third save wrote a row, and the refused save wrote none under EmpID 0.
            Assert.Equal("1", Scalar("select count(*) from AdvMast where EmpID in (select EmpID from EmpMast where Brcode=85)"));
            Assert.Equal("0", Scalar("select count(*) from AdvMast where EmpID=0"));
        }
    }
}
