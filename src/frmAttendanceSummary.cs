/*
 * Shows daily attendance records for one branch over a chosen date range, with saved per-user
 * filters, a live name search, an Excel export and an Excel upload of attendance rows. loaddata
 * fills the summary grid from the stored procedure proc_getempattendance. Each time it runs, it
 * reads the filter condition back from the FilterSetup table rather than trusting the in-memory
 * field. The hidden filter panel works in a loop: btsearch2_Click stores the checked employees and
 * divisions in FilterSummary and the SQL fragment in FilterSetup, and getemplist reads
 * FilterSummary to re-check the same rows later. Upload is done in two steps: btupattendance_Click
 * loads a worksheet into gvattendance, then btUpdate_Click starts backgroundWorker1, which inserts
 * the rows and reloads the summary when it finishes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace QUADANIA
{
    /// <summary>
    /// Borderless, non-taskbar window that keeps itself maximized. It holds two overlapping group
    /// boxes: grMain for the summary and grattendance for the upload, which is hidden until needed.
    /// </summary>
    public class frmAttendanceSummary : Form
    {
        
        /// <summary>
        /// Container that owns timer1, so the timer is released when the form is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Releases the designer components only when disposing is true, that is, when called
        /// through Dispose rather than by the finalizer. Base cleanup always runs afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

#region Component Designer generated code
        /// <summary>
        /// Builds every control and wires every event handler, so it must run before any grid or
        /// picker is used. timer1 is given an interval of 180000 ms, which is three minutes, but it
        /// is not enabled here. backgroundWorker1 is set to report progress and accept
        /// cancellation, which btUpdate_Click and backgroundWorker1_DoWork rely on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAttendanceSummary));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.grMain = new System.Windows.Forms.GroupBox();
            this.btupattendance = new System.Windows.Forms.Button();
            this.grsearch = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gvdept = new System.Windows.Forms.DataGridView();
            this.txtdept = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.gvemployee = new System.Windows.Forms.DataGridView();
            this.btsearch2 = new System.Windows.Forms.Button();
            this.txtsm = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btclear = new System.Windows.Forms.Button();
            this.btRefresh = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtfind1 = new System.Windows.Forms.TextBox();
            this.gvattendancesummary = new System.Windows.Forms.DataGridView();
            this.btexport = new System.Windows.Forms.Button();
            this.btserach = new System.Windows.Forms.Button();
            this.dtto = new System.Windows.Forms.DateTimePicker();
            this.dtfrom = new System.Windows.Forms.DateTimePicker();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label65 = new System.Windows.Forms.Label();
            this.lbldtto = new System.Windows.Forms.Label();
            this.lbldtfr = new System.Windows.Forms.Label();
            this.btcancel = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.grattendance = new System.Windows.Forms.GroupBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btUpdate = new System.Windows.Forms.Button();
            this.gvattendance = new System.Windows.Forms.DataGridView();
            this.label5 = new System.Windows.Forms.Label();
            this.btnattendanceclose = new System.Windows.Forms.Button();
            this.grMain.SuspendLayout();
            this.grsearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvdept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvemployee)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvattendancesummary)).BeginInit();
            this.panel2.SuspendLayout();
            this.grattendance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvattendance)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.gvattendancesummary, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 72);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 562F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 562F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1095, 562);
            this.tableLayoutPanel1.TabIndex = 529;
            // 
            // grMain
            // 
            this.grMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grMain.Controls.Add(this.btupattendance);
            this.grMain.Controls.Add(this.grsearch);
            this.grMain.Controls.Add(this.button1);
            this.grMain.Controls.Add(this.btclear);
            this.grMain.Controls.Add(this.btRefresh);
            this.grMain.Controls.Add(this.label2);
            this.grMain.Controls.Add(this.txtfind1);
            this.grMain.Controls.Add(this.tableLayoutPanel1);
            this.grMain.Controls.Add(this.btexport);
            this.grMain.Controls.Add(this.btserach);
            this.grMain.Controls.Add(this.dtto);
            this.grMain.Controls.Add(this.dtfrom);
            this.grMain.Controls.Add(this.panel2);
            this.grMain.Controls.Add(this.lbldtto);
            this.grMain.Controls.Add(this.lbldtfr);
            this.grMain.Controls.Add(this.btcancel);
            this.grMain.Font = new System.Drawing.Font("Tahoma", 8F);
            this.grMain.Location = new System.Drawing.Point(190, 30);
            this.grMain.Name = "grMain";
            this.grMain.Size = new System.Drawing.Size(1107, 673);
            this.grMain.TabIndex = 6;
            this.grMain.TabStop = false;
            // 
            // btupattendance
            // 
            this.btupattendance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btupattendance.BackColor = System.Drawing.Color.Green;
            this.btupattendance.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btupattendance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btupattendance.ForeColor = System.Drawing.Color.White;
            this.btupattendance.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btupattendance.Location = new System.Drawing.Point(646, 637);
            this.btupattendance.Name = "btupattendance";
            this.btupattendance.Size = new System.Drawing.Size(219, 30);
            this.btupattendance.TabIndex = 587;
            this.btupattendance.Text = "UPLOAD MANUAL ATTANDANCE";
            this.btupattendance.UseVisualStyleBackColor = false;
            this.btupattendance.Click += new System.EventHandler(this.btupattendance_Click);
            // 
            // grsearch
            // 
            this.grsearch.Controls.Add(this.label1);
            this.grsearch.Controls.Add(this.gvdept);
            this.grsearch.Controls.Add(this.txtdept);
            this.grsearch.Controls.Add(this.label16);
            this.grsearch.Controls.Add(this.gvemployee);
            this.grsearch.Controls.Add(this.btsearch2);
            this.grsearch.Controls.Add(this.txtsm);
            this.grsearch.Controls.Add(this.button2);
            this.grsearch.Location = new System.Drawing.Point(504, 75);
            this.grsearch.Name = "grsearch";
            this.grsearch.Size = new System.Drawing.Size(273, 494);
            this.grsearch.TabIndex = 584;
            this.grsearch.TabStop = false;
            this.grsearch.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(304, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(131, 13);
            this.label1.TabIndex = 547;
            this.label1.Text = "SEARCH DEPARTMENT ";
            this.label1.Visible = false;
            // 
            // gvdept
            // 
            this.gvdept.AllowUserToAddRows = false;
            this.gvdept.AllowUserToDeleteRows = false;
            this.gvdept.AllowUserToResizeRows = false;
            this.gvdept.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gvdept.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvdept.GridColor = System.Drawing.Color.MediumSeaGreen;
            this.gvdept.Location = new System.Drawing.Point(272, 52);
            this.gvdept.MultiSelect = false;
            this.gvdept.Name = "gvdept";
            this.gvdept.RowHeadersVisible = false;
            this.gvdept.RowHeadersWidth = 20;
            this.gvdept.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvdept.Size = new System.Drawing.Size(230, 403);
            this.gvdept.TabIndex = 546;
            this.gvdept.Visible = false;
            // 
            // txtdept
            // 
            this.txtdept.BackColor = System.Drawing.Color.White;
            this.txtdept.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtdept.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtdept.ForeColor = System.Drawing.Color.Black;
            this.txtdept.Location = new System.Drawing.Point(272, 31);
            this.txtdept.MaxLength = 50;
            this.txtdept.Name = "txtdept";
            this.txtdept.Size = new System.Drawing.Size(230, 20);
            this.txtdept.TabIndex = 545;
            this.txtdept.Visible = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.Transparent;
            this.label16.Location = new System.Drawing.Point(65, 15);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(113, 13);
            this.label16.TabIndex = 541;
            this.label16.Text = "SEARCH EMPLOYEE ";
            // 
            // gvemployee
            // 
            this.gvemployee.AllowUserToAddRows = false;
            this.gvemployee.AllowUserToDeleteRows = false;
            this.gvemployee.AllowUserToResizeRows = false;
            this.gvemployee.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gvemployee.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvemployee.GridColor = System.Drawing.Color.MediumSeaGreen;
            this.gvemployee.Location = new System.Drawing.Point(6, 52);
            this.gvemployee.MultiSelect = false;
            this.gvemployee.Name = "gvemployee";
            this.gvemployee.RowHeadersVisible = false;
            this.gvemployee.RowHeadersWidth = 20;
            this.gvemployee.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvemployee.Size = new System.Drawing.Size(260, 403);
            this.gvemployee.TabIndex = 540;
            // 
            // btsearch2
            // 
            this.btsearch2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btsearch2.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btsearch2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btsearch2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btsearch2.ForeColor = System.Drawing.Color.White;
            this.btsearch2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btsearch2.Location = new System.Drawing.Point(188, 457);
            this.btsearch2.Name = "btsearch2";
            this.btsearch2.Size = new System.Drawing.Size(80, 31);
            this.btsearch2.TabIndex = 528;
            this.btsearch2.Text = "Search";
            this.btsearch2.UseVisualStyleBackColor = false;
            this.btsearch2.Click += new System.EventHandler(this.btsearch2_Click);
            // 
            // txtsm
            // 
            this.txtsm.BackColor = System.Drawing.Color.White;
            this.txtsm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtsm.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtsm.ForeColor = System.Drawing.Color.Black;
            this.txtsm.Location = new System.Drawing.Point(6, 31);
            this.txtsm.MaxLength = 50;
            this.txtsm.Name = "txtsm";
            this.txtsm.Size = new System.Drawing.Size(260, 20);
            this.txtsm.TabIndex = 539;
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.BackColor = System.Drawing.Color.DodgerBlue;
            this.button2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button2.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.ForeColor = System.Drawing.Color.White;
            this.button2.Location = new System.Drawing.Point(244, 11);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(23, 22);
            this.button2.TabIndex = 198;
            this.button2.Text = "X";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.DarkSlateGray;
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button1.Location = new System.Drawing.Point(725, 35);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 31);
            this.button1.TabIndex = 582;
            this.button1.Text = "Set Filter";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btclear
            // 
            this.btclear.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btclear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btclear.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btclear.ForeColor = System.Drawing.Color.White;
            this.btclear.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btclear.Location = new System.Drawing.Point(811, 35);
            this.btclear.Name = "btclear";
            this.btclear.Size = new System.Drawing.Size(80, 31);
            this.btclear.TabIndex = 581;
            this.btclear.Text = "Clear Filter";
            this.btclear.UseVisualStyleBackColor = false;
            this.btclear.Click += new System.EventHandler(this.btclear_Click);
            // 
            // btRefresh
            // 
            this.btRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btRefresh.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btRefresh.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btRefresh.ForeColor = System.Drawing.Color.White;
            this.btRefresh.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btRefresh.Location = new System.Drawing.Point(9, 636);
            this.btRefresh.Name = "btRefresh";
            this.btRefresh.Size = new System.Drawing.Size(80, 31);
            this.btRefresh.TabIndex = 544;
            this.btRefresh.Text = "Refresh";
            this.btRefresh.UseVisualStyleBackColor = false;
            this.btRefresh.Click += new System.EventHandler(this.btRefresh_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(501, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 537;
            this.label2.Text = "SEARCH : ";
            // 
            // txtfind1
            // 
            this.txtfind1.BackColor = System.Drawing.Color.White;
            this.txtfind1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtfind1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtfind1.ForeColor = System.Drawing.Color.Black;
            this.txtfind1.Location = new System.Drawing.Point(567, 42);
            this.txtfind1.MaxLength = 50;
            this.txtfind1.Name = "txtfind1";
            this.txtfind1.Size = new System.Drawing.Size(151, 20);
            this.txtfind1.TabIndex = 536;
            this.txtfind1.TextChanged += new System.EventHandler(this.txtfind1_TextChanged);
            // 
            // gvattendancesummary
            // 
            this.gvattendancesummary.AllowUserToAddRows = false;
            this.gvattendancesummary.AllowUserToDeleteRows = false;
            this.gvattendancesummary.AllowUserToResizeRows = false;
            this.gvattendancesummary.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gvattendancesummary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvattendancesummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvattendancesummary.GridColor = System.Drawing.Color.MediumSeaGreen;
            this.gvattendancesummary.Location = new System.Drawing.Point(3, 3);
            this.gvattendancesummary.MultiSelect = false;
            this.gvattendancesummary.Name = "gvattendancesummary";
            this.gvattendancesummary.ReadOnly = true;
            this.gvattendancesummary.RowHeadersVisible = false;
            this.gvattendancesummary.RowHeadersWidth = 20;
            this.gvattendancesummary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvattendancesummary.Size = new System.Drawing.Size(1089, 556);
            this.gvattendancesummary.TabIndex = 524;
            this.gvattendancesummary.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gvattendancesummary_CellFormatting);
            this.gvattendancesummary.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.gvattendancesummary_DataBindingComplete);
            // 
            // btexport
            // 
            this.btexport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btexport.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btexport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btexport.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btexport.ForeColor = System.Drawing.Color.White;
            this.btexport.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btexport.Location = new System.Drawing.Point(871, 637);
            this.btexport.Name = "btexport";
            this.btexport.Size = new System.Drawing.Size(141, 30);
            this.btexport.TabIndex = 528;
            this.btexport.Text = "EXPORT IN EXCEL";
            this.btexport.UseVisualStyleBackColor = false;
            this.btexport.Click += new System.EventHandler(this.btexport_Click);
            // 
            // btserach
            // 
            this.btserach.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btserach.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btserach.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btserach.ForeColor = System.Drawing.Color.White;
            this.btserach.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btserach.Location = new System.Drawing.Point(388, 35);
            this.btserach.Name = "btserach";
            this.btserach.Size = new System.Drawing.Size(80, 31);
            this.btserach.TabIndex = 527;
            this.btserach.Text = "Search";
            this.btserach.UseVisualStyleBackColor = false;
            this.btserach.Click += new System.EventHandler(this.btserach_Click);
            // 
            // dtto
            // 
            this.dtto.Location = new System.Drawing.Point(268, 40);
            this.dtto.Name = "dtto";
            this.dtto.Size = new System.Drawing.Size(114, 20);
            this.dtto.TabIndex = 523;
            // 
            // dtfrom
            // 
            this.dtfrom.Location = new System.Drawing.Point(87, 40);
            this.dtfrom.Name = "dtfrom";
            this.dtfrom.Size = new System.Drawing.Size(114, 20);
            this.dtfrom.TabIndex = 522;
            this.dtfrom.Value = new System.DateTime(2021, 5, 12, 0, 0, 0, 0);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.label65);
            this.panel2.Location = new System.Drawing.Point(1, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1106, 30);
            this.panel2.TabIndex = 520;
            // 
            // label65
            // 
            this.label65.BackColor = System.Drawing.Color.Transparent;
            this.label65.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label65.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label65.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.label65.Location = new System.Drawing.Point(0, 0);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(1106, 30);
            this.label65.TabIndex = 73;
            this.label65.Text = "ATTENDANCE SUMMARY";
            this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbldtto
            // 
            this.lbldtto.AutoSize = true;
            this.lbldtto.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbldtto.ForeColor = System.Drawing.Color.Transparent;
            this.lbldtto.Location = new System.Drawing.Point(208, 43);
            this.lbldtto.Name = "lbldtto";
            this.lbldtto.Size = new System.Drawing.Size(63, 13);
            this.lbldtto.TabIndex = 517;
            this.lbldtto.Text = "DATE TO : ";
            // 
            // lbldtfr
            // 
            this.lbldtfr.AutoSize = true;
            this.lbldtfr.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbldtfr.ForeColor = System.Drawing.Color.Transparent;
            this.lbldtfr.Location = new System.Drawing.Point(6, 43);
            this.lbldtfr.Name = "lbldtfr";
            this.lbldtfr.Size = new System.Drawing.Size(80, 13);
            this.lbldtfr.TabIndex = 515;
            this.lbldtfr.Text = "DATE FROM  :";
            // 
            // btcancel
            // 
            this.btcancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btcancel.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btcancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btcancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btcancel.ForeColor = System.Drawing.Color.White;
            this.btcancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btcancel.Location = new System.Drawing.Point(1018, 637);
            this.btcancel.Name = "btcancel";
            this.btcancel.Size = new System.Drawing.Size(80, 30);
            this.btcancel.TabIndex = 201;
            this.btcancel.Text = "CLOSE";
            this.btcancel.UseVisualStyleBackColor = false;
            this.btcancel.Click += new System.EventHandler(this.btcancel_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 180000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // grattendance
            // 
            this.grattendance.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.grattendance.Controls.Add(this.progressBar1);
            this.grattendance.Controls.Add(this.btUpdate);
            this.grattendance.Controls.Add(this.gvattendance);
            this.grattendance.Controls.Add(this.label5);
            this.grattendance.Controls.Add(this.btnattendanceclose);
            this.grattendance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.grattendance.Location = new System.Drawing.Point(194, 33);
            this.grattendance.Name = "grattendance";
            this.grattendance.Size = new System.Drawing.Size(832, 587);
            this.grattendance.TabIndex = 589;
            this.grattendance.TabStop = false;
            this.grattendance.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(6, 529);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(817, 14);
            this.progressBar1.TabIndex = 561;
            // 
            // btUpdate
            // 
            this.btUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btUpdate.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btUpdate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btUpdate.ForeColor = System.Drawing.Color.White;
            this.btUpdate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btUpdate.Location = new System.Drawing.Point(732, 551);
            this.btUpdate.Name = "btUpdate";
            this.btUpdate.Size = new System.Drawing.Size(91, 30);
            this.btUpdate.TabIndex = 542;
            this.btUpdate.Text = "UPDATE";
            this.btUpdate.UseVisualStyleBackColor = false;
            this.btUpdate.Click += new System.EventHandler(this.btUpdate_Click);
            // 
            // gvattendance
            // 
            this.gvattendance.AllowUserToAddRows = false;
            this.gvattendance.AllowUserToDeleteRows = false;
            this.gvattendance.AllowUserToResizeRows = false;
            this.gvattendance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvattendance.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gvattendance.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvattendance.GridColor = System.Drawing.Color.MediumSeaGreen;
            this.gvattendance.Location = new System.Drawing.Point(6, 39);
            this.gvattendance.MultiSelect = false;
            this.gvattendance.Name = "gvattendance";
            this.gvattendance.RowHeadersVisible = false;
            this.gvattendance.RowHeadersWidth = 20;
            this.gvattendance.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvattendance.Size = new System.Drawing.Size(817, 484);
            this.gvattendance.TabIndex = 541;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(360, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(128, 13);
            this.label5.TabIndex = 540;
            this.label5.Text = "UPLOAD ATTANDANCE";
            // 
            // btnattendanceclose
            // 
            this.btnattendanceclose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnattendanceclose.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnattendanceclose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnattendanceclose.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnattendanceclose.ForeColor = System.Drawing.Color.White;
            this.btnattendanceclose.Location = new System.Drawing.Point(800, 11);
            this.btnattendanceclose.Name = "btnattendanceclose";
            this.btnattendanceclose.Size = new System.Drawing.Size(23, 22);
            this.btnattendanceclose.TabIndex = 198;
            this.btnattendanceclose.Text = "X";
            this.btnattendanceclose.UseVisualStyleBackColor = false;
            this.btnattendanceclose.Click += new System.EventHandler(this.btnattendanceclose_Click);
            // 
            // frmAttendanceSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(1307, 710);
            this.ControlBox = false;
            this.Controls.Add(this.grattendance);
            this.Controls.Add(this.grMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmAttendanceSummary";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ATTENDANCE SUMMARY";
            this.Load += new System.EventHandler(this.frmAttendanceSummary_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAttendanceSummary_KeyDown);
            this.Resize += new System.EventHandler(this.frmAttendanceSummary_Resize);
            this.grMain.ResumeLayout(false);
            this.grMain.PerformLayout();
            this.grsearch.ResumeLayout(false);
            this.grsearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvdept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvemployee)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvattendancesummary)).EndInit();
            this.panel2.ResumeLayout(false);
            this.grattendance.ResumeLayout(false);
            this.grattendance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvattendance)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        private System.Windows.Forms.GroupBox grMain;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label65;

        private System.Windows.Forms.Label lbldtto;
        private System.Windows.Forms.Label lbldtfr;
        private System.Windows.Forms.Button btcancel;
        private System.Windows.Forms.DateTimePicker dtto;
        private System.Windows.Forms.DateTimePicker dtfrom;
        private System.Windows.Forms.Button btserach;
        private System.Windows.Forms.Button btexport;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtfind1;
        /// <summary>
        /// Reset to a new table at the start of each loaddata call. The grid itself is bound to the
        /// procedure's result table, not to this one.
        /// </summary>
        private System.Data.DataTable dtsummary = new System.Data.DataTable();
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.DataGridView gvattendancesummary;
        private System.Data.DataTable dtsummary2 = new System.Data.DataTable();
        private System.Windows.Forms.Button btRefresh;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btclear;
        private System.Windows.Forms.GroupBox grsearch;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.DataGridView gvemployee;
        private System.Windows.Forms.Button btsearch2;
        private System.Windows.Forms.TextBox txtsm;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView gvdept;
        private System.Windows.Forms.TextBox txtdept;
        private System.Windows.Forms.Button btupattendance;
        /// <summary>
        /// Check box placed over gvemployee's column header so that one click checks or unchecks
        /// every employee row.
        /// </summary>
        private System.Windows.Forms.CheckBox empheaderCheckBox = new System.Windows.Forms.CheckBox();
        private System.Windows.Forms.CheckBox divheaderCheckBox = new System.Windows.Forms.CheckBox();
        /// <summary>
        /// Backing table for gvemployee with columns EmpID, AAdd and Name. getemplist clears it and
        /// refills it through loademp, and the columns are created only once.
        /// </summary>
        private System.Data.DataTable dtemp = new System.Data.DataTable();
        /// <summary>
        /// Raw query result from getemplist, copied row by row into dtemp.
        /// </summary>
        private System.Data.DataTable dtemp2 = new System.Data.DataTable();
        /// <summary>
        /// Backing table for gvdept with columns DID, AAdd and DName, built by loaddivision in the
        /// same way as dtemp.
        /// </summary>
        private System.Data.DataTable dtdiv = new System.Data.DataTable();
        private System.Data.DataTable dtdiv2 = new System.Data.DataTable();
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.GroupBox grattendance;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button btUpdate;
        private System.Windows.Forms.DataGridView gvattendance;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnattendanceclose;

        public frmAttendanceSummary()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Totals reset to zero at the start of each loaddata call.
        /// </summary>
        private int totbounceamt = 0;
        private int totosamt = 0;
        private int totbalamt = 0;

        int viewflag = 0;

        /// <summary>
        /// SQL fragment such as " and EmpMast.DID in (3)", appended after the branch clause in
        /// loaddata. loaddata overwrites it from FilterSetup on every call, so a value set anywhere
        /// else only lasts until the next load.
        /// </summary>
        string condition = "";

        /// <summary>
        /// Prepares gvemployee. It empties dtemp and adds the three columns on the first call only,
        /// so later calls keep the same schema. It then binds the table and styles the columns by
        /// index, which must match the Add order: hidden ID, check box, NAME. Finally it places the
        /// header check box and attaches the click handlers, which therefore exist only once this
        /// method has run.
        /// </summary>
        private void loademp()
        {
            dtemp.Rows.Clear();
            if (dtemp.Columns.Count == 0)
            {


                dtemp.Columns.Add("EmpID", typeof(string));
                dtemp.Columns.Add("AAdd", typeof(bool));
                dtemp.Columns.Add("Name", typeof(string));
            }
            gvemployee.DataSource = dtemp;
            DataGridViewColumn column = gvemployee.Columns[0];
            column.HeaderText = "ID";
            column.Width = 20;
            column.Visible = false;

            DataGridViewColumn column1 = gvemployee.Columns[1];
            column1.HeaderText = "";
            column1.Width = 20;


            DataGridViewColumn column2 = gvemployee.Columns[2];
            column2.HeaderText = "NAME";
            column2.Width = 200;
            column2.ReadOnly = true;

            // Uses the display rectangle of column 0's header (row index -1) as the anchor point
            // for the overlaid header check box.
            Point headerCellLocation = this.gvemployee.GetCellDisplayRectangle(0, -1, true).Location;

            // Place the header CheckBox in the Location of the Header Cell.
            empheaderCheckBox.Location = new Point(headerCellLocation.X + 5, headerCellLocation.Y + 3);

            empheaderCheckBox.BackColor = Color.White;
            empheaderCheckBox.Size = new Size(18, 18);

            // Both handlers are attached here, so header toggling and row-click syncing work only
            // after loademp has run at least once.
            empheaderCheckBox.Click += new EventHandler(empheaderCheckBox_Clicked);

            gvemployee.Controls.Add(empheaderCheckBox);

            gvemployee.CellContentClick += new DataGridViewCellEventHandler(gvemployee_CellClick);
        }

        /// <summary>
        /// Copies the header check box state into the AAdd cell of every row. BeginEdit and EndEdit
        /// bracket the loop so the cell currently being edited commits the new value instead of
        /// keeping its old edit.
        /// </summary>
        private void empheaderCheckBox_Clicked(object sender, EventArgs e)
        {
            gvemployee.BeginEdit(true);

            // Loop and check and uncheck all row CheckBoxes based on Header Cell CheckBox.
            foreach (DataGridViewRow row in gvemployee.Rows)
            {
                DataGridViewCheckBoxCell checkBox = (row.Cells["AAdd"] as DataGridViewCheckBoxCell);
                checkBox.Value = empheaderCheckBox.Checked;
            }

            gvemployee.EndEdit();
        }

        /// <summary>
        /// Keeps the header check box in step with the rows, reacting only to clicks on data rows
        /// in column 1. It reads EditedFormattedValue because, during CellContentClick, the clicked
        /// cell's new state has not reached Value yet. Example: with three rows, two checked and
        /// the third just clicked on, all three read true, so the header becomes checked.
        /// </summary>
        private void gvemployee_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 1)
            {
                bool checkHeader = true;

                // Loop to verify whether all row CheckBoxes are checked or not.
                foreach (DataGridViewRow row in gvemployee.Rows)
                {
                    if (Convert.ToBoolean(row.Cells["AAdd"].EditedFormattedValue) == false)
                    {
                        checkHeader = false;
                        break;
                    }
                }
                empheaderCheckBox.Checked = checkHeader;
            }
        }


        /// <summary>
        /// Rebuilds the employee list for the current branch, ordered by name. The left outer join
        /// picks up this user's saved EMPLOYEE filter rows for this form, and isnull turns a
        /// missing match into ID 0. Example: employee 15 saved earlier gives ID 15 and is
        /// pre-checked; an unsaved employee gives ID 0 and is unchecked. Previous selections
        /// therefore reappear each time the panel is opened.
        /// </summary>
        private void getemplist()
        {
            loademp();
            dtemp2 = module.Query("Select EmpID,Name,isnull(id,0) as ID from EmpMast left outer join FilterSummary on EmpMast.EmpID = filtersummary.ID and FilterSummary.Ucode=" + module.Usercode + " and FilterSummary.FDesc='" + this.Name + "' and " +
                                  "FilterSummary.IDesc='EMPLOYEE' Where  Brcode=" + module.branchcode + " order by Name");
            if (dtemp2.Rows.Count > 0)
            {

                for (int i = 0; i < dtemp2.Rows.Count; i++)
                {
                    int id = Convert.ToInt32(dtemp2.Rows[i]["ID"].ToString());
                    bool ch = false;
                    if (id > 0)
                    {
                        ch = true;
                    }
                    else
                    {
                        ch = false;
                    }
                    // Values are added in the column order EmpID, AAdd, Name that loademp created.
                    dtemp.Rows.Add(dtemp2.Rows[i]["EmpID"].ToString(),ch,dtemp2.Rows[i]["Name"].ToString());
                }
                gvemployee.DataSource = dtemp;

            }
        }

        /// <summary>
        /// Prepares gvdept in the same way loademp prepares gvemployee, with DID, AAdd and DName
        /// columns and its own header check box.
        /// </summary>
        private void loaddivision()
        {
            dtdiv.Rows.Clear();
            if (dtdiv.Columns.Count == 0)
            {


                dtdiv.Columns.Add("DID", typeof(string));
                dtdiv.Columns.Add("AAdd", typeof(bool));
                dtdiv.Columns.Add("DName", typeof(string));
            }
            gvdept.DataSource = dtdiv;
            DataGridViewColumn column = gvdept.Columns[0];
            column.HeaderText = "ID";
            column.Width = 20;
            column.Visible = false;

            DataGridViewColumn column1 = gvdept.Columns[1];
            column1.HeaderText = "";
            column1.Width = 20;


            DataGridViewColumn column2 = gvdept.Columns[2];
            column2.HeaderText = "DIVISION";
            column2.Width = 200;
            column2.ReadOnly = true;

            Point headerCellLocation = this.gvdept.GetCellDisplayRectangle(0, -1, true).Location;

            // Place the header CheckBox in the Location of the Header Cell.
            divheaderCheckBox.Location = new Point(headerCellLocation.X + 5, headerCellLocation.Y + 3);

            divheaderCheckBox.BackColor = Color.White;
            divheaderCheckBox.Size = new Size(18, 18);

            divheaderCheckBox.Click += new EventHandler(divheaderCheckBox_Clicked);

            gvdept.Controls.Add(divheaderCheckBox);

            gvdept.CellContentClick += new DataGridViewCellEventHandler(gvdept_CellClick);
        }

        /// <summary>
        /// Sets every division row's AAdd cell to the header check box state, committing through
        /// BeginEdit and EndEdit.
        /// </summary>
        private void divheaderCheckBox_Clicked(object sender, EventArgs e)
        {
            gvdept.BeginEdit(true);

            // Loop and check and uncheck all row CheckBoxes based on Header Cell CheckBox.
            foreach (DataGridViewRow row in gvdept.Rows)
            {
                DataGridViewCheckBoxCell checkBox = (row.Cells["AAdd"] as DataGridViewCheckBoxCell);
                checkBox.Value = divheaderCheckBox.Checked;
            }

            gvdept.EndEdit();
        }

        /// <summary>
        /// Checks the division header only when every division row reads as checked, using
        /// EditedFormattedValue for the same reason as gvemployee_CellClick.
        /// </summary>
        private void gvdept_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 1)
            {
                bool checkHeader = true;

                // Loop to verify whether all row CheckBoxes are checked or not.
                foreach (DataGridViewRow row in gvdept.Rows)
                {
                    if (Convert.ToBoolean(row.Cells["AAdd"].EditedFormattedValue) == false)
                    {
                        checkHeader = false;
                        break;
                    }
                }
                divheaderCheckBox.Checked = checkHeader;
            }
        }

        /// <summary>
        /// Applies the filter panel selections. It clears this user's saved FilterSummary rows for
        /// the form and gathers the checked EmpIDs and DIDs into comma lists. It inserts one
        /// FilterSummary row per checked item, tagged EMPLOYEE or DIVISION, and builds the
        /// condition. Example: employees 4 and 9 checked with no divisions gives " and
        /// EmpDailyAttandance.EmpID in (4,9)".
        /// </summary>
        private void btsearch2_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            grsearch.Visible = false;
            string empid = "";
            string dept = "";
            condition = "";
            // Deleting first makes the inserts below replace the previous selection instead of
            // adding to it.
            module.NonQuery("Delete from FilterSummary Where UCode=" + module.Usercode + " and FDesc='" + this.Name + "'");

            foreach (DataGridViewRow row in gvemployee.Rows)
            {

                bool check = Convert.ToBoolean(row.Cells["AAdd"].Value);

                if (check == true)
                {
                    if (string.IsNullOrEmpty(empid))
                    {
                        empid = row.Cells["EmpID"].Value.ToString();
                    }
                    else
                    {
                        empid = empid + "," + row.Cells["EmpID"].Value.ToString();
                    }
                }
            }

            foreach (DataGridViewRow row in gvemployee.Rows)
            {

                bool check = Convert.ToBoolean(row.Cells["AAdd"].Value);

                if (check == true)
                {
                    module.NonQuery("Insert into FilterSummary (UCode,FDesc,ID,IDesc) values (" + module.Usercode + ",'" + this.Name + "','" + row.Cells["EmpID"].Value.ToString() + "','EMPLOYEE')");



                }
            }

            foreach (DataGridViewRow row in gvdept.Rows)
            {

                bool check = Convert.ToBoolean(row.Cells["AAdd"].Value);

                if (check == true)
                {
                    if (string.IsNullOrEmpty(dept))
                    {
                        dept = row.Cells["DID"].Value.ToString();
                    }
                    else
                    {
                        dept = dept + "," + row.Cells["DID"].Value.ToString();
                    }
                }
            }

            foreach (DataGridViewRow row in gvdept.Rows)
            {

                bool check = Convert.ToBoolean(row.Cells["AAdd"].Value);

                if (check == true)
                {
                    module.NonQuery("Insert into FilterSummary (UCode,FDesc,ID,IDesc) values (" + module.Usercode + ",'" + this.Name + "','" + row.Cells["DID"].Value.ToString()+ "','DIVISION')");
                }
            }



            // Each list is appended only when non-empty, so an empty list never produces an "in
            // ()" clause.
            if (!string.IsNullOrEmpty(empid))
            {
                condition = condition + " and EmpDailyAttandance.EmpID in (" + empid + ")";


            }

            if (!string.IsNullOrEmpty(dept))
            {
                condition = condition + " and EmpMast.DID in (" + dept + ")";


            }


            if (!string.IsNullOrEmpty(condition.Trim()))
            {
                // When CheckData reports no FilterSetup row for this form and user, one is
                // inserted; otherwise the existing row is updated. This keeps a single saved
                // condition per form and user.
                if (!module.CheckData("FilterSetup", "FID", "Where FDesc='" + this.Name + "' and UCode=" + module.Usercode))
                {
                    module.NonQuery("Insert into FilterSetup (UCode,FDesc,FilterDesc) values (" + module.Usercode + ",'" + this.Name + "','" + condition + "')");

                }
                else
                {
                    module.NonQuery("Update FilterSetup Set FilterDesc='" + condition + "' Where UCode=" + module.Usercode + " and FDesc='" + this.Name + "'");


                }
                // loaddata reads the condition back from FilterSetup rather than using the local
                // value built above.
                loaddata();
            }
            else
            {
                // Nothing was checked, so clearing the filter is the same as saving an empty one.
                btclear_Click(sender, e);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            grsearch.Visible = false;
        }

        /// <summary>
        /// Blanks the saved condition (the FilterSetup row is kept) and removes the saved
        /// selections. It then reloads the grid without a filter and rebuilds the employee list
        /// with every row unchecked.
        /// </summary>
        private void btclear_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            module.NonQuery("Update FilterSetup Set FilterDesc='' Where UCode=" + module.Usercode + " and FDesc='" + this.Name + "'");
            module.NonQuery("Delete from FilterSummary Where UCode=" + module.Usercode + " and FDesc='" + this.Name + "'");
            loaddata();
            getemplist();
        }

        /// <summary>
        /// Only shows the filter panel. Its employee list was already filled by getemplist during
        /// load, search or refresh.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            gvemployee.Columns[0].Visible = false;
            grsearch.Visible = true;

        }

        /// <summary>
        /// Defaults the range to the current month. Example: on any day in March, startOfMonth is 1
        /// March; AddMonths(1) gives 1 April and AddDays(-1) gives 31 March. The dates are written
        /// as short-date text, which loaddata parses back with DateTime.Parse under the same
        /// culture.
        /// </summary>
        private void frmAttendanceSummary_Load(object sender, EventArgs e)
        {
            this.ControlBox = false;


            DateTime now = System.DateTime.Now;
            DateTime startOfMonth = new DateTime(now.Year, now.Month, 1);
            DateTime endOfMonth = startOfMonth.AddMonths(1).AddDays(-1);


            dtfrom.Text = startOfMonth.ToShortDateString();
            dtto.Text = endOfMonth.ToShortDateString();

            loaddata();
            getemplist();
       
            grMain.Focus();
        }

        /// <summary>
        /// Any return to the Normal window state is turned straight back into Maximized.
        /// </summary>
        private void frmAttendanceSummary_Resize(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                this.WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Clearing txtfind1 first fires its TextChanged handler while the old table is still
        /// bound. The condition is cleared here, but loaddata reloads the saved one, so a saved
        /// filter still applies.
        /// </summary>
        private void btserach_Click(object sender, EventArgs e)
        {
            txtfind1.Text = "";
            condition = "";
            gvattendancesummary.DataSource = null;
            button1.Visible = true;
            btclear.Visible = true;
            loaddata();
            getemplist();
        }

        /// <summary>
        /// Close hides the form, and Dispose then releases its controls and the timer.
        /// </summary>
        private void btcancel_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Exports the grid to Excel only when the user's PFlag for this form is 1. The flag starts
        /// at 0, so no matching permission row means access is denied; with several rows, the last
        /// one read wins. The bound table is copied because it already belongs to the DataSet
        /// created in loaddata, and a DataTable can belong to only one DataSet. Copy takes every
        /// row, so rows hidden by the name search are exported too.
        /// </summary>
        private void btexport_Click(object sender, EventArgs e)
        {

            int sflag = 0;
            string query = "select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and UCode="
               + module.Usercode + " and FDesc='" + this.Name + "' ";
            SqlDataReader dr = module.Rquery(query);
            while (dr.Read())
            {
                sflag = Convert.ToInt32(dr["PFlag"].ToString());
            }
            dr.Close();
            if (sflag == 1)
            {

                DataSet dts = new DataSet();
                DataTable dt = (DataTable)gvattendancesummary.DataSource;
                var copyTable = dt.Copy();
                dts.Tables.Add(copyTable);
                ExcelOperations excel = new ExcelOperations();
                excel.CreateSheetFromDataSet(dts, copyTable);
            }
            else
            {
                MessageBox.Show("UNAUTHORIZED ACCESS !!", "SellaRo HRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
               
            }
        }

        /// <summary>
        /// Turns the timer off during the reload so that a slow query cannot let ticks pile up. The
        /// name filter is reapplied because loaddata binds a new table without a RowFilter. On
        /// failure it reloads once more and re-enables the timer.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                this.timer1.Enabled = false;
                loaddata();
                this.timer1.Enabled = true;
                if (!string.IsNullOrEmpty(txtfind1.Text))
                {
                    (gvattendancesummary.DataSource as DataTable).DefaultView.RowFilter = string.Format(" Name  LIKE '%{0}%'", txtfind1.Text);
                }

            }
            catch (Exception)
            {
                loaddata();
                this.timer1.Enabled = true;
                
            }
        }

        /// <summary>
        /// Fills the summary grid. It reads the saved condition, turns doubled quotes back into
        /// single ones, and calls proc_getempattendance with the two dates and a condition that
        /// always starts with the branch. Example: branch 2 with a saved " and EmpMast.DID in (3)"
        /// sends " and EmpMast.Brcode=2 and EmpMast.DID in (3)". Columns are then styled by
        /// position, so the procedure must return at least ten columns in this order. Fewer columns
        /// raise an exception, which is shown in the message box below.
        /// </summary>
        void loaddata()
        {
            try
            {
                totbounceamt = 0;
                totosamt = 0;
                dtsummary = new DataTable();

                condition = module.GetData("FilterSetup", "FilterDesc", "where FDesc='" + this.Name + "' and UCode=" + module.Usercode);
                condition = condition.Replace("''","'");
                Cursor.Current = Cursors.WaitCursor;
                System.Data.SqlClient.SqlCommand cmd = null;
                SqlConnection conn = new SqlConnection(module.ConnectionString);
                conn.Open();
                cmd = new SqlCommand("proc_getempattendance", conn);
                // The picker text is parsed and reformatted as yyyy-MM-dd before being passed as a
                // Date parameter.
                cmd.Parameters.Add("@dtfrom", SqlDbType.Date).Value = DateTime.Parse(dtfrom.Text).ToString("yyyy-MM-dd");
                cmd.Parameters.Add("@dtto", SqlDbType.Date).Value = DateTime.Parse(dtto.Text).ToString("yyyy-MM-dd");
                cmd.Parameters.Add("@condition", SqlDbType.VarChar).Value = " and EmpMast.Brcode=" + module.branchcode + condition;
                cmd.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                System.Data.DataSet ds = new DataSet();
                da.Fill(ds);
                // Binding the new result replaces the previous table, so any name RowFilter set on
                // it is lost.
                gvattendancesummary.DataSource = ds.Tables[0];
                da.Dispose();
                conn.Close();



                // Indexes 7, 8 and 9 set here (DURATION, IN STAT, STAT) are the same ones
                // gvattendancesummary_CellFormatting colors.
                DataGridViewColumn column = gvattendancesummary.Columns[0];
                column.HeaderText = "";
                column.Width = 20;
                column.Visible = false;

                DataGridViewColumn column1 = gvattendancesummary.Columns[1];
                column1.HeaderText = "EMP CODE";
                column1.Width = 80;


                DataGridViewColumn column2 = gvattendancesummary.Columns[2];
                column2.HeaderText = "NAME";
                column2.Width = 150;

                DataGridViewColumn column3 = gvattendancesummary.Columns[3];
                column3.HeaderText = "DEPARTMENT";
                column3.Width = 100;

                DataGridViewColumn column4 = gvattendancesummary.Columns[4];
                column4.HeaderText = "DATE";
                column4.Width = 70;

                DataGridViewColumn column5 = gvattendancesummary.Columns[5];
                column5.HeaderText = "TIME IN";
                column5.Width = 60;

                DataGridViewColumn column6 = gvattendancesummary.Columns[6];
                column6.Width = 60;
                column6.HeaderText = "TIME OUT";

                DataGridViewColumn column7 = gvattendancesummary.Columns[7];
               
                column7.HeaderText = "DURATION";
                column7.Width = 70;

                DataGridViewColumn column8 = gvattendancesummary.Columns[8];
                column8.HeaderText = "IN STAT";
                column8.Width = 50;

                DataGridViewColumn column9 = gvattendancesummary.Columns[9];
                column9.Width = 50; 
                column9.HeaderText = "STAT";
            }
            catch (Exception x)
            {
                MessageBox.Show(x.ToString(), "SellaRo HRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Filters the bound rows by name as the user types. Single quotes are doubled, and [, ], *
        /// and % are wrapped in brackets so that they match literally inside the DataView LIKE
        /// expression. Example: typing 50% produces Name LIKE '%50[%]%'.
        /// </summary>
        private void txtfind1_TextChanged(object sender, EventArgs e)
        {
            (gvattendancesummary.DataSource as DataTable).DefaultView.RowFilter = string.Format("Name   LIKE '%{0}%'", System.Text.RegularExpressions.Regex.Replace(txtfind1.Text.Replace("'", "''"), @"[\[\]*%]", "[$0]"));
        }

        /// <summary>
        /// Unbinds the grid before reloading it, then rebuilds the employee list from the saved
        /// selections.
        /// </summary>
        private void btRefresh_Click(object sender, EventArgs e)
        {
            gvattendancesummary.DataSource = null;
            
            loaddata();
            getemplist();
        }

        /// <summary>
        /// These shortcuts reach the form before the focused control because KeyPreview is set:
        /// Ctrl+E exports, Alt+C closes, Ctrl+F searches.
        /// </summary>
        private void frmAttendanceSummary_KeyDown(object sender, KeyEventArgs e)
        {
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

        private void btnattendanceclose_Click(object sender, EventArgs e)
        {
            grattendance.Visible = false;
        }

        /// <summary>
        /// Opens the upload panel and reads the first worksheet of the chosen workbook with
        /// ClosedXML. The first row's cell values become the column names, and each later row reads
        /// cells 1 through the column count, so the header sets the row width. Values that
        /// module.IsDateTime or module.isNumeric accept are reparsed as DateTime or decimal before
        /// being stored as text. Only the in-memory workbook changes; the file is not saved.
        /// Failures such as a repeated header name, which Columns.Add rejects, are shown in a
        /// message box.
        /// </summary>
        private void btupattendance_Click(object sender, EventArgs e)
        {
            try
            {

                grattendance.Visible = true;

                gvattendance.DataSource = null;
                // Resets the bar from any previous run before a new file is loaded.
                progressBar1.Value = 0;
                string filepath = string.Empty;
                string filetype = string.Empty;
                OpenFileDialog dialog = new OpenFileDialog();
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    filepath = dialog.FileName;


                    using (ClosedXML.Excel.XLWorkbook workbook = new ClosedXML.Excel.XLWorkbook(filepath))
                    {
                        ClosedXML.Excel.IXLWorksheet worksheet = workbook.Worksheet(1);
                        DataTable dtt = new DataTable();
                        bool firstRow = true;
                        foreach (ClosedXML.Excel.IXLRow row in worksheet.Rows())
                        {
                            if (firstRow)
                            {
                                foreach (ClosedXML.Excel.IXLCell cell in row.Cells())
                                {
                                    dtt.Columns.Add( cell.Value.ToString());
                                }

                                firstRow = false;
                            }
                            else
                            {

                                dtt.Rows.Add();
                                int i = 0;
                                foreach (ClosedXML.Excel.IXLCell cell in row.Cells(1, dtt.Columns.Count))
                                {
                                    if (module.IsDateTime(cell.Value.ToString()))
                                    {
                                        cell.Value = DateTime.Parse(cell.Value.ToString());
                                    }
                                    if (module.isNumeric(cell.Value.ToString()))
                                    {
                                        cell.Value = decimal.Parse(cell.Value.ToString());
                                    }
                                    dtt.Rows[dtt.Rows.Count - 1][i] = cell.Value.ToString();
                                    i++;

                                }
                            }
                            // The grid is rebound after each worksheet row, so it shows the rows
                            // read so far.
                            gvattendance.DataSource = dtt;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "SellaRo HRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Saves the uploaded rows only when the user's SFlag for this form is 1 and the user
        /// confirms. Both buttons are disabled so the panel cannot be closed and a second run
        /// cannot start while the worker is busy. The bar's maximum is set to the row count because
        /// DoWork reports row numbers rather than percentages.
        /// </summary>
        private void btUpdate_Click(object sender, EventArgs e)
        {
            int sflag = 0;
            string query = "select UserGAuth.*,FormMast.FDesc from UserGAuth,FormMast,FormGroup where UserGAuth.FGCode= FormMast.FGCode and FormMast.FGCode= FormGroup.FGcode and UCode="
               + module.Usercode + " and FDesc='" + this.Name + "' ";
            SqlDataReader dr = module.Rquery(query);
            while (dr.Read())
            {
                sflag = Convert.ToInt32(dr["SFlag"].ToString());
            }
            dr.Close();
            if (sflag == 1)
            {
                DialogResult res = MessageBox.Show("Do you want to save data", "SellaRo HRA", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == DialogResult.Yes)
                {
                    btUpdate.Enabled = false;
                    btnattendanceclose.Enabled = false;
                    progressBar1.Maximum = gvattendance.Rows.Count;
                    backgroundWorker1.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread and expects the uploaded columns in this order: employee code,
        /// date, time in, time out, overtime hours, stat, final stat. Rows with an empty code or a
        /// column 1 value that module.IsDateTime rejects are skipped and report no progress. The
        /// code is mapped to EmpID through EmpMast.ECode. Times are reduced to HH:mm, and the
        /// duration in hours is out minus in; for example, 09:00 to 17:30 gives 8.5.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            if (gvattendance.ColumnCount < 1)
            {
                return;
            }
            else
            {
                for (int i = 0; i < gvattendance.Rows.Count; i++)
                {
                    if (!string.IsNullOrEmpty(gvattendance.Rows[i].Cells[0].Value.ToString()))
                    {
                        if (module.IsDateTime(gvattendance.Rows[i].Cells[1].Value.ToString()))
                        {
                            int j = 0;
                            j = i + 1;
                            string ecode = gvattendance.Rows[i].Cells[0].Value.ToString();
                            int empid = Convert.ToInt32(module.GetData("EmpMast", "EmpID", "Where ECode='" + ecode.Replace("'", "''") + "'"));
                            DateTime ddt = DateTime.Parse(gvattendance.Rows[i].Cells[1].Value.ToString());
                            string tmin = DateTime.Parse(gvattendance.Rows[i].Cells[2].Value.ToString()).ToString("HH:mm");
                            string tmout = DateTime.Parse(gvattendance.Rows[i].Cells[3].Value.ToString()).ToString("HH:mm");
                            TimeSpan ts = DateTime.Parse(tmout) - DateTime.Parse(tmin);
                            string ot = gvattendance.Rows[i].Cells[4].Value.ToString();
                            string stat = gvattendance.Rows[i].Cells[5].Value.ToString();
                            string fstat = gvattendance.Rows[i].Cells[6].Value.ToString();
                            decimal othour;
                            bool validot = decimal.TryParse(ot, out othour);
                            // A row is inserted only when the overtime value parses as a decimal
                            // and that employee has no record for that date yet. Uploading the
                            // same file again therefore adds nothing and never overwrites existing
                            // days.
                            if (validot && !module.CheckData("EmpDailyAttandance", "DTID", "Where EmpID=" + empid + " and ADate='" + ddt.ToString("yyyy-MM-dd") + "'"))
                            {
                                // Overtime is written with the invariant culture so the decimal
                                // separator is always a dot.
                                module.NonQuery("Insert into EmpDailyAttandance (EmpID,ADate,TimeIn,TimeOut,TDur,Stat,FStat,Flag,OTHour) " +
                                                     "values ('" + empid + "','" + ddt.ToString("yyyy-MM-dd") + "','" + tmin + "','" + tmout + "'," + ts.TotalHours + ",'" + stat.Replace("'", "''") + "','" + fstat.Replace("'", "''") + "',1," + othour.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")");
                            }



                            // Reports the 1-based row number. Because the bar's maximum is the row
                            // count, row 10 of 40 fills a quarter of the bar.
                            backgroundWorker1.ReportProgress(j);
                            // Checked after each saved row, so a cancellation request stops the
                            // loop before the next row.
                            if (backgroundWorker1.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                    }


                }
            }
        }

        /// <summary>
        /// Runs on the UI thread, where it is allowed to update the progress bar.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            this.progressBar1.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Reports the outcome and re-enables both buttons, whether or not the worker failed. It
        /// then hides the upload panel and reloads the summary so the inserted records appear.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.ToString(), "SellaRo HRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show("Attendance upload done", "SellaRo HRA", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            btUpdate.Enabled = true;
            btnattendanceclose.Enabled = true;
            grattendance.Visible = false;
            this.loaddata();
        }
       

        /// <summary>
        /// Clears the selection the grid applies after each bind, so no row starts highlighted.
        /// </summary>
        private void gvattendancesummary_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            gvattendancesummary.ClearSelection();
        }

        private void txtaccount_TextChanged(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Colors cells by the layout that loaddata sets: DURATION (index 7) always yellow, IN STAT
        /// (index 8) orange-red when it reads "LI", STAT (index 9) orange-red when it reads "H",
        /// and green otherwise. A DBNull value turns into an empty string, which falls into the
        /// green branch.
        /// </summary>
        private void gvattendancesummary_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 7)
            {
                e.CellStyle.BackColor = Color.Yellow;
                e.CellStyle.ForeColor = Color.Black;
            }
            if (e.ColumnIndex == 8)
            {
                if (gvattendancesummary.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "LI")
                {
                    e.CellStyle.BackColor = Color.OrangeRed;
                    e.CellStyle.ForeColor = Color.White;
                    
                }
                else
                {
                    e.CellStyle.BackColor = Color.Green;
                    e.CellStyle.ForeColor = Color.White;
                }

            }
            if (e.ColumnIndex == 9)
            {
                if (gvattendancesummary.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "H")
                {
                    e.CellStyle.BackColor = Color.OrangeRed;
                    e.CellStyle.ForeColor = Color.White;

                }
                else
                {
                    e.CellStyle.BackColor = Color.Green;
                    e.CellStyle.ForeColor = Color.White;
                }

            }

        }

      
       
    }
}
