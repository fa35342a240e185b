namespace QUADANIA
{
    partial class frmBranchMonthlyCustOS
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // label65
            // 
            this.label65.Text = "BRANCH MONTHLY OS SUMMARY OF CUSTOMER";
            // 
            // frmBranchMonthlyCustOS
            // 
            this.Name = "frmBranchMonthlyCustOS";
            this.Text = "Branch Monthly OS Summary of Customer";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
