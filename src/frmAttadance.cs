using System;
using System.Windows.Forms;

namespace QUADANIA
{
    public partial class frmAttadance : Form
    {
        public frmAttadance()
        {
            this.InitializeComponent();
        }

        private void btcancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmAttadance_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt && e.KeyCode == Keys.C)
            {
                btcancel.PerformClick();
            }
        }
    }
}
