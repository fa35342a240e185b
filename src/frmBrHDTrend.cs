/*
 * Shows a branch home-delivery trend grid. On load, the date range is set from the first of the
 * current month to today. loaddata then runs a stored procedure with those dates and a branch
 * condition, and binds the first result table to the grid. The search box filters that table's
 * default view by branch name. Export first reads a permission flag for the current user and this
 * form's Name, and writes the visible rows to Excel only when the flag is 1.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
namespace QUADANIA
{
    public class frmBrHDTrend : Form
    {
        private GroupBox grMain;
        private Panel panel2;
        private Label label65;
        private Button btcancel;
        private Button btexport;
        private Timer timer1;
        private TableLayoutPanel tableLayoutPanel1;
        private DataGridView gvsalessummary;
        private Label label2;
        private TextBox txtfind1;
        private Button btserach;
        private DateTimePicker dtto;
        private DateTimePicker dtfrom;
        private Label lbldtto;
        private Label lbldtfr;

        DataTable dtsummary = new DataTable();
        /// <summary>
        /// Rebuilt on every loaddata call and sent to the stored procedure as text.
        /// </summary>
        string condition = "";
        CheckBox itemcategoryheaderCheckBox = new CheckBox();
        CheckBox branchheaderCheckBox = new CheckBox();
        DataTable dtitemcat = new DataTable();
        DataTable dtitemcat2 = new DataTable();
        DataTable dtbranch = new DataTable();
        DataTable dtbranch2 = new DataTable();
        private IContainer components = null;
        public frmBrHDTrend()
        {
            InitializeComponent();
        }
        private void frmBrHDTrend_Load(object sender, EventArgs e)
        {
            ControlBox = false;
            // The to-date is set to today and the from-date to the first of that month, so 17
            // March gives 1 March to 17 March.
            dtto.Text = System.DateTime.Today.ToShortDateString();
            DateTime d = DateTime.Parse(dtto.Text);
            DateTime day = new DateTime(d.Year, d.Month, 1);
            DateTime day2 = day.AddMonths(1).AddDays(-1);
            dtfrom.Text = day.ToShortDateString();
            // Must run after both pickers are set, because loaddata parses their text.
            loaddata();
            grMain.Focus();
        }

        private void frmBrHDTrend_Resize(object sender, EventArgs e)
        {
            // Any restore to normal size is turned back into maximized.
            if (WindowState == FormWindowState.Normal)
            {
                WindowState = FormWindowState.Maximized;
            }
        }

        private void btserach_Click(object sender, EventArgs e)
        {
            // Clearing the text fires TextChanged, which sets a match-everything filter before
            // loaddata binds a new, unfiltered table.
            txtfind1.Text = "";
            loaddata();
        }
        private void btcancel_Click(object sender, EventArgs e)
        {
            Close();
            this.Dispose();
        }

        private void btexport_Click(object sender, EventArgs e)
        {
            // Stays 0 when no permission row matches, so export is refused. If several rows match,
            // the last row's PFlag decides.
            int flag = 0;
            Cursor.Current = Cursors.WaitCursor;
            SqlConnection cnauth = new SqlConnection(module.ConnectionString);
            try
            {
                cnauth.Open();
                SqlCommand cmauth = new SqlCommand("select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and UCode=@ucode and FDesc=@fdesc ", cnauth);
                cmauth.Parameters.AddWithValue("@ucode", module.Usercode);
                // The form's Name, set to "frmBrHDTrend" in InitializeComponent, is the lookup key
                // for FDesc.
                cmauth.Parameters.AddWithValue("@fdesc", Name);
                SqlDataReader dr = cmauth.ExecuteReader();
                while (dr.Read())
                {
                    flag = Convert.ToInt32(dr["PFlag"].ToString());
                }
                dr.Close();
            }
            finally
            {
                cnauth.Close();
            }
            if (flag == 1)
            {
                DataSet ds = new DataSet();
                // ToTable copies only the rows visible under the current search filter, so the
                // sheet matches the screen.
                DataTable dt = (gvsalessummary.DataSource as DataTable).DefaultView.ToTable();
                string name = "BRSALETREND";
                // A timestamp down to the second keeps repeated exports from sharing a file name.
                string filename = name + DateTime.Now.ToString("yyyyMMddHHmmss");
                ExcelOperations f1 = new ExcelOperations();
                f1.exportsheet(dt, name, filename);
            }
            else
            {

                MessageBox.Show("UNAUTHORIZED ACCESS !!", "JE Plus", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Disabling stops ticks during the reload. Re-enabling starts a fresh interval
                // after it finishes.
                timer1.Enabled = false;
                loaddata();

                timer1.Enabled = true;
                // The reload binds a new table whose view has no filter, so any search text is
                // applied again.
                if (!string.IsNullOrEmpty(txtfind1.Text))
                {
                    (gvsalessummary.DataSource as DataTable).DefaultView.RowFilter = string.Format(" BrName  LIKE '%{0}%'", EscapeLikeValue(txtfind1.Text));
                }
            }
            catch (Exception)
            {
                // On a failure the load is retried once and the timer is turned back on.
                loaddata();
                timer1.Enabled = true;
            }
        }
        private void loaddata()
        {
            SqlConnection cn = new SqlConnection(module.ConnectionString);
            try
            {

                // module.BranchmDay is placed inside quotes to form the IN list the procedure
                // receives.
                condition = " and BranchMaster.BranchCode in ('" + module.BranchmDay + "')";
                Cursor.Current = Cursors.WaitCursor;

                SqlCommand cm = null;
                cn.Open();
                cm = new SqlCommand("proc_getbranchhdtrend", cn);
                // Dates are read from the picker text and passed as yyyy-MM-dd strings into Date
                // parameters.
                cm.Parameters.Add("@dtfrom", SqlDbType.Date).Value = DateTime.Parse(dtfrom.Text).ToString("yyyy-MM-dd");
                cm.Parameters.Add("@dtto", SqlDbType.Date).Value = DateTime.Parse(dtto.Text).ToString("yyyy-MM-dd");
                cm.Parameters.Add("@condition", SqlDbType.VarChar).Value = condition;
                cm.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter adp = new SqlDataAdapter();
                adp.SelectCommand = cm;
                DataSet ds = new DataSet();
                adp.Fill(ds);
                gvsalessummary.DataSource = ds.Tables[0];
                adp.Dispose();
                cn.Close();
                // Column 0 is frozen at width 150 so branch names stay visible while the 60-wide
                // data columns scroll.
                gvsalessummary.Columns[0].Width = 150;
                gvsalessummary.Columns[0].Frozen = true;
                gvsalessummary.Columns[0].HeaderText = "NAME";
                for (int i = 1; i < gvsalessummary.Columns.Count; i++)
                {
                    gvsalessummary.Columns[i].Width = 60;
                }
              
                cn.Close();

            }
            catch (Exception ex)
            {
                // The full exception text is shown, and the grid keeps whatever it held before.
                MessageBox.Show(ex.ToString(), "JE Plus", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            finally
            {
                cn.Close();
            }
        }

        /// <summary>
        /// Prepares text for a DataView RowFilter LIKE pattern. A single quote is doubled so the
        /// value stays inside its literal, and [ ] * % are wrapped in brackets so they match
        /// literally. For example, O'Neil becomes O''Neil and 50% becomes 50[%].
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in value)
            {
                if (c == '\'')
                    sb.Append("''");
                else if (c == '[' || c == ']' || c == '*' || c == '%')
                    sb.Append('[').Append(c).Append(']');
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Runs on every keystroke and filters on the BrName column.
        /// </summary>
        private void txtfind1_TextChanged(object sender, EventArgs e)
        {
            (gvsalessummary.DataSource as DataTable).DefaultView.RowFilter = string.Format(" BrName  LIKE '%{0}%'", EscapeLikeValue(txtfind1.Text));

        }
        private void frmBrHDTrend_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so these shortcuts work whichever control
            // has focus: Ctrl+E exports, Alt+C closes and Ctrl+F searches.
            if (e.Control && e.KeyCode == Keys.E)
            {
                btexport_Click(this, e);
            }
            else if (e.Alt && e.KeyCode == Keys.C)
            {
                btcancel_Click(this, e);
            }
            else if (e.Control && e.KeyCode == Keys.F)
            {
                btserach_Click(this, e);
            }
        }
        private void gvsalessummary_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Drops the default selection the grid applies after each binding.
            gvsalessummary.ClearSelection();
        }
        private void gvsalessummary_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The last column and every cell of row 0 are drawn white on green.
            if (e.ColumnIndex == gvsalessummary.ColumnCount - 1)
            {
                e.CellStyle.BackColor = Color.Green;
                e.CellStyle.ForeColor = Color.White;

            }
            if (e.RowIndex == 0)
            {
                e.CellStyle.BackColor = Color.Green;
                e.CellStyle.ForeColor = Color.White;

            }
            // Columns 0 and 1 are left as they are. A DBNull value turns into an empty string and
            // is skipped.
            if (e.RowIndex > -1 && e.ColumnIndex > 1)
            {
                if (!String.IsNullOrEmpty((e.Value.ToString())))
                {
                    double d = double.Parse(e.Value.ToString());
                    // N2 rounds to two decimals and the last three characters are then cut off, so
                    // 1234.5 becomes "1,234.50" and then "1,234", and 9.999 becomes "10.00" and
                    // then "10".
                    string m = (d).ToString("N2");
                    e.Value = m.Substring(0, m.Length - 3);
                }
            }
        }
        private void btsearchclose_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Disposes the designer container, which owns timer1, and then the form itself.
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
        /// Builds the controls and wires the events used above. The timer interval is 180000 ms,
        /// which is three minutes.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            grMain = new GroupBox();
            label2 = new Label();
            txtfind1 = new TextBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            gvsalessummary = new DataGridView();
            btexport = new Button();
            btserach = new Button();
            dtto = new DateTimePicker();
            dtfrom = new DateTimePicker();
            panel2 = new Panel();
            label65 = new Label();
            lbldtto = new Label();
            lbldtfr = new Label();
            btcancel = new Button();
            timer1 = new Timer(components);
            grMain.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)gvsalessummary).BeginInit();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // grMain
            // 
            grMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grMain.Controls.Add(label2);
            grMain.Controls.Add(txtfind1);
            grMain.Controls.Add(tableLayoutPanel1);
            grMain.Controls.Add(btexport);
            grMain.Controls.Add(btserach);
            grMain.Controls.Add(dtto);
            grMain.Controls.Add(dtfrom);
            grMain.Controls.Add(panel2);
            grMain.Controls.Add(lbldtto);
            grMain.Controls.Add(lbldtfr);
            grMain.Controls.Add(btcancel);
            grMain.Font = new Font("Tahoma", 8F);
            grMain.Location = new Point(190, 30);
            grMain.Name = "grMain";
            grMain.Size = new Size(1107, 673);
            grMain.TabIndex = 6;
            grMain.TabStop = false;
            grMain.Text = " ";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label2.ForeColor = Color.Transparent;
            label2.Location = new Point(475, 44);
            label2.Name = "label2";
            label2.Size = new Size(60, 13);
            label2.TabIndex = 537;
            label2.Text = "SEARCH : ";
            // 
            // txtfind1
            // 
            txtfind1.BackColor = Color.White;
            txtfind1.BorderStyle = BorderStyle.FixedSingle;
            txtfind1.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtfind1.ForeColor = Color.Black;
            txtfind1.Location = new Point(541, 41);
            txtfind1.MaxLength = 50;
            txtfind1.Name = "txtfind1";
            txtfind1.Size = new Size(199, 20);
            txtfind1.TabIndex = 536;
            txtfind1.TextChanged += new EventHandler(txtfind1_TextChanged);
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(gvsalessummary, 0, 0);
            tableLayoutPanel1.Location = new Point(9, 67);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 567F));
            tableLayoutPanel1.Size = new Size(1092, 567);
            tableLayoutPanel1.TabIndex = 529;
            // 
            // gvsalessummary
            // 
            gvsalessummary.AllowUserToAddRows = false;
            gvsalessummary.AllowUserToDeleteRows = false;
            gvsalessummary.AllowUserToResizeRows = false;
            gvsalessummary.BackgroundColor = SystemColors.ButtonHighlight;
            gvsalessummary.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gvsalessummary.Dock = DockStyle.Fill;
            gvsalessummary.GridColor = Color.MediumSeaGreen;
            gvsalessummary.Location = new Point(3, 3);
            gvsalessummary.MultiSelect = false;
            gvsalessummary.Name = "gvsalessummary";
            gvsalessummary.ReadOnly = true;
            gvsalessummary.RowHeadersVisible = false;
            gvsalessummary.RowHeadersWidth = 20;
            gvsalessummary.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gvsalessummary.Size = new Size(1086, 561);
            gvsalessummary.TabIndex = 524;
            gvsalessummary.CellFormatting += new DataGridViewCellFormattingEventHandler(gvsalessummary_CellFormatting);
            gvsalessummary.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(gvsalessummary_DataBindingComplete);
            // 
            // btexport
            // 
            btexport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btexport.BackColor = Color.DarkSlateGray;
            btexport.Cursor = Cursors.Hand;
            btexport.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btexport.ForeColor = Color.White;
            btexport.ImeMode = ImeMode.NoControl;
            btexport.Location = new Point(871, 637);
            btexport.Name = "btexport";
            btexport.Size = new Size(141, 30);
            btexport.TabIndex = 528;
            btexport.Text = "EXPORT IN EXCEL";
            btexport.UseVisualStyleBackColor = false;
            btexport.Click += new EventHandler(btexport_Click);
            // 
            // btserach
            // 
            btserach.BackColor = Color.DarkSlateGray;
            btserach.Cursor = Cursors.Hand;
            btserach.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btserach.ForeColor = Color.White;
            btserach.ImeMode = ImeMode.NoControl;
            btserach.Location = new Point(388, 34);
            btserach.Name = "btserach";
            btserach.Size = new Size(80, 31);
            btserach.TabIndex = 527;
            btserach.Text = "Search";
            btserach.UseVisualStyleBackColor = false;
            btserach.Click += new EventHandler(btserach_Click);
            // 
            // dtto
            // 
            dtto.Location = new Point(268, 40);
            dtto.Name = "dtto";
            dtto.Size = new Size(114, 20);
            dtto.TabIndex = 523;
            // 
            // dtfrom
            // 
            dtfrom.Location = new Point(87, 40);
            dtfrom.Name = "dtfrom";
            dtfrom.Size = new Size(114, 20);
            dtfrom.TabIndex = 522;
            dtfrom.Value = new DateTime(2021, 5, 12, 0, 0, 0, 0);
            // 
            // panel2
            // 
            panel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panel2.BackColor = Color.White;
            panel2.Controls.Add(label65);
            panel2.Location = new Point(1, 0);
            panel2.Name = "panel2";
            panel2.Size = new Size(1106, 30);
            panel2.TabIndex = 520;
            // 
            // label65
            // 
            label65.BackColor = Color.Transparent;
            label65.Dock = DockStyle.Fill;
            label65.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label65.ForeColor = Color.DarkSlateGray;
            label65.Location = new Point(0, 0);
            label65.Name = "label65";
            label65.Size = new Size(1106, 30);
            label65.TabIndex = 73;
            label65.Text = "BRANCH HOME DELIVERY TREND";
            label65.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbldtto
            // 
            lbldtto.AutoSize = true;
            lbldtto.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lbldtto.ForeColor = Color.Transparent;
            lbldtto.Location = new Point(208, 43);
            lbldtto.Name = "lbldtto";
            lbldtto.Size = new Size(63, 13);
            lbldtto.TabIndex = 517;
            lbldtto.Text = "DATE TO : ";
            // 
            // lbldtfr
            // 
            lbldtfr.AutoSize = true;
            lbldtfr.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lbldtfr.ForeColor = Color.Transparent;
            lbldtfr.Location = new Point(6, 43);
            lbldtfr.Name = "lbldtfr";
            lbldtfr.Size = new Size(80, 13);
            lbldtfr.TabIndex = 515;
            lbldtfr.Text = "DATE FROM  :";
            // 
            // btcancel
            // 
            btcancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btcancel.BackColor = Color.DarkSlateGray;
            btcancel.Cursor = Cursors.Hand;
            btcancel.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btcancel.ForeColor = Color.White;
            btcancel.ImeMode = ImeMode.NoControl;
            btcancel.Location = new Point(1018, 637);
            btcancel.Name = "btcancel";
            btcancel.Size = new Size(80, 30);
            btcancel.TabIndex = 201;
            btcancel.Text = "CLOSE";
            btcancel.UseVisualStyleBackColor = false;
            btcancel.Click += new EventHandler(btcancel_Click);
            // 
            // timer1
            // 
            timer1.Interval = 180000;
            timer1.Tick += new EventHandler(timer1_Tick);
            // 
            // frmBrHDTrend
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Highlight;
            ClientSize = new Size(1307, 710);
            ControlBox = false;
            Controls.Add(grMain);
            KeyPreview = true;
            MaximizeBox = false;
            Name = "frmBrHDTrend";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "BRANCH HOME DELIVERY TREND";
            Load += new EventHandler(frmBrHDTrend_Load);
            KeyDown += new KeyEventHandler(frmBrHDTrend_KeyDown);
            Resize += new EventHandler(frmBrHDTrend_Resize);
            grMain.ResumeLayout(false);
            grMain.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)gvsalessummary).EndInit();
            panel2.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
