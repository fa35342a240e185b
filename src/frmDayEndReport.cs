/*
 * Shows and saves a branch's day-end cash report for a chosen date. On load or Search, the form
 * checks whether BrDayEndRpt already holds rows for the branch and date. If it does, populatedata
 * reloads the saved figures; otherwise getdata pulls fresh figures from a stored procedure. Both
 * first reset the two grids through loadsummary and loadnotesummary, then fill heads with Sno
 * below 13 on the left and note denominations from 13 up on the right. Cell edits recompute the
 * per-head differences, and the note total against the closing balance. Save checks the user's
 * save permission, upserts every grid row into BrDayEndRpt, renders a report image and passes it
 * to sendwatsappimage for upload and a messaging call.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using Microsoft.Reporting.WinForms;
using System.Net;

namespace QUADANIA
{
    /// <summary>
    /// Form holding the day-end grids; the shared DataTable fields below stay bound to the grids
    /// across repeated searches, so their schemas are built once and only their rows are replaced.
    /// </summary>
    public class frmDayEndReport : Form
    {
        private Label label3;
        private Label label1;
        private Button btserach;
        private DateTimePicker dttoday;
        private Button btremarksave;
        private TableLayoutPanel tableLayoutPanel1;
        private DataGridView gvdenomination;
        private DataGridView gvTransaction;
        private GroupBox grMain;
        private TextBox txttot;
        private Label label4;
        private TextBox txtdiffamt;
        private Label label2;
        private TextBox txteclcbal;
        /// <summary>
        /// Backing table for gvTransaction; columns are added on the first loadsummary call and
        /// kept afterwards.
        /// </summary>
        private DataTable dtsummary = new DataTable();
        /// <summary>
        /// Raw result of the head query from getdata or populatedata, copied row by row into
        /// dtsummary.
        /// </summary>
        private DataTable dtsummary2 = new DataTable();
        /// <summary>
        /// Backing table for gvdenomination; columns are added on the first loadnotesummary call
        /// and kept afterwards.
        /// </summary>
        private DataTable dtsummarynote = new DataTable();
        /// <summary>
        /// Raw result of the denomination query, copied row by row into dtsummarynote.
        /// </summary>
        private DataTable dtsummarynote2 = new DataTable();
        string MIMETYPE = string.Empty;
        string encoding = string.Empty;
        string extension = string.Empty;
        private Warning[] warnings;
        private string[] streams;
        int dtid = 0;
        string oldfstat = "";
        private IContainer components = null;

        /// <summary>
        /// Builds the controls; loading data waits for the Load event so the date picker is set
        /// first.
        /// </summary>
        public frmDayEndReport()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Empties dtsummary, rebinds it to gvTransaction and sets headers, widths and which
        /// columns the user may edit. The grid columns are addressed by index, so their order
        /// follows the Columns.Add order: Sno, Vtype, Samt, AAmt, BAmt.
        /// </summary>
        void loadsummary()
        {
            // Rows are cleared before the column check so a second search starts from an empty
            // grid without rebuilding the schema.
            dtsummary.Rows.Clear();
            // Columns exist only after the first call; adding them again would throw on the
            // duplicate names.
            if (dtsummary.Columns.Count == 0)
            {
                dtsummary.Columns.Add("Sno", typeof(string));
                dtsummary.Columns.Add("Vtype", typeof(string));
                dtsummary.Columns.Add("Samt", typeof(decimal));
                dtsummary.Columns.Add("AAmt", typeof(int));
                dtsummary.Columns.Add("BAmt", typeof(int));

            }
            gvTransaction.DataSource = dtsummary;

            // Sno is kept but hidden because the save step reads it back from each row as the
            // BrDayEndRpt key.
            DataGridViewColumn column = gvTransaction.Columns[0];
            column.HeaderText = "ID"; column.Width = 60; column.Visible = false;
            column.ReadOnly = true;
            DataGridViewColumn column2 = gvTransaction.Columns[1];
            column2.HeaderText = "HEAD"; column2.Width = 150;
            column2.ReadOnly = true;
            DataGridViewColumn column3 = gvTransaction.Columns[2];
            column3.HeaderText = "AMOUNT"; column3.Width = 80;
            column3.ReadOnly = true;
            // Only ACTUAL AMOUNT and DIFF AMOUNT are editable; gvTransaction_CellValueChanged
            // recomputes DIFF AMOUNT when ACTUAL AMOUNT changes.
            DataGridViewColumn column4 = gvTransaction.Columns[3];
            column4.HeaderText = "ACTUAL AMOUNT"; column4.Width = 80;
            column4.ReadOnly = false;
            DataGridViewColumn column5 = gvTransaction.Columns[4];
            column5.HeaderText = "DIFF AMOUNT"; column5.Width = 80;
            column5.ReadOnly = false;
        }

        /// <summary>
        /// Same reset as loadsummary for the denomination grid, with columns Sno, Vtype, Cnt, Amt.
        /// Only COUNT is editable; AMOUNT is filled by gvdenomination_CellValueChanged as count
        /// times note value.
        /// </summary>
        void loadnotesummary()
        {
            dtsummarynote.Rows.Clear();
            if (dtsummarynote.Columns.Count == 0)
            {
                dtsummarynote.Columns.Add("Sno", typeof(string));
                dtsummarynote.Columns.Add("Vtype", typeof(string));
                dtsummarynote.Columns.Add("Cnt", typeof(int));
                dtsummarynote.Columns.Add("Amt", typeof(int));

            }
            gvdenomination.DataSource = dtsummarynote;

            DataGridViewColumn column = gvdenomination.Columns[0];
            column.HeaderText = "ID"; column.Width = 60; column.Visible = false;
            column.ReadOnly = true;
            DataGridViewColumn column2 = gvdenomination.Columns[1];
            column2.HeaderText = "NOTE"; column2.Width = 100;
            column2.ReadOnly = true;
            DataGridViewColumn column3 = gvdenomination.Columns[2];
            column3.HeaderText = "COUNT"; column3.Width = 50;
            column3.ReadOnly = false;
            DataGridViewColumn column4 = gvdenomination.Columns[3];
            column4.HeaderText = "AMOUNT"; column4.Width = 80;
            column4.ReadOnly = true;
        }

        /// <summary>
        /// Sets the picker to today and then chooses between the saved data and the fresh
        /// transaction data, the same choice btserach_Click makes for a picked date.
        /// </summary>
        private void frmDayEndReport_Load(object sender, EventArgs e)
        {
            // The date text is parsed back with DateTime.Parse and formatted as yyyy-MM-dd for
            // every query below, so it must stay in a format the current culture can parse.
            dttoday.Text = DateTime.Today.ToShortDateString();
            // A saved report for this branch and date means the stored figures and counts are
            // shown instead of recomputed ones.
            if (module.CheckData("BrDayEndRpt", "Sno", "Where mday='" + module.BranchmDay + "' and TDate='" + DateTime.Parse(dttoday.Text).ToString("yyyy-MM-dd") + "' "))
            {
                populatedata();
            }
            else
            {
                getdata();
            }


            // The closing balance fills txteclcbal, which gvdenomination_CellValueChanged later
            // subtracts the note total from.
            txteclcbal.Text = module.GetData("BranchacmD", "ClosingBal", "Where code=500 and mday='" + module.BranchmDay + "' and TDate='" + DateTime.Parse(dttoday.Text).ToString("yyyy-MM-dd") + "'");

        }

        /// <summary>
        /// Loads figures for a date with no saved report. The procedure is called twice on one
        /// connection, once for heads with Sno below 13 and once for rows from 13 up. Each row goes
        /// into the bound tables with the actual amount set to 0. Any failure, including a failed
        /// connection, ends in the catch message box.
        /// </summary>
        private void getdata()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                loadsummary();
                loadnotesummary();


                SqlCommand sqlcmd = null;
                SqlConnection cn = new SqlConnection(module.ConnectionString);
                cn.Open();
                sqlcmd = new SqlCommand("proc_getbrdayendtransaction", cn);
                sqlcmd.Parameters.Add("@date", SqlDbType.Date).Value = DateTime.Parse(dttoday.Text).ToString("yyyy-MM-dd");
                sqlcmd.Parameters.Add("@branchcode", SqlDbType.VarChar).Value = module.BranchmDay;
                // The condition text is passed to the procedure as a string and splits the same
                // template into the two grids; the split at 13 must match the one used by
                // populatedata and the report query.
                sqlcmd.Parameters.Add("@cond", SqlDbType.VarChar).Value = "where DayEndTemplate.Sno <13";
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter adsqlcmd = new SqlDataAdapter();
                adsqlcmd.SelectCommand = sqlcmd;
                DataSet dssqlcmd = new DataSet();
                adsqlcmd.Fill(dssqlcmd);
                dtsummary2 = dssqlcmd.Tables[0];
                adsqlcmd.Dispose();


                if (dtsummary2.Rows.Count > 0)
                {
                    for (int i = 0; i < dtsummary2.Rows.Count; i++)
                    {
                        string sno = dtsummary2.Rows[i]["Sno"].ToString();
                        string vtype = dtsummary2.Rows[i]["vtype"].ToString();
                        string amt = dtsummary2.Rows[i]["Amt"].ToString();
                        // Empty Amt, which DBNull gives through ToString, becomes 0 so the decimal
                        // and int columns accept the row.
                        if (string.IsNullOrEmpty(amt)) { amt = "0"; }

                        // The row starts with actual amount 0, so the difference equals the
                        // expected amount: an Amt of 1200 shows 1200 in AMOUNT, 0 in ACTUAL and
                        // 1200 in DIFF.
                        dtsummary.Rows.Add(sno, vtype, amt, 0, amt);
                    }
                    gvTransaction.DataSource = dtsummary;
                }



                //next transaction

                sqlcmd = new SqlCommand("proc_getbrdayendtransaction", cn);
                sqlcmd.Parameters.Add("@date", SqlDbType.Date).Value = DateTime.Parse(dttoday.Text).ToString("yyyy-MM-dd");
                sqlcmd.Parameters.Add("@branchcode", SqlDbType.VarChar).Value = module.BranchmDay;
                // Second call on the same open connection; the connection is closed only after
                // both fills.
                sqlcmd.Parameters.Add("@cond", SqlDbType.VarChar).Value = "where DayEndTemplate.Sno >=13";
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter adsqlcmd2 = new SqlDataAdapter();
                adsqlcmd2.SelectCommand = sqlcmd;
                DataSet dssqlcmd2 = new DataSet();
                adsqlcmd2.Fill(dssqlcmd2);
                dtsummarynote2 = dssqlcmd2.Tables[0];
                adsqlcmd2.Dispose();


                cn.Close();

                if (dtsummarynote2.Rows.Count > 0)
                {

                    for (int i = 0; i < dtsummarynote2.Rows.Count; i++)
                    {
                        string sno = dtsummarynote2.Rows[i]["Sno"].ToString();
                        string vtype = dtsummarynote2.Rows[i]["vtype"].ToString();
                        string amt = dtsummarynote2.Rows[i]["Amt"].ToString();
                        if (string.IsNullOrEmpty(amt)) { amt = "0"; }
                        // The procedure's Amt goes into the Cnt column and the Amt column starts
                        // at 0, so the user types counts and the amounts are computed on edit.
                        dtsummarynote.Rows.Add(sno, vtype, amt, 0);
                    }
                    gvdenomination.DataSource = dtsummarynote;
                    // The total restarts at 0 because every amount cell was just set to 0.
                    txttot.Text = "0";
                }




            }
            catch (Exception ex)
            {
                // Any exception from the queries or row conversions is shown in full and leaves
                // the grids partly filled.
                MessageBox.Show(ex.ToString(), "SellaRo HRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);

            }

        }

        private void gvCGroup_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {

        }

        private void gvRemark_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void gvRemark_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {

        }

        /// <summary>
        /// Repeats the load choice for the picked date and clears the difference box, since the
        /// note total it was based on has been reloaded.
        /// </summary>
        private void btserach_Click(object sender, EventArgs e)
        {
            if (module.CheckData("BrDayEndRpt", "Sno", "Where mday='" + module.BranchmDay + "' and TDate='" + DateTime.Parse(dttoday.Text).ToString("yyyy-MM-dd") + "' "))
            {
                populatedata();
            }
            else
            {
                getdata();
            }
            txteclcbal.Text = module.GetData("BranchacmD", "ClosingBal", "Where code=500 and mday='" + module.BranchmDay + "' and TDate='" + DateTime.Parse(dttoday.Text).ToString("yyyy-MM-dd") + "'");
            txtdiffamt.Text = "";
        }

        private void gvAttendance_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) { }
        }

        /// <summary>
        /// Colours cells in columns 4 and 5 when the grid raises CellFormatting.
        /// </summary>
        private void gvAttendance_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 4)
            {
                e.CellStyle.BackColor = Color.DarkGreen;
                e.CellStyle.ForeColor = Color.White;
            }
            if (e.ColumnIndex == 5)
            {
                e.CellStyle.BackColor = Color.OrangeRed;
                e.CellStyle.ForeColor = Color.White;
            }
        }

        private void txtfind1_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Saves both grids for the picked date. The user's SFlag from the permission query must
        /// equal 1. After a Yes confirmation, each row of both grids is inserted or updated in
        /// BrDayEndRpt, keyed by Sno, branch and date. The saved heads are then rendered to an
        /// image through an RDLC report and sent on. Errors at any step show the exception, and
        /// rows already written stay saved.
        /// </summary>
        private void btremarksave_Click(object sender, EventArgs e)
        {
            try
            {
                int sflag = 0;

                // The permission query joins user group rights to the form whose description
                // equals this form's Name, so renaming the form changes which permission row
                // applies.
                SqlDataReader chkuserdt = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and UCode=" + module.Usercode + " and FDesc='" + this.Name + "' ");
                while (chkuserdt.Read())
                {
                    // If several rows match, the last one read decides; with no rows sflag stays 0
                    // and the save is refused.
                    sflag = Convert.ToInt32(chkuserdt["SFlag"].ToString());
                }
                chkuserdt.Close();

                if (sflag == 1)
                {
                    if (MessageBox.Show("Do you want to Save ", "SellaRo HRA", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {

                        // One time string is stamped on every row of this save and also used in
                        // the report heading.
                        string time = DateTime.Now.ToShortTimeString();
                        string vno = "";

                        foreach (DataGridViewRow dr in gvTransaction.Rows)
                        {
                            string sno = dr.Cells["Sno"].Value.ToString();
                            
                            string vtype = dr.Cells["vtype"].Value.ToString();
                            // int.Parse needs whole-number text, so a fractional amount in SAmt
                            // ends in the catch before any further rows are written.
                            int samount = int.Parse(dr.Cells["SAmt"].Value.ToString());
                            string aAmount = dr.Cells["AAmt"].Value.ToString();
                            if (string.IsNullOrEmpty(aAmount)) { aAmount = "0"; }


                            // Existence is checked per row, so a save can mix inserts and updates,
                            // for example when the template gains a new Sno after an earlier save.
                            if (module.CheckData("BrDayEndRpt", "TNo", "Where Sno=" + sno + " and mday='" + module.BranchmDay + "' and TDate='" + DateTime.Parse(dttoday.Text).ToString("yyyy-MM-dd") + "'") == false)
                            {
                                module.NonQuery("Insert into BrDayEndRpt (TDate,TTime,Sno,Vtype,SAmt,AAmt,mDay,UCode,EDate) values ('" + DateTime.Parse(dttoday.Text).ToString("yyyy-MM-dd") + "','" + time + "','" + sno + "','" + vtype.Replace("'", "''") + "'," + samount.ToString() + ", " + aAmount + ",'" + module.BranchmDay + "'," + module.Usercode + ", '"+ DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss tt") + "')");
                            }
                            else
                            {
                          
                                    module.NonQuery("Update BrDayEndRpt Set SAmt=" + samount.ToString() + ",AAmt='" + aAmount + "', UCode=" + module.Usercode + ",EDate='" + DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss tt") + "' Where Sno=" + sno + " and mday='" + module.BranchmDay + "' and TDate='" + DateTime.Parse(dttoday.Text).ToString("yyyy-MM-dd") + "'");
                            }

                        }






                        // Denomination rows share the BrDayEndRpt table with the heads: the count
                        // is stored in SAmt and the computed amount in AAmt. populatedata reads
                        // them back the same way into Cnt and Amt.
                        foreach (DataGridViewRow dr in gvdenomination.Rows)
                        {
                            string sno = dr.Cells["Sno"].Value.ToString();
                            string vtype = dr.Cells["vtype"].Value.ToString();

                            string noteCount = dr.Cells["cnt"].Value.ToString();
                            if (string.IsNullOrEmpty(noteCount)) { noteCount = "0"; }
                            string noteAmount = dr.Cells["amt"].Value.ToString();
                            if (string.IsNullOrEmpty(noteAmount)) { noteAmount = "0"; }

                                if (module.CheckData("BrDayEndRpt", "TNo", "Where Sno=" + sno + " and mday='" + module.BranchmDay + "' and TDate='" + DateTime.Parse(dttoday.Text).ToString("yyyy-MM-dd") + "'") == false)
                                {
                                    module.NonQuery("Insert into BrDayEndRpt (TDate,TTime,Sno,Vtype,SAmt,AAmt,mDay,UCode,EDate) values ('" + DateTime.Parse(dttoday.Text).ToString("yyyy-MM-dd") + "','" + time + "','" + sno + "','" + vtype.Replace("'", "''") + "'," + noteCount + "," + noteAmount + ",'" + module.BranchmDay + "'," + module.Usercode + ", '" + DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss tt") + "')");
                                }
                                else
                                {

                                        module.NonQuery("Update BrDayEndRpt Set SAmt='" + noteCount + "',AAmt='" + noteAmount + "' ,UCode=" + module.Usercode + ",EDate='" + DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss tt") + "' Where Sno=" + sno + " and mday='" + module.BranchmDay + "' and TDate='" + DateTime.Parse(dttoday.Text).ToString("yyyy-MM-dd") + "'");
                                }
                           

                        }

                        // The heading text names the branch, date and save time; it becomes the
                        // report parameter rephead.
                        string whatsappmessage = module.BranchName + " has saved Day End Report on " + dttoday.Text + " at " + time + Environment.NewLine + vno;

                        SqlCommand sqlcmd = null;
                        SqlConnection cn = new SqlConnection(module.ConnectionString);
                        cn.Open();
                        sqlcmd = new SqlCommand("proc_getbrdayendreport", cn);
                        sqlcmd.Parameters.Add("@date", SqlDbType.Date).Value = DateTime.Parse(dttoday.Text).ToString("yyyy-MM-dd");
                        sqlcmd.Parameters.Add("@branchcode", SqlDbType.VarChar).Value = module.BranchmDay;
                        sqlcmd.Parameters.Add("@cond", SqlDbType.VarChar).Value = "and Sno <13";
                        sqlcmd.CommandType = CommandType.StoredProcedure;
                        SqlDataAdapter adsqlcmd = new SqlDataAdapter();
                        adsqlcmd.SelectCommand = sqlcmd;
                        DataSet dssqlcmd = new DataSet();
                        adsqlcmd.Fill(dssqlcmd);
                        // This local table shadows the dtsummary field, so the grid's bound table
                        // is left untouched while the saved heads feed the report.
                        DataTable dtsummary = dssqlcmd.Tables[0];
                        adsqlcmd.Dispose();
                        cn.Close();



                        // With no saved heads the image step and the send are skipped, but the
                        // success message still shows.
                        if (dtsummary.Rows.Count > 0)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            string rptpath = "";
                            // The report definition and the temp folder are both resolved next to
                            // the executable, so both must exist there.
                            rptpath = Path.GetDirectoryName(Application.ExecutablePath) + "\\Report\\rptdayend.rdlc";
                            ReportViewer VBill = new ReportViewer();
                            VBill.ProcessingMode = ProcessingMode.Local;
                            VBill.LocalReport.ReportPath = rptpath;
                            ReportDataSource report = new ReportDataSource("dsdayendrep", dtsummary);
                            VBill.LocalReport.EnableExternalImages = true;
                            VBill.LocalReport.DataSources.Clear();
                            ReportParameter rep = new ReportParameter("rephead", whatsappmessage);
                            VBill.LocalReport.SetParameters(rep);
                            VBill.LocalReport.DataSources.Add(report);
                            VBill.RefreshReport();

                            string imageName = "dayendrep" + DateTime.Now.ToString("yyyyMMddHHmmss");
                            string imagepath = Path.GetDirectoryName(Application.ExecutablePath) + "\\temp\\" + imageName + ".jpg";
                            // The image renderer is asked for PNG output, and the bytes are
                            // written under the temp folder with the name built above.
                            byte[] Bytes = VBill.LocalReport.Render("Image", "<DeviceInfo><OutputFormat>PNG</OutputFormat></DeviceInfo>");
                            using (FileStream stream = new FileStream(imagepath, FileMode.Create))
                            {
                                stream.Write(Bytes, 0, Bytes.Length);
                                stream.Dispose();
                            }
                            VBill.Dispose();


                            // The image base name, not the full path, sets the name used for the
                            // FTP upload and the public URL.
                            sendwatsappimage(imageName, imagepath,"9000000000", vno, "DAYEND");
                        }

                        MessageBox.Show("Data saved successfully", "JE Plus", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }
                }
                else
                {
                    MessageBox.Show("UNAUTHORIZED ACCESS !!", "SellaRo HRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }



            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "SellaRo HRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);

            }
        }

        /// <summary>
        /// Uploads a saved image by FTP and asks a messaging API to send its web link. Nothing
        /// happens for an empty phone, or when WatsappLog already shows a successful send today for
        /// the same phone and type. A send is therefore logged at most once per phone, type and
        /// day. Failures throw to the caller's catch.
        /// </summary>
        void sendwatsappimage(string filename, string filepath, string phone1, string msg, string type)
        {
            if (!string.IsNullOrEmpty(phone1))
            {
                // The log check uses today's date, not the report date, so saving a second report
                // on the same day sends nothing more.
                if (module.CheckData("WatsappLog", "TID", "Where  SMobile='" + phone1 + "' and SDate='" + DateTime.Today.ToString("yyyy-MM-dd") + "' and WType='" + type + "' and SFlag=1"))
                {

                }
                else
                {
                    // The FTP path and the http URL below both use FtpHost/FileWebHost plus the
                    // Whatsappfiles folder and the file name, so the web host must serve that same
                    // folder.
                    FtpWebRequest request = (FtpWebRequest)WebRequest.Create("ftp://" + module.FtpHost + "/Whatsappfiles/" + filename + ".jpg");
                    request.Method = WebRequestMethods.Ftp.UploadFile;
                    request.Proxy = null;
                    request.Credentials = new NetworkCredential(module.FtpUser, module.FtpPassword);
                    request.UsePassive = true;
                    request.UseBinary = true;
                    request.EnableSsl = false;

                    byte[] fileBytes = File.ReadAllBytes(filepath);
                    // ContentLength is set from the whole file read into memory before the request
                    // stream opens.
                    request.ContentLength = fileBytes.Length;

                    Stream s = request.GetRequestStream();
                    s.Write(fileBytes, 0, fileBytes.Length);
                    s.Close();
                    s.Dispose();

                    string imageurl = "http://" + module.FileWebHost + "/Whatsappfiles/" + filename + ".jpg";

                    // GetResponse completes the upload; the API call and cleanup run only after
                    // the FTP server replies without an error.
                    using (FtpWebResponse resp = (FtpWebResponse)request.GetResponse())
                    {

                        string wurl = module.WhatsAppApiUrl + "?apikey=" + module.WhatsAppApiKey + "&mobile=" + phone1 + "&msg=Please download *" + msg + "* &img1=" + imageurl;

                        // A log row is written only when getresponse returns 1, so a failed call
                        // leaves no log entry and the next save on the same day tries again.
                        if (module.getresponse(wurl) == 1)
                        {
                            module.NonQuery("Insert into WatsappLog (SenderID,SMobile,SDate,EDate,SFlag,WType,Vno,Message) values ('" + module.branchcode + "','" + phone1 + "','" + DateTime.Today.ToString("yyyy-MM-dd") + "','" + DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss tt") + "',1,'" + type + "','0','')");
                        }

                        // Every file in the temp folder is deleted here, not only this image; when
                        // the send is skipped by the log check, the image stays in the folder.
                        Array.ForEach(Directory.GetFiles(Path.GetDirectoryName(Application.ExecutablePath) + "\\temp\\"), File.Delete);
                    }
                }
            }



        }

        /// <summary>
        /// A click on a row header turns edit-on-enter back off and commits the cell being edited,
        /// undoing the mode set in gvTransaction_CellEnter.
        /// </summary>
        private void gvTransaction_MouseClick(object sender, MouseEventArgs e)
        {
            var dgv = (DataGridView)sender;
            DataGridView.HitTestInfo info = dgv.HitTest(e.X, e.Y);
            if (info.Type == DataGridViewHitTestType.RowHeader)
            {
                dgv.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
                dgv.EndEdit();
            }
        }

        private void gvdenomination_MouseClick(object sender, MouseEventArgs e)
        {
            var dgv = (DataGridView)sender;
            DataGridView.HitTestInfo info = dgv.HitTest(e.X, e.Y);
            if (info.Type == DataGridViewHitTestType.RowHeader)
            {
                dgv.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
                dgv.EndEdit();
            }
        }

        /// <summary>
        /// Entering ACTUAL AMOUNT (column 3) opens the editor immediately; the mode stays on for
        /// the whole grid until a row header click resets it.
        /// </summary>
        private void gvTransaction_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 3)
            {
                var dgv = (DataGridView)sender;
                dgv.EditMode = DataGridViewEditMode.EditOnEnter;
            }

        }

        /// <summary>
        /// Entering COUNT (column 2) opens the editor immediately, in the same way as
        /// gvTransaction_CellEnter.
        /// </summary>
        private void gvdenomination_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 2)
            {
                var dgv = (DataGridView)sender;
                dgv.EditMode = DataGridViewEditMode.EditOnEnter;
            }
        }

        /// <summary>
        /// Reloads a saved report: the same two queries as getdata, but through
        /// proc_getbrdayendreport and with conditions beginning with "and". Saved values fill every
        /// column, and the difference and the note total are recomputed from them.
        /// </summary>
        void populatedata()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                loadsummary();
                loadnotesummary();


                SqlCommand sqlcmd = null;
                SqlConnection cn = new SqlConnection(module.ConnectionString);
                cn.Open();
                sqlcmd = new SqlCommand("proc_getbrdayendreport", cn);
                sqlcmd.Parameters.Add("@date", SqlDbType.Date).Value = DateTime.Parse(dttoday.Text).ToString("yyyy-MM-dd");
                sqlcmd.Parameters.Add("@branchcode", SqlDbType.VarChar).Value = module.BranchmDay;
                sqlcmd.Parameters.Add("@cond", SqlDbType.VarChar).Value = "and Sno <13";
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter adsqlcmd = new SqlDataAdapter();
                adsqlcmd.SelectCommand = sqlcmd;
                DataSet dssqlcmd = new DataSet();
                adsqlcmd.Fill(dssqlcmd);
                dtsummary2 = dssqlcmd.Tables[0];
                adsqlcmd.Dispose();


                if (dtsummary2.Rows.Count > 0)
                {
                    for (int i = 0; i < dtsummary2.Rows.Count; i++)
                    {
                        string sno = dtsummary2.Rows[i]["Sno"].ToString();
                        string vtype = dtsummary2.Rows[i]["vtype"].ToString();
                        string samt = dtsummary2.Rows[i]["SAmt"].ToString();
                        string aamt = dtsummary2.Rows[i]["AAmt"].ToString();
                        int h = 0;
                        int z = 0;

                        // Both saved values must be whole-number text; an empty or fractional
                        // value ends in the catch with the grid partly filled.
                        h = int.Parse(samt);
                        z = int.Parse(aamt);
                        // The difference is expected minus actual: SAmt 1000 and AAmt 950 give 50.
                        dtsummary.Rows.Add(sno, vtype, samt, aamt, h - z);
                        
                    }
                    gvTransaction.DataSource = dtsummary;
                }



                //next transaction

                sqlcmd = new SqlCommand("proc_getbrdayendreport", cn);
                sqlcmd.Parameters.Add("@date", SqlDbType.Date).Value = DateTime.Parse(dttoday.Text).ToString("yyyy-MM-dd");
                sqlcmd.Parameters.Add("@branchcode", SqlDbType.VarChar).Value = module.BranchmDay;
                sqlcmd.Parameters.Add("@cond", SqlDbType.VarChar).Value = "and Sno >=13";
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter adsqlcmd2 = new SqlDataAdapter();
                adsqlcmd2.SelectCommand = sqlcmd;
                DataSet dssqlcmd2 = new DataSet();
                adsqlcmd2.Fill(dssqlcmd2);
                dtsummarynote2 = dssqlcmd2.Tables[0];
                adsqlcmd2.Dispose();


                cn.Close();

                if (dtsummarynote2.Rows.Count > 0)
                {
                    int denomination = 0;
                    for (int i = 0; i < dtsummarynote2.Rows.Count; i++)
                    {
                        string sno = dtsummarynote2.Rows[i]["Sno"].ToString();
                        string vtype = dtsummarynote2.Rows[i]["vtype"].ToString();
                        string samt = dtsummarynote2.Rows[i]["SAmt"].ToString();
                        string aamt = dtsummarynote2.Rows[i]["AAmt"].ToString();
                        // Unlike the head rows, empty saved values here default to 0 before
                        // parsing.
                        if (string.IsNullOrEmpty(aamt)) { aamt = "0"; }
                        if (string.IsNullOrEmpty(samt)) { samt = "0"; }
                        dtsummarynote.Rows.Add(sno, vtype, samt, aamt);
                        // The running sum over saved amounts restores the total box; for example
                        // rows of 1500 and 2000 give 3500.
                        denomination = denomination + int.Parse(aamt);
                    }
                    gvdenomination.DataSource = dtsummarynote;
                    txttot.Text = denomination.ToString();
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "SellaRo HRA", MessageBoxButtons.OK, MessageBoxIcon.Stop);

            }

        }

        /// <summary>
        /// Recomputes one denomination row when its COUNT changes, then refreshes the note total
        /// and the difference against the closing balance. Setting the AMOUNT cell raises this
        /// event again for column 3, which skips the first block and just recomputes the total.
        /// </summary>
        private void gvdenomination_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            #region CHANGE AMOUNT
            if (e.ColumnIndex == 2 && e.RowIndex > -1)
            {
                if (!string.IsNullOrEmpty(gvdenomination.Rows[e.RowIndex].Cells[2].Value.ToString()) && !string.IsNullOrEmpty(gvdenomination.Rows[e.RowIndex].Cells[1].Value.ToString()))
                {
                    // The NOTE text itself is parsed as the note value, so it must be numeric: a
                    // NOTE of 500 with COUNT 3 gives AMOUNT 1500.
                    int value = Convert.ToInt32(gvdenomination.Rows[e.RowIndex].Cells[2].Value.ToString()) * Convert.ToInt32(gvdenomination.Rows[e.RowIndex].Cells[1].Value.ToString());
                    gvdenomination.Rows[e.RowIndex].Cells[3].Value = value;

                }
            }
            #endregion

            int amount = 0;

            // The total is recomputed only when the grid holds exactly 8 rows; with any other
            // count the total and difference boxes are left as they were.
            if (gvdenomination.Rows.Count == 8)
            {
                for (int i = 0; i < gvdenomination.Rows.Count; i++)
                {
                    string amt = gvdenomination.Rows[i].Cells[3].Value.ToString();
                    // Rows whose amount is still empty count as 0 in the sum.
                    if(string.IsNullOrEmpty(amt)) { amt = "0"; }
                    amount = amount + int.Parse(amt);
                }
                txttot.Text = amount.ToString();

                string clbal = txteclcbal.Text;
                if (string.IsNullOrEmpty(clbal)) { clbal = "0"; }
                // The difference is closing balance minus note total: a balance of 5000 against a
                // total of 4800 shows 200; an empty balance is treated as 0.
                txtdiffamt.Text = (decimal.Parse(clbal) - amount).ToString();
            }




        }

        /// <summary>
        /// When ACTUAL AMOUNT (column 3) changes, DIFF AMOUNT becomes AMOUNT minus ACTUAL; writing
        /// column 4 raises the event again, and the column check ignores that second call.
        /// </summary>
        private void gvTransaction_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            #region CHANGE AMOUNT
            if (e.ColumnIndex == 3 && e.RowIndex > -1)
            {
                if (!string.IsNullOrEmpty(gvTransaction.Rows[e.RowIndex].Cells[2].Value.ToString()) && !string.IsNullOrEmpty(gvTransaction.Rows[e.RowIndex].Cells[3].Value.ToString()))
                {
                    int value = Convert.ToInt32(gvTransaction.Rows[e.RowIndex].Cells[2].Value.ToString()) - Convert.ToInt32(gvTransaction.Rows[e.RowIndex].Cells[3].Value.ToString());
                    gvTransaction.Rows[e.RowIndex].Cells[4].Value = value;

                }
            }
            #endregion
        }

        /// <summary>
        /// Releases the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: both grids sit side by side in a two-column table at 60% and 40%,
        /// the totals and balance boxes are read-only, and the grid, button and Load event handlers
        /// are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDayEndReport));
            this.grMain = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txttot = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gvdenomination = new System.Windows.Forms.DataGridView();
            this.gvTransaction = new System.Windows.Forms.DataGridView();
            this.btremarksave = new System.Windows.Forms.Button();
            this.btserach = new System.Windows.Forms.Button();
            this.dttoday = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txteclcbal = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtdiffamt = new System.Windows.Forms.TextBox();
            this.grMain.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvdenomination)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTransaction)).BeginInit();
            this.SuspendLayout();
            // 
            // grMain
            // 
            this.grMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grMain.Controls.Add(this.label4);
            this.grMain.Controls.Add(this.txtdiffamt);
            this.grMain.Controls.Add(this.label2);
            this.grMain.Controls.Add(this.txteclcbal);
            this.grMain.Controls.Add(this.label1);
            this.grMain.Controls.Add(this.txttot);
            this.grMain.Controls.Add(this.tableLayoutPanel1);
            this.grMain.Controls.Add(this.btremarksave);
            this.grMain.Controls.Add(this.btserach);
            this.grMain.Controls.Add(this.dttoday);
            this.grMain.Controls.Add(this.label3);
            this.grMain.Font = new System.Drawing.Font("Tahoma", 8F);
            this.grMain.Location = new System.Drawing.Point(10, 12);
            this.grMain.Name = "grMain";
            this.grMain.Size = new System.Drawing.Size(746, 545);
            this.grMain.TabIndex = 7;
            this.grMain.TabStop = false;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(592, 522);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 563;
            this.label1.Text = "TOTAL: ";
            // 
            // txttot
            // 
            this.txttot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txttot.BackColor = System.Drawing.Color.White;
            this.txttot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txttot.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txttot.ForeColor = System.Drawing.Color.Black;
            this.txttot.Location = new System.Drawing.Point(647, 519);
            this.txttot.MaxLength = 50;
            this.txttot.Name = "txttot";
            this.txttot.ReadOnly = true;
            this.txttot.Size = new System.Drawing.Size(90, 20);
            this.txttot.TabIndex = 562;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.Controls.Add(this.gvdenomination, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gvTransaction, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 50);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(734, 463);
            this.tableLayoutPanel1.TabIndex = 561;
            // 
            // gvdenomination
            // 
            this.gvdenomination.AllowUserToAddRows = false;
            this.gvdenomination.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gvdenomination.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvdenomination.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvdenomination.GridColor = System.Drawing.Color.MediumSeaGreen;
            this.gvdenomination.Location = new System.Drawing.Point(443, 3);
            this.gvdenomination.Name = "gvdenomination";
            this.gvdenomination.RowHeadersVisible = false;
            this.gvdenomination.RowHeadersWidth = 20;
            this.gvdenomination.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gvdenomination.Size = new System.Drawing.Size(288, 457);
            this.gvdenomination.TabIndex = 9;
            this.gvdenomination.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvdenomination_CellEnter);
            this.gvdenomination.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvdenomination_CellValueChanged);
            this.gvdenomination.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gvdenomination_MouseClick);
            // 
            // gvTransaction
            // 
            this.gvTransaction.AllowUserToAddRows = false;
            this.gvTransaction.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gvTransaction.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvTransaction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvTransaction.GridColor = System.Drawing.Color.MediumSeaGreen;
            this.gvTransaction.Location = new System.Drawing.Point(3, 3);
            this.gvTransaction.Name = "gvTransaction";
            this.gvTransaction.RowHeadersVisible = false;
            this.gvTransaction.RowHeadersWidth = 20;
            this.gvTransaction.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gvTransaction.Size = new System.Drawing.Size(434, 457);
            this.gvTransaction.TabIndex = 8;
            this.gvTransaction.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvTransaction_CellEnter);
            this.gvTransaction.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvTransaction_CellValueChanged);
            this.gvTransaction.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gvTransaction_MouseClick);
            // 
            // btremarksave
            // 
            this.btremarksave.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btremarksave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btremarksave.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btremarksave.ForeColor = System.Drawing.Color.White;
            this.btremarksave.Location = new System.Drawing.Point(278, 19);
            this.btremarksave.Name = "btremarksave";
            this.btremarksave.Size = new System.Drawing.Size(60, 25);
            this.btremarksave.TabIndex = 560;
            this.btremarksave.Text = "SAVE";
            this.btremarksave.UseVisualStyleBackColor = false;
            this.btremarksave.Click += new System.EventHandler(this.btremarksave_Click);
            // 
            // btserach
            // 
            this.btserach.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btserach.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btserach.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btserach.ForeColor = System.Drawing.Color.White;
            this.btserach.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btserach.Location = new System.Drawing.Point(191, 19);
            this.btserach.Name = "btserach";
            this.btserach.Size = new System.Drawing.Size(60, 25);
            this.btserach.TabIndex = 556;
            this.btserach.Text = "Search";
            this.btserach.UseVisualStyleBackColor = false;
            this.btserach.Click += new System.EventHandler(this.btserach_Click);
            // 
            // dttoday
            // 
            this.dttoday.Location = new System.Drawing.Point(71, 22);
            this.dttoday.Name = "dttoday";
            this.dttoday.Size = new System.Drawing.Size(114, 20);
            this.dttoday.TabIndex = 555;
            this.dttoday.Value = new System.DateTime(2021, 5, 12, 0, 0, 0, 0);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(7, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 13);
            this.label3.TabIndex = 544;
            this.label3.Text = "DATE : ";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(7, 518);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(144, 13);
            this.label2.TabIndex = 565;
            this.label2.Text = "EASYSOLE CASH CL BAL : ";
            // 
            // txteclcbal
            // 
            this.txteclcbal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txteclcbal.BackColor = System.Drawing.Color.White;
            this.txteclcbal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txteclcbal.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txteclcbal.ForeColor = System.Drawing.Color.Black;
            this.txteclcbal.Location = new System.Drawing.Point(161, 515);
            this.txteclcbal.MaxLength = 5;
            this.txteclcbal.Name = "txteclcbal";
            this.txteclcbal.ReadOnly = true;
            this.txteclcbal.Size = new System.Drawing.Size(90, 20);
            this.txteclcbal.TabIndex = 564;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(326, 518);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(81, 13);
            this.label4.TabIndex = 567;
            this.label4.Text = "DIFFERENCE : ";
            // 
            // txtdiffamt
            // 
            this.txtdiffamt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtdiffamt.BackColor = System.Drawing.Color.White;
            this.txtdiffamt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtdiffamt.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtdiffamt.ForeColor = System.Drawing.Color.Black;
            this.txtdiffamt.Location = new System.Drawing.Point(413, 515);
            this.txtdiffamt.MaxLength = 5;
            this.txtdiffamt.Name = "txtdiffamt";
            this.txtdiffamt.ReadOnly = true;
            this.txtdiffamt.Size = new System.Drawing.Size(90, 20);
            this.txtdiffamt.TabIndex = 566;
            // 
            // frmDayEndReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.ClientSize = new System.Drawing.Size(765, 569);
            this.Controls.Add(this.grMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmDayEndReport";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DAY END REPORT";
            this.Load += new System.EventHandler(this.frmDayEndReport_Load);
            this.grMain.ResumeLayout(false);
            this.grMain.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvdenomination)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTransaction)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
