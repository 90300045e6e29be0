namespace Landaro.Functions.prompt
{
    partial class Item_sold_stat_more_customer
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement1 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement2 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Item_sold_stat_more_customer));
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this.Item_sold_stat_more_customer_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.PnlBottomRow = new Infragistics.Win.Misc.UltraPanel();
            this.GridResult = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.PnlTopRow = new Infragistics.Win.Misc.UltraPanel();
            this.gb_item_statistics = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_product_item_statistics_customer = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.grid_item_customer_groups = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.Cbx_WithDiscounts = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.BtnGenContentGridResult = new Infragistics.Win.Misc.UltraButton();
            this.Cbx_Quarters = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.Cbx_Months = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.Cbx_SalesSalesprice_YearBefore = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.Cbx_SalesCostprice_YearBefore = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.Cbx_SalesSalesprice = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.Cbx_SalesCostprice = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.BtnListToExcel = new Infragistics.Win.Misc.UltraButton();
            this.label24 = new System.Windows.Forms.Label();
            this.grid_varegruppe_all = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.label23 = new System.Windows.Forms.Label();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.cb_product_item_statistics_all = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.Datetime_from_date = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cb_product_group_all = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.Datetime_to_date = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.grid_item_statistics = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._work_order_2019_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._work_order_2019_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._work_order_2019_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._work_order_2019_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.Item_sold_stat_more_customer_Fill_Panel.ClientArea.SuspendLayout();
            this.Item_sold_stat_more_customer_Fill_Panel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.PnlBottomRow.ClientArea.SuspendLayout();
            this.PnlBottomRow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridResult)).BeginInit();
            this.PnlTopRow.ClientArea.SuspendLayout();
            this.PnlTopRow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_item_statistics)).BeginInit();
            this.gb_item_statistics.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_product_item_statistics_customer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_item_customer_groups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cbx_WithDiscounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cbx_Quarters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cbx_Months)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cbx_SalesSalesprice_YearBefore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cbx_SalesCostprice_YearBefore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cbx_SalesSalesprice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cbx_SalesCostprice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_varegruppe_all)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_product_item_statistics_all)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Datetime_from_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_product_group_all)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Datetime_to_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_item_statistics)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // _FakPrompt_2_UltraFormManager_Dock_Area_Top
            // 
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.Name = "_FakPrompt_2_UltraFormManager_Dock_Area_Top";
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(1798, 32);
            // 
            // _FakPrompt_2_UltraFormManager_Dock_Area_Bottom
            // 
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 696);
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.Name = "_FakPrompt_2_UltraFormManager_Dock_Area_Bottom";
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(1798, 8);
            // 
            // _FakPrompt_2_UltraFormManager_Dock_Area_Left
            // 
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.Name = "_FakPrompt_2_UltraFormManager_Dock_Area_Left";
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 664);
            // 
            // _FakPrompt_2_UltraFormManager_Dock_Area_Right
            // 
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(1790, 32);
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.Name = "_FakPrompt_2_UltraFormManager_Dock_Area_Right";
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 664);
            // 
            // Item_sold_stat_more_customer_Fill_Panel
            // 
            // 
            // Item_sold_stat_more_customer_Fill_Panel.ClientArea
            // 
            this.Item_sold_stat_more_customer_Fill_Panel.ClientArea.Controls.Add(this.tableLayoutPanel1);
            this.Item_sold_stat_more_customer_Fill_Panel.ClientArea.Controls.Add(this._work_order_2019_Toolbars_Dock_Area_Left);
            this.Item_sold_stat_more_customer_Fill_Panel.ClientArea.Controls.Add(this._work_order_2019_Toolbars_Dock_Area_Right);
            this.Item_sold_stat_more_customer_Fill_Panel.ClientArea.Controls.Add(this._work_order_2019_Toolbars_Dock_Area_Bottom);
            this.Item_sold_stat_more_customer_Fill_Panel.ClientArea.Controls.Add(this._work_order_2019_Toolbars_Dock_Area_Top);
            this.Item_sold_stat_more_customer_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.Item_sold_stat_more_customer_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Item_sold_stat_more_customer_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.Item_sold_stat_more_customer_Fill_Panel.Name = "Item_sold_stat_more_customer_Fill_Panel";
            this.Item_sold_stat_more_customer_Fill_Panel.Size = new System.Drawing.Size(1782, 664);
            this.Item_sold_stat_more_customer_Fill_Panel.TabIndex = 8;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.PnlBottomRow, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.PnlTopRow, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 55);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1782, 609);
            this.tableLayoutPanel1.TabIndex = 655;
            // 
            // PnlBottomRow
            // 
            this.PnlBottomRow.AutoSize = true;
            // 
            // PnlBottomRow.ClientArea
            // 
            this.PnlBottomRow.ClientArea.Controls.Add(this.GridResult);
            this.PnlBottomRow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlBottomRow.Location = new System.Drawing.Point(3, 253);
            this.PnlBottomRow.Name = "PnlBottomRow";
            this.PnlBottomRow.Size = new System.Drawing.Size(1776, 353);
            this.PnlBottomRow.TabIndex = 1;
            // 
            // GridResult
            // 
            appearance1.TextHAlignAsString = "Left";
            this.GridResult.DisplayLayout.Override.HeaderAppearance = appearance1;
            this.GridResult.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridResult.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridResult.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridResult.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridResult.DisplayLayout.GroupByBox.Hidden = true;
            this.GridResult.DisplayLayout.MaxColScrollRegions = 1;
            this.GridResult.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridResult.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.GridResult.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.GridResult.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.GridResult.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridResult.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridResult.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.GridResult.DisplayLayout.Override.CellPadding = 0;
            this.GridResult.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.GridResult.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.GridResult.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridResult.DisplayLayout.Override.FixedRowIndicator = Infragistics.Win.UltraWinGrid.FixedRowIndicator.None;
            this.GridResult.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            this.GridResult.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridResult.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridResult.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.GridResult.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.GridResult.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.GridResult.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.GridResult.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.GridResult.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.GridResult.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridResult.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridResult.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.GridResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridResult.Location = new System.Drawing.Point(0, 0);
            this.GridResult.Name = "GridResult";
            this.GridResult.Size = new System.Drawing.Size(1776, 353);
            this.GridResult.TabIndex = 659;
            this.GridResult.Text = "ultraGrid2";
            this.GridResult.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridResult_InitializeLayout);
            this.GridResult.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.GridResult_BeforeColumnChooserDisplayed);
            this.GridResult.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridResult_InitializeRow);
            // 
            // PnlTopRow
            // 
            // 
            // PnlTopRow.ClientArea
            // 
            this.PnlTopRow.ClientArea.Controls.Add(this.gb_item_statistics);
            this.PnlTopRow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlTopRow.Location = new System.Drawing.Point(3, 3);
            this.PnlTopRow.Name = "PnlTopRow";
            this.PnlTopRow.Size = new System.Drawing.Size(1776, 244);
            this.PnlTopRow.TabIndex = 0;
            // 
            // gb_item_statistics
            // 
            this.gb_item_statistics.Controls.Add(this.ultraPanel1);
            this.gb_item_statistics.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance4.FontData.SizeInPoints = 10F;
            appearance4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gb_item_statistics.HeaderAppearance = appearance4;
            this.gb_item_statistics.Location = new System.Drawing.Point(0, 0);
            this.gb_item_statistics.Name = "gb_item_statistics";
            this.gb_item_statistics.Size = new System.Drawing.Size(1776, 244);
            this.gb_item_statistics.TabIndex = 650;
            this.gb_item_statistics.Text = "Vare / Statistik grupper";
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.label1);
            this.ultraPanel1.ClientArea.Controls.Add(this.cb_product_item_statistics_customer);
            this.ultraPanel1.ClientArea.Controls.Add(this.grid_item_customer_groups);
            this.ultraPanel1.ClientArea.Controls.Add(this.Cbx_WithDiscounts);
            this.ultraPanel1.ClientArea.Controls.Add(this.BtnGenContentGridResult);
            this.ultraPanel1.ClientArea.Controls.Add(this.Cbx_Quarters);
            this.ultraPanel1.ClientArea.Controls.Add(this.Cbx_Months);
            this.ultraPanel1.ClientArea.Controls.Add(this.Cbx_SalesSalesprice_YearBefore);
            this.ultraPanel1.ClientArea.Controls.Add(this.Cbx_SalesCostprice_YearBefore);
            this.ultraPanel1.ClientArea.Controls.Add(this.Cbx_SalesSalesprice);
            this.ultraPanel1.ClientArea.Controls.Add(this.Cbx_SalesCostprice);
            this.ultraPanel1.ClientArea.Controls.Add(this.BtnListToExcel);
            this.ultraPanel1.ClientArea.Controls.Add(this.label24);
            this.ultraPanel1.ClientArea.Controls.Add(this.grid_varegruppe_all);
            this.ultraPanel1.ClientArea.Controls.Add(this.label23);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel1.ClientArea.Controls.Add(this.cb_product_item_statistics_all);
            this.ultraPanel1.ClientArea.Controls.Add(this.Datetime_from_date);
            this.ultraPanel1.ClientArea.Controls.Add(this.cb_product_group_all);
            this.ultraPanel1.ClientArea.Controls.Add(this.Datetime_to_date);
            this.ultraPanel1.ClientArea.Controls.Add(this.grid_item_statistics);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel1.Location = new System.Drawing.Point(3, 19);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(1770, 222);
            this.ultraPanel1.TabIndex = 661;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1110, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 664;
            this.label1.Text = "Debitorgrupper";
            // 
            // cb_product_item_statistics_customer
            // 
            this.cb_product_item_statistics_customer.Location = new System.Drawing.Point(1333, 11);
            this.cb_product_item_statistics_customer.Name = "cb_product_item_statistics_customer";
            this.cb_product_item_statistics_customer.Size = new System.Drawing.Size(80, 15);
            this.cb_product_item_statistics_customer.TabIndex = 663;
            this.cb_product_item_statistics_customer.Text = "Vælg alle";
            this.cb_product_item_statistics_customer.CheckedChanged += new System.EventHandler(this.cb_product_item_statistics_customer_CheckedChanged);
            // 
            // grid_item_customer_groups
            // 
            this.grid_item_customer_groups.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_item_customer_groups.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_item_customer_groups.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_item_customer_groups.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_item_customer_groups.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_item_customer_groups.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_item_customer_groups.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_item_customer_groups.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grid_item_customer_groups.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_item_customer_groups.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_item_customer_groups.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_item_customer_groups.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.grid_item_customer_groups.DisplayLayout.Override.CellPadding = 0;
            this.grid_item_customer_groups.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.grid_item_customer_groups.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_item_customer_groups.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_item_customer_groups.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            appearance2.TextHAlignAsString = "Left";
            this.grid_item_customer_groups.DisplayLayout.Override.HeaderAppearance = appearance2;
            this.grid_item_customer_groups.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_item_customer_groups.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_item_customer_groups.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_item_customer_groups.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grid_item_customer_groups.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_item_customer_groups.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_item_customer_groups.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_item_customer_groups.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_item_customer_groups.Location = new System.Drawing.Point(1113, 32);
            this.grid_item_customer_groups.Name = "grid_item_customer_groups";
            this.grid_item_customer_groups.Size = new System.Drawing.Size(300, 179);
            this.grid_item_customer_groups.TabIndex = 665;
            this.grid_item_customer_groups.Text = "ultraGrid2";
            this.grid_item_customer_groups.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_item_customer_groups_InitializeLayout);
            this.grid_item_customer_groups.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grid_item_customer_groups_MouseUp);
            // 
            // Cbx_WithDiscounts
            // 
            this.Cbx_WithDiscounts.Checked = true;
            this.Cbx_WithDiscounts.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Cbx_WithDiscounts.Location = new System.Drawing.Point(237, 132);
            this.Cbx_WithDiscounts.Name = "Cbx_WithDiscounts";
            this.Cbx_WithDiscounts.Size = new System.Drawing.Size(194, 20);
            this.Cbx_WithDiscounts.TabIndex = 662;
            this.Cbx_WithDiscounts.Text = "Medregn rabatter";
            // 
            // BtnGenContentGridResult
            // 
            appearance26.StyleLibraryName = "LandaroStyle";
            appearance26.StyleResourceName = "btn_blue_120_40";
            this.BtnGenContentGridResult.Appearance = appearance26;
            this.BtnGenContentGridResult.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnGenContentGridResult.Location = new System.Drawing.Point(1451, 32);
            this.BtnGenContentGridResult.Name = "BtnGenContentGridResult";
            this.BtnGenContentGridResult.Padding = new System.Drawing.Size(3, 0);
            this.BtnGenContentGridResult.ShowOutline = false;
            this.BtnGenContentGridResult.Size = new System.Drawing.Size(120, 40);
            this.BtnGenContentGridResult.TabIndex = 660;
            this.BtnGenContentGridResult.Text = "Lav liste";
            this.BtnGenContentGridResult.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnGenContentGridResult.Click += new System.EventHandler(this.BtnGenContentGridResult_Click);
            // 
            // Cbx_Quarters
            // 
            this.Cbx_Quarters.Checked = true;
            this.Cbx_Quarters.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Cbx_Quarters.Location = new System.Drawing.Point(237, 66);
            this.Cbx_Quarters.Name = "Cbx_Quarters";
            this.Cbx_Quarters.Size = new System.Drawing.Size(91, 20);
            this.Cbx_Quarters.TabIndex = 130;
            this.Cbx_Quarters.Text = "Kvartaler";
            // 
            // Cbx_Months
            // 
            this.Cbx_Months.Checked = true;
            this.Cbx_Months.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Cbx_Months.Location = new System.Drawing.Point(237, 88);
            this.Cbx_Months.Name = "Cbx_Months";
            this.Cbx_Months.Size = new System.Drawing.Size(88, 20);
            this.Cbx_Months.TabIndex = 140;
            this.Cbx_Months.Text = "Måneder";
            // 
            // Cbx_SalesSalesprice_YearBefore
            // 
            this.Cbx_SalesSalesprice_YearBefore.Checked = true;
            this.Cbx_SalesSalesprice_YearBefore.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Cbx_SalesSalesprice_YearBefore.Location = new System.Drawing.Point(29, 132);
            this.Cbx_SalesSalesprice_YearBefore.Name = "Cbx_SalesSalesprice_YearBefore";
            this.Cbx_SalesSalesprice_YearBefore.Size = new System.Drawing.Size(204, 20);
            this.Cbx_SalesSalesprice_YearBefore.TabIndex = 80;
            this.Cbx_SalesSalesprice_YearBefore.Text = "Salg i perioden året før (Salgspris)";
            // 
            // Cbx_SalesCostprice_YearBefore
            // 
            this.Cbx_SalesCostprice_YearBefore.Checked = true;
            this.Cbx_SalesCostprice_YearBefore.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Cbx_SalesCostprice_YearBefore.Location = new System.Drawing.Point(29, 110);
            this.Cbx_SalesCostprice_YearBefore.Name = "Cbx_SalesCostprice_YearBefore";
            this.Cbx_SalesCostprice_YearBefore.Size = new System.Drawing.Size(204, 20);
            this.Cbx_SalesCostprice_YearBefore.TabIndex = 70;
            this.Cbx_SalesCostprice_YearBefore.Text = "Salg i perioden året før (Kostpris)";
            // 
            // Cbx_SalesSalesprice
            // 
            this.Cbx_SalesSalesprice.Checked = true;
            this.Cbx_SalesSalesprice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Cbx_SalesSalesprice.Location = new System.Drawing.Point(29, 88);
            this.Cbx_SalesSalesprice.Name = "Cbx_SalesSalesprice";
            this.Cbx_SalesSalesprice.Size = new System.Drawing.Size(204, 20);
            this.Cbx_SalesSalesprice.TabIndex = 60;
            this.Cbx_SalesSalesprice.Text = "Salg i perioden (Salgspriser)";
            // 
            // Cbx_SalesCostprice
            // 
            this.Cbx_SalesCostprice.Checked = true;
            this.Cbx_SalesCostprice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Cbx_SalesCostprice.Location = new System.Drawing.Point(29, 66);
            this.Cbx_SalesCostprice.Name = "Cbx_SalesCostprice";
            this.Cbx_SalesCostprice.Size = new System.Drawing.Size(204, 20);
            this.Cbx_SalesCostprice.TabIndex = 50;
            this.Cbx_SalesCostprice.Text = "Salg i perioden (Kostpriser)";
            // 
            // BtnListToExcel
            // 
            appearance14.StyleLibraryName = "LandaroStyle";
            appearance14.StyleResourceName = "btn_green_120_40";
            this.BtnListToExcel.Appearance = appearance14;
            this.BtnListToExcel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnListToExcel.Location = new System.Drawing.Point(1451, 97);
            this.BtnListToExcel.Name = "BtnListToExcel";
            this.BtnListToExcel.Padding = new System.Drawing.Size(3, 0);
            this.BtnListToExcel.ShowOutline = false;
            this.BtnListToExcel.Size = new System.Drawing.Size(120, 40);
            this.BtnListToExcel.TabIndex = 661;
            this.BtnListToExcel.Text = "Til Excel";
            this.BtnListToExcel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnListToExcel.Click += new System.EventHandler(this.BtnListToExcel_Click);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(433, 11);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(65, 13);
            this.label24.TabIndex = 621;
            this.label24.Text = "Varegrupper";
            // 
            // grid_varegruppe_all
            // 
            this.grid_varegruppe_all.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_varegruppe_all.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_varegruppe_all.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_varegruppe_all.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_varegruppe_all.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_varegruppe_all.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_varegruppe_all.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_varegruppe_all.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grid_varegruppe_all.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_varegruppe_all.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_varegruppe_all.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_varegruppe_all.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.grid_varegruppe_all.DisplayLayout.Override.CellPadding = 0;
            this.grid_varegruppe_all.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.grid_varegruppe_all.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_varegruppe_all.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_varegruppe_all.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            appearance3.TextHAlignAsString = "Left";
            this.grid_varegruppe_all.DisplayLayout.Override.HeaderAppearance = appearance3;
            this.grid_varegruppe_all.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_varegruppe_all.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_varegruppe_all.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_varegruppe_all.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grid_varegruppe_all.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_varegruppe_all.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_varegruppe_all.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_varegruppe_all.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_varegruppe_all.Location = new System.Drawing.Point(437, 32);
            this.grid_varegruppe_all.Name = "grid_varegruppe_all";
            this.grid_varegruppe_all.Size = new System.Drawing.Size(300, 179);
            this.grid_varegruppe_all.TabIndex = 618;
            this.grid_varegruppe_all.Text = "ultraGrid2";
            this.grid_varegruppe_all.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_varegruppe_all_InitializeLayout);
            this.grid_varegruppe_all.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grid_varegruppe_all_MouseUp);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(774, 11);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(83, 13);
            this.label23.TabIndex = 620;
            this.label23.Text = "Statistik grupper";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ultraLabel1.Location = new System.Drawing.Point(11, 16);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(72, 21);
            this.ultraLabel1.TabIndex = 657;
            this.ultraLabel1.Text = "Fra dato:";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ultraLabel2.Location = new System.Drawing.Point(218, 16);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(64, 21);
            this.ultraLabel2.TabIndex = 658;
            this.ultraLabel2.Text = "Til dato:";
            // 
            // cb_product_item_statistics_all
            // 
            this.cb_product_item_statistics_all.Location = new System.Drawing.Point(997, 11);
            this.cb_product_item_statistics_all.Name = "cb_product_item_statistics_all";
            this.cb_product_item_statistics_all.Size = new System.Drawing.Size(80, 15);
            this.cb_product_item_statistics_all.TabIndex = 40;
            this.cb_product_item_statistics_all.Text = "Vælg alle";
            this.cb_product_item_statistics_all.CheckedChanged += new System.EventHandler(this.cb_product_item_statistics_all_CheckedChanged);
            // 
            // Datetime_from_date
            // 
            this.Datetime_from_date.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Year;
            this.Datetime_from_date.DateTime = new System.DateTime(2019, 9, 18, 0, 0, 0, 0);
            this.Datetime_from_date.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.Datetime_from_date.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Datetime_from_date.FormatString = "";
            this.Datetime_from_date.Location = new System.Drawing.Point(85, 11);
            this.Datetime_from_date.Name = "Datetime_from_date";
            this.Datetime_from_date.NullText = "00-00-0000";
            this.Datetime_from_date.Size = new System.Drawing.Size(118, 28);
            this.Datetime_from_date.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement1.Months = 1;
            this.Datetime_from_date.SpinIncrement = dateTimeIncrement1;
            this.Datetime_from_date.TabIndex = 10;
            this.Datetime_from_date.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.Datetime_from_date.Value = new System.DateTime(2019, 9, 18, 0, 0, 0, 0);
            // 
            // cb_product_group_all
            // 
            this.cb_product_group_all.Location = new System.Drawing.Point(657, 11);
            this.cb_product_group_all.Name = "cb_product_group_all";
            this.cb_product_group_all.Size = new System.Drawing.Size(80, 15);
            this.cb_product_group_all.TabIndex = 30;
            this.cb_product_group_all.Text = "Vælg alle";
            this.cb_product_group_all.CheckedChanged += new System.EventHandler(this.cb_product_group_all_CheckedChanged);
            // 
            // Datetime_to_date
            // 
            this.Datetime_to_date.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Year;
            this.Datetime_to_date.DateTime = new System.DateTime(2019, 9, 18, 0, 0, 0, 0);
            this.Datetime_to_date.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.Datetime_to_date.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Datetime_to_date.FormatString = "";
            this.Datetime_to_date.Location = new System.Drawing.Point(284, 11);
            this.Datetime_to_date.Name = "Datetime_to_date";
            this.Datetime_to_date.NullText = "00-00-0000";
            this.Datetime_to_date.Size = new System.Drawing.Size(118, 28);
            this.Datetime_to_date.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement2.Months = 1;
            this.Datetime_to_date.SpinIncrement = dateTimeIncrement2;
            this.Datetime_to_date.TabIndex = 20;
            this.Datetime_to_date.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.Datetime_to_date.Value = new System.DateTime(2019, 9, 18, 0, 0, 0, 0);
            // 
            // grid_item_statistics
            // 
            this.grid_item_statistics.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_item_statistics.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_item_statistics.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_item_statistics.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_item_statistics.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_item_statistics.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_item_statistics.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_item_statistics.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grid_item_statistics.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_item_statistics.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_item_statistics.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_item_statistics.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.grid_item_statistics.DisplayLayout.Override.CellPadding = 0;
            this.grid_item_statistics.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.grid_item_statistics.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_item_statistics.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_item_statistics.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            appearance15.TextHAlignAsString = "Left";
            this.grid_item_statistics.DisplayLayout.Override.HeaderAppearance = appearance15;
            this.grid_item_statistics.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_item_statistics.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_item_statistics.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_item_statistics.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grid_item_statistics.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_item_statistics.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_item_statistics.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_item_statistics.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_item_statistics.Location = new System.Drawing.Point(777, 32);
            this.grid_item_statistics.Name = "grid_item_statistics";
            this.grid_item_statistics.Size = new System.Drawing.Size(300, 179);
            this.grid_item_statistics.TabIndex = 625;
            this.grid_item_statistics.Text = "ultraGrid2";
            this.grid_item_statistics.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_item_statistics_InitializeLayout);
            this.grid_item_statistics.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grid_item_statistics_MouseUp);
            // 
            // _work_order_2019_Toolbars_Dock_Area_Left
            // 
            this._work_order_2019_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._work_order_2019_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._work_order_2019_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._work_order_2019_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._work_order_2019_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._work_order_2019_Toolbars_Dock_Area_Left.Name = "_work_order_2019_Toolbars_Dock_Area_Left";
            this._work_order_2019_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 609);
            this._work_order_2019_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this.Item_sold_stat_more_customer_Fill_Panel.ClientArea;
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _work_order_2019_Toolbars_Dock_Area_Right
            // 
            this._work_order_2019_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._work_order_2019_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._work_order_2019_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._work_order_2019_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._work_order_2019_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1782, 55);
            this._work_order_2019_Toolbars_Dock_Area_Right.Name = "_work_order_2019_Toolbars_Dock_Area_Right";
            this._work_order_2019_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 609);
            this._work_order_2019_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _work_order_2019_Toolbars_Dock_Area_Bottom
            // 
            this._work_order_2019_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._work_order_2019_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._work_order_2019_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._work_order_2019_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._work_order_2019_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 664);
            this._work_order_2019_Toolbars_Dock_Area_Bottom.Name = "_work_order_2019_Toolbars_Dock_Area_Bottom";
            this._work_order_2019_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1782, 0);
            this._work_order_2019_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _work_order_2019_Toolbars_Dock_Area_Top
            // 
            this._work_order_2019_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._work_order_2019_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._work_order_2019_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._work_order_2019_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._work_order_2019_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._work_order_2019_Toolbars_Dock_Area_Top.Name = "_work_order_2019_Toolbars_Dock_Area_Top";
            this._work_order_2019_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1782, 55);
            this._work_order_2019_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // Item_sold_stat_more_customer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1798, 704);
            this.Controls.Add(this.Item_sold_stat_more_customer_Fill_Panel);
            this.Controls.Add(this._FakPrompt_2_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._FakPrompt_2_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._FakPrompt_2_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "Item_sold_stat_more_customer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Item_sold_stat_more_customer";
            this.Load += new System.EventHandler(this.Item_sold_stat_more_customer_Load);
            this.Shown += new System.EventHandler(this.Item_sold_stat_more_customer_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Item_sold_stat_more_customer_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.Item_sold_stat_more_customer_Fill_Panel.ClientArea.ResumeLayout(false);
            this.Item_sold_stat_more_customer_Fill_Panel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.PnlBottomRow.ClientArea.ResumeLayout(false);
            this.PnlBottomRow.ResumeLayout(false);
            this.PnlBottomRow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridResult)).EndInit();
            this.PnlTopRow.ClientArea.ResumeLayout(false);
            this.PnlTopRow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_item_statistics)).EndInit();
            this.gb_item_statistics.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_product_item_statistics_customer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_item_customer_groups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cbx_WithDiscounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cbx_Quarters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cbx_Months)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cbx_SalesSalesprice_YearBefore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cbx_SalesCostprice_YearBefore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cbx_SalesSalesprice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cbx_SalesCostprice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_varegruppe_all)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_product_item_statistics_all)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Datetime_from_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_product_group_all)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Datetime_to_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_item_statistics)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
