namespace QUADANIA
{
    partial class frmBranchPORegisterDetail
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBranchPORegisterDetail));
            this.grMain = new System.Windows.Forms.GroupBox();
            this.btupdatepo = new System.Windows.Forms.Button();
            this.btexport = new System.Windows.Forms.Button();
            this.gvCustSummary = new System.Windows.Forms.DataGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label65 = new System.Windows.Forms.Label();
            this.btcancel = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.txtfind1 = new System.Windows.Forms.TextBox();
            this.grMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvCustSummary)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grMain
            // 
            this.grMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grMain.Controls.Add(this.label2);
            this.grMain.Controls.Add(this.txtfind1);
            this.grMain.Controls.Add(this.btupdatepo);
            this.grMain.Controls.Add(this.btexport);
            this.grMain.Controls.Add(this.gvCustSummary);
            this.grMain.Controls.Add(this.panel2);
            this.grMain.Controls.Add(this.btcancel);
            this.grMain.Font = new System.Drawing.Font("Tahoma", 8F);
            this.grMain.Location = new System.Drawing.Point(12, 12);
            this.grMain.Name = "grMain";
            this.grMain.Size = new System.Drawing.Size(1036, 556);
            this.grMain.TabIndex = 6;
            this.grMain.TabStop = false;
            // 
            // btupdatepo
            // 
            this.btupdatepo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btupdatepo.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btupdatepo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btupdatepo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btupdatepo.ForeColor = System.Drawing.Color.White;
            this.btupdatepo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btupdatepo.Location = new System.Drawing.Point(706, 520);
            this.btupdatepo.Name = "btupdatepo";
            this.btupdatepo.Size = new System.Drawing.Size(90, 30);
            this.btupdatepo.TabIndex = 529;
            this.btupdatepo.Text = "UPDATE PO";
            this.btupdatepo.UseVisualStyleBackColor = false;
            this.btupdatepo.Click += new System.EventHandler(this.btupdatepo_Click);
            // 
            // btexport
            // 
            this.btexport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btexport.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btexport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btexport.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btexport.ForeColor = System.Drawing.Color.White;
            this.btexport.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btexport.Location = new System.Drawing.Point(802, 520);
            this.btexport.Name = "btexport";
            this.btexport.Size = new System.Drawing.Size(141, 30);
            this.btexport.TabIndex = 528;
            this.btexport.Text = "EXPORT IN EXCEL";
            this.btexport.UseVisualStyleBackColor = false;
            this.btexport.Click += new System.EventHandler(this.btexport_Click);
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
            this.gvCustSummary.Location = new System.Drawing.Point(9, 64);
            this.gvCustSummary.MultiSelect = false;
            this.gvCustSummary.Name = "gvCustSummary";
            this.gvCustSummary.RowHeadersVisible = false;
            this.gvCustSummary.RowHeadersWidth = 20;
            this.gvCustSummary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gvCustSummary.Size = new System.Drawing.Size(1020, 450);
            this.gvCustSummary.TabIndex = 524;
            this.gvCustSummary.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.gvCustSummary_CellBeginEdit);
            this.gvCustSummary.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvCustSummary_CellEndEdit);
            this.gvCustSummary.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvCustSummary_CellEnter);
            this.gvCustSummary.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gvCustSummary_CellFormatting);
            this.gvCustSummary.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvCustSummary_CellValueChanged);
            this.gvCustSummary.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.gvCustSummary_DataBindingComplete);
            this.gvCustSummary.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gvCustSummary_MouseClick);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.label65);
            this.panel2.Location = new System.Drawing.Point(1, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1082, 30);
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
            this.label65.Size = new System.Drawing.Size(1082, 30);
            this.label65.TabIndex = 73;
            this.label65.Text = "REORDER REGISTER DETAIL";
            this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btcancel
            // 
            this.btcancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btcancel.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btcancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btcancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btcancel.ForeColor = System.Drawing.Color.White;
            this.btcancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btcancel.Location = new System.Drawing.Point(949, 520);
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
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(9, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 541;
            this.label2.Text = "SEARCH : ";
            // 
            // txtfind1
            // 
            this.txtfind1.BackColor = System.Drawing.Color.White;
            this.txtfind1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtfind1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtfind1.ForeColor = System.Drawing.Color.Black;
            this.txtfind1.Location = new System.Drawing.Point(75, 38);
            this.txtfind1.MaxLength = 50;
            this.txtfind1.Name = "txtfind1";
            this.txtfind1.Size = new System.Drawing.Size(133, 20);
            this.txtfind1.TabIndex = 540;
            this.txtfind1.TextChanged += new System.EventHandler(this.txtfind1_TextChanged);
            // 
            // frmBranchPORegisterDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.ClientSize = new System.Drawing.Size(1060, 578);
            this.ControlBox = false;
            this.Controls.Add(this.grMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmBranchPORegisterDetail";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RO Register Detail";
            this.Load += new System.EventHandler(this.frmBranchPORegisterDetail_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBranchPORegisterDetail_KeyDown);
            this.Resize += new System.EventHandler(this.frmBranchPORegisterDetail_Resize);
            this.grMain.ResumeLayout(false);
            this.grMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvCustSummary)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grMain;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Button btcancel;
        private System.Windows.Forms.DataGridView gvCustSummary;
        private System.Windows.Forms.Button btexport;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btupdatepo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtfind1;

     }
}
