/*
 * Shows every RoyaltiTrn row for the customer in module.custcode, newest first, with
 * module.Custname in the heading. The data is loaded once when the form opens, into a read-only
 * grid with no add row. Each grid column is then labelled and sized by its position.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Data;

namespace QUADANIA
{
    public class frmPointHistory : Form
    {
        private GroupBox grMain;
        private Panel panel2;
        private Label lblhead;
        private Panel pnlsubcategory;
        private DataGridView gvHisory;
        private IContainer components = null;
        public frmPointHistory()
        {
            InitializeComponent();
        }
        private void frmPointHistory_Load(object sender, EventArgs e)
        {
            loaddata();
        }
        private void loaddata()
        {
            // This replaces the label's design-time text on every load.
            lblhead.Text = "CUSTOMER NAME :" + module.Custname;
            // The header and width settings below address columns by position, so they rely on the
            // select returning these five fields in this order.
            gvHisory.DataSource = module.Query("Select Vdt,Vno,Vtype,Amt,Point from RoyaltiTrn Where ACNo=" + module.custcode + "  order by Vdt desc ");
            DataGridViewColumn dgcol1 = gvHisory.Columns[0];
            dgcol1.HeaderText = "DATE";
            dgcol1.Width = 70;
            DataGridViewColumn dgcol2 = gvHisory.Columns[1];
            dgcol2.Width = 80;
            dgcol2.HeaderText = "BILLNO";
            DataGridViewColumn dgcol3 = gvHisory.Columns[2];
            dgcol3.Width = 50;
            dgcol3.HeaderText = "TYPE";
            DataGridViewColumn dgcol4 = gvHisory.Columns[3];
            dgcol4.Width = 80;
            dgcol4.HeaderText = "AMOUNT";
            DataGridViewColumn dgcol5 = gvHisory.Columns[4];
            dgcol5.Width = 80;
            dgcol5.HeaderText = "POINT";
        }
        private void gvCGroup_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            // Disposes the designer container, when there is one, before the base form.
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPointHistory));
            this.grMain = new System.Windows.Forms.GroupBox();
            this.pnlsubcategory = new System.Windows.Forms.Panel();
            this.gvHisory = new System.Windows.Forms.DataGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblhead = new System.Windows.Forms.Label();
            this.grMain.SuspendLayout();
            this.pnlsubcategory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvHisory)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grMain
            // 
            this.grMain.Controls.Add(this.pnlsubcategory);
            this.grMain.Controls.Add(this.panel2);
            this.grMain.Font = new System.Drawing.Font("Tahoma", 8F);
            this.grMain.Location = new System.Drawing.Point(10, 12);
            this.grMain.Name = "grMain";
            this.grMain.Size = new System.Drawing.Size(486, 556);
            this.grMain.TabIndex = 7;
            this.grMain.TabStop = false;
            // 
            // pnlsubcategory
            // 
            this.pnlsubcategory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlsubcategory.Controls.Add(this.gvHisory);
            this.pnlsubcategory.Location = new System.Drawing.Point(4, 40);
            this.pnlsubcategory.Name = "pnlsubcategory";
            this.pnlsubcategory.Size = new System.Drawing.Size(476, 510);
            this.pnlsubcategory.TabIndex = 521;
            // 
            // gvHisory
            // 
            this.gvHisory.AllowUserToAddRows = false;
            this.gvHisory.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gvHisory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvHisory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvHisory.GridColor = System.Drawing.Color.MediumSeaGreen;
            this.gvHisory.Location = new System.Drawing.Point(0, 0);
            this.gvHisory.Name = "gvHisory";
            this.gvHisory.ReadOnly = true;
            this.gvHisory.RowHeadersVisible = false;
            this.gvHisory.RowHeadersWidth = 20;
            this.gvHisory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvHisory.Size = new System.Drawing.Size(476, 510);
            this.gvHisory.TabIndex = 7;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.lblhead);
            this.panel2.Location = new System.Drawing.Point(1, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(541, 30);
            this.panel2.TabIndex = 520;
            // 
            // lblhead
            // 
            this.lblhead.BackColor = System.Drawing.Color.Transparent;
            this.lblhead.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblhead.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.lblhead.Location = new System.Drawing.Point(0, 0);
            this.lblhead.Name = "lblhead";
            this.lblhead.Size = new System.Drawing.Size(485, 30);
            this.lblhead.TabIndex = 73;
            this.lblhead.Text = "ADD FORECAST";
            this.lblhead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmPointHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(509, 581);
            this.Controls.Add(this.grMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmPointHistory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "POINT HISTORY";
            this.Load += new System.EventHandler(this.frmPointHistory_Load);
            this.grMain.ResumeLayout(false);
            this.pnlsubcategory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvHisory)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
