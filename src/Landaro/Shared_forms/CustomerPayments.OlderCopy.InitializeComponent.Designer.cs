namespace Landaro.Shared_forms
{
    public partial class CustomerPayments
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Landaro.Shared_forms.CustomerPayments));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.PnlExportGrids = new System.Windows.Forms.Panel();
            this.GridCustomerItems = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.buUnmarkAll_Lines = new Infragistics.Win.Misc.UltraButton();
            this.buMarkAll_Lines = new Infragistics.Win.Misc.UltraButton();
            this.GridCustomers = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.buUnmarkAll_Customers = new Infragistics.Win.Misc.UltraButton();
            this.buMarkAll_Customers = new Infragistics.Win.Misc.UltraButton();
            this.PnlExportTop = new Infragistics.Win.Misc.UltraPanel();
            this.dtpFromDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpToDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.BtnCreateFile = new Infragistics.Win.Misc.UltraButton();
            this.BtnSaveSettings = new Infragistics.Win.Misc.UltraButton();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel4 = new Infragistics.Win.Misc.UltraPanel();
            this.CbFileFormat = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.TbxOutputDir = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.BtnOutputDir = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.PnlImportGrid = new Infragistics.Win.Misc.UltraPanel();
            this.GridJournal = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.PnlImportTop = new Infragistics.Win.Misc.UltraPanel();
            this.TbxImportFile = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.BtnImportFile = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel13 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel14 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel9 = new Infragistics.Win.Misc.UltraPanel();
            this.BtnShowJounalLines = new Infragistics.Win.Misc.UltraButton();
            this.label4 = new System.Windows.Forms.Label();
            this.CbJournals = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.BtnSaveSettings02_Click = new Infragistics.Win.Misc.UltraButton();
            this.CbJournalAccount = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label18 = new System.Windows.Forms.Label();
            this.BtnCreateJournal = new Infragistics.Win.Misc.UltraButton();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.AbbCharging_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.TabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ToolTips = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this._DebitorPayments_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._DebitorPayments_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._DebitorPayments_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._DebitorPayments_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this.DesktopAlert_header = new Infragistics.Win.Misc.UltraDesktopAlert(this.components);
            this.ultraTabPageControl1.SuspendLayout();
            this.PnlExportGrids.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridCustomerItems)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridCustomers)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.PnlExportTop.ClientArea.SuspendLayout();
            this.PnlExportTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpToDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            this.ultraPanel3.SuspendLayout();
            this.ultraPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbFileFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxOutputDir)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            this.PnlImportGrid.ClientArea.SuspendLayout();
            this.PnlImportGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridJournal)).BeginInit();
            this.PnlImportTop.ClientArea.SuspendLayout();
            this.PnlImportTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxImportFile)).BeginInit();
            this.ultraPanel13.SuspendLayout();
            this.ultraPanel14.SuspendLayout();
            this.ultraPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbJournals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbJournalAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
            this.AbbCharging_Fill_Panel.ClientArea.SuspendLayout();
            this.AbbCharging_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DesktopAlert_header)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.PnlExportGrids);
            this.ultraTabPageControl1.Controls.Add(this.PnlExportTop);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1365, 634);
            // 
            // PnlExportGrids
            // 
            this.PnlExportGrids.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlExportGrids.Controls.Add(this.GridCustomerItems);
            this.PnlExportGrids.Controls.Add(this.ultraPanel2);
            this.PnlExportGrids.Controls.Add(this.GridCustomers);
            this.PnlExportGrids.Controls.Add(this.ultraPanel1);
            this.PnlExportGrids.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlExportGrids.Location = new System.Drawing.Point(0, 130);
            this.PnlExportGrids.Name = "PnlExportGrids";
            this.PnlExportGrids.Size = new System.Drawing.Size(1365, 504);
            this.PnlExportGrids.TabIndex = 623;
            // 
            // GridCustomerItems
            // 
            this.GridCustomerItems.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.GridCustomerItems.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridCustomerItems.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridCustomerItems.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridCustomerItems.DisplayLayout.GroupByBox.Hidden = true;
            this.GridCustomerItems.DisplayLayout.MaxColScrollRegions = 1;
            this.GridCustomerItems.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridCustomerItems.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.GridCustomerItems.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.GridCustomerItems.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridCustomerItems.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.GridCustomerItems.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridCustomerItems.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridCustomerItems.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.GridCustomerItems.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            this.GridCustomerItems.DisplayLayout.Override.CellPadding = 0;
            this.GridCustomerItems.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Cell;
            this.GridCustomerItems.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.GridCustomerItems.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridCustomerItems.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridCustomerItems.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridCustomerItems.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.GridCustomerItems.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.GridCustomerItems.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.GridCustomerItems.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridCustomerItems.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridCustomerItems.DisplayLayout.UseFixedHeaders = true;
            this.GridCustomerItems.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.GridCustomerItems.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.GridCustomerItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridCustomerItems.Location = new System.Drawing.Point(0, 306);
            this.GridCustomerItems.Name = "GridCustomerItems";
            this.GridCustomerItems.Size = new System.Drawing.Size(1363, 196);
            this.GridCustomerItems.TabIndex = 623;
            this.GridCustomerItems.Text = "ultraGrid1";
            this.GridCustomerItems.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridCustomerItems_InitializeLayout);
            this.GridCustomerItems.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridCustomerItems_InitializeRow);
            this.GridCustomerItems.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.GridCustomerItems_DoubleClickRow);
            this.GridCustomerItems.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.GridCustomerItems_BeforeColumnChooserDisplayed);
            this.GridCustomerItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GridCustomerItems_MouseUp);
            // 
            // ultraPanel2
            // 
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.buUnmarkAll_Lines);
            this.ultraPanel2.ClientArea.Controls.Add(this.buMarkAll_Lines);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 274);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(1363, 32);
            this.ultraPanel2.TabIndex = 625;
            // 
            // buUnmarkAll_Lines
            // 
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            this.buUnmarkAll_Lines.Appearance = appearance1;
            this.buUnmarkAll_Lines.Location = new System.Drawing.Point(46, 3);
            this.buUnmarkAll_Lines.Name = "buUnmarkAll_Lines";
            this.buUnmarkAll_Lines.Padding = new System.Drawing.Size(3, 0);
            this.buUnmarkAll_Lines.ShowOutline = false;
            this.buUnmarkAll_Lines.Size = new System.Drawing.Size(30, 27);
            this.buUnmarkAll_Lines.TabIndex = 669;
            this.buUnmarkAll_Lines.Click += new System.EventHandler(this.buUnmarkAll_Lines_Click);
            // 
            // buMarkAll_Lines
            // 
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.buMarkAll_Lines.Appearance = appearance2;
            this.buMarkAll_Lines.Location = new System.Drawing.Point(10, 3);
            this.buMarkAll_Lines.Name = "buMarkAll_Lines";
            this.buMarkAll_Lines.Padding = new System.Drawing.Size(3, 0);
            this.buMarkAll_Lines.ShowOutline = false;
            this.buMarkAll_Lines.Size = new System.Drawing.Size(30, 27);
            this.buMarkAll_Lines.TabIndex = 668;
            this.buMarkAll_Lines.Click += new System.EventHandler(this.buMarkAll_Lines_Click);
            // 
            // GridCustomers
            // 
            this.GridCustomers.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridCustomers.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridCustomers.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridCustomers.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridCustomers.DisplayLayout.GroupByBox.Hidden = true;
            this.GridCustomers.DisplayLayout.MaxColScrollRegions = 1;
            this.GridCustomers.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridCustomers.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.GridCustomers.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.GridCustomers.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridCustomers.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.GridCustomers.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridCustomers.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridCustomers.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.GridCustomers.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            this.GridCustomers.DisplayLayout.Override.CellPadding = 0;
            this.GridCustomers.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Cell;
            this.GridCustomers.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridCustomers.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridCustomers.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridCustomers.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.GridCustomers.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.GridCustomers.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.GridCustomers.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridCustomers.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridCustomers.DisplayLayout.UseFixedHeaders = true;
            this.GridCustomers.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.GridCustomers.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.GridCustomers.Dock = System.Windows.Forms.DockStyle.Top;
            this.GridCustomers.Location = new System.Drawing.Point(0, 32);
            this.GridCustomers.Name = "GridCustomers";
            this.GridCustomers.Size = new System.Drawing.Size(1363, 242);
            this.GridCustomers.TabIndex = 548;
            this.GridCustomers.Text = "ultraGrid1";
            this.GridCustomers.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridCustomers_InitializeLayout);
            this.GridCustomers.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridCustomers_InitializeRow);
            this.GridCustomers.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.GridCustomers_DoubleClickRow);
            this.GridCustomers.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.GridCustomers_BeforeColumnChooserDisplayed);
            this.GridCustomers.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GridCustomers_MouseUp);
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.buUnmarkAll_Customers);
            this.ultraPanel1.ClientArea.Controls.Add(this.buMarkAll_Customers);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(1363, 32);
            this.ultraPanel1.TabIndex = 624;
            // 
            // buUnmarkAll_Customers
            // 
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            this.buUnmarkAll_Customers.Appearance = appearance3;
            this.buUnmarkAll_Customers.Location = new System.Drawing.Point(46, 3);
            this.buUnmarkAll_Customers.Name = "buUnmarkAll_Customers";
            this.buUnmarkAll_Customers.Padding = new System.Drawing.Size(3, 0);
            this.buUnmarkAll_Customers.ShowOutline = false;
            this.buUnmarkAll_Customers.Size = new System.Drawing.Size(30, 27);
            this.buUnmarkAll_Customers.TabIndex = 669;
            this.buUnmarkAll_Customers.Click += new System.EventHandler(this.buUnmarkAll_Customers_Click);
            // 
            // buMarkAll_Customers
            // 
            appearance23.Image = ((object)(resources.GetObject("appearance4.Image")));
            this.buMarkAll_Customers.Appearance = appearance23;
            this.buMarkAll_Customers.Location = new System.Drawing.Point(10, 3);
            this.buMarkAll_Customers.Name = "buMarkAll_Customers";
            this.buMarkAll_Customers.Padding = new System.Drawing.Size(3, 0);
            this.buMarkAll_Customers.ShowOutline = false;
            this.buMarkAll_Customers.Size = new System.Drawing.Size(30, 27);
            this.buMarkAll_Customers.TabIndex = 668;
            this.buMarkAll_Customers.Click += new System.EventHandler(this.buMarkAll_Customers_Click);
            // 
            // PnlExportTop
            // 
            // 
            // PnlExportTop.ClientArea
            // 
            this.PnlExportTop.ClientArea.Controls.Add(this.dtpFromDate);
            this.PnlExportTop.ClientArea.Controls.Add(this.label6);
            this.PnlExportTop.ClientArea.Controls.Add(this.label1);
            this.PnlExportTop.ClientArea.Controls.Add(this.dtpToDate);
            this.PnlExportTop.ClientArea.Controls.Add(this.pictureBox6);
            this.PnlExportTop.ClientArea.Controls.Add(this.BtnCreateFile);
            this.PnlExportTop.ClientArea.Controls.Add(this.BtnSaveSettings);
            this.PnlExportTop.ClientArea.Controls.Add(this.pictureBox9);
            this.PnlExportTop.ClientArea.Controls.Add(this.ultraPanel3);
            this.PnlExportTop.ClientArea.Controls.Add(this.ultraPanel4);
            this.PnlExportTop.ClientArea.Controls.Add(this.CbFileFormat);
            this.PnlExportTop.ClientArea.Controls.Add(this.TbxOutputDir);
            this.PnlExportTop.ClientArea.Controls.Add(this.BtnOutputDir);
            this.PnlExportTop.ClientArea.Controls.Add(this.ultraLabel1);
            this.PnlExportTop.ClientArea.Controls.Add(this.ultraLabel2);
            this.PnlExportTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlExportTop.Location = new System.Drawing.Point(0, 0);
            this.PnlExportTop.Name = "PnlExportTop";
            this.PnlExportTop.Size = new System.Drawing.Size(1365, 130);
            this.PnlExportTop.TabIndex = 693;
            // 
            // dtpFromDate
            // 
            appearance25.BackColor = System.Drawing.Color.White;
            this.dtpFromDate.Appearance = appearance25;
            this.dtpFromDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Always;
            this.dtpFromDate.BackColor = System.Drawing.Color.White;
            this.dtpFromDate.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtpFromDate.Location = new System.Drawing.Point(107, 29);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.NullText = "00-00-0000";
            this.dtpFromDate.Size = new System.Drawing.Size(96, 21);
            this.dtpFromDate.TabIndex = 695;
            this.dtpFromDate.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.dtpFromDate.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(209, 33);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(10, 13);
            this.label6.TabIndex = 698;
            this.label6.Text = "-";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(34, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 697;
            this.label1.Text = "Periode:";
            // 
            // dtpToDate
            // 
            appearance27.BackColor = System.Drawing.Color.White;
            this.dtpToDate.Appearance = appearance27;
            this.dtpToDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Always;
            this.dtpToDate.BackColor = System.Drawing.Color.White;
            this.dtpToDate.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtpToDate.Location = new System.Drawing.Point(225, 29);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.NullText = "00-00-0000";
            this.dtpToDate.Size = new System.Drawing.Size(96, 21);
            this.dtpToDate.TabIndex = 696;
            this.dtpToDate.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.dtpToDate.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(11, 6);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(20, 20);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox6.TabIndex = 616;
            this.pictureBox6.TabStop = false;
            // 
            // BtnCreateFile
            // 
            appearance20.StyleResourceName = "btn_green_120_40";
            this.BtnCreateFile.Appearance = appearance20;
            this.BtnCreateFile.Enabled = false;
            this.BtnCreateFile.Location = new System.Drawing.Point(377, 76);
            this.BtnCreateFile.Name = "BtnCreateFile";
            this.BtnCreateFile.Padding = new System.Drawing.Size(3, 0);
            this.BtnCreateFile.ShowOutline = false;
            this.BtnCreateFile.Size = new System.Drawing.Size(120, 40);
            this.BtnCreateFile.TabIndex = 691;
            this.BtnCreateFile.Text = "Dan fil";
            this.BtnCreateFile.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnCreateFile.Click += new System.EventHandler(this.BtnCreateFile_Click);
            // 
            // BtnSaveSettings
            // 
            appearance10.StyleResourceName = "btn_blue_120_40";
            this.BtnSaveSettings.Appearance = appearance10;
            this.BtnSaveSettings.Location = new System.Drawing.Point(377, 30);
            this.BtnSaveSettings.Name = "BtnSaveSettings";
            this.BtnSaveSettings.Padding = new System.Drawing.Size(3, 0);
            this.BtnSaveSettings.ShowOutline = false;
            this.BtnSaveSettings.Size = new System.Drawing.Size(120, 40);
            this.BtnSaveSettings.TabIndex = 690;
            this.BtnSaveSettings.Text = "Gem opsætning";
            this.BtnSaveSettings.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnSaveSettings.Click += new System.EventHandler(this.BtnSaveSettings_Click);
            // 
            // pictureBox9
            // 
            this.pictureBox9.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox9.Image")));
            this.pictureBox9.Location = new System.Drawing.Point(346, 6);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(20, 20);
            this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox9.TabIndex = 618;
            this.pictureBox9.TabStop = false;
            // 
            // ultraPanel3
            // 
            appearance53.StyleResourceName = "DefaultLineSeparator";
            this.ultraPanel3.Appearance = appearance53;
            this.ultraPanel3.Location = new System.Drawing.Point(11, 30);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(2, 91);
            this.ultraPanel3.TabIndex = 637;
            // 
            // ultraPanel4
            // 
            appearance6.StyleResourceName = "DefaultLineSeparator";
            this.ultraPanel4.Appearance = appearance6;
            this.ultraPanel4.Location = new System.Drawing.Point(346, 30);
            this.ultraPanel4.Name = "ultraPanel4";
            this.ultraPanel4.Size = new System.Drawing.Size(2, 91);
            this.ultraPanel4.TabIndex = 638;
            // 
            // CbFileFormat
            // 
            this.CbFileFormat.AutoSize = false;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbFileFormat.DisplayLayout.Appearance = appearance13;
            this.CbFileFormat.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbFileFormat.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance15.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance15.BorderColor = System.Drawing.SystemColors.Window;
            this.CbFileFormat.DisplayLayout.GroupByBox.Appearance = appearance15;
            appearance14.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbFileFormat.DisplayLayout.GroupByBox.BandLabelAppearance = appearance14;
            this.CbFileFormat.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbFileFormat.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            this.CbFileFormat.DisplayLayout.MaxColScrollRegions = 1;
            this.CbFileFormat.DisplayLayout.MaxRowScrollRegions = 1;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbFileFormat.DisplayLayout.Override.ActiveCellAppearance = appearance18;
            appearance19.BackColor = System.Drawing.SystemColors.Highlight;
            appearance19.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbFileFormat.DisplayLayout.Override.ActiveRowAppearance = appearance19;
            this.CbFileFormat.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.CbFileFormat.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            this.CbFileFormat.DisplayLayout.Override.CardAreaAppearance = appearance21;
            appearance22.BorderColor = System.Drawing.Color.Silver;
            appearance22.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbFileFormat.DisplayLayout.Override.CellAppearance = appearance22;
            this.CbFileFormat.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.CbFileFormat.DisplayLayout.Override.CellPadding = 0;
            appearance24.BackColor = System.Drawing.SystemColors.Control;
            appearance24.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance24.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance24.BorderColor = System.Drawing.SystemColors.Window;
            this.CbFileFormat.DisplayLayout.Override.GroupByRowAppearance = appearance24;
            appearance26.TextHAlignAsString = "Left";
            this.CbFileFormat.DisplayLayout.Override.HeaderAppearance = appearance26;
            this.CbFileFormat.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbFileFormat.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance28.BackColor = System.Drawing.SystemColors.Window;
            appearance28.BorderColor = System.Drawing.Color.Silver;
            this.CbFileFormat.DisplayLayout.Override.RowAppearance = appearance28;
            this.CbFileFormat.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance29.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbFileFormat.DisplayLayout.Override.TemplateAddRowAppearance = appearance29;
            this.CbFileFormat.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbFileFormat.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbFileFormat.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbFileFormat.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.CbFileFormat.Location = new System.Drawing.Point(605, 27);
            this.CbFileFormat.Name = "CbFileFormat";
            this.CbFileFormat.Size = new System.Drawing.Size(252, 23);
            this.CbFileFormat.TabIndex = 10;
            this.CbFileFormat.Visible = false;
            this.CbFileFormat.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbFileFormat_InitializeLayout);
            // 
            // TbxOutputDir
            // 
            this.TbxOutputDir.Location = new System.Drawing.Point(37, 74);
            this.TbxOutputDir.Name = "TbxOutputDir";
            this.TbxOutputDir.ReadOnly = true;
            this.TbxOutputDir.Size = new System.Drawing.Size(252, 21);
            this.TbxOutputDir.TabIndex = 20;
            this.TbxOutputDir.ValueChanged += new System.EventHandler(this.TbxOutputDir_ValueChanged);
            // 
            // BtnOutputDir
            // 
            appearance58.Image = ((object)(resources.GetObject("appearance23.Image")));
            appearance58.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance58.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.BtnOutputDir.Appearance = appearance58;
            this.BtnOutputDir.Location = new System.Drawing.Point(295, 73);
            this.BtnOutputDir.Name = "BtnOutputDir";
            this.BtnOutputDir.Padding = new System.Drawing.Size(3, 0);
            this.BtnOutputDir.ShowOutline = false;
            this.BtnOutputDir.Size = new System.Drawing.Size(21, 21);
            this.BtnOutputDir.TabIndex = 30;
            this.BtnOutputDir.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnOutputDir.Click += new System.EventHandler(this.BtnOutputDir_Click);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(605, 12);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(51, 14);
            this.ultraLabel1.TabIndex = 693;
            this.ultraLabel1.Text = "Fil format";
            this.ultraLabel1.Visible = false;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(37, 59);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(76, 14);
            this.ultraLabel2.TabIndex = 694;
            this.ultraLabel2.Text = "Output mappe";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.PnlImportGrid);
            this.ultraTabPageControl2.Controls.Add(this.PnlImportTop);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1365, 634);
            // 
            // PnlImportGrid
            // 
            this.PnlImportGrid.AutoScroll = true;
            // 
            // PnlImportGrid.ClientArea
            // 
            this.PnlImportGrid.ClientArea.Controls.Add(this.GridJournal);
            this.PnlImportGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlImportGrid.Location = new System.Drawing.Point(0, 142);
            this.PnlImportGrid.Name = "PnlImportGrid";
            this.PnlImportGrid.Size = new System.Drawing.Size(1365, 492);
            this.PnlImportGrid.TabIndex = 648;
            // 
            // GridJournal
            // 
            this.GridJournal.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridJournal.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridJournal.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridJournal.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridJournal.DisplayLayout.GroupByBox.Hidden = true;
            this.GridJournal.DisplayLayout.MaxColScrollRegions = 1;
            this.GridJournal.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridJournal.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridJournal.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridJournal.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridJournal.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.GridJournal.DisplayLayout.Override.CellPadding = 0;
            this.GridJournal.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Row;
            this.GridJournal.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChangeOrEnterKey;
            this.GridJournal.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridJournal.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.GridJournal.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridJournal.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridJournal.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.GridJournal.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.GridJournal.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.GridJournal.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridJournal.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridJournal.DisplayLayout.UseFixedHeaders = true;
            this.GridJournal.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.GridJournal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridJournal.Location = new System.Drawing.Point(0, 0);
            this.GridJournal.Name = "GridJournal";
            this.GridJournal.Size = new System.Drawing.Size(1365, 492);
            this.GridJournal.TabIndex = 646;
            this.GridJournal.Text = "ultraGrid2";
            this.GridJournal.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridJournal_InitializeLayout);
            this.GridJournal.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridJournal_InitializeRow);
            this.GridJournal.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.GridJournal_ClickCell);
            this.GridJournal.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.GridJournal_BeforeColumnChooserDisplayed);
            // 
            // PnlImportTop
            // 
            this.PnlImportTop.AutoScroll = true;
            // 
            // PnlImportTop.ClientArea
            // 
            this.PnlImportTop.ClientArea.Controls.Add(this.TbxImportFile);
            this.PnlImportTop.ClientArea.Controls.Add(this.BtnImportFile);
            this.PnlImportTop.ClientArea.Controls.Add(this.ultraLabel3);
            this.PnlImportTop.ClientArea.Controls.Add(this.ultraPanel13);
            this.PnlImportTop.ClientArea.Controls.Add(this.ultraPanel14);
            this.PnlImportTop.ClientArea.Controls.Add(this.ultraPanel9);
            this.PnlImportTop.ClientArea.Controls.Add(this.BtnShowJounalLines);
            this.PnlImportTop.ClientArea.Controls.Add(this.label4);
            this.PnlImportTop.ClientArea.Controls.Add(this.CbJournals);
            this.PnlImportTop.ClientArea.Controls.Add(this.BtnSaveSettings02_Click);
            this.PnlImportTop.ClientArea.Controls.Add(this.CbJournalAccount);
            this.PnlImportTop.ClientArea.Controls.Add(this.label18);
            this.PnlImportTop.ClientArea.Controls.Add(this.BtnCreateJournal);
            this.PnlImportTop.ClientArea.Controls.Add(this.pictureBox10);
            this.PnlImportTop.ClientArea.Controls.Add(this.pictureBox11);
            this.PnlImportTop.ClientArea.Controls.Add(this.pictureBox12);
            this.PnlImportTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlImportTop.Location = new System.Drawing.Point(0, 0);
            this.PnlImportTop.Name = "PnlImportTop";
            this.PnlImportTop.Size = new System.Drawing.Size(1365, 142);
            this.PnlImportTop.TabIndex = 647;
            // 
            // TbxImportFile
            // 
            this.TbxImportFile.Location = new System.Drawing.Point(34, 94);
            this.TbxImportFile.Name = "TbxImportFile";
            this.TbxImportFile.ReadOnly = true;
            this.TbxImportFile.Size = new System.Drawing.Size(241, 21);
            this.TbxImportFile.TabIndex = 1095;
            // 
            // BtnImportFile
            // 
            appearance5.Image = ((object)(resources.GetObject("appearance24.Image")));
            appearance5.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance5.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.BtnImportFile.Appearance = appearance5;
            this.BtnImportFile.Location = new System.Drawing.Point(281, 94);
            this.BtnImportFile.Name = "BtnImportFile";
            this.BtnImportFile.Padding = new System.Drawing.Size(3, 0);
            this.BtnImportFile.ShowOutline = false;
            this.BtnImportFile.Size = new System.Drawing.Size(21, 21);
            this.BtnImportFile.TabIndex = 1096;
            this.BtnImportFile.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnImportFile.Click += new System.EventHandler(this.BtnImportFile_Click);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(34, 79);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(45, 14);
            this.ultraLabel3.TabIndex = 1097;
            this.ultraLabel3.Text = "Importfil";
            // 
            // ultraPanel13
            // 
            appearance7.StyleResourceName = "DefaultLineSeparator";
            this.ultraPanel13.Appearance = appearance7;
            this.ultraPanel13.Location = new System.Drawing.Point(326, 33);
            this.ultraPanel13.Name = "ultraPanel13";
            this.ultraPanel13.Size = new System.Drawing.Size(2, 92);
            this.ultraPanel13.TabIndex = 1094;
            // 
            // ultraPanel14
            // 
            appearance50.StyleResourceName = "DefaultLineSeparator";
            this.ultraPanel14.Appearance = appearance50;
            this.ultraPanel14.Location = new System.Drawing.Point(511, 33);
            this.ultraPanel14.Name = "ultraPanel14";
            this.ultraPanel14.Size = new System.Drawing.Size(2, 92);
            this.ultraPanel14.TabIndex = 1092;
            // 
            // ultraPanel9
            // 
            appearance17.StyleResourceName = "DefaultLineSeparator";
            this.ultraPanel9.Appearance = appearance17;
            this.ultraPanel9.Location = new System.Drawing.Point(6, 33);
            this.ultraPanel9.Name = "ultraPanel9";
            this.ultraPanel9.Size = new System.Drawing.Size(2, 92);
            this.ultraPanel9.TabIndex = 1091;
            // 
            // BtnShowJounalLines
            // 
            appearance8.StyleResourceName = "btn_blue_120_40";
            this.BtnShowJounalLines.Appearance = appearance8;
            this.BtnShowJounalLines.Location = new System.Drawing.Point(367, 75);
            this.BtnShowJounalLines.Name = "BtnShowJounalLines";
            this.BtnShowJounalLines.Padding = new System.Drawing.Size(3, 0);
            this.BtnShowJounalLines.ShowOutline = false;
            this.BtnShowJounalLines.Size = new System.Drawing.Size(120, 40);
            this.BtnShowJounalLines.TabIndex = 1086;
            this.BtnShowJounalLines.Text = "Vis kladde";
            this.BtnShowJounalLines.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnShowJounalLines.Click += new System.EventHandler(this.BtnShowJounalLines_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(31, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 13);
            this.label4.TabIndex = 1075;
            this.label4.Text = "Kassekladde";
            // 
            // CbJournals
            // 
            appearance30.BackColor = System.Drawing.SystemColors.Window;
            appearance30.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbJournals.DisplayLayout.Appearance = appearance30;
            this.CbJournals.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbJournals.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance32.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance32.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance32.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance32.BorderColor = System.Drawing.SystemColors.Window;
            this.CbJournals.DisplayLayout.GroupByBox.Appearance = appearance32;
            appearance33.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbJournals.DisplayLayout.GroupByBox.BandLabelAppearance = appearance33;
            this.CbJournals.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance34.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance34.BackColor2 = System.Drawing.SystemColors.Control;
            appearance34.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance34.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbJournals.DisplayLayout.GroupByBox.PromptAppearance = appearance34;
            this.CbJournals.DisplayLayout.MaxColScrollRegions = 1;
            this.CbJournals.DisplayLayout.MaxRowScrollRegions = 1;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            appearance35.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbJournals.DisplayLayout.Override.ActiveCellAppearance = appearance35;
            appearance36.BackColor = System.Drawing.SystemColors.Highlight;
            appearance36.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbJournals.DisplayLayout.Override.ActiveRowAppearance = appearance36;
            this.CbJournals.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.CbJournals.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance37.BackColor = System.Drawing.SystemColors.Window;
            this.CbJournals.DisplayLayout.Override.CardAreaAppearance = appearance37;
            appearance38.BorderColor = System.Drawing.Color.Silver;
            appearance38.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbJournals.DisplayLayout.Override.CellAppearance = appearance38;
            this.CbJournals.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.CbJournals.DisplayLayout.Override.CellPadding = 0;
            appearance39.BackColor = System.Drawing.SystemColors.Control;
            appearance39.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance39.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance39.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance39.BorderColor = System.Drawing.SystemColors.Window;
            this.CbJournals.DisplayLayout.Override.GroupByRowAppearance = appearance39;
            appearance40.TextHAlignAsString = "Left";
            this.CbJournals.DisplayLayout.Override.HeaderAppearance = appearance40;
            this.CbJournals.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbJournals.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance42.BackColor = System.Drawing.SystemColors.Window;
            appearance42.BorderColor = System.Drawing.Color.Silver;
            this.CbJournals.DisplayLayout.Override.RowAppearance = appearance42;
            this.CbJournals.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance43.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbJournals.DisplayLayout.Override.TemplateAddRowAppearance = appearance43;
            this.CbJournals.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbJournals.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbJournals.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbJournals.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.CbJournals.Location = new System.Drawing.Point(139, 19);
            this.CbJournals.Name = "CbJournals";
            this.CbJournals.Size = new System.Drawing.Size(163, 22);
            this.CbJournals.TabIndex = 1074;
            this.CbJournals.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbJournals_InitializeLayout);
            this.CbJournals.ValueChanged += new System.EventHandler(this.CbJournals_ValueChanged);
            // 
            // BtnSaveSettings02_Click
            // 
            appearance46.StyleResourceName = "btn_yellow_120_40";
            this.BtnSaveSettings02_Click.Appearance = appearance46;
            this.BtnSaveSettings02_Click.Location = new System.Drawing.Point(367, 20);
            this.BtnSaveSettings02_Click.Name = "BtnSaveSettings02_Click";
            this.BtnSaveSettings02_Click.Padding = new System.Drawing.Size(3, 0);
            this.BtnSaveSettings02_Click.ShowOutline = false;
            this.BtnSaveSettings02_Click.Size = new System.Drawing.Size(120, 40);
            this.BtnSaveSettings02_Click.TabIndex = 1084;
            this.BtnSaveSettings02_Click.Text = "Gem opsætning";
            this.BtnSaveSettings02_Click.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnSaveSettings02_Click.Click += new System.EventHandler(this.BtnSaveSettings_Click);
            // 
            // CbJournalAccount
            // 
            appearance44.BackColor = System.Drawing.Color.White;
            this.CbJournalAccount.Appearance = appearance44;
            appearance47.BackColor = System.Drawing.SystemColors.Window;
            appearance47.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbJournalAccount.DisplayLayout.Appearance = appearance47;
            this.CbJournalAccount.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbJournalAccount.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance41.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance41.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance41.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance41.BorderColor = System.Drawing.SystemColors.Window;
            this.CbJournalAccount.DisplayLayout.GroupByBox.Appearance = appearance41;
            appearance48.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbJournalAccount.DisplayLayout.GroupByBox.BandLabelAppearance = appearance48;
            this.CbJournalAccount.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance51.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance51.BackColor2 = System.Drawing.SystemColors.Control;
            appearance51.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance51.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbJournalAccount.DisplayLayout.GroupByBox.PromptAppearance = appearance51;
            this.CbJournalAccount.DisplayLayout.MaxColScrollRegions = 1;
            this.CbJournalAccount.DisplayLayout.MaxRowScrollRegions = 1;
            appearance52.BackColor = System.Drawing.SystemColors.Window;
            appearance52.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbJournalAccount.DisplayLayout.Override.ActiveCellAppearance = appearance52;
            appearance9.BackColor = System.Drawing.SystemColors.Highlight;
            appearance9.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbJournalAccount.DisplayLayout.Override.ActiveRowAppearance = appearance9;
            this.CbJournalAccount.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.CbJournalAccount.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance54.BackColor = System.Drawing.SystemColors.Window;
            this.CbJournalAccount.DisplayLayout.Override.CardAreaAppearance = appearance54;
            appearance55.BorderColor = System.Drawing.Color.Silver;
            appearance55.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbJournalAccount.DisplayLayout.Override.CellAppearance = appearance55;
            this.CbJournalAccount.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.CbJournalAccount.DisplayLayout.Override.CellPadding = 0;
            appearance56.BackColor = System.Drawing.SystemColors.Control;
            appearance56.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance56.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance56.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance56.BorderColor = System.Drawing.SystemColors.Window;
            this.CbJournalAccount.DisplayLayout.Override.GroupByRowAppearance = appearance56;
            appearance49.TextHAlignAsString = "Left";
            this.CbJournalAccount.DisplayLayout.Override.HeaderAppearance = appearance49;
            this.CbJournalAccount.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbJournalAccount.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance45.BackColor = System.Drawing.SystemColors.Window;
            appearance45.BorderColor = System.Drawing.Color.Silver;
            this.CbJournalAccount.DisplayLayout.Override.RowAppearance = appearance45;
            this.CbJournalAccount.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance11.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbJournalAccount.DisplayLayout.Override.TemplateAddRowAppearance = appearance11;
            this.CbJournalAccount.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbJournalAccount.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbJournalAccount.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbJournalAccount.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.CbJournalAccount.Location = new System.Drawing.Point(139, 47);
            this.CbJournalAccount.Name = "CbJournalAccount";
            this.CbJournalAccount.Size = new System.Drawing.Size(163, 22);
            this.CbJournalAccount.TabIndex = 1080;
            this.CbJournalAccount.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbJournalAccount_InitializeLayout);
            this.CbJournalAccount.ValueChanged += new System.EventHandler(this.CbJournalAccount_ValueChanged);
            this.CbJournalAccount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbJournalAccount_KeyDown);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(31, 51);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(98, 13);
            this.label18.TabIndex = 1082;
            this.label18.Text = "Modkonto (F5-Søg)";
            // 
            // BtnCreateJournal
            // 
            appearance31.StyleResourceName = "btn_green_120_40";
            this.BtnCreateJournal.Appearance = appearance31;
            this.BtnCreateJournal.Enabled = false;
            this.BtnCreateJournal.Location = new System.Drawing.Point(542, 75);
            this.BtnCreateJournal.Name = "BtnCreateJournal";
            this.BtnCreateJournal.Padding = new System.Drawing.Size(3, 0);
            this.BtnCreateJournal.ShowOutline = false;
            this.BtnCreateJournal.Size = new System.Drawing.Size(120, 40);
            this.BtnCreateJournal.TabIndex = 1079;
            this.BtnCreateJournal.Text = "Opret kladde";
            this.BtnCreateJournal.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnCreateJournal.Click += new System.EventHandler(this.BtnCreateJournal_Click);
            // 
            // pictureBox10
            // 
            this.pictureBox10.Image = global::Landaro.Shared_forms.Properties.Resources.Orange_20x20_3;
            this.pictureBox10.Location = new System.Drawing.Point(511, 9);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(20, 20);
            this.pictureBox10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox10.TabIndex = 1077;
            this.pictureBox10.TabStop = false;
            // 
            // pictureBox11
            // 
            this.pictureBox11.Image = global::Landaro.Shared_forms.Properties.Resources.Orange_20x20_2;
            this.pictureBox11.Location = new System.Drawing.Point(326, 9);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(20, 20);
            this.pictureBox11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox11.TabIndex = 1078;
            this.pictureBox11.TabStop = false;
            // 
            // pictureBox12
            // 
            this.pictureBox12.Image = global::Landaro.Shared_forms.Properties.Resources.Orange_20x20_1;
            this.pictureBox12.Location = new System.Drawing.Point(6, 9);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new System.Drawing.Size(20, 20);
            this.pictureBox12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox12.TabIndex = 1076;
            this.pictureBox12.TabStop = false;
            // 
            // AbbCharging_Fill_Panel
            // 
            // 
            // AbbCharging_Fill_Panel.ClientArea
            // 
            this.AbbCharging_Fill_Panel.ClientArea.Controls.Add(this.TabControl);
            this.AbbCharging_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.AbbCharging_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AbbCharging_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.AbbCharging_Fill_Panel.Name = "AbbCharging_Fill_Panel";
            this.AbbCharging_Fill_Panel.Size = new System.Drawing.Size(1369, 660);
            this.AbbCharging_Fill_Panel.TabIndex = 0;
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.TabControl.Controls.Add(this.ultraTabPageControl1);
            this.TabControl.Controls.Add(this.ultraTabPageControl2);
            this.TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControl.Location = new System.Drawing.Point(0, 0);
            this.TabControl.Name = "TabControl";
            this.TabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.TabControl.Size = new System.Drawing.Size(1369, 660);
            this.TabControl.TabIndex = 699;
            ultraTab2.TabPage = this.ultraTabPageControl1;
            ultraTab2.Text = "Export";
            ultraTab3.TabPage = this.ultraTabPageControl2;
            ultraTab3.Text = "Import";
            this.TabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab2,
            ultraTab3});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1365, 634);
            // 
            // ToolTips
            // 
            this.ToolTips.ContainingControl = this;
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // _DebitorPayments_UltraFormManager_Dock_Area_Left
            // 
            this._DebitorPayments_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DebitorPayments_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DebitorPayments_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._DebitorPayments_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DebitorPayments_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._DebitorPayments_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._DebitorPayments_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._DebitorPayments_UltraFormManager_Dock_Area_Left.Name = "_DebitorPayments_UltraFormManager_Dock_Area_Left";
            this._DebitorPayments_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 660);
            // 
            // _DebitorPayments_UltraFormManager_Dock_Area_Right
            // 
            this._DebitorPayments_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DebitorPayments_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DebitorPayments_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._DebitorPayments_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DebitorPayments_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._DebitorPayments_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._DebitorPayments_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(1377, 32);
            this._DebitorPayments_UltraFormManager_Dock_Area_Right.Name = "_DebitorPayments_UltraFormManager_Dock_Area_Right";
            this._DebitorPayments_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 660);
            // 
            // _DebitorPayments_UltraFormManager_Dock_Area_Top
            // 
            this._DebitorPayments_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DebitorPayments_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DebitorPayments_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._DebitorPayments_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DebitorPayments_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._DebitorPayments_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._DebitorPayments_UltraFormManager_Dock_Area_Top.Name = "_DebitorPayments_UltraFormManager_Dock_Area_Top";
            this._DebitorPayments_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(1385, 32);
            // 
            // _DebitorPayments_UltraFormManager_Dock_Area_Bottom
            // 
            this._DebitorPayments_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DebitorPayments_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DebitorPayments_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._DebitorPayments_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DebitorPayments_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._DebitorPayments_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._DebitorPayments_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 692);
            this._DebitorPayments_UltraFormManager_Dock_Area_Bottom.Name = "_DebitorPayments_UltraFormManager_Dock_Area_Bottom";
            this._DebitorPayments_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(1385, 8);
            // 
            // CustomerPayments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1385, 700);
            this.Controls.Add(this.AbbCharging_Fill_Panel);
            this.Controls.Add(this._DebitorPayments_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._DebitorPayments_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._DebitorPayments_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._DebitorPayments_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CustomerPayments";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Kreditor betalinger";
            this.Load += new System.EventHandler(this.DebitorPayments_Load);
            this.Shown += new System.EventHandler(this.DebitorPayments_Shown);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.PnlExportGrids.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridCustomerItems)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridCustomers)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.PnlExportTop.ClientArea.ResumeLayout(false);
            this.PnlExportTop.ClientArea.PerformLayout();
            this.PnlExportTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpToDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            this.ultraPanel3.ResumeLayout(false);
            this.ultraPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CbFileFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxOutputDir)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.PnlImportGrid.ClientArea.ResumeLayout(false);
            this.PnlImportGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridJournal)).EndInit();
            this.PnlImportTop.ClientArea.ResumeLayout(false);
            this.PnlImportTop.ClientArea.PerformLayout();
            this.PnlImportTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TbxImportFile)).EndInit();
            this.ultraPanel13.ResumeLayout(false);
            this.ultraPanel14.ResumeLayout(false);
            this.ultraPanel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CbJournals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbJournalAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            this.AbbCharging_Fill_Panel.ClientArea.ResumeLayout(false);
            this.AbbCharging_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
            this.TabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DesktopAlert_header)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
