/*
 * Shows one item's purchase bills in the upper grid and its sale bills in the lower grid, each
 * with a margin percentage per row. On Load, the purchase loader runs first and then the sale
 * loader. Each loader first resets and lays out its own display table, then fetches rows through
 * module.Query, filtered by module.pcode and module.BranchmDay, and appends one formatted row per
 * result. Those two values must be set before the form loads. Each display table keeps its columns
 * for the life of the form and is only cleared of rows on reload.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Data;

namespace QUADANIA
{
    public class frmPurchaseHistory : Form
    {
        private GroupBox grMain;
        private DataGridView gvSale;
        private DataGridView gvPurchase;
        private Panel panel2;
        private Label lblhead;
        /// <summary>
        /// Display table bound to gvPurchase; its ten columns must stay in the order the grid
        /// layout code indexes them.
        /// </summary>
        DataTable dtsummary = new DataTable();
        /// <summary>
        /// Raw purchase query result, replaced on every load; only read, never bound to a grid.
        /// </summary>
        DataTable dtsummary2 = new DataTable();
        /// <summary>
        /// Display table bound to gvSale, laid out like dtsummary.
        /// </summary>
        DataTable dtsummarysale = new DataTable();
        /// <summary>
        /// Raw sale query result, replaced on every load.
        /// </summary>
        DataTable dtsummarysale2 = new DataTable();
        private IContainer components = null;
        public frmPurchaseHistory()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Empties the purchase display table and lays out gvPurchase. Columns are added only while
        /// the table has none, so a second call does not try to add duplicate column names. Header
        /// text and widths are set by position, so Columns[0] to Columns[9] must match the order of
        /// the Add calls.
        /// </summary>
        private void loadsummary()
        {
            dtsummary.Rows.Clear();
            if (dtsummary.Columns.Count == 0)
            {
                dtsummary.Columns.Add("Itemc", typeof(string));
                dtsummary.Columns.Add("ItName", typeof(string));
                dtsummary.Columns.Add("VDt", typeof(string));
                dtsummary.Columns.Add("PBillNo", typeof(string));
                dtsummary.Columns.Add("Name", typeof(string));
                dtsummary.Columns.Add("Qty", typeof(string));
                dtsummary.Columns.Add("MRP", typeof(string));
                dtsummary.Columns.Add("PDis", typeof(string));
                dtsummary.Columns.Add("Tscm", typeof(string));
                dtsummary.Columns.Add("margin", typeof(string));
            }
            // Binding comes before the column edits because the grid builds its columns from the
            // bound table; indexing gvPurchase.Columns before this would find no columns.
            gvPurchase.DataSource = dtsummary;
            DataGridViewColumn dgcol1 = gvPurchase.Columns[0];
            dgcol1.HeaderText = "ITEM CODE";
            dgcol1.Width = 60;
            // The item code stays in each row but is hidden from view.
            dgcol1.Visible = false;
            DataGridViewColumn dgcol2 = gvPurchase.Columns[1];
            dgcol2.HeaderText = "ITEM NAME";
            dgcol2.Width = 150;
            DataGridViewColumn dgcol3 = gvPurchase.Columns[2];
            dgcol3.Width = 80;
            dgcol3.HeaderText = "DATE";
            DataGridViewColumn dgcol4 = gvPurchase.Columns[3];
            dgcol4.Width = 80;
            dgcol4.HeaderText = "BILL NO";

            DataGridViewColumn dgcol5 = gvPurchase.Columns[4];
            dgcol5.Width = 150;
            dgcol5.HeaderText = "SUPPLIER NAME";
            DataGridViewColumn dgcol6 = gvPurchase.Columns[5];
            dgcol6.Width = 50;
            dgcol6.HeaderText = "QTY";
            DataGridViewColumn dgcol7 = gvPurchase.Columns[6];
            dgcol7.Width = 60;
            dgcol7.HeaderText = "MRP";
            DataGridViewColumn dgcol8 = gvPurchase.Columns[7];
            dgcol8.Width = 40;
            dgcol8.HeaderText = "DIS %";
            DataGridViewColumn dgcol9 = gvPurchase.Columns[8];
            dgcol9.Width = 50;
            dgcol9.HeaderText = "SCHEME";
            DataGridViewColumn dgcol10 = gvPurchase.Columns[9];
            dgcol10.Width = 50;
            dgcol10.HeaderText = "MARGIN";
        }

        /// <summary>
        /// Sale-side twin of loadsummary, targeting gvSale; the only header that differs is column
        /// 4, which reads CHEMIST NAME instead of SUPPLIER NAME.
        /// </summary>
        private void loadsummarysale()
        {
            dtsummarysale.Rows.Clear();
            if (dtsummarysale.Columns.Count == 0)
            {
                dtsummarysale.Columns.Add("Itemc", typeof(string));
                dtsummarysale.Columns.Add("ItName", typeof(string));
                dtsummarysale.Columns.Add("VDt", typeof(string));
                dtsummarysale.Columns.Add("PBillNo", typeof(string));
                dtsummarysale.Columns.Add("Name", typeof(string));
                dtsummarysale.Columns.Add("Qty", typeof(string));
                dtsummarysale.Columns.Add("MRP", typeof(string));
                dtsummarysale.Columns.Add("PDis", typeof(string));
                dtsummarysale.Columns.Add("Tscm", typeof(string));
                dtsummarysale.Columns.Add("margin", typeof(string));
            }
            gvSale.DataSource = dtsummarysale;
            DataGridViewColumn dgcol1 = gvSale.Columns[0];
            dgcol1.HeaderText = "ITEM CODE";
            dgcol1.Width = 60;
            dgcol1.Visible = false;
            DataGridViewColumn dgcol2 = gvSale.Columns[1];
            dgcol2.HeaderText = "ITEM NAME";
            dgcol2.Width = 150;
            DataGridViewColumn dgcol3 = gvSale.Columns[2];
            dgcol3.Width = 80;
            dgcol3.HeaderText = "DATE";
            DataGridViewColumn dgcol4 = gvSale.Columns[3];
            dgcol4.Width = 80;
            dgcol4.HeaderText = "BILL NO";

            DataGridViewColumn dgcol5 = gvSale.Columns[4];
            dgcol5.Width = 150;
            dgcol5.HeaderText = "CHEMIST NAME";
            DataGridViewColumn dgcol6 = gvSale.Columns[5];
            dgcol6.Width = 50;
            dgcol6.HeaderText = "QTY";
            DataGridViewColumn dgcol7 = gvSale.Columns[6];
            dgcol7.Width = 60;
            dgcol7.HeaderText = "MRP";
            DataGridViewColumn dgcol8 = gvSale.Columns[7];
            dgcol8.Width = 40;
            dgcol8.HeaderText = "DIS %";
            DataGridViewColumn dgcol9 = gvSale.Columns[8];
            dgcol9.Width = 50;
            dgcol9.HeaderText = "SCHEME";
            DataGridViewColumn dgcol10 = gvSale.Columns[9];
            dgcol10.Width = 50;
            dgcol10.HeaderText = "MARGIN";
        }

        /// <summary>
        /// Runs once when the form first loads, wired in InitializeComponent; the two loaders share
        /// no state, so their order only decides which grid fills first.
        /// </summary>
        private void frmPurchaseHistory_Load(object sender, EventArgs e)
        {
            loadpurchasehistory();
            loadsalehistory();
        }

        /// <summary>
        /// Fills gvSale from sale bills for the current item. Margin here comes from the amount
        /// actually billed per unit, with free quantity counted in, set against the item-master
        /// MRP.
        /// </summary>
        private void loadsalehistory()
        {
            loadsummarysale();
            // Joins sale lines to account names and to the item master on item code and matching
            // mDay, keeping type 'SB' rows, newest first. module.pcode is spliced in without
            // quotes, so it must be numeric text; module.BranchmDay is wrapped in quotes as one
            // value in the IN list.
            dtsummarysale2 = module.Query("Select BranchSalePurchase2.Itemc,Branchitem.name as Itname,Branchitem.Mrp as itMrp,Branchitem.costrate , BranchSalePurchase2. Vdt,Vno,AdminAcm.Name,CONVERT(int, Qty) as Qty,CONVERT(int, fQty) as fQty, BranchSalePurchase2.NetAmt,BranchSalePurchase2.TaxAmt, BranchSalePurchase2.mrp,BranchSalePurchase2.Dis,concat(BranchSalePurchase2.Scm1,' + ',BranchSalePurchase2.Scm2) as tscm,BranchSalePurchase2.Scm1,BranchSalePurchase2.Scm2,BranchSalePurchase2.Ntrate,Branchitem.IGST  from BranchSalePurchase2,AdminAcm,Branchitem where BranchSalePurchase2.Acno=AdminAcm.code and BranchSalePurchase2.Itemc=Branchitem.code and Branchitem.mDay=BranchSalePurchase2.mDay  and Itemc=" + module.pcode + " and BranchSalePurchase2.mDay in ('" + module.BranchmDay + "') and Vtype='SB' order by Vdt desc");
            // With no rows, the grid keeps the empty but laid-out table from loadsummarysale.
            if (dtsummarysale2.Rows.Count > 0)
            {
                for (int i = 0; i < dtsummarysale2.Rows.Count; i++)
                {
                    int scmq = Convert.ToInt32(dtsummarysale2.Rows[i]["Scm1"].ToString());
                    int scmf = Convert.ToInt32(dtsummarysale2.Rows[i]["Scm2"].ToString());

                    // Every numeric field is parsed from its ToString text, so a NULL column gives
                    // an empty string and the parse throws, which stops the rest of the load.
                    int itmcode = Convert.ToInt32(dtsummarysale2.Rows[i]["Itemc"].ToString());
                    string itnm = dtsummarysale2.Rows[i]["Itname"].ToString();
                    string dt = dtsummarysale2.Rows[i]["Vdt"].ToString();
                    string billno = dtsummarysale2.Rows[i]["VNo"].ToString();
                    string custnm = dtsummarysale2.Rows[i]["Name"].ToString();
                    int qty = Convert.ToInt32(dtsummarysale2.Rows[i]["Qty"].ToString());
                    int fqty = Convert.ToInt32(dtsummarysale2.Rows[i]["fqty"].ToString());
                    decimal mnrp = decimal.Parse(dtsummarysale2.Rows[i]["mrp"].ToString());
                    decimal dit = decimal.Parse(dtsummarysale2.Rows[i]["dis"].ToString());
                    string tscm = dtsummarysale2.Rows[i]["tscm"].ToString();
                    decimal Ntrate = decimal.Parse(dtsummarysale2.Rows[i]["Ntrate"].ToString());
                    decimal igst = decimal.Parse(dtsummarysale2.Rows[i]["IGST"].ToString());
                    decimal discamt = (Ntrate * dit) / 100;
                    decimal mrrp = decimal.Parse(dtsummarysale2.Rows[i]["itMrp"].ToString());
                    decimal cstamt = decimal.Parse(dtsummarysale2.Rows[i]["costrate"].ToString());
                    decimal NAmt = decimal.Parse(dtsummarysale2.Rows[i]["NetAmt"].ToString());
                    decimal TAmt = decimal.Parse(dtsummarysale2.Rows[i]["TaxAmt"].ToString());

                    decimal schemsale = 0;

                    decimal lineamt = NAmt + TAmt;
                    // Billed amount per unit, free units included; the zero guard avoids dividing
                    // by zero. For example, NetAmt 90 and TaxAmt 10 over qty 8 plus fqty 2 gives
                    // 100 / 10 = 10.
                    decimal unitrate = (qty + fqty) == 0 ? 0 : (NAmt + TAmt) / (qty + fqty);
                    // Item-master MRP minus the billed unit rate; with itMrp 15 and a unit rate of
                    // 10 the margin is 5.
                    decimal margin = (qty + fqty) == 0 ? 0 : mrrp - unitrate;

                    decimal mgnn = 0;
                    // The percentage is taken against the bill line's own mrp, not the item-master
                    // MRP; a zero mrp is forced to 0 to avoid division by zero. A margin of 5 on
                    // an mrp of 15 gives 33.33.
                    if (margin == 0 || mnrp == 0)
                    {
                        mgnn = 0;
                    }
                    else
                    {
                        mgnn = margin * 100 / mnrp;
                    }

                    // The date is re-parsed and shortened using the current culture. The cast to
                    // int truncates toward zero, so 33.33 shows as 33 and -4.7 as -4.
                    dtsummarysale.Rows.Add(itmcode, itnm, DateTime.Parse(dt).ToShortDateString(), billno, custnm, qty, mnrp, dit, tscm, (int)mgnn);
                }
                gvSale.DataSource = dtsummarysale;
            }
        }

        /// <summary>
        /// Fills gvPurchase from purchase rows for the current item. Unlike the sale side, margin
        /// ignores what the bill charged. It uses the item-master cost rate grossed up by IGST, set
        /// against the item-master MRP.
        /// </summary>
        private void loadpurchasehistory()
        {
            loadsummary();
            // Same join shape as the sale query, read from Branchfifo with type 'PB' and the bill
            // number taken from Pbillno; pcode and BranchmDay are spliced in the same way.
            dtsummary2 = module.Query("Select  Branchfifo.Itemc,Branchitem.name as Itname,Branchitem.Mrp as itMrp,Branchitem.costrate, Branchfifo. Vdt,Pbillno,AdminAcm.Name,CONVERT(int, TQty) as Qty,Branchfifo.mrp," +
                     "Branchfifo.cost,Pdis,concat(Branchfifo.Scm1,' + ',Branchfifo.Scm2) as tscm,Branchfifo.Scm1,Branchfifo.Scm2,Branchfifo.PRate,Branchitem.IGST " +
                     "from Branchfifo,AdminAcm,Branchitem where Branchfifo.Acno=AdminAcm.code and Branchfifo.Itemc=Branchitem.code and Branchitem.mDay=Branchfifo.mDay " +
                     "and Itemc=" + module.pcode + "  and Branchfifo.mDay in ('" + module.BranchmDay + "') and Vtype='PB' order by Vdt desc");
            if (dtsummary2.Rows.Count > 0)
            {
                for (int i = 0; i < dtsummary2.Rows.Count; i++)
                {
                    int scmq = Convert.ToInt32(dtsummary2.Rows[i]["Scm1"].ToString());
                    int scmf = Convert.ToInt32(dtsummary2.Rows[i]["Scm2"].ToString());
                    int itmcode = Convert.ToInt32(dtsummary2.Rows[i]["Itemc"].ToString());
                    string itnm = dtsummary2.Rows[i]["Itname"].ToString();
                    string dt = dtsummary2.Rows[i]["Vdt"].ToString();
                    string billno = dtsummary2.Rows[i]["Pbillno"].ToString();
                    string supnm = dtsummary2.Rows[i]["Name"].ToString();
                    int qty = Convert.ToInt32(dtsummary2.Rows[i]["Qty"].ToString());
                    decimal mnrp = decimal.Parse(dtsummary2.Rows[i]["mrp"].ToString());
                    decimal dit = decimal.Parse(dtsummary2.Rows[i]["Pdis"].ToString());
                    string tscm = dtsummary2.Rows[i]["tscm"].ToString();
                    decimal pprrate = decimal.Parse(dtsummary2.Rows[i]["PRate"].ToString());
                    decimal igst = decimal.Parse(dtsummary2.Rows[i]["IGST"].ToString());
                    decimal discamt = (pprrate * dit) / 100;
                    decimal mrrp = decimal.Parse(dtsummary2.Rows[i]["itMrp"].ToString());
                    decimal cstamt = decimal.Parse(dtsummary2.Rows[i]["costrate"].ToString());

                    decimal schemsale = 0;
                    if ((scmq > 0) && (scmf > 0))
                    {
                        schemsale = (scmf * 100) / (scmq + scmf);
                        schemsale = (pprrate * schemsale) / 100;
                    }
                    else
                    {
                        schemsale = 0;
                    }

                    // Cost including tax. For example, costrate 80 at IGST 12 gives 9.6 of tax, so
                    // Tcost is 89.6; with itMrp 100 the margin is 10.4.
                    decimal cstAtTax = (cstamt * igst) / 100;
                    decimal Tcost = (cstamt + cstAtTax);
                    // All inputs here come from the item master, so rows whose joined item-master
                    // values match get the same margin unless their bill mrp differs.
                    decimal margin = mrrp - Tcost;

                    decimal mgnn = 0;
                    if (margin == 0 || mnrp == 0)
                    {
                        mgnn = 0;
                    }
                    else
                    {
                        // Margin over the bill line's mrp; 10.4 on an mrp of 100 gives 10.4, shown
                        // as 10 after the int cast below.
                        mgnn = margin * 100 / mnrp;
                    }

                    dtsummary.Rows.Add(itmcode, itnm, DateTime.Parse(dt).ToShortDateString(), billno, supnm, qty, mnrp, dit, tscm, (int)mgnn);
                }
                gvPurchase.DataSource = dtsummary;
            }
        }
        /// <summary>
        /// components is never assigned in InitializeComponent, so only the base disposal does work
        /// here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out the header band, the purchase grid on top and the sale grid below. Both grids
        /// are read-only, with single full-row selection and no user-added or resizable rows. It
        /// also hooks Load, which is what starts the data loading.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPurchaseHistory));
            this.grMain = new System.Windows.Forms.GroupBox();
            this.gvSale = new System.Windows.Forms.DataGridView();
            this.gvPurchase = new System.Windows.Forms.DataGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblhead = new System.Windows.Forms.Label();
            this.grMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvSale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPurchase)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grMain
            // 
            this.grMain.Controls.Add(this.gvSale);
            this.grMain.Controls.Add(this.gvPurchase);
            this.grMain.Controls.Add(this.panel2);
            this.grMain.Font = new System.Drawing.Font("Tahoma", 8F);
            this.grMain.Location = new System.Drawing.Point(11, 7);
            this.grMain.Name = "grMain";
            this.grMain.Size = new System.Drawing.Size(757, 506);
            this.grMain.TabIndex = 8;
            this.grMain.TabStop = false;
            // 
            // gvSale
            // 
            this.gvSale.AllowUserToAddRows = false;
            this.gvSale.AllowUserToResizeRows = false;
            this.gvSale.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gvSale.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvSale.GridColor = System.Drawing.Color.MediumSeaGreen;
            this.gvSale.Location = new System.Drawing.Point(6, 270);
            this.gvSale.MultiSelect = false;
            this.gvSale.Name = "gvSale";
            this.gvSale.ReadOnly = true;
            this.gvSale.RowHeadersVisible = false;
            this.gvSale.RowHeadersWidth = 20;
            this.gvSale.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvSale.Size = new System.Drawing.Size(745, 228);
            this.gvSale.TabIndex = 527;
            // 
            // gvPurchase
            // 
            this.gvPurchase.AllowUserToAddRows = false;
            this.gvPurchase.AllowUserToResizeRows = false;
            this.gvPurchase.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gvPurchase.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvPurchase.GridColor = System.Drawing.Color.MediumSeaGreen;
            this.gvPurchase.Location = new System.Drawing.Point(6, 36);
            this.gvPurchase.MultiSelect = false;
            this.gvPurchase.Name = "gvPurchase";
            this.gvPurchase.ReadOnly = true;
            this.gvPurchase.RowHeadersVisible = false;
            this.gvPurchase.RowHeadersWidth = 20;
            this.gvPurchase.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvPurchase.Size = new System.Drawing.Size(745, 228);
            this.gvPurchase.TabIndex = 526;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.lblhead);
            this.panel2.Location = new System.Drawing.Point(1, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(756, 30);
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
            this.lblhead.Size = new System.Drawing.Size(756, 30);
            this.lblhead.TabIndex = 73;
            this.lblhead.Text = "PURCHASE && SALE HISRORY";
            this.lblhead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmPurchaseHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(779, 520);
            this.Controls.Add(this.grMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmPurchaseHistory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PURCHASE & SALE HISTORY";
            this.Load += new System.EventHandler(this.frmPurchaseHistory_Load);
            this.grMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvSale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPurchase)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
