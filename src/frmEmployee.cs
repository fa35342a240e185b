using System;
using System.Windows.Forms;

namespace QUADANIA
{
    public partial class frmEmployee : Form
    {
        public frmEmployee()
        {
            this.InitializeComponent();
        }

        private void btcancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmEmployee_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt && e.KeyCode == Keys.C)
            {
                btcancel.PerformClick();
            }
        }
    }
}
