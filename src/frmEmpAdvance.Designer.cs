namespace QUADANIA
{
    partial class frmEmpAdvance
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEmpAdvance));
            this.grMain = new System.Windows.Forms.GroupBox();
            this.txtinsamt = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.grsearch = new System.Windows.Forms.GroupBox();
            this.gvemployee = new System.Windows.Forms.DataGridView();
            this.label12 = new System.Windows.Forms.Label();
            this.txtemployee = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.gvDivision1 = new System.Windows.Forms.DataGridView();
            this.txtdivision1 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.gvcompanyList = new System.Windows.Forms.DataGridView();
            this.btsearch21 = new System.Windows.Forms.Button();
            this.txtcompany = new System.Windows.Forms.TextBox();
            this.btsearchclose = new System.Windows.Forms.Button();
            this.btclear = new System.Windows.Forms.Button();
            this.btnsetfilter = new System.Windows.Forms.Button();
            this.txtvch = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.btexport = new System.Windows.Forms.Button();
            this.btserach = new System.Windows.Forms.Button();
            this.dtto = new System.Windows.Forms.DateTimePicker();
            this.dtfrom = new System.Windows.Forms.DateTimePicker();
            this.lbldtto = new System.Windows.Forms.Label();
            this.lbldtfr = new System.Windows.Forms.Label();
            this.cmbempcode = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbempname = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtamt = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtadvance = new System.Windows.Forms.DateTimePicker();
            this.pnlsubcategory = new System.Windows.Forms.Panel();
            this.gvExpense = new System.Windows.Forms.DataGridView();
            this.btremarksave = new System.Windows.Forms.Button();
            this.btremarkedit = new System.Windows.Forms.Button();
            this.txtremark = new System.Windows.Forms.TextBox();
            this.grMain.SuspendLayout();
            this.grsearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvemployee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDivision1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvcompanyList)).BeginInit();
            this.pnlsubcategory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvExpense)).BeginInit();
            this.SuspendLayout();
            // 
            // grMain
            // 
            this.grMain.Controls.Add(this.txtinsamt);
            this.grMain.Controls.Add(this.label10);
            this.grMain.Controls.Add(this.grsearch);
            this.grMain.Controls.Add(this.btclear);
            this.grMain.Controls.Add(this.btnsetfilter);
            this.grMain.Controls.Add(this.txtvch);
            this.grMain.Controls.Add(this.label8);
            this.grMain.Controls.Add(this.btexport);
            this.grMain.Controls.Add(this.btserach);
            this.grMain.Controls.Add(this.dtto);
            this.grMain.Controls.Add(this.dtfrom);
            this.grMain.Controls.Add(this.lbldtto);
            this.grMain.Controls.Add(this.lbldtfr);
            this.grMain.Controls.Add(this.cmbempcode);
            this.grMain.Controls.Add(this.label3);
            this.grMain.Controls.Add(this.cmbempname);
            this.grMain.Controls.Add(this.label6);
            this.grMain.Controls.Add(this.txtamt);
            this.grMain.Controls.Add(this.label5);
            this.grMain.Controls.Add(this.label1);
            this.grMain.Controls.Add(this.label2);
            this.grMain.Controls.Add(this.dtadvance);
            this.grMain.Controls.Add(this.pnlsubcategory);
            this.grMain.Controls.Add(this.btremarksave);
            this.grMain.Controls.Add(this.btremarkedit);
            this.grMain.Controls.Add(this.txtremark);
            this.grMain.Font = new System.Drawing.Font("Tahoma", 8F);
            this.grMain.Location = new System.Drawing.Point(10, 12);
            this.grMain.Name = "grMain";
            this.grMain.Size = new System.Drawing.Size(766, 605);
            this.grMain.TabIndex = 7;
            this.grMain.TabStop = false;
            this.grMain.Enter += new System.EventHandler(this.grMain_Enter);
            // 
            // txtinsamt
            // 
            this.txtinsamt.BackColor = System.Drawing.Color.White;
            this.txtinsamt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtinsamt.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtinsamt.ForeColor = System.Drawing.Color.Black;
            this.txtinsamt.Location = new System.Drawing.Point(406, 72);
            this.txtinsamt.MaxLength = 6;
            this.txtinsamt.Name = "txtinsamt";
            this.txtinsamt.Size = new System.Drawing.Size(114, 20);
            this.txtinsamt.TabIndex = 8;
            this.txtinsamt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtinsamt_KeyDown);
            this.txtinsamt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtinsamt_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(260, 74);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(140, 13);
            this.label10.TabIndex = 564;
            this.label10.Text = "INSTALLMENT AMOUNT :";
            // 
            // grsearch
            // 
            this.grsearch.Controls.Add(this.gvemployee);
            this.grsearch.Controls.Add(this.label12);
            this.grsearch.Controls.Add(this.txtemployee);
            this.grsearch.Controls.Add(this.label9);
            this.grsearch.Controls.Add(this.gvDivision1);
            this.grsearch.Controls.Add(this.txtdivision1);
            this.grsearch.Controls.Add(this.label11);
            this.grsearch.Controls.Add(this.gvcompanyList);
            this.grsearch.Controls.Add(this.btsearch21);
            this.grsearch.Controls.Add(this.txtcompany);
            this.grsearch.Controls.Add(this.btsearchclose);
            this.grsearch.Location = new System.Drawing.Point(211, 145);
            this.grsearch.Name = "grsearch";
            this.grsearch.Size = new System.Drawing.Size(261, 464);
            this.grsearch.TabIndex = 561;
            this.grsearch.TabStop = false;
            this.grsearch.Visible = false;
            // 
            // gvemployee
            // 
            this.gvemployee.AllowUserToAddRows = false;
            this.gvemployee.AllowUserToDeleteRows = false;
            this.gvemployee.AllowUserToResizeRows = false;
            this.gvemployee.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gvemployee.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvemployee.GridColor = System.Drawing.Color.MediumSeaGreen;
            this.gvemployee.Location = new System.Drawing.Point(6, 50);
            this.gvemployee.MultiSelect = false;
            this.gvemployee.Name = "gvemployee";
            this.gvemployee.RowHeadersVisible = false;
            this.gvemployee.RowHeadersWidth = 20;
            this.gvemployee.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvemployee.Size = new System.Drawing.Size(250, 375);
            this.gvemployee.TabIndex = 551;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(81, 13);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(113, 13);
            this.label12.TabIndex = 550;
            this.label12.Text = "SEARCH EMPLOYEE ";
            // 
            // txtemployee
            // 
            this.txtemployee.BackColor = System.Drawing.Color.White;
            this.txtemployee.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtemployee.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtemployee.ForeColor = System.Drawing.Color.Black;
            this.txtemployee.Location = new System.Drawing.Point(6, 29);
            this.txtemployee.MaxLength = 50;
            this.txtemployee.Name = "txtemployee";
            this.txtemployee.Size = new System.Drawing.Size(250, 20);
            this.txtemployee.TabIndex = 548;
            this.txtemployee.TextChanged += new System.EventHandler(this.txtemployee_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(996, 15);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(106, 13);
            this.label9.TabIndex = 547;
            this.label9.Text = "SEARCH DIVISION";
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
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(767, 13);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(111, 13);
            this.label11.TabIndex = 541;
            this.label11.Text = "SEARCH COMPANY ";
            // 
            // gvcompanyList
            // 
            this.gvcompanyList.AllowUserToAddRows = false;
            this.gvcompanyList.AllowUserToDeleteRows = false;
            this.gvcompanyList.AllowUserToResizeRows = false;
            this.gvcompanyList.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gvcompanyList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvcompanyList.GridColor = System.Drawing.Color.MediumSeaGreen;
            this.gvcompanyList.Location = new System.Drawing.Point(707, 50);
            this.gvcompanyList.MultiSelect = false;
            this.gvcompanyList.Name = "gvcompanyList";
            this.gvcompanyList.RowHeadersVisible = false;
            this.gvcompanyList.RowHeadersWidth = 20;
            this.gvcompanyList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvcompanyList.Size = new System.Drawing.Size(230, 402);
            this.gvcompanyList.TabIndex = 540;
            // 
            // btsearch21
            // 
            this.btsearch21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btsearch21.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btsearch21.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btsearch21.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btsearch21.ForeColor = System.Drawing.Color.White;
            this.btsearch21.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btsearch21.Location = new System.Drawing.Point(176, 427);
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
            this.btsearchclose.Location = new System.Drawing.Point(233, 6);
            this.btsearchclose.Name = "btsearchclose";
            this.btsearchclose.Size = new System.Drawing.Size(23, 22);
            this.btsearchclose.TabIndex = 198;
            this.btsearchclose.Text = "X";
            this.btsearchclose.UseVisualStyleBackColor = false;
            this.btsearchclose.Click += new System.EventHandler(this.btsearchclose_Click);
            // 
            // btclear
            // 
            this.btclear.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btclear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btclear.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btclear.ForeColor = System.Drawing.Color.White;
            this.btclear.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btclear.Location = new System.Drawing.Point(656, 123);
            this.btclear.Name = "btclear";
            this.btclear.Size = new System.Drawing.Size(70, 30);
            this.btclear.TabIndex = 562;
            this.btclear.Text = "CLEAR";
            this.btclear.UseVisualStyleBackColor = false;
            this.btclear.Click += new System.EventHandler(this.btclear_Click);
            // 
            // btnsetfilter
            // 
            this.btnsetfilter.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btnsetfilter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnsetfilter.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnsetfilter.ForeColor = System.Drawing.Color.White;
            this.btnsetfilter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnsetfilter.Location = new System.Drawing.Point(566, 123);
            this.btnsetfilter.Name = "btnsetfilter";
            this.btnsetfilter.Size = new System.Drawing.Size(84, 30);
            this.btnsetfilter.TabIndex = 560;
            this.btnsetfilter.Text = "SET FILTER";
            this.btnsetfilter.UseVisualStyleBackColor = false;
            this.btnsetfilter.Click += new System.EventHandler(this.btnsetfilter_Click);
            // 
            // txtvch
            // 
            this.txtvch.BackColor = System.Drawing.Color.White;
            this.txtvch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtvch.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtvch.ForeColor = System.Drawing.Color.Black;
            this.txtvch.Location = new System.Drawing.Point(406, 19);
            this.txtvch.MaxLength = 20;
            this.txtvch.Name = "txtvch";
            this.txtvch.ReadOnly = true;
            this.txtvch.Size = new System.Drawing.Size(81, 20);
            this.txtvch.TabIndex = 2;
            this.txtvch.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(262, 21);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(83, 13);
            this.label8.TabIndex = 559;
            this.label8.Text = "VOUCHER NO :";
            // 
            // btexport
            // 
            this.btexport.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btexport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btexport.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btexport.ForeColor = System.Drawing.Color.White;
            this.btexport.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btexport.Location = new System.Drawing.Point(478, 124);
            this.btexport.Name = "btexport";
            this.btexport.Size = new System.Drawing.Size(80, 30);
            this.btexport.TabIndex = 12;
            this.btexport.Text = "EXPORT";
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
            this.btserach.Location = new System.Drawing.Point(392, 124);
            this.btserach.Name = "btserach";
            this.btserach.Size = new System.Drawing.Size(80, 31);
            this.btserach.TabIndex = 11;
            this.btserach.Text = "SEARCH";
            this.btserach.UseVisualStyleBackColor = false;
            this.btserach.Click += new System.EventHandler(this.btserach_Click);
            // 
            // dtto
            // 
            this.dtto.Location = new System.Drawing.Point(272, 126);
            this.dtto.Name = "dtto";
            this.dtto.Size = new System.Drawing.Size(114, 20);
            this.dtto.TabIndex = 12;
            // 
            // dtfrom
            // 
            this.dtfrom.Location = new System.Drawing.Point(91, 126);
            this.dtfrom.Name = "dtfrom";
            this.dtfrom.Size = new System.Drawing.Size(114, 20);
            this.dtfrom.TabIndex = 11;
            this.dtfrom.Value = new System.DateTime(2021, 5, 12, 0, 0, 0, 0);
            // 
            // lbldtto
            // 
            this.lbldtto.AutoSize = true;
            this.lbldtto.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbldtto.ForeColor = System.Drawing.Color.Transparent;
            this.lbldtto.Location = new System.Drawing.Point(212, 129);
            this.lbldtto.Name = "lbldtto";
            this.lbldtto.Size = new System.Drawing.Size(63, 13);
            this.lbldtto.TabIndex = 557;
            this.lbldtto.Text = "DATE TO : ";
            // 
            // lbldtfr
            // 
            this.lbldtfr.AutoSize = true;
            this.lbldtfr.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbldtfr.ForeColor = System.Drawing.Color.Transparent;
            this.lbldtfr.Location = new System.Drawing.Point(10, 129);
            this.lbldtfr.Name = "lbldtfr";
            this.lbldtfr.Size = new System.Drawing.Size(80, 13);
            this.lbldtfr.TabIndex = 556;
            this.lbldtfr.Text = "DATE FROM  :";
            // 
            // cmbempcode
            // 
            this.cmbempcode.FormattingEnabled = true;
            this.cmbempcode.Location = new System.Drawing.Point(137, 45);
            this.cmbempcode.Name = "cmbempcode";
            this.cmbempcode.Size = new System.Drawing.Size(114, 21);
            this.cmbempcode.TabIndex = 3;
            this.cmbempcode.SelectedIndexChanged += new System.EventHandler(this.cmbempcode_SelectedIndexChanged);
            this.cmbempcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbempcode_KeyDown);
            this.cmbempcode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmbempcode_MouseDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(10, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 13);
            this.label3.TabIndex = 550;
            this.label3.Text = "EMP CODE : ";
            // 
            // cmbempname
            // 
            this.cmbempname.FormattingEnabled = true;
            this.cmbempname.Location = new System.Drawing.Point(406, 45);
            this.cmbempname.Name = "cmbempname";
            this.cmbempname.Size = new System.Drawing.Size(200, 21);
            this.cmbempname.TabIndex = 4;
            this.cmbempname.SelectedIndexChanged += new System.EventHandler(this.cmbempname_SelectedIndexChanged);
            this.cmbempname.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbempname_KeyDown);
            this.cmbempname.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmbempname_MouseDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(262, 47);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(103, 13);
            this.label6.TabIndex = 548;
            this.label6.Text = "EMPLOYEE NAME :";
            // 
            // txtamt
            // 
            this.txtamt.BackColor = System.Drawing.Color.White;
            this.txtamt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtamt.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtamt.ForeColor = System.Drawing.Color.Black;
            this.txtamt.Location = new System.Drawing.Point(137, 72);
            this.txtamt.MaxLength = 6;
            this.txtamt.Name = "txtamt";
            this.txtamt.Size = new System.Drawing.Size(114, 20);
            this.txtamt.TabIndex = 7;
            this.txtamt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtamt_KeyDown);
            this.txtamt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtamt_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(10, 74);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(115, 13);
            this.label5.TabIndex = 546;
            this.label5.Text = "ADVANCE AMOUNT :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(10, 100);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 544;
            this.label1.Text = "REMARK : ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(10, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 543;
            this.label2.Text = "DATE : ";
            // 
            // dtadvance
            // 
            this.dtadvance.Location = new System.Drawing.Point(137, 19);
            this.dtadvance.Name = "dtadvance";
            this.dtadvance.Size = new System.Drawing.Size(114, 20);
            this.dtadvance.TabIndex = 1;
            this.dtadvance.Value = new System.DateTime(2021, 5, 12, 0, 0, 0, 0);
            this.dtadvance.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtadvance_KeyDown);
            // 
            // pnlsubcategory
            // 
            this.pnlsubcategory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlsubcategory.Controls.Add(this.gvExpense);
            this.pnlsubcategory.Location = new System.Drawing.Point(6, 166);
            this.pnlsubcategory.Name = "pnlsubcategory";
            this.pnlsubcategory.Size = new System.Drawing.Size(754, 433);
            this.pnlsubcategory.TabIndex = 541;
            // 
            // gvExpense
            // 
            this.gvExpense.AllowUserToAddRows = false;
            this.gvExpense.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gvExpense.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvExpense.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvExpense.GridColor = System.Drawing.Color.MediumSeaGreen;
            this.gvExpense.Location = new System.Drawing.Point(0, 0);
            this.gvExpense.Name = "gvExpense";
            this.gvExpense.ReadOnly = true;
            this.gvExpense.RowHeadersVisible = false;
            this.gvExpense.RowHeadersWidth = 20;
            this.gvExpense.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvExpense.Size = new System.Drawing.Size(754, 433);

            this.gvExpense.TabIndex = 7;
            this.gvExpense.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvExpense_CellClick);
            this.gvExpense.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvExpense_CellDoubleClick);
            this.gvExpense.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.gvExpense_UserDeletedRow);
            this.gvExpense.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvExpense_KeyDown);
            this.gvExpense.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gvExpense_KeyUp);
            this.gvExpense.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.gvExpense_UserDeletingRow);
            // 
            // btremarksave
            // 
            this.btremarksave.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btremarksave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btremarksave.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btremarksave.ForeColor = System.Drawing.Color.White;
            this.btremarksave.Location = new System.Drawing.Point(672, 16);
            this.btremarksave.Name = "btremarksave";
            this.btremarksave.Size = new System.Drawing.Size(70, 30);
            this.btremarksave.TabIndex = 10;
            this.btremarksave.Text = "SAVE";
            this.btremarksave.UseVisualStyleBackColor = false;
            this.btremarksave.Click += new System.EventHandler(this.btremarksave_Click);
            // 
            // btremarkedit
            // 
            this.btremarkedit.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btremarkedit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btremarkedit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btremarkedit.ForeColor = System.Drawing.Color.White;
            this.btremarkedit.Location = new System.Drawing.Point(672, 16);
            this.btremarkedit.Name = "btremarkedit";
            this.btremarkedit.Size = new System.Drawing.Size(70, 30);
            this.btremarkedit.TabIndex = 11;
            this.btremarkedit.Text = "UPDATE";
            this.btremarkedit.UseVisualStyleBackColor = false;
            this.btremarkedit.Visible = false;
            this.btremarkedit.Click += new System.EventHandler(this.btremarkedit_Click);
            // 
            // txtremark
            // 
            this.txtremark.BackColor = System.Drawing.Color.White;
            this.txtremark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtremark.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtremark.ForeColor = System.Drawing.Color.Black;

            this.txtremark.Location = new System.Drawing.Point(137, 98);
            this.txtremark.MaxLength = 50;
            this.txtremark.Name = "txtremark";
            this.txtremark.Size = new System.Drawing.Size(605, 20);
            this.txtremark.TabIndex = 9;
            this.txtremark.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtremark_KeyDown);
           
            // 
            // frmEmpAdvance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.ClientSize = new System.Drawing.Size(788, 629);
            this.Controls.Add(this.grMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmEmpAdvance";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "EMPLOYEE ADVANCE";
            this.Load += new System.EventHandler(this.frmEmpAdvance_Load);
            this.grMain.ResumeLayout(false);
            this.grMain.PerformLayout();
            this.grsearch.ResumeLayout(false);
            this.grsearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvemployee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDivision1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvcompanyList)).EndInit();
            this.pnlsubcategory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvExpense)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grMain;
        private System.Windows.Forms.TextBox txtamt;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtadvance;
        private System.Windows.Forms.Panel pnlsubcategory;
        private System.Windows.Forms.DataGridView gvExpense;
        private System.Windows.Forms.Button btremarksave;
        private System.Windows.Forms.Button btremarkedit;
        private System.Windows.Forms.TextBox txtremark;
        private System.Windows.Forms.ComboBox cmbempcode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbempname;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btserach;
        private System.Windows.Forms.DateTimePicker dtto;
        private System.Windows.Forms.DateTimePicker dtfrom;
        private System.Windows.Forms.Label lbldtto;
        private System.Windows.Forms.Label lbldtfr;
        private System.Windows.Forms.Button btexport;
        private System.Windows.Forms.TextBox txtvch;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnsetfilter;
        private System.Windows.Forms.GroupBox grsearch;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DataGridView gvDivision1;
        private System.Windows.Forms.TextBox txtdivision1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DataGridView gvcompanyList;
        private System.Windows.Forms.Button btsearch21;
        private System.Windows.Forms.TextBox txtcompany;
        private System.Windows.Forms.Button btsearchclose;
        private System.Windows.Forms.Button btclear;

        private string condition = "";
        private string condition2 = "";
        bool ibMouseClicked = false;
        bool ibMouseClicked1 = false;
        bool ibMouseClicked2 = false;

        bool ibMouseClicked4 = false;
        System.Windows.Forms.CheckBox empheaderCheckBox = new System.Windows.Forms.CheckBox();
        System.Windows.Forms.Label label12;
        System.Windows.Forms.TextBox txtemployee;
        System.Data.DataTable dtemp = new System.Data.DataTable();
        System.Data.DataTable dtemp2 = new System.Data.DataTable();

        private System.Windows.Forms.TextBox txtinsamt;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DataGridView gvemployee;
    }
}
