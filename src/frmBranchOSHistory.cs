/*
 * Shows the unpaid bills and recent payments of one supplier or customer, chosen by the shared
 * module.Remarktype flag. On load, loaddata fills the heading and the left grid, then
 * loadpaymenthistory fills the right grid. Both read codes from static module state, which must be
 * set before the form is shown, and both name and size columns by position after binding.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QUADANIA {
    public class frmBranchOSHistory : Form {
        private GroupBox groupBox1;
        private Panel panel1;
        private DataGridView gvPayment;
        private GroupBox grItemcategory;
        private Panel pnlitemcategory;
        private DataGridView gvInvoice;
        private GroupBox grMain;
        private Panel panel2;
        private Label lblhead;
        private System.ComponentModel.IContainer components = null;
        public frmBranchOSHistory() {
            InitializeComponent();
        }

        private void frmBranchOSHistory_Load(object sender, EventArgs e) {
            loaddata();
            loadpaymenthistory();
        }

        private void loaddata() {
            // "BRSUPPOSHIST" selects purchase bills ('PB') and "BRCUSTOSHIST" selects sale bills
            // ('SB'). The column setup below indexes six columns whatever the value, so callers
            // must set one of these two.
            if (module.Remarktype == "BRSUPPOSHIST") {
                lblhead.Text = "SUPPLIER NAME :" + module.Custname + " TODAY BILLING AMOUNT :" + module.todaybillamt;
                // Billno joins type and number, so PB and 123 give "PB123". DueDay counts days
                // from the bill date to today, so a bill dated ten days ago shows 10. Only bills
                // with Osamt above zero appear, oldest first.
                gvInvoice.DataSource = module.Query("select CONVERT(nvarchar, sp1.Vtyp) + CONVERT(nvarchar,sp1. Vno) AS Billno, CAST(sp1.Vdt AS date) AS Billdate," +
                    "BranchMaster.name as BrName,Amt,Osamt as OSAmount,DateDiff(D,sp1.Vdt,getdate()) as DueDay  " +
                    "from BranchBillost as os , BranchSalepurchase1 as sp1,BranchMaster where sp1.Vno=os.Vno and sp1.mDay = os.mDay and sp1.mday=branchmaster.BranchCode and Vtyp = 'PB' " +
                    "and Osamt > 0 and sp1.Acno=os.Acno and sp1.acno =" + module.custcode.ToString() + " order by sp1.vdt");
            }
            else if (module.Remarktype == "BRCUSTOSHIST") {
                lblhead.Text = "CUSTOMER NAME :" + module.Custname + " TODAY BILLING AMOUNT :" + module.todaybillamt;
                gvInvoice.DataSource = module.Query("select CONVERT(nvarchar, sp1.Vtyp) + CONVERT(nvarchar,sp1. Vno) AS Billno, CAST(sp1.Vdt AS date) AS Billdate," +
                    "BranchMaster.name as BrName,Amt,Osamt as OSAmount,DateDiff(D,sp1.Vdt,getdate()) as DueDay  " +
                    "from BranchBillost as os , BranchSalepurchase1 as sp1,BranchMaster where sp1.Vno=os.Vno and sp1.mDay = os.mDay and sp1.mday=branchmaster.BranchCode and Vtyp = 'SB' " +
                    "and Osamt > 0 and sp1.Acno=os.Acno and sp1.acno =" + module.custcode.ToString() + " order by sp1.vdt");
            }
            // Widths and headers follow the query's column order: bill number, date, branch,
            // amount, outstanding amount, due days.
            DataGridViewColumn dgcol1 = gvInvoice.Columns[0];
            dgcol1.HeaderText = "INV NO";
            dgcol1.Width = 80;
            DataGridViewColumn dgcol2 = gvInvoice.Columns[1];
            dgcol2.Width = 80;
            dgcol2.HeaderText = "DATE";
            DataGridViewColumn dgcol3 = gvInvoice.Columns[2];
            dgcol3.Width = 60;
            dgcol3.HeaderText = "BRANCH";
            DataGridViewColumn dgcol4 = gvInvoice.Columns[3];
            dgcol4.Width = 60;
            dgcol4.HeaderText = "AMOUNT";
            DataGridViewColumn dgcol5 = gvInvoice.Columns[4];
            dgcol5.Width = 60;
            dgcol5.HeaderText = "OS AMOUNT";
            DataGridViewColumn dgcol6 = gvInvoice.Columns[5];
            dgcol6.Width = 60;
            dgcol6.HeaderText = "DUE DAYS";
        }
        private void loadpaymenthistory() {
            // This reads module.acno, while the bills read module.custcode. Supplier history lists
            // payments ('PT') and customer history lists receipts ('RT').
            if (module.Remarktype == "BRSUPPOSHIST") {
                // Only modes 'C' and 'Q' pass the filter, so the CASE maps 'Q' to CHEQUE and 'C'
                // to CASH. The ten newest positive entries come first.
                gvPayment.DataSource = module.Query("select top 10 vno,vdt,BranchMaster.Name, amt, case when mode ='Q' then 'CHEQUE' else 'CASH' end as Mode from BranchRcptPymt,BranchMaster " +
                    "where BranchRcptPymt.mDay=BranchMaster.BranchCode and vtype='PT' and mode in ('C','Q') and acno=" + module.acno.ToString() + " and amt >0  order by vdt desc");
            }
            else if (module.Remarktype == "BRCUSTOSHIST") {
                gvPayment.DataSource = module.Query("select top 10 vno,vdt,BranchMaster.Name, amt, case when mode ='Q' then 'CHEQUE' else 'CASH' end as Mode from BranchRcptPymt,BranchMaster " +
                    "where BranchRcptPymt.mDay=BranchMaster.BranchCode and vtype='RT' and mode in ('C','Q') and acno=" + module.acno.ToString() + " and amt >0  order by vdt desc");
            }
            DataGridViewColumn dgcol1 = gvPayment.Columns[0];
            dgcol1.HeaderText = "RECPT NO";
            dgcol1.Width = 80;
            DataGridViewColumn dgcol2 = gvPayment.Columns[1];
            dgcol2.Width = 80;
            dgcol2.HeaderText = "DATE";
            DataGridViewColumn dgcol3 = gvPayment.Columns[2];
            dgcol3.Width = 60;
            dgcol3.HeaderText = "BRANCH";
            DataGridViewColumn dgcol4 = gvPayment.Columns[3];
            dgcol4.Width = 60;
            dgcol4.HeaderText = "AMOUNT";
            DataGridViewColumn dgcol5 = gvPayment.Columns[4];
            dgcol5.Width = 60;
            dgcol5.HeaderText = "MODE";

        }

        /// <summary>
        /// The designer components are disposed only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The invoice box sits directly on the form, while the payment box and heading sit inside
        /// grMain. Both grids fill their panels, are read-only and select one full row.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBranchOSHistory));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gvPayment = new System.Windows.Forms.DataGridView();
            this.grItemcategory = new System.Windows.Forms.GroupBox();
            this.pnlitemcategory = new System.Windows.Forms.Panel();
            this.gvInvoice = new System.Windows.Forms.DataGridView();
            this.grMain = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblhead = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvPayment)).BeginInit();
            this.grItemcategory.SuspendLayout();
            this.pnlitemcategory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvInvoice)).BeginInit();
            this.grMain.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Location = new System.Drawing.Point(444, 36);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(398, 514);
            this.groupBox1.TabIndex = 521;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "PAYMENT HISTORY";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.gvPayment);
            this.panel1.Location = new System.Drawing.Point(6, 19);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(386, 489);
            this.panel1.TabIndex = 210;
            // 
            // gvPayment
            // 
            this.gvPayment.AllowUserToAddRows = false;
            this.gvPayment.AllowUserToResizeRows = false;
            this.gvPayment.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gvPayment.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvPayment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvPayment.GridColor = System.Drawing.Color.MediumSeaGreen;
            this.gvPayment.Location = new System.Drawing.Point(0, 0);
            this.gvPayment.MultiSelect = false;
            this.gvPayment.Name = "gvPayment";
            this.gvPayment.ReadOnly = true;
            this.gvPayment.RowHeadersVisible = false;
            this.gvPayment.RowHeadersWidth = 20;
            this.gvPayment.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvPayment.Size = new System.Drawing.Size(386, 489);
            this.gvPayment.TabIndex = 525;
            // 
            // grItemcategory
            // 
            this.grItemcategory.Controls.Add(this.pnlitemcategory);
            this.grItemcategory.ForeColor = System.Drawing.Color.Black;
            this.grItemcategory.Location = new System.Drawing.Point(16, 48);
            this.grItemcategory.Name = "grItemcategory";
            this.grItemcategory.Size = new System.Drawing.Size(434, 514);
            this.grItemcategory.TabIndex = 208;
            this.grItemcategory.TabStop = false;
            this.grItemcategory.Text = "OUTSTANDING INVOICE";
            // 
            // pnlitemcategory
            // 
            this.pnlitemcategory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlitemcategory.Controls.Add(this.gvInvoice);
            this.pnlitemcategory.Location = new System.Drawing.Point(6, 19);
            this.pnlitemcategory.Name = "pnlitemcategory";
            this.pnlitemcategory.Size = new System.Drawing.Size(422, 489);
            this.pnlitemcategory.TabIndex = 210;
            // 
            // gvInvoice
            // 
            this.gvInvoice.AllowUserToAddRows = false;
            this.gvInvoice.AllowUserToResizeRows = false;
            this.gvInvoice.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gvInvoice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvInvoice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvInvoice.GridColor = System.Drawing.Color.MediumSeaGreen;
            this.gvInvoice.Location = new System.Drawing.Point(0, 0);
            this.gvInvoice.MultiSelect = false;
            this.gvInvoice.Name = "gvInvoice";
            this.gvInvoice.ReadOnly = true;
            this.gvInvoice.RowHeadersVisible = false;
            this.gvInvoice.RowHeadersWidth = 20;
            this.gvInvoice.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvInvoice.Size = new System.Drawing.Size(422, 489);
            this.gvInvoice.TabIndex = 525;
            // 
            // grMain
            // 
            this.grMain.Controls.Add(this.groupBox1);
            this.grMain.Controls.Add(this.panel2);
            this.grMain.Font = new System.Drawing.Font("Tahoma", 8F);
            this.grMain.Location = new System.Drawing.Point(12, 12);
            this.grMain.Name = "grMain";
            this.grMain.Size = new System.Drawing.Size(848, 556);
            this.grMain.TabIndex = 207;
            this.grMain.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.lblhead);
            this.panel2.Location = new System.Drawing.Point(1, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(847, 30);
            this.panel2.TabIndex = 520;
            // 
            // lblhead
            // 
            this.lblhead.BackColor = System.Drawing.Color.Transparent;
            this.lblhead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblhead.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblhead.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.lblhead.Location = new System.Drawing.Point(0, 0);
            this.lblhead.Name = "lblhead";
            this.lblhead.Size = new System.Drawing.Size(847, 30);
            this.lblhead.TabIndex = 73;
            this.lblhead.Text = "ADD REMARK";
            this.lblhead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmBranchOSHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.ClientSize = new System.Drawing.Size(872, 581);
            this.Controls.Add(this.grItemcategory);
            this.Controls.Add(this.grMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBranchOSHistory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "HISTORY";
            this.Load += new System.EventHandler(this.frmBranchOSHistory_Load);
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvPayment)).EndInit();
            this.grItemcategory.ResumeLayout(false);
            this.pnlitemcategory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvInvoice)).EndInit();
            this.grMain.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
