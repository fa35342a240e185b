namespace QUADANIA
{
    partial class frmTaskscheduler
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
            this.label1 = new System.Windows.Forms.Label();
            this.dttask = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbemp = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtdept = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtsubject = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtper = new System.Windows.Forms.TextBox();
            this.gvtask = new System.Windows.Forms.DataGridView();
            this.btattach = new System.Windows.Forms.Button();
            this.btsave = new System.Windows.Forms.Button();
            this.grMain.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvtask)).BeginInit();
            this.SuspendLayout();
            // 
            // grMain
            // 
            this.grMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grMain.Controls.Add(this.panel2);
            this.grMain.Controls.Add(this.btcancel);
            this.grMain.Controls.Add(this.label1);
            this.grMain.Controls.Add(this.dttask);
            this.grMain.Controls.Add(this.label2);
            this.grMain.Controls.Add(this.cmbemp);
            this.grMain.Controls.Add(this.label3);
            this.grMain.Controls.Add(this.txtdept);
            this.grMain.Controls.Add(this.label4);
            this.grMain.Controls.Add(this.txtsubject);
            this.grMain.Controls.Add(this.label5);
            this.grMain.Controls.Add(this.txtper);
            this.grMain.Controls.Add(this.gvtask);
            this.grMain.Controls.Add(this.btattach);
            this.grMain.Controls.Add(this.btsave);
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
            this.label65.Text = "TASK SCHEDULER";
            this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(10, 48);
            this.label1.Name = "label1";
            this.label1.Text = "DATE :";
            // 
            // dttask
            // 
            this.dttask.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dttask.Location = new System.Drawing.Point(105, 45);
            this.dttask.Name = "dttask";
            this.dttask.Size = new System.Drawing.Size(100, 20);
            this.dttask.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(230, 48);
            this.label2.Name = "label2";
            this.label2.Text = "EMPLOYEE :";
            // 
            // cmbemp
            // 
            this.cmbemp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbemp.Location = new System.Drawing.Point(320, 45);
            this.cmbemp.Name = "cmbemp";
            this.cmbemp.Size = new System.Drawing.Size(250, 21);
            this.cmbemp.TabIndex = 2;
            this.cmbemp.SelectedIndexChanged += new System.EventHandler(this.cmbemp_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(595, 48);
            this.label3.Name = "label3";
            this.label3.Text = "DEPARTMENT :";
            // 
            // txtdept
            // 
            this.txtdept.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtdept.Location = new System.Drawing.Point(700, 45);
            this.txtdept.Name = "txtdept";
            this.txtdept.ReadOnly = true;
            this.txtdept.Size = new System.Drawing.Size(200, 20);
            this.txtdept.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(10, 76);
            this.label4.Name = "label4";
            this.label4.Text = "SUBJECT :";
            // 
            // txtsubject
            // 
            this.txtsubject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtsubject.Location = new System.Drawing.Point(105, 73);
            this.txtsubject.MaxLength = 250;
            this.txtsubject.Name = "txtsubject";
            this.txtsubject.Size = new System.Drawing.Size(795, 20);
            this.txtsubject.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(920, 76);
            this.label5.Name = "label5";
            this.label5.Text = "% DONE :";
            // 
            // txtper
            // 
            this.txtper.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtper.Location = new System.Drawing.Point(990, 73);
            this.txtper.MaxLength = 3;
            this.txtper.Name = "txtper";
            this.txtper.Size = new System.Drawing.Size(40, 20);
            this.txtper.TabIndex = 4;
            this.txtper.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtper_KeyPress);
            // 
            // gvtask
            // 
            this.gvtask.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvtask.AllowUserToResizeRows = false;
            this.gvtask.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gvtask.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvtask.GridColor = System.Drawing.Color.MediumSeaGreen;
            this.gvtask.Location = new System.Drawing.Point(6, 103);
            this.gvtask.MultiSelect = false;
            this.gvtask.Name = "gvtask";
            this.gvtask.RowHeadersWidth = 20;
            this.gvtask.Size = new System.Drawing.Size(1024, 410);
            this.gvtask.TabIndex = 5;
            this.gvtask.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gvtask_CellFormatting);
            this.gvtask.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvtask_CellEndEdit);
            // 
            // btattach
            // 
            this.btattach.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btattach.BackColor = System.Drawing.Color.RoyalBlue;
            this.btattach.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btattach.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btattach.ForeColor = System.Drawing.Color.White;
            this.btattach.Location = new System.Drawing.Point(737, 520);
            this.btattach.Name = "btattach";
            this.btattach.Size = new System.Drawing.Size(120, 30);
            this.btattach.TabIndex = 198;
            this.btattach.Text = "ATTACH FILE";
            this.btattach.UseVisualStyleBackColor = false;
            this.btattach.Click += new System.EventHandler(this.btattach_Click);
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
            this.btsave.TabIndex = 199;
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
            this.btcancel.Location = new System.Drawing.Point(949, 520);
            this.btcancel.Name = "btcancel";
            this.btcancel.Size = new System.Drawing.Size(80, 30);
            this.btcancel.TabIndex = 201;
            this.btcancel.Text = "CLOSE";
            this.btcancel.UseVisualStyleBackColor = false;
            this.btcancel.Click += new System.EventHandler(this.btcancel_Click);
            // 
            // frmTaskscheduler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.ClientSize = new System.Drawing.Size(1060, 578);
            this.ControlBox = false;
            this.Controls.Add(this.grMain);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmTaskscheduler";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Task Scheduler";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTaskscheduler_KeyDown);
            this.Load += new System.EventHandler(this.frmTaskscheduler_Load);
            this.grMain.ResumeLayout(false);
            this.grMain.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvtask)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grMain;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Button btcancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dttask;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbemp;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtdept;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtsubject;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtper;
        private System.Windows.Forms.DataGridView gvtask;
        private System.Windows.Forms.Button btattach;
        private System.Windows.Forms.Button btsave;
    }
}
