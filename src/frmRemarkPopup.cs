/*
 * A picker over RemarksMast. Double-clicking a row copies its Remark text into
 * module.selectedcolumnval and closes the form. Escape hides and disposes the form without
 * touching that value, so it keeps whatever it held before. Rows are listed in RMID order with
 * RMID itself hidden.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Data;

namespace QUADANIA
{
    public class frmRemarkPopup : Form
    {
        private GroupBox grMain;
        private Panel panel2;
        private Label lblhead;
        private Panel pnlsubcategory;
        private DataGridView gvRemark;
        private IContainer components = null;
        public frmRemarkPopup()
        {
            InitializeComponent();
        }
        private void frmRemarkPopup_Load(object sender, EventArgs e)
        {
            loaddata();
        }
        private void loaddata()
        {
            gvRemark.DataSource = module.Query("Select RMID,RMNO,Remark from RemarksMast order by RMID");
            DataGridViewColumn dgcol1 = gvRemark.Columns[0];
            dgcol1.HeaderText = "S NO";
            dgcol1.Width = 40;
            // RMID stays hidden, so the visible columns are RMNO and Remark.
            dgcol1.Visible = false; ;
            DataGridViewColumn dgcol2 = gvRemark.Columns[1];
            dgcol2.Width = 40;
            dgcol2.HeaderText = "NO";
            DataGridViewColumn dgcol3 = gvRemark.Columns[2];
            dgcol3.Width = 200;
            dgcol3.HeaderText = "REMARK";
         }
        private void gvRemark_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The header row has index -1, so double-clicking a column header selects nothing.
            if (e.RowIndex > -1)
            {
                // Cells[2] is Remark, the third field of the select.
                module.selectedcolumnval = gvRemark.Rows[e.RowIndex].Cells[2].Value.ToString();
                this.Close();
                base.Dispose();
            }
        }


        private void frmRemarkPopup_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so Escape reaches the form even while the
            // grid has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Visible = false;
                base.Dispose();
            }
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRemarkPopup));
            this.grMain = new System.Windows.Forms.GroupBox();
            this.pnlsubcategory = new System.Windows.Forms.Panel();
            this.gvRemark = new System.Windows.Forms.DataGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblhead = new System.Windows.Forms.Label();
            this.grMain.SuspendLayout();
            this.pnlsubcategory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvRemark)).BeginInit();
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
            this.grMain.Size = new System.Drawing.Size(500, 556);
            this.grMain.TabIndex = 7;
            this.grMain.TabStop = false;
            // 
            // pnlsubcategory
            // 
            this.pnlsubcategory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlsubcategory.Controls.Add(this.gvRemark);
            this.pnlsubcategory.Location = new System.Drawing.Point(6, 36);
            this.pnlsubcategory.Name = "pnlsubcategory";
            this.pnlsubcategory.Size = new System.Drawing.Size(488, 514);
            this.pnlsubcategory.TabIndex = 542;
            // 
            // gvRemark
            // 
            this.gvRemark.AllowUserToAddRows = false;
            this.gvRemark.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gvRemark.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvRemark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvRemark.GridColor = System.Drawing.Color.MediumSeaGreen;
            this.gvRemark.Location = new System.Drawing.Point(0, 0);
            this.gvRemark.Name = "gvRemark";
            this.gvRemark.ReadOnly = true;
            this.gvRemark.RowHeadersVisible = false;
            this.gvRemark.RowHeadersWidth = 20;
            this.gvRemark.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvRemark.Size = new System.Drawing.Size(488, 514);
            this.gvRemark.TabIndex = 7;
            this.gvRemark.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvRemark_CellDoubleClick);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.lblhead);
            this.panel2.Location = new System.Drawing.Point(1, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(499, 30);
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
            this.lblhead.Size = new System.Drawing.Size(499, 30);
            this.lblhead.TabIndex = 73;
            this.lblhead.Text = "SELECT REMARK";
            this.lblhead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmRemarkPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.ClientSize = new System.Drawing.Size(517, 581);
            this.Controls.Add(this.grMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRemarkPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmRemarkPopup_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmRemarkPopup_KeyDown);
            this.grMain.ResumeLayout(false);
            this.pnlsubcategory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvRemark)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }




    }


}
