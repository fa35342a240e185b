using System;
using System.Configuration;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace QUADANIA
{
    static class Program
    {
        /// <summary>
        /// Reads the connection strings and the outside-service settings from App.config, shows the
        /// login and, after a good login, runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            LoadSettings();
            SetDateFormat();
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

        /// <summary>
        /// The forms fill their date pickers' Text from ToShortDateString(). Mono's picker only
        /// takes Text in its own display format (the long date), so the long date pattern is made
        /// the short one.
        /// </summary>
        public static void SetDateFormat()
        {
            CultureInfo culture = (CultureInfo)CultureInfo.CurrentCulture.Clone();
            culture.DateTimeFormat.LongDatePattern = culture.DateTimeFormat.ShortDatePattern;
            CultureInfo.DefaultThreadCurrentCulture = culture;
            Thread.CurrentThread.CurrentCulture = culture;
        }

        public static void LoadSettings()
        {
            module.ConnectionString = ConfigurationManager.ConnectionStrings["Warehouse"].ConnectionString;
            module.onlineAdminConnectionString = ConfigurationManager.ConnectionStrings["AMS_Admin"].ConnectionString;
            module.ws01ConnectionString = ConfigurationManager.ConnectionStrings["AMS_WS_01"].ConnectionString;
            var s = ConfigurationManager.AppSettings;
            module.FtpHost = s["FtpHost"];
            module.FtpUser = s["FtpUser"];
            module.FtpPassword = s["FtpPassword"];
            module.FileWebHost = s["FileWebHost"];
            module.WhatsAppApiUrl = s["WhatsAppApiUrl"];
            module.WhatsAppApiKey = s["WhatsAppApiKey"];
            module.SmtpHost = s["SmtpHost"];
            module.SmtpPort = int.Parse(s["SmtpPort"]);
            module.SmtpSsl = bool.Parse(s["SmtpSsl"]);
            module.SmtpUser = s["SmtpUser"];
            module.SmtpPassword = s["SmtpPassword"];
        }
    }
}
