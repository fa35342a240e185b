namespace QUADANIA
{
    partial class frmAttadance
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.label65 = new System.Windows.Forms.Label();
            this.btcancel = new System.Windows.Forms.Button();
            this.btsave = new System.Windows.Forms.Button();
            this.btserach = new System.Windows.Forms.Button();
            this.dtattendance = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlsubcategory = new System.Windows.Forms.Panel();
            this.gvAttendance = new System.Windows.Forms.DataGridView();
            this.txtcount = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.grMain.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlsubcategory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvAttendance)).BeginInit();
            this.SuspendLayout();
            // 
            // grMain
            // 
            this.grMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grMain.Controls.Add(this.panel2);
            this.grMain.Controls.Add(this.btcancel);
            this.grMain.Controls.Add(this.btsave);
            this.grMain.Controls.Add(this.btserach);
            this.grMain.Controls.Add(this.dtattendance);
            this.grMain.Controls.Add(this.label3);
            this.grMain.Controls.Add(this.pnlsubcategory);
            this.grMain.Controls.Add(this.txtcount);
            this.grMain.Controls.Add(this.label8);
            this.grMain.Font = new System.Drawing.Font("Tahoma", 8F);
            this.grMain.Location = new System.Drawing.Point(12, 11);
            this.grMain.Name = "grMain";
            this.grMain.Size = new System.Drawing.Size(1036, 556);
            this.grMain.TabIndex = 7;
            this.grMain.TabStop = false;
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
            this.label65.Text = "DAILY ATTENDANCE";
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
            // btsave
            // 
            this.btsave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btsave.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btsave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btsave.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btsave.ForeColor = System.Drawing.Color.White;
            this.btsave.Location = new System.Drawing.Point(863, 520);
            this.btsave.Name = "btsave";
            this.btsave.Size = new System.Drawing.Size(80, 30);
            this.btsave.TabIndex = 200;
            this.btsave.Text = "SAVE";
            this.btsave.UseVisualStyleBackColor = false;
            this.btsave.Click += new System.EventHandler(this.btsave_Click);
            // 
            // btserach
            // 
            this.btserach.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btserach.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btserach.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btserach.ForeColor = System.Drawing.Color.White;
            this.btserach.Location = new System.Drawing.Point(181, 36);
            this.btserach.Name = "btserach";
            this.btserach.Size = new System.Drawing.Size(60, 25);
            this.btserach.TabIndex = 2;
            this.btserach.Text = "Search";
            this.btserach.UseVisualStyleBackColor = false;
            this.btserach.Click += new System.EventHandler(this.btserach_Click);
            // 
            // dtattendance
            // 
            this.dtattendance.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtattendance.Location = new System.Drawing.Point(61, 39);
            this.dtattendance.Name = "dtattendance";
            this.dtattendance.Size = new System.Drawing.Size(114, 20);
            this.dtattendance.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(7, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "DATE : ";
            // 
            // pnlsubcategory
            // 
            this.pnlsubcategory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlsubcategory.Controls.Add(this.gvAttendance);
            this.pnlsubcategory.Location = new System.Drawing.Point(6, 67);
            this.pnlsubcategory.Name = "pnlsubcategory";
            this.pnlsubcategory.Size = new System.Drawing.Size(1023, 447);
            this.pnlsubcategory.TabIndex = 3;
            // 
            // gvAttendance
            // 
            this.gvAttendance.AllowUserToAddRows = false;
            this.gvAttendance.AllowUserToDeleteRows = false;
            this.gvAttendance.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gvAttendance.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvAttendance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvAttendance.GridColor = System.Drawing.Color.MediumSeaGreen;
            this.gvAttendance.Location = new System.Drawing.Point(0, 0);
            this.gvAttendance.Name = "gvAttendance";
            this.gvAttendance.RowHeadersVisible = false;
            this.gvAttendance.RowHeadersWidth = 20;
            this.gvAttendance.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gvAttendance.Size = new System.Drawing.Size(1023, 447);
            this.gvAttendance.TabIndex = 7;
            // 
            // txtcount
            // 
            this.txtcount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtcount.BackColor = System.Drawing.Color.White;
            this.txtcount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtcount.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtcount.ForeColor = System.Drawing.Color.Black;
            this.txtcount.Location = new System.Drawing.Point(64, 525);
            this.txtcount.MaxLength = 20;
            this.txtcount.Name = "txtcount";
            this.txtcount.ReadOnly = true;
            this.txtcount.Size = new System.Drawing.Size(73, 20);
            this.txtcount.TabIndex = 642;
            this.txtcount.TabStop = false;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(8, 527);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(50, 13);
            this.label8.TabIndex = 643;
            this.label8.Text = "COUNT :";
            // 
            // frmAttadance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.ClientSize = new System.Drawing.Size(1060, 578);
            this.ControlBox = false;
            this.Controls.Add(this.grMain);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmAttadance";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Attendance";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAttadance_KeyDown);
            this.Load += new System.EventHandler(this.frmAttadance_Load);
            this.grMain.ResumeLayout(false);
            this.grMain.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.pnlsubcategory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvAttendance)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grMain;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Button btcancel;
        private System.Windows.Forms.Button btsave;
        private System.Windows.Forms.Button btserach;
        private System.Windows.Forms.DateTimePicker dtattendance;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnlsubcategory;
        private System.Windows.Forms.DataGridView gvAttendance;
        private System.Windows.Forms.TextBox txtcount;
        private System.Windows.Forms.Label label8;
    }
}
