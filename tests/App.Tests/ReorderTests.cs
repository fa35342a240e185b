/*
 * Runs the reorder screens end to end on a branch each test creates. Seeded stock and sales make
 * the reorder screen suggest quantities, and one edited quantity is saved. The register then lists
 * the saved order and, on a double-click, its lines. The supplier order schedule dialog is driven
 * from a form timer while the menu command that opened it is still running, and a second opening
 * reads back what the first one saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

namespace QUADANIA.Tests
{
    [Collection("app")]
    public class ReorderTests
    {
        /// <summary>Logs in on a branch of its own and shows Menu.</summary>
        static Menu OpenMenu(string mday, int brcode)
        {
            Ui.LogInAsAdmin();
            module.BranchmDay = mday;
            module.branchcode = brcode;
            module.NonQuery("insert into BranchMaster values ('" + mday + "','REORDER','" + mday + "'," + brcode + ")");
            return Ui.ShowMenu();
        }

        /// <summary>
        /// Hidden rows are skipped. Each visible row becomes its cells' formatted values joined by
        /// '|': code 20001, its name, stock 2, sales 10 and reorder 8 give 20001|ITEM R20A|2|10|8.
        /// </summary>
        static string[] Rows(DataGridView g) => g.Rows.Cast<DataGridViewRow>().Where(r => r.Visible)
            .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue))).ToArray();

        static void Search(Form f, DateTime from, DateTime to)
        {
            Ui.Find<DateTimePicker>(f, "dtfrom").Value = from;
            Ui.Find<DateTimePicker>(f, "dtto").Value = to;
            Ui.Find<Button>(f, "btserach").PerformClick();
        }

        [Fact]
        public void ReorderSendsTheLowStockItemsAndTheRegisterListsTheOrderWithItsLines()
        {
            var menu = OpenMenu("R20", 201);
            // Closing stock is 2, 0 and 50. March SB sales are 6 + 4 = 10 for 20001, 3 for 20002
            // and 5 for 20003. The expected figures leave out the April sale of 9 and the PB row
            // of 7.
            module.NonQuery("insert into BranchItem (mDay,code,Barcode,name,Clqty) values ('R20',20001,20001,'ITEM R20A',2),('R20',20002,20002,'ITEM R20B',0),('R20',20003,20003,'ITEM R20C',50);"
                + "insert into BranchSalePurchase2 (mDay,Vtype,Vno,Vdt,Acno,Itemc,Qty) values ('R20','SB',1,'2037-03-05',-1,20001,6),('R20','SB',2,'2037-03-20',-1,20001,4),"
                + "('R20','SB',2,'2037-03-20',-1,20002,3),('R20','SB',2,'2037-03-20',-1,20003,5),('R20','SB',3,'2037-04-02',-1,20002,9),('R20','PB',1,'2037-03-06',-1,20002,7)");
            Assert.Empty(Ui.Choose(menu, "reOrderAMSToolStripMenuItem"));
            var f = menu.MdiChildren.OfType<frmBranchSalesReorder>().Single();
            Search(f, new DateTime(2037, 3, 1), new DateTime(2037, 3, 31));
            var g = Ui.Find<DataGridView>(f, "gvCustSummary");
            // The last cell is sales minus stock: 10 - 2 = 8 and 3 - 0 = 3. Item 20003, with 50 in
            // stock against 5 sold, is not listed.
            Assert.Equal(new[] { "20001|ITEM R20A|2|10|8", "20002|ITEM R20B|0|3|3" }, Rows(g));
            // The first row's 8 is lowered to 5, so the register detail can show that the edited
            // figure was saved rather than the computed one.
            g.Rows[0].Cells[4].Value = 5;
            Assert.Equal(new[] { "Do you want to save data", "Data saved successfully" }, Ui.AnsweringMessages(() => Ui.Find<Button>(f, "btsave").PerformClick()));

            Assert.Empty(Ui.Choose(menu, "reOrderRegisterToolStripMenuItem"));
            var r = menu.MdiChildren.OfType<frmBranchRORegister>().Single();
            Search(r, DateTime.Today, DateTime.Today);
            var orders = Ui.Find<DataGridView>(r, "gvCustSummary");
            string rono = module.QueryAMS01("select max(RONo) from BranchROTran where mDay='R20'").Rows[0][0].ToString();
            // The order has two lines, and 8 is the edited 5 plus the untouched 3.
            Assert.Equal(new[] { rono + "|" + DateTime.Today.ToString("dd/MM/yyyy") + "|2|8" }, Rows(orders));
            Ui.Invoke(orders, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, 0));
            Assert.Equal(new[] { "20001|ITEM R20A|2|10|5", "20002|ITEM R20B|0|3|3" }, Rows(Ui.Find<DataGridView>(r, "gvDetail")));
            menu.Close();
        }

        /// <summary>Opens Supplier Order Schedule from the menu, runs drive on the dialog's row for the supplier, closes it; returns the message texts.</summary>
        static List<string> Schedule(Menu menu, int acno, Action<frmSupplierOrderSchdelue, DataGridViewRow> drive)
        {
            ExceptionDispatchInfo error = null;
            // A Windows Forms timer ticks on the UI thread, so it can reach the dialog while
            // Ui.Choose is still running the menu command.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<frmSupplierOrderSchdelue>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                // The timer is stopped before drive runs, so a later tick cannot drive the same
                // dialog again while drive's message boxes pump messages.
                timer.Stop();
                // Single throws unless exactly one row has the supplier's code in cell 0. Any
                // exception is captured, and the dialog is closed either way so that Ui.Choose can
                // return.
                try { drive(f, Ui.Find<DataGridView>(f, "gvCustSummary").Rows.Cast<DataGridViewRow>().Single(x => (int)x.Cells[0].Value == acno)); }
                catch (Exception x) { error = ExceptionDispatchInfo.Capture(x); }
                finally { f.Close(); }
            };
            timer.Start();
            var messages = Ui.Choose(menu, "supplierOrderScheduleToolStripMenuItem");
            timer.Dispose();
            // The exception is rethrown only after the menu command returns, so a failed assertion
            // inside drive fails the test with its original stack trace.
            error?.Throw();
            return messages;
        }

        [Fact]
        public void SupplierScheduleKeepsTheBranchsOrderDays()
        {
            var menu = OpenMenu("R21", 202);
            module.NonQuery("insert into AdminAcm (code,Name,SLCD) values (20901,'SUPP R21','SL'),(20902,'CUST R21','CL')");
            Assert.Equal(new[] { "Do you want to save data", "Data saved successfully" }, Schedule(menu, 20901, (f, row) =>
            {
                // Only the SL account may be listed; CL account 20902 must not be in the grid.
                Assert.DoesNotContain(Ui.Find<DataGridView>(f, "gvCustSummary").Rows.Cast<DataGridViewRow>(), x => (int)x.Cells[0].Value == 20902);
                row.Cells[2].Value = true;
                row.Cells[5].Value = true;
                Ui.Find<Button>(f, "btsave").PerformClick();
            }));
            string[] shown = null;
            Schedule(menu, 20901, (f, row) => shown = Rows(row.DataGridView).Where(x => x.StartsWith("20901|")).ToArray());
            // Cells 2 and 5 were ticked, so the reopened dialog shows True in exactly those two
            // places.
            Assert.Equal(new[] { "20901|SUPP R21|True|False|False|True|False|False|False" }, shown);
            menu.Close();
        }
    }
}
