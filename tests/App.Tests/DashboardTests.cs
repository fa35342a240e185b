/*
 * Drives the branch dashboard from end to end. The first test seeds two branches' accounts, bills,
 * outstandings, items and FIFO lots straight into the database. It opens the menu, which shows a
 * dashboard child by itself, and checks each label for branch DSH. It then searches a date range
 * and uses the shortcut keys. The second test checks that the menu's button opens another
 * dashboard only for a user with the view right.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace QUADANIA.Tests
{
    [Collection("app")]
    public class DashboardTests
    {
        /// <summary>
        /// Reads a label by control name, and every check compares its whole text, so the prefix,
        /// spacing and number format all count.
        /// </summary>
        static string Label(Form f, string name) => Ui.Find<Label>(f, name).Text;

        /// <summary>
        /// Calls the form's protected OnKeyDown directly, so the shortcut runs without the form
        /// needing focus.
        /// </summary>
        static void Press(Form f, Keys keys) =>
            Ui.Invoke(f, "OnKeyDown", new KeyEventArgs(keys));

        [Fact]
        public void ShowsTheBranchsOwnFiguresAndSearchRecomputesThem()
        {
            Ui.LogInAsAdmin();
            // Figures are limited to this branch, and each DSX row is there to show it is left
            // out, such as the 7777 counter sale.
            module.BranchmDay = "DSH";
            // Today's date as a quoted SQL literal, so every seeded row falls in the dashboard's
            // default range.
            string d = "'" + DateTime.Today.ToString("yyyy-MM-dd") + "'";
            module.NonQuery("insert into BranchMaster values ('DSH','DASH','DSH',91),('DSX','DASH X','DSX',92);"
                + "insert into AdminAcm (code,Name,SLCD,BranchCode) values (94001,'C1','CL','DSH'),(94002,'C2','CL','DSH'),(94003,'S1','SL','DSH'),(94004,'C3','CL','DSX');"
                + "insert into BranchSalepurchase1 (mDay,trntype,Vtyp,Vno,Vdt,Acno,Amt) values ('DSH','SB','SB',1," + d + ",94001,1000.50),('DSH','SB','SB',2," + d + ",-1,300),"
                + "('DSH','SR','SR',3," + d + ",94001,100),('DSH','PB','PB',4," + d + ",94003,2000),('DSH','PR','PR',5," + d + ",94003,50),('DSX','SB','SB',6," + d + ",-1,7777);"
                + "insert into BranchBillost (mDay,Vtype,Vno,Vdt,Acno,Osamt) values ('DSH','SB',1," + d + ",94001,250.40),('DSH','SB',7," + d + ",94002,100),('DSH','PB',4," + d + ",94003,900),('DSX','SB',6," + d + ",94004,40);"
                + "insert into BranchItem (mDay,code,Barcode,name,Clqty,Costrate) values ('DSH',94101,94101,'I1',10,5.50),('DSH',94102,94102,'I2',0,3),('DSH',94103,94103,'I3',4,2.25),('DSX',94104,94104,'I4',8,1);"
                + "insert into BranchSalePurchase2 (mDay,Vtype,Vno,Vdt,Acno,Itemc,Qty) values ('DSH','SB',1," + d + ",94001,94101,2),('DSX','SB',6," + d + ",-1,94103,1);"
                + "insert into BranchFIFO (mDay,Vtype,Vdt,Acno,Itemc,Expiry,TQty,BQty,Cost) values ('DSH','PB'," + d + ",94003,94101,'01/20',10,4,5.50),('DSH','PB'," + d + ",94003,94103,'12/99',4,4,2.25),('DSX','PB'," + d + ",94003,94104,'01/20',8,8,1)");

            var menu = Ui.ShowMenu();
            var dash = menu.MdiChildren.OfType<frmBranchDashboard>().Single();
            // 1300.50 = 1000.50 + 300, the two DSH SB bills. The 300 bill has account -1 and also
            // counts as the counter sale checked below.
            Assert.Equal("SALE : 1300.50", Label(dash, "lblsale"));
            Assert.Equal("SALE RETURN : 100.00", Label(dash, "lblsaleret"));
            Assert.Equal("PURCHASE : 2000.00", Label(dash, "lblpurchase"));
            Assert.Equal("PURCHASE RETURN : 50.00", Label(dash, "lblpurret"));
            // Both customer labels count the two DSH accounts with SLCD 'CL' (94001, 94002). 94003
            // is 'SL' and 94004 belongs to DSX.
            Assert.Equal(" TOTAL CUSTOMER :2", Label(dash, "lbltotcust"));
            Assert.Equal(" TOTAL CUSTOMER :2", Label(dash, "lblactivecust"));
            // 350.4 = 250.40 + 100, the DSH SB outstandings. The PB 900 and the DSX 40 are not
            // added, and this label has no fixed two decimals.
            Assert.Equal("TOTAL OS AMOUNT: 350.4", Label(dash, "lblos"));
            // I2 has closing qty 0, so it is the one out-of-stock item and has no value.
            Assert.Equal("OUT OF STOCK : 1 / 0.00", Label(dash, "lbloutstock"));
            // 64.00 = 10 × 5.50 (I1) + 4 × 2.25 (I3), the two DSH items with stock.
            Assert.Equal("STOCK VALUE : 2 / 64.00", Label(dash, "lblstockval"));
            // I3 has stock but no sale line, giving 9.00 = 4 × 2.25. I1 was sold on bill 1, so it
            // is not counted.
            Assert.Equal("NON MOVING COUNT : 1 / 9.00", Label(dash, "lblnonmoving"));
            // Only I1's lot carries the '01/20' expiry, and 55.00 equals 10 × 5.50. I3's '12/99'
            // lot is not counted.
            Assert.Equal("EXPIRY : 1 / 55.00", Label(dash, "lblexpiry"));
            Assert.Equal("COUNTER SALE : 1 / 300.00", Label(dash, "lblcs"));

            // A range with no rows: the range's figures fall to zero, the stock's stay; Ctrl+F brings them back.
            Ui.Find<DateTimePicker>(dash, "dtfrom").Value = new DateTime(2001, 1, 1);
            Ui.Find<DateTimePicker>(dash, "dtto").Value = new DateTime(2001, 1, 31);
            // With no rows in the range, the labels show a bare 0 rather than 0.00, while the
            // stock labels keep their figures.
            Ui.Click(dash, "btserach");
            Assert.Equal("SALE : 0", Label(dash, "lblsale"));
            Assert.Equal("PURCHASE RETURN : 0", Label(dash, "lblpurret"));
            Assert.Equal("OUT OF STOCK : 1 / 0.00", Label(dash, "lbloutstock"));
            Assert.Equal("COUNTER SALE : 0 / 0", Label(dash, "lblcs"));
            Ui.Find<DateTimePicker>(dash, "dtto").Value = DateTime.Today;
            Press(dash, Keys.Control | Keys.F);
            Assert.Equal("SALE : 1300.50", Label(dash, "lblsale"));

            // Alt+C closes and disposes the dashboard.
            Press(dash, Keys.Alt | Keys.C);
            Assert.True(dash.IsDisposed);
            menu.Close();
        }

        [Fact]
        public void DashboardButtonOpensItOnlyWithTheViewRight()
        {
            Ui.LogInAsAdmin();
            var menu = Ui.ShowMenu();

            // User 99 holds no right, and Ui.Choose returns the messages shown, here only the
            // refusal.
            module.Usercode = 99;
            Assert.Equal(new[] { "UNAUTHORIZED ACCESS !!" }, Ui.Choose(menu, "btdashboard"));
            // The single dashboard is the one the menu opened by itself, so the refused click
            // added none.
            Assert.Single(menu.MdiChildren.OfType<frmBranchDashboard>());

            module.Usercode = 1;
            Ui.Press(menu, "btdashboard");
            // User 1 gets a second dashboard beside the one opened automatically.
            Assert.Equal(2, menu.MdiChildren.OfType<frmBranchDashboard>().Count());
            menu.Close();
        }
    }
}
