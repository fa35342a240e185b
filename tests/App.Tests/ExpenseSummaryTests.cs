/*
 * Drives the monthly branch expense summary from start to finish. Seed rows for two branches go
 * straight into the database, and one salary advance is saved through the advance form. The
 * report's table is then checked for its column names and its rows. The "app" collection keeps
 * this test from running in parallel with the other tests that share the module's logged-in state.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace QUADANIA.Tests
{
    [Collection("app")]
    public class ExpenseSummaryTests
    {
        [Fact]
        public void MonthlySummaryShowsTheBranchExpensesByAccountAndMonth()
        {
            Ui.LogInAsAdmin();
            // Branch 181 is the logged-in branch. The branch 182 rows (the 999 expense and
            // employee E19A's 888 advance) are there to show that they are left out.
            module.branchcode = 181;
            module.BranchmDay = "E18";
            module.NonQuery("insert into BranchMaster values ('E18','EXP ONE','E18',181),('E19','EXP TWO','E19',182);"
                + "insert into EmpMast (ECode,Name,Brcode) values ('E18A','NAME E18A',181),('E19A','NAME E19A',182);"
                + "insert into AdminAcm (code,Name,SLCD) values (6140,'SALARY ADVANCE','EX'),(18001,'RENT 18','EX');"
                + "insert into ExpenseTran (ExpDt,acno,Amt,Ucode,Brcode) values ('2032-03-05',18001,1000,1,181),('2032-03-20',18001,250.5,1,181),"
                + "('2032-04-02',18001,300,1,181),('2032-04-03',18001,999,1,182),('2032-05-01',18001,77,1,181);"
                + "insert into ExpenseTran (ExpDt,Sman,acno,Amt,Ucode) select '2032-04-04',EmpID,6140,888,1 from EmpMast where ECode='E19A'");
            // An advance of this branch's employee, saved the user's way: it carries no branch of its own.
            Assert.Equal(new[] { "Do you want to save data" }, Ui.EmpAdvance(f =>
            {
                Ui.Find<DateTimePicker>(f, "dtadvance").Value = new DateTime(2032, 4, 10);
                Ui.EnterAdvance(f, "E18A", "1500", "500");
                Ui.Find<Button>(f, "btremarksave").PerformClick();
            }));

            var form = Ui.Open<frmBranchExpenseSummaryMonthly>("branchMonthlyExpenseSummaryToolStripMenuItem");
            Ui.Find<DateTimePicker>(form, "dtfrom").Value = new DateTime(2032, 3, 1);
            Ui.Find<DateTimePicker>(form, "dtto").Value = new DateTime(2032, 4, 30);
            Ui.Click(form, "btserach");
            var table = Ui.Table(form, "gvsalessummary");
            Assert.Equal(new[] { "Code", "Name", "Mar-2032", "Apr-2032", "Total" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            // The rent row is March 1000 + 250.5 = 1250.5, April 300, total 1550.5, because branch
            // 182's 999 and May's 77 fall outside. The advance row holds only the 1500 saved
            // above. Decimals are printed with "0.##", so 300.00 reads as 300.
            Assert.Equal(new[] { "18001 RENT 18 1250.5 300 1550.5", "6140 SALARY ADVANCE 0 1500 1500" },
                table.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray.Select(v => v is decimal m ? m.ToString("0.##") : v.ToString()))));
            form.MdiParent.Close();
        }
    }
}
