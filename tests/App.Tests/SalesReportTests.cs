/*
 * Checks the branch sales reports against one shared data set. Seed logs in to branch SR1 and,
 * once per test process, inserts two branches, targets, accounts, items and three months of sale
 * and purchase rows dated relative to today. Each test opens a report from its menu item and
 * compares chosen columns of the grid's DataTable, or of the history form it spawns, as
 * space-joined strings. The last test shows that filter ticks survive closing and reopening a
 * screen until a search with nothing ticked, or the clear button, drops them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

namespace QUADANIA.Tests
{
    [Collection("app")]
    public class SalesReportTests
    {
        /// <summary>
        /// M0 is the first day of the month two months back, and M1 and M2 are the first days of
        /// the next two months. The seeded rows therefore fill three month columns that end with
        /// the current month.
        /// </summary>
        static readonly DateTime M0 = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-2), M1 = M0.AddMonths(1), M2 = M0.AddMonths(2);
        /// <summary>
        /// Static, so the inserts run once however many tests call Seed. The login and branch day
        /// are still reset on every call, because a test may change them.
        /// </summary>
        static bool seeded;

        /// <summary>Logs in to branch SR1; once, sales of SR1 and SR2 in the last three months.</summary>
        static void Seed()
        {
            Ui.LogInAsAdmin();
            module.BranchmDay = "SR1";
            if (seeded) return;
            seeded = true;
            // a and b fall in M0, c in M1 and d in M2.
            string a = D(M0), b = D(M0.AddDays(2)), c = D(M1), d = D(M2);
            // Going by the expected values below, trend figures come from BranchSalepurchase1
            // amounts, daily summary figures from AdminSalePurchase2 NetAmt plus TaxAmt, and
            // quantities from BranchSalePurchase2.
            module.NonQuery("insert into BranchMaster values ('SR1','SALES ONE','SR1',131),('SR2','SALES TWO','SR2',132);"
                + "insert into BranchTarget values ('SR1',1000),('SR2',5000);"
                + "insert into AdminAcm (code,Name,SLCD) values (13001,'CUST 13A','CL'),(13002,'CUST 13B','CL'),(13009,'SUPP 13S','SL');"
                + "insert into Company values (1301,'COMP 13X'),(1302,'COMP 13Y');"
                + "insert into AdminMaster values (1311,'CAT 13P','IC'),(1312,'CAT 13Q','IC');"
                + "insert into AdminItem (code,Barcode,Name,Pack,PRate,ChainUnit,ItemCat,compcode) values (13101,13101,'ITEM 13ONE','10 TAB',8,5,1311,1301),(13102,13102,'ITEM 13TWO','1 BTL',20,1,1312,1302);"
                + "insert into BranchItem (mDay,code,Barcode,name,ItemCat,compcode,Mrp,Costrate,IGST,Clqty) values ('SR1',13101,13101,'ITEM 13ONE',1311,1301,12,8,5,10),('SR1',13102,13102,'ITEM 13TWO',1312,1302,30,20,12,4),('SR2',13101,13101,'ITEM 13ONE',1311,1301,12,8,5,1);"
                + "insert into BranchSalepurchase1 (mDay,trntype,Vtyp,Vno,Vdt,Acno,Amt) values ('SR1','SB','SB',1," + a + ",13001,1000.40),('SR1','SB','SB',2," + c + ",13001,2000),"
                + "('SR1','SB','SB',3," + d + ",13002,3000),('SR1','SR','SR',4," + d + ",13001,99),('SR2','SB','SB',5," + c + ",-1,500);"
                + "insert into BranchSalePurchase2 (mDay,Vtype,Vno,Vdt,Acno,Itemc,Qty,mrp,NetAmt,TaxAmt) values ('SR1','SB',1," + a + ",13001,13101,2,12,20,1),"
                + "('SR1','SB',3," + d + ",13001,13101,3,12,30,1.5),('SR1','SB',2," + c + ",13001,13102,1,30,25,3),('SR2','SB',5," + c + ",13001,13101,7,12,70,3);"
                + "insert into BranchFIFO (mDay,Vtype,Vdt,Pbillno,Acno,Itemc,TQty,BQty,mrp,PRate,Cost) values ('SR1','PB'," + a + ",'P-131',13009,13101,12,10,12,8,8);"
                + "insert into AdminSalePurchase2 (mDay,Vtype,Vno,Vdt,Acno,Itemc,NetAmt,TaxAmt) values ('SR1','SB',1," + a + ",13001,13101,100,5),('SR1','SB',6," + b + ",13001,13102,200,0),"
                + "('SR1','SB',2," + c + ",13001,13101,400,0),('SR1','PB',7," + a + ",13009,13101,1000,0),('SR2','SB',5," + a + ",-1,13101,9999,0)");
        }

        static string D(DateTime d) => "'" + d.ToString("yyyy-MM-dd") + "'";
        /// <summary>
        /// Gives the MMM-yyyy form the reports use to name their month columns.
        /// </summary>
        static string Mon(DateTime d) => d.ToString("MMM-yyyy");

        /// <summary>The cells of each row, the given columns only.</summary>
        static string[] Rows(DataTable t, params string[] cols) =>
            t.Rows.Cast<DataRow>().Select(r => string.Join(" ", cols.Select(c => r[c] is decimal m ? m.ToString("0.##") : r[c].ToString()))).ToArray();

        /// <summary>
        /// Ticks the AAdd cell of the single filter-grid row whose Name matches. Single throws if
        /// no row or several rows match.
        /// </summary>
        static void Tick(Form f, string grid, string name) =>
            Ui.Find<DataGridView>(f, grid).Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Name"].Value == name).Cells["AAdd"].Value = true;

        [Fact]
        public void SalesTrendShowsMonthlySalesTargetActPercentAndExports()
        {
            Seed();
            var f = Ui.Open<frmBrSalesTrend>("branchSalesTrendToolStripMenuItem");
            Ui.Find<DateTimePicker>(f, "dtfrom").Value = M0;
            Ui.Click(f, "btserach");
            var cols = new[] { "Name", "Code", "TARGET", "ACTUAL", "ActPer", "AvgSale", Mon(M0), Mon(M1), Mon(M2), "Total" };
            Assert.Equal(cols, Ui.Table(f, "gvsalessummary").Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            // SR1's target of 1000 a month over three months is 3000. Actual is 1000 + 2000 + 3000
            // = 6000: the 1000.40 bill shows as 1000 and the 99 SR row is left out. ActPer is 6000
            // / 3000 x 100 = 200, and AvgSale is 6000 / 3 = 2000. The double space comes from the
            // TOTAL row's empty Code.
            Assert.Equal(new[] { "TOTAL  3000 6000 200 2000 1000 2000 3000 6000", "SALES ONE SR1 3000 6000 200 2000 1000 2000 3000 6000" }, Rows(Ui.Table(f, "gvsalessummary"), cols));

            string docs = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // Files that existed before the export are excluded, so an older Book-*.xlsx cannot
            // pass the check.
            var before = Directory.Exists(docs) ? Directory.GetFiles(docs, "*.xlsx") : new string[0];
            Ui.Click(f, "btexport");
            Assert.Contains(Directory.GetFiles(docs, "Book-*.xlsx").Except(before), p =>
            {
                // CellsUsed skips the TOTAL row's empty Code cell, so the workbook text has one
                // space where the grid text has two.
                using (var wb = new XLWorkbook(p))
                    return string.Join(" ", wb.Worksheet(1).CellsUsed().Select(c => c.GetString())) == string.Join(" ", cols) + " TOTAL 3000 6000 200 2000 1000 2000 3000 6000 SALES ONE SR1 3000 6000 200 2000 1000 2000 3000 6000";
            });

            // A range without sales: only the total row, all zero.
            Ui.Find<DateTimePicker>(f, "dtfrom").Value = new DateTime(2001, 1, 1);
            Ui.Find<DateTimePicker>(f, "dtto").Value = new DateTime(2001, 2, 28);
            Ui.Click(f, "btserach");
            // With no branch rows, every figure in the total row is 0, target included.
            Assert.Equal(new[] { "TOTAL  0 0 0 0 0 0 0" }, Rows(Ui.Table(f, "gvsalessummary"), "Name", "Code", "TARGET", "ACTUAL", "ActPer", "AvgSale", "Jan-2001", "Feb-2001", "Total"));
            f.MdiParent.Close();
        }

        [Fact]
        public void SalePurchaseSummaryShowsDailyWeeklyAndMonthlySums()
        {
            Seed();
            var f = Ui.Open<frmBrSalePurSummary>("branchSalePurchaseSummaryToolStripMenuItem");
            Ui.Find<DateTimePicker>(f, "dtfrom").Value = M0;
            Ui.Click(f, "btserach");
            Func<DateTime, string> day = x => x.ToString("dd/MM/yyyy");
            // Daily sales are NetAmt plus TaxAmt of SR1's SB rows: 100 + 5 = 105 on M0, 200 two
            // days later and 400 on M1, for a total of 705. SR2's 9999 is excluded. The 33.33
            // target matches the monthly 1000 divided by 30.
            Assert.Equal(new[] { "SALES ONE 33.33 105 200 400 705" }, Rows(Ui.Table(f, "gvsalessummary"), "Name", "TARGET", day(M0), day(M0.AddDays(2)), day(M1), "Total"));
            // The PB row of 1000 on M0 is the only purchase, so M1 shows 0.
            Assert.Equal(new[] { "SALES ONE 1000 0 1000" }, Rows(Ui.Table(f, "gvpurchasesummary"), "Name", day(M0), day(M1), "Total"));

            Ui.Click(f, "btweeklysumm");
            // Weeks start at M0 and step by seven days. For a 31-day month, (31 / 7) x 7 = 28, so
            // the M1 sale falls in the week that starts on M0 + 28 days, while 105 + 200 = 305
            // share the first week. The 233.33 target matches 1000 / 30 x 7.
            Assert.Equal(new[] { "SALES ONE 233.33 305 400 705" }, Rows(Ui.Table(f, "gvsalewkmonsummary"), "Name", "TARGET", day(M0), day(M0.AddDays((M1 - M0).Days / 7 * 7)), "Total"));
            Assert.Equal(new[] { "1000 1000" }, Rows(Ui.Table(f, "gvpurwkmonsummary"), day(M0), "Total"));

            Ui.Click(f, "btmonsummary");
            // The monthly view uses the plain target of 1000, with 305 in M0, 400 in M1 and
            // nothing in M2.
            Assert.Equal(new[] { "SALES ONE 1000 305 400 0 705" }, Rows(Ui.Table(f, "gvsalewkmonsummary"), "Name", "TARGET", Mon(M0), Mon(M1), Mon(M2), "Total"));
            Assert.Equal(new[] { "1000 0" }, Rows(Ui.Table(f, "gvpurwkmonsummary"), Mon(M0), Mon(M1)));

            // The periodic reload keeps the find box's filter.
            Ui.Find<TextBox>(f, "txtfind1").Text = "SALES TWO";
            // timer1 is private, so the field is read by reflection and its protected OnTick is
            // raised to run the form's periodic reload.
            Ui.Invoke(typeof(frmBrSalePurSummary).GetField("timer1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f), "OnTick", EventArgs.Empty);
            // SR1's report has no SALES TWO row, so an empty view after the reload shows that the
            // find text still filters the reloaded tables.
            Assert.Empty(Ui.Table(f, "gvsalessummary").DefaultView);
            Assert.Empty(Ui.Table(f, "gvpurchasesummary").DefaultView);
            f.MdiParent.Close();
        }

        [Fact]
        public void CustomerMonthlySummaryShowsEachItemACustomerBoughtByMonth()
        {
            Seed();
            var f = Ui.Open<frmBranchCustMonthlySaleSummary>("customerMonthlySalesSummaryToolStripMenuItem");
            // 13101 sold 2 in M0 and 3 in M2, and 13102 sold 1 in M1. Bill 3 belongs to 13002 in
            // BranchSalepurchase1, yet it appears under CUST 13A, the account on its line row.
            // SR2's 7 does not appear.
            Assert.Equal(new[] { "13001 CUST 13A 13101 ITEM 13ONE 1301 COMP 13X 2 0 3 5", "13001 CUST 13A 13102 ITEM 13TWO 1302 COMP 13Y 0 1 0 1" },
                Rows(Ui.Table(f, "gvsalessummary"), "acno", "CustName", "itemc", "ItName", "compcode", "compname", Mon(M0), Mon(M1), Mon(M2), "Total"));
            // Lower-case text still matches ITEM 13TWO.
            Ui.Find<TextBox>(f, "txtfind1").Text = "13two";
            Assert.Single(Ui.Table(f, "gvsalessummary").DefaultView);
            f.MdiParent.Close();
        }

        [Fact]
        public void ItemMonthlySummaryShowsMonthlySalesRefreshesAndOpensThePurchaseHistory()
        {
            Seed();
            var f = Ui.Open<frmBranchItemMonthlySaleSummary>("itemMonthlySalesSummaryToolStripMenuItem");
            var cols = new[] { "Barcode", "ItName", "compname", "Mrp", "PRate", "Pack", "ChainUnit", "itcat", "BranchName", "Clqty", "StockVal", Mon(M0), Mon(M1), Mon(M2), "Total" };
            // StockVal is closing stock times cost: 10 x 8 = 80 and 4 x 20 = 80.
            Assert.Equal(new[] { "13101 ITEM 13ONE COMP 13X 12 8 10 TAB 5 CAT 13P SALES ONE 10 80 2 0 3 5", "13102 ITEM 13TWO COMP 13Y 30 20 1 BTL 1 CAT 13Q SALES ONE 4 80 0 1 0 1" },
                Rows(Ui.Table(f, "gvsalessummary"), cols));
            Ui.Find<TextBox>(f, "txtfind1").Text = "cat 13q";
            Assert.Single(Ui.Table(f, "gvsalessummary").DefaultView);
            // The find box is emptied so that the refreshed grid below holds both rows again.
            Ui.Find<TextBox>(f, "txtfind1").Text = "";

            // A new M2 sale of 4 for 13102, so after the refresh its row reads 0, 1, 4, total 5.
            module.NonQuery("insert into BranchSalePurchase2 (mDay,Vtype,Vno,Vdt,Acno,Itemc,Qty,mrp,NetAmt) values ('SR1','SB',8," + D(M2) + ",-1,13102,4,30,100)");
            Ui.Click(f, "btRefresh");
            Assert.Equal("0 1 4 5", Rows(Ui.Table(f, "gvsalessummary"), Mon(M0), Mon(M1), Mon(M2), "Total")[1]);

            var history = History(f, 3, 4, 5);
            // The double-click on the first row records that row's item, 13101, in module.pcode.
            Assert.Equal(13101, module.pcode);
            Assert.Equal(new[] { "P-131 SUPP 13S 12" }, history[0]);
            // Going by the expected rows, the cells are bill, account name and quantity. Sales are
            // listed newest first: bill 3 in M2, then bill 1 in M0.
            Assert.Equal(new[] { "3 CUST 13A 3", "1 CUST 13A 2" }, history[1]);
            f.MdiParent.Close();
        }

        /// <summary>
        /// Double-clicks the report's first row and returns the purchase and sale rows of the
        /// history it opens, the given cells of each row joined by spaces.
        /// </summary>
        static string[][] History(Form f, params int[] cells)
        {
            string[][] rows = null;
            // A Windows Forms timer reaches the history form on the UI thread while the
            // double-click handler below is still running. rows stays null if no visible history
            // form appears before the handler returns.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var h = Application.OpenForms.OfType<frmPurchaseHistory>().FirstOrDefault(x => x.Visible);
                if (h == null) return;
                // The timer is stopped first so that a later tick cannot read or close a second
                // form.
                timer.Stop();
                // Each row becomes the requested cells' raw Value, joined by spaces.
                Func<string, string[]> grid = n => Ui.Find<DataGridView>(h, n).Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", cells.Select(c => r.Cells[c].Value))).ToArray();
                rows = new[] { grid("gvPurchase"), grid("gvSale") };
                h.Close();
            };
            timer.Start();
            Ui.Invoke(Ui.Find<DataGridView>(f, "gvsalessummary"), "OnCellDoubleClick", new DataGridViewCellEventArgs(0, 0));
            timer.Dispose();
            return rows;
        }

        [Fact]
        public void PurchaseHistoryShowsNoMarginForRowsWithoutQuantityOrMrp()
        {
            Seed();
            // This must come after Seed, which sets the branch day back to SR1 on every call.
            module.BranchmDay = "SR3";
            // Each row lacks a figure needed for a margin: sale 31 has quantity 0, and sale 32 and
            // purchase P-133 have MRP 0.
            module.NonQuery("insert into BranchMaster values ('SR3','SALES THREE','SR3',133);"
                + "insert into BranchItem (mDay,code,Barcode,name,ItemCat,compcode,Mrp,Costrate,IGST,Clqty) values ('SR3',13101,13101,'ITEM 13ONE',1311,1301,12,8,5,1);"
                + "insert into BranchSalePurchase2 (mDay,Vtype,Vno,Vdt,Acno,Itemc,Qty,fQty,mrp,NetAmt) values ('SR3','SB',31," + D(M2) + ",13001,13101,0,0,12,0),('SR3','SB',32," + D(M1) + ",13001,13101,1,0,0,10);"
                + "insert into BranchFIFO (mDay,Vtype,Vdt,Pbillno,Acno,Itemc,TQty,BQty,mrp,PRate,Cost) values ('SR3','PB'," + D(M1) + ",'P-133',13009,13101,6,6,0,8,8)");
            var f = Ui.Open<frmBranchItemMonthlySaleSummary>("itemMonthlySalesSummaryToolStripMenuItem");
            // Bill, quantity and margin %.
            var history = History(f, 3, 5, 9);
            Assert.Equal(new[] { "P-133 6 0" }, history[0]);
            // Both sales show margin 0, newest first.
            Assert.Equal(new[] { "31 0 0", "32 1 0" }, history[1]);
            f.MdiParent.Close();
        }

        [Fact]
        public void SavedFiltersNarrowEachReportUntilCleared()
        {
            Seed();
            var sp = Ui.Open<frmBrSalePurSummary>("branchSalePurchaseSummaryToolStripMenuItem");
            Ui.Click(sp, "button1");
            // button1 opens the filter panel, and ticking CAT 13P leaves only item 13101.
            Tick(sp, "gvitemcategory", "CAT 13P");
            Ui.Find<DateTimePicker>(sp, "dtfrom").Value = M0;
            Ui.Click(sp, "btsearch21");
            // Only CAT 13P's 105 on M0 and 400 on M1 remain, giving 505; 13102's 200 is left out.
            Assert.Equal(new[] { "505" }, Rows(Ui.Table(sp, "gvsalessummary"), "Total"));
            sp.MdiParent.Close();
            // A fresh screen still totals 505, so the tick was kept after its form closed.
            sp = Ui.Open<frmBrSalePurSummary>("branchSalePurchaseSummaryToolStripMenuItem");
            Ui.Click(sp, "btmonsummary");
            Assert.Equal(new[] { "505" }, Rows(Ui.Table(sp, "gvsalewkmonsummary"), "Total"));
            // Unticking every category and searching drops the saved filter.
            Ui.Find<DateTimePicker>(sp, "dtfrom").Value = M0;
            Ui.Click(sp, "button1");
            // Unticking the only ticked category leaves nothing ticked, and the next search lists
            // all sales again: 705.
            Ui.Find<DataGridView>(sp, "gvitemcategory").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Name"].Value == "CAT 13P").Cells["AAdd"].Value = false;
            Ui.Click(sp, "btsearch21");
            Assert.Equal(new[] { "705" }, Rows(Ui.Table(sp, "gvsalessummary"), "Total"));
            Ui.Click(sp, "btclear");
            Ui.Click(sp, "btmonsummary");
            Assert.Equal(new[] { "705" }, Rows(Ui.Table(sp, "gvsalewkmonsummary"), "Total"));
            sp.MdiParent.Close();

            var cm = Ui.Open<frmBranchCustMonthlySaleSummary>("customerMonthlySalesSummaryToolStripMenuItem");
            Ui.Click(cm, "button1");
            Tick(cm, "gvAccount", "CUST 13A");
            Tick(cm, "gvcompany", "COMP 13Y");
            Ui.Click(cm, "btsearch2");
            // Account and company ticks combine: CUST 13A's items of COMP 13Y leave only 13102.
            Assert.Equal(new[] { "13102" }, Rows(Ui.Table(cm, "gvsalessummary"), "itemc"));
            Ui.Click(cm, "btclear");
            Assert.Equal(2, Ui.Table(cm, "gvsalessummary").Rows.Count);
            cm.MdiParent.Close();

            var im = Ui.Open<frmBranchItemMonthlySaleSummary>("itemMonthlySalesSummaryToolStripMenuItem");
            Ui.Click(im, "button1");
            Tick(im, "gvcompany", "COMP 13X");
            Ui.Click(im, "btsearch2");
            Assert.Equal(new[] { "13101" }, Rows(Ui.Table(im, "gvsalessummary"), "Barcode"));
            Ui.Click(im, "btclear");
            Assert.Equal(2, Ui.Table(im, "gvsalessummary").Rows.Count);
            im.MdiParent.Close();
        }
    }
}
