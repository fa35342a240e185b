/*
 * Tests the supplier and customer monthly outstanding summaries and the history popups opened from
 * them. Seed inserts bills, open balances, payments, a receipt and points once per process, and it
 * logs in to OS1 on every call. Popup starts a 50 ms timer and then invokes the grid's
 * double-click handler for the first row. When the popup appears, the timer reads its heading and
 * grids and closes it, and any exception caught in the tick is rethrown afterwards.
 */
using System;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

namespace QUADANIA.Tests
{
    [Collection("app")]
    public class OutstandingTests
    {
        static bool seeded;

        /// <summary>
        /// Logs in to branch OS1; once: supplier 17001 owes on two purchase bills (Jan and Mar 2025, one
        /// more paid off), was paid twice and billed today; customer 17002 owes on a sale bill, paid a
        /// receipt and earned points; branch OS2 holds another supplier bill.
        /// </summary>
        static void Seed()
        {
            Ui.LogInAsAdmin();
            module.BranchmDay = "OS1";
            if (seeded) return;
            seeded = true;
            // Balances come from BranchBillost, not from the bill amounts. 400 of PB1's 500 and
            // all of PB2's 300 remain, PB3 is at 0, and PB4 is dated today through getdate.
            module.NonQuery("insert into BranchMaster values ('OS1','OS ONE','OS1',171),('OS2','OS TWO','OS2',172);"
                + "insert into AdminAcm (code,Name,SLCD) values (17001,'SUPP 17A','SL'),(17002,'CUST 17B','CL');"
                + "insert into BranchSalepurchase1 (mDay,trntype,Vtyp,Vno,Vdt,Acno,Amt) values ('OS1','PB','PB',1,'2025-01-10',17001,500),('OS1','PB','PB',2,'2025-03-05',17001,300),"
                + "('OS1','PB','PB',3,'2025-03-06',17001,90),('OS1','PB','PB',4,cast(getdate() as date),17001,75),('OS1','SB','SB',5,'2025-02-01',17002,60);"
                + "insert into BranchBillost (mDay,Vtype,Vno,Vdt,Acno,Osamt) values ('OS1','PB',1,'2025-01-10',17001,400),('OS1','PB',2,'2025-03-05',17001,300),"
                + "('OS1','PB',3,'2025-03-06',17001,0),('OS2','PB',9,'2025-04-01',17001,50),('OS1','SB',5,'2025-02-01',17002,60);"
                + "insert into BranchRcptPymt (mDay,vtype,vno,vdt,acno,amt,mode) values ('OS1','PT',11,'2025-01-20',17001,100,'C'),('OS1','PT',12,'2025-03-06',17001,90,'Q'),"
                + "('OS1','RT',13,'2025-02-03',17002,25,'C');"
                + "insert into RoyaltiTrn values (17002,'2025-02-01',5,'SB',60,6)");
        }

        /// <summary>Opens a REPORT menu item and returns its grid.</summary>
        static DataGridView Open<T>(string item) where T : Form
        {
            return Ui.Find<DataGridView>(Ui.Open<T>(item), "gvCustSummary");
        }

