/*
 * Lists bills for a chosen date range in a grid, lets the user set a remark and a confirm tick on
 * each, and writes them back. loaddata is the hub: it reads a stored filter for this form and
 * user, puts a branch clause in front of it, runs the proc_getBranchDPR stored procedure for the
 * picked dates, copies each result row into dtsummary, adds a TOTAL row, and rebinds the grid with
 * only the STATUS and CONFIRM columns editable. Grid edits set the unsaved flag, which the timer
 * tick checks before reloading. btsave_Click turns each bill row into an insert or an update,
 * decided by its RID, then reloads. Double-clicks open a remark picker, a scan form or the stored
 * file, and pass values to them through shared fields on module.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data.SqlClient;
using ClosedXML.Excel;
namespace QUADANIA
{
    public partial class frmBranchDPR : Form
    {
        /// <summary>
        /// Table bound to the grid. loaddata replaces it with a new instance each time and
        /// loadsummary rebuilds its columns. Handlers read grid cells by position, so the column
        /// order matters: 0 bill no, 3 receive date, 4 acno, 8 remark, 9 RID, 10 file name, 11 file
        /// bytes, 12 extension, 13 confirm.
        /// </summary>
        private DataTable dtsummary = new DataTable();
        /// <summary>
        /// Raw result of the stored procedure, the first table of the DataSet. It is read by column
        /// name, not by position.
        /// </summary>
        private DataTable dtsummary2 = new DataTable();
        private string condition = "";
        /// <summary>
        /// Becomes true on any value change in a data row and false at the end of a load that
        /// succeeds. While it is true, the timer tick does not reload.
        /// </summary>
        private bool unsaved = false;

        public frmBranchDPR()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gives dtsummary its fixed 14-column layout and binds it, so the grid makes its columns
        /// in the table's order. The header and width settings below depend on grid index n
        /// matching table column n.
        /// </summary>
        private void loadsummary()
        {
            dtsummary.Rows.Clear();
            dtsummary.Columns.Clear();

            if (dtsummary.Columns.Count == 0)
            {
                dtsummary.Columns.Add("BIllNo", typeof(string));
                dtsummary.Columns.Add("PBillNo", typeof(string));
                dtsummary.Columns.Add("PBillDt", typeof(string));
                dtsummary.Columns.Add("SysDate", typeof(string));
                dtsummary.Columns.Add("Acno", typeof(string));
                dtsummary.Columns.Add("Name", typeof(string));
                dtsummary.Columns.Add("Amt", typeof(decimal));
                dtsummary.Columns.Add("ouid", typeof(string));
                dtsummary.Columns.Add("Remark", typeof(string));
                dtsummary.Columns.Add("RID", typeof(string));
                dtsummary.Columns.Add("FileName", typeof(string));
                // object, not byte[]: Mono's grid makes no column for an array column, which would shift the indexes below.
                dtsummary.Columns.Add("UFile", typeof(object));
                dtsummary.Columns.Add("FileExtension", typeof(string));
                dtsummary.Columns.Add("ConfirmFlag", typeof(bool));
            }
            // Binding makes the grid columns automatically, so Columns[0] to Columns[13] exist
            // only after this line.
            gvsalessummary.DataSource = dtsummary;
                     DataGridViewColumn column1 = gvsalessummary.Columns[0];
            column1.HeaderText = "BILL NO";
            column1.Width = 80;
            DataGridViewColumn column2 = gvsalessummary.Columns[1];
            column2.HeaderText = "PBILLNO";
            column2.Width = 80;
            DataGridViewColumn column3 = gvsalessummary.Columns[2];
            column3.HeaderText = "BILL DATE";
            column3.Width = 70;
            DataGridViewColumn column4 = gvsalessummary.Columns[3];
            column4.HeaderText = "RCV DATE";
            column4.Width = 70;
            DataGridViewColumn column5 = gvsalessummary.Columns[4];
            column5.HeaderText = "ACNO";
            column5.Width = 40;
            DataGridViewColumn column6 = gvsalessummary.Columns[5];
            column6.HeaderText = "NAME";
            column6.Width = 200;
            DataGridViewColumn column7 = gvsalessummary.Columns[6];
            column7.Width = 60;
            column7.HeaderText = "AMOUNT";
            DataGridViewColumn column8 = gvsalessummary.Columns[7];
            column8.Width = 80;
            column8.HeaderText = "USER";
            DataGridViewColumn column9 = gvsalessummary.Columns[8];
            column9.Width = 100;
            column9.HeaderText = "STATUS";
            DataGridViewColumn column10 = gvsalessummary.Columns[9];
            column10.Width = 100;
            column10.HeaderText = "RID";
            // Hidden, but btsave_Click reads it to choose between insert and update.
            column10.Visible = false;
            DataGridViewColumn column11 = gvsalessummary.Columns[10];
            column11.HeaderText = "FILE NAME";
            column11.Width = 50;
            DataGridViewColumn column12 = gvsalessummary.Columns[11];
            column12.HeaderText = "FILE";
            column12.Width = 100;
            // Hidden holder for the file bytes; double-clicking FILE NAME writes them to disk.
            column12.Visible = false;
            DataGridViewColumn column13 = gvsalessummary.Columns[12];
            column13.HeaderText = "EXTENSION";
            column13.Width = 30;
            column13.Visible = false;
            DataGridViewColumn column14 = gvsalessummary.Columns[13];
            // A bool column, so each cell shows as a check box; saving converts it to 1 or 0.
            column14.HeaderText = "CONFIRM";
            column14.Width = 40;
           
          
           
        }
        /// <summary>
        /// Both pickers start at today, so the first load shows only today's bills.
        /// </summary>
        private void frmDPR_Load(object sender, EventArgs e)
        {
            
                this.ControlBox = false;
                // The pickers are set through Text as short date strings, and loaddata parses Text
                // back with DateTime.Parse. Both steps use the current culture, so the strings
                // round-trip.
                dtto.Text = DateTime.Today.ToShortDateString();
                dtfrom.Text = DateTime.Today.ToShortDateString();

                loaddata();
               
                grMain.Focus();
            

        }

        /// <summary>
        /// A restore to Normal is turned straight back into Maximized, so the form stays maximized.
        /// </summary>
        private void frmBranchDPR_Resize(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                this.WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Clears the find box before reloading, so the new table is not shown through an old
        /// search.
        /// </summary>
        private void btserach_Click(object sender, EventArgs e)
        {
            txtfind1.Text = "";
            condition = "";
            gvsalessummary.DataSource = null;
            loaddata();
        }

        private void btcancel_Click(object sender, EventArgs e)
        {
            
            // Dispose runs right after Close.
            this.Close();
            this.Dispose();
        }

        private void btexport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
              int ex = 0;
                    // Permission check. ex keeps the PFlag of the last matching row. No matching
                    // row leaves it at 0, and only 1 allows the export.
                    SqlDataReader dr = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and UCode=" + module.Usercode + " and FDesc='" + this.Name + "' ");
                    while (dr.Read())
                    {
                        ex = Convert.ToInt32(dr["PFlag"].ToString());
                    }
                    dr.Close();
                    if (ex == 1)
                    {
                // DefaultView.ToTable exports only the rows that pass the current find filter, in
                // view order. The TOTAL row is included only when it passes.
                DataTable dt = (gvsalessummary.DataSource as DataTable).DefaultView.ToTable();
                String filePrefix = "DPR";
                // The file name is the prefix plus a timestamp down to the second.
                String dataFilename = filePrefix + DateTime.Now.ToString("yyyyMMddHHmmss");
                // Function call
                ExcelOperations xls = new ExcelOperations();
                xls.exportsheet(dt, filePrefix, dataFilename);
                      }
                   else
                {
                    MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE Plus", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                
                }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The timer stays off while the tick runs, so a slow reload cannot overlap the
                // next tick.
                timer1.Enabled = false;
                // Remarks and confirm ticks not yet saved stay: the reload waits for SAVE.
                if (!unsaved && !gvsalessummary.IsCurrentCellDirty)
                {
                    loaddata();
                }
                timer1.Enabled = true;
                // The reload builds a new table without a filter, so the search text is applied
                // again here. This filter matches on Name only; typing in the box matches on the
                // joined fields.
                if (!string.IsNullOrEmpty(txtfind1.Text))
                {
                    (gvsalessummary.DataSource as DataTable).DefaultView.RowFilter = string.Format(" Name  LIKE '%{0}%'", txtfind1.Text.Replace("'", "''"));
                }
                               

            }
            catch (Exception)
            {
                
                    // On any failure the tick reloads and turns the timer back on.
                    loaddata();
                    timer1.Enabled = true;
                
            }

        }

        /// <summary>
        /// Builds the filter, runs the stored procedure and fills a fresh dtsummary row by row,
        /// adding a total. It then rebinds the grid and sets which columns are editable. Any
        /// exception is shown in full, and the connection is closed in finally even if opening it
        /// failed.
        /// </summary>
        private void loaddata()
        {
            SqlConnection con = new SqlConnection(module.ConnectionString);
            try
            {
                decimal tot = 0;
                // A new table instead of clearing the old one, so any RowFilter on the old table's
                // view is left behind with it.
                dtsummary = new System.Data.DataTable();
                loadsummary();

                // The stored filter text has its doubled quotes undone and is then placed after
                // the branch clause with no separator, so stored text that is not empty must start
                // with its own " and ...". Example: BranchmDay "A12" with an empty filter gives "
                // and BranchSalepurchase1.mDay in ('A12') ".
                condition = module.GetData("FilterSetup", "FilterDesc", "where FDesc='" + this.Name + "' and UCode=" + module.Usercode + "");
                condition = condition.Replace("''", "'");                
                condition = " and BranchSalepurchase1.mDay in ('" + module.BranchmDay + "') " + condition;

                    Cursor.Current = Cursors.WaitCursor;
                    SqlCommand cmd = null;
                    con.Open();
                    cmd = new SqlCommand("proc_getBranchDPR", con);

                    // Picker text is parsed, then passed to the Date parameters formatted as
                    // yyyy-MM-dd.
                    cmd.Parameters.Add("@dtfrom", SqlDbType.Date).Value = DateTime.Parse(dtfrom.Text).ToString("yyyy-MM-dd");
                    cmd.Parameters.Add("@dtto", SqlDbType.Date).Value = DateTime.Parse(dtto.Text).ToString("yyyy-MM-dd");
                    cmd.Parameters.Add("@condition", SqlDbType.VarChar).Value = condition;
                    cmd.CommandType = CommandType.StoredProcedure;
                    SqlDataAdapter TDA = new SqlDataAdapter();
                    TDA.SelectCommand = cmd;
                    DataSet ds = new DataSet();
                    TDA.Fill(ds);
                    dtsummary2 = ds.Tables[0];
                    TDA.Dispose();
                    con.Close();

                    // The if/else below sets cflag again for each row.
                    bool cflag=false;
                for (int i = 0; i < dtsummary2.Rows.Count; i++)
                {
                    string BIllNo = dtsummary2.Rows[i]["BIllNo"].ToString();
                    string Name = dtsummary2.Rows[i]["Name"].ToString();
                    string PBillNo = dtsummary2.Rows[i]["PBillNo"].ToString();
                    string Acno = dtsummary2.Rows[i]["acno"].ToString();
                    // The dates are stored as short date strings because those dtsummary columns
                    // are strings. btsave_Click parses the receive date back from this text.
                    string PBillDt = DateTime.Parse(dtsummary2.Rows[i]["PBillDt"].ToString()).ToShortDateString();
                    string SysDate = DateTime.Parse(dtsummary2.Rows[i]["Vdt"].ToString()).ToShortDateString();
                    decimal Amt = decimal.Parse(dtsummary2.Rows[i]["Amt"].ToString());
                    string ouid = dtsummary2.Rows[i]["ouid"].ToString();
                    string Remark = dtsummary2.Rows[i]["Remark"].ToString();
                    string RID = dtsummary2.Rows[i]["RID"].ToString();
                    string FileName = dtsummary2.Rows[i]["FileName"].ToString();
                    string FileExtension = dtsummary2.Rows[i]["FileExtension"].ToString();
                    string ConfirmFlag = dtsummary2.Rows[i]["ConfirmFlag"].ToString();
                      byte[] bytes =null;

                      // File bytes are copied only when the row has an extension; for other rows
                      // bytes stays null, so the UFile cell is empty.
                      if (!string.IsNullOrEmpty(FileExtension))
                      {
                          bytes = (byte[])dtsummary2.Rows[i]["Ufile"];
                                             
                      }
                      // Only the exact text "1" counts as confirmed; any other text gives false.
                      if (ConfirmFlag == "1")
                      {
                          cflag = true;
                      }
                      else
                      {
                          cflag = false;
                      }

                    tot= tot+Amt;
               
                    dtsummary.Rows.Add(BIllNo, PBillNo, PBillDt, SysDate, Acno, Name, Amt, ouid, Remark, RID, FileName,bytes, FileExtension,cflag);
                   
                    // The TOTAL row follows the last bill, so an empty result gets no TOTAL row.
                    // Example: amounts 100 and 250 give a TOTAL row of 350. Its 13 values leave
                    // ConfirmFlag empty.
                    if (i == dtsummary2.Rows.Count - 1)
                    {
                        dtsummary.Rows.Add("TOTAL", "", "", "", "", "", tot,"","","","",null,""); 
                    }



                }
                 gvsalessummary.DataSource = dtsummary;

                        // The loop stops before the last column, so CONFIRM (13) stays editable
                        // along with STATUS (8), which is opened next.
                        for (int i = 0; i < gvsalessummary.Columns.Count - 1; i++)
                        {
                            gvsalessummary.Columns[i].ReadOnly = true;

                        }
                        gvsalessummary.Columns[8].ReadOnly = false;
                        // A completed load starts with no pending edits.
                        unsaved = false;


            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString(), "JE Plus", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                con.Close();
            }

        }

        /// <summary>
        /// Filters on the four fields joined into one string, so a match may span two fields.
        /// Example: Name "AB" and acno "12" match "B1". Quotes are doubled so the filter expression
        /// stays valid.
        /// </summary>
        private void txtfind1_TextChanged(object sender, EventArgs e)
        {
            (gvsalessummary.DataSource as DataTable).DefaultView.RowFilter = string.Format("Name + acno + pbillno + BillNo   LIKE '%{0}%'", txtfind1.Text.Replace("'", "''"));
        }

        private void btRefresh_Click(object sender, EventArgs e)
        {
            gvsalessummary.DataSource = null;
            loaddata();
        }

        private void frmBranchDPR_KeyDown(object sender, KeyEventArgs e)
        {

            // Ctrl+E exports, Alt+C closes, Ctrl+F searches. KeyPreview lets the form see these
            // keys before the focused control does.
            if (e.Control && e.KeyCode == Keys.E)
            {
                this.btexport_Click(this, e);
            }
            else if (e.Alt && e.KeyCode == Keys.C)
            {
                this.btcancel_Click(this, e);
            }
            else if (e.Control && e.KeyCode == Keys.F)
            {
                this.btserach_Click(this, e);
            }
        }

        private void gvsalessummary_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Runs after each binding, so no row starts out selected.
            gvsalessummary.ClearSelection();

        }

        private void gvsalessummary_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 6)
            {
                e.CellStyle.BackColor = Color.OrangeRed;
                e.CellStyle.ForeColor = Color.White;
            }
            // Formats with thousands separators and two decimals, then cuts the last three
            // characters, which drops the separator and the decimals. Example: 1234.567 becomes
            // "1,234.57" and then "1,234". N2 rounds before the cut.
            if (e.RowIndex > -1 && e.ColumnIndex == 6)
            {
                if (!string.IsNullOrEmpty(e.Value.ToString()))
                {
                    Double no = Double.Parse(e.Value.ToString());
                    string myString = no.ToString("N2");
                    e.Value = myString.Substring(0, myString.Length - 3);
                }
            }
            // Colors whichever row is last in the grid. That is the TOTAL row only while it is
            // shown last.
            if (e.RowIndex >= gvsalessummary.Rows.Count - 1)
            {
                e.CellStyle.BackColor = Color.Green;
                e.CellStyle.ForeColor = Color.White;
            }
        }

        private void btsave_Click(object sender, EventArgs e)
        {
            int ex = 0;
            // Same permission lookup as the export, but it reads SFlag.
            SqlDataReader dr = module.Rquery("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and UCode=" + module.Usercode + " and FDesc='" + this.Name + "' ");
            while (dr.Read())
            {
                ex = Convert.ToInt32(dr["SFlag"].ToString());
            }
            dr.Close();
            if (ex == 1)
            {

                DialogResult dialogResult = MessageBox.Show("Do you want to save data", "JE Plus", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    for (int i = 0; i < gvsalessummary.Rows.Count; i++)
                    {
                        // The TOTAL row is not a bill; a find or a sort can hide or move it.
                        if (gvsalessummary.Rows[i].Cells[0].Value.ToString() == "TOTAL")
                        {
                            continue;
                        }
                        // The bool cell converts to 1 for ticked and 0 for not ticked.
                        int cfflag = Convert.ToInt32(gvsalessummary.Rows[i].Cells[13].Value);
                        string remark = gvsalessummary.Rows[i].Cells[8].Value.ToString().Replace("'", "''");
              
                        // An RID of 0 means the bill has no remark record yet, so one is inserted;
                        // otherwise the existing record is updated by RID.
                        if (Convert.ToInt32(gvsalessummary.Rows[i].Cells[9].Value.ToString())==0)
                        {
                            // Maps the branch code to a number: A12 gives 4, A13 gives 5, A14
                            // gives 6, A15 gives 7, A16 gives 8. Any other code keeps 0.
                            int BCode = 0;
                            if (module.BranchmDay == "A12")
                            {
                                BCode = 4;
                            }
                            else if (module.BranchmDay == "A13")
                            {
                                BCode = 5;
                            }
                            else if (module.BranchmDay == "A14")
                            {
                                BCode = 6;
                            }
                            else if (module.BranchmDay == "A15")
                            {
                                BCode = 7;
                            }
                            else if (module.BranchmDay == "A16")
                            {
                                BCode = 8;
                            }
                            // Vno is the bill number with "PB" removed, and VDt is the RCV DATE
                            // text rewritten as yyyy-MM-dd. RType is always 'DPR' and Itemc is 0.
                            module.NonQuery("Insert into RemarkDet (Vno,VDt,ACNo,Remark,RType,Itemc,ConfirmFlag,BrCode) values ('" + gvsalessummary.Rows[i].Cells[0].Value.ToString().Replace("PB","").Replace("'", "''") + "','" + DateTime.Parse(gvsalessummary.Rows[i].Cells[3].Value.ToString()).ToString("yyyy-MM-dd") + "','" + gvsalessummary.Rows[i].Cells[4].Value.ToString().Replace("'", "''") + "' ,'" + remark + "','DPR',0,'" + cfflag + "'," + BCode + ")");
                        }
                        else
                        {
                            module.NonQuery("Update RemarkDet Set Remark ='" + remark + "',ConfirmFlag='" + cfflag + "' Where RID= '" + gvsalessummary.Rows[i].Cells[9].Value.ToString().Replace("'", "''") + "' ");

                        }

                    }
                    MessageBox.Show("Record saved successfully", "JE Plus", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The reload clears unsaved and brings in the new RIDs, so a second save
                    // updates these rows instead of inserting them again.
                    loaddata();
                }


            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE Plus", MessageBoxButtons.OK, MessageBoxIcon.Stop);

            }

        }

        /// <summary>
        /// Any change in a data row marks the grid unsaved. A number typed into STATUS is taken as
        /// a remark number and replaced by that remark's text; for example, 5 looks up RMNo=5.
        /// Setting the cell raises this event again, and the new text is replaced only if it is
        /// itself numeric.
        /// </summary>
        private void gvsalessummary_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                unsaved = true;
                if (e.ColumnIndex == 8)
                {
                    string Rmno = gvsalessummary.Rows[e.RowIndex].Cells[8].Value.ToString();
                    if (module.isNumeric(Rmno))
                    {
                        gvsalessummary.Rows[e.RowIndex].Cells[8].Value = module.GetData("RemarksMast", "Remark", "Where RMNo=" + Rmno + "");
                    }
                }
            }
        }

        private void gvsalessummary_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 8)
            {
                DataGridView g = (DataGridView)sender;
                // EditOnEnter stays in force after the user leaves STATUS; only the row-header
                // click below sets it back.
                g.EditMode = DataGridViewEditMode.EditOnEnter;
                return;
            }

        }

        private void gvsalessummary_MouseClick(object sender, MouseEventArgs e)
        {
            DataGridView dgvSender = (DataGridView)sender;
            DataGridView.HitTestInfo hitTest;
            hitTest = dgvSender.HitTest(e.X, e.Y);
            if (hitTest.Type == DataGridViewHitTestType.RowHeader)
            {
                // Returns to keystroke or F2 editing and commits the current edit.
                dgvSender.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
                dgvSender.EndEdit();
            }
        }

        private void gvsalessummary_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                if (e.ColumnIndex == 8)
                {

                    // The popup's close handler uses these shared values to know which cell gets
                    // the chosen remark.
                    module.selectedcolumn = e.ColumnIndex;
                    module.selectedrow = e.RowIndex;
                    frmRemarkPopup childForm = new frmRemarkPopup();
                    childForm.FormClosed += new FormClosedEventHandler(childFormremark_FormClosed);
                    childForm.ShowDialog();
                }
                else if (e.ColumnIndex == 0)
                {
                    // The scan form gets the bill number, the scan type and the branch number
                    // through module. Its close handler reloads the grid.
                    module.ExpiryBillNo = gvsalessummary.Rows[e.RowIndex].Cells[0].Value.ToString();
                    module.ScanType = "DPR";
                    if (module.BranchmDay == "A12")
                    {
                        module.brcode = 4;
                    }
                    else if (module.BranchmDay == "A13")
                    {
                        module.brcode = 5;
                    }
                    else if (module.BranchmDay == "A14")
                    {
                        module.brcode = 6;
                    }
                    else if (module.BranchmDay == "A15")
                    {
                        module.brcode = 7;
                    }
                    else if (module.BranchmDay == "A16")
                    {
                        module.brcode = 8;
                    }
                    frmUScanCopy childForm = new frmUScanCopy();
                    childForm.FormClosed += new FormClosedEventHandler(childFormattach_FormClosed);
                    childForm.ShowDialog();
                }
                else if (e.ColumnIndex == 10)
                {

                    string FileName = gvsalessummary.Rows[e.RowIndex].Cells[10].Value.ToString();
                    string Extension = gvsalessummary.Rows[e.RowIndex].Cells[12].Value.ToString();
                    if (!string.IsNullOrEmpty(Extension))
                    {
                        // The file goes to the user's Personal folder, named FileName plus
                        // Extension, so the stored extension must include its dot. FileMode.Create
                        // overwrites any file with the same name.
                        string tempPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + FileName + Extension;
                        using (FileStream fs = new FileStream(tempPath, FileMode.Create, FileAccess.ReadWrite))
                        {
                            using (BinaryWriter bw = new BinaryWriter(fs))
                            {
                                bw.Write((byte[])gvsalessummary.Rows[e.RowIndex].Cells[11].Value);
                                bw.Close();
                            }
                        }
                        module.OpenFile(new ProcessStartInfo() { FileName = tempPath, UseShellExecute = true, Verb = "open" });

                    }
                }
            }
        }
        /// <summary>
        /// Writes the value the popup left in module into the remembered cell; this raises
        /// CellValueChanged and marks the grid unsaved. The shared value is then cleared, so a
        /// popup that closes without setting it leaves the cell empty.
        /// </summary>
        private void childFormremark_FormClosed(object sender, FormClosedEventArgs e)
        {


            gvsalessummary.Rows[module.selectedrow].Cells[module.selectedcolumn].Value = module.selectedcolumnval;
            module.selectedcolumnval = "";

        }
        private void childFormattach_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reloads so new attachments appear. The reload replaces the table, so remark edits
            // not yet saved are lost.
            loaddata();
        }
    }
}
