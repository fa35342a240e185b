/*
 * Tests the branch PO register, its two drill-down forms and the upload summary against one data
 * set that is seeded once per process. Register opens the register for a date range and clicks
 * search. Detail double-clicks a cell in the first register row and lets a 50 ms timer drive the
 * popup detail form. It then closes that form and the main window and rethrows any exception
 * captured in the tick. Rows reads named cells of visible rows, and Saved reads back what an
 * update stored.
 */
using System;
using System.Data;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

namespace QUADANIA.Tests
{
    [Collection("app")]
    public class PurchaseOrderTests
    {
        static bool seeded;

        /// <summary>
        /// Logs in to branch P16; once: its POs 16001 (two lines, one partly supplied by sale S-1601),
        /// 16002 the same day, 16003 a month later and 16005 in July, and PO 16004 of branch P17.
        /// </summary>
        static void Seed()
        {
            Ui.LogInAsAdmin();
            module.BranchmDay = "P16";
            if (seeded) return;
            seeded = true;
            // Purchase voucher 16001 (RefBillNo '16001', bill S-1601) carries 6 of item 16101.
            // P17's PO 16004 falls in the same month as 16001.
            module.NonQuery("insert into BranchMaster values ('P16','PO ONE','P16',161),('P17','PO TWO','P17',162);"
                + "insert into AdminAcm (code,Name,SLCD) values (16001,'SUPP 16A','SL'),(16002,'SUPP 16B','SL');"
                + "insert into Company values (1601,'COMP 16X'); insert into AdminMaster values (1611,'CAT 16P','IC');"
                + "insert into AdminItem (code,Barcode,Name,ItemCat,compcode) values (16101,16101,'ITEM 16ONE',1611,1601),(16102,16102,'ITEM 16TWO',1611,1601);"
                + "insert into BranchPOTran (PONo,PDate,mDay,VCode,Itemc,Pack,MRP,ClQty,POQty,POVal,POStat) values"
                + "(16001,'2036-05-02','P16',16001,16101,'10 TAB',20,3,10,230,'ON TRANSIT'),(16001,'2036-05-02','P16',16001,16102,'1 BTL',50,0,4,230,'ON TRANSIT'),"
                + "(16002,'2036-05-02','P16',16002,16101,'10 TAB',20,3,5,115,'RECEIVED'),(16003,'2036-06-10','P16',16002,16101,'10 TAB',20,3,1,23,'RECEIVED'),"
                + "(16004,'2036-05-02','P17',16001,16101,'10 TAB',20,3,9,207,'RECEIVED'),(16005,'2036-07-01','P16',16001,16101,'10 TAB',20,3,10,230,'ON TRANSIT');"
                + "insert into BranchSalepurchase1 (mDay,trntype,Vtyp,Vno,Vdt,Acno,Amt,PBillNo,PBillDt,RefBillNo) values ('P16','PB','PB',16001,'2036-05-06',16001,112,'S-1601','2036-05-05','16001');"
                + "insert into BranchSalePurchase2 (mDay,Vtype,Vno,Vdt,Acno,Itemc,Qty,mrp,NetAmt,TaxAmt) values ('P16','PB',16001,'2036-05-06',16001,16101,6,20,100,12)");
        }

        /// <summary>Opens a REPORT menu item and lists its grid from .. to.</summary>
        static DataGridView Open<T>(string item, string from, string to) where T : Form
        {
            var f = Ui.Open<T>(item);
            Ui.Find<DateTimePicker>(f, "dtfrom").Value = DateTime.Parse(from);
            Ui.Find<DateTimePicker>(f, "dtto").Value = DateTime.Parse(to);
            Ui.Find<Button>(f, "btserach").PerformClick();
            return Ui.Find<DataGridView>(f, "gvCustSummary");
        }

        static DataGridView Register(string from, string to) => Open<frmBranchPORegister>("branchPORegisterToolStripMenuItem", from, to);

        static string[] Rows(DataGridView g, params string[] cols) => g.Rows.Cast<DataGridViewRow>().Where(r => r.Visible)
            .Select(r => string.Join("|", cols.Select(c => r.Cells[c].FormattedValue))).ToArray();

        /// <summary>
        /// Each result row's values are joined with |, in the query's column order.
        /// </summary>
        static string[] Saved(string sql) => module.Query(sql).Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();

        /// <summary>Double-clicks a register cell and drives the detail it shows modally, then closes it.</summary>
        static void Detail<T>(DataGridView register, int col, Action<T, DataGridView> drive) where T : Form
        {
            ExceptionDispatchInfo error = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                timer.Stop();
                try { drive(f, Ui.Find<DataGridView>(f, "gvCustSummary")); }
                catch (Exception x) { error = ExceptionDispatchInfo.Capture(x); }
                finally { f.Close(); }
            };
            timer.Start();
            Ui.Invoke(register, "OnCellDoubleClick", new DataGridViewCellEventArgs(col, 0));
            timer.Dispose();
            // The main window is closed before rethrowing, so a failing drive still leaves no
            // window open for the next test.
            register.FindForm().MdiParent.Close();
            error?.Throw();
        }

