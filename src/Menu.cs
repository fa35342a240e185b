/*
 * Main MDI window of the application. On load it shows the user name and host IP in the status
 * bar, then compares the installed product version with the version stored in the database. It
 * either opens the dashboard as a maximized child or starts downloading a new installer. Most
 * remaining handlers follow one pattern: query the user's rights rows for a named form, read
 * VFlag, and open that form only when the flag is 1, either as a maximized MDI child or as a modal
 * dialog. The update path runs Download on a thread-pool task, moves progressBar1 through Invoke,
 * then starts the downloaded installer and exits. A second download path in
 * backgroundWorker1_DoWork reports through the worker's events, and its completion handler ends
 * the same way, using static values read from module such as Usercode, UserName and the FTP
 * settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net;
using System.Collections.Specialized;
using System.Web;
using System.Security.AccessControl;
using System.Security.Principal;
using System.IO;
using System.Diagnostics;
using System.ComponentModel;

namespace QUADANIA
{
    public partial class Menu : Form
    {       
        int childFormNumber = 0;
        #region Menu
       
        /// <summary>
        /// Only builds the designer controls and wires their events. Database reads, the version
        /// check and the first child form all wait until Menu_Load runs.
        /// </summary>
        public Menu()
        {
            InitializeComponent();
           
        }
        private void SaveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            saveFileDialog.Filter = "Text Files (*.txt)|*.txt|All Files (*.*)|*.*";
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                string FileName = saveFileDialog.FileName;
            }
        }

        private void ExitToolsStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void CutToolStripMenuItem_Click(object sender, EventArgs e)
        {
                                        
            
        }

        private void CopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
        }

        private void PasteToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void ToolBarToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void StatusBarToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
             

        private void CascadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
                LayoutMdi(System.Windows.Forms.MdiLayout.Cascade);
        }

        private void TileVerticalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(System.Windows.Forms.MdiLayout.TileVertical);
        }

        private void TileHorizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
                LayoutMdi(System.Windows.Forms.MdiLayout.TileHorizontal);
        }

        private void ArrangeIconsToolStripMenuItem_Click(object sender, EventArgs e)
        {
               LayoutMdi(System.Windows.Forms.MdiLayout.ArrangeIcons);
        }

        private void CloseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
             foreach (Form childForm in MdiChildren)
            {
                childForm.Close();
            }
        }

        /// <summary>
        /// Runs once when the form first loads. The clock text written first stays visible only if
        /// the host lookup throws before the user and IP text replaces it. Any exception in this
        /// block leaves the window without a child form.
        /// </summary>
        private void Menu_Load(object sender, EventArgs e)
        {
            this.toolStripStatusLabel2.Text =DateTime.Now.ToString();
            try
            {
                // The wait cursor covers the DNS and database calls below, which run on the UI
                // thread and can stall the window until they return.
                Cursor.Current = Cursors.WaitCursor;
                string hostName = Dns.GetHostName(); // Retrive the Name of HOST
                // Get the IP
                string myIP = Dns.GetHostByName(hostName).AddressList[0].ToString();
                // The version menu item, right-aligned on the menu strip, shows the running
                // build's ProductVersion. The status bar gets the user name and the first address
                // the host lookup returns.
                string val1 = string.Format("SOFTWARE VERSION :{0}", Application.ProductVersion);
                toolStripStatusLabel2.Text = "USER : " + module.UserName + " IP Address :" + myIP;
                versionToolStripMenuItem.Text = val1;
                //checking application version
                string VR3 = module.GetData("BranchApplicationVersion", "AppVersion", "Where Flag=1");
                string val3 = Application.ProductVersion;
                if (string.Equals(VR3, val3))
                {
                    // On a match the dashboard opens at once as a maximized MDI child, without the
                    // VFlag rights check that btdashboard_Click applies to the same form.
                    frmBranchDashboard frm = new frmBranchDashboard();
                    frm.MdiParent = this;
                    frm.WindowState = FormWindowState.Maximized;
                    frm.Show();

                }
                else
                {
                    // On a mismatch the user can only acknowledge the message. The progress bar is
                    // made visible before Download starts on a thread-pool task, and Menu_Load
                    // returns while the download continues in the background.
                    MessageBox.Show("YOU HAVE TO UPDATE APPLICATION TO CONTINUE", "JEPlus HRA", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    progressBar1.Visible = true;
                    Task.Run(() => Download());
                }
                this.ResumeLayout();
            }
            
            catch (Exception ex)
            {
                // A failure in the DNS lookup, the version query or opening the first form is
                // shown with its full exception text, stack trace included.
                MessageBox.Show(ex.ToString(), "JEPlus HRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {

        }
        void closeallform()
        {
            List<Form> open = new List<Form>();
            foreach (Form f in Application.OpenForms)
                open.Add(f);
            foreach (Form f in open)
            {
                if (f.Name != "Menu" && f.Name!="frmLogin")
                    f.Close();
            }
        }

        /// <summary>
        /// Exit button: Application.Exit closes every open form of the application and ends its
        /// message loop.
        /// </summary>
        private void btexit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Keeps the button group box 100 pixels shorter than the whole window and roughly centred
        /// in the client area, then moves it 10 pixels up. Example: a window Height of 688 with
        /// ClientSize.Height 649 gives grMenu.Height 588 and Top (649 - 588) / 2 - 10 = 30 - 10 =
        /// 20, using integer division.
        /// </summary>
        private void Menu_Resize(object sender, EventArgs e)
        {
            grMenu.Height = this.Height - 100;
            grMenu.Top = (this.ClientSize.Height - grMenu.Height) / 2 - 10;
        }
        /// <summary>
        /// Grants the current Windows account FullControl on the folder, with object and container
        /// inheritance so files and subfolders created later get the same right. The rule is added
        /// to the ACL read from disk and written back with SetAccessControl. If the account may not
        /// change the folder's permissions, that call throws: Download then shows the message, and
        /// the worker path reports it through e.Error in RunWorkerCompleted.
        /// </summary>
        public static void SetPermissions(string dirPath)
        {
            DirectoryInfo directory = new DirectoryInfo(dirPath);
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            DirectorySecurity acl = directory.GetAccessControl();
            acl.AddAccessRule(new FileSystemAccessRule(identity.Name,
                                   FileSystemRights.FullControl,
                                   InheritanceFlags.ObjectInherit |
                                   InheritanceFlags.ContainerInherit,
                                   PropagationFlags.None,
                                   AccessControlType.Allow));
            directory.SetAccessControl(acl);
        }

        /// <summary>
        /// Worker-thread download over HTTP into the same folder and file name that Download uses.
        /// A first request only supplies the body length; a second stream through WebClient copies
        /// the body to disk while reporting percentages. Exceptions are not caught here, because
        /// BackgroundWorker hands them to backgroundWorker1_RunWorkerCompleted as e.Error.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            string DownloadFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\JEPlusHRA";
            // CreateDirectory is reached only when the folder is missing. SetPermissions runs
            // every time, so the rule is also applied to a folder that already existed.
            if (!System.IO.Directory.Exists(DownloadFolder))
            {
                System.IO.Directory.CreateDirectory(DownloadFolder);

            }
            SetPermissions(DownloadFolder);

            string url = "https://www.dropbox.com/s/placeholder/JEPlusHRA.msi?dl=0";
            string destinationPath = DownloadFolder + @"\JEPlusHRA.msi"; ;
            // The query is parsed into a collection so only its dl value changes and any other
            // parameters survive. If dl exists it is overwritten, otherwise it is added, so dl=0
            // becomes dl=1 and a URL without dl gains dl=1.
            UriBuilder uriBuilder = new UriBuilder(url);
            NameValueCollection query = HttpUtility.ParseQueryString(uriBuilder.Query);
            if (query.AllKeys.Contains("dl"))
            {
                query["dl"] = "1";
            }
            else
            {
                query.Add("dl", "1");
            }
            uriBuilder.Query = query.ToString();
            url = uriBuilder.ToString();
            Uri uri = new Uri(url);
            // This first request is used only for its ContentLength, which sizes the read buffer
            // below.
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(uri);
            HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
            httpWebResponse.Close();
            long totalBytes = httpWebResponse.ContentLength;
            long receivedBytes = 0;
            using (WebClient wc = new WebClient())
            using (Stream webStream = wc.OpenRead(new Uri(url)))
            {
                // FileMode.Create truncates an installer left by an earlier attempt.
                // FileShare.None keeps other processes from opening the file until the copy
                // finishes.
                using (Stream fileStream = new FileStream(destinationPath, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    int currentBlockSize = 0;

                    // The buffer is as large as the reported length, and the percentage divides
                    // received bytes by buffer.Length. Example: 500,000 bytes received of a
                    // 2,000,000-byte body gives 0.25, reported as 25.
                    byte[] buffer = new byte[totalBytes];
                    while ((currentBlockSize = webStream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        fileStream.Write(buffer, 0, currentBlockSize);
                        receivedBytes += currentBlockSize;
                        double bytesIn = receivedBytes;
                        double total = buffer.Length;
                        double percentage = bytesIn / total;
                        int intPercentage = (int)(percentage * 100);
                        // ReportProgress requires WorkerReportsProgress, which the designer sets
                        // to true. The value is delivered on the UI thread to
                        // backgroundWorker1_ProgressChanged.
                        backgroundWorker1.ReportProgress(intPercentage);
                    }
                    fileStream.Close();
                }
                webStream.Close();
            }
        }

        /// <summary>
        /// Runs on the thread that started the worker, so progressBar1 can be set here without
        /// Invoke. The value must lie between the bar's Minimum and Maximum, or the ProgressBar
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.progressBar1.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Completion handler for the worker download. An exception from DoWork arrives in e.Error
        /// and is shown in full. Otherwise the bar is hidden, the installer is started and the
        /// application exits, matching the end of Download.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show("Error. Details: " + e.Error.ToString(), "JEPlus HRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);

            }
            else
            {

                MessageBox.Show("DOWNLOAD COMPLETE", "JEPlus HRA", MessageBoxButtons.OK, MessageBoxIcon.Information);
                progressBar1.Visible = false;
                // The check is on the folder, not on the .msi itself. Process.Start hands the .msi
                // path to the shell, which opens it with the program Windows associates with that
                // file type.
                if (System.IO.Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\JEPlusHRA"))
                {
                    Process.Start(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\JEPlusHRA\JEPlusHRA.msi");
                    Application.Exit();
                }
            }
        }
        /// <summary>
        /// Gate used before a manual update. It counts every form in Application.OpenForms, MDI
        /// children included, and allows the update only when the count is two or fewer. Example:
        /// this window plus one other form gives 2 and returns true; opening one more child makes 3
        /// and returns false.
        /// </summary>
        private bool canopenform2()
        {
            List<Form> open = new List<Form>();
            foreach (Form f in Application.OpenForms)
                open.Add(f);
            if (open.Count > 2)
            {
                return false;
            }
            else { return true; };
        }
        /// <summary>
        /// Manual update: refuses while more than two forms are open, asks for confirmation, then
        /// repeats Menu_Load's version comparison. A match only reports that nothing needs doing. A
        /// mismatch shows the progress bar and starts Download on a thread-pool task, returning at
        /// once to the message loop.
        /// </summary>
        private void updateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (canopenform2() == true)
            {
                // The question is asked before the version lookup, so answering No skips the
                // database call entirely.
                DialogResult dialogResult = MessageBox.Show("YOU ARE ABOUT TO UPDATE", "JEPlus HRA", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    //checking application version
                    String VR3 = module.GetData("BranchApplicationVersion", "AppVersion", "Where Flag=1");
                    String val3 = Application.ProductVersion;
                    // Same exact, ordinal comparison as in Menu_Load. A null stored version never
                    // equals the running version, so it leads to a download.
                    if (string.Equals(VR3, val3))
                    {
                        MessageBox.Show("Application already updated", "JEPlus HRA", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        progressBar1.Visible = true;
                        Task.Run(() => Download());
                    }
                }
            }
            else
            {
                MessageBox.Show("Please close all pages before update", "JEPlus HRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void assetIssueToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void salesGSTSummryToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void salesGSTSumaaryWSToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Template shared by nearly every handler below. The user's rights rows in UserGAuth are
        /// joined through FormMast and FormGroup and filtered by module.Usercode and the form
        /// description in FDesc. VFLAG starts at 0, so no matching row means access is refused;
        /// with several rows, the last one read decides, and only the value 1 opens the form. A
        /// NULL VFlag becomes an empty string, which Convert.ToInt32 rejects with FormatException.
        /// </summary>
        private void debitCreditGSTSummaryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Int32 VFLAG = 0;
            SqlDataReader dataReader = null;
            // The user code goes into the SQL text as its ToString() value, and the FDesc literal
            // selects which FormMast entry grants the form.
            dataReader = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and Ucode=" + module.Usercode.ToString() + " and FDesc='frmBranchDeditCreditGSTSummary' ");
            while (dataReader.Read())
            {
                VFLAG = Convert.ToInt32(dataReader["VFlag"].ToString());
            }
            dataReader.Close();
            if (VFLAG == 1)
            {
                // Opened as a maximized MDI child so it stays inside this window while the menu
                // remains usable. A new instance is created on every click, so repeated clicks
                // open several copies.
                frmBranchDeditCreditGSTSummary hrm = new frmBranchDeditCreditGSTSummary();
                hrm.MdiParent = this;
                hrm.WindowState = FormWindowState.Maximized;
                hrm.Show();
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void salesGSTSummaryToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void salesGSTSumaaryWSToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void debitCreditGSTSummaryToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void debitCreditGSTSummaryWSToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same rights pattern keyed on 'frmBranchGSTSummary', and the granted form opens as a
        /// maximized child of this window.
        /// </summary>
        private void gSTSummaryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Int32 VFLAG = 0;
            SqlDataReader dataReader = null;
            dataReader = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and Ucode=" + module.Usercode.ToString() + " and FDesc='frmBranchGSTSummary' ");
            while (dataReader.Read())
            {
                VFLAG = Convert.ToInt32(dataReader["VFlag"].ToString());
            }
            dataReader.Close();
            if (VFLAG == 1)
            {
                frmBranchGSTSummary hrm = new frmBranchGSTSummary();
                hrm.MdiParent = this;
                hrm.WindowState = FormWindowState.Maximized;
                hrm.Show();
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void masterSummaryReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void gSTSUMMARYAMSToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void hSNCODESummaryToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void hSNCODESummaryAMSToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void receiveUntaggReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void bankReconsilationToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void branchSaleGPToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Menu entry for the employee list. btemployee_Click performs the identical check and
        /// opens the same form, so a change to one should be made in the other too.
        /// </summary>
        private void employeeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Int32 VFLAG = 0;
            SqlDataReader dataReader = null;
            dataReader = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and Ucode=" + module.Usercode.ToString() + " and FDesc='frmEmployeeList' ");
            while (dataReader.Read())
            {
                VFLAG = Convert.ToInt32(dataReader["VFlag"].ToString());
            }
            dataReader.Close();
            if (VFLAG == 1)
            {
                frmEmployeeList frm = new frmEmployeeList();
                frm.MdiParent = this;
                frm.WindowState = FormWindowState.Maximized;
                frm.Show();
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JEPlus HRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Unlike the list forms, the attendance form opens modally with ShowDialog. It has no MDI
        /// parent, and this handler does not return until the form is closed.
        /// </summary>
        private void attandanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Int32 VFLAG = 0;
            SqlDataReader dataReader = null;
            dataReader = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and Ucode=" + module.Usercode.ToString() + " and FDesc='frmAttadance' ");
            while (dataReader.Read())
            {
                VFLAG = Convert.ToInt32(dataReader["VFlag"].ToString());
            }
            dataReader.Close();
            if (VFLAG == 1)
            {
                frmAttadance frm = new frmAttadance();
                frm.ShowDialog();                
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JEPlus HRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Rights key 'frmAttendanceSummary'. The summary opens as a maximized MDI child, so it can
        /// sit alongside the dashboard and other reports inside this window.
        /// </summary>
        private void attendanceSummaryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Int32 VFLAG = 0;
            SqlDataReader dataReader = null;
            dataReader = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and Ucode=" + module.Usercode.ToString() + " and FDesc='frmAttendanceSummary' ");
            while (dataReader.Read())
            {
                VFLAG = Convert.ToInt32(dataReader["VFlag"].ToString());
            }
            dataReader.Close();
            if (VFLAG == 1)
            {
                frmAttendanceSummary frm = new frmAttendanceSummary();
                frm.MdiParent = this;
                frm.WindowState = FormWindowState.Maximized;
                frm.Show();
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JEPlus HRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void employeeAdavnceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Int32 VFLAG = 0;
            SqlDataReader dataReader = null;
            dataReader = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and Ucode=" + module.Usercode.ToString() + " and FDesc='frmEmpAdvance' ");
            while (dataReader.Read())
            {
                VFLAG = Convert.ToInt32(dataReader["VFlag"].ToString());
            }
            dataReader.Close();
            if (VFLAG == 1)
            {
                frmEmpAdvance frm = new frmEmpAdvance();
                frm.ShowDialog();
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JEPlus HRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void mANAGEMTToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Side-panel ATTENDANCE button, keyed on the same 'frmAttadance' description as the HRA
        /// menu's Attendance entry and also modal.
        /// </summary>
        private void btattendance_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Int32 VFLAG = 0;
            SqlDataReader dataReader = null;
            dataReader = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and Ucode=" + module.Usercode.ToString() + " and FDesc='frmAttadance' ");
            while (dataReader.Read())
            {
                VFLAG = Convert.ToInt32(dataReader["VFlag"].ToString());
            }
            dataReader.Close();
            if (VFLAG == 1)
            {
                frmAttadance frm = new frmAttadance();
                frm.ShowDialog();
            }
            else
            {
            MessageBox.Show("UNAUTHORIZED ACCESS !!", "JEPlus HRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void branchOpeningBalanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Wired to the Employee Advance menu item. The advance form opens modally after a check on
        /// 'frmEmpAdvance'.
        /// </summary>
        private void employeeAdvanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Int32 VFLAG = 0;
            SqlDataReader dataReader = null;
            dataReader = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and Ucode=" + module.Usercode.ToString() + " and FDesc='frmEmpAdvance' ");
            while (dataReader.Read())
            {
                VFLAG = Convert.ToInt32(dataReader["VFlag"].ToString());
            }
            dataReader.Close();
            if (VFLAG == 1)
            {
                frmEmpAdvance frm = new frmEmpAdvance();
                frm.ShowDialog();
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JEPlus HRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Side-panel EMPLOYEE button, with the same key and the same maximized child form as
        /// employeeToolStripMenuItem_Click.
        /// </summary>
        private void btemployee_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Int32 VFLAG = 0;
            SqlDataReader dataReader = null;
            dataReader = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and Ucode=" + module.Usercode.ToString() + " and FDesc='frmEmployeeList' ");
            while (dataReader.Read())
            {
                VFLAG = Convert.ToInt32(dataReader["VFlag"].ToString());
            }
            dataReader.Close();
            if (VFLAG == 1)
            {

                frmEmployeeList frm = new frmEmployeeList();
                frm.MdiParent = this;
                frm.WindowState = FormWindowState.Maximized;
                frm.Show();
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JEPlus HRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// The rights key 'frmBrCustSalesSummaryMonthly' differs from the class it opens,
        /// frmBranchCustMonthlySaleSummary. Rights in FormMast must therefore be granted under the
        /// key string, not the class name.
        /// </summary>
        private void customerMonthlySalesSummaryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Int32 VFLAG = 0;
            SqlDataReader dataReader = null;
            dataReader = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and Ucode=" + module.Usercode.ToString() + " and FDesc='frmBrCustSalesSummaryMonthly' ");
            while (dataReader.Read())
            {
                VFLAG = Convert.ToInt32(dataReader["VFlag"].ToString());
            }
            dataReader.Close();
            if (VFLAG == 1)
            {

                frmBranchCustMonthlySaleSummary hrm = new frmBranchCustMonthlySaleSummary();
                hrm.MdiParent = this;
                hrm.WindowState = FormWindowState.Maximized;
                hrm.Show();
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Key and class both use 'frmBrSalesTrend', and the trend report opens as a maximized
        /// child.
        /// </summary>
        private void branchSalesTrendToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Int32 VFLAG = 0;
            SqlDataReader dataReader = null;
            dataReader = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and Ucode=" + module.Usercode.ToString() + " and FDesc='frmBrSalesTrend' ");
            while (dataReader.Read())
            {
                VFLAG = Convert.ToInt32(dataReader["VFlag"].ToString());
            }
            dataReader.Close();
            if (VFLAG == 1)
            {

                frmBrSalesTrend frm = new frmBrSalesTrend();
                frm.MdiParent = this;
                frm.WindowState = FormWindowState.Maximized;
                frm.Show();
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Rights key 'frmBranchUploadPOSummary'. The summary opens inside this window as a
        /// maximized child.
        /// </summary>
        private void branchUploadPOSummaryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Int32 VFLAG = 0;
            SqlDataReader dataReader = null;
            dataReader = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and Ucode=" + module.Usercode.ToString() + " and FDesc='frmBranchUploadPOSummary' ");
            while (dataReader.Read())
            {
                VFLAG = Convert.ToInt32(dataReader["VFlag"].ToString());
            }
            dataReader.Close();
            if (VFLAG == 1)
            {

                frmBranchUploadPOSummary hrm = new frmBranchUploadPOSummary();
                hrm.MdiParent = this;
                hrm.WindowState = FormWindowState.Maximized;
                hrm.Show();
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// FTP update path, run on a thread-pool thread by Task.Run from Menu_Load and from the
        /// update menu item. It prepares the download folder and asks the server for the
        /// installer's size to set progressBar1.Maximum. It then streams the file to disk in 10 KB
        /// blocks, moves the bar to the bytes written, starts the installer and exits. Host, user
        /// name and password come from module; any exception, from an FTP error to a refused ACL
        /// change, ends in a message box showing ex.Message.
        /// </summary>
        void Download()
        {

            try
            {
                string DownloadFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\JEPlusHRA";
                if (!System.IO.Directory.Exists(DownloadFolder))
                {
                    System.IO.Directory.CreateDirectory(DownloadFolder);

                }
                SetPermissions(DownloadFolder);
                // One credential object serves both FTP requests. Size and download need separate
                // request objects because each WebRequest performs a single method.
                NetworkCredential credentials = new NetworkCredential(module.FtpUser, module.FtpPassword);
                WebRequest requestFileSize = WebRequest.Create("ftp://" + module.FtpHost + "/Setup/JEPlusHRA.msi");
                requestFileSize.Credentials = credentials;
                requestFileSize.Method = WebRequestMethods.Ftp.GetFileSize;

                // The size is read before any data moves so the bar's scale matches the file; a
                // 25,000-byte installer gives Maximum 25000.
                int size = (int)requestFileSize.GetResponse().ContentLength;

                // This method runs off the UI thread, so the bar is changed through Invoke. Invoke
                // runs the assignment on the thread that owns the control and waits for it to
                // finish.
                progressBar1.Invoke(new MethodInvoker(() => progressBar1.Maximum = size));

                WebRequest requestFileDownload = WebRequest.Create("ftp://" + module.FtpHost + "/Setup/JEPlusHRA.msi");
                requestFileDownload.Credentials = credentials;
                requestFileDownload.Method = WebRequestMethods.Ftp.DownloadFile;
                string destinationPath = DownloadFolder + @"\JEPlusHRA.msi"; ;
                // Both streams sit in using blocks, so the FTP response stream and the file handle
                // are released even if a read or write throws. File.Create overwrites any
                // installer already in the folder.
                using (Stream ftpStream = requestFileDownload.GetResponse().GetResponseStream())
                using (Stream fileStream = File.Create(destinationPath))
                {
                    // Progress is the file position after each write. Example: 25,000 bytes read
                    // as 10,240, 10,240 and 4,520 move the bar to 10,240, 20,480 and 25,000,
                    // ending exactly at Maximum.
                    byte[] buffer = new byte[10 * 1024];
                    int read;
                    while ((read = ftpStream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        fileStream.Write(buffer, 0, read);
                        int position = (int)fileStream.Position;
                        progressBar1.Invoke(new MethodInvoker(() => progressBar1.Value = position));
                    }

                }
                // Reached only after both streams are disposed, so the .msi is complete and closed
                // before Process.Start opens it through the shell and Application.Exit shuts this
                // application down.
                MessageBox.Show("DOWNLOAD COMPLETE", "JEPlusHRA", MessageBoxButtons.OK, MessageBoxIcon.Information);
                progressBar1.Visible = false;
                if (System.IO.Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\JEPlusHRA"))
                {
                    Process.Start(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\JEPlusHRA\JEPlusHRA.msi");
                    Application.Exit();
                }
            }
            catch (Exception ex)
            {
                // Shows only the message text, without a stack trace. The progress bar stays
                // visible and the application keeps running.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Menu entry for the PO register. button1_Click_1, the PO REGISTER side button, runs the
        /// same 'frmBranchPORegister' check and opens the same form.
        /// </summary>
        private void branchPORegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Int32 VFLAG = 0;
            SqlDataReader dataReader = null;
            dataReader = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and Ucode=" + module.Usercode.ToString() + " and FDesc='frmBranchPORegister' ");
            while (dataReader.Read())
            {
                VFLAG = Convert.ToInt32(dataReader["VFlag"].ToString());
            }
            dataReader.Close();
            if (VFLAG == 1)
            {

                frmBranchPORegister hrm = new frmBranchPORegister();
                hrm.MdiParent = this;
                hrm.WindowState = FormWindowState.Maximized;
                hrm.Show();
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Rights key 'frmSync'. The sync form opens modally, so nothing else can be opened from
        /// this window until it is closed.
        /// </summary>
        private void syncDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Int32 VFLAG = 0;
            SqlDataReader dataReader = null;
            dataReader = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and Ucode=" + module.Usercode.ToString() + " and FDesc='frmSync' ");
            while (dataReader.Read())
            {
                VFLAG = Convert.ToInt32(dataReader["VFlag"].ToString());
            }
            dataReader.Close();
            if (VFLAG == 1)
            {
                frmSync hrm = new frmSync();
                hrm.ShowDialog();
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JEPlus HRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Rights key 'frmBranchItemMonthlySaleSummary', matching the class it opens as a maximized
        /// child.
        /// </summary>
        private void itemMonthlySalesSummaryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Int32 VFLAG = 0;
            SqlDataReader dataReader = null;
            dataReader = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and Ucode=" + module.Usercode.ToString() + " and FDesc='frmBranchItemMonthlySaleSummary' ");
            while (dataReader.Read())
            {
                VFLAG = Convert.ToInt32(dataReader["VFlag"].ToString());
            }
            dataReader.Close();
            if (VFLAG == 1)
            {

                frmBranchItemMonthlySaleSummary hrm = new frmBranchItemMonthlySaleSummary();
                hrm.MdiParent = this;
                hrm.WindowState = FormWindowState.Maximized;
                hrm.Show();
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// The TASK SCHEDULE button checks rights under 'frmTaskscheduler' but opens frmTaskList,
        /// so access to the task list is controlled by that key.
        /// </summary>
        private void bttaskschedule_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Int32 VFLAG = 0;
            SqlDataReader dataReader = null;
            dataReader = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and Ucode=" + module.Usercode.ToString() + " and FDesc='frmTaskscheduler' ");
            while (dataReader.Read())
            {
                VFLAG = Convert.ToInt32(dataReader["VFlag"].ToString());
            }
            dataReader.Close();
            if (VFLAG == 1)
            {
                frmTaskList hrm = new frmTaskList();
                hrm.MdiParent = this;
                hrm.WindowState = FormWindowState.Maximized;
                hrm.Show();
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Supplier outstanding summary, keyed on 'frmBranchMonthlySuppOS' and opened as a
        /// maximized child.
        /// </summary>
        private void branchMonthlyOSSummaryOFSupplierToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Int32 VFLAG = 0;
            SqlDataReader dataReader = null;
            dataReader = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and Ucode=" + module.Usercode.ToString() + " and FDesc='frmBranchMonthlySuppOS' ");
            while (dataReader.Read())
            {
                VFLAG = Convert.ToInt32(dataReader["VFlag"].ToString());
            }
            dataReader.Close();
            if (VFLAG == 1)
            {
                frmBranchMonthlySuppOS hrm = new frmBranchMonthlySuppOS();
                hrm.MdiParent = this;
                hrm.WindowState = FormWindowState.Maximized;
                hrm.Show();
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Customer version of the supplier handler above, keyed on 'frmBranchMonthlyCustOS'.
        /// </summary>
        private void branchMonthlyOSSummaryOFCustomerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Int32 VFLAG = 0;
            SqlDataReader dataReader = null;
            dataReader = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and Ucode=" + module.Usercode.ToString() + " and FDesc='frmBranchMonthlyCustOS' ");
            while (dataReader.Read())
            {
                VFLAG = Convert.ToInt32(dataReader["VFlag"].ToString());
            }
            dataReader.Close();
            if (VFLAG == 1)
            {

                frmBranchMonthlyCustOS hrm = new frmBranchMonthlyCustOS();
                hrm.MdiParent = this;
                hrm.WindowState = FormWindowState.Maximized;
                hrm.Show();
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Rights key 'frmBrSalePurSummary', and the sale and purchase summary opens as a maximized
        /// child.
        /// </summary>
        private void branchSalePurchaseSummaryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Int32 VFLAG = 0;
            SqlDataReader dataReader = null;
            dataReader = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and Ucode=" + module.Usercode.ToString() + " and FDesc='frmBrSalePurSummary' ");
            while (dataReader.Read())
            {
                VFLAG = Convert.ToInt32(dataReader["VFlag"].ToString());
            }
            dataReader.Close();
            if (VFLAG == 1)
            {
                frmBrSalePurSummary hrm = new frmBrSalePurSummary();
                hrm.MdiParent = this;
                hrm.WindowState = FormWindowState.Maximized;
                hrm.Show();
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Rights key 'frmBranchExpenseSummaryMonthly', and the expense summary opens as a
        /// maximized child.
        /// </summary>
        private void branchMonthlyExpenseSummaryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Int32 VFLAG = 0;
            SqlDataReader dataReader = null;
            dataReader = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and Ucode=" + module.Usercode.ToString() + " and FDesc='frmBranchExpenseSummaryMonthly' ");
            while (dataReader.Read())
            {
                VFLAG = Convert.ToInt32(dataReader["VFlag"].ToString());
            }
            dataReader.Close();
            if (VFLAG == 1)
            {
                frmBranchExpenseSummaryMonthly hrm = new frmBranchExpenseSummaryMonthly();
                hrm.MdiParent = this;
                hrm.WindowState = FormWindowState.Maximized;
                hrm.Show();
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Expiry report gated on 'frmBranchExpiry'. Like the other reports, each click creates a
        /// fresh instance.
        /// </summary>
        private void expiryReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Int32 VFLAG = 0;
            SqlDataReader dataReader = null;
            dataReader = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and Ucode=" + module.Usercode.ToString() + " and FDesc='frmBranchExpiry' ");
            while (dataReader.Read())
            {
                VFLAG = Convert.ToInt32(dataReader["VFlag"].ToString());
            }
            dataReader.Close();
            if (VFLAG == 1)
            {

                frmBranchExpiry hrm = new frmBranchExpiry();
                hrm.MdiParent = this;
                hrm.WindowState = FormWindowState.Maximized;
                hrm.Show();
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Home delivery invoice tagging is gated on 'frmInvHomedelivery'. It opens modally,
        /// blocking this window until the tagging form closes.
        /// </summary>
        private void hOMEDELIVERYINVOICETAGToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Int32 VFLAG = 0;
            SqlDataReader dataReader = null;
            dataReader = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and Ucode=" + module.Usercode.ToString() + " and FDesc='frmInvHomedelivery' ");
            while (dataReader.Read())
            {
                VFLAG = Convert.ToInt32(dataReader["VFlag"].ToString());
            }
            dataReader.Close();
            if (VFLAG == 1)
            {
                frmInvHomedelivery hrm = new frmInvHomedelivery();
                hrm.ShowDialog();
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Rights key 'frmBrHDTrend', and the home delivery trend opens as a maximized child.
        /// </summary>
        private void homeDeliveryTrendToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Int32 VFLAG = 0;
            SqlDataReader dataReader = null;
            dataReader = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and Ucode=" + module.Usercode.ToString() + " and FDesc='frmBrHDTrend' ");
            while (dataReader.Read())
            {
                VFLAG = Convert.ToInt32(dataReader["VFlag"].ToString());
            }
            dataReader.Close();
            if (VFLAG == 1)
            {

                frmBrHDTrend hrm = new frmBrHDTrend();
                hrm.MdiParent = this;
                hrm.WindowState = FormWindowState.Maximized;
                hrm.Show();
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE Plus", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Item audit gated on 'frmBrItemAudit' and opened as a maximized child.
        /// </summary>
        private void branchItemAuditToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Int32 VFLAG = 0;
            SqlDataReader dataReader = null;
            dataReader = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and Ucode=" + module.Usercode.ToString() + " and FDesc='frmBrItemAudit' ");
            while (dataReader.Read())
            {
                VFLAG = Convert.ToInt32(dataReader["VFlag"].ToString());
            }
            dataReader.Close();
            if (VFLAG == 1)
            {
                frmBrItemAudit hrm = new frmBrItemAudit();
                hrm.MdiParent = this;
                hrm.WindowState = FormWindowState.Maximized;
                hrm.Show();
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE Plus", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// The Branch Item Stock entry checks the key 'frmBrItemSummary' yet opens frmBrItemStock.
        /// allBranchItemStockToolStripMenuItem_Click opens the same class under the key
        /// 'frmBrItemStock', so the two entries are granted independently while showing the same
        /// form.
        /// </summary>
        private void branchItemStcokToolStripMenuItem_Click(object sender, EventArgs e)
        {

            Cursor.Current = Cursors.WaitCursor;
            Int32 VFLAG = 0;
            SqlDataReader dataReader = null;
            dataReader = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and Ucode=" + module.Usercode.ToString() + " and FDesc='frmBrItemSummary' ");
            while (dataReader.Read())
            {
                VFLAG = Convert.ToInt32(dataReader["VFlag"].ToString());
            }
            dataReader.Close();
            if (VFLAG == 1)
            {
                frmBrItemStock hrm = new frmBrItemStock();
                hrm.MdiParent = this;
                hrm.WindowState = FormWindowState.Maximized;
                hrm.Show();
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE Plus", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Day-end report entry from the TRANSACTION menu, gated on 'frmDayEndReport' and shown
        /// modally.
        /// </summary>
        private void dayEndReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Int32 VFLAG = 0;
            SqlDataReader dataReader = null;
            dataReader = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and Ucode=" + module.Usercode.ToString() + " and FDesc='frmDayEndReport' ");
            while (dataReader.Read())
            {
                VFLAG = Convert.ToInt32(dataReader["VFlag"].ToString());
            }
            dataReader.Close();
            if (VFLAG == 1)
            {
                frmDayEndReport hrm = new frmDayEndReport();
                hrm.ShowDialog();
            }
            else
            {
               MessageBox.Show("UNAUTHORIZED ACCESS !!", "JEPlus HRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// DAY END REPORT ENTRY button, with the same key and the same modal form as the
        /// TRANSACTION menu's day-end entry.
        /// </summary>
        private void btdayendreport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Int32 VFLAG = 0;
            SqlDataReader dataReader = null;
            dataReader = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and Ucode=" + module.Usercode.ToString() + " and FDesc='frmDayEndReport' ");
            while (dataReader.Read())
            {
                VFLAG = Convert.ToInt32(dataReader["VFlag"].ToString());
            }
            dataReader.Close();
            if (VFLAG == 1)
            {
                frmDayEndReport hrm = new frmDayEndReport();
                hrm.ShowDialog();
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JEPlus HRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// All Branch Item Stock entry, keyed on 'frmBrItemStock' and opening the same class as the
        /// Branch Item Stock entry.
        /// </summary>
        private void allBranchItemStockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Int32 VFLAG = 0;
            SqlDataReader dataReader = null;
            dataReader = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and Ucode=" + module.Usercode.ToString() + " and FDesc='frmBrItemStock' ");
            while (dataReader.Read())
            {
                VFLAG = Convert.ToInt32(dataReader["VFlag"].ToString());
            }
            dataReader.Close();
            if (VFLAG == 1)
            {
                frmBrItemStock hrm = new frmBrItemStock();
                hrm.MdiParent = this;
                hrm.WindowState = FormWindowState.Maximized;
                hrm.Show();
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JEPlus HRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// PO REGISTER side button. It performs the same steps as
        /// branchPORegisterToolStripMenuItem_Click.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Int32 VFLAG = 0;
            SqlDataReader dataReader = null;
            dataReader = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and Ucode=" + module.Usercode.ToString() + " and FDesc='frmBranchPORegister' ");
            while (dataReader.Read())
            {
                VFLAG = Convert.ToInt32(dataReader["VFlag"].ToString());
            }
            dataReader.Close();
            if (VFLAG == 1)
            {
                frmBranchPORegister frm = new frmBranchPORegister();
                frm.MdiParent = this;
                frm.WindowState = FormWindowState.Maximized;
                frm.Show();
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// DPR report gated on 'frmBranchDPR'. The query text differs from the others only by an
        /// extra space, which SQL ignores.
        /// </summary>
        private void dPRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Int32 VFLAG = 0;
            SqlDataReader dataReader = null;
            dataReader = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where  UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and Ucode=" + module.Usercode.ToString() + " and FDesc='frmBranchDPR' ");
            while (dataReader.Read())
            {
                VFLAG = Convert.ToInt32(dataReader["VFlag"].ToString());
            }
            dataReader.Close();
            if (VFLAG == 1)
            {
                frmBranchDPR frm = new frmBranchDPR();
                frm.MdiParent = this;
                frm.WindowState = FormWindowState.Maximized;
                frm.Show();
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE Plus", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// This handler opens its form without a rights query, so every user who can click this
        /// menu item gets the supplier order schedule, shown modally.
        /// </summary>
        private void supplierOrderScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Int32 VFLAG = 0;
            frmSupplierOrderSchdelue frm = new frmSupplierOrderSchdelue(); 
            frm.ShowDialog();
        }

        /// <summary>
        /// The second DAY END REPORT button opens the day-end summary rather than the entry form.
        /// It is gated on 'frmBrDayEndReportSummary' and shown as a maximized child.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Int32 VFLAG = 0;
            SqlDataReader dataReader = null;
            dataReader = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and Ucode=" + module.Usercode.ToString() + " and FDesc='frmBrDayEndReportSummary' ");
            while (dataReader.Read())
            {
                VFLAG = Convert.ToInt32(dataReader["VFlag"].ToString());
            }
            dataReader.Close();
            if (VFLAG == 1)
            {
                frmBrDayEndReportSummary hrm = new frmBrDayEndReportSummary();
                hrm.MdiParent = this;
                hrm.WindowState = FormWindowState.Maximized;
                hrm.Show();
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// The TRANSACTION menu's REORDER entry, gated on 'frmBranchSalesReorder' and opened as a
        /// maximized child.
        /// </summary>
        private void reOrderAMSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Int32 VFLAG = 0;
            SqlDataReader dataReader = null;
            dataReader = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and Ucode=" + module.Usercode.ToString() + " and FDesc='frmBranchSalesReorder' ");
            while (dataReader.Read())
            {
                VFLAG = Convert.ToInt32(dataReader["VFlag"].ToString());
            }
            dataReader.Close();
            if (VFLAG == 1)
            {
                frmBranchSalesReorder hrm = new frmBranchSalesReorder();
                hrm.MdiParent = this;
                hrm.WindowState = FormWindowState.Maximized;
                hrm.Show();
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Reorder register, gated on 'frmBranchRORegister' and opened as a maximized child. Its
        /// refusal message uses a different caption from the others.
        /// </summary>
        private void reOrderRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Int32 VFLAG = 0;
            SqlDataReader dataReader = null;
            dataReader = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and Ucode=" + module.Usercode.ToString() + " and FDesc='frmBranchRORegister' ");
            while (dataReader.Read())
            {
                VFLAG = Convert.ToInt32(dataReader["VFlag"].ToString());
            }
            dataReader.Close();
            if (VFLAG == 1)
            {
                frmBranchRORegister hrm = new frmBranchRORegister();
                hrm.MdiParent = this;
                hrm.WindowState = FormWindowState.Maximized;
                hrm.Show();
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "CENTRAL DEPOT", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// DASHBOARD button. Menu_Load opens the dashboard whenever the versions match, but this
        /// path requires VFlag 1 under 'frmBranchDashboard', and each click adds another dashboard
        /// child.
        /// </summary>
        private void btdashboard_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Int32 VFLAG = 0;
            SqlDataReader dataReader = null;
            dataReader = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and Ucode=" + module.Usercode.ToString() + " and FDesc='frmBranchDashboard' ");
            while (dataReader.Read())
            {
                VFLAG = Convert.ToInt32(dataReader["VFlag"].ToString());
            }
            dataReader.Close();
            if (VFLAG == 1)
            {

                frmBranchDashboard frm = new frmBranchDashboard();
                frm.MdiParent = this;
                frm.WindowState = FormWindowState.Maximized;
                frm.Show();
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE PLUS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
    }


    #endregion

}
