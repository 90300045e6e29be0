namespace Landaro.Vare
{
    partial class Inventory_to_excel_promt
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Inventory_to_excel_promt));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.pnl_main = new Infragistics.Win.Misc.UltraPanel();
            this.tbl_layout_main = new System.Windows.Forms.TableLayoutPanel();
            this.pnl_buttom = new Infragistics.Win.Misc.UltraPanel();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            this.pnl_top_left = new Infragistics.Win.Misc.UltraPanel();
            this.tbl_layout_settings = new System.Windows.Forms.TableLayoutPanel();
            this.ugb_settings = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.cb_run_null = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cb_not_active_products = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.ugb_progress = new Infragistics.Win.Misc.UltraGroupBox();
            this.cb_Select_from_Query = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.pnl_top_right = new Infragistics.Win.Misc.UltraPanel();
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
            this.tbl_layout_settings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_settings)).BeginInit();
            this.ugb_settings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_run_null)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_not_active_products)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_progress)).BeginInit();
            this.ugb_progress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Select_from_Query)).BeginInit();
            this.pnl_top_right.ClientArea.SuspendLayout();
            this.pnl_top_right.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_location)).BeginInit();
            this.ugb_location.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid_location)).BeginInit();
            this.pnl_debitor_top.ClientArea.SuspendLayout();
            this.pnl_debitor_top.SuspendLayout();
            this.InvenRegCalculate_Fill_Panel.ClientArea.SuspendLayout();
            this.InvenRegCalculate_Fill_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_main
            // 
            this.pnl_main.ClientArea.Controls.Add(this.tbl_layout_main);
            this.pnl_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_main.Location = new System.Drawing.Point(0, 0);
            this.pnl_main.Name = "pnl_main";
            this.pnl_main.Size = new System.Drawing.Size(689, 328);
            this.pnl_main.TabIndex = 560;
            // 
            // tbl_layout_main
            // 
            this.tbl_layout_main.BackColor = System.Drawing.Color.White;
            this.tbl_layout_main.ColumnCount = 2;
            this.tbl_layout_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbl_layout_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbl_layout_main.Controls.Add(this.pnl_buttom, 0, 1);
            this.tbl_layout_main.Controls.Add(this.pnl_top_left, 0, 0);
            this.tbl_layout_main.Controls.Add(this.pnl_top_right, 1, 0);
            this.tbl_layout_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbl_layout_main.Location = new System.Drawing.Point(0, 0);
            this.tbl_layout_main.Name = "tbl_layout_main";
            this.tbl_layout_main.RowCount = 1;
            this.tbl_layout_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbl_layout_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tbl_layout_main.Size = new System.Drawing.Size(689, 328);
            this.tbl_layout_main.TabIndex = 762;
            // 
            // pnl_buttom
            // 
            this.pnl_buttom.ClientArea.Controls.Add(this.buCancel);
            this.pnl_buttom.ClientArea.Controls.Add(this.buOk);
            this.tbl_layout_main.SetColumnSpan(this.pnl_buttom, 2);
            this.pnl_buttom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_buttom.Location = new System.Drawing.Point(3, 271);
            this.pnl_buttom.Name = "pnl_buttom";
            this.pnl_buttom.Size = new System.Drawing.Size(683, 54);
            this.pnl_buttom.TabIndex = 2;
            // 
            // buCancel
            // 
            this.buCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance1.Image = resources.GetObject("appearance1.Image");
            this.buCancel.Appearance = appearance1;
            this.buCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(553, 8);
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
            appearance2.Image = resources.GetObject("appearance2.Image");
            this.buOk.Appearance = appearance2;
            this.buOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buOk.Location = new System.Drawing.Point(417, 8);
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
            this.pnl_top_left.ClientArea.Controls.Add(this.tbl_layout_settings);
            this.pnl_top_left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_top_left.Location = new System.Drawing.Point(3, 3);
            this.pnl_top_left.Name = "pnl_top_left";
            this.pnl_top_left.Size = new System.Drawing.Size(338, 262);
            this.pnl_top_left.TabIndex = 0;
            // 
            // tbl_layout_settings
            // 
            this.tbl_layout_settings.ColumnCount = 1;
            this.tbl_layout_settings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbl_layout_settings.Controls.Add(this.ugb_settings, 0, 1);
            this.tbl_layout_settings.Controls.Add(this.ugb_progress, 0, 0);
            this.tbl_layout_settings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbl_layout_settings.Location = new System.Drawing.Point(0, 0);
            this.tbl_layout_settings.Name = "tbl_layout_settings";
            this.tbl_layout_settings.RowCount = 2;
            this.tbl_layout_settings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tbl_layout_settings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 216F));
            this.tbl_layout_settings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbl_layout_settings.Size = new System.Drawing.Size(338, 262);
            this.tbl_layout_settings.TabIndex = 762;
            // 
            // ugb_settings
            // 
            this.ugb_settings.ContentPadding.Bottom = 3;
            this.ugb_settings.ContentPadding.Left = 3;
            this.ugb_settings.ContentPadding.Right = 3;
            this.ugb_settings.ContentPadding.Top = 3;
            this.ugb_settings.Controls.Add(this.ultraLabel1);
            this.ugb_settings.Controls.Add(this.cb_run_null);
            this.ugb_settings.Controls.Add(this.cb_not_active_products);
            this.ugb_settings.Controls.Add(this.ultraLabel14);
            this.ugb_settings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugb_settings.Location = new System.Drawing.Point(3, 58);
            this.ugb_settings.Name = "ugb_settings";
            this.ugb_settings.Size = new System.Drawing.Size(332, 210);
            this.ugb_settings.TabIndex = 756;
            this.ugb_settings.Text = "Indstillinger";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(13, 25);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(82, 14);
            this.ultraLabel1.TabIndex = 750;
            this.ultraLabel1.Text = "Kun aktive vare";
            // 
            // cb_run_null
            // 
            this.cb_run_null.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_run_null.AutoSize = true;
            this.cb_run_null.Location = new System.Drawing.Point(302, 50);
            this.cb_run_null.Name = "cb_run_null";
            this.cb_run_null.Size = new System.Drawing.Size(14, 13);
            this.cb_run_null.TabIndex = 739;
            // 
            // cb_not_active_products
            // 
            this.cb_not_active_products.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_not_active_products.AutoSize = true;
            this.cb_not_active_products.Checked = true;
            this.cb_not_active_products.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_not_active_products.Location = new System.Drawing.Point(302, 25);
            this.cb_not_active_products.Name = "cb_not_active_products";
            this.cb_not_active_products.Size = new System.Drawing.Size(14, 13);
            this.cb_not_active_products.TabIndex = 741;
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.AutoSize = true;
            this.ultraLabel14.Location = new System.Drawing.Point(13, 50);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(160, 14);
            this.ultraLabel14.TabIndex = 747;
            this.ultraLabel14.Text = "Medtag vare med 0 beholdning";
            // 
            // ugb_progress
            // 
            this.ugb_progress.ContentPadding.Bottom = 3;
            this.ugb_progress.ContentPadding.Left = 3;
            this.ugb_progress.ContentPadding.Right = 3;
            this.ugb_progress.ContentPadding.Top = 3;
            this.ugb_progress.Controls.Add(this.cb_Select_from_Query);
            this.ugb_progress.Controls.Add(this.ultraLabel8);
            this.ugb_progress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugb_progress.Location = new System.Drawing.Point(3, 3);
            this.ugb_progress.Name = "ugb_progress";
            this.ugb_progress.Size = new System.Drawing.Size(332, 49);
            this.ugb_progress.TabIndex = 741;
            this.ugb_progress.Text = "Forløb";
            // 
            // cb_Select_from_Query
            // 
            this.cb_Select_from_Query.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_Select_from_Query.AutoSize = true;
            this.cb_Select_from_Query.Checked = true;
            this.cb_Select_from_Query.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_Select_from_Query.Location = new System.Drawing.Point(302, 22);
            this.cb_Select_from_Query.Name = "cb_Select_from_Query";
            this.cb_Select_from_Query.Size = new System.Drawing.Size(14, 13);
            this.cb_Select_from_Query.TabIndex = 743;
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Location = new System.Drawing.Point(13, 25);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(248, 14);
            this.ultraLabel8.TabIndex = 742;
            this.ultraLabel8.Text = "Mulighed for at udvælge enkelte vare fra en liste.";
            // 
            // pnl_top_right
            // 
            this.pnl_top_right.ClientArea.Controls.Add(this.ugb_location);
            this.pnl_top_right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_top_right.Location = new System.Drawing.Point(347, 3);
            this.pnl_top_right.Name = "pnl_top_right";
            this.pnl_top_right.Size = new System.Drawing.Size(339, 262);
            this.pnl_top_right.TabIndex = 1;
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
            this.ugb_location.Size = new System.Drawing.Size(339, 262);
            this.ugb_location.TabIndex = 648;
            this.ugb_location.Text = "Lokationer";
            // 
            // Grid_location
            // 
            this.Grid_location.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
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
            this.Grid_location.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.Grid_location.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            this.Grid_location.DisplayLayout.Override.CellPadding = 0;
            this.Grid_location.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Row;
            this.Grid_location.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.Grid_location.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.Grid_location.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.Grid_location.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.None;
            this.Grid_location.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.Grid_location.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.Grid_location.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.Grid_location.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.Grid_location.DisplayLayout.UseFixedHeaders = true;
            this.Grid_location.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.Grid_location.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.Grid_location.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid_location.Location = new System.Drawing.Point(6, 54);
            this.Grid_location.Name = "Grid_location";
            this.Grid_location.Size = new System.Drawing.Size(327, 202);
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
            this.pnl_debitor_top.ClientArea.Controls.Add(this.buUnmarkAllFrom);
            this.pnl_debitor_top.ClientArea.Controls.Add(this.buMarkAllFrom);
            this.pnl_debitor_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_debitor_top.Location = new System.Drawing.Point(6, 19);
            this.pnl_debitor_top.Name = "pnl_debitor_top";
            this.pnl_debitor_top.Size = new System.Drawing.Size(327, 35);
            this.pnl_debitor_top.TabIndex = 31;
            // 
            // buUnmarkAllFrom
            // 
            appearance3.Image = resources.GetObject("appearance3.Image");
            this.buUnmarkAllFrom.Appearance = appearance3;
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
            appearance4.Image = resources.GetObject("appearance4.Image");
            this.buMarkAllFrom.Appearance = appearance4;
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
            this.InvenRegCalculate_Fill_Panel.ClientArea.Controls.Add(this.pnl_main);
            this.InvenRegCalculate_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.InvenRegCalculate_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InvenRegCalculate_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.InvenRegCalculate_Fill_Panel.Name = "InvenRegCalculate_Fill_Panel";
            this.InvenRegCalculate_Fill_Panel.Size = new System.Drawing.Size(689, 328);
            this.InvenRegCalculate_Fill_Panel.TabIndex = 8;
            // 
            // Inventory_to_excel_promt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(689, 328);
            this.Controls.Add(this.InvenRegCalculate_Fill_Panel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Inventory_to_excel_promt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Optælling pr. lagersted";
            this.Load += new System.EventHandler(this.Inventory_to_excel_promt_Load);
            this.Shown += new System.EventHandler(this.Inventory_to_excel_promt_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Inventory_to_excel_promt_KeyDown);
            this.pnl_main.ClientArea.ResumeLayout(false);
            this.pnl_main.ResumeLayout(false);
            this.tbl_layout_main.ResumeLayout(false);
            this.pnl_buttom.ClientArea.ResumeLayout(false);
            this.pnl_buttom.ResumeLayout(false);
            this.pnl_top_left.ClientArea.ResumeLayout(false);
            this.pnl_top_left.ResumeLayout(false);
            this.tbl_layout_settings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugb_settings)).EndInit();
            this.ugb_settings.ResumeLayout(false);
            this.ugb_settings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_run_null)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_not_active_products)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_progress)).EndInit();
            this.ugb_progress.ResumeLayout(false);
            this.ugb_progress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Select_from_Query)).EndInit();
            this.pnl_top_right.ClientArea.ResumeLayout(false);
            this.pnl_top_right.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugb_location)).EndInit();
            this.ugb_location.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid_location)).EndInit();
            this.pnl_debitor_top.ClientArea.ResumeLayout(false);
            this.pnl_debitor_top.ResumeLayout(false);
            this.InvenRegCalculate_Fill_Panel.ClientArea.ResumeLayout(false);
            this.InvenRegCalculate_Fill_Panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Infragistics.Win.Misc.UltraPanel InvenRegCalculate_Fill_Panel;
        private Infragistics.Win.Misc.UltraPanel pnl_main;
        private Infragistics.Win.Misc.UltraGroupBox ugb_location;
        private Infragistics.Win.UltraWinGrid.UltraGrid Grid_location;
        private Infragistics.Win.Misc.UltraPanel pnl_debitor_top;
        private Infragistics.Win.Misc.UltraButton buUnmarkAllFrom;
        private Infragistics.Win.Misc.UltraButton buMarkAllFrom;
        private Infragistics.Win.Misc.UltraGroupBox ugb_progress;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_Select_from_Query;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private System.Windows.Forms.TableLayoutPanel tbl_layout_main;
        private Infragistics.Win.Misc.UltraPanel pnl_top_left;
        private Infragistics.Win.Misc.UltraPanel pnl_top_right;
        private Infragistics.Win.Misc.UltraPanel pnl_buttom;
        private System.Windows.Forms.TableLayoutPanel tbl_layout_settings;
        private Infragistics.Win.Misc.UltraButton buCancel;
        private Infragistics.Win.Misc.UltraButton buOk;
        private Infragistics.Win.Misc.UltraGroupBox ugb_settings;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_run_null;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_not_active_products;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
    }
}
