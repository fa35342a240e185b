using System;
using System.Configuration;
using System.Windows.Forms;

namespace QUADANIA
{
    static class Program
    {
        /// <summary>
        /// Reads the connection strings from App.config, shows the login and, after a good login,
        /// runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            LoadSettings();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            using (frmLogin login = new frmLogin())
            {
                if (login.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }
            Application.Run(new Menu());
        }

        public static void LoadSettings()
        {
            module.ConnectionString = ConfigurationManager.ConnectionStrings["Warehouse"].ConnectionString;
            module.onlineAdminConnectionString = ConfigurationManager.ConnectionStrings["AMS_Admin"].ConnectionString;
            module.ws01ConnectionString = ConfigurationManager.ConnectionStrings["AMS_WS_01"].ConnectionString;
        }
    }
}
