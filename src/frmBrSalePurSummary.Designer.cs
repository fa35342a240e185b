namespace QUADANIA
{
    partial class frmBrSalePurSummary
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grMain = new System.Windows.Forms.GroupBox();
            this.grsummary = new System.Windows.Forms.GroupBox();
            this.lblhead = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.gvsalewkmonsummary = new System.Windows.Forms.DataGridView();
            this.gvpurwkmonsummary = new System.Windows.Forms.DataGridView();
            this.btclosegroup = new System.Windows.Forms.Button();
            this.btweeklysumm = new System.Windows.Forms.Button();
            this.btmonsummary = new System.Windows.Forms.Button();
            this.grsearch1 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.gvitemcategory = new System.Windows.Forms.DataGridView();
            this.txtitemcategory = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.gvDivision1 = new System.Windows.Forms.DataGridView();
            this.txtdivision1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btsearch21 = new System.Windows.Forms.Button();
            this.txtcompany = new System.Windows.Forms.TextBox();
            this.btsearchclose = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btclear = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtfind1 = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gvsalessummary = new System.Windows.Forms.DataGridView();
            this.gvpurchasesummary = new System.Windows.Forms.DataGridView();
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
            this.grMain.SuspendLayout();
            this.grsummary.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvsalewkmonsummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvpurwkmonsummary)).BeginInit();
            this.grsearch1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvitemcategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDivision1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvsalessummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvpurchasesummary)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grMain
            // 
            this.grMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grMain.Controls.Add(this.grsummary);
            this.grMain.Controls.Add(this.btweeklysumm);
            this.grMain.Controls.Add(this.btmonsummary);
            this.grMain.Controls.Add(this.grsearch1);
            this.grMain.Controls.Add(this.button1);
            this.grMain.Controls.Add(this.btclear);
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
            this.grMain.Text = " ";
            // 
            // grsummary
            // 
            this.grsummary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grsummary.Controls.Add(this.lblhead);
            this.grsummary.Controls.Add(this.button2);
            this.grsummary.Controls.Add(this.tableLayoutPanel2);
            this.grsummary.Controls.Add(this.btclosegroup);
            this.grsummary.Location = new System.Drawing.Point(6, 72);
            this.grsummary.Name = "grsummary";
            this.grsummary.Size = new System.Drawing.Size(1095, 595);
            this.grsummary.TabIndex = 587;
            this.grsummary.TabStop = false;
            this.grsummary.Visible = false;
            // 
            // lblhead
            // 
            this.lblhead.AutoSize = true;
            this.lblhead.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblhead.ForeColor = System.Drawing.Color.Transparent;
            this.lblhead.Location = new System.Drawing.Point(502, 11);
            this.lblhead.Name = "lblhead";
            this.lblhead.Size = new System.Drawing.Size(16, 13);
            this.lblhead.TabIndex = 538;
            this.lblhead.Text = "#";
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.BackColor = System.Drawing.Color.DarkSlateGray;
            this.button2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.ForeColor = System.Drawing.Color.White;
            this.button2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button2.Location = new System.Drawing.Point(950, 559);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(141, 30);
            this.button2.TabIndex = 531;
            this.button2.Text = "EXPORT IN EXCEL";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.gvsalewkmonsummary, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.gvpurwkmonsummary, 0, 1);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(6, 32);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1085, 529);
            this.tableLayoutPanel2.TabIndex = 530;
            // 
            // gvsalewkmonsummary
            // 
            this.gvsalewkmonsummary.AllowUserToAddRows = false;
            this.gvsalewkmonsummary.AllowUserToDeleteRows = false;
            this.gvsalewkmonsummary.AllowUserToResizeRows = false;
            this.gvsalewkmonsummary.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gvsalewkmonsummary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvsalewkmonsummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvsalewkmonsummary.GridColor = System.Drawing.Color.MediumSeaGreen;
            this.gvsalewkmonsummary.Location = new System.Drawing.Point(3, 3);
            this.gvsalewkmonsummary.MultiSelect = false;
            this.gvsalewkmonsummary.Name = "gvsalewkmonsummary";
            this.gvsalewkmonsummary.ReadOnly = true;
            this.gvsalewkmonsummary.RowHeadersVisible = false;
            this.gvsalewkmonsummary.RowHeadersWidth = 20;
            this.gvsalewkmonsummary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvsalewkmonsummary.Size = new System.Drawing.Size(1079, 258);
            this.gvsalewkmonsummary.TabIndex = 524;
            this.gvsalewkmonsummary.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gvsalewkmonsummary_CellFormatting);
            this.gvsalewkmonsummary.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.gvsalewkmonsummary_DataBindingComplete);
            // 
            // gvpurwkmonsummary
            // 
            this.gvpurwkmonsummary.AllowUserToAddRows = false;
            this.gvpurwkmonsummary.AllowUserToDeleteRows = false;
            this.gvpurwkmonsummary.AllowUserToResizeRows = false;
            this.gvpurwkmonsummary.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gvpurwkmonsummary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvpurwkmonsummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvpurwkmonsummary.GridColor = System.Drawing.Color.MediumSeaGreen;
            this.gvpurwkmonsummary.Location = new System.Drawing.Point(3, 267);
            this.gvpurwkmonsummary.MultiSelect = false;
            this.gvpurwkmonsummary.Name = "gvpurwkmonsummary";
            this.gvpurwkmonsummary.ReadOnly = true;
            this.gvpurwkmonsummary.RowHeadersVisible = false;
            this.gvpurwkmonsummary.RowHeadersWidth = 20;
            this.gvpurwkmonsummary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvpurwkmonsummary.Size = new System.Drawing.Size(1079, 259);
            this.gvpurwkmonsummary.TabIndex = 526;
            this.gvpurwkmonsummary.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gvpurwkmonsummary_CellFormatting);
            this.gvpurwkmonsummary.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.gvpurwkmonsummary_DataBindingComplete);
            // 
            // btclosegroup
            // 
            this.btclosegroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btclosegroup.BackColor = System.Drawing.Color.DodgerBlue;
            this.btclosegroup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btclosegroup.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btclosegroup.ForeColor = System.Drawing.Color.White;
            this.btclosegroup.Location = new System.Drawing.Point(1066, 11);
            this.btclosegroup.Name = "btclosegroup";
            this.btclosegroup.Size = new System.Drawing.Size(23, 22);
            this.btclosegroup.TabIndex = 198;
            this.btclosegroup.Text = "X";
            this.btclosegroup.UseVisualStyleBackColor = false;
            this.btclosegroup.Click += new System.EventHandler(this.btclosegroup_Click);
            // 
            // btweeklysumm
            // 
            this.btweeklysumm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btweeklysumm.BackColor = System.Drawing.Color.SeaGreen;
            this.btweeklysumm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btweeklysumm.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btweeklysumm.ForeColor = System.Drawing.Color.White;
            this.btweeklysumm.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btweeklysumm.Location = new System.Drawing.Point(570, 637);
            this.btweeklysumm.Name = "btweeklysumm";
            this.btweeklysumm.Size = new System.Drawing.Size(141, 30);
            this.btweeklysumm.TabIndex = 589;
            this.btweeklysumm.Text = "WEEKLY SUMMARY";
            this.btweeklysumm.UseVisualStyleBackColor = false;
            this.btweeklysumm.Click += new System.EventHandler(this.btweeklysumm_Click);
            // 
            // btmonsummary
            // 
            this.btmonsummary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btmonsummary.BackColor = System.Drawing.Color.DodgerBlue;
            this.btmonsummary.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btmonsummary.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btmonsummary.ForeColor = System.Drawing.Color.White;
            this.btmonsummary.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btmonsummary.Location = new System.Drawing.Point(717, 637);
            this.btmonsummary.Name = "btmonsummary";
            this.btmonsummary.Size = new System.Drawing.Size(141, 30);
            this.btmonsummary.TabIndex = 588;
            this.btmonsummary.Text = "MONTHLY SUMMARY";
            this.btmonsummary.UseVisualStyleBackColor = false;
            this.btmonsummary.Click += new System.EventHandler(this.btmonsummary_Click);
            // 
            // grsearch1
            // 
            this.grsearch1.Controls.Add(this.label6);
            this.grsearch1.Controls.Add(this.gvitemcategory);
            this.grsearch1.Controls.Add(this.txtitemcategory);
            this.grsearch1.Controls.Add(this.label5);
            this.grsearch1.Controls.Add(this.gvDivision1);
            this.grsearch1.Controls.Add(this.txtdivision1);
            this.grsearch1.Controls.Add(this.label1);
            this.grsearch1.Controls.Add(this.btsearch21);
            this.grsearch1.Controls.Add(this.txtcompany);
            this.grsearch1.Controls.Add(this.btsearchclose);
            this.grsearch1.Location = new System.Drawing.Point(541, 89);
            this.grsearch1.Name = "grsearch1";
            this.grsearch1.Size = new System.Drawing.Size(242, 494);
            this.grsearch1.TabIndex = 547;
            this.grsearch1.TabStop = false;
            this.grsearch1.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(52, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(147, 13);
            this.label6.TabIndex = 550;
            this.label6.Text = "SEARCH ITEM CATEGORY ";
            // 
            // gvitemcategory
            // 
            this.gvitemcategory.AllowUserToAddRows = false;
            this.gvitemcategory.AllowUserToDeleteRows = false;
            this.gvitemcategory.AllowUserToResizeRows = false;
            this.gvitemcategory.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gvitemcategory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvitemcategory.GridColor = System.Drawing.Color.MediumSeaGreen;
            this.gvitemcategory.Location = new System.Drawing.Point(6, 51);
            this.gvitemcategory.MultiSelect = false;
            this.gvitemcategory.Name = "gvitemcategory";
            this.gvitemcategory.RowHeadersVisible = false;
            this.gvitemcategory.RowHeadersWidth = 20;
            this.gvitemcategory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvitemcategory.Size = new System.Drawing.Size(230, 404);
            this.gvitemcategory.TabIndex = 549;
            // 
            // txtitemcategory
            // 
            this.txtitemcategory.BackColor = System.Drawing.Color.White;
            this.txtitemcategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtitemcategory.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtitemcategory.ForeColor = System.Drawing.Color.Black;
            this.txtitemcategory.Location = new System.Drawing.Point(6, 30);
            this.txtitemcategory.MaxLength = 50;
            this.txtitemcategory.Name = "txtitemcategory";
            this.txtitemcategory.Size = new System.Drawing.Size(230, 20);
            this.txtitemcategory.TabIndex = 548;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(996, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(106, 13);
            this.label5.TabIndex = 547;
            this.label5.Text = "SEARCH DIVISION";
            // 
            // gvDivision1
            // 
            this.gvDivision1.AllowUserToAddRows = false;
            this.gvDivision1.AllowUserToDeleteRows = false;
            this.gvDivision1.AllowUserToResizeRows = false;
            this.gvDivision1.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gvDivision1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvDivision1.GridColor = System.Drawing.Color.MediumSeaGreen;
            this.gvDivision1.Location = new System.Drawing.Point(938, 51);
            this.gvDivision1.MultiSelect = false;
            this.gvDivision1.Name = "gvDivision1";
            this.gvDivision1.RowHeadersVisible = false;
            this.gvDivision1.RowHeadersWidth = 20;
            this.gvDivision1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvDivision1.Size = new System.Drawing.Size(230, 402);
            this.gvDivision1.TabIndex = 546;
            // 
            // txtdivision1
            // 
            this.txtdivision1.BackColor = System.Drawing.Color.White;
            this.txtdivision1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtdivision1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtdivision1.ForeColor = System.Drawing.Color.Black;
            this.txtdivision1.Location = new System.Drawing.Point(938, 30);
            this.txtdivision1.MaxLength = 50;
            this.txtdivision1.Name = "txtdivision1";
            this.txtdivision1.Size = new System.Drawing.Size(230, 20);
            this.txtdivision1.TabIndex = 545;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(767, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(111, 13);
            this.label1.TabIndex = 541;
            this.label1.Text = "SEARCH COMPANY ";
            // 
            // btsearch21
            // 
            this.btsearch21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btsearch21.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btsearch21.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btsearch21.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btsearch21.ForeColor = System.Drawing.Color.White;
            this.btsearch21.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btsearch21.Location = new System.Drawing.Point(157, 457);
            this.btsearch21.Name = "btsearch21";
            this.btsearch21.Size = new System.Drawing.Size(80, 31);
            this.btsearch21.TabIndex = 528;
            this.btsearch21.Text = "Search";
            this.btsearch21.UseVisualStyleBackColor = false;
            this.btsearch21.Click += new System.EventHandler(this.btsearch21_Click);
            // 
            // txtcompany
            // 
            this.txtcompany.BackColor = System.Drawing.Color.White;
            this.txtcompany.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtcompany.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtcompany.ForeColor = System.Drawing.Color.Black;
            this.txtcompany.Location = new System.Drawing.Point(707, 29);
            this.txtcompany.MaxLength = 50;
            this.txtcompany.Name = "txtcompany";
            this.txtcompany.Size = new System.Drawing.Size(230, 20);
            this.txtcompany.TabIndex = 539;
            // 
            // btsearchclose
            // 
            this.btsearchclose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btsearchclose.BackColor = System.Drawing.Color.DodgerBlue;
            this.btsearchclose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btsearchclose.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btsearchclose.ForeColor = System.Drawing.Color.White;
            this.btsearchclose.Location = new System.Drawing.Point(213, 6);
            this.btsearchclose.Name = "btsearchclose";
            this.btsearchclose.Size = new System.Drawing.Size(23, 22);
            this.btsearchclose.TabIndex = 198;
            this.btsearchclose.Text = "X";
            this.btsearchclose.UseVisualStyleBackColor = false;
            this.btsearchclose.Click += new System.EventHandler(this.btsearchclose_Click_1);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.DarkSlateGray;
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button1.Location = new System.Drawing.Point(746, 34);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 31);
            this.button1.TabIndex = 546;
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
            this.btclear.Location = new System.Drawing.Point(832, 34);
            this.btclear.Name = "btclear";
            this.btclear.Size = new System.Drawing.Size(80, 31);
            this.btclear.TabIndex = 541;
            this.btclear.Text = "Clear Filter";
            this.btclear.UseVisualStyleBackColor = false;
            this.btclear.Click += new System.EventHandler(this.btclear_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(475, 44);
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
            this.txtfind1.Location = new System.Drawing.Point(541, 41);
            this.txtfind1.MaxLength = 50;
            this.txtfind1.Name = "txtfind1";
            this.txtfind1.Size = new System.Drawing.Size(199, 20);
            this.txtfind1.TabIndex = 536;
            this.txtfind1.TextChanged += new System.EventHandler(this.txtfind1_TextChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.gvsalessummary, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gvpurchasesummary, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(18, 72);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1073, 562);
            this.tableLayoutPanel1.TabIndex = 529;
            // 
            // gvsalessummary
            // 
            this.gvsalessummary.AllowUserToAddRows = false;
            this.gvsalessummary.AllowUserToDeleteRows = false;
            this.gvsalessummary.AllowUserToResizeRows = false;
            this.gvsalessummary.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gvsalessummary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvsalessummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvsalessummary.GridColor = System.Drawing.Color.MediumSeaGreen;
            this.gvsalessummary.Location = new System.Drawing.Point(3, 3);
            this.gvsalessummary.MultiSelect = false;
            this.gvsalessummary.Name = "gvsalessummary";
            this.gvsalessummary.ReadOnly = true;
            this.gvsalessummary.RowHeadersVisible = false;
            this.gvsalessummary.RowHeadersWidth = 20;
            this.gvsalessummary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvsalessummary.Size = new System.Drawing.Size(1067, 275);
            this.gvsalessummary.TabIndex = 524;
            this.gvsalessummary.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gvsalessummary_CellFormatting);
            this.gvsalessummary.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.gvsalessummary_DataBindingComplete);
            // 
            // gvpurchasesummary
            // 
            this.gvpurchasesummary.AllowUserToAddRows = false;
            this.gvpurchasesummary.AllowUserToDeleteRows = false;
            this.gvpurchasesummary.AllowUserToResizeRows = false;
            this.gvpurchasesummary.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gvpurchasesummary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvpurchasesummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvpurchasesummary.GridColor = System.Drawing.Color.MediumSeaGreen;
            this.gvpurchasesummary.Location = new System.Drawing.Point(3, 284);
            this.gvpurchasesummary.MultiSelect = false;
            this.gvpurchasesummary.Name = "gvpurchasesummary";
            this.gvpurchasesummary.ReadOnly = true;
            this.gvpurchasesummary.RowHeadersVisible = false;
            this.gvpurchasesummary.RowHeadersWidth = 20;
            this.gvpurchasesummary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvpurchasesummary.Size = new System.Drawing.Size(1067, 275);
            this.gvpurchasesummary.TabIndex = 526;
            this.gvpurchasesummary.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gvpurchasesummary_CellFormatting);
            this.gvpurchasesummary.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.gvpurchasesummary_DataBindingComplete);
            // 
            // btexport
            // 
            this.btexport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btexport.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btexport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btexport.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btexport.ForeColor = System.Drawing.Color.White;
            this.btexport.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btexport.Location = new System.Drawing.Point(864, 637);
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
            this.btserach.Location = new System.Drawing.Point(388, 34);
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
            this.label65.Text = "SALE && PURCHASE SUMMARY";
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
            this.btcancel.Location = new System.Drawing.Point(1011, 637);
            this.btcancel.Name = "btcancel";
            this.btcancel.Size = new System.Drawing.Size(80, 30);
            this.btcancel.TabIndex = 201;
            this.btcancel.Text = "CLOSE";
            this.btcancel.UseVisualStyleBackColor = false;
            this.btcancel.Click += new System.EventHandler(this.btcancel_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 180000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmBrSalePurSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(1307, 710);
            this.ControlBox = false;
            this.Controls.Add(this.grMain);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmBrSalePurSummary";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SALE & PURCHASE SUMARRY";
            this.Load += new System.EventHandler(this.frmBrSalePurSummary_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBrSalePurSummary_KeyDown);
            this.Resize += new System.EventHandler(this.frmBrSalePurSummary_Resize);
            this.grMain.ResumeLayout(false);
            this.grMain.PerformLayout();
            this.grsummary.ResumeLayout(false);
            this.grsummary.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvsalewkmonsummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvpurwkmonsummary)).EndInit();
            this.grsearch1.ResumeLayout(false);
            this.grsearch1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvitemcategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDivision1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvsalessummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvpurchasesummary)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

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
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.DataGridView gvsalessummary;
        private System.Windows.Forms.DataGridView gvpurchasesummary;
        private System.Windows.Forms.Button btclear;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox grsearch1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridView gvitemcategory;
        private System.Windows.Forms.TextBox txtitemcategory;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridView gvDivision1;
        private System.Windows.Forms.TextBox txtdivision1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btsearch21;
        private System.Windows.Forms.TextBox txtcompany;
        private System.Windows.Forms.Button btsearchclose;
        private System.Windows.Forms.GroupBox grsummary;
        private System.Windows.Forms.Button btclosegroup;
        private System.Windows.Forms.Button btmonsummary;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.DataGridView gvsalewkmonsummary;
        private System.Windows.Forms.DataGridView gvpurwkmonsummary;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label lblhead;
        private System.Windows.Forms.Button btweeklysumm;
    }
}
