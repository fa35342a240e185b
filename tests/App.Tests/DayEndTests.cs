/*
 * Tests the day end sheet and its summary through the menu. Branch seeds a branch with a cash
 * closing balance of 1300 for today. Open clicks a menu entry and uses a timer to drive whatever
 * form appears, while the messages are answered. Rows and Saved turn grid rows and stored
 * BrDayEndRpt lines into pipe-joined strings for comparison. The tests cover computed amounts,
 * saving in place, the image sent once a day, search by date, and the summary's rights, day
 * columns and branch filter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

namespace QUADANIA.Tests
{
    [Collection("app")]
    public class DayEndTests
    {
        /// <summary>
        /// Formatted as yyyy-MM-dd so it can be placed in SQL and compared with the convert(...,
        /// 120) output below.
        /// </summary>
        static readonly string Today = DateTime.Today.ToString("yyyy-MM-dd");
        /// <summary>
        /// Supplies the folder the sheet's image is written to and the file that sent messages are
        /// logged to.
        /// </summary>
        readonly AppFixture fx;

        public DayEndTests(AppFixture fx)
        {
            this.fx = fx;
        }

        /// <summary>Logs in to branch code (number n) with a cash closing balance of 1300 today, then runs sql.</summary>
        static void Branch(string code, int n, string sql)
        {
            Ui.LogInAsAdmin();
            module.BranchmDay = code;
            module.branchcode = n;
            // Account 500 with ClosingBal 1300 is the cash balance the sheet shows in txteclcbal.
            // The note counts in the tests are chosen against it.
            module.NonQuery("insert into BranchMaster values ('" + code + "','DAY END " + code + "','" + code + "'," + n + ");"
                + "insert into BranchacmD (code,mDay,TDate,ClosingBal) values (500,'" + code + "','" + Today + "',1300);" + sql);
        }

        /// <summary>Clicks the Menu's item or button, drives the form it opens (modal or not), closes it; returns the message texts.</summary>
        static List<string> Open<T>(string item, Action<T> drive) where T : Form
        {
            var menu = Ui.ShowMenu();
            ExceptionDispatchInfo error = null;
            // Polls every 50 ms because a modal form blocks the click that opens it. The tick
            // finds the form and drives it from inside that modal loop.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                // Stopping first keeps a later tick from entering drive again while drive pumps
                // messages, and it also ends the wait loop below.
                timer.Stop();
                try { drive(f); }
                catch (Exception x) { error = ExceptionDispatchInfo.Capture(x); }
                finally { f.Close(); }
            };
            // Pumps messages until the timer stops, which also covers forms that are not modal and
            // return from the click at once.
            var texts = Ui.AnsweringMessages(() => { timer.Start(); Ui.Press(menu, item); while (timer.Enabled) Application.DoEvents(); });
            menu.Close();
            // Rethrown with its original stack only after the menu is closed, so a failing drive
            // does not leave the menu open.
            error?.Throw();
            return texts;
        }

        /// <summary>
        /// Skip(1) drops the first cell, and hidden rows that the find filtered out are left out.
        /// </summary>
        static string[] Rows(DataGridView g) => g.Rows.Cast<DataGridViewRow>().Where(r => r.Visible)
            .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Skip(1).Select(c => c.Value))).ToArray();

        /// <summary>
        /// One 'Sno|SAmt|AAmt' string per stored line of today's sheet for the branch, in Sno
        /// order.
        /// </summary>
        static string[] Saved(string code) => module.Query("select Sno, SAmt, AAmt from BrDayEndRpt where mDay='" + code + "' and TDate='" + Today + "' order by Sno")
            .Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();

        static void Save(Form f) => Ui.Find<Button>(f, "btremarksave").PerformClick();

        [Fact]
        public void EntryShowsTheDaysAmountsAndSaveStoresTheSheetAndSendsItsImage()
        {
            // Today's SB total is 1000.40 + 500.30 = 1500.70. The 99 bill is dated 2001, so it
            // must not count.
            Branch("DE1", 101, "insert into BranchSalepurchase1 (mDay,trntype,Vtyp,Vno,Vdt,Acno,Amt) values ('DE1','SB','SB',1,'" + Today + "',-1,1000.40),"
                + "('DE1','SB','SB',2,'" + Today + "',-1,500.30),('DE1','SR','SR',3,'" + Today + "',-1,200),('DE1','SB','SB',4,'2001-01-01',-1,99);"
                + "delete from WatsappLog where WType='DAYEND'");
            string ftp = Path.Combine(fx.FtpFolder, "Whatsappfiles");
            // Lists the files already present, so the one new image can be picked out afterwards.
            var before = Directory.GetFiles(ftp);
            string[] heads = null, notes = null, shown = null;
            var messages = Open<frmDayEndReport>("dayEndReportToolStripMenuItem", f =>
            {
                var g = Ui.Find<DataGridView>(f, "gvTransaction");
                var n = Ui.Find<DataGridView>(f, "gvdenomination");
                heads = Rows(g);
                notes = Rows(n);
                // Cell 3 holds the actual amount. Rows shows cells 1 to 4 as type, system amount,
                // actual amount and difference.
                g.Rows[0].Cells[3].Value = 1450;
                // Two 500 notes and three 100 notes (row 3) make 1000 + 300 = 1300, matching the
                // closing balance.
                n.Rows[1].Cells[2].Value = 2;
                n.Rows[3].Cells[2].Value = 3;
                shown = new[] { Rows(g)[0], Rows(n)[1], Rows(n)[3] }.Concat(new[] { "txteclcbal", "txttot", "txtdiffamt" }.Select(t => Ui.Find<TextBox>(f, t).Text)).ToArray();
                Save(f);
            });
            // 1500.70 is shown rounded to 1501, and the difference column is the system amount
            // minus the actual amount.
            Assert.Equal(new[] { "SB|1501|0|1501", "CS|0|0|0", "HD|0|0|0", "SR|200|0|200" }, heads.Take(4));
            // Twelve heads plus eight notes make the 20 stored lines checked below.
            Assert.Equal(12, heads.Length);
            Assert.Equal(new[] { "2000|0|0", "500|0|0", "200|0|0", "100|0|0", "50|0|0", "20|0|0", "10|0|0", "5|0|0" }, notes);
            // 1501 - 1450 = 51. The notes total 1300 against a balance of 1300.00, which leaves a
            // difference of 0.00.
            Assert.Equal(new[] { "SB|1501|1450|51", "500|2|1000", "100|3|300", "1300.00", "1300", "0.00" }, shown);
            Assert.Equal(new[] { "Do you want to Save ", "Data saved successfully" }, messages);
            var saved = Saved("DE1");
            Assert.Equal(20, saved.Length);
            // Heads take Sno 1 to 12 and notes take 13 to 20. So SR, the fourth head, is 4, the
            // 500 note is 14 and the 100 note is 16.
            Assert.Equal(new[] { "1|1501|1450", "4|200|0", "14|2|1000", "16|3|300" }, saved.Where(r => new[] { "1|", "4|", "14|", "16|" }.Any(r.StartsWith)));
            string image = Directory.GetFiles(ftp).Except(before).Single();
            // The name carries a 14-digit stamp and a .jpg extension, while the next line checks
            // for PNG signature bytes.
            Assert.Matches(@"dayendrep\d{14}\.jpg$", image);
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes(image).Take(4));
            // The fixture's log holds one line per message sent, and the line naming this image
            // must carry the mobile number and the image's URL.
            string sent = File.ReadAllLines(fx.WhatsAppLog).Single(l => l.Contains(Path.GetFileName(image)));
            Assert.Contains("\"mobile\": \"9000000000\"", sent);
            Assert.Contains("\"img1\": \"http://127.0.0.1/Whatsappfiles/" + Path.GetFileName(image) + "\"", sent);
            // The log row records the branch number 101 as sender, plus the mobile number and
            // today's date.
            Assert.Equal("101|9000000000|" + Today, string.Join("|", module.Query("select SenderID, SMobile, convert(varchar(10), SDate, 120) from WatsappLog where WType='DAYEND'").Rows.Cast<DataRow>().Single().ItemArray));
        }

        [Fact]
        public void ASavedDayReopensWithItsSheetSavesAgainInPlaceAndIsSentOnceADay()
        {
            // A single 700 purchase today lands on the fifth head (row index 4, Sno 5).
            Branch("DE2", 102, "insert into BranchSalepurchase1 (mDay,trntype,Vtyp,Vno,Vdt,Acno,Amt) values ('DE2','PB','PB',1,'" + Today + "',-1,700)");
            // On the first visit, an actual of 650 and one 500 note are saved. Its messages are
            // not checked.
            Open<frmDayEndReport>("btdayendreport", f =>
            {
                Ui.Find<DataGridView>(f, "gvTransaction").Rows[4].Cells[3].Value = 650;
                Ui.Find<DataGridView>(f, "gvdenomination").Rows[1].Cells[2].Value = 1;
                Save(f);
            });
            string[] shown = null;
            var messages = Open<frmDayEndReport>("btdayendreport", f =>
            {
                var g = Ui.Find<DataGridView>(f, "gvTransaction");
                // Captured before any edit, so the reopened sheet must show the saved 650, a
                // difference of 50 and a note total of 500.
                shown = new[] { Rows(g)[4], Rows(Ui.Find<DataGridView>(f, "gvdenomination"))[1], Ui.Find<TextBox>(f, "txttot").Text };
                g.Rows[4].Cells[3].Value = 690;
                Save(f);
                // User 9102 has no right to save, so this second save is refused and the stored
                // 690 stays.
                module.Usercode = 9102;
                Save(f);
                module.Usercode = 1;
            });
            Assert.Equal(new[] { "PB|700|650|50", "500|1|500", "500" }, shown);
            // Only one confirm-and-saved pair appears, because the refused save asks nothing
            // before refusing.
            Assert.Equal(new[] { "Do you want to Save ", "Data saved successfully", "UNAUTHORIZED ACCESS !!" }, messages);
            var saved = Saved("DE2");
            // Still 20 lines, because saving again replaces the day's sheet rather than adding to
            // it.
            Assert.Equal(20, saved.Length);
            Assert.Equal(new[] { "5|700|690", "14|1|500" }, saved.Where(r => r.StartsWith("5|") || r.StartsWith("14|")));
            // Two saves in one day send the image only once.
            Assert.Equal(1, module.Query("select TID from WatsappLog where WType='DAYEND' and SDate='" + Today + "'").Rows.Count);
        }

        [Fact]
        public void SearchLoadsTheChosenDaysSheetAndClosingBalanceAndADayWithNoBalanceStillGivesTheDifference()
        {
            // 2030-03-01 has an 800 sale and a closing balance of 700. 2030-03-02 has neither.
            Branch("DE4", 104, "insert into BranchSalepurchase1 (mDay,trntype,Vtyp,Vno,Vdt,Acno,Amt) values ('DE4','SB','SB',1,'2030-03-01',-1,800);"
                + "insert into BranchacmD (code,mDay,TDate,ClosingBal) values (500,'DE4','2030-03-01',700)");
            var shown = new List<string>();
            Open<frmDayEndReport>("btdayendreport", f =>
            {
                var g = Ui.Find<DataGridView>(f, "gvTransaction");
                var n = Ui.Find<DataGridView>(f, "gvdenomination");
                foreach (int day in new[] { 1, 2 })
                {
                    Ui.Find<DateTimePicker>(f, "dttoday").Value = new DateTime(2030, 3, day);
                    Ui.Find<Button>(f, "btserach").PerformClick();
                    // Right after a search, the difference box is empty until a note count is
                    // entered.
                    shown.Add(Ui.Find<TextBox>(f, "txtdiffamt").Text);
                    n.Rows[1].Cells[2].Value = day;
                    shown.AddRange(new[] { Rows(g)[0], Rows(n)[1] }.Concat(new[] { "txteclcbal", "txttot", "txtdiffamt" }.Select(t => Ui.Find<TextBox>(f, t).Text)));
                }
            });
            // Day 1 gives 700.00 - 500 = 200.00. Day 2 has no balance, so txteclcbal stays empty,
            // yet the difference is still 0 - 1000 = -1000, with no decimals.
            Assert.Equal(new[] { "", "SB|800|0|800", "500|1|500", "700.00", "500", "200.00", "", "SB|0|0|0", "500|2|1000", "", "1000", "-1000" }, shown);
        }

        [Fact]
        public void SummaryButtonNeedsTheSummarysViewRight()
        {
            Ui.LogInAsAdmin();
            // 9104 gets the view right on the summary's form group, while 9105 gets one only on an
            // unrelated group.
            module.NonQuery("insert into UserGAuth (Ucode,FGCode,VFlag) select 9104, FGcode, 1 from FormGroup where FGDesc='frmBrDayEndReportSummary';"
                + "insert into UserGAuth (Ucode,FGCode,VFlag) select 9105, FGcode, 1 from FormGroup where FGDesc='frmTaskscheduler'");
            var menu = Ui.ShowMenu();
            module.Usercode = 9104;
            // An empty message list means the summary opened without refusal.
            Assert.Empty(Ui.Choose(menu, "button2"));
            module.Usercode = 9105;
            Assert.Equal(new[] { "UNAUTHORIZED ACCESS !!" }, Ui.Choose(menu, "button2"));
            module.Usercode = 1;
            // Only 9104's click left a summary open.
            Assert.Single(menu.MdiChildren.OfType<frmBrDayEndReportSummary>());
            menu.Close();
        }

        [Fact]
        public void SummaryShowsEachLinesDailyActualAmountsAndTotalAndSearches()
        {
            // Lines exist for 1, 2 and 4 June, and the 4 June line lies outside the range searched
            // below.
            Branch("DE3", 103, "insert into BrDayEndRpt (TDate,TTime,Sno,Vtype,SAmt,AAmt,mDay,UCode,EDate) values "
                + "('2035-06-01','10:00',1,'SB',900,880,'DE3',1,'2035-06-01'),('2035-06-02','10:00',1,'SB',950,940,'DE3',1,'2035-06-02'),"
                + "('2035-06-02','10:00',14,'500',3,1500,'DE3',1,'2035-06-02'),('2035-06-04','10:00',1,'SB',1,1,'DE3',1,'2035-06-04')");
            string[] rows = null, cols = null, found = null;
            Open<frmBrDayEndReportSummary>("button2", f =>
            {
                Ui.Find<DateTimePicker>(f, "dtfrom").Value = new DateTime(2035, 6, 1);
                Ui.Find<DateTimePicker>(f, "dtto").Value = new DateTime(2035, 6, 3);
                Ui.Find<Button>(f, "btserach").PerformClick();
                var g = Ui.Find<DataGridView>(f, "gvsalessummary");
                cols = g.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray();
                // Reads every cell, including the first (SNO), unlike Rows.
                rows = g.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();
                Ui.Find<TextBox>(f, "txtfind1").Text = "NO SUCH";
                found = Rows(g);
            });
            // One dd/MM/yyyy column per day of the range, including 3 June, which has no data.
            Assert.Equal(new[] { "SNO", "NAME", "TYPE", "01/06/2035", "02/06/2035", "03/06/2035", "Total" }, cols);
            // Cells hold the actual amount (AAmt), not SAmt, so the total is 880 + 940 = 1820.
            // Days without a line stay empty.
            Assert.Equal(new[] { "1|DAY END DE3|SB|880|940||1820", "14|DAY END DE3|500||1500||1500" }, rows);
            // Text in the find box hides every row that does not match.
            Assert.Empty(found);
        }

        [Fact]
        public void SummaryKeepsToTheBranchesTickedInItsSavedFilter()
        {
            // DE7 exists as a branch but has no sheet lines.
            Branch("DE6", 106, "insert into BranchMaster values ('DE7','DAY END DE7','DE7',107);"
                + "insert into BrDayEndRpt (TDate,TTime,Sno,Vtype,SAmt,AAmt,mDay,UCode,EDate) values ('2035-07-01','10:00',1,'SB',900,880,'DE6',1,'2035-07-01')");
            string[] all = null, rows = null;
            var messages = Open<frmBrDayEndReportSummary>("button2", f =>
            {
                Ui.Find<DateTimePicker>(f, "dtfrom").Value = new DateTime(2035, 7, 1);
                Ui.Find<DateTimePicker>(f, "dtto").Value = new DateTime(2035, 7, 1);
                Ui.Find<Button>(f, "btserach").PerformClick();
                all = Rows(Ui.Find<DataGridView>(f, "gvsalessummary"));
                // The filter's buttons are hidden on this screen, so they are clicked from code.
                Ui.Find<DataGridView>(f, "gvBranch").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["BranchCode"].Value == "DE7").Cells["AAdd"].Value = true;
                // Reruns the search limited to the ticked branch DE7, which has no lines, so the
                // grid ends up empty.
                Ui.Invoke(Ui.Find<Button>(f, "btsearch21"), "OnClick", EventArgs.Empty);
                rows = Rows(Ui.Find<DataGridView>(f, "gvsalessummary"));
                Ui.Invoke(Ui.Find<Button>(f, "btclear"), "OnClick", EventArgs.Empty);
            });
            // Neither the search nor the filter buttons show any message.
            Assert.Empty(messages);
            Assert.Equal(new[] { "DAY END DE6|SB|880|880" }, all);
            Assert.Empty(rows);
        }
    }
}
