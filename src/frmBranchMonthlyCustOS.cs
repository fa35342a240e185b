using System.Windows.Forms;

namespace QUADANIA
{
    /// <summary>The branch's customers with their outstanding sale bills by month.</summary>
    public partial class frmBranchMonthlyCustOS : frmBranchMonthlySuppOS
    {
        public frmBranchMonthlyCustOS()
        {
            this.InitializeComponent();
            vtype = "SB";
            slcd = "CL";
            histtype = "BRCUSTOSHIST";
            sheet = "CUSTOSSUMMARY";
        }

        /// <summary>The customer's name opens the loyalty points; any other cell the receipts.</summary>
        protected override Form History(int column)
        {
            return column == 1 ? new frmPointHistory() : base.History(column);
        }
    }
}
