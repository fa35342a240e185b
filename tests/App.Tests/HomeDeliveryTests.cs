/*
 * Covers tagging today's sale invoices for home delivery and the trend report built from those
 * tags. Branch seeds a branch whose voucher numbers are n followed by 01 to 04. Tag presses the
 * menu item and lets a 50 ms timer find the dialog, run the test's actions on it and close it, so
 * the actions run while the press is still in progress. Rows reads visible grid cells, and Tags
 * reads a branch's saved HomeDelInvdet rows, so each test compares what the dialog shows with what
 * reached the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

namespace QUADANIA.Tests
{
    [Collection("app")]
    public class HomeDeliveryTests
    {
        /// <summary>
        /// The ISO form fits the SQL literals and matches the dates that Tags formats back.
        /// </summary>
        static readonly string Today = DateTime.Today.ToString("yyyy-MM-dd");

        /// <summary>Logs in to branch code with today's sale invoices n01..n03 and a purchase n04.</summary>
        static void Branch(string code, int n)
        {
            Ui.LogInAsAdmin();
            module.BranchmDay = code;
            // For H11 and 111 the vouchers are 11101 to 11104. 11102 is on account -1, and 11104
            // is a purchase, which the dialog is expected to leave out.
            module.NonQuery("insert into BranchMaster values ('" + code + "','HD " + code + "','" + code + "'," + n + ");"
                + "insert into AdminAcm (code,Name,SLCD) values (" + n + ",'CUST " + code + "','CL');"
                + "insert into BranchSalepurchase1 (mDay,trntype,Vtyp,Vno,Vdt,Acno,Amt) values ('" + code + "','SB','SB'," + n + "01,'" + Today + "'," + n + ",110),"
                + "('" + code + "','SB','SB'," + n + "02,'" + Today + "',-1,120),('" + code + "','SB','SB'," + n + "03,'" + Today + "'," + n + ",130),('" + code + "','PB','PB'," + n + "04,'" + Today + "'," + n + ",140)");
        }

        /// <summary>Clicks HOME DELIVERY INVOICE TAG, runs act on the dialog, closes it; returns the message texts.</summary>
        static List<string> Tag(Action<frmInvHomedelivery, DataGridView> act)
        {
            var menu = Ui.ShowMenu();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<frmInvHomedelivery>().FirstOrDefault(x => x.Visible);
                // Stopping the timer first keeps a later tick from running act again. Closing the
                // dialog lets the menu press return.
                if (f != null) { timer.Stop(); act(f, Ui.Find<DataGridView>(f, "gvinvoicelist")); f.Close(); }
            };
            var texts = Ui.AnsweringMessages(() => { timer.Start(); Ui.Press(menu, "hOMEDELIVERYINVOICETAGToolStripMenuItem"); });
            menu.Close();
            return texts;
        }

        /// <summary>
        /// Only visible rows are read, so rows hidden by a search box do not count. Cells are
        /// joined by | and rows by commas.
        /// </summary>
        static string Rows(DataGridView g, params string[] cols) => string.Join(",", g.Rows.Cast<DataGridViewRow>().Where(r => r.Visible)
            .Select(r => string.Join("|", cols.Select(c => r.Cells[c].FormattedValue))));

        static string Tags(string code) => string.Join(",", module.Query("select TID, VNo, Acno, TDate from HomeDelInvdet where BranchCode='" + code + "' order by VNo")
            .Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1] + "|" + r[2] + "|" + ((DateTime)r[3]).ToString("yyyy-MM-dd")));

        [Fact]
        public void SaveTagsTheTickedInvoicesOnceAndAdminDeleteRemovesTheTagsLeftTicked()
        {
            Branch("H11", 111);
            var seen = new List<string>();
            var texts = Tag((f, g) =>
            {
                seen.Add(Rows(g, "VNo", "Name", "Amt", "BranchCode", "BrName", "AAdd") + "#" + Ui.Find<TextBox>(f, "txtcount").Text);
                g.Rows[0].Cells["AAdd"].Value = true;
                g.Rows[2].Cells["AAdd"].Value = true;
                Ui.Find<Button>(f, "btsave").PerformClick();
                seen.Add(Rows(g, "TID", "VNo", "AAdd"));
                Ui.Find<Button>(f, "btsave").PerformClick();
                seen.Add(Tags("H11"));
                g.Rows[0].Cells["AAdd"].Value = false;
                Ui.Find<Button>(f, "btdelete").PerformClick();
            });
            Assert.Equal(new[] { "Do you want to save data", "Data saved successfully", "Do you want to save data", "Data saved successfully", "Do you want to delete data" }, texts);
            // The initial list holds only the three sale invoices, none ticked, with 11102's name
            // empty and a count of 3.
            Assert.Equal("11101|CUST H11|110.00|H11|HD H11|False,11102||120.00|H11|HD H11|False,11103|CUST H11|130.00|H11|HD H11|False#3", seen[0]);
            // After both saves: the two tags, listed ticked with their TIDs.
            var tids = seen[2].Split(',').Select(t => t.Split('|')[0]).ToArray();
            // Even after the second save there are exactly two tags, so saving again does not
            // duplicate them.
            Assert.Equal(tids[0] + "|11101|111|" + Today + "," + tids[1] + "|11103|111|" + Today, seen[2]);
            // After the first save, the ticked rows show their new TIDs and the unticked 11102
            // shows 0.
            Assert.Equal(tids[0] + "|11101|True,0|11102|False," + tids[1] + "|11103|True", seen[1]);
            // Delete removed 11103, which was still ticked, and kept 11101, which was unticked
            // just before. It showed only its confirmation.
            Assert.Equal(tids[0] + "|11101|111|" + Today, Tags("H11"));
        }

        [Fact]
        public void SaveNeedsTheSaveRightAndDeleteTheAdminGroup()
        {
            Branch("H12", 112);
            module.NonQuery("insert into HomeDelInvdet (VNo,Acno,TDate,BranchCode) values (11201,112,'" + Today + "','H12')");
            string before = Tags("H12");
            var texts = Tag((f, g) =>
            {
                g.Rows[1].Cells["AAdd"].Value = true;
                // User 999 lacks the save right. After user 1 is restored, group USER is refused
                // the delete. Each refusal is a single message, and the saved tags stay unchanged.
                module.Usercode = 999;
                Ui.Find<Button>(f, "btsave").PerformClick();
                module.Usercode = 1;
                module.UGType = "USER";
                Ui.Find<Button>(f, "btdelete").PerformClick();
                module.UGType = "ADMIN";
            });
            Assert.Equal(new[] { "UNAUTHORIZED ACCESS !!", "UNAUTHORIZED ACCESS !!" }, texts);
            Assert.Equal(before, Tags("H12"));
        }

        [Fact]
        public void TrendCountsEachDaysTagsPerBranchUnderATotalRowSearchesAndExports()
        {
            Ui.LogInAsAdmin();
            module.BranchmDay = "H13";
            // H13 has two tags on 2 March, one on 3 March and one on 4 March, which is outside the
            // range. H14's tag belongs to another branch.
            module.NonQuery("insert into BranchMaster values ('H13','HD THIRTEEN','H13',113),('H14','HD FOURTEEN','H14',114);"
                + "insert into HomeDelInvdet (VNo,Acno,TDate,BranchCode) values (1,1,'2036-03-02','H13'),(2,1,'2036-03-02','H13'),(3,1,'2036-03-03','H13'),"
                + "(4,1,'2036-03-04','H13'),(5,1,'2036-03-02','H14')");
            var f = Ui.Open<frmBrHDTrend>("homeDeliveryTrendToolStripMenuItem");
            Ui.Find<DateTimePicker>(f, "dtfrom").Value = new DateTime(2036, 3, 1);
            Ui.Find<DateTimePicker>(f, "dtto").Value = new DateTime(2036, 3, 3);
            Ui.Click(f, "btserach");
            var g = Ui.Find<DataGridView>(f, "gvsalessummary");
            Assert.Equal("BrName|Code|01/03/2036|02/03/2036|03/03/2036|Total", string.Join("|", g.Columns.Cast<DataGridViewColumn>().Select(c => c.Name)));
            // There is a column for each day of the range, empty days included, with TOTAL listed
            // first. Only H13 appears, so the total equals its row: 0 + 2 + 1 = 3.
            Assert.Equal("TOTAL||0|2|1|3,HD THIRTEEN|H13|0|2|1|3", Rows(g, "BrName", "Code", "01/03/2036", "02/03/2036", "03/03/2036", "Total"));

            Ui.Find<TextBox>(f, "txtfind1").Text = "THIRT";
            // The search hides the TOTAL row as well, and the export then holds only the header
            // and H13's row.
            Assert.Equal("HD THIRTEEN", Rows(g, "BrName"));
            string docs = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            var before = Directory.Exists(docs) ? Directory.GetFiles(docs, "BRSALETREND*.xlsx") : new string[0];
            Ui.AnsweringMessages(() => Ui.Find<Button>(f, "btexport").PerformClick());
            using (var wb = new XLWorkbook(Directory.GetFiles(docs, "BRSALETREND*.xlsx").Except(before).Single()))
            {
                Assert.Equal("BrName|Code|01/03/2036|02/03/2036|03/03/2036|Total|HD THIRTEEN|H13|0|2|1|3", string.Join("|", wb.Worksheet(1).CellsUsed().Select(c => c.GetString())));
            }
            f.MdiParent.Close();
        }
    }
}
