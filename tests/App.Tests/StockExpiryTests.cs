/*
 * Tests the all-branch stock, item audit and expiry claim screens, each on branches and items the
 * test creates itself. The stock grid has one column per branch code plus a total. The audit works
 * out each line's difference from the counted quantities and saves them under an audit number. The
 * expiry screen gives purchase-expiry and purchase-return bills a status, totals them, and mails a
 * supplier's statement, which the test reads as a file from the fixture's mail folder. Filter
 * ticks persist between openings, so tests that tick something end by clearing or unticking it.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace QUADANIA.Tests
{
    [Collection("app")]
    public class StockExpiryTests
    {
        /// <summary>
        /// The app collection's shared fixture, used here for its mail folder.
        /// </summary>
        readonly AppFixture fx;

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts logged in as admin.
        /// </summary>
        public StockExpiryTests(AppFixture fx)
        {
            this.fx = fx;
            Ui.LogInAsAdmin();
        }

        /// <summary>
        /// DefaultView.ToTable() applies the grid's current row filter, so narrowing by the find
        /// box shows in the result. Decimals print as 0.##, so 5.5 stays 5.5 and 10.00 becomes 10.
        /// </summary>
        static string[] Rows(DataTable t, params string[] cols) =>
            t.DefaultView.ToTable().Rows.Cast<DataRow>().Select(r => string.Join(" ", cols.Select(c => r[c] is decimal m ? m.ToString("0.##") : r[c].ToString()))).ToArray();

        /// <summary>
        /// A quoted SQL date the given number of days from today; a negative number means the past.
        /// </summary>
        static string D(int days) => "'" + DateTime.Today.AddDays(days).ToString("yyyy-MM-dd") + "'";

        [Fact]
        public void StockShowsEachBranchsQuantityAndTotalAndASavedBranchFilterNarrowsIt()
        {
            module.NonQuery("insert into BranchMaster values ('SK1','STOCK ONE','SK1',141),('SK2','STOCK TWO','SK2',142);"
                + "insert into Company values (1401,'COMP 14X'); insert into AdminMaster values (1411,'CAT 14P','IC');"
                + "insert into AdminItem (code,Barcode,Name,Pack,Mrp,ItemCat,compcode) values (14101,91401,'ITEM 14ONE','10 TAB',12,1411,1401),(14102,91402,'ITEM 14TWO','1 BTL',30,1411,1401);"
                + "insert into BranchItem (mDay,code,Barcode,name,Clqty) values ('SK1',14101,91401,'ITEM 14ONE',10),('SK2',14101,91401,'ITEM 14ONE',5.5),('SK1',14102,91402,'ITEM 14TWO',3)");
            var f = Ui.Open<frmBrItemStock>("allBranchItemStockToolStripMenuItem");
            var cols = new[] { "Code", "Barcode", "ItName", "Compname", "Pack", "Mrp", "CatName", "SK1", "SK2", "Total" };
            // Contains rather than Equal, because other tests add their own items and branches.
            // The total is 10 + 5.5 = 15.5 across SK1 and SK2.
            Assert.Contains("14101 91401 ITEM 14ONE COMP 14X 10 TAB 12 CAT 14P 10 5.5 15.5", Rows(Ui.Table(f, "gvsalessummary"), cols));

            Ui.Click(f, "button1");
            Ui.Find<DataGridView>(f, "gvBranch").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["BranchCode"].Value == "SK1").Cells["AAdd"].Value = true;
            Ui.Click(f, "btsearch21");
            // With only SK1 ticked, Total is SK1's figure alone.
            Assert.Equal(new[] { "14101 10 10", "14102 3 3" }, Rows(Ui.Table(f, "gvsalessummary"), "Code", "SK1", "Total"));
            Assert.False(Ui.Table(f, "gvsalessummary").Columns.Contains("SK2"));

            Ui.Find<TextBox>(f, "txtfind1").Text = "14two";
            Assert.Equal(new[] { "14102" }, Rows(Ui.Table(f, "gvsalessummary"), "Code"));
            Ui.Click(f, "btclear");
            // Clearing brings back the dropped SK2 column.
            Assert.True(Ui.Table(f, "gvsalessummary").Columns.Contains("SK2"));
            f.MdiParent.Close();
        }

        [Fact]
        public void SavedItemCategoryTickIsShownWhenTheScreenIsOpenedAgain()
        {
            module.NonQuery("insert into AdminMaster values (1431,'CAT 14Q','IC')");
            var f = Ui.Open<frmBrItemStock>("allBranchItemStockToolStripMenuItem");
            Ui.Click(f, "button1");
            // The local function reads the grid again on each call, so it also finds the row on
            // the reopened form.
            DataGridViewRow Category() => Ui.Find<DataGridView>(f, "gvitemcategory").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["code"].Value == "1431");
            Category().Cells["AAdd"].Value = true;
            Ui.Click(f, "btsearch21");
            f.MdiParent.Close();

            f = Ui.Open<frmBrItemStock>("allBranchItemStockToolStripMenuItem");
            Ui.Click(f, "button1");
            // The tick saved by the earlier search shows on the new screen.
            Assert.True(Convert.ToBoolean(Category().Cells["AAdd"].Value));
            // Cleared so that the saved category filter does not narrow later stock lists.
            Ui.Click(f, "btclear");
            f.MdiParent.Close();
        }

        [Fact]
        public void AuditSavedWithCountedQuantitiesReloadsByItsNumber()
        {
            module.BranchmDay = "SA1";
            // Item 14201 sells 2 today, worth NetAmt 20 plus TaxAmt 1, which is 21.
            module.NonQuery("insert into BranchMaster values ('SA1','AUDIT ONE','SA1',143);"
                + "insert into BranchItem (mDay,code,Barcode,name,location,Mrp,Clqty) values ('SA1',14201,91421,'ITEM 14A','RACK 14',12,10),('SA1',14202,91422,'ITEM 14B','RACK 14',30,4);"
                + "insert into BranchSalePurchase2 (mDay,Vtype,Vno,Vdt,Acno,Itemc,Qty,NetAmt,TaxAmt) values ('SA1','SB',1," + D(0) + ",-1,14201,2,20,1)");
            var f = Ui.Open<frmBrItemAudit>("branchItemAuditToolStripMenuItem");
            var cols = new[] { "Itemc", "ItName", "Location", "ClQty", "SaleQty", "SaleVal", "ActClQty", "DiffQty" };
            // Before any count, ActClQty and DiffQty read 0. The last row totals sales only: Itemc
            // and ItName are empty, Location reads TOTAL and ClQty stays 0.
            Assert.Equal(new[] { "14201 ITEM 14A RACK 14 10 2 21 0 0", "14202 ITEM 14B RACK 14 4 0 0 0 0", "  TOTAL 0 2 21 0 0" }, Rows(Ui.Table(f, "gvsalessummary"), cols));
            var grid = Ui.Find<DataGridView>(f, "gvsalessummary");
            // Cell 14 takes the counted quantity.
            grid.Rows[0].Cells[14].Value = 8;
            grid.Rows[1].Cells[14].Value = 4;
            var texts = Ui.AnsweringMessages(() => Ui.Find<Button>(f, "btsave").PerformClick());
            // The number generated on save is read back so the audit can be reopened.
            string no = Ui.Find<TextBox>(f, "txtauditno").Text;
            Assert.Equal(new[] { "Do you want to save audit", "1001Generated and Saved" }, texts);
            f.MdiParent.Close();

            f = Ui.Open<frmBrItemAudit>("branchItemAuditToolStripMenuItem");
            var box = Ui.Find<TextBox>(f, "txtauditno");
            box.Text = no;
            // Pressing Enter in the audit-number box loads that saved audit.
            Ui.Invoke(box, "OnKeyDown", new KeyEventArgs(Keys.Return));
            // A count of 8 against stock of 10 gives a difference of 2, and 4 against 4 gives 0.
            // The total row's count and difference stay 0.
            Assert.Equal(new[] { "14201 ITEM 14A RACK 14 10 2 21 8 2", "14202 ITEM 14B RACK 14 4 0 0 4 0", "  TOTAL 0 2 21 0 0" }, Rows(Ui.Table(f, "gvsalessummary"), cols));
            f.MdiParent.Close();
        }

        [Fact]
        public void StockFilterWithNothingTickedListsAllBranchesAgainAndARefreshKeepsTheFind()
        {
            module.NonQuery("insert into BranchMaster values ('SK5','STOCK FIVE','SK5',148),('SK6','STOCK SIX','SK6',149);"
                + "insert into AdminItem (code,Barcode,Name,Pack,Mrp) values (14801,91481,'ITEM 148ONE','1 PC',5),(14802,91482,'ITEM 148TWO','1 PC',6);"
                + "insert into BranchItem (mDay,code,Barcode,name,Clqty) values ('SK5',14801,91481,'ITEM 148ONE',2),('SK6',14802,91482,'ITEM 148TWO',3)");
            var f = Ui.Open<frmBrItemStock>("allBranchItemStockToolStripMenuItem");
            DataGridViewRow Branch() => Ui.Find<DataGridView>(f, "gvBranch").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["BranchCode"].Value == "SK5");
            Ui.Click(f, "button1");
            Branch().Cells["AAdd"].Value = true;
            Ui.Click(f, "btsearch21");
            Assert.False(Ui.Table(f, "gvsalessummary").Columns.Contains("SK6"));
            Ui.Click(f, "button1");
            // Unticking SK5 leaves nothing ticked, and the next search lists every branch again,
            // SK6 included.
            Branch().Cells["AAdd"].Value = false;
            Ui.Click(f, "btsearch21");
            Assert.True(Ui.Table(f, "gvsalessummary").Columns.Contains("SK6"));

            Ui.Find<TextBox>(f, "txtfind1").Text = "148two";
            // timer1_Tick is called by name with the form as sender. It must raise no message and
            // must keep the find text's filter.
            Assert.Empty(Ui.AnsweringMessages(() => Ui.Invoke(f, "timer1_Tick", f, EventArgs.Empty)));
            Assert.Equal(new[] { "14802" }, Rows(Ui.Table(f, "gvsalessummary"), "Code"));
            f.MdiParent.Close();
        }

        static frmBrItemAudit OpenAudit(string branch, int no)
        {
            module.BranchmDay = branch;
            // For no = 145 this creates category 1451 'CAT 145D'S' and item 14501 'ITEM 145K'S'
            // with barcode 91451 at 'RACK 145R'S'. It also creates item 14502 with category 0 at
            // 'RACK 145L'. Each doubled quote stores a single apostrophe.
            module.NonQuery("insert into BranchMaster values ('" + branch + "','AUDIT " + branch + "','" + branch + "'," + no + ");"
                + "insert into AdminMaster values (" + no + "1,'CAT " + no + "D''S','IC');"
                + "insert into BranchItem (mDay,code,Barcode,name,ItemCat,location,Mrp,Clqty) values ('" + branch + "'," + no + "01,9" + no + "1,'ITEM " + no + "K''S'," + no + "1,'RACK " + no + "R''S',12,10),('" + branch + "'," + no + "02,9" + no + "2,'ITEM " + no + "L',0,'RACK " + no + "L',30,4)");
            return Ui.Open<frmBrItemAudit>("branchItemAuditToolStripMenuItem");
        }

        [Fact]
        public void AuditFindWithAnApostropheNarrowsTheItemsARefreshKeepsItAndSearchListsAllAgain()
        {
            var f = OpenAudit("SA5", 145);
            // The apostrophe in the find text still matches ITEM 145K'S, and the total row, whose
            // Itemc is empty, is filtered out as well.
            Ui.Find<TextBox>(f, "txtfind1").Text = "145k's";
            Assert.Equal(new[] { "14501" }, Rows(Ui.Table(f, "gvsalessummary"), "Itemc"));
            Assert.Empty(Ui.AnsweringMessages(() => Ui.Invoke(f, "timer1_Tick", f, EventArgs.Empty)));
            Assert.Equal(new[] { "14501" }, Rows(Ui.Table(f, "gvsalessummary"), "Itemc"));
            Ui.Click(f, "btserach");
            // Searching lists both items again, followed by the total row with its empty Itemc.
            Assert.Equal(new[] { "14501", "14502", "" }, Rows(Ui.Table(f, "gvsalessummary"), "Itemc"));
            f.MdiParent.Close();
        }

        [Fact]
        public void AuditFilterPanelSearchesTakeAnApostropheAndAFilterWithNothingTickedListsAllAgain()
        {
            var f = OpenAudit("SA6", 146);
            Ui.Click(f, "button1");
            Ui.Find<TextBox>(f, "txtitemcategory").Text = "146d's";
            // The category grid's own box narrows it by a name that contains an apostrophe.
            Assert.Equal(new[] { "CAT 146D'S" }, Rows(Ui.Table(f, "gvitemcategory"), "Name"));
            Ui.Find<TextBox>(f, "txtlocation").Text = "146r's";
            var location = Ui.Find<DataGridView>(f, "gvlocation").Rows.Cast<DataGridViewRow>().Single();
            Assert.Equal("RACK 146R'S", location.Cells["Location"].Value);
            location.Cells["AAdd"].Value = true;
            Ui.Click(f, "btsearch21");
            // Only 14601 is at that location, followed by the total row.
            Assert.Equal(new[] { "14601", "" }, Rows(Ui.Table(f, "gvsalessummary"), "Itemc"));

            Ui.Click(f, "button1");
            location.Cells["AAdd"].Value = false;
            Ui.Click(f, "btsearch21");
            Assert.Equal(new[] { "14601", "14602", "" }, Rows(Ui.Table(f, "gvsalessummary"), "Itemc"));
            f.MdiParent.Close();
        }

        [Fact]
        public void AuditClearedCountIsTakenAsZero()
        {
            var f = OpenAudit("SA7", 147);
            var grid = Ui.Find<DataGridView>(f, "gvsalessummary");
            grid.Rows[0].Cells[14].Value = 8;
            // A count typed and then cleared to DBNull is taken as 0, so 14701's difference
            // becomes 10 - 0 = 10. The untouched 14702 still reads 0 0.
            grid.Rows[0].Cells[14].Value = DBNull.Value;
            Assert.Equal(new[] { "14701 0 10", "14702 0 0", " 0 0" }, Rows(Ui.Table(f, "gvsalessummary"), "Itemc", "ActClQty", "DiffQty"));
            f.MdiParent.Close();
        }

        [Fact]
        public void ExpiryShowsClaimStatusesAndTotalsAndMailsASuppliersStatement()
        {
            module.BranchmDay = "SE1";
            // PE4 has no dispatch date and no BranchBillost row. Only PE1 has a scanned claim,
            // which is matched by bill number PE1 and branch code 144.
            module.NonQuery("insert into BranchMaster values ('SE1','EXPIRY ONE','SE1',144);"
                + "insert into AdminAcm (code,Name,SLCD,Email) values (14301,'SUPP 14A','SL','a14@supplier.example'),(14302,'SUPP 14B','SL','b14@supplier.example');"
                + "insert into BranchSalepurchase1 (mDay,trntype,Vtyp,Vno,Vdt,Acno,Amt,DispatchDt,DueDate) values ('SE1','PE','PE',1," + D(-40) + ",14301,500," + D(-30) + "," + D(-20) + "),"
                + "('SE1','PR','PR',2," + D(-5) + ",14301,300,null,null),('SE1','PE','PE',3," + D(-3) + ",14302,200," + D(-2) + "," + D(10) + "),('SE1','PE','PE',4," + D(-3) + ",14302,90,null,null),"
                + "('SE1','PE','PE',5," + D(-12) + ",14302,50," + D(-10) + "," + D(-5) + ");"
                + "insert into BranchBillost (mDay,Vtype,Vno,Vdt,Acno,Osamt) values ('SE1','PE',1," + D(-40) + ",14301,400),('SE1','PR',2," + D(-5) + ",14301,300),('SE1','PE',3," + D(-3) + ",14302,200),('SE1','PE',5," + D(-12) + ",14302,50);"
                + "insert into BranchScanCopy (BillNo,ScanType,BrCode,FileName,FileExtension,Ufile) values ('PE1','EXPIRY',144,'claim14','.pdf',0x255044462D)");
            var f = Ui.Open<frmBranchExpiry>("expiryReportToolStripMenuItem");
            var cols = new[] { "BillNo", "Name", "Amt", "OSamt", "Stat", "FileName" };
            // OSamt comes from BranchBillost: PE1 shows 400 against its 500. PE4, which has no
            // outstanding row, is not listed.
            Assert.Equal(new[] { "PE1 SUPP 14A 500 400 OVERDUE claim14", "PR2 SUPP 14A 300 300 NOT DISPATCHED ", "PE5 SUPP 14B 50 50 DUE ", "PE3 SUPP 14B 200 200 NOT DUE " }, Rows(Ui.Table(f, "gvCustSummary"), cols));
            // PE total is 400 + 200 + 50 = 650 and PR is 300. Overdue is 400 (PE1), due is 50
            // (PE5) and not dispatched is 300 (PR2).
            Assert.Equal(new[] { "650", "300", "400", "50", "300" }, new[] { "txttotpeval", "txttotprval", "txtodval", "txtdueval", "txtnondisval" }.Select(n => Ui.Find<TextBox>(f, n).Text));
            Ui.Find<CheckBox>(f, "challdata").Checked = true;
            // Ticking challdata adds PE4, making 5 rows.
            Assert.Equal(5, Ui.Table(f, "gvCustSummary").Rows.Count);

            // The program's folder (Report, temp) is the one beside its exe, not the test host's.
            // The statement attaches every file in the program's temp folder: start it empty.
            Array.ForEach(Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "temp")), File.Delete);
            // Mail files already present are excluded, so exactly one new file must appear.
            var before = Directory.GetFiles(fx.MailFolder);
            var grid = Ui.Find<DataGridView>(f, "gvCustSummary");
            // Double-clicking cell 5 of the first row, PE1, prompts once, and answering the prompt
            // sends SUPP 14A's statement.
            Assert.Equal(new[] { "Do you want to send email " }, Ui.AnsweringMessages(() =>
                Ui.Invoke(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(5, 0))));
            string mail = File.ReadAllText(Directory.GetFiles(fx.MailFolder).Except(before).Single());
            Assert.Contains("a14@supplier.example", mail);
            Assert.Contains("Subject: EXPIRY CLAIM OF - SUPP 14A", mail);
            // Runs of 14 digits are stripped from the attachment names. Sorted by ordinal, they
            // are the two generated SUPP 14A files and then the scanned claim14.pdf.
            Assert.Equal(new[] { "SUPP 14A-.pdf", "SUPP 14A-.xls", "claim14.pdf" }, Regex.Matches(mail, "filename=\"?([^\"\r\n]+)").Cast<Match>()
                .Select(m => Regex.Replace(m.Groups[1].Value, @"\d{14}", "")).OrderBy(n => n, StringComparer.Ordinal));
            // One EMailTran entry for each SUPP 14A bill, PE1 and PR2, under type EXPIRY OS.
            Assert.Equal(new[] { "PE1", "PR2" }, module.Query("select Refno from EMailTran where EType='EXPIRY OS' and ETo like 'a14@%' order by Refno").Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            Ui.Click(f, "btserach");
            // After a new search, the two mailed bills show an EDate.
            Assert.Equal(2, Ui.Table(f, "gvCustSummary").Rows.Cast<DataRow>().Count(r => r["EDate"].ToString() != ""));

            Ui.Click(f, "button1");
            Ui.Find<DataGridView>(f, "gvAccount").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Name"].Value == "SUPP 14B").Cells["AAdd"].Value = true;
            Ui.Click(f, "btsearch2");
            // Ticking SUPP 14B narrows the list to its two listed bills, in display order.
            Assert.Equal(new[] { "PE5", "PE3" }, Rows(Ui.Table(f, "gvCustSummary"), "BillNo"));
            Ui.Click(f, "btclear");
            Assert.Equal(4, Ui.Table(f, "gvCustSummary").Rows.Count);
            f.MdiParent.Close();
        }

        /// <summary>
        /// Static, so branch X35's rows are inserted only once for both claim tests.
        /// </summary>
        static bool claims35;

        /// <summary>Branch X35's claims: PE351 of SUPP 35A (overdue, with a scanned claim) and PE352 of SUPP 35B (not dispatched); SUPP 35C has none.</summary>
        static frmBranchExpiry OpenClaims35()
        {
            module.BranchmDay = "X35";
            if (!claims35)
            {
                claims35 = true;
                module.NonQuery("insert into BranchMaster values ('X35','EXPIRY X35','X35',351);"
                    + "insert into AdminAcm (code,Name,SLCD,Email) values (35101,'SUPP 35A','SL','a35@supplier.example'),(35102,'SUPP 35B','SL','b35@supplier.example'),(35103,'SUPP 35C','SL','c35@supplier.example');"
                    + "insert into BranchSalepurchase1 (mDay,trntype,Vtyp,Vno,Vdt,Acno,Amt,DispatchDt,DueDate) values ('X35','PE','PE',351," + D(-40) + ",35101,500," + D(-30) + "," + D(-20) + "),('X35','PE','PE',352," + D(-5) + ",35102,200,null,null);"
                    + "insert into BranchBillost (mDay,Vtype,Vno,Vdt,Acno,Osamt) values ('X35','PE',351," + D(-40) + ",35101,400),('X35','PE',352," + D(-5) + ",35102,200);"
                    + "insert into BranchScanCopy (BillNo,ScanType,BrCode,FileName,FileExtension,Ufile) values ('PE351','EXPIRY',351,'claim35','.pdf',0x255044462D)");
            }
            return Ui.Open<frmBranchExpiry>("expiryReportToolStripMenuItem");
        }

        /// <summary>
        /// The totals are read in the order PE, PR, overdue, due, not dispatched.
        /// </summary>
        static string[] Totals(Form f) => new[] { "txttotpeval", "txttotprval", "txtodval", "txtdueval", "txtnondisval" }.Select(n => Ui.Find<TextBox>(f, n).Text).ToArray();

        [Fact]
        public void ExpiryFilterOfASupplierWithoutClaimsZeroesTheTotalsAndUntickingEverySupplierListsAllAgain()
        {
            var f = OpenClaims35();
            // 600 is 400 outstanding on PE351 plus 200 on PE352. Overdue is 400 and not dispatched
            // is 200.
            Assert.Equal(new[] { "600", "0", "400", "0", "200" }, Totals(f));
            Ui.Click(f, "button1");
            var accounts = Ui.Find<DataGridView>(f, "gvAccount").Rows.Cast<DataGridViewRow>();
            accounts.Single(r => (string)r.Cells["Name"].Value == "SUPP 35C").Cells["AAdd"].Value = true;
            Ui.Click(f, "btsearch2");
            Assert.Empty(Ui.Table(f, "gvCustSummary").Rows);
            // A supplier without bills gives zero totals, not the figures of the previous search.
            Assert.Equal(new[] { "0", "0", "0", "0", "0" }, Totals(f));

            Ui.Click(f, "button1");
            accounts.Single(r => (string)r.Cells["Name"].Value == "SUPP 35C").Cells["AAdd"].Value = false;
            Ui.Click(f, "btsearch2");
            Assert.Equal(new[] { "PE351", "PE352" }, Rows(Ui.Table(f, "gvCustSummary"), "BillNo"));
            Assert.Equal(new[] { "600", "0", "400", "0", "200" }, Totals(f));
            f.MdiParent.Close();
        }

        [Fact]
        public void ExpiryMailAfterAFailedSendAttachesOnlyItsOwnSuppliersFiles()
        {
            var f = OpenClaims35();
            var grid = Ui.Find<DataGridView>(f, "gvCustSummary");
            Array.ForEach(Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "temp")), File.Delete);
            var before = Directory.GetFiles(fx.MailFolder);
            // SUPP 35A's mail finds no SMTP server listening.
            int port = module.SmtpPort;
            // Binding to port 0 gets a free loopback port. Stopping the listener leaves nothing
            // listening there, so the send to that port fails.
            var closed = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            closed.Start();
            module.SmtpPort = ((System.Net.IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            try
            {
                var texts = Ui.AnsweringMessages(() => Ui.Invoke(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(5, 0)));
                Assert.Equal("Do you want to send email ", texts[0]);
                Assert.Contains("SmtpException", texts[1]);
            }
            finally
            {
                // Restored even if an assertion fails, so later tests send to the configured port.
                module.SmtpPort = port;
            }
            // The failed send leaves no mail file behind.
            Assert.Empty(Directory.GetFiles(fx.MailFolder).Except(before));

            // SUPP 35B's mail attaches only its own two generated files. It carries neither file
            // from SUPP 35A's failed attempt nor claim35.pdf, which belongs to PE351.
            Assert.Equal(new[] { "Do you want to send email " }, Ui.AnsweringMessages(() =>
                Ui.Invoke(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(5, 1))));
            string mail = File.ReadAllText(Directory.GetFiles(fx.MailFolder).Except(before).Single());
            Assert.Contains("Subject: EXPIRY CLAIM OF - SUPP 35B", mail);
            Assert.Equal(new[] { "SUPP 35B-.pdf", "SUPP 35B-.xls" }, Regex.Matches(mail, "filename=\"?([^\"\r\n]+)").Cast<Match>()
                .Select(m => Regex.Replace(m.Groups[1].Value, @"\d{14}", "")).OrderBy(n => n, StringComparer.Ordinal));
            f.MdiParent.Close();
        }
    }
}
