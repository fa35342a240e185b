namespace QUADANIA
{
    partial class frmBranchRORegister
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
            this.grMain = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtfind1 = new System.Windows.Forms.TextBox();
            this.btexport = new System.Windows.Forms.Button();
            this.gvCustSummary = new System.Windows.Forms.DataGridView();
            this.gvDetail = new System.Windows.Forms.DataGridView();
            this.btserach = new System.Windows.Forms.Button();
            this.dtto = new System.Windows.Forms.DateTimePicker();
            this.dtfrom = new System.Windows.Forms.DateTimePicker();
            this.lbldtto = new System.Windows.Forms.Label();
            this.lbldtfr = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label65 = new System.Windows.Forms.Label();
            this.btcancel = new System.Windows.Forms.Button();
            this.grMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvCustSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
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
            this.grMain.Controls.Add(this.btexport);
            this.grMain.Controls.Add(this.gvCustSummary);
            this.grMain.Controls.Add(this.gvDetail);
            this.grMain.Controls.Add(this.btserach);
            this.grMain.Controls.Add(this.dtto);
            this.grMain.Controls.Add(this.dtfrom);
            this.grMain.Controls.Add(this.lbldtto);
            this.grMain.Controls.Add(this.lbldtfr);
            this.grMain.Controls.Add(this.panel2);
            this.grMain.Controls.Add(this.btcancel);
            this.grMain.Font = new System.Drawing.Font("Tahoma", 8F);
            this.grMain.Location = new System.Drawing.Point(12, 11);
            this.grMain.Name = "grMain";
            this.grMain.Size = new System.Drawing.Size(1036, 556);
            this.grMain.TabIndex = 7;
            this.grMain.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(480, 43);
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
            this.txtfind1.Location = new System.Drawing.Point(546, 40);
            this.txtfind1.MaxLength = 50;
            this.txtfind1.Name = "txtfind1";
            this.txtfind1.Size = new System.Drawing.Size(151, 20);
            this.txtfind1.TabIndex = 540;
            this.txtfind1.TextChanged += new System.EventHandler(this.txtfind1_TextChanged);
            // 
            // btexport
            // 
            this.btexport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btexport.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btexport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btexport.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btexport.ForeColor = System.Drawing.Color.White;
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
            this.gvCustSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvCustSummary.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gvCustSummary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvCustSummary.GridColor = System.Drawing.Color.MediumSeaGreen;
            this.gvCustSummary.Location = new System.Drawing.Point(9, 70);
            this.gvCustSummary.MultiSelect = false;
            this.gvCustSummary.Name = "gvCustSummary";
            this.gvCustSummary.ReadOnly = true;
            this.gvCustSummary.RowHeadersVisible = false;
            this.gvCustSummary.RowHeadersWidth = 20;
            this.gvCustSummary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvCustSummary.Size = new System.Drawing.Size(1020, 220);
            this.gvCustSummary.TabIndex = 524;
            this.gvCustSummary.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvCustSummary_CellDoubleClick);
            this.gvCustSummary.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gvCustSummary_CellFormatting);
            this.gvCustSummary.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.gvCustSummary_DataBindingComplete);
            // 
            // gvDetail
            // 
            this.gvDetail.AllowUserToAddRows = false;
            this.gvDetail.AllowUserToDeleteRows = false;
            this.gvDetail.AllowUserToResizeRows = false;
            this.gvDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvDetail.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gvDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvDetail.GridColor = System.Drawing.Color.MediumSeaGreen;
            this.gvDetail.Location = new System.Drawing.Point(9, 296);
            this.gvDetail.MultiSelect = false;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.ReadOnly = true;
            this.gvDetail.RowHeadersVisible = false;
            this.gvDetail.RowHeadersWidth = 20;
            this.gvDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvDetail.Size = new System.Drawing.Size(1020, 218);
            this.gvDetail.TabIndex = 525;
            this.gvDetail.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.gvCustSummary_DataBindingComplete);
            // 
            // btserach
            // 
            this.btserach.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btserach.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btserach.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btserach.ForeColor = System.Drawing.Color.White;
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
            // 
            // lbldtto
            // 
            this.lbldtto.AutoSize = true;
            this.lbldtto.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbldtto.ForeColor = System.Drawing.Color.Transparent;
            this.lbldtto.Location = new System.Drawing.Point(205, 43);
            this.lbldtto.Name = "lbldtto";
            this.lbldtto.Size = new System.Drawing.Size(63, 13);
            this.lbldtto.TabIndex = 516;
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
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.label65);
            this.panel2.Location = new System.Drawing.Point(1, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1034, 30);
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
            this.label65.Size = new System.Drawing.Size(1034, 30);
            this.label65.TabIndex = 73;
            this.label65.Text = "REORDER REGISTER";
            this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btcancel
            // 
            this.btcancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btcancel.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btcancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btcancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btcancel.ForeColor = System.Drawing.Color.White;
            this.btcancel.Location = new System.Drawing.Point(949, 520);
            this.btcancel.Name = "btcancel";
            this.btcancel.Size = new System.Drawing.Size(80, 30);
            this.btcancel.TabIndex = 201;
            this.btcancel.Text = "CLOSE";
            this.btcancel.UseVisualStyleBackColor = false;
            this.btcancel.Click += new System.EventHandler(this.btcancel_Click);
            // 
            // frmBranchRORegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.ClientSize = new System.Drawing.Size(1060, 578);
            this.ControlBox = false;
            this.Controls.Add(this.grMain);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmBranchRORegister";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ReOrder Register";
            this.Load += new System.EventHandler(this.frmBranchRORegister_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBranchRORegister_KeyDown);
            this.Resize += new System.EventHandler(this.frmBranchRORegister_Resize);
            this.grMain.ResumeLayout(false);
            this.grMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvCustSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grMain;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Button btcancel;
        private System.Windows.Forms.Label lbldtfr;
        private System.Windows.Forms.Label lbldtto;
        private System.Windows.Forms.DateTimePicker dtfrom;
        private System.Windows.Forms.DateTimePicker dtto;
        private System.Windows.Forms.Button btserach;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtfind1;
        private System.Windows.Forms.DataGridView gvCustSummary;
        private System.Windows.Forms.DataGridView gvDetail;
        private System.Windows.Forms.Button btexport;
    }
}
