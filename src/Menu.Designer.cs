namespace QUADANIA
{
    partial class Menu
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Menu));
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.grMenu = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btdayendreport = new System.Windows.Forms.Button();
            this.bttaskschedule = new System.Windows.Forms.Button();
            this.btemployee = new System.Windows.Forms.Button();
            this.btattendance = new System.Windows.Forms.Button();
            this.btexit = new System.Windows.Forms.Button();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.updateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hRAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.employeeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.attandanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.employeeAdvanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.attendanceSummaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tRANSATIONToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hOMEDELIVERYINVOICETAGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dayEndReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reOrderAMSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customerMonthlySalesSummaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.branchSalesTrendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.branchUploadPOSummaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.branchPORegisterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itemMonthlySalesSummaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.branchMonthlyOSSummaryOFSupplierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.branchMonthlyOSSummaryOFCustomerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.branchSalePurchaseSummaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.branchMonthlyExpenseSummaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expiryReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.homeDeliveryTrendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.branchItemAuditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.branchItemStcokToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allBranchItemStockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dPRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supplierOrderScheduleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reOrderRegisterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.syncDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gSTSummaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debitCreditGSTSummaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btdashboard = new System.Windows.Forms.Button();
            this.statusStrip.SuspendLayout();
            this.grMenu.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
            this.statusStrip.Location = new System.Drawing.Point(0, 627);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1243, 22);
            this.statusStrip.TabIndex = 2;
            this.statusStrip.Text = "StatusStrip";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabel2.ForeColor = System.Drawing.Color.White;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(143, 17);
            this.toolStripStatusLabel2.Text = "toolStripStatusLabel2";
            // 
            // grMenu
            // 
            this.grMenu.BackColor = System.Drawing.Color.Transparent;
            this.grMenu.Controls.Add(this.btdashboard);
            this.grMenu.Controls.Add(this.button2);
            this.grMenu.Controls.Add(this.button1);
            this.grMenu.Controls.Add(this.btdayendreport);
            this.grMenu.Controls.Add(this.bttaskschedule);
            this.grMenu.Controls.Add(this.btemployee);
            this.grMenu.Controls.Add(this.btattendance);
            this.grMenu.Controls.Add(this.btexit);
            this.grMenu.Location = new System.Drawing.Point(0, 12);
            this.grMenu.Name = "grMenu";
            this.grMenu.Size = new System.Drawing.Size(170, 526);
            this.grMenu.TabIndex = 14;
            this.grMenu.TabStop = false;
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Fuchsia;
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.ForeColor = System.Drawing.Color.Transparent;
            this.button2.Location = new System.Drawing.Point(5, 191);
            this.button2.Margin = new System.Windows.Forms.Padding(1);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(162, 40);
            this.button2.TabIndex = 21;
            this.button2.Text = "DAY END REPORT";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(5, 107);
            this.button1.Margin = new System.Windows.Forms.Padding(1);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(162, 40);
            this.button1.TabIndex = 20;
            this.button1.Text = "PO REGISTER";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // btdayendreport
            // 
            this.btdayendreport.BackColor = System.Drawing.Color.Crimson;
            this.btdayendreport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btdayendreport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btdayendreport.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btdayendreport.ForeColor = System.Drawing.Color.Transparent;
            this.btdayendreport.Location = new System.Drawing.Point(5, 149);
            this.btdayendreport.Margin = new System.Windows.Forms.Padding(1);
            this.btdayendreport.Name = "btdayendreport";
            this.btdayendreport.Size = new System.Drawing.Size(162, 40);
            this.btdayendreport.TabIndex = 19;
            this.btdayendreport.Text = "DAY END REPORT ENTRY";
            this.btdayendreport.UseVisualStyleBackColor = false;
            this.btdayendreport.Click += new System.EventHandler(this.btdayendreport_Click);
            // 
            // bttaskschedule
            // 
            this.bttaskschedule.BackColor = System.Drawing.Color.Green;
            this.bttaskschedule.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bttaskschedule.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bttaskschedule.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bttaskschedule.ForeColor = System.Drawing.Color.Transparent;
            this.bttaskschedule.Location = new System.Drawing.Point(5, 233);
            this.bttaskschedule.Margin = new System.Windows.Forms.Padding(1);
            this.bttaskschedule.Name = "bttaskschedule";
            this.bttaskschedule.Size = new System.Drawing.Size(162, 40);
            this.bttaskschedule.TabIndex = 18;
            this.bttaskschedule.Text = "TASK SCHEDULE";
            this.bttaskschedule.UseVisualStyleBackColor = false;
            this.bttaskschedule.Click += new System.EventHandler(this.bttaskschedule_Click);
            // 
            // btemployee
            // 
            this.btemployee.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.btemployee.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btemployee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btemployee.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btemployee.ForeColor = System.Drawing.Color.White;
            this.btemployee.Location = new System.Drawing.Point(5, 23);
            this.btemployee.Margin = new System.Windows.Forms.Padding(1);
            this.btemployee.Name = "btemployee";
            this.btemployee.Size = new System.Drawing.Size(162, 40);
            this.btemployee.TabIndex = 15;
            this.btemployee.Text = "EMPLOYEE";
            this.btemployee.UseVisualStyleBackColor = false;
            this.btemployee.Click += new System.EventHandler(this.btemployee_Click);
            // 
            // btattendance
            // 
            this.btattendance.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.btattendance.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btattendance.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btattendance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btattendance.ForeColor = System.Drawing.Color.White;
            this.btattendance.Location = new System.Drawing.Point(5, 65);
            this.btattendance.Margin = new System.Windows.Forms.Padding(1);
            this.btattendance.Name = "btattendance";
            this.btattendance.Size = new System.Drawing.Size(162, 40);
            this.btattendance.TabIndex = 14;
            this.btattendance.Text = "ATTENDANCE";
            this.btattendance.UseVisualStyleBackColor = false;
            this.btattendance.Click += new System.EventHandler(this.btattendance_Click);
            // 
            // btexit
            // 
            this.btexit.BackColor = System.Drawing.Color.OrangeRed;
            this.btexit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btexit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btexit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btexit.ForeColor = System.Drawing.Color.White;
            this.btexit.Location = new System.Drawing.Point(5, 317);
            this.btexit.Margin = new System.Windows.Forms.Padding(1);
            this.btexit.Name = "btexit";
            this.btexit.Size = new System.Drawing.Size(162, 40);
            this.btexit.TabIndex = 5;
            this.btexit.Text = "Exit";
            this.btexit.UseVisualStyleBackColor = false;
            this.btexit.Click += new System.EventHandler(this.btexit_Click);
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.updateToolStripMenuItem,
            this.versionToolStripMenuItem,
            this.hRAToolStripMenuItem,
            this.tRANSATIONToolStripMenuItem,
            this.reportToolStripMenuItem,
            this.syncDataToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1243, 30);
            this.menuStrip.TabIndex = 16;
            // 
            // updateToolStripMenuItem
            // 
            this.updateToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.updateToolStripMenuItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.updateToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("updateToolStripMenuItem.Image")));
            this.updateToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.updateToolStripMenuItem.Name = "updateToolStripMenuItem";
            this.updateToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0);
            this.updateToolStripMenuItem.Size = new System.Drawing.Size(198, 26);
            this.updateToolStripMenuItem.Click += new System.EventHandler(this.updateToolStripMenuItem_Click);
            // 
            // versionToolStripMenuItem
            // 
            this.versionToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
            this.versionToolStripMenuItem.Size = new System.Drawing.Size(57, 26);
            this.versionToolStripMenuItem.Text = "Version";
            // 
            // hRAToolStripMenuItem
            // 
            this.hRAToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.employeeToolStripMenuItem,
            this.attandanceToolStripMenuItem,
            this.employeeAdvanceToolStripMenuItem,
            this.attendanceSummaryToolStripMenuItem});
            this.hRAToolStripMenuItem.Name = "hRAToolStripMenuItem";
            this.hRAToolStripMenuItem.Size = new System.Drawing.Size(43, 26);
            this.hRAToolStripMenuItem.Text = "HRA";
            // 
            // employeeToolStripMenuItem
            // 
            this.employeeToolStripMenuItem.Name = "employeeToolStripMenuItem";
            this.employeeToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.employeeToolStripMenuItem.Text = "Employee";
            this.employeeToolStripMenuItem.Click += new System.EventHandler(this.employeeToolStripMenuItem_Click);
            // 
            // attandanceToolStripMenuItem
            // 
            this.attandanceToolStripMenuItem.Name = "attandanceToolStripMenuItem";
            this.attandanceToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.attandanceToolStripMenuItem.Text = "Attendance";
            this.attandanceToolStripMenuItem.Click += new System.EventHandler(this.attandanceToolStripMenuItem_Click);
            // 
            // employeeAdvanceToolStripMenuItem
            // 
            this.employeeAdvanceToolStripMenuItem.Name = "employeeAdvanceToolStripMenuItem";
            this.employeeAdvanceToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.employeeAdvanceToolStripMenuItem.Text = "Employee Advance";
            this.employeeAdvanceToolStripMenuItem.Click += new System.EventHandler(this.employeeAdvanceToolStripMenuItem_Click);
            // 
            // attendanceSummaryToolStripMenuItem
            // 
            this.attendanceSummaryToolStripMenuItem.Name = "attendanceSummaryToolStripMenuItem";
            this.attendanceSummaryToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.attendanceSummaryToolStripMenuItem.Text = "Attendance Summary";
            this.attendanceSummaryToolStripMenuItem.Click += new System.EventHandler(this.attendanceSummaryToolStripMenuItem_Click);
            // 
            // tRANSATIONToolStripMenuItem
            // 
            this.tRANSATIONToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hOMEDELIVERYINVOICETAGToolStripMenuItem,
            this.dayEndReportToolStripMenuItem,
            this.reOrderAMSToolStripMenuItem});
            this.tRANSATIONToolStripMenuItem.Name = "tRANSATIONToolStripMenuItem";
            this.tRANSATIONToolStripMenuItem.Size = new System.Drawing.Size(98, 26);
            this.tRANSATIONToolStripMenuItem.Text = "TRANSACTION";
            // 
            // hOMEDELIVERYINVOICETAGToolStripMenuItem
            // 
            this.hOMEDELIVERYINVOICETAGToolStripMenuItem.Name = "hOMEDELIVERYINVOICETAGToolStripMenuItem";
            this.hOMEDELIVERYINVOICETAGToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.hOMEDELIVERYINVOICETAGToolStripMenuItem.Text = "HOME DELIVERY INVOICE TAG";
            this.hOMEDELIVERYINVOICETAGToolStripMenuItem.Click += new System.EventHandler(this.hOMEDELIVERYINVOICETAGToolStripMenuItem_Click);
            // 
            // dayEndReportToolStripMenuItem
            // 
            this.dayEndReportToolStripMenuItem.Name = "dayEndReportToolStripMenuItem";
            this.dayEndReportToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.dayEndReportToolStripMenuItem.Text = "DAY END REPORT";
            this.dayEndReportToolStripMenuItem.Click += new System.EventHandler(this.dayEndReportToolStripMenuItem_Click);
            // 
            // reOrderAMSToolStripMenuItem
            // 
            this.reOrderAMSToolStripMenuItem.Name = "reOrderAMSToolStripMenuItem";
            this.reOrderAMSToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.reOrderAMSToolStripMenuItem.Text = "REORDER";
            this.reOrderAMSToolStripMenuItem.Click += new System.EventHandler(this.reOrderAMSToolStripMenuItem_Click);
            // 
            // reportToolStripMenuItem
            // 
            this.reportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.customerMonthlySalesSummaryToolStripMenuItem,
            this.branchSalesTrendToolStripMenuItem,
            this.branchUploadPOSummaryToolStripMenuItem,
            this.branchPORegisterToolStripMenuItem,
            this.itemMonthlySalesSummaryToolStripMenuItem,
            this.branchMonthlyOSSummaryOFSupplierToolStripMenuItem,
            this.branchMonthlyOSSummaryOFCustomerToolStripMenuItem,
            this.branchSalePurchaseSummaryToolStripMenuItem,
            this.branchMonthlyExpenseSummaryToolStripMenuItem,
            this.expiryReportToolStripMenuItem,
            this.homeDeliveryTrendToolStripMenuItem,
            this.branchItemAuditToolStripMenuItem,
            this.branchItemStcokToolStripMenuItem,
            this.allBranchItemStockToolStripMenuItem,
            this.dPRToolStripMenuItem,
            this.supplierOrderScheduleToolStripMenuItem,
            this.reOrderRegisterToolStripMenuItem,
            this.gSTSummaryToolStripMenuItem,
            this.debitCreditGSTSummaryToolStripMenuItem});
            this.reportToolStripMenuItem.Name = "reportToolStripMenuItem";
            this.reportToolStripMenuItem.Size = new System.Drawing.Size(60, 26);
            this.reportToolStripMenuItem.Text = "REPORT";
            // 
            // customerMonthlySalesSummaryToolStripMenuItem
            // 
            this.customerMonthlySalesSummaryToolStripMenuItem.Name = "customerMonthlySalesSummaryToolStripMenuItem";
            this.customerMonthlySalesSummaryToolStripMenuItem.Size = new System.Drawing.Size(304, 22);
            this.customerMonthlySalesSummaryToolStripMenuItem.Text = "Customer Monthly Sales Summary";
            this.customerMonthlySalesSummaryToolStripMenuItem.Click += new System.EventHandler(this.customerMonthlySalesSummaryToolStripMenuItem_Click);
            // 
            // branchSalesTrendToolStripMenuItem
            // 
            this.branchSalesTrendToolStripMenuItem.Name = "branchSalesTrendToolStripMenuItem";
            this.branchSalesTrendToolStripMenuItem.Size = new System.Drawing.Size(304, 22);
            this.branchSalesTrendToolStripMenuItem.Text = "Branch Sales Trend";
            this.branchSalesTrendToolStripMenuItem.Click += new System.EventHandler(this.branchSalesTrendToolStripMenuItem_Click);
            // 
            // branchUploadPOSummaryToolStripMenuItem
            // 
            this.branchUploadPOSummaryToolStripMenuItem.Name = "branchUploadPOSummaryToolStripMenuItem";
            this.branchUploadPOSummaryToolStripMenuItem.Size = new System.Drawing.Size(304, 22);
            this.branchUploadPOSummaryToolStripMenuItem.Text = "Branch Upload PO Summary";
            this.branchUploadPOSummaryToolStripMenuItem.Click += new System.EventHandler(this.branchUploadPOSummaryToolStripMenuItem_Click);
            // 
            // branchPORegisterToolStripMenuItem
            // 
            this.branchPORegisterToolStripMenuItem.Name = "branchPORegisterToolStripMenuItem";
            this.branchPORegisterToolStripMenuItem.Size = new System.Drawing.Size(304, 22);
            this.branchPORegisterToolStripMenuItem.Text = "Branch PO Register";
            this.branchPORegisterToolStripMenuItem.Click += new System.EventHandler(this.branchPORegisterToolStripMenuItem_Click);
            // 
            // itemMonthlySalesSummaryToolStripMenuItem
            // 
            this.itemMonthlySalesSummaryToolStripMenuItem.Name = "itemMonthlySalesSummaryToolStripMenuItem";
            this.itemMonthlySalesSummaryToolStripMenuItem.Size = new System.Drawing.Size(304, 22);
            this.itemMonthlySalesSummaryToolStripMenuItem.Text = "Item Monthly Sales Summary";
            this.itemMonthlySalesSummaryToolStripMenuItem.Click += new System.EventHandler(this.itemMonthlySalesSummaryToolStripMenuItem_Click);
            // 
            // gSTSummaryToolStripMenuItem
            // 
            this.gSTSummaryToolStripMenuItem.Name = "gSTSummaryToolStripMenuItem";
            this.gSTSummaryToolStripMenuItem.Size = new System.Drawing.Size(304, 22);
            this.gSTSummaryToolStripMenuItem.Text = "GST Summary";
            this.gSTSummaryToolStripMenuItem.Click += new System.EventHandler(this.gSTSummaryToolStripMenuItem_Click);
            // 
            // debitCreditGSTSummaryToolStripMenuItem
            // 
            this.debitCreditGSTSummaryToolStripMenuItem.Name = "debitCreditGSTSummaryToolStripMenuItem";
            this.debitCreditGSTSummaryToolStripMenuItem.Size = new System.Drawing.Size(304, 22);
            this.debitCreditGSTSummaryToolStripMenuItem.Text = "Debit/Credit GST Summary";
            this.debitCreditGSTSummaryToolStripMenuItem.Click += new System.EventHandler(this.debitCreditGSTSummaryToolStripMenuItem_Click);
            // 
            // branchMonthlyOSSummaryOFSupplierToolStripMenuItem
            // 
            this.branchMonthlyOSSummaryOFSupplierToolStripMenuItem.Name = "branchMonthlyOSSummaryOFSupplierToolStripMenuItem";
            this.branchMonthlyOSSummaryOFSupplierToolStripMenuItem.Size = new System.Drawing.Size(304, 22);
            this.branchMonthlyOSSummaryOFSupplierToolStripMenuItem.Text = "Branch Monthly OS Summary OF Supplier";
            this.branchMonthlyOSSummaryOFSupplierToolStripMenuItem.Click += new System.EventHandler(this.branchMonthlyOSSummaryOFSupplierToolStripMenuItem_Click);
            // 
            // branchMonthlyOSSummaryOFCustomerToolStripMenuItem
            // 
            this.branchMonthlyOSSummaryOFCustomerToolStripMenuItem.Name = "branchMonthlyOSSummaryOFCustomerToolStripMenuItem";
            this.branchMonthlyOSSummaryOFCustomerToolStripMenuItem.Size = new System.Drawing.Size(304, 22);
            this.branchMonthlyOSSummaryOFCustomerToolStripMenuItem.Text = "Branch Monthly OS Summary OF Customer";
            this.branchMonthlyOSSummaryOFCustomerToolStripMenuItem.Click += new System.EventHandler(this.branchMonthlyOSSummaryOFCustomerToolStripMenuItem_Click);
            // 
            // branchSalePurchaseSummaryToolStripMenuItem
            // 
            this.branchSalePurchaseSummaryToolStripMenuItem.Name = "branchSalePurchaseSummaryToolStripMenuItem";
            this.branchSalePurchaseSummaryToolStripMenuItem.Size = new System.Drawing.Size(304, 22);
            this.branchSalePurchaseSummaryToolStripMenuItem.Text = "Branch Sale && Purchase Summary";
            this.branchSalePurchaseSummaryToolStripMenuItem.Click += new System.EventHandler(this.branchSalePurchaseSummaryToolStripMenuItem_Click);
            // 
            // branchMonthlyExpenseSummaryToolStripMenuItem
            // 
            this.branchMonthlyExpenseSummaryToolStripMenuItem.Name = "branchMonthlyExpenseSummaryToolStripMenuItem";
            this.branchMonthlyExpenseSummaryToolStripMenuItem.Size = new System.Drawing.Size(304, 22);
            this.branchMonthlyExpenseSummaryToolStripMenuItem.Text = "Branch Monthly Expense Summary";
            this.branchMonthlyExpenseSummaryToolStripMenuItem.Click += new System.EventHandler(this.branchMonthlyExpenseSummaryToolStripMenuItem_Click);
            // 
            // expiryReportToolStripMenuItem
            // 
            this.expiryReportToolStripMenuItem.Name = "expiryReportToolStripMenuItem";
            this.expiryReportToolStripMenuItem.Size = new System.Drawing.Size(304, 22);
            this.expiryReportToolStripMenuItem.Text = "Expiry Report";
            this.expiryReportToolStripMenuItem.Click += new System.EventHandler(this.expiryReportToolStripMenuItem_Click);
            // 
            // homeDeliveryTrendToolStripMenuItem
            // 
            this.homeDeliveryTrendToolStripMenuItem.Name = "homeDeliveryTrendToolStripMenuItem";
            this.homeDeliveryTrendToolStripMenuItem.Size = new System.Drawing.Size(304, 22);
            this.homeDeliveryTrendToolStripMenuItem.Text = "Home Delivery Trend";
            this.homeDeliveryTrendToolStripMenuItem.Click += new System.EventHandler(this.homeDeliveryTrendToolStripMenuItem_Click);
            // 
            // branchItemAuditToolStripMenuItem
            // 
            this.branchItemAuditToolStripMenuItem.Name = "branchItemAuditToolStripMenuItem";
            this.branchItemAuditToolStripMenuItem.Size = new System.Drawing.Size(304, 22);
            this.branchItemAuditToolStripMenuItem.Text = "Branch Item Audit";
            this.branchItemAuditToolStripMenuItem.Click += new System.EventHandler(this.branchItemAuditToolStripMenuItem_Click);
            // 
            // branchItemStcokToolStripMenuItem
            // 
            this.branchItemStcokToolStripMenuItem.Name = "branchItemStcokToolStripMenuItem";
            this.branchItemStcokToolStripMenuItem.Size = new System.Drawing.Size(304, 22);
            this.branchItemStcokToolStripMenuItem.Text = "Branch Item Stcok";
            this.branchItemStcokToolStripMenuItem.Click += new System.EventHandler(this.branchItemStcokToolStripMenuItem_Click);
            // 
            // allBranchItemStockToolStripMenuItem
            // 
            this.allBranchItemStockToolStripMenuItem.Name = "allBranchItemStockToolStripMenuItem";
            this.allBranchItemStockToolStripMenuItem.Size = new System.Drawing.Size(304, 22);
            this.allBranchItemStockToolStripMenuItem.Text = "All Branch Item Stock";
            this.allBranchItemStockToolStripMenuItem.Click += new System.EventHandler(this.allBranchItemStockToolStripMenuItem_Click);
            // 
            // dPRToolStripMenuItem
            // 
            this.dPRToolStripMenuItem.Name = "dPRToolStripMenuItem";
            this.dPRToolStripMenuItem.Size = new System.Drawing.Size(304, 22);
            this.dPRToolStripMenuItem.Text = "DPR";
            this.dPRToolStripMenuItem.Click += new System.EventHandler(this.dPRToolStripMenuItem_Click);
            // 
            // supplierOrderScheduleToolStripMenuItem
            // 
            this.supplierOrderScheduleToolStripMenuItem.Name = "supplierOrderScheduleToolStripMenuItem";
            this.supplierOrderScheduleToolStripMenuItem.Size = new System.Drawing.Size(304, 22);
            this.supplierOrderScheduleToolStripMenuItem.Text = "Supplier Order Schedule";
            this.supplierOrderScheduleToolStripMenuItem.Click += new System.EventHandler(this.supplierOrderScheduleToolStripMenuItem_Click);
            // 
            // reOrderRegisterToolStripMenuItem
            // 
            this.reOrderRegisterToolStripMenuItem.Name = "reOrderRegisterToolStripMenuItem";
            this.reOrderRegisterToolStripMenuItem.Size = new System.Drawing.Size(304, 22);
            this.reOrderRegisterToolStripMenuItem.Text = "ReOrder Register";
            this.reOrderRegisterToolStripMenuItem.Click += new System.EventHandler(this.reOrderRegisterToolStripMenuItem_Click);
            // 
            // syncDataToolStripMenuItem
            // 
            this.syncDataToolStripMenuItem.Name = "syncDataToolStripMenuItem";
            this.syncDataToolStripMenuItem.Size = new System.Drawing.Size(80, 26);
            this.syncDataToolStripMenuItem.Text = "SYNC DATA";
            this.syncDataToolStripMenuItem.Click += new System.EventHandler(this.syncDataToolStripMenuItem_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar1.Location = new System.Drawing.Point(0, 604);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(1243, 23);
            this.progressBar1.TabIndex = 156;
            this.progressBar1.Visible = false;
            // 
            // btdashboard
            // 
            this.btdashboard.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.btdashboard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btdashboard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btdashboard.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btdashboard.ForeColor = System.Drawing.Color.White;
            this.btdashboard.Location = new System.Drawing.Point(4, 275);
            this.btdashboard.Margin = new System.Windows.Forms.Padding(1);
            this.btdashboard.Name = "btdashboard";
            this.btdashboard.Size = new System.Drawing.Size(162, 40);
            this.btdashboard.TabIndex = 22;
            this.btdashboard.Text = "DASHBOARD";
            this.btdashboard.UseVisualStyleBackColor = false;
            this.btdashboard.Click += new System.EventHandler(this.btdashboard_Click);
            // 
            // Menu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1243, 649);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.grMenu);
            this.Controls.Add(this.statusStrip);
            this.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "Menu";
            this.Text = "Menu";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Menu_Load);
            this.Resize += new System.EventHandler(this.Menu_Resize);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.grMenu.ResumeLayout(false);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.GroupBox grMenu;
        private System.Windows.Forms.Button btexit;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem updateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem versionToolStripMenuItem;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.ToolStripMenuItem hRAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem employeeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem attandanceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem attendanceSummaryToolStripMenuItem;
        private System.Windows.Forms.Button btattendance;
        private System.Windows.Forms.ToolStripMenuItem employeeAdvanceToolStripMenuItem;
        private System.Windows.Forms.Button btemployee;
        private System.Windows.Forms.ToolStripMenuItem reportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customerMonthlySalesSummaryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem branchSalesTrendToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem branchUploadPOSummaryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem branchPORegisterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem syncDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem itemMonthlySalesSummaryToolStripMenuItem;
        private System.Windows.Forms.Button bttaskschedule;
        private System.Windows.Forms.ToolStripMenuItem branchMonthlyOSSummaryOFSupplierToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem branchMonthlyOSSummaryOFCustomerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem branchSalePurchaseSummaryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem branchMonthlyExpenseSummaryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem expiryReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tRANSATIONToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hOMEDELIVERYINVOICETAGToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem homeDeliveryTrendToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem branchItemAuditToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem branchItemStcokToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dayEndReportToolStripMenuItem;
        private System.Windows.Forms.Button btdayendreport;
        private System.Windows.Forms.ToolStripMenuItem allBranchItemStockToolStripMenuItem;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ToolStripMenuItem dPRToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem supplierOrderScheduleToolStripMenuItem;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ToolStripMenuItem reOrderAMSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reOrderRegisterToolStripMenuItem;
        private System.Windows.Forms.Button btdashboard;
        private System.Windows.Forms.ToolStripMenuItem gSTSummaryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem debitCreditGSTSummaryToolStripMenuItem;
    }
}
