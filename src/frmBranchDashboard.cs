/*
 * Shows one branch's sale, purchase, customer, outstanding, stock and expiry figures, mostly for a
 * chosen date range, each filtered to the branch code in module.BranchmDay. On load the range runs
 * from the first of the current month to today, and loaddata fills the labels. The Search button
 * and Ctrl+F rerun loaddata with whatever dates are picked. loaddata pulls four tables and one
 * reader through the module helpers, totals them in memory with LINQ, and writes each result into
 * its own label. An exception shows a message box and leaves any labels already written in place.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace QUADANIA
{
    public partial class frmBranchDashboard : Form
    {
        public frmBranchDashboard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Today is written as a short date, parsed back, and used to build the first of that
        /// month. For example, 17 March gives a range of 1 March to 17 March.
        /// </summary>
        private void frmBranchDashboard_Load(object sender, EventArgs e)
        {
            ControlBox = false;
            dtto.Text = DateTime.Today.ToShortDateString();

            DateTime vdt = DateTime.Parse(dtto.Text);
            var day = new DateTime(vdt.Year, vdt.Month, 1);
            dtfrom.Text = day.ToShortDateString();

            loaddata();
            grMain.Focus();
        }

        /// <summary>
        /// Any return to the normal window state is turned straight into maximized, so the form
        /// stays maximized or minimized.
        /// </summary>
        private void frmBranchDashboard_Resize(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
                this.WindowState = FormWindowState.Maximized;
        }

        private void btserach_Click(object sender, EventArgs e)
        {
            loaddata();
        }

        private void btcancel_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Reads both pickers on every call, so a search always uses the dates currently shown.
        /// </summary>
        void loaddata()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                DateTime vdttodt = DateTime.Parse(dtto.Text);
                DateTime vdtfrmdt = DateTime.Parse(dtfrom.Text);

                // This is the cut-off for the non-moving query below. For example, a to-date of 30
                // June gives 30 March.
                DateTime vdttodt3 = vdttodt.AddMonths(-3);

                // BETWEEN includes both the from-date and the to-date.
                DataTable dts1 = module.Query("select trntype, Vtyp, Vdt, Acno, Amt,mDay from BranchSalepurchase1 where Vdt between '" + vdtfrmdt.ToString("yyyy-MM-dd") + "' and '" + vdttodt.ToString("yyyy-MM-dd") + "' ");
                // Clqty is cast to int, and Costrate and Stockval to decimal, so that the
                // Field<int> and Field<decimal> reads below match the column types.
                DataTable dts2 = module.Query("select code,name,mDay,convert(int, Clqty) as Clqty,CONVERT(decimal(18,2), Costrate) as Costrate,  CONVERT(decimal(18,2) ,Clqty*Costrate) as Stockval from BranchItem with(nolock) where mDay='" + module.BranchmDay + "'");
                DataTable dts3 = module.Query("select Vdt, Pbillno, Itemc, Expiry, TQty, BQty, Cost, Srate, Acno, CONVERT(decimal(18, 2), TQty * Cost) as StockVal,mDay  from BranchFIFO where Vdt between '" + vdtfrmdt.ToString("yyyy-MM-dd") + "' and '" + vdttodt.ToString("yyyy-MM-dd") + "' ");
                // Expiry is read as text: the left two characters are taken as month, the right
                // two as year with "20" put in front, and the day is always "01". For example
                // "07/25" becomes '01/07/2025', read day first (style 103) whatever the session's
                // date format. Unlike the other queries, this one ignores the chosen date range.
                DataTable dts4 = module.Query("select Vdt, Pbillno, Itemc, Expiry, TQty, BQty, Cost, Srate, Acno, CONVERT(decimal(18, 2), TQty * Cost) as StockVal,mDay,CONVERT(date, CONCAT('01/', left(BranchFIFO.expiry, 2), '/', concat('20', RIGHT(BranchFIFO.expiry, 2))), 103) as expirydt, DATEDIFF(day, CONVERT(date, CONCAT('01/', left(BranchFIFO.expiry, 2), '/', concat('20', RIGHT(BranchFIFO.expiry, 2))), 103), getdate()) as daydiff  from BranchFIFO where BQty > 0 and Expiry <> '' and Vtype = 'PB' ");


                // Each total sums Amt over this branch's rows of one trntype. When no row matches,
                // the sum is 0.
                var saleamt = (from row in dts1.AsEnumerable() where row.Field<string>("trntype") == "SB" && row.Field<string>("mDay") == module.BranchmDay select row.Field<decimal>("Amt")).Sum();

                var saleretamt = (from row in dts1.AsEnumerable() where row.Field<string>("trntype") == "SR" && row.Field<string>("mDay") == module.BranchmDay select row.Field<decimal>("Amt")).Sum();

                var purchaseamt = (from row in dts1.AsEnumerable() where row.Field<string>("trntype") == "PB" && row.Field<string>("mDay") == module.BranchmDay select row.Field<decimal>("Amt")).Sum();

                var purretamt = (from row in dts1.AsEnumerable() where row.Field<string>("trntype") == "PR" && row.Field<string>("mDay") == module.BranchmDay select row.Field<decimal>("Amt")).Sum();

                // Counts AdminAcm codes with SLCD 'CL' and code above 1 for this branch. The
                // active-customer label shows the same text.
                lbltotcust.Text = " TOTAL CUSTOMER :" + module.CountData("AdminAcm", "code", "Where SLCD='CL' and code>1 and BranchCode='" + module.BranchmDay + "'").ToString();
                lblactivecust.Text = lbltotcust.Text;
                lblos.Text = "TOTAL OS AMOUNT: " + module.SumValue("BranchBillost", "Osamt", " Where Vtype='SB' and mDay='" + module.BranchmDay + "'").ToString();

                // Only Clqty exactly 0 is out of stock, so negative quantities count as in stock.
                // For example, 120 items with 15 at zero gives 105 in stock.
                int zeroqtycnt = dts2.AsEnumerable().Count(row => row.Field<string>("mDay") == module.BranchmDay && row.Field<int>("Clqty") == 0);
                int itemcnt = dts2.AsEnumerable().Count(row => row.Field<string>("mDay") == module.BranchmDay);

                int instockcnt = itemcnt - zeroqtycnt;

                // Counts this branch's items with no closing quantity and totals their stock value.
                int outstockcnt = dts2.AsEnumerable().Count(row => row.Field<string>("mDay") == module.BranchmDay && row.Field<int>("Clqty") == 0);
                var outstockval = (from row in dts2.AsEnumerable() where row.Field<string>("mDay") == module.BranchmDay && row.Field<int>("Clqty") == 0 select row.Field<decimal>("Stockval")).Sum();

                lbloutstock.Text = "OUT OF STOCK : " + outstockcnt.ToString() + " / " + outstockval.ToString();

                // Sums Stockval over every item of the branch, whatever its quantity, so it is not
                // limited to the in-stock count shown beside it.
                var stockval = (from row in dts2.AsEnumerable() where row.Field<string>("mDay") == module.BranchmDay select row.Field<decimal>("Stockval")).Sum();
                
                lblstockval.Text = "STOCK VALUE : " + instockcnt.ToString() + " / " + stockval.ToString();

                // A daydiff above 0 means the first of the expiry month is before today. An item
                // expiring this month is counted only from the 2nd onward.
                int expirycnt = dts4.AsEnumerable().Count(row => row.Field<string>("mDay") == module.BranchmDay && row.Field<int>("daydiff") > 0);
                var expiryval = (from row in dts4.AsEnumerable() where row.Field<string>("mDay") == module.BranchmDay && row.Field<int>("daydiff") > 0 select row.Field<decimal>("StockVal")).Sum();

                // The counter-sale figures count and sum rows whose Acno is -1, of any trntype.
                int cscnt = dts1.AsEnumerable().Count(row => row.Field<string>("mDay") == module.BranchmDay && row.Field<int>("Acno") == -1);
                var csamt = (from row in dts1.AsEnumerable() where row.Field<string>("mDay") == module.BranchmDay && row.Field<int>("Acno") == -1 select row.Field<decimal>("Amt")).Sum();


                // Non-moving items have positive stock and a Barcode with no SB line after the
                // three-month cut-off. The query returns one row; SUM is NULL when nothing
                // matches, so the label then shows an empty value.
                SqlDataReader stk = module.Rquery("select COUNT(code) as itemcnt, CONVERT(decimal(18, 2), SUM(Clqty * Costrate)) as Stockval from BranchItem with (nolock) where Clqty > 0  and  mDay = '" + module.BranchmDay + "' and Barcode not in (select Itemc from BranchSalePurchase2 where Vdt > '" + vdttodt3.ToString("yyyy-MM-dd") + "' and  mDay='" + module.BranchmDay + "' and Vtype = 'SB')");

                while (stk.Read())
                {
                    lblnonmoving.Text = "NON MOVING COUNT : " + stk["itemcnt"].ToString() + " / " + stk["Stockval"].ToString();
                }
                stk.Close();

                lblstockval.Text = "STOCK VALUE : " + instockcnt.ToString() + " / " + stockval.ToString();
                lblsale.Text = "SALE : " + saleamt.ToString();
                lblsaleret.Text = "SALE RETURN : " + saleretamt.ToString();
                lblpurchase.Text = "PURCHASE : " + purchaseamt.ToString();
                lblpurret.Text = "PURCHASE RETURN : " + purretamt.ToString();
                lblexpiry.Text = "EXPIRY : " + expirycnt.ToString() + " / " + expiryval.ToString();
                lblcs.Text = "COUNTER SALE : " + cscnt.ToString() + " / " + csamt.ToString();
            }
            catch (Exception exMsg)
            {
                // exMsg.ToString() shows the exception type and stack trace, not just the message.
                MessageBox.Show(exMsg.ToString(), "JE Plus", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        
        }

        private void btRefresh_Click(object sender, EventArgs e)
        {
            loaddata();
        }

        /// <summary>
        /// KeyPreview is on, so these shortcuts fire whichever child control has focus.
        /// </summary>
        private void frmBranchDashboard_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt && e.KeyCode == Keys.C)
            {
                btcancel_Click(this, e);
            }
            if (e.Control && e.KeyCode == Keys.F)
            {
                btserach_Click(this, e);
            }
        }

        private void lblsale_Click(object sender, EventArgs e)
        {

        }
    }
}
