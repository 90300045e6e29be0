namespace Landaro.Vare
{
    partial class Inventory_to_excel_2025
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem Liste_til_Excel = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Inventory_to_excel_2025));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement2 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.GridInventory = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._Returvare_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._Returvare_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Returvare_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Returvare_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraGridPrintDocument1 = new Infragistics.Win.UltraWinGrid.UltraGridPrintDocument(this.components);
            this.ItemImport_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.ultraSplitter1 = new Infragistics.Win.Misc.UltraSplitter();
            this.panelRight = new Infragistics.Win.Misc.UltraPanel();
            this.ultraExplorerBarLeft = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            this.GbContent = new Infragistics.Win.Misc.UltraGroupBox();
            this.GridCategory = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.PnlGridTop = new Infragistics.Win.Misc.UltraPanel();
            this.CbxProductCategoriesNull = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.BtnUnmarkAllFromCategory = new Infragistics.Win.Misc.UltraButton();
            this.BtnMarkAllFromCategory = new Infragistics.Win.Misc.UltraButton();
            this.ugb_location = new Infragistics.Win.Misc.UltraGroupBox();
            this.Grid_location = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pnl_debitor_top = new Infragistics.Win.Misc.UltraPanel();
            this.BtnUnmarkAllFromLocation = new Infragistics.Win.Misc.UltraButton();
            this.BtnMarkAllFromLocation = new Infragistics.Win.Misc.UltraButton();
            this.ugb_settings = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.Datetime_to_date = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cb_Select_from_Query = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cb_run_null = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cb_only_active_products = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraPrintPreviewDialog1 = new Infragistics.Win.Printing.UltraPrintPreviewDialog(this.components);
            this.ultraPrintPreviewDialog2 = new Infragistics.Win.Printing.UltraPrintPreviewDialog(this.components);
            this.ultraGridPrintDocument2 = new Infragistics.Win.UltraWinGrid.UltraGridPrintDocument(this.components);
            this.ultraGridExcelExporter1 = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter(this.components);
            this.BtnListToExcel = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.GridInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.ItemImport_Fill_Panel.ClientArea.SuspendLayout();
            this.ItemImport_Fill_Panel.SuspendLayout();
            this.panelRight.ClientArea.SuspendLayout();
            this.panelRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarLeft)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbContent)).BeginInit();
            this.GbContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridCategory)).BeginInit();
            this.PnlGridTop.ClientArea.SuspendLayout();
            this.PnlGridTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbxProductCategoriesNull)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_location)).BeginInit();
            this.ugb_location.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid_location)).BeginInit();
            this.pnl_debitor_top.ClientArea.SuspendLayout();
            this.pnl_debitor_top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_settings)).BeginInit();
            this.ugb_settings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Datetime_to_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Select_from_Query)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_run_null)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_only_active_products)).BeginInit();
            this.SuspendLayout();
            // 
            // GridInventory
            // 
            this.GridInventory.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.GridInventory.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridInventory.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridInventory.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridInventory.DisplayLayout.GroupByBox.Hidden = true;
            this.GridInventory.DisplayLayout.MaxColScrollRegions = 1;
            this.GridInventory.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridInventory.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.GridInventory.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.GridInventory.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridInventory.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.GridInventory.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.GridInventory.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.GridInventory.DisplayLayout.Override.CellPadding = 0;
            this.GridInventory.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.GridInventory.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.GridInventory.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridInventory.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            this.GridInventory.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridInventory.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridInventory.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.GridInventory.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.GridInventory.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.GridInventory.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridInventory.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridInventory.DisplayLayout.UseFixedHeaders = true;
            this.GridInventory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridInventory.Location = new System.Drawing.Point(0, 0);
            this.GridInventory.Name = "GridInventory";
            this.GridInventory.Size = new System.Drawing.Size(1060, 895);
            this.GridInventory.TabIndex = 7;
            this.GridInventory.Text = "ultraGrid1";
            this.GridInventory.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridVare_InitializeLayout);
            this.GridInventory.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridVare_InitializeRow);
            this.GridInventory.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.gridVare_BeforeColumnChooserDisplayed);
            // 
            // _Returvare_Toolbars_Dock_Area_Top
            // 
            this._Returvare_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Returvare_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Returvare_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._Returvare_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Returvare_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._Returvare_Toolbars_Dock_Area_Top.Name = "_Returvare_Toolbars_Dock_Area_Top";
            this._Returvare_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1415, 55);
            this._Returvare_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _Returvare_Toolbars_Dock_Area_Bottom
            // 
            this._Returvare_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Returvare_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Returvare_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._Returvare_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Returvare_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._Returvare_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 950);
            this._Returvare_Toolbars_Dock_Area_Bottom.Name = "_Returvare_Toolbars_Dock_Area_Bottom";
            this._Returvare_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1415, 8);
            this._Returvare_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Returvare_Toolbars_Dock_Area_Left
            // 
            this._Returvare_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Returvare_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Returvare_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._Returvare_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Returvare_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._Returvare_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._Returvare_Toolbars_Dock_Area_Left.Name = "_Returvare_Toolbars_Dock_Area_Left";
            this._Returvare_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 895);
            this._Returvare_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Returvare_Toolbars_Dock_Area_Right
            // 
            this._Returvare_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Returvare_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Returvare_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._Returvare_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Returvare_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._Returvare_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1407, 55);
            this._Returvare_Toolbars_Dock_Area_Right.Name = "_Returvare_Toolbars_Dock_Area_Right";
            this._Returvare_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 895);
            this._Returvare_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ItemImport_Fill_Panel
            // 
            // 
            // ItemImport_Fill_Panel.ClientArea
            // 
            this.ItemImport_Fill_Panel.ClientArea.Controls.Add(this.GridInventory);
            this.ItemImport_Fill_Panel.ClientArea.Controls.Add(this.ultraSplitter1);
            this.ItemImport_Fill_Panel.ClientArea.Controls.Add(this.panelRight);
            this.ItemImport_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.ItemImport_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ItemImport_Fill_Panel.Location = new System.Drawing.Point(337, 55);
            this.ItemImport_Fill_Panel.Name = "ItemImport_Fill_Panel";
            this.ItemImport_Fill_Panel.Size = new System.Drawing.Size(1070, 895);
            this.ItemImport_Fill_Panel.TabIndex = 20;
            // 
            // ultraSplitter1
            // 
            this.ultraSplitter1.BackColor = System.Drawing.SystemColors.Control;
            this.ultraSplitter1.ButtonExtent = 100;
            this.ultraSplitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ultraSplitter1.Location = new System.Drawing.Point(1060, 0);
            this.ultraSplitter1.Name = "ultraSplitter1";
            this.ultraSplitter1.RestoreExtent = 200;
            this.ultraSplitter1.Size = new System.Drawing.Size(10, 895);
            this.ultraSplitter1.TabIndex = 18;
            // 
            // panelRight
            // 
            // 
            // panelRight.ClientArea
            // 
            this.panelRight.ClientArea.Controls.Add(this.ultraExplorerBarLeft);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(1070, 0);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(0, 895);
            this.panelRight.TabIndex = 17;
            // 
            // ultraExplorerBarLeft
            // 
            this.ultraExplorerBarLeft.AcceptsFocus = Infragistics.Win.DefaultableBoolean.True;
            this.ultraExplorerBarLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            Liste_til_Excel.Key = "to_excel";
            Liste_til_Excel.Text = "Liste til Excel";
            ultraExplorerBarGroup1.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] { Liste_til_Excel });
            ultraExplorerBarGroup1.Text = "Eksporter data";
            this.ultraExplorerBarLeft.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] { ultraExplorerBarGroup1 });
            this.ultraExplorerBarLeft.GroupSettings.UseMnemonics = Infragistics.Win.DefaultableBoolean.True;
            this.ultraExplorerBarLeft.ItemSettings.UseMnemonics = Infragistics.Win.DefaultableBoolean.True;
            this.ultraExplorerBarLeft.Location = new System.Drawing.Point(0, 0);
            this.ultraExplorerBarLeft.Name = "ultraExplorerBarLeft";
            this.ultraExplorerBarLeft.Size = new System.Drawing.Size(0, 895);
            this.ultraExplorerBarLeft.StyleLibraryName = "ExploreSubMenu";
            this.ultraExplorerBarLeft.TabIndex = 1;
            this.ultraExplorerBarLeft.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.ultraExplorerBarLeft.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2007;
            this.ultraExplorerBarLeft.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.ultraExplorerBarLeft_ItemClick);
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.BtnListToExcel);
            this.ultraPanel1.ClientArea.Controls.Add(this.buOk);
            this.ultraPanel1.ClientArea.Controls.Add(this.GbContent);
            this.ultraPanel1.ClientArea.Controls.Add(this.ugb_location);
            this.ultraPanel1.ClientArea.Controls.Add(this.ugb_settings);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraPanel1.Location = new System.Drawing.Point(8, 55);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(329, 895);
            this.ultraPanel1.TabIndex = 19;
            // 
            // buOk
            // 
            this.buOk.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance1.StyleResourceName = "btn_blue_120_40";
            this.buOk.Appearance = appearance1;
            this.buOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buOk.Location = new System.Drawing.Point(12, 737);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(120, 40);
            this.buOk.TabIndex = 760;
            this.buOk.Text = "Hent liste";
            this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buOk.Click += new System.EventHandler(this.buOk_Click);
            // 
            // GbContent
            // 
            this.GbContent.ContentPadding.Bottom = 3;
            this.GbContent.ContentPadding.Left = 3;
            this.GbContent.ContentPadding.Right = 3;
            this.GbContent.ContentPadding.Top = 3;
            this.GbContent.Controls.Add(this.GridCategory);
            this.GbContent.Controls.Add(this.PnlGridTop);
            this.GbContent.Location = new System.Drawing.Point(6, 469);
            this.GbContent.Name = "GbContent";
            this.GbContent.Size = new System.Drawing.Size(314, 262);
            this.GbContent.TabIndex = 759;
            this.GbContent.Text = "Varekategorier";
            // 
            // GridCategory
            // 
            this.GridCategory.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridCategory.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridCategory.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridCategory.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridCategory.DisplayLayout.GroupByBox.Hidden = true;
            this.GridCategory.DisplayLayout.MaxColScrollRegions = 1;
            this.GridCategory.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridCategory.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.GridCategory.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.GridCategory.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridCategory.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.GridCategory.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.GridCategory.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.GridCategory.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.GridCategory.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            this.GridCategory.DisplayLayout.Override.CellPadding = 0;
            this.GridCategory.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Cell;
            this.GridCategory.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridCategory.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridCategory.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridCategory.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.None;
            this.GridCategory.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.GridCategory.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.GridCategory.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridCategory.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridCategory.DisplayLayout.UseFixedHeaders = true;
            this.GridCategory.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.GridCategory.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.GridCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridCategory.Location = new System.Drawing.Point(6, 54);
            this.GridCategory.Name = "GridCategory";
            this.GridCategory.Size = new System.Drawing.Size(302, 202);
            this.GridCategory.TabIndex = 30;
            this.GridCategory.Text = "ultraGrid1";
            this.GridCategory.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.GridCategory.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridCategory_InitializeLayout);
            this.GridCategory.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridCategory_InitializeRow);
            this.GridCategory.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.GridCategory_DoubleClickRow);
            this.GridCategory.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GridCategory_MouseUp);
            // 
            // PnlGridTop
            // 
            // 
            // PnlGridTop.ClientArea
            // 
            this.PnlGridTop.ClientArea.Controls.Add(this.CbxProductCategoriesNull);
            this.PnlGridTop.ClientArea.Controls.Add(this.BtnUnmarkAllFromCategory);
            this.PnlGridTop.ClientArea.Controls.Add(this.BtnMarkAllFromCategory);
            this.PnlGridTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlGridTop.Location = new System.Drawing.Point(6, 19);
            this.PnlGridTop.Name = "PnlGridTop";
            this.PnlGridTop.Size = new System.Drawing.Size(302, 35);
            this.PnlGridTop.TabIndex = 31;
            // 
            // CbxProductCategoriesNull
            // 
            this.CbxProductCategoriesNull.AutoSize = true;
            this.CbxProductCategoriesNull.Checked = true;
            this.CbxProductCategoriesNull.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CbxProductCategoriesNull.Location = new System.Drawing.Point(139, 7);
            this.CbxProductCategoriesNull.Name = "CbxProductCategoriesNull";
            this.CbxProductCategoriesNull.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.CbxProductCategoriesNull.Size = new System.Drawing.Size(153, 17);
            this.CbxProductCategoriesNull.TabIndex = 663;
            this.CbxProductCategoriesNull.Text = "Medtag vare uden kategori";
            // 
            // BtnUnmarkAllFromCategory
            // 
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            this.BtnUnmarkAllFromCategory.Appearance = appearance3;
            this.BtnUnmarkAllFromCategory.Location = new System.Drawing.Point(39, 3);
            this.BtnUnmarkAllFromCategory.Name = "BtnUnmarkAllFromCategory";
            this.BtnUnmarkAllFromCategory.Padding = new System.Drawing.Size(3, 0);
            this.BtnUnmarkAllFromCategory.ShowOutline = false;
            this.BtnUnmarkAllFromCategory.Size = new System.Drawing.Size(30, 27);
            this.BtnUnmarkAllFromCategory.TabIndex = 70;
            this.BtnUnmarkAllFromCategory.Click += new System.EventHandler(this.BtnUnmarkAllFromCategory_Click);
            // 
            // BtnMarkAllFromCategory
            // 
            appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
            this.BtnMarkAllFromCategory.Appearance = appearance4;
            this.BtnMarkAllFromCategory.Location = new System.Drawing.Point(3, 3);
            this.BtnMarkAllFromCategory.Name = "BtnMarkAllFromCategory";
            this.BtnMarkAllFromCategory.Padding = new System.Drawing.Size(3, 0);
            this.BtnMarkAllFromCategory.ShowOutline = false;
            this.BtnMarkAllFromCategory.Size = new System.Drawing.Size(30, 27);
            this.BtnMarkAllFromCategory.TabIndex = 60;
            this.BtnMarkAllFromCategory.Click += new System.EventHandler(this.BtnMarkAllFromCategory_Click);
            // 
            // ugb_location
            // 
            this.ugb_location.ContentPadding.Bottom = 3;
            this.ugb_location.ContentPadding.Left = 3;
            this.ugb_location.ContentPadding.Right = 3;
            this.ugb_location.ContentPadding.Top = 3;
            this.ugb_location.Controls.Add(this.Grid_location);
            this.ugb_location.Controls.Add(this.pnl_debitor_top);
            this.ugb_location.Location = new System.Drawing.Point(6, 201);
            this.ugb_location.Name = "ugb_location";
            this.ugb_location.Size = new System.Drawing.Size(314, 262);
            this.ugb_location.TabIndex = 758;
            this.ugb_location.Text = "Lagersteder";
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
            this.Grid_location.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.Grid_location.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.Grid_location.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.Grid_location.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            this.Grid_location.DisplayLayout.Override.CellPadding = 0;
            this.Grid_location.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Cell;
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
            this.Grid_location.Size = new System.Drawing.Size(302, 202);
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
            this.pnl_debitor_top.ClientArea.Controls.Add(this.BtnUnmarkAllFromLocation);
            this.pnl_debitor_top.ClientArea.Controls.Add(this.BtnMarkAllFromLocation);
            this.pnl_debitor_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_debitor_top.Location = new System.Drawing.Point(6, 19);
            this.pnl_debitor_top.Name = "pnl_debitor_top";
            this.pnl_debitor_top.Size = new System.Drawing.Size(302, 35);
            this.pnl_debitor_top.TabIndex = 31;
            // 
            // BtnUnmarkAllFromLocation
            // 
            appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
            this.BtnUnmarkAllFromLocation.Appearance = appearance5;
            this.BtnUnmarkAllFromLocation.Location = new System.Drawing.Point(39, 3);
            this.BtnUnmarkAllFromLocation.Name = "BtnUnmarkAllFromLocation";
            this.BtnUnmarkAllFromLocation.Padding = new System.Drawing.Size(3, 0);
            this.BtnUnmarkAllFromLocation.ShowOutline = false;
            this.BtnUnmarkAllFromLocation.Size = new System.Drawing.Size(30, 27);
            this.BtnUnmarkAllFromLocation.TabIndex = 667;
            this.BtnUnmarkAllFromLocation.Click += new System.EventHandler(this.BtnUnmarkAllFromLocation_Click);
            // 
            // BtnMarkAllFromLocation
            // 
            appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
            this.BtnMarkAllFromLocation.Appearance = appearance6;
            this.BtnMarkAllFromLocation.Location = new System.Drawing.Point(3, 3);
            this.BtnMarkAllFromLocation.Name = "BtnMarkAllFromLocation";
            this.BtnMarkAllFromLocation.Padding = new System.Drawing.Size(3, 0);
            this.BtnMarkAllFromLocation.ShowOutline = false;
            this.BtnMarkAllFromLocation.Size = new System.Drawing.Size(30, 27);
            this.BtnMarkAllFromLocation.TabIndex = 666;
            this.BtnMarkAllFromLocation.Click += new System.EventHandler(this.BtnMarkAllFromLocation_Click);
            // 
            // ugb_settings
            // 
            this.ugb_settings.ContentPadding.Bottom = 3;
            this.ugb_settings.ContentPadding.Left = 3;
            this.ugb_settings.ContentPadding.Right = 3;
            this.ugb_settings.ContentPadding.Top = 3;
            this.ugb_settings.Controls.Add(this.ultraLabel2);
            this.ugb_settings.Controls.Add(this.Datetime_to_date);
            this.ugb_settings.Controls.Add(this.cb_Select_from_Query);
            this.ugb_settings.Controls.Add(this.cb_run_null);
            this.ugb_settings.Controls.Add(this.cb_only_active_products);
            this.ugb_settings.Location = new System.Drawing.Point(4, 6);
            this.ugb_settings.Name = "ugb_settings";
            this.ugb_settings.Size = new System.Drawing.Size(316, 189);
            this.ugb_settings.TabIndex = 757;
            this.ugb_settings.Text = "Indstillinger";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(13, 33);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(48, 16);
            this.ultraLabel2.TabIndex = 753;
            this.ultraLabel2.Text = "Til dato:";
            // 
            // Datetime_to_date
            // 
            this.Datetime_to_date.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.Datetime_to_date.DateTime = new System.DateTime(2019, 9, 18, 0, 0, 0, 0);
            this.Datetime_to_date.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.Datetime_to_date.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Datetime_to_date.FormatString = "";
            this.Datetime_to_date.Location = new System.Drawing.Point(91, 30);
            this.Datetime_to_date.Name = "Datetime_to_date";
            this.Datetime_to_date.NullText = "00-00-0000";
            this.Datetime_to_date.Size = new System.Drawing.Size(118, 23);
            this.Datetime_to_date.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement2.Months = 1;
            this.Datetime_to_date.SpinIncrement = dateTimeIncrement2;
            this.Datetime_to_date.TabIndex = 752;
            this.Datetime_to_date.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.Datetime_to_date.Value = new System.DateTime(2019, 9, 18, 0, 0, 0, 0);
            // 
            // cb_Select_from_Query
            // 
            this.cb_Select_from_Query.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cb_Select_from_Query.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_Select_from_Query.Checked = true;
            this.cb_Select_from_Query.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_Select_from_Query.Location = new System.Drawing.Point(13, 64);
            this.cb_Select_from_Query.Name = "cb_Select_from_Query";
            this.cb_Select_from_Query.Size = new System.Drawing.Size(287, 20);
            this.cb_Select_from_Query.TabIndex = 751;
            this.cb_Select_from_Query.Text = "Mulighed for at udvælge enkelte vare fra en liste.";
            // 
            // cb_run_null
            // 
            this.cb_run_null.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cb_run_null.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_run_null.Location = new System.Drawing.Point(13, 116);
            this.cb_run_null.Name = "cb_run_null";
            this.cb_run_null.Size = new System.Drawing.Size(287, 20);
            this.cb_run_null.TabIndex = 739;
            this.cb_run_null.Text = "Medtag vare med 0 beholdning";
            // 
            // cb_only_active_products
            // 
            this.cb_only_active_products.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cb_only_active_products.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_only_active_products.Checked = true;
            this.cb_only_active_products.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_only_active_products.Location = new System.Drawing.Point(13, 90);
            this.cb_only_active_products.Name = "cb_only_active_products";
            this.cb_only_active_products.Size = new System.Drawing.Size(287, 20);
            this.cb_only_active_products.TabIndex = 741;
            this.cb_only_active_products.Text = "Kun aktive vare";
            // 
            // ultraPrintPreviewDialog1
            // 
            this.ultraPrintPreviewDialog1.Document = this.ultraGridPrintDocument1;
            this.ultraPrintPreviewDialog1.Name = "ultraPrintPreviewDialog1";
            this.ultraPrintPreviewDialog1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
            // 
            // ultraPrintPreviewDialog2
            // 
            this.ultraPrintPreviewDialog2.Document = this.ultraGridPrintDocument2;
            this.ultraPrintPreviewDialog2.Name = "ultraPrintPreviewDialog1";
            this.ultraPrintPreviewDialog2.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
            // 
            // BtnListToExcel
            // 
            appearance7.StyleResourceName = "btn_green_120_40";
            this.BtnListToExcel.Appearance = appearance7;
            this.BtnListToExcel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnListToExcel.Enabled = false;
            this.BtnListToExcel.Location = new System.Drawing.Point(194, 737);
            this.BtnListToExcel.Name = "BtnListToExcel";
            this.BtnListToExcel.Padding = new System.Drawing.Size(3, 0);
            this.BtnListToExcel.ShowOutline = false;
            this.BtnListToExcel.Size = new System.Drawing.Size(120, 40);
            this.BtnListToExcel.TabIndex = 761;
            this.BtnListToExcel.Text = "Til Excel";
            this.BtnListToExcel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnListToExcel.Click += new System.EventHandler(this.BtnListToExcel_Click);
            // 
            // Inventory_to_excel_2025
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1415, 958);
            this.Controls.Add(this.ItemImport_Fill_Panel);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this._Returvare_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._Returvare_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._Returvare_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._Returvare_Toolbars_Dock_Area_Top);
            this.Name = "Inventory_to_excel_2025";
            this.Text = "Lageroptælling (Status)";
            this.Load += new System.EventHandler(this.VareStatus_Load);
            this.Shown += new System.EventHandler(this.VareOptælling_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VareStatus_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.GridInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ItemImport_Fill_Panel.ClientArea.ResumeLayout(false);
            this.ItemImport_Fill_Panel.ResumeLayout(false);
            this.panelRight.ClientArea.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarLeft)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbContent)).EndInit();
            this.GbContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridCategory)).EndInit();
            this.PnlGridTop.ClientArea.ResumeLayout(false);
            this.PnlGridTop.ClientArea.PerformLayout();
            this.PnlGridTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CbxProductCategoriesNull)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_location)).EndInit();
            this.ugb_location.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid_location)).EndInit();
            this.pnl_debitor_top.ClientArea.ResumeLayout(false);
            this.pnl_debitor_top.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugb_settings)).EndInit();
            this.ugb_settings.ResumeLayout(false);
            this.ugb_settings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Datetime_to_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Select_from_Query)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_run_null)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_only_active_products)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
