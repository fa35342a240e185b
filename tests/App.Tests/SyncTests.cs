/*
 * Drives the sync screen through the menu and checks what it copies from the admin database into
 * the branch database. Admin writes straight to the admin database, and Scalar reads one value
 * from the branch side. Sync logs in and starts a timer before choosing the menu item, so the
 * timer's ticks can act on the sync form while Choose is still running. The timer clicks the sync
 * button, records the grid, and closes the form. Both tests share the static admin connection
 * string, so the failure test puts it back afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

namespace QUADANIA.Tests
{
    [Collection("app")]
    public class SyncTests
    {
        static void Admin(string sql)
        {
            using (var cn = new SqlConnection(module.onlineAdminConnectionString))
            {
                cn.Open();
                new SqlCommand(sql, cn).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the first cell of the first row as text. With no rows, the Rows[0] indexer
        /// throws.
        /// </summary>
        static string Scalar(string sql) => module.Query(sql).Rows[0][0].ToString();

        /// <summary>Opens SYNC DATA from the menu, clicks SYNC; returns the message texts and the grid's lines.</summary>
        static List<string> Sync(out string[] lines)
        {
            Ui.LogInAsAdmin();
            var menu = Ui.ShowMenu();
            string[] shown = null;
            ExceptionDispatchInfo error = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // This is null until the form is shown, so the timer keeps polling every 50 ms.
                var f = Application.OpenForms.OfType<frmSync>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                // Stopping the timer before the click keeps a later tick from finding the same
                // form and clicking again while the click is still busy.
                timer.Stop();
                try
                {
                    Ui.Find<Button>(f, "btsync").PerformClick();
                    // Each row becomes "first second". The tests split on the first space, which
                    // works because the table names have no spaces.
                    shown = Ui.Table(f, "gvSync").Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1]).ToArray();
                }
                catch (Exception x) { error = ExceptionDispatchInfo.Capture(x); }
                finally { f.Close(); }
            };
            timer.Start();
            var messages = Ui.Choose(menu, "syncDataToolStripMenuItem");
            timer.Dispose();
            menu.Close();
            // An exception thrown inside Tick would surface in the message loop rather than in the
            // test. Rethrowing it here keeps the original stack trace.
            error?.Throw();
            // If no visible form ever appeared, lines comes back null.
            lines = shown;
            return messages;
        }

        [Fact]
        public void SyncCopiesTheAdminMastersOnceAndTheCustomersReachTheReportFilter()
        {
            // Codes in the 19xxx range keep these rows apart from other seed data. One account is
            // CL and one is SL, for the report check at the end.
            Admin("insert into AdminAcm (code,Name,SLCD) values (19001,'CUST 19A','CL'),(19002,'SUPP 19S','SL');"
                + "insert into AdminItem (code,Barcode,Name,Pack,Mrp,ItemCat,compcode) values (19101,19101,'ITEM 19ONE','10 TAB',12.5,1911,1901);"
                + "insert into Company values (1901,'COMP 19X'); insert into AdminMaster values (1911,'CAT 19P','IC')");
            Assert.Equal(new[] { "Data saved successfully" }, Sync(out string[] lines));
            // The grid lists the four tables in this order.
            Assert.Equal(new[] { "AdminAcm", "AdminItem", "Company", "AdminMaster" }, lines.Select(l => l.Split(' ')[0]));
            var admin = module.AdminQuery("select (select count(*) from AdminAcm), (select count(*) from AdminItem), (select count(*) from Company), (select count(*) from AdminMaster)").Rows[0];
            // The second word of each grid line must equal the admin table's row count, so the
            // grid reports whole tables.
            Assert.Equal(admin.ItemArray.Select(c => c.ToString()), lines.Select(l => l.Split(' ')[1]));
            Assert.Equal("CUST 19A CL", Scalar("select Name + ' ' + SLCD from AdminAcm where code=19001"));
            // The decimal 12.5 is expected to read back through convert as 12.50.
            Assert.Equal("ITEM 19ONE 10 TAB 12.50 1911 1901", Scalar("select Name + ' ' + Pack + ' ' + convert(varchar(20), Mrp) + ' ' + convert(varchar(10), ItemCat) + ' ' + convert(varchar(10), compcode) from AdminItem where code=19101"));

            // A second sync replaces the rows by their code: no doubles, and the admin's changes come through.
            Admin("update AdminAcm set Name='CUST 19B' where code=19001");
            Assert.Equal(new[] { "Data saved successfully" }, Sync(out lines));
            // Each count must be exactly 1, so the rows were replaced rather than added again.
            Assert.Equal("1 1 1 1 1", Scalar("select concat((select count(*) from AdminAcm where code=19001), ' ', (select count(*) from AdminAcm where code=19002), ' ', "
                + "(select count(*) from AdminItem where code=19101), ' ', (select count(*) from Company where code=1901), ' ', (select count(*) from AdminMaster where code=1911))"));
            Assert.Equal("CUST 19B", Scalar("select Name from AdminAcm where code=19001"));

            var menu = Ui.ShowMenu();
            Ui.Choose(menu, "customerMonthlySalesSummaryToolStripMenuItem");
            var names = Ui.Find<DataGridView>(menu.MdiChildren.OfType<frmBranchCustMonthlySaleSummary>().Single(), "gvAccount").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["Name"].Value).ToList();
            menu.Close();
            // The customer report filter includes the CL account and excludes the SL one.
            Assert.Contains("CUST 19B", names);
            Assert.DoesNotContain("SUPP 19S", names);
        }

        [Fact]
        public void SyncShowsTheErrorWhenTheAdminDatabaseCannotBeReached()
        {
            string cs = module.onlineAdminConnectionString;
            // Swapping the database name makes the open fail with SQL Server's "Cannot open
            // database" error.
            module.onlineAdminConnectionString = cs.Replace("AMS_Admin", "AMS_Nowhere");
            try
            {
                var messages = Sync(out string[] lines);
                Assert.Contains("Cannot open database \"AMS_Nowhere\"", Assert.Single(messages));
                // The grid is empty rather than null, which shows the form did open and run.
                Assert.Empty(lines);
            }
            finally
            {
                module.onlineAdminConnectionString = cs;
            }
        }
    }
}
