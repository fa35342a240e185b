namespace QUADANIA
{
    partial class frmBrItemAudit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBrItemAudit));
            this.grMain = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtcount = new System.Windows.Forms.TextBox();
            this.grsearch1 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.gvlocation = new System.Windows.Forms.DataGridView();
            this.txtlocation = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.gvitemcategory = new System.Windows.Forms.DataGridView();
            this.txtitemcategory = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.gvDivision1 = new System.Windows.Forms.DataGridView();
            this.txtdivision1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btsearch21 = new System.Windows.Forms.Button();
            this.btsearchclose = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtauditno = new System.Windows.Forms.TextBox();
            this.txtauditdt = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.btsave = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btclear = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtfind1 = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gvsalessummary = new System.Windows.Forms.DataGridView();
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
            this.grsearch1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvlocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvitemcategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDivision1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvsalessummary)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grMain
            // 
            this.grMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grMain.Controls.Add(this.label4);
            this.grMain.Controls.Add(this.txtcount);
            this.grMain.Controls.Add(this.grsearch1);
            this.grMain.Controls.Add(this.label3);
            this.grMain.Controls.Add(this.txtauditno);
            this.grMain.Controls.Add(this.txtauditdt);
            this.grMain.Controls.Add(this.label7);
            this.grMain.Controls.Add(this.btsave);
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
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(13, 643);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 13);
            this.label4.TabIndex = 721;
            this.label4.Text = "ITEM CNT : ";
            // 
            // txtcount
            // 
            this.txtcount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtcount.BackColor = System.Drawing.Color.White;
            this.txtcount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtcount.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtcount.ForeColor = System.Drawing.Color.Black;
            this.txtcount.Location = new System.Drawing.Point(87, 640);
            this.txtcount.MaxLength = 50;
            this.txtcount.Name = "txtcount";
            this.txtcount.ReadOnly = true;
            this.txtcount.Size = new System.Drawing.Size(90, 20);
            this.txtcount.TabIndex = 720;
            this.txtcount.TextChanged += new System.EventHandler(this.txtcount_TextChanged);
            // 
            // grsearch1
            // 
            this.grsearch1.Controls.Add(this.label8);
            this.grsearch1.Controls.Add(this.gvlocation);
            this.grsearch1.Controls.Add(this.txtlocation);
            this.grsearch1.Controls.Add(this.label6);
            this.grsearch1.Controls.Add(this.gvitemcategory);
            this.grsearch1.Controls.Add(this.txtitemcategory);
            this.grsearch1.Controls.Add(this.label5);
            this.grsearch1.Controls.Add(this.gvDivision1);
            this.grsearch1.Controls.Add(this.txtdivision1);
            this.grsearch1.Controls.Add(this.label1);
            this.grsearch1.Controls.Add(this.btsearch21);
            this.grsearch1.Controls.Add(this.btsearchclose);
            this.grsearch1.Location = new System.Drawing.Point(302, 95);
            this.grsearch1.Name = "grsearch1";
            this.grsearch1.Size = new System.Drawing.Size(482, 494);
            this.grsearch1.TabIndex = 547;
            this.grsearch1.TabStop = false;
            this.grsearch1.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(241, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(110, 13);
            this.label8.TabIndex = 554;
            this.label8.Text = "SEARCH LOCATION";
            // 
            // gvlocation
            // 
            this.gvlocation.AllowUserToAddRows = false;
            this.gvlocation.AllowUserToDeleteRows = false;
            this.gvlocation.AllowUserToResizeRows = false;
            this.gvlocation.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gvlocation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvlocation.GridColor = System.Drawing.Color.MediumSeaGreen;
            this.gvlocation.Location = new System.Drawing.Point(244, 52);
            this.gvlocation.MultiSelect = false;
            this.gvlocation.Name = "gvlocation";
            this.gvlocation.RowHeadersVisible = false;
            this.gvlocation.RowHeadersWidth = 20;
            this.gvlocation.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvlocation.Size = new System.Drawing.Size(230, 404);
            this.gvlocation.TabIndex = 553;
            // 
            // txtlocation
            // 
            this.txtlocation.BackColor = System.Drawing.Color.White;
            this.txtlocation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtlocation.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtlocation.ForeColor = System.Drawing.Color.Black;
            this.txtlocation.Location = new System.Drawing.Point(244, 31);
            this.txtlocation.MaxLength = 50;
            this.txtlocation.Name = "txtlocation";
            this.txtlocation.Size = new System.Drawing.Size(230, 20);
            this.txtlocation.TabIndex = 552;
            this.txtlocation.TextChanged += new System.EventHandler(this.txtlocation_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(3, 15);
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
            this.txtitemcategory.TextChanged += new System.EventHandler(this.txtitemcategory_TextChanged);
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
            this.btsearch21.Location = new System.Drawing.Point(397, 457);
            this.btsearch21.Name = "btsearch21";
            this.btsearch21.Size = new System.Drawing.Size(80, 31);
            this.btsearch21.TabIndex = 528;
            this.btsearch21.Text = "Search";
            this.btsearch21.UseVisualStyleBackColor = false;
            this.btsearch21.Click += new System.EventHandler(this.btsearch21_Click);
            // 
            // btsearchclose
            // 
            this.btsearchclose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btsearchclose.BackColor = System.Drawing.Color.DodgerBlue;
            this.btsearchclose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btsearchclose.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btsearchclose.ForeColor = System.Drawing.Color.White;
            this.btsearchclose.Location = new System.Drawing.Point(453, 6);
            this.btsearchclose.Name = "btsearchclose";
            this.btsearchclose.Size = new System.Drawing.Size(23, 22);
            this.btsearchclose.TabIndex = 198;
            this.btsearchclose.Text = "X";
            this.btsearchclose.UseVisualStyleBackColor = false;
            this.btsearchclose.Click += new System.EventHandler(this.btsearchclose_Click_1);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(211, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 719;
            this.label3.Text = "AUDIT NO : ";
            // 
            // txtauditno
            // 
            this.txtauditno.BackColor = System.Drawing.Color.White;
            this.txtauditno.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtauditno.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtauditno.ForeColor = System.Drawing.Color.Black;
            this.txtauditno.Location = new System.Drawing.Point(287, 66);
            this.txtauditno.MaxLength = 10;
            this.txtauditno.Name = "txtauditno";
            this.txtauditno.Size = new System.Drawing.Size(95, 20);
            this.txtauditno.TabIndex = 718;
            this.txtauditno.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtauditno_KeyDown);
            // 
            // txtauditdt
            // 
            this.txtauditdt.Location = new System.Drawing.Point(87, 66);
            this.txtauditdt.Name = "txtauditdt";
            this.txtauditdt.Size = new System.Drawing.Size(114, 20);
            this.txtauditdt.TabIndex = 717;
            this.txtauditdt.Value = new System.DateTime(2021, 5, 12, 0, 0, 0, 0);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(6, 68);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(84, 13);
            this.label7.TabIndex = 716;
            this.label7.Text = "AUDIT DATE  :";
            // 
            // btsave
            // 
            this.btsave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btsave.BackColor = System.Drawing.Color.RoyalBlue;
            this.btsave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btsave.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btsave.ForeColor = System.Drawing.Color.White;
            this.btsave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btsave.Location = new System.Drawing.Point(783, 637);
            this.btsave.Name = "btsave";
            this.btsave.Size = new System.Drawing.Size(80, 30);
            this.btsave.TabIndex = 715;
            this.btsave.Text = "SAVE";
            this.btsave.UseVisualStyleBackColor = false;
            this.btsave.Click += new System.EventHandler(this.btsave_Click);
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
            this.tableLayoutPanel1.Location = new System.Drawing.Point(9, 95);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 539F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1092, 539);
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
            this.gvsalessummary.RowHeadersVisible = false;
            this.gvsalessummary.RowHeadersWidth = 20;
            this.gvsalessummary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvsalessummary.Size = new System.Drawing.Size(1086, 533);
            this.gvsalessummary.TabIndex = 524;
            this.gvsalessummary.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.gvsalessummary_CellBeginEdit);
            this.gvsalessummary.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvsalessummary_CellEndEdit);
            this.gvsalessummary.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvsalessummary_CellEnter);
            this.gvsalessummary.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gvsalessummary_CellFormatting);
            this.gvsalessummary.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvsalessummary_CellValueChanged);
            this.gvsalessummary.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.gvsalessummary_DataBindingComplete);
            this.gvsalessummary.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gvsalessummary_MouseClick);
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
            this.label65.Text = "BRANCH ITEM AUDIT";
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
            // frmBrItemAudit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(1307, 710);
            this.ControlBox = false;
            this.Controls.Add(this.grMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmBrItemAudit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BRANCH ITEM AUDIT";
            this.Load += new System.EventHandler(this.frmBrItemAudit_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBrItemAudit_KeyDown);
            this.Resize += new System.EventHandler(this.frmBrItemAudit_Resize);
            this.grMain.ResumeLayout(false);
            this.grMain.PerformLayout();
            this.grsearch1.ResumeLayout(false);
            this.grsearch1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvlocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvitemcategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDivision1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvsalessummary)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grMain;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Button btcancel;
        private System.Windows.Forms.Button btexport;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.DataGridView gvsalessummary;
        private System.Windows.Forms.GroupBox grsearch1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridView gvitemcategory;
        private System.Windows.Forms.TextBox txtitemcategory;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridView gvDivision1;
        private System.Windows.Forms.TextBox txtdivision1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btsearch21;
        private System.Windows.Forms.Button btsearchclose;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btclear;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtfind1;
        private System.Windows.Forms.Button btserach;
        private System.Windows.Forms.DateTimePicker dtto;
        private System.Windows.Forms.DateTimePicker dtfrom;
        private System.Windows.Forms.Label lbldtto;
        private System.Windows.Forms.Label lbldtfr;
        private System.Windows.Forms.Button btsave;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtauditno;
        private System.Windows.Forms.DateTimePicker txtauditdt;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtcount;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DataGridView gvlocation;
        private System.Windows.Forms.TextBox txtlocation;
    }
}
