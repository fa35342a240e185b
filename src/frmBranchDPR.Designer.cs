namespace QUADANIA
{
    partial class frmBranchDPR
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        private System.Windows.Forms.Button btRefresh;
        private System.Windows.Forms.Button btsave;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBranchDPR));
            this.grMain = new System.Windows.Forms.GroupBox();
            this.btsave = new System.Windows.Forms.Button();
            this.btRefresh = new System.Windows.Forms.Button();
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
            this.grMain.Controls.Add(this.btsave);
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
            // btsave
            // 
            this.btsave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btsave.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btsave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btsave.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btsave.ForeColor = System.Drawing.Color.White;
            this.btsave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btsave.Location = new System.Drawing.Point(772, 637);
            this.btsave.Name = "btsave";
            this.btsave.Size = new System.Drawing.Size(86, 30);
            this.btsave.TabIndex = 545;
            this.btsave.Text = "SAVE";
            this.btsave.UseVisualStyleBackColor = false;
            this.btsave.Click += new System.EventHandler(this.btsave_Click);
            // 
            // btRefresh
            // 
            this.btRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btRefresh.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btRefresh.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btRefresh.ForeColor = System.Drawing.Color.White;
            this.btRefresh.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btRefresh.Location = new System.Drawing.Point(18, 636);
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
            this.label2.Location = new System.Drawing.Point(474, 45);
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
            this.txtfind1.Location = new System.Drawing.Point(540, 42);
            this.txtfind1.MaxLength = 50;
            this.txtfind1.Name = "txtfind1";
            this.txtfind1.Size = new System.Drawing.Size(151, 20);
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
            this.tableLayoutPanel1.Location = new System.Drawing.Point(18, 72);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 562F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 562F));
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
            this.gvsalessummary.RowHeadersVisible = false;
            this.gvsalessummary.RowHeadersWidth = 20;
            this.gvsalessummary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvsalessummary.Size = new System.Drawing.Size(1067, 556);
            this.gvsalessummary.TabIndex = 524;
            this.gvsalessummary.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvsalessummary_CellDoubleClick);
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
            this.label65.Text = "DPR";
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
            this.timer1.Interval = 180000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmBranchDPR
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
            this.Name = "frmBranchDPR";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DPR";
            this.Load += new System.EventHandler(this.frmDPR_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBranchDPR_KeyDown);
            this.Resize += new System.EventHandler(this.frmBranchDPR_Resize);
            this.grMain.ResumeLayout(false);
            this.grMain.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvsalessummary)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
