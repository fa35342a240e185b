/*
 * Tests the branch purchase bill list opened from the menu. Bills seeds purchase bills into branch
 * A16 with amounts taken from their numbers. Open sets a date range and searches, and Rows reads
 * the visible rows. InDialog uses a timer to drive the modal remark and scan-copy dialogs. The
 * tests cover the date range and total row, find, remark codes and picks, the confirm tick, the
 * periodic reload and storing a scanned file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace QUADANIA.Tests
{
    [Collection("app")]
    public class DprTests
    {
        /// <summary>Logs in to branch A16 (number 8) and adds its purchase bills PB&lt;vno&gt; from party &lt;vno&gt;.</summary>
        static void Bills(string pbilldt, string vdt, params int[] vnos)
        {
            Ui.LogInAsAdmin();
            module.BranchmDay = "A16";
            // The guard lets several calls in one test add the branch only once.
            module.NonQuery("if not exists (select * from BranchMaster where BranchCode='A16') insert into BranchMaster values ('A16','DPR','A16',8)");
            foreach (int v in vnos)
            {
                // Each bill's amount is v % 100 + 0.5, so 91201 gives 1.5, and the party account's
                // code equals the bill number.
                module.NonQuery("insert into AdminAcm (code,Name,SLCD) values (" + v + ",'PARTY " + v + "','SL');"
                    + "insert into BranchSalepurchase1 (mDay,trntype,Vtyp,Vno,Vdt,Acno,Amt,PBillNo,PBillDt,ouid) values ('A16','PB','PB'," + v + ",'" + vdt + "'," + v + "," + v % 100 + ".5,'P" + v + "','" + pbilldt + "','admin')");
            }
        }

        /// <summary>Opens DPR from the menu and lists the days from .. to.</summary>
        static DataGridView Open(string from, string to)
        {
            var menu = Ui.ShowMenu();
            Ui.Choose(menu, "dPRToolStripMenuItem");
            var f = menu.MdiChildren.OfType<frmBranchDPR>().Single();
            Ui.Find<DateTimePicker>(f, "dtfrom").Value = DateTime.Parse(from);
            Ui.Find<DateTimePicker>(f, "dtto").Value = DateTime.Parse(to);
            Ui.Find<Button>(f, "btserach").PerformClick();
            return Ui.Find<DataGridView>(f, "gvsalessummary");
        }

        /// <summary>The visible rows: bill no, party bill no, bill date, received date, name, amount, status, confirm.</summary>
        static string[] Rows(DataGridView g) => g.Rows.Cast<DataGridViewRow>().Where(r => r.Visible)
            .Select(r => string.Join("|", new[] { 0, 1, 2, 3, 5, 6, 8, 13 }.Select(i => r.Cells[i].Value))).ToArray();

        static void DoubleClick(DataGridView g, int col, int row) => Ui.Invoke(g, "OnCellDoubleClick", new DataGridViewCellEventArgs(col, row));

        /// <summary>Runs open (which shows a T modally) and, once it is up, drive on it; returns the message texts.</summary>
        static List<string> InDialog<T>(Action open, Action<T> drive) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                // The dialog is not closed here, and since it is modal, open returns only once it
                // has gone.
                if (f != null) { timer.Stop(); drive(f); }
            };
            timer.Start();
            return Ui.AnsweringMessages(open);
        }

        static Button Button(DataGridView g, string name) => Ui.Find<Button>(g.FindForm(), name);

        [Fact]
        public void ListsTheBranchPurchaseBillsWithTheirDatesAndTotalAndSearches()
        {
            // 91201 and 91202 are received on 5 March and 91203 on 9 March, which is outside the
            // range searched below.
            Bills("2034-03-01", "2034-03-05", 91201, 91202);
            Bills("2034-03-01", "2034-03-09", 91203);
            var g = Open("2034-03-05", "2034-03-08");
            // TOTAL sums the listed amounts, 1.50 + 2.50 = 4.00, and dates show as dd/MM/yyyy.
            Assert.Equal(new[] { "PB91201|P91201|01/03/2034|05/03/2034|PARTY 91201|1.50||False", "PB91202|P91202|01/03/2034|05/03/2034|PARTY 91202|2.50||False", "TOTAL|||||4.00||" }, Rows(g));
            Ui.Find<TextBox>(g.FindForm(), "txtfind1").Text = "P91202";
            // The find hides the rows that do not match, and the TOTAL row as well.
            Assert.Equal(new[] { "PB91202|P91202|01/03/2034|05/03/2034|PARTY 91202|2.50||False" }, Rows(g));
            // A remark on a found bill is saved.
            g.Rows[0].Cells[8].Value = "3";
            Ui.AnsweringMessages(() => Button(g, "btsave").PerformClick());
            // Code 3 is stored as its text, RATE DIFFERENCE.
            Assert.Equal("RATE DIFFERENCE", module.GetData("RemarkDet", "Remark", "where Vno=91202"));
            g.FindForm().MdiParent.Close();
        }

        [Fact]
        public void RemarksByNumberOrPickedAreSavedOnceWithTheConfirmTick()
        {
            Bills("2034-04-02", "2034-04-10", 91211, 91212);
            var g = Open("2034-04-10", "2034-04-10");
            g.Rows[0].Cells[8].Value = "3";
            // A code typed into the remark cell is replaced at once by its text.
            Assert.Equal("RATE DIFFERENCE", g.Rows[0].Cells[8].Value);
            InDialog<frmRemarkPopup>(() => DoubleClick(g, 8, 1), p =>
            {
                var list = Ui.Find<DataGridView>(p, "gvRemark");
                // Double-clicking the popup row whose code (cell 1) is 5 sets the second bill's
                // remark, which the check below expects to be DAMAGED GOODS.
                DoubleClick(list, 2, list.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[1].Value.Equals(5)).Index);
            });
            g.Rows[0].Cells[13].Value = true;
            // The periodic reload keeps what is not yet saved.
            Action tick = () => Ui.Invoke(typeof(frmBranchDPR).GetField("timer1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(g.FindForm()), "OnTick", EventArgs.Empty);
            tick();
            var messages = Ui.AnsweringMessages(() => Button(g, "btsave").PerformClick());
            Assert.Equal(new[] { "Do you want to save data", "Record saved successfully" }, messages);
            Assert.Equal(new[] { "PB91211|P91211|02/04/2034|10/04/2034|PARTY 91211|11.50|RATE DIFFERENCE|True", "PB91212|P91212|02/04/2034|10/04/2034|PARTY 91212|12.50|DAMAGED GOODS|False", "TOTAL|||||24.00||" }, Rows(g));
            // Saving a second time must not add a second RemarkDet row for either bill.
            Ui.AnsweringMessages(() => Button(g, "btsave").PerformClick());
            var saved = module.Query("select Vno, VDt, ACNo, Remark, RType, ConfirmFlag, BrCode from RemarkDet where Vno in (91211, 91212) order by Vno").Rows.Cast<System.Data.DataRow>()
                .Select(r => string.Join("|", r.ItemArray.Select(x => x is DateTime d ? d.ToString("yyyy-MM-dd") : x)));
            // Each row stores the bill date, the party, the remark text, type DPR, the confirm
            // tick as 1 or 0, and branch number 8.
            Assert.Equal(new[] { "91211|2034-04-10|91211|RATE DIFFERENCE|DPR|1|8", "91212|2034-04-10|91212|DAMAGED GOODS|DPR|0|8" }, saved);
            // Once saved, the reload lists new bills again.
            Bills("2034-04-02", "2034-04-10", 91213);
            tick();
            // Three bills plus the TOTAL row.
            Assert.Equal(4, Rows(g).Length);
            g.FindForm().MdiParent.Close();
        }

        [Fact]
        public void ScanCopyNeedsAFileIsStoredForTheBillAndListed()
        {
            Bills("2034-05-01", "2034-05-10", 91221);
            var g = Open("2034-05-10", "2034-05-10");
            string file = Path.Combine(Path.GetTempPath(), "dpr91221.scn");
            File.WriteAllBytes(file, new byte[] { 1, 2, 3 });
            string bill = null;
            // Double-clicking the bill number cell opens the scan-copy dialog for that bill.
            var messages = InDialog<frmUScanCopy>(() => DoubleClick(g, 0, 0), f =>
            {
                bill = Ui.Find<TextBox>(f, "txtbillno").Text;
                // With no file chosen, the save is refused after the confirm and the dialog stays
                // open for the second try.
                Ui.Find<Button>(f, "btsave").PerformClick();
                Ui.Find<TextBox>(f, "txtfile").Text = file;
                Ui.Find<Button>(f, "btsave").PerformClick();
            });
            Assert.Equal("PB91221", bill);
            Assert.Equal(new[] { "Do you want to save data", "File can not be blank", "Do you want to save data", "Data saved successfully" }, messages);
            // Cells 10 to 12 of the bill's row hold the file name without extension, the file's
            // bytes and its extension.
            Assert.Equal(new object[] { "dpr91221", new byte[] { 1, 2, 3 }, ".scn" }, new[] { 10, 11, 12 }.Select(i => g.Rows[0].Cells[i].Value));
            File.Delete(file);
            g.FindForm().MdiParent.Close();
        }
    }
}
