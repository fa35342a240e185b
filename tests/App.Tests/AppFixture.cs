using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace QUADANIA.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in on a free port with a fresh data folder, creates the
    /// databases from db/, and points the program's connection strings at it; starts the FTP,
    /// WhatsApp API and SMTP stand-ins on free ports and points the program's settings at them.
    /// </summary>
    public sealed class AppFixture : IDisposable
    {
        readonly Process server;
        readonly List<Process> standIns = new List<Process>();
        public readonly string Root;
        /// <summary>The folder the FTP stand-in serves (Setup/, Whatsappfiles/).</summary>
        public readonly string FtpFolder;
        /// <summary>The WhatsApp API stand-in's log: one JSON line (mobile, msg, ...) per message.</summary>
        public readonly string WhatsAppLog;
        /// <summary>The SMTP stand-in's folder: one .eml file per mail.</summary>
        public readonly string MailFolder;

        public AppFixture()
        {
            Program.SetDateFormat();
            // The program's folder (Report, temp) is the one beside its exe, not the test host's.
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BranchApp.exe");
            mono_runtime_set_main_args(1, new[] { exe });
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "temp"));
            Root = FindRoot();
            string data = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(data);
            string dll = Directory.GetFiles(Path.Combine(Root, "stubs", "SqlServer", "bin"), "SqlServerStandIn.dll", SearchOption.AllDirectories).First();
            server = Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\" 0 \"" + data + "\" \"" + Path.Combine(Root, "db") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            string line;
            while ((line = server.StandardOutput.ReadLine()) != null && !line.StartsWith("LISTENING ")) { }
            if (line == null)
            {
                throw new InvalidOperationException("SQL Server stand-in did not start: " + server.StandardError.ReadToEnd());
            }
            string port = line.Substring("LISTENING ".Length).Trim();
            string cs = "Data Source=127.0.0.1," + port + ";Uid=sa;Pwd=local;Integrated Security=false;Connection Timeout=30;Pooling=true;Database=";
            module.ConnectionString = cs + "Warehouse;";
            module.onlineAdminConnectionString = cs + "AMS_Admin;";
            module.ws01ConnectionString = cs + "AMS_WS_01;";

            FtpFolder = Path.Combine(data, "ftp");
            string stubFtp = Path.Combine(Root, "stubs", "Ftp");
            Directory.CreateDirectory(Path.Combine(FtpFolder, "Whatsappfiles"));
            foreach (string f in Directory.GetFiles(stubFtp, "*", SearchOption.AllDirectories))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(FtpFolder + f.Substring(stubFtp.Length)));
                File.Copy(f, FtpFolder + f.Substring(stubFtp.Length));
            }
            module.FtpUser = "ftpuser";
            module.FtpPassword = "local";
            module.FtpHost = "127.0.0.1:" + StartStandIn("-m pyftpdlib -i 127.0.0.1 -p 0 -w -u ftpuser -P local -d \"" + FtpFolder + "\"", @"starting FTP server on [\d.]+:(\d+)");
            module.FileWebHost = "127.0.0.1";
            WhatsAppLog = Path.Combine(data, "whatsapp.log");
            module.WhatsAppApiKey = "local";
            module.WhatsAppApiUrl = "http://127.0.0.1:" + StartStandIn("\"" + Path.Combine(Root, "stubs", "WhatsApp", "whatsapp.py") + "\" 0 \"" + WhatsAppLog + "\"", @"LISTENING (\d+)") + "/wapp/api/send";
            MailFolder = Path.Combine(data, "mail");
            module.SmtpHost = "127.0.0.1";
            module.SmtpPort = int.Parse(StartStandIn("\"" + Path.Combine(Root, "stubs", "Smtp", "smtp.py") + "\" 0 \"" + MailFolder + "\"", @"LISTENING (\d+)"));
            module.SmtpSsl = false;
            module.SmtpUser = "account@distributor.example";
            module.SmtpPassword = "local";
        }

        /// <summary>Starts a Python stand-in and returns the port it says it listens on.</summary>
        string StartStandIn(string arguments, string listening)
        {
            var p = new Process { StartInfo = new ProcessStartInfo("/usr/bin/python3", arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true } };
            var port = new TaskCompletionSource<string>();
            DataReceivedEventHandler read = (s, e) =>
            {
                Match m = Regex.Match(e.Data ?? "", listening);
                if (m.Success) port.TrySetResult(m.Groups[1].Value);
            };
            p.OutputDataReceived += read;
            p.ErrorDataReceived += read;
            p.Start();
            standIns.Add(p);
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            if (!port.Task.Wait(30000))
            {
                throw new InvalidOperationException("Stand-in did not start: python3 " + arguments);
            }
            return port.Task.Result;
        }

        [System.Runtime.InteropServices.DllImport("__Internal")]
        static extern int mono_runtime_set_main_args(int argc, string[] argv);

        static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !Directory.Exists(Path.Combine(dir, "db")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            return dir;
        }

        public void Dispose()
        {
            try { server.Kill(); } catch (InvalidOperationException) { }
            foreach (Process p in standIns)
            {
                try { p.Kill(); } catch (InvalidOperationException) { }
            }
        }
    }

    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<AppFixture> { }

    /// <summary>What a test needs to drive the program's forms as a user would.</summary>
    public static class Ui
    {
        const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>Sets the session values the login sets, for the shipped first user.</summary>
        public static void LogInAsAdmin()
        {
            module.Usercode = 1;
            module.UserName = "admin";
            module.UGType = "ADMIN";
            module.VEmpID = 0;
            module.BranchmDay = "A12";
            module.BranchName = "MAIN BRANCH";
            module.branchcode = 4;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>Shows Menu, answering the messages it shows on opening.</summary>
        public static Menu ShowMenu()
        {
            var menu = new Menu();
            AnsweringMessages(() => menu.Show());
            return menu;
        }

        /// <summary>Clicks the Menu's item or button of that field.</summary>
        public static void Press(Menu menu, string field)
        {
            object item = typeof(Menu).GetField(field, Hidden).GetValue(menu);
            if (item is Button b) b.PerformClick(); else ((ToolStripMenuItem)item).PerformClick();
        }

        /// <summary>Clicks the Menu's item or button of that field, answering its messages; returns their texts.</summary>
        public static List<string> Choose(Menu menu, string field) => AnsweringMessages(() => Press(menu, field));

        /// <summary>Shows Menu, clicks its item or button of that field with no message and returns the T it opens.</summary>
        public static T Open<T>(string field) where T : Form
        {
            var menu = ShowMenu();
            Assert.Empty(Choose(menu, field));
            return menu.MdiChildren.OfType<T>().Single();
        }

        /// <summary>Clicks a button of the form and asserts it shows no message.</summary>
        public static void Click(Form f, string button) => Assert.Empty(AnsweringMessages(() => Find<Button>(f, button).PerformClick()));

        /// <summary>The DataTable a grid of the form shows.</summary>
        public static DataTable Table(Form f, string grid) => (DataTable)Find<DataGridView>(f, grid).DataSource;

        /// <summary>Calls a protected method (OnCellDoubleClick, OnKeyDown, ...) of the target.</summary>
        public static void Invoke(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, Hidden, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(target, args);

        /// <summary>
        /// Runs an action that may show message boxes; each one is answered with its first
        /// button and its text is returned, in order.
        /// </summary>
        public static List<string> AnsweringMessages(Action action)
        {
            var texts = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name.Contains("MessageBox") && f.Visible)
                    {
                        // Mono's message box paints its text itself and keeps it in a private field.
                        var field = f.GetType().GetField("msgbox_text", Hidden);
                        texts.Add(field != null ? (string)field.GetValue(f) : f.Text);
                        AllControls(f).OfType<Button>().First().PerformClick();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
                Application.DoEvents();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return texts;
        }

        /// <summary>Opens Employee Advance from the menu, runs drive on the dialog, closes it; returns the message texts.</summary>
        public static List<string> EmpAdvance(Action<frmEmpAdvance> drive)
        {
            var menu = ShowMenu();
            ExceptionDispatchInfo error = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<frmEmpAdvance>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                timer.Stop();
                try { drive(f); }
                catch (Exception x) { error = ExceptionDispatchInfo.Capture(x); }
                finally { f.Close(); }
            };
            timer.Start();
            var messages = Choose(menu, "employeeAdvanceToolStripMenuItem");
            timer.Dispose();
            menu.Close();
            error?.Throw();
            return messages;
        }

        /// <summary>Picks the employee and fills amount, instalment and remark ("R " + code) in Employee Advance.</summary>
        public static void EnterAdvance(frmEmpAdvance f, string code, string amt, string ins)
        {
            var combo = Find<ComboBox>(f, "cmbempcode");
            combo.SelectedIndex = combo.FindStringExact(code);
            Find<TextBox>(f, "txtamt").Text = amt;
            Find<TextBox>(f, "txtinsamt").Text = ins;
            Find<TextBox>(f, "txtremark").Text = "R " + code;
        }

        static IEnumerable<Control> AllControls(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control g in AllControls(child)) yield return g;
            }
        }
    }
}