        /// <summary>
        /// Rows hidden by the search box are skipped, and each cell's formatted value is joined
        /// with |.
        /// </summary>
        static string[] Rows(DataGridView g) => g.Rows.Cast<DataGridViewRow>().Where(r => r.Visible)
            .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue))).ToArray();

        /// <summary>Double-clicks a summary cell and reads the popup it shows modally: its heading, then its grids' rows.</summary>
        static string[] Popup<T>(DataGridView summary, int col, params string[] grids) where T : Form
        {
            string[] seen = null;
            ExceptionDispatchInfo error = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                timer.Stop();
                // An exception cannot reach the test from inside a timer tick, so it is captured
                // here and rethrown by the caller with its original stack.
                try { seen = new[] { Ui.Find<Label>(f, "lblhead").Text }.Concat(grids.SelectMany(g => Rows(Ui.Find<DataGridView>(f, g)))).ToArray(); }
                catch (Exception x) { error = ExceptionDispatchInfo.Capture(x); }
                finally { f.Close(); }
            };
            timer.Start();
            Ui.Invoke(summary, "OnCellDoubleClick", new DataGridViewCellEventArgs(col, 0));
            timer.Dispose();
            error?.Throw();
            return seen;
        }

        [Fact]
        public void SupplierSummaryShowsTheBranchOutstandingByMonthWithTotalSearchesAndRefusesExportWithoutPrintRight()
        {
            Seed();
            var g = Open<frmBranchMonthlySuppOS>("branchMonthlyOSSummaryOFSupplierToolStripMenuItem");
            Assert.Equal(new[] { "CODE", "NAME", "Jan-2025", "Mar-2025", "TOTAL", "TODAY BILLING" }, g.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            // Only months with a balance become columns: January 400 and March 300 (PB3 adds 0),
            // total 700. OS2's April bill is not counted, and TODAY BILLING is PB4's 75.
            Assert.Equal(new[] { "17001|SUPP 17A|400.00|300.00|700.00|75.00" }, Rows(g));
            Ui.Find<TextBox>(g.FindForm(), "txtfind1").Text = "CUST";
            Assert.Empty(Rows(g));
            // Without the print right, user 999's export is refused with one message.
            module.Usercode = 999;
            Assert.Equal(new[] { "UNAUTHORIZED ACCESS !!" }, Ui.AnsweringMessages(() => Ui.Find<Button>(g.FindForm(), "btexport").PerformClick()));
            module.Usercode = 1;
            g.FindForm().MdiParent.Close();
        }

        [Fact]
        public void EachSummaryNeedsItsOwnViewRight()
        {
            Seed();
            // User 9117 gets the view flag only for the customer summary's form group.
            module.NonQuery("insert into UserGAuth (Ucode,FGCode,VFlag) select 9117, FGcode, 1 from FormGroup where FGDesc='frmBranchMonthlyCustOS'");
            var menu = Ui.ShowMenu();
            module.Usercode = 9117;
            Assert.Equal(new[] { "UNAUTHORIZED ACCESS !!" }, Ui.AnsweringMessages(() =>
            {
                Ui.Press(menu, "branchMonthlyOSSummaryOFCustomerToolStripMenuItem");
                Ui.Press(menu, "branchMonthlyOSSummaryOFSupplierToolStripMenuItem");
            }));
            module.Usercode = 1;
            // One child opened, the customer summary. OfType<frmBranchMonthlySuppOS> finds it
            // because frmBranchMonthlyCustOS derives from the supplier form.
            Assert.Equal(new[] { typeof(frmBranchMonthlyCustOS) }, menu.MdiChildren.OfType<frmBranchMonthlySuppOS>().Select(f => f.GetType()));
            menu.Close();
        }

        [Fact]
        public void SupplierRowOpensItsUnpaidBillsAndLastPayments()
        {
            Seed();
            var g = Open<frmBranchMonthlySuppOS>("branchMonthlyOSSummaryOFSupplierToolStripMenuItem");
            // Index 3 is the Mar-2025 cell of the single supplier row.
            string[] seen = Popup<frmBranchOSHistory>(g, 3, "gvInvoice", "gvPayment");
            g.FindForm().MdiParent.Close();
            Assert.Equal("SUPPLIER NAME :SUPP 17A TODAY BILLING AMOUNT :75.00", seen[0]);
            // Bill rows show the bill amount and then the open balance, and the date pattern
            // allows a time part. PB3 at 0 and the OS2 bill are absent, which leaves five lines.
            Assert.Matches(@"^PB1\|10/01/2025.*\|OS ONE\|500\.00\|400\.00\|\d+$", seen[1]);
            Assert.Matches(@"^PB2\|05/03/2025.*\|OS ONE\|300\.00\|300\.00\|\d+$", seen[2]);
            // Payments come newest first. Mode Q shows as CHEQUE and C as CASH.
            Assert.Matches(@"^12\|06/03/2025.*\|OS ONE\|90\.00\|CHEQUE$", seen[3]);
            Assert.Matches(@"^11\|20/01/2025.*\|OS ONE\|100\.00\|CASH$", seen[4]);
            Assert.Equal(5, seen.Length);
        }

        [Fact]
        public void CustomerRowOpensItsReceiptsAndItsNameItsPoints()
        {
            Seed();
            var g = Open<frmBranchMonthlyCustOS>("branchMonthlyOSSummaryOFCustomerToolStripMenuItem");
            // Sale 5's open 60 shows twice even after the 25 receipt, because its balance row
            // holds 60. Nothing was billed to 17002 today.
            Assert.Equal(new[] { "17002|CUST 17B|60.00|60.00|0.00" }, Rows(g));
            string[] os = Popup<frmBranchOSHistory>(g, 2, "gvInvoice", "gvPayment");
            // Column 1, the name cell, opens the points history instead of the outstanding
            // history.
            string[] points = Popup<frmPointHistory>(g, 1, "gvHisory");
            g.FindForm().MdiParent.Close();
            Assert.Equal("CUSTOMER NAME :CUST 17B TODAY BILLING AMOUNT :0.00", os[0]);
            Assert.Matches(@"^SB5\|01/02/2025.*\|OS ONE\|60\.00\|60\.00\|\d+$", os[1]);
            Assert.Matches(@"^13\|03/02/2025.*\|OS ONE\|25\.00\|CASH$", os[2]);
            Assert.Equal("CUSTOMER NAME :CUST 17B", points[0]);
            Assert.Matches(@"^01/02/2025.*\|5\|SB\|60\.00\|6\.00$", points[1]);
        }
    }
}
