namespace QUADANIA
{
    partial class frmTaskList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTaskList));
            this.grMain = new System.Windows.Forms.GroupBox();
            this.btreminder = new System.Windows.Forms.Button();
            this.btshowsummary = new System.Windows.Forms.Button();
            this.chpending = new System.Windows.Forms.CheckBox();
            this.btupdate = new System.Windows.Forms.Button();
            this.cmbdept2 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btaddtask = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtfind1 = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gvtasklist = new System.Windows.Forms.DataGridView();
            this.btexport = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label65 = new System.Windows.Forms.Label();
            this.btcancel = new System.Windows.Forms.Button();
            this.grMain.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvtasklist)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grMain
            // 
            this.grMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grMain.Controls.Add(this.btreminder);
            this.grMain.Controls.Add(this.btshowsummary);
            this.grMain.Controls.Add(this.chpending);
            this.grMain.Controls.Add(this.btupdate);
            this.grMain.Controls.Add(this.cmbdept2);
            this.grMain.Controls.Add(this.label7);
            this.grMain.Controls.Add(this.btaddtask);
            this.grMain.Controls.Add(this.label2);
            this.grMain.Controls.Add(this.txtfind1);
            this.grMain.Controls.Add(this.tableLayoutPanel1);
            this.grMain.Controls.Add(this.btexport);
            this.grMain.Controls.Add(this.panel2);
            this.grMain.Controls.Add(this.btcancel);
            this.grMain.Font = new System.Drawing.Font("Tahoma", 8F);
            this.grMain.Location = new System.Drawing.Point(190, 30);
            this.grMain.Name = "grMain";
            this.grMain.Size = new System.Drawing.Size(1107, 673);
            this.grMain.TabIndex = 6;
            this.grMain.TabStop = false;
            // 
            // btreminder
            // 
            this.btreminder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btreminder.BackColor = System.Drawing.Color.SeaGreen;
            this.btreminder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btreminder.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btreminder.ForeColor = System.Drawing.Color.White;
            this.btreminder.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btreminder.Location = new System.Drawing.Point(478, 631);
            this.btreminder.Name = "btreminder";
            this.btreminder.Size = new System.Drawing.Size(121, 30);
            this.btreminder.TabIndex = 720;
            this.btreminder.Text = "SEND REMINDER";
            this.btreminder.UseVisualStyleBackColor = false;
            this.btreminder.Visible = false;
            this.btreminder.Click += new System.EventHandler(this.btreminder_Click);
            // 
            // btshowsummary
            // 
            this.btshowsummary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btshowsummary.BackColor = System.Drawing.Color.OrangeRed;
            this.btshowsummary.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btshowsummary.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btshowsummary.ForeColor = System.Drawing.Color.White;
            this.btshowsummary.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btshowsummary.Location = new System.Drawing.Point(605, 631);
            this.btshowsummary.Name = "btshowsummary";
            this.btshowsummary.Size = new System.Drawing.Size(113, 30);
            this.btshowsummary.TabIndex = 719;
            this.btshowsummary.Text = "SHOW DETAIL";
            this.btshowsummary.UseVisualStyleBackColor = false;
            this.btshowsummary.Click += new System.EventHandler(this.btshowsummary_Click);
            // 
            // chpending
            // 
            this.chpending.AutoSize = true;
            this.chpending.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chpending.ForeColor = System.Drawing.Color.White;
            this.chpending.Location = new System.Drawing.Point(580, 43);
            this.chpending.Name = "chpending";
            this.chpending.Size = new System.Drawing.Size(134, 17);
            this.chpending.TabIndex = 718;
            this.chpending.Text = "SHOW PENING ONLY";
            this.chpending.UseVisualStyleBackColor = true;
            this.chpending.CheckedChanged += new System.EventHandler(this.chpending_CheckedChanged);
            // 
            // btupdate
            // 
            this.btupdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btupdate.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btupdate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btupdate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btupdate.ForeColor = System.Drawing.Color.White;
            this.btupdate.Location = new System.Drawing.Point(638, 631);
            this.btupdate.Name = "btupdate";
            this.btupdate.Size = new System.Drawing.Size(80, 30);
            this.btupdate.TabIndex = 717;
            this.btupdate.Text = "UPDATE";
            this.btupdate.UseVisualStyleBackColor = false;
            this.btupdate.Visible = false;
            this.btupdate.Click += new System.EventHandler(this.btupdate_Click);
            // 
            // cmbdept2
            // 
            this.cmbdept2.FormattingEnabled = true;
            this.cmbdept2.Location = new System.Drawing.Point(364, 41);
            this.cmbdept2.Name = "cmbdept2";
            this.cmbdept2.Size = new System.Drawing.Size(200, 21);
            this.cmbdept2.TabIndex = 715;
            this.cmbdept2.SelectedIndexChanged += new System.EventHandler(this.cmbdept2_SelectedIndexChanged);
            this.cmbdept2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmbdept2_MouseDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(255, 43);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 13);
            this.label7.TabIndex = 716;
            this.label7.Text = "DEPARTMENT : ";
            // 
            // btaddtask
            // 
            this.btaddtask.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btaddtask.BackColor = System.Drawing.Color.RoyalBlue;
            this.btaddtask.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btaddtask.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btaddtask.ForeColor = System.Drawing.Color.White;
            this.btaddtask.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btaddtask.Location = new System.Drawing.Point(724, 631);
            this.btaddtask.Name = "btaddtask";
            this.btaddtask.Size = new System.Drawing.Size(141, 30);
            this.btaddtask.TabIndex = 538;
            this.btaddtask.Text = "ADD NEW TASK";
            this.btaddtask.UseVisualStyleBackColor = false;
            this.btaddtask.Click += new System.EventHandler(this.btaddtask_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(18, 44);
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
            this.txtfind1.Location = new System.Drawing.Point(84, 42);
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
            this.tableLayoutPanel1.Controls.Add(this.gvtasklist, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 68);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 559F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 559F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1095, 559);
            this.tableLayoutPanel1.TabIndex = 529;
            // 
            // gvtasklist
            // 
            this.gvtasklist.AllowUserToAddRows = false;
            this.gvtasklist.AllowUserToDeleteRows = false;
            this.gvtasklist.AllowUserToResizeRows = false;
            this.gvtasklist.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gvtasklist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvtasklist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvtasklist.GridColor = System.Drawing.Color.MediumSeaGreen;
            this.gvtasklist.Location = new System.Drawing.Point(3, 3);
            this.gvtasklist.MultiSelect = false;
            this.gvtasklist.Name = "gvtasklist";
            this.gvtasklist.RowHeadersVisible = false;
            this.gvtasklist.RowHeadersWidth = 20;
            this.gvtasklist.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvtasklist.Size = new System.Drawing.Size(1089, 553);
            this.gvtasklist.TabIndex = 524;
            this.gvtasklist.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvtasklist_CellDoubleClick);
            this.gvtasklist.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gvtasklist_CellFormatting);
            this.gvtasklist.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.gvtasklist_DataBindingComplete);
            // 
            // btexport
            // 
            this.btexport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btexport.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btexport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btexport.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btexport.ForeColor = System.Drawing.Color.White;
            this.btexport.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btexport.Location = new System.Drawing.Point(871, 631);
            this.btexport.Name = "btexport";
            this.btexport.Size = new System.Drawing.Size(141, 30);
            this.btexport.TabIndex = 528;
            this.btexport.Text = "EXPORT IN EXCEL";
            this.btexport.UseVisualStyleBackColor = false;
            this.btexport.Click += new System.EventHandler(this.btexport_Click);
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
            this.label65.Text = "TASK LIST";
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
            this.btcancel.Location = new System.Drawing.Point(1018, 631);
            this.btcancel.Name = "btcancel";
            this.btcancel.Size = new System.Drawing.Size(80, 30);
            this.btcancel.TabIndex = 201;
            this.btcancel.Text = "CLOSE";
            this.btcancel.UseVisualStyleBackColor = false;
            this.btcancel.Click += new System.EventHandler(this.btcancel_Click);
            // 
            // frmTaskList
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
            this.Name = "frmTaskList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TASK LIST";
            this.Load += new System.EventHandler(this.frmTaskList_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTaskList_KeyDown);
            this.Resize += new System.EventHandler(this.frmTaskList_Resize);
            this.grMain.ResumeLayout(false);
            this.grMain.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvtasklist)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox grMain;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Button btcancel;
        private System.Windows.Forms.Button btexport;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtfind1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.DataGridView gvtasklist;
        private System.Windows.Forms.Button btaddtask;
        private System.Windows.Forms.ComboBox cmbdept2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btupdate;
        private System.Windows.Forms.CheckBox chpending;
        private System.Windows.Forms.Button btshowsummary;
        private System.Windows.Forms.Button btreminder;
    }
}
