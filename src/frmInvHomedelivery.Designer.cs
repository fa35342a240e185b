namespace QUADANIA
{
    partial class frmInvHomedelivery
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInvHomedelivery));
            this.grMain = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtto = new System.Windows.Forms.DateTimePicker();
            this.btdelete = new System.Windows.Forms.Button();
            this.btsave = new System.Windows.Forms.Button();
            this.btcancel = new System.Windows.Forms.Button();
            this.btserach = new System.Windows.Forms.Button();
            this.dtfrom = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlsubcategory = new System.Windows.Forms.Panel();
            this.gvinvoicelist = new System.Windows.Forms.DataGridView();
            this.txtcount = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.grMain.SuspendLayout();
            this.pnlsubcategory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvinvoicelist)).BeginInit();
            this.SuspendLayout();
            // 
            // grMain
            // 
            this.grMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grMain.Controls.Add(this.txtcount);
            this.grMain.Controls.Add(this.label8);
            this.grMain.Controls.Add(this.label1);
            this.grMain.Controls.Add(this.dtto);
            this.grMain.Controls.Add(this.btdelete);
            this.grMain.Controls.Add(this.btsave);
            this.grMain.Controls.Add(this.btcancel);
            this.grMain.Controls.Add(this.btserach);
            this.grMain.Controls.Add(this.dtfrom);
            this.grMain.Controls.Add(this.label3);
            this.grMain.Controls.Add(this.pnlsubcategory);
            this.grMain.Font = new System.Drawing.Font("Tahoma", 8F);
            this.grMain.Location = new System.Drawing.Point(10, 12);
            this.grMain.Name = "grMain";
            this.grMain.Size = new System.Drawing.Size(741, 631);
            this.grMain.TabIndex = 7;
            this.grMain.TabStop = false;
            this.grMain.Enter += new System.EventHandler(this.grMain_Enter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(213, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 561;
            this.label1.Text = "DATE TO : ";
            // 
            // dtto
            // 
            this.dtto.Location = new System.Drawing.Point(282, 22);
            this.dtto.Name = "dtto";
            this.dtto.Size = new System.Drawing.Size(114, 20);
            this.dtto.TabIndex = 560;
            this.dtto.Value = new System.DateTime(2021, 5, 12, 0, 0, 0, 0);
            // 
            // btdelete
            // 
            this.btdelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btdelete.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btdelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btdelete.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btdelete.ForeColor = System.Drawing.Color.White;
            this.btdelete.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btdelete.Location = new System.Drawing.Point(483, 595);
            this.btdelete.Name = "btdelete";
            this.btdelete.Size = new System.Drawing.Size(80, 30);
            this.btdelete.TabIndex = 559;
            this.btdelete.Text = "DELETE";
            this.btdelete.UseVisualStyleBackColor = false;
            this.btdelete.Click += new System.EventHandler(this.btdelete_Click);
            // 
            // btsave
            // 
            this.btsave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btsave.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btsave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btsave.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btsave.ForeColor = System.Drawing.Color.White;
            this.btsave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btsave.Location = new System.Drawing.Point(569, 595);
            this.btsave.Name = "btsave";
            this.btsave.Size = new System.Drawing.Size(80, 30);
            this.btsave.TabIndex = 558;
            this.btsave.Text = "SAVE";
            this.btsave.UseVisualStyleBackColor = false;
            this.btsave.Click += new System.EventHandler(this.btsave_Click);
            // 
            // btcancel
            // 
            this.btcancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btcancel.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btcancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btcancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btcancel.ForeColor = System.Drawing.Color.White;
            this.btcancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btcancel.Location = new System.Drawing.Point(655, 595);
            this.btcancel.Name = "btcancel";
            this.btcancel.Size = new System.Drawing.Size(80, 30);
            this.btcancel.TabIndex = 557;
            this.btcancel.Text = "CLOSE";
            this.btcancel.UseVisualStyleBackColor = false;
            this.btcancel.Click += new System.EventHandler(this.btcancel_Click);
            // 
            // btserach
            // 
            this.btserach.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btserach.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btserach.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btserach.ForeColor = System.Drawing.Color.White;
            this.btserach.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btserach.Location = new System.Drawing.Point(402, 19);
            this.btserach.Name = "btserach";
            this.btserach.Size = new System.Drawing.Size(60, 25);
            this.btserach.TabIndex = 556;
            this.btserach.Text = "Search";
            this.btserach.UseVisualStyleBackColor = false;
            this.btserach.Click += new System.EventHandler(this.btserach_Click);
            // 
            // dtfrom
            // 
            this.dtfrom.Location = new System.Drawing.Point(93, 22);
            this.dtfrom.Name = "dtfrom";
            this.dtfrom.Size = new System.Drawing.Size(114, 20);
            this.dtfrom.TabIndex = 555;
            this.dtfrom.Value = new System.DateTime(2021, 5, 12, 0, 0, 0, 0);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(7, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 13);
            this.label3.TabIndex = 544;
            this.label3.Text = "DATE FROM : ";
            // 
            // pnlsubcategory
            // 
            this.pnlsubcategory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlsubcategory.Controls.Add(this.gvinvoicelist);
            this.pnlsubcategory.Location = new System.Drawing.Point(6, 50);
            this.pnlsubcategory.Name = "pnlsubcategory";
            this.pnlsubcategory.Size = new System.Drawing.Size(729, 539);
            this.pnlsubcategory.TabIndex = 542;
            // 
            // gvinvoicelist
            // 
            this.gvinvoicelist.AllowUserToAddRows = false;
            this.gvinvoicelist.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gvinvoicelist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvinvoicelist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvinvoicelist.GridColor = System.Drawing.Color.MediumSeaGreen;
            this.gvinvoicelist.Location = new System.Drawing.Point(0, 0);
            this.gvinvoicelist.Name = "gvinvoicelist";
            this.gvinvoicelist.RowHeadersVisible = false;
            this.gvinvoicelist.RowHeadersWidth = 20;
            this.gvinvoicelist.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gvinvoicelist.Size = new System.Drawing.Size(729, 539);
            this.gvinvoicelist.TabIndex = 7;
            this.gvinvoicelist.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvinvoicelist_CellClick);
            this.gvinvoicelist.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvinvoicelist_CellDoubleClick);
            this.gvinvoicelist.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gvinvoicelist_CellFormatting);
            this.gvinvoicelist.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.gvinvoicelist_UserDeletedRow);
            this.gvinvoicelist.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.gvinvoicelist_UserDeletingRow);
            this.gvinvoicelist.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvinvoicelist_KeyDown);
            // 
            // txtcount
            // 
            this.txtcount.BackColor = System.Drawing.Color.White;
            this.txtcount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtcount.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtcount.ForeColor = System.Drawing.Color.Black;
            this.txtcount.Location = new System.Drawing.Point(64, 595);
            this.txtcount.MaxLength = 20;
            this.txtcount.Name = "txtcount";
            this.txtcount.ReadOnly = true;
            this.txtcount.Size = new System.Drawing.Size(73, 20);
            this.txtcount.TabIndex = 642;
            this.txtcount.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(8, 597);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(50, 13);
            this.label8.TabIndex = 643;
            this.label8.Text = "COUNT :";
            // 
            // frmInvHomedelivery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.ClientSize = new System.Drawing.Size(760, 650);
            this.Controls.Add(this.grMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmInvHomedelivery";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "INVOICE HOME DELIVERY TAG";
            this.Load += new System.EventHandler(this.frmInvHomedelivery_Load);
            this.grMain.ResumeLayout(false);
            this.grMain.PerformLayout();
            this.pnlsubcategory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvinvoicelist)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox grMain;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnlsubcategory;
        private System.Windows.Forms.DataGridView gvinvoicelist;
        private System.Windows.Forms.Button btserach;
        private System.Windows.Forms.DateTimePicker dtfrom;
        private System.Windows.Forms.Button btdelete;
        private System.Windows.Forms.Button btsave;
        private System.Windows.Forms.Button btcancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtto;
        private System.Windows.Forms.TextBox txtcount;
        private System.Windows.Forms.Label label8;
    }
}
