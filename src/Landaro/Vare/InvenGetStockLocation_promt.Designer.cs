using System.Windows.Forms;
using System.Drawing;

namespace Landaro.Vare
{
    partial class InvenGetStockLocation_promt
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
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InvenGetStockLocation_promt));
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.pnl_main = new Infragistics.Win.Misc.UltraPanel();
            this.tbl_layout_main = new System.Windows.Forms.TableLayoutPanel();
            this.pnl_buttom = new Infragistics.Win.Misc.UltraPanel();
            this.cb_run_work_order = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cb_run_sales_order = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbx_without_location = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            this.pnl_top_left = new Infragistics.Win.Misc.UltraPanel();
            this.ugb_location = new Infragistics.Win.Misc.UltraGroupBox();
            this.Grid_location = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pnl_debitor_top = new Infragistics.Win.Misc.UltraPanel();
            this.buUnmarkAllFrom = new Infragistics.Win.Misc.UltraButton();
            this.buMarkAllFrom = new Infragistics.Win.Misc.UltraButton();
            this.InvenRegCalculate_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.pnl_main.ClientArea.SuspendLayout();
            this.pnl_main.SuspendLayout();
            this.tbl_layout_main.SuspendLayout();
            this.pnl_buttom.ClientArea.SuspendLayout();
            this.pnl_buttom.SuspendLayout();
            this.pnl_top_left.ClientArea.SuspendLayout();
            this.pnl_top_left.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_location)).BeginInit();
            this.ugb_location.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid_location)).BeginInit();
            this.pnl_debitor_top.ClientArea.SuspendLayout();
            this.pnl_debitor_top.SuspendLayout();
            this.InvenRegCalculate_Fill_Panel.ClientArea.SuspendLayout();
            this.InvenRegCalculate_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_run_work_order)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_run_sales_order)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl_main
            // 
            // 
            // pnl_main.ClientArea
            // 
            this.pnl_main.ClientArea.Controls.Add(this.tbl_layout_main);
            this.pnl_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_main.Location = new System.Drawing.Point(0, 0);
            this.pnl_main.Name = "pnl_main";
            this.pnl_main.Size = new System.Drawing.Size(645, 450);
            this.pnl_main.TabIndex = 560;
            // 
            // tbl_layout_main
            // 
            this.tbl_layout_main.BackColor = System.Drawing.Color.White;
            this.tbl_layout_main.ColumnCount = 1;
            this.tbl_layout_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbl_layout_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbl_layout_main.Controls.Add(this.pnl_buttom, 0, 1);
            this.tbl_layout_main.Controls.Add(this.pnl_top_left, 0, 0);
            this.tbl_layout_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbl_layout_main.Location = new System.Drawing.Point(0, 0);
            this.tbl_layout_main.Name = "tbl_layout_main";
            this.tbl_layout_main.RowCount = 1;
            this.tbl_layout_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbl_layout_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tbl_layout_main.Size = new System.Drawing.Size(645, 450);
            this.tbl_layout_main.TabIndex = 762;
            // 
            // pnl_buttom
            // 
            // 
            // pnl_buttom.ClientArea
            // 
            this.pnl_buttom.ClientArea.Controls.Add(this.cb_run_work_order);
            this.pnl_buttom.ClientArea.Controls.Add(this.cb_run_sales_order);
            this.pnl_buttom.ClientArea.Controls.Add(this.ultraLabel12);
            this.pnl_buttom.ClientArea.Controls.Add(this.ultraLabel5);
            this.pnl_buttom.ClientArea.Controls.Add(this.buCancel);
            this.pnl_buttom.ClientArea.Controls.Add(this.buOk);
            this.pnl_buttom.ClientArea.Controls.Add(this.cbx_without_location);
            this.pnl_buttom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_buttom.Location = new System.Drawing.Point(3, 373);
            this.pnl_buttom.Name = "pnl_buttom";
            this.pnl_buttom.Size = new System.Drawing.Size(639, 74);
            this.pnl_buttom.TabIndex = 2;
            // 
            // cb_run_work_order
            // 
            this.cb_run_work_order.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_run_work_order.AutoSize = true;
            this.cb_run_work_order.Checked = true;
            this.cb_run_work_order.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_run_work_order.Location = new System.Drawing.Point(141, 43);
            this.cb_run_work_order.Name = "cb_run_work_order";
            this.cb_run_work_order.Size = new System.Drawing.Size(14, 13);
            this.cb_run_work_order.TabIndex = 747;
            // 
            // cb_run_sales_order
            // 
            this.cb_run_sales_order.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_run_sales_order.AutoSize = true;
            this.cb_run_sales_order.Checked = true;
            this.cb_run_sales_order.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_run_sales_order.Location = new System.Drawing.Point(141, 18);
            this.cb_run_sales_order.Name = "cb_run_sales_order";
            this.cb_run_sales_order.Size = new System.Drawing.Size(14, 13);
            this.cb_run_sales_order.TabIndex = 746;
            // 
            // cbx_without_location
            // 
            this.cbx_without_location.AutoSize = true;
            this.cbx_without_location.Location = new System.Drawing.Point(279, 48);
            this.cbx_without_location.Name = "cbx_without_location";
            this.cbx_without_location.Text = "Varer uden lokation";
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.AutoSize = true;
            this.ultraLabel12.Location = new System.Drawing.Point(9, 42);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(93, 14);
            this.ultraLabel12.TabIndex = 749;
            this.ultraLabel12.Text = "Arbejdsordrelinjer";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(9, 17);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(83, 14);
            this.ultraLabel5.TabIndex = 748;
            this.ultraLabel5.Text = "Salgsordrelinjer";
            // 
            // buCancel
            // 
            this.buCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance9.Image = ((object)(resources.GetObject("appearance9.Image")));
            this.buCancel.Appearance = appearance9;
            this.buCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(415, 17);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.ShowOutline = false;
            this.buCancel.Size = new System.Drawing.Size(120, 40);
            this.buCancel.TabIndex = 740;
            this.buCancel.Text = "Fortryd (F7)";
            this.buCancel.Click += new System.EventHandler(this.buCancel_Click);
            // 
            // buOk
            // 
            this.buOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance10.Image = ((object)(resources.GetObject("appearance10.Image")));
            this.buOk.Appearance = appearance10;
            this.buOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buOk.Location = new System.Drawing.Point(279, 17);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(120, 40);
            this.buOk.TabIndex = 739;
            this.buOk.Text = "Ok (F6)";
            this.buOk.Click += new System.EventHandler(this.buOk_Click);
            // 
            // pnl_top_left
            // 
            // 
            // pnl_top_left.ClientArea
            // 
            this.pnl_top_left.ClientArea.Controls.Add(this.ugb_location);
            this.pnl_top_left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_top_left.Location = new System.Drawing.Point(3, 3);
            this.pnl_top_left.Name = "pnl_top_left";
            this.pnl_top_left.Size = new System.Drawing.Size(639, 364);
            this.pnl_top_left.TabIndex = 0;
            // 
            // ugb_location
            // 
            this.ugb_location.ContentPadding.Bottom = 3;
            this.ugb_location.ContentPadding.Left = 3;
            this.ugb_location.ContentPadding.Right = 3;
            this.ugb_location.ContentPadding.Top = 3;
            this.ugb_location.Controls.Add(this.Grid_location);
            this.ugb_location.Controls.Add(this.pnl_debitor_top);
            this.ugb_location.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugb_location.Location = new System.Drawing.Point(0, 0);
            this.ugb_location.Name = "ugb_location";
            this.ugb_location.Size = new System.Drawing.Size(639, 364);
            this.ugb_location.TabIndex = 648;
            this.ugb_location.Text = "Lokationer";
            // 
            // Grid_location
            // 
            this.Grid_location.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.Grid_location.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.Grid_location.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.Grid_location.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.Grid_location.DisplayLayout.GroupByBox.Hidden = true;
            this.Grid_location.DisplayLayout.MaxColScrollRegions = 1;
            this.Grid_location.DisplayLayout.MaxRowScrollRegions = 1;
            this.Grid_location.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.Grid_location.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.Grid_location.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.Grid_location.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.Grid_location.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.Grid_location.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.Grid_location.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.Grid_location.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            this.Grid_location.DisplayLayout.Override.CellPadding = 0;
            this.Grid_location.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Cell;
            this.Grid_location.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.Grid_location.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this.Grid_location.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.Grid_location.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.Grid_location.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.Grid_location.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.Default;
            this.Grid_location.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.Grid_location.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.Grid_location.DisplayLayout.UseFixedHeaders = true;
            this.Grid_location.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.Grid_location.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.Vertical;
            this.Grid_location.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid_location.Location = new System.Drawing.Point(6, 54);
            this.Grid_location.Name = "Grid_location";
            this.Grid_location.Size = new System.Drawing.Size(627, 304);
            this.Grid_location.TabIndex = 30;
            this.Grid_location.Text = "ultraGrid1";
            this.Grid_location.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.Grid_location.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.Grid_location_InitializeLayout);
            this.Grid_location.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.Grid_location_InitializeRow);
            this.Grid_location.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.Grid_location_DoubleClickRow);
            this.Grid_location.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Grid_location_MouseUp);
            // 
            // pnl_debitor_top
            // 
            // 
            // pnl_debitor_top.ClientArea
            // 
            this.pnl_debitor_top.ClientArea.Controls.Add(this.buUnmarkAllFrom);
            this.pnl_debitor_top.ClientArea.Controls.Add(this.buMarkAllFrom);
            this.pnl_debitor_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_debitor_top.Location = new System.Drawing.Point(6, 19);
            this.pnl_debitor_top.Name = "pnl_debitor_top";
            this.pnl_debitor_top.Size = new System.Drawing.Size(627, 35);
            this.pnl_debitor_top.TabIndex = 31;
            // 
            // buUnmarkAllFrom
            // 
            appearance11.Image = ((object)(resources.GetObject("appearance11.Image")));
            this.buUnmarkAllFrom.Appearance = appearance11;
            this.buUnmarkAllFrom.Location = new System.Drawing.Point(39, 3);
            this.buUnmarkAllFrom.Name = "buUnmarkAllFrom";
            this.buUnmarkAllFrom.Padding = new System.Drawing.Size(3, 0);
            this.buUnmarkAllFrom.ShowOutline = false;
            this.buUnmarkAllFrom.Size = new System.Drawing.Size(30, 27);
            this.buUnmarkAllFrom.TabIndex = 667;
            this.buUnmarkAllFrom.Click += new System.EventHandler(this.buUnmarkAllFrom_Click);
            // 
            // buMarkAllFrom
            // 
            appearance12.Image = ((object)(resources.GetObject("appearance12.Image")));
            this.buMarkAllFrom.Appearance = appearance12;
            this.buMarkAllFrom.Location = new System.Drawing.Point(3, 3);
            this.buMarkAllFrom.Name = "buMarkAllFrom";
            this.buMarkAllFrom.Padding = new System.Drawing.Size(3, 0);
            this.buMarkAllFrom.ShowOutline = false;
            this.buMarkAllFrom.Size = new System.Drawing.Size(30, 27);
            this.buMarkAllFrom.TabIndex = 666;
            this.buMarkAllFrom.Click += new System.EventHandler(this.buMarkAllFrom_Click);
            // 
            // InvenRegCalculate_Fill_Panel
            // 
            // 
            // InvenRegCalculate_Fill_Panel.ClientArea
            // 
            this.InvenRegCalculate_Fill_Panel.ClientArea.Controls.Add(this.pnl_main);
            this.InvenRegCalculate_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.InvenRegCalculate_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InvenRegCalculate_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.InvenRegCalculate_Fill_Panel.Name = "InvenRegCalculate_Fill_Panel";
            this.InvenRegCalculate_Fill_Panel.Size = new System.Drawing.Size(645, 450);
            this.InvenRegCalculate_Fill_Panel.TabIndex = 8;
            // 
            // InvenGetStockLocation_promt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(645, 450);
            this.Controls.Add(this.InvenRegCalculate_Fill_Panel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "InvenGetStockLocation_promt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Lagersteder";
            this.Load += new System.EventHandler(this.InvenGetStockLocation_promt_Load);
            this.Shown += new System.EventHandler(this.InvenGetStockLocation_promt_Shown);
            this.KeyDown += new KeyEventHandler(InvenGetStockLocation_promt_KeyDown);

            this.pnl_main.ClientArea.ResumeLayout(false);
            this.pnl_main.ResumeLayout(false);
            this.tbl_layout_main.ResumeLayout(false);
            this.pnl_buttom.ClientArea.ResumeLayout(false);
            this.pnl_buttom.ClientArea.PerformLayout();
            this.pnl_buttom.ResumeLayout(false);
            this.pnl_top_left.ClientArea.ResumeLayout(false);
            this.pnl_top_left.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugb_location)).EndInit();
            this.ugb_location.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid_location)).EndInit();
            this.pnl_debitor_top.ClientArea.ResumeLayout(false);
            this.pnl_debitor_top.ResumeLayout(false);
            this.InvenRegCalculate_Fill_Panel.ClientArea.ResumeLayout(false);
            this.InvenRegCalculate_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_run_work_order)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_run_sales_order)).EndInit();
            this.ResumeLayout(false);

            }

        #endregion


        public SplashScreen.CWaitFormSmall _runWaitForm;
        private Infragistics.Win.Misc.UltraPanel InvenRegCalculate_Fill_Panel;
        private Infragistics.Win.Misc.UltraPanel pnl_main;
        private Infragistics.Win.Misc.UltraGroupBox ugb_location;
        private Infragistics.Win.UltraWinGrid.UltraGrid Grid_location;
        private Infragistics.Win.Misc.UltraPanel pnl_debitor_top;
        private Infragistics.Win.Misc.UltraButton buUnmarkAllFrom;
        private Infragistics.Win.Misc.UltraButton buMarkAllFrom;
        private System.Windows.Forms.TableLayoutPanel tbl_layout_main;
        private Infragistics.Win.Misc.UltraPanel pnl_top_left;
        private Infragistics.Win.Misc.UltraPanel pnl_buttom;
        private Infragistics.Win.Misc.UltraButton buCancel;
        private Infragistics.Win.Misc.UltraButton buOk;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cbx_without_location;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_run_work_order;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_run_sales_order;
        }

    }
