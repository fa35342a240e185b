namespace QUADANIA
{
    partial class frmBranchExpiry
    {
         System.Windows.Forms.GroupBox grMain;
        System.Windows.Forms.Panel panel2;
        System.Windows.Forms.Label label65;
        System.Windows.Forms.Label lbldtto;
        System.Windows.Forms.Label lbldtfr;
        System.Windows.Forms.Button btcancel;
       System.Windows.Forms.DataGridView gvCustSummary;
        System.Windows.Forms.DateTimePicker dtto;
        System.Windows.Forms.DateTimePicker dtfrom;
        System.Windows.Forms.Button btserach;
        System.Windows.Forms.Button btexport;
        System.Windows.Forms.Timer timer1;
        System.Windows.Forms.Label label2;
        System.Windows.Forms.TextBox txtfind1;
        System.Windows.Forms.Button button1;
        System.Windows.Forms.Button btclear;
        System.Windows.Forms.GroupBox grsearch;
        System.Windows.Forms.Button btsearch2;
        System.Windows.Forms.Button btsearchclose;
        System.Windows.Forms.CheckBox challdata;
        private System.Windows.Forms.Button btemail;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbvtype;
        private System.Windows.Forms.TextBox txttotprval;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txttotpeval;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtnondisval;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtdueval;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtodval;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DataGridView gvAccount;
        private System.Windows.Forms.TextBox txtaccount;
        private System.Windows.Forms.ComboBox cmbstat;
        private System.Windows.Forms.Label label10;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grMain = new System.Windows.Forms.GroupBox();
            this.txtnondisval = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtdueval = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtodval = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txttotprval = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txttotpeval = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbvtype = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btemail = new System.Windows.Forms.Button();
            this.challdata = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.btclear = new System.Windows.Forms.Button();
            this.grsearch = new System.Windows.Forms.GroupBox();
            this.cmbstat = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.gvAccount = new System.Windows.Forms.DataGridView();
            this.txtaccount = new System.Windows.Forms.TextBox();
            this.btsearch2 = new System.Windows.Forms.Button();
            this.btsearchclose = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtfind1 = new System.Windows.Forms.TextBox();
            this.btexport = new System.Windows.Forms.Button();
            this.btserach = new System.Windows.Forms.Button();
            this.gvCustSummary = new System.Windows.Forms.DataGridView();
            this.dtto = new System.Windows.Forms.DateTimePicker();
            this.dtfrom = new System.Windows.Forms.DateTimePicker();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label65 = new System.Windows.Forms.Label();
            this.lbldtto = new System.Windows.Forms.Label();
            this.lbldtfr = new System.Windows.Forms.Label();
            this.btcancel = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.grMain.SuspendLayout();
            this.grsearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCustSummary)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grMain
            // 
            this.grMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grMain.Controls.Add(this.txtnondisval);
            this.grMain.Controls.Add(this.label8);
            this.grMain.Controls.Add(this.txtdueval);
            this.grMain.Controls.Add(this.label6);
            this.grMain.Controls.Add(this.txtodval);
            this.grMain.Controls.Add(this.label4);
            this.grMain.Controls.Add(this.txttotprval);
            this.grMain.Controls.Add(this.label5);
            this.grMain.Controls.Add(this.txttotpeval);
            this.grMain.Controls.Add(this.label3);
            this.grMain.Controls.Add(this.cmbvtype);
            this.grMain.Controls.Add(this.label1);
            this.grMain.Controls.Add(this.btemail);
            this.grMain.Controls.Add(this.challdata);
            this.grMain.Controls.Add(this.button1);
            this.grMain.Controls.Add(this.btclear);
            this.grMain.Controls.Add(this.grsearch);
            this.grMain.Controls.Add(this.label2);
            this.grMain.Controls.Add(this.txtfind1);
            this.grMain.Controls.Add(this.btexport);
            this.grMain.Controls.Add(this.btserach);
            this.grMain.Controls.Add(this.gvCustSummary);
            this.grMain.Controls.Add(this.dtto);
            this.grMain.Controls.Add(this.dtfrom);
            this.grMain.Controls.Add(this.panel2);
            this.grMain.Controls.Add(this.lbldtto);
            this.grMain.Controls.Add(this.lbldtfr);
            this.grMain.Controls.Add(this.btcancel);
            this.grMain.Font = new System.Drawing.Font("Tahoma", 8F);
            this.grMain.Location = new System.Drawing.Point(190, 30);
            this.grMain.Name = "grMain";
            this.grMain.Size = new System.Drawing.Size(1115, 642);
            this.grMain.TabIndex = 6;
            this.grMain.TabStop = false;
            // 
            // txtnondisval
            // 
            this.txtnondisval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtnondisval.Location = new System.Drawing.Point(704, 612);
            this.txtnondisval.Name = "txtnondisval";
            this.txtnondisval.ReadOnly = true;
            this.txtnondisval.Size = new System.Drawing.Size(62, 20);
            this.txtnondisval.TabIndex = 592;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(604, 615);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(106, 13);
            this.label8.TabIndex = 591;
            this.label8.Text = "NON DISP VALUE  :";
            // 
            // txtdueval
            // 
            this.txtdueval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtdueval.Location = new System.Drawing.Point(538, 612);
            this.txtdueval.Name = "txtdueval";
            this.txtdueval.ReadOnly = true;
            this.txtdueval.Size = new System.Drawing.Size(62, 20);
            this.txtdueval.TabIndex = 590;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(456, 615);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(76, 13);
            this.label6.TabIndex = 589;
            this.label6.Text = "DUE VALUE  :";
            // 
            // txtodval
            // 
            this.txtodval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtodval.Location = new System.Drawing.Point(388, 612);
            this.txtodval.Name = "txtodval";
            this.txtodval.ReadOnly = true;
            this.txtodval.Size = new System.Drawing.Size(62, 20);
            this.txtodval.TabIndex = 588;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(290, 615);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 13);
            this.label4.TabIndex = 587;
            this.label4.Text = "OVER D VALUE  :";
            // 
            // txttotprval
            // 
            this.txttotprval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txttotprval.Location = new System.Drawing.Point(230, 612);
            this.txttotprval.Name = "txttotprval";
            this.txttotprval.ReadOnly = true;
            this.txttotprval.Size = new System.Drawing.Size(50, 20);
            this.txttotprval.TabIndex = 586;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(155, 615);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(69, 13);
            this.label5.TabIndex = 585;
            this.label5.Text = "PR VALUE  :";
            // 
            // txttotpeval
            // 
            this.txttotpeval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txttotpeval.Location = new System.Drawing.Point(83, 612);
            this.txttotpeval.Name = "txttotpeval";
            this.txttotpeval.ReadOnly = true;
            this.txttotpeval.Size = new System.Drawing.Size(66, 20);
            this.txttotpeval.TabIndex = 584;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(10, 615);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 13);
            this.label3.TabIndex = 583;
            this.label3.Text = "PE VALUE  :";
            // 
            // cmbvtype
            // 
            this.cmbvtype.FormattingEnabled = true;
            this.cmbvtype.Items.AddRange(new object[] {
            "",
            "PE",
            "PR"});
            this.cmbvtype.Location = new System.Drawing.Point(607, 41);
            this.cmbvtype.Name = "cmbvtype";
            this.cmbvtype.Size = new System.Drawing.Size(64, 21);
            this.cmbvtype.TabIndex = 582;
            this.cmbvtype.SelectedIndexChanged += new System.EventHandler(this.cmbvtype_SelectedIndexChanged);
            this.cmbvtype.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmbvtype_MouseDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(558, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 581;
            this.label1.Text = "TYPE : ";
            // 
            // btemail
            // 
            this.btemail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btemail.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btemail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btemail.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btemail.ForeColor = System.Drawing.Color.White;
            this.btemail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btemail.Location = new System.Drawing.Point(772, 606);
            this.btemail.Name = "btemail";
            this.btemail.Size = new System.Drawing.Size(103, 30);
            this.btemail.TabIndex = 580;
            this.btemail.Text = "SEND EMAIL";
            this.btemail.UseVisualStyleBackColor = false;
            this.btemail.Visible = false;
            this.btemail.Click += new System.EventHandler(this.btemail_Click);
            // 
            // challdata
            // 
            this.challdata.AutoSize = true;
            this.challdata.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.challdata.ForeColor = System.Drawing.Color.White;
            this.challdata.Location = new System.Drawing.Point(474, 42);
            this.challdata.Name = "challdata";
            this.challdata.Size = new System.Drawing.Size(78, 17);
            this.challdata.TabIndex = 579;
            this.challdata.Text = "VIEW ALL";
            this.challdata.UseVisualStyleBackColor = true;
            this.challdata.CheckedChanged += new System.EventHandler(this.challdata_CheckedChanged);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.DarkSlateGray;
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button1.Location = new System.Drawing.Point(942, 35);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 31);
            this.button1.TabIndex = 551;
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
            this.btclear.Location = new System.Drawing.Point(1030, 35);
            this.btclear.Name = "btclear";
            this.btclear.Size = new System.Drawing.Size(80, 31);
            this.btclear.TabIndex = 550;
            this.btclear.Text = "Clear Filter";
            this.btclear.UseVisualStyleBackColor = false;
            this.btclear.Click += new System.EventHandler(this.btclear_Click);
            // 
            // grsearch
            // 
            this.grsearch.Controls.Add(this.cmbstat);
            this.grsearch.Controls.Add(this.label10);
            this.grsearch.Controls.Add(this.label9);
            this.grsearch.Controls.Add(this.gvAccount);
            this.grsearch.Controls.Add(this.txtaccount);
            this.grsearch.Controls.Add(this.btsearch2);
            this.grsearch.Controls.Add(this.btsearchclose);
            this.grsearch.Location = new System.Drawing.Point(520, 68);
            this.grsearch.Name = "grsearch";
            this.grsearch.Size = new System.Drawing.Size(246, 499);
            this.grsearch.TabIndex = 549;
            this.grsearch.TabStop = false;
            this.grsearch.Visible = false;
            // 
            // cmbstat
            // 
            this.cmbstat.FormattingEnabled = true;
            this.cmbstat.Items.AddRange(new object[] {
            "",
            "NOT DISPATCHED",
            "DUE",
            "OVERDUE",
            "NOT DUE"});
            this.cmbstat.Location = new System.Drawing.Point(74, 435);
            this.cmbstat.Name = "cmbstat";
            this.cmbstat.Size = new System.Drawing.Size(162, 21);
            this.cmbstat.TabIndex = 584;
            this.cmbstat.SelectedIndexChanged += new System.EventHandler(this.cmbstat_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(8, 438);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(60, 13);
            this.label10.TabIndex = 583;
            this.label10.Text = "STATUS : ";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(54, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(111, 13);
            this.label9.TabIndex = 552;
            this.label9.Text = "SEARCH SUPPLIER ";
            // 
            // gvAccount
            // 
            this.gvAccount.AllowUserToAddRows = false;
            this.gvAccount.AllowUserToDeleteRows = false;
            this.gvAccount.AllowUserToResizeRows = false;
            this.gvAccount.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gvAccount.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvAccount.GridColor = System.Drawing.Color.MediumSeaGreen;
            this.gvAccount.Location = new System.Drawing.Point(6, 54);
            this.gvAccount.MultiSelect = false;
            this.gvAccount.Name = "gvAccount";
            this.gvAccount.RowHeadersVisible = false;
            this.gvAccount.RowHeadersWidth = 20;
            this.gvAccount.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvAccount.Size = new System.Drawing.Size(234, 372);
            this.gvAccount.TabIndex = 551;
            // 
            // txtaccount
            // 
            this.txtaccount.BackColor = System.Drawing.Color.White;
            this.txtaccount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtaccount.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtaccount.ForeColor = System.Drawing.Color.Black;
            this.txtaccount.Location = new System.Drawing.Point(6, 33);
            this.txtaccount.MaxLength = 50;
            this.txtaccount.Name = "txtaccount";
            this.txtaccount.Size = new System.Drawing.Size(233, 20);
            this.txtaccount.TabIndex = 550;
            this.txtaccount.TextChanged += new System.EventHandler(this.txtaccount_TextChanged);
            // 
            // btsearch2
            // 
            this.btsearch2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btsearch2.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btsearch2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btsearch2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btsearch2.ForeColor = System.Drawing.Color.White;
            this.btsearch2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btsearch2.Location = new System.Drawing.Point(159, 462);
            this.btsearch2.Name = "btsearch2";
            this.btsearch2.Size = new System.Drawing.Size(80, 31);
            this.btsearch2.TabIndex = 528;
            this.btsearch2.Text = "Search";
            this.btsearch2.UseVisualStyleBackColor = false;
            this.btsearch2.Click += new System.EventHandler(this.btsearch2_Click);
            // 
            // btsearchclose
            // 
            this.btsearchclose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btsearchclose.BackColor = System.Drawing.Color.DodgerBlue;
            this.btsearchclose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btsearchclose.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btsearchclose.ForeColor = System.Drawing.Color.White;
            this.btsearchclose.Location = new System.Drawing.Point(217, 11);
            this.btsearchclose.Name = "btsearchclose";
            this.btsearchclose.Size = new System.Drawing.Size(23, 22);
            this.btsearchclose.TabIndex = 198;
            this.btsearchclose.Text = "X";
            this.btsearchclose.UseVisualStyleBackColor = false;
            this.btsearchclose.Click += new System.EventHandler(this.btsearchclose_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(677, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 535;
            this.label2.Text = "SEARCH : ";
            // 
            // txtfind1
            // 
            this.txtfind1.BackColor = System.Drawing.Color.White;
            this.txtfind1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtfind1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtfind1.ForeColor = System.Drawing.Color.Black;
            this.txtfind1.Location = new System.Drawing.Point(743, 41);
            this.txtfind1.MaxLength = 50;
            this.txtfind1.Name = "txtfind1";
            this.txtfind1.Size = new System.Drawing.Size(197, 20);
            this.txtfind1.TabIndex = 534;
            this.txtfind1.TextChanged += new System.EventHandler(this.txtfind1_TextChanged);
            // 
            // btexport
            // 
            this.btexport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btexport.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btexport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btexport.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btexport.ForeColor = System.Drawing.Color.White;
            this.btexport.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btexport.Location = new System.Drawing.Point(881, 606);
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
            // gvCustSummary
            // 
            this.gvCustSummary.AllowUserToAddRows = false;
            this.gvCustSummary.AllowUserToDeleteRows = false;
            this.gvCustSummary.AllowUserToResizeRows = false;
            this.gvCustSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvCustSummary.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gvCustSummary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvCustSummary.GridColor = System.Drawing.Color.MediumSeaGreen;
            this.gvCustSummary.Location = new System.Drawing.Point(9, 67);
            this.gvCustSummary.MultiSelect = false;
            this.gvCustSummary.Name = "gvCustSummary";
            this.gvCustSummary.RowHeadersVisible = false;
            this.gvCustSummary.RowHeadersWidth = 20;
            this.gvCustSummary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvCustSummary.Size = new System.Drawing.Size(1099, 533);
            this.gvCustSummary.TabIndex = 524;
            this.gvCustSummary.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvCustSummary_CellDoubleClick);
            this.gvCustSummary.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gvCustSummary_CellFormatting);
            this.gvCustSummary.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.gvCustSummary_DataBindingComplete);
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
            this.panel2.Size = new System.Drawing.Size(1161, 30);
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
            this.label65.Size = new System.Drawing.Size(1161, 30);
            this.label65.TabIndex = 73;
            this.label65.Text = "BRANCH EXPIRY CLAIM REPORT";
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
            this.btcancel.Location = new System.Drawing.Point(1028, 606);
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
            // frmBranchExpiry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight; 
            this.ClientSize = new System.Drawing.Size(1317, 690);
            this.ControlBox = false;
            this.Controls.Add(this.grMain);
            this.MaximizeBox = false;
            this.Name = "frmBranchExpiry";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Branch Expiry Report";
            this.Load += new System.EventHandler(this.frmBranchExpiry_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBranchExpiry_KeyDown);
            this.Resize += new System.EventHandler(this.frmBranchExpiry_Resize);
            this.grMain.ResumeLayout(false);
            this.grMain.PerformLayout();
            this.grsearch.ResumeLayout(false);
            this.grsearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCustSummary)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
