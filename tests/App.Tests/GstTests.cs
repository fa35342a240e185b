/*
 * Checks the GST summary and the debit/credit note summary against one February 2029 data set.
 * Seed logs in and selects GS1 on every call, but it inserts the data only on its first call in
 * the process, guarded by a static flag. Open sets the date range and runs the search, and Rows
 * flattens a grid's DataTable into space-joined strings. Branch and customer filters, clearing and
 * Excel export are driven through the forms' buttons, and a third test checks that both menu items
 * are refused without the view right.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

namespace QUADANIA.Tests
{
    [Collection("app")]
    public class GstTests
    {
        static bool seeded;

        /// <summary>
        /// Logs in to branch GS1; once, for February 2029: a B2B sale at 5 % and 12 %, a B2C sale, a purchase,
        /// a credit note to the B2B customer and a debit note to a customer without GSTIN in GS1, and a
        /// purchase at 18 % in GS2.
        /// </summary>
        static void Seed()
        {
            Ui.LogInAsAdmin();
            module.BranchmDay = "GS1";
            // Inserting a second time would duplicate the rows and double every total asserted
            // below, so the flag is checked after logging in but before inserting.
            if (seeded) return;
            seeded = true;
            module.NonQuery("insert into BranchMaster values ('GS1','GST ONE','GS1',151),('GS2','GST TWO','GS2',152);"
                + "insert into AdminAcm (code,Name,SLCD,GSTIN,State) values (15001,'CUST 15B2B','CL','27AAAAA1501A1Z1','MAHARASHTRA'),(15002,'CUST 15B2C','CL','',''),(15009,'SUPP 15S','SL','27BBBBB1509B1Z9','GUJARAT');"
                + "insert into BranchSalepurchase1 (mDay,trntype,Vtyp,Vno,Vdt,Acno,PBillNo,RefBillNo,RefBillDt,CrDrType) values ('GS1','SB','SB',1,'2029-02-05',15001,'','',null,''),"
                + "('GS1','SB','SB',2,'2029-02-06',-1,'','',null,''),('GS1','PB','PB',3,'2029-02-07',15009,'P-151','',null,''),('GS2','PB','PB',6,'2029-02-08',15009,'P-152','',null,''),"
                + "('GS1','SR','CN',4,'2029-02-10',15001,'','SB1','2029-02-05','C'),('GS1','SR','CN',5,'2029-02-11',15002,'','SB2','2029-02-06','D');"
                + "insert into BranchSalePurchase2 (mDay,Vtype,Vno,Vdt,Acno,Itemc,NetAmt,GSTPer,TaxAmt) values ('GS1','SB',1,'2029-02-05',15001,1,100,5,5),('GS1','SB',1,'2029-02-05',15001,2,200,12,24),"
                + "('GS1','SB',2,'2029-02-06',-1,1,50,5,2.5),('GS1','PB',3,'2029-02-07',15009,2,400,12,48),('GS2','PB',6,'2029-02-08',15009,3,1000,18,180),"
                + "('GS1','CN',4,'2029-02-10',15001,1,40,5,2),('GS1','CN',5,'2029-02-11',15002,1,10,5,0.5)");
        }

        /// <summary>Opens a report from its REPORT menu item, for February 2029.</summary>
        static T Open<T>(string item) where T : Form
        {
            var f = Ui.Open<T>(item);
            Ui.Find<DateTimePicker>(f, "dtfrom").Value = new DateTime(2029, 2, 1);
            Ui.Find<DateTimePicker>(f, "dtto").Value = new DateTime(2029, 2, 28);
            Ui.Click(f, "btserach");
            return f;
        }

        /// <summary>Each row of the grid's table as its cells joined by spaces.</summary>
        static string[] Rows(Form f, string grid) => Ui.Table(f, grid).Rows.Cast<DataRow>()
            .Select(r => string.Join(" ", r.ItemArray.Select(c => c is decimal m ? m.ToString("0.##") : c.ToString()))).ToArray();

        /// <summary>
        /// Ticks AAdd on the one row whose Name cell equals name exactly. Single throws if there is
        /// no such row or more than one.
        /// </summary>
        static void Tick(Form f, string grid, string name) =>
            Ui.Find<DataGridView>(f, grid).Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Name"].Value == name).Cells["AAdd"].Value = true;

        [Fact]
        public void GstSummarySplitsB2BAndB2CBreaksUpByRateFiltersBranchesAndExports()
        {
            Seed();
            var f = Open<frmBranchGSTSummary>("gSTSummaryToolStripMenuItem");
            // B2B is sale 1 to the customer with a GSTIN: net 100 + 200 = 300, tax 5 + 24 = 29,
            // gross 329. B2C is sale 2 on account -1: 50 plus 2.5 tax = 52.5.
            Assert.Equal(new[] { "B2B 1 300 329 29", "B2C 1 50 52.5 2.5", "TOTAL 2 350 381.5 31.5" }, Rows(f, "gvsummary"));
            // CN4 (type C, GSTIN customer) is a B2B credit of 40 + 2. CN5 (type D, blank GSTIN) is
            // a B2C debit of 10 + 0.5. Categories with no notes still get a row of zeros.
            Assert.Equal(new[] { "Credit B2B 1 40 42 2", "Credit B2C 0 0 0 0", "Debit B2B 0 0 0 0", "Debit B2C 1 10 10.5 0.5", " TOTAL 2 50 52.5 2.5" }, Rows(f, "gvsummarycdn"));
            // Purchases and the breakup cover every branch until a branch filter is saved.
            Assert.Equal("TOTAL 2 1400 1628 228", Rows(f, "gvsummarypur")[2]);
            // Notes are not in the breakup. At 5 % the sales are 100 + 50 = 150 with 7.5 tax. At
            // 12 % the sales tax of 24 against the purchase tax of 48 gives -24. At 18 % only
            // GS2's purchase counts, giving -180. The total is 31.5 - 228 = -196.5.
            Assert.Equal(new[] { "TOTAL 350 31.5 1400 228 -196.5", "5.00 150 7.5 0 0 7.5", "12.00 200 24 400 48 -24", "18.00 0 0 1000 180 -180" }, Rows(f, "gvgstbrkup"));

            Ui.Click(f, "button1");
            Tick(f, "gvBranch", "GST ONE");
            Ui.Click(f, "btsearch2");
            // With only GST ONE ticked, GS2's purchase drops out, leaving PB3's 400 + 48 = 448.
            // The 18 % breakup row disappears, and the total difference becomes 31.5 - 48 = -16.5.
            Assert.Equal(new[] { "B2B 1 400 448 48", "B2C 0 0 0 0", "TOTAL 1 400 448 48" }, Rows(f, "gvsummarypur"));
            Assert.Equal(new[] { "TOTAL 350 31.5 400 48 -16.5", "5.00 150 7.5 0 0 7.5", "12.00 200 24 400 48 -24" }, Rows(f, "gvgstbrkup"));

            string docs = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // New export files are found by comparing Documents before and after the click. A
            // folder that does not exist yet gives an empty snapshot.
            var before = Directory.Exists(docs) ? Directory.GetFiles(docs, "*.xlsx") : new string[0];
            Ui.Click(f, "btexport");
            var sheets = Directory.GetFiles(docs, "Book-*.xlsx").Except(before).Select(p =>
            {
                using (var wb = new XLWorkbook(p)) return string.Join(" ", wb.Worksheet(1).CellsUsed().Select(c => c.GetString()));
            }).ToList();
            // The new workbooks' first sheets are expected to include the sales grid (381.5), the
            // filtered purchase grid (448), the notes grid and the breakup (-16.5).
            Assert.Contains(sheets, s => s.StartsWith("TransactionType") && s.Contains("381.5"));
            Assert.Contains(sheets, s => s.StartsWith("TransactionType") && s.Contains("448"));
            Assert.Contains(sheets, s => s.StartsWith("NoteType") && s.Contains("Credit"));
            Assert.Contains(sheets, s => s.StartsWith("GSTRate") && s.Contains("-16.5"));

            Ui.Click(f, "btclear");
            // Clearing the branch filter brings GS2's purchase back into the purchase total.
            Assert.Equal("TOTAL 2 1400 1628 228", Rows(f, "gvsummarypur")[2]);
            f.MdiParent.Close();
        }

        [Fact]
        public void DebitCreditSummaryListsTheBranchNotesFiltersByCustomerAndExports()
        {
            Seed();
            var f = Open<frmBranchDeditCreditGSTSummary>("debitCreditGSTSummaryToolStripMenuItem");
            // Dates print as dd/MM/yyyy. CN5's customer has no GSTIN or state, hence the empty
            // fields. The total row is 40 + 10 = 50 and 42 + 10.5 = 52.5.
            Assert.Equal(new[] { "10/02/2029 CN4 C 05/02/2029 SB1 27AAAAA1501A1Z1 MAHARASHTRA 40 5.00 42 GST ONE",
                "11/02/2029 CN5 D 06/02/2029 SB2   10 5.00 10.5 GST ONE", "      TOTAL 50  52.5 " }, Rows(f, "gvsalessummary"));

            Ui.Click(f, "button1");
            Tick(f, "gvAccount", "CUST 15B2B");
            Ui.Click(f, "btsearch2");
            // The second space-separated field is the voucher on data rows and is empty on the
            // total row, which starts with blank cells.
            Assert.Equal(new[] { "CN4", "" }, Rows(f, "gvsalessummary").Select(r => r.Split(' ')[1]));
            Ui.Click(f, "btclear");
            Assert.Equal(3, Rows(f, "gvsalessummary").Length);
            string docs = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            var before = Directory.Exists(docs) ? Directory.GetFiles(docs, "*.xlsx") : new string[0];
            Ui.AnsweringMessages(() => Ui.Find<Button>(f, "btexport").PerformClick());
            Assert.Contains(Directory.GetFiles(docs, "DRCRSUMMARY*.xlsx").Except(before), p =>
            {
                using (var wb = new XLWorkbook(p)) return wb.Worksheet("DRCRSUMMARY").CellsUsed().Any(c => c.GetString() == "CN5");
            });
            f.MdiParent.Close();
        }

        [Fact]
        public void BothSummariesNeedTheViewRight()
        {
            Seed();
            // Each press under user 99 is expected to show one refusal. The user code is then
            // reset to 1 for the other tests that share the module state.
            module.Usercode = 99;
            var menu = Ui.ShowMenu();
            Assert.Equal(new[] { "UNAUTHORIZED ACCESS !!", "UNAUTHORIZED ACCESS !!" }, Ui.AnsweringMessages(() =>
            {
                Ui.Press(menu, "gSTSummaryToolStripMenuItem");
                Ui.Press(menu, "debitCreditGSTSummaryToolStripMenuItem");
            }));
            module.Usercode = 1;
            menu.Close();
        }
    }
}
