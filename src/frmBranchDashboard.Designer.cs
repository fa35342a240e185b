namespace QUADANIA
{
    partial class frmBranchDashboard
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBranchDashboard));
            this.grMain = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblcs = new System.Windows.Forms.Label();
            this.lblstockval = new System.Windows.Forms.Label();
            this.lbloutstock = new System.Windows.Forms.Label();
            this.lblos = new System.Windows.Forms.Label();
            this.lblnonmoving = new System.Windows.Forms.Label();
            this.lblexpiry = new System.Windows.Forms.Label();
            this.lblactivecust = new System.Windows.Forms.Label();
            this.lbltotcust = new System.Windows.Forms.Label();
            this.lblpurret = new System.Windows.Forms.Label();
            this.lblpurchase = new System.Windows.Forms.Label();
            this.lblsaleret = new System.Windows.Forms.Label();
            this.lblsale = new System.Windows.Forms.Label();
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
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grMain
            // 
            this.grMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grMain.Controls.Add(this.tableLayoutPanel1);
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
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.BackColor = System.Drawing.SystemColors.Highlight;
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.OutsetDouble;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.Controls.Add(this.lblcs, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblstockval, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbloutstock, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblos, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblnonmoving, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblexpiry, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblactivecust, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbltotcust, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblpurret, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblpurchase, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblsaleret, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblsale, 0, 0);
            this.tableLayoutPanel1.ForeColor = System.Drawing.Color.Honeydew;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(9, 72);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1082, 559);
            this.tableLayoutPanel1.TabIndex = 528;
            // 
            // lblcs
            // 
            this.lblcs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblcs.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcs.Location = new System.Drawing.Point(724, 420);
            this.lblcs.Name = "lblcs";
            this.lblcs.Size = new System.Drawing.Size(333, 114);
            this.lblcs.TabIndex = 11;
            this.lblcs.Text = "label1";
            this.lblcs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblstockval
            // 
            this.lblstockval.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblstockval.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblstockval.Location = new System.Drawing.Point(365, 420);
            this.lblstockval.Name = "lblstockval";
            this.lblstockval.Size = new System.Drawing.Size(333, 114);
            this.lblstockval.TabIndex = 10;
            this.lblstockval.Text = "label1";
            this.lblstockval.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbloutstock
            // 
            this.lbloutstock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbloutstock.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbloutstock.Location = new System.Drawing.Point(6, 420);
            this.lbloutstock.Name = "lbloutstock";
            this.lbloutstock.Size = new System.Drawing.Size(333, 114);
            this.lbloutstock.TabIndex = 9;
            this.lbloutstock.Text = "label1";
            this.lbloutstock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblos
            // 
            this.lblos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblos.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblos.Location = new System.Drawing.Point(724, 281);
            this.lblos.Name = "lblos";
            this.lblos.Size = new System.Drawing.Size(333, 114);
            this.lblos.TabIndex = 8;
            this.lblos.Text = "label1";
            this.lblos.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblnonmoving
            // 
            this.lblnonmoving.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblnonmoving.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblnonmoving.Location = new System.Drawing.Point(365, 281);
            this.lblnonmoving.Name = "lblnonmoving";
            this.lblnonmoving.Size = new System.Drawing.Size(333, 114);
            this.lblnonmoving.TabIndex = 7;
            this.lblnonmoving.Text = "label1";
            this.lblnonmoving.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblexpiry
            // 
            this.lblexpiry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblexpiry.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblexpiry.Location = new System.Drawing.Point(6, 281);
            this.lblexpiry.Name = "lblexpiry";
            this.lblexpiry.Size = new System.Drawing.Size(333, 114);
            this.lblexpiry.TabIndex = 6;
            this.lblexpiry.Text = "label1";
            this.lblexpiry.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblactivecust
            // 
            this.lblactivecust.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblactivecust.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblactivecust.Location = new System.Drawing.Point(724, 142);
            this.lblactivecust.Name = "lblactivecust";
            this.lblactivecust.Size = new System.Drawing.Size(333, 114);
            this.lblactivecust.TabIndex = 5;
            this.lblactivecust.Text = "label1";
            this.lblactivecust.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbltotcust
            // 
            this.lbltotcust.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbltotcust.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbltotcust.Location = new System.Drawing.Point(365, 142);
            this.lbltotcust.Name = "lbltotcust";
            this.lbltotcust.Size = new System.Drawing.Size(333, 114);
            this.lbltotcust.TabIndex = 4;
            this.lbltotcust.Text = "label1";
            this.lbltotcust.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblpurret
            // 
            this.lblpurret.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblpurret.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblpurret.Location = new System.Drawing.Point(6, 142);
            this.lblpurret.Name = "lblpurret";
            this.lblpurret.Size = new System.Drawing.Size(333, 114);
            this.lblpurret.TabIndex = 3;
            this.lblpurret.Text = "label1";
            this.lblpurret.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblpurchase
            // 
            this.lblpurchase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblpurchase.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblpurchase.Location = new System.Drawing.Point(724, 3);
            this.lblpurchase.Name = "lblpurchase";
            this.lblpurchase.Size = new System.Drawing.Size(333, 114);
            this.lblpurchase.TabIndex = 2;
            this.lblpurchase.Text = "label1";
            this.lblpurchase.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblsaleret
            // 
            this.lblsaleret.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblsaleret.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblsaleret.Location = new System.Drawing.Point(365, 3);
            this.lblsaleret.Name = "lblsaleret";
            this.lblsaleret.Size = new System.Drawing.Size(333, 114);
            this.lblsaleret.TabIndex = 1;
            this.lblsaleret.Text = "label1";
            this.lblsaleret.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblsale
            // 
            this.lblsale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblsale.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblsale.Location = new System.Drawing.Point(6, 3);
            this.lblsale.Name = "lblsale";
            this.lblsale.Size = new System.Drawing.Size(353, 114);
            this.lblsale.TabIndex = 0;
            this.lblsale.Text = "lblsale";
            this.lblsale.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblsale.Click += new System.EventHandler(this.lblsale_Click);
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
            this.label65.Text = "DASHBOARD";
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
            // frmBranchDashboard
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
            this.Name = "frmBranchDashboard";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DASHBOARD";
            this.Load += new System.EventHandler(this.frmBranchDashboard_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBranchDashboard_KeyDown);
            this.Resize += new System.EventHandler(this.frmBranchDashboard_Resize);
            this.grMain.ResumeLayout(false);
            this.grMain.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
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
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblcs;
        private System.Windows.Forms.Label lblstockval;
        private System.Windows.Forms.Label lbloutstock;
        private System.Windows.Forms.Label lblos;
        private System.Windows.Forms.Label lblnonmoving;
        private System.Windows.Forms.Label lblexpiry;
        private System.Windows.Forms.Label lblactivecust;
        private System.Windows.Forms.Label lbltotcust;
        private System.Windows.Forms.Label lblpurret;
        private System.Windows.Forms.Label lblpurchase;
        private System.Windows.Forms.Label lblsaleret;
        private System.Windows.Forms.Label lblsale;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