        [Fact]
        public void RegisterListsTheBranchPOsOfTheRangeSearchesAndRefusesExportWithoutPrintRight()
        {
            Seed();
            var g = Register("2036-05-01", "2036-05-31");
            // Only P16's May POs appear. 16001's lines sum to 230 + 230 = 460 with 2 items, and
            // June's 16003 and P17's 16004 are left out.
            Assert.Equal(new[] { "16001|02/05/2036|SUPP 16A|2|460.00|ON TRANSIT", "16002|02/05/2036|SUPP 16B|1|115.00|RECEIVED" },
                Rows(g, "PONo", "PDate", "Name", "ItemCnt", "POVal", "POStat"));
            // The search matches the supplier name, which leaves only PO 16002.
            Ui.Find<TextBox>(g.FindForm(), "txtfind1").Text = "16B";
            Assert.Equal(new[] { "16002" }, Rows(g, "PONo"));
            // Export needs the print right.
            module.Usercode = 999;
            Assert.Equal(new[] { "UNAUTHORIZED ACCESS !!" }, Ui.AnsweringMessages(() => Ui.Find<Button>(g.FindForm(), "btexport").PerformClick()));
            module.Usercode = 1;
            g.FindForm().MdiParent.Close();
        }

        [Fact]
        public void PODetailShowsTheLinesAndUpdatePOStoresQuantityAndValueOnlyWithEditRight()
        {
            Seed();
            Detail<frmBranchPORegisterDetail>(Register("2036-07-01", "2036-07-01"), 0, (f, g) =>
            {
                Assert.Equal(new[] { "16101|ITEM 16ONE|10|10 TAB|16005|01/07/2036|PO ONE|20.00|230|ON TRANSIT" },
                    Rows(g, "Itemc", "Itname", "POQty", "Pack", "PONo", "PDate", "BrName", "MRP", "POVal", "POStat"));
                // Setting the cell at index 4 from 10 to 12 is expected to move the cell at index
                // 10 from 230 to 276, which is 23 a unit.
                g.Rows[0].Cells[4].Value = "12";
                Assert.Equal("276", g.Rows[0].Cells[10].FormattedValue);
                module.Usercode = 999;
                Assert.Equal(new[] { "UNAUTHORIZED ACCESS !!" }, Ui.AnsweringMessages(() => Ui.Find<Button>(f, "btupdatepo").PerformClick()));
                // The refused update leaves the stored line at 10 and 230.
                Assert.Equal(new[] { "10|230.00" }, Saved("select POQty, POVal from BranchPOTran where PONo=16005"));
                module.Usercode = 1;
                // Under user 1 the update asks for confirmation and then reports success. The
                // stored values are checked once the form has closed.
                Assert.Equal(new[] { "Do you want to update PO ", "PO Updated" }, Ui.AnsweringMessages(() => Ui.Find<Button>(f, "btupdatepo").PerformClick()));
            });
            Assert.Equal(new[] { "12|276.00" }, Saved("select POQty, POVal from BranchPOTran where PONo=16005"));
        }

        [Fact]
        public void ShortageDetailShowsEachLineAgainstItsSaleAndTheBalance()
        {
            Seed();
            Detail<frmBranchShortagePORegisterDetail>(Register("2036-05-01", "2036-05-31"), 2, (f, g) =>
            {
                Assert.Equal(new[] { "16001|16101|ITEM 16ONE|20|3|10|230|S-1601|05/05/2036|6|112|4|CAT 16P|COMP 16X", "16001|16102|ITEM 16TWO|50|0|4|230|||0|0|4|CAT 16P|COMP 16X" },
                    Rows(g, "OrdNo", "Itemc", "Itname", "MRP", "ClQty", "OQty", "Oval", "Vno", "Vdt", "SaleQty", "SaleVal", "BQty", "ItemCat", "Compname"));
                // Counts the two lines of PO 16001.
                Assert.Equal("2", Ui.Find<TextBox>(f, "txtcount").Text);
            });
        }

        [Fact]
        public void UploadSummaryShowsEachDaysPOCountLinesAndValue()
        {
            Seed();
            var g = Open<frmBranchUploadPOSummary>("branchUploadPOSummaryToolStripMenuItem", "2036-05-01", "2036-06-30");
            // 2 May has POs 16001 and 16002: 2 + 1 = 3 lines and 460 + 115 = 575. 10 June has only
            // 16003. P17's 16004 and July's 16005 are not counted.
            Assert.Equal(new[] { "02/05/2036|2|3|575.00", "10/06/2036|1|1|23.00" }, Rows(g, "PDate", "POCnt", "ItemCnt", "POVal"));
            g.FindForm().MdiParent.Close();
        }
    }
}
