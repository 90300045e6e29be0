namespace Landaro.Service
{
    partial class LandaroServiceKartotek
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LandaroServiceKartotek));
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridService = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbServiceStamdata = new Infragistics.Win.Misc.UltraGroupBox();
            this.label28 = new System.Windows.Forms.Label();
            this.tbVareNummer = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.gbNotatOpgave = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbCrmNotatOpgave = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.tbAdresseAtt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbAdresseEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbAdresseTelefon = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbAdressePostBy = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbAdressePostNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbAdresseAdr2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbAdresseAdr1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbAdresseNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label27 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.tbFastPris = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label19 = new System.Windows.Forms.Label();
            this.cbFastPris = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tbNextDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label23 = new System.Windows.Forms.Label();
            this.tbLastDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label22 = new System.Windows.Forms.Label();
            this.tbSlutDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label5 = new System.Windows.Forms.Label();
            this.tbStartDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbInterval = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbServiceText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.gbNotat = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbCrmNotat = new System.Windows.Forms.TextBox();
            this.cbSpærret = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.cbDebitor = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.cbResponsible = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.tbKontakt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbHjemmeside = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbTelefon = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbBynavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbPostNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbAdresse2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbAdresse1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbServiceNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label7 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbProdukt = new Infragistics.Win.Misc.UltraGroupBox();
            this.label25 = new System.Windows.Forms.Label();
            this.tbProduktSerieNummer = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label24 = new System.Windows.Forms.Label();
            this.tbProduktNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbGarantiStartDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label18 = new System.Windows.Forms.Label();
            this.tbProduktModel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.rowEditProduktLinjer = new Infragistics.Win.UltraWinGrid.UltraGridRowEditTemplate();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGridCellProxy1 = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.tbFakColumn = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.tbPriceGroupAntal = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.buPrisDelete = new Infragistics.Win.Misc.UltraButton();
            this.lblTitleOfCourtesy1 = new Infragistics.Win.Misc.UltraLabel();
            this.buPrisCancel = new Infragistics.Win.Misc.UltraButton();
            this.buPrisSave = new Infragistics.Win.Misc.UltraButton();
            this.tbPriceGroup = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.gbProduktLinjer = new Infragistics.Win.Misc.UltraGroupBox();
            this.gridProduktLinjer = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.tbGarantiSlutDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.LandaroServiceKartotek_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcService = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.local_menu_splitter = new Infragistics.Win.Misc.UltraSplitter();
            this.panelRight = new Infragistics.Win.Misc.UltraPanel();
            this.local_menu = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this._CRMKartotek_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._CRMKartotek_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CRMKartotek_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CRMKartotek_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridService)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbServiceStamdata)).BeginInit();
            this.gbServiceStamdata.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbVareNummer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbNotatOpgave)).BeginInit();
            this.gbNotatOpgave.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbAdresseAtt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAdresseEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAdresseTelefon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAdressePostBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAdressePostNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAdresseAdr2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAdresseAdr1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAdresseNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFastPris)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFastPris)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNextDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLastDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSlutDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbServiceText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbNotat)).BeginInit();
            this.gbNotat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbSpærret)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDebitor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbResponsible)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbKontakt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbHjemmeside)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTelefon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBynavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPostNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAdresse2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAdresse1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbServiceNr)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbProdukt)).BeginInit();
            this.gbProdukt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbProduktSerieNummer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProduktNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGarantiStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProduktModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowEditProduktLinjer)).BeginInit();
            this.rowEditProduktLinjer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbProduktLinjer)).BeginInit();
            this.gbProduktLinjer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridProduktLinjer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGarantiSlutDate)).BeginInit();
            this.LandaroServiceKartotek_Fill_Panel.ClientArea.SuspendLayout();
            this.LandaroServiceKartotek_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcService)).BeginInit();
            this.tcService.SuspendLayout();
            this.panelRight.ClientArea.SuspendLayout();
            this.panelRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.local_menu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.gridService);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1008, 661);
            // 
            // gridService
            // 
            this.gridService.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.gridService.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridService.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridService.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridService.DisplayLayout.GroupByBox.Hidden = true;
            this.gridService.DisplayLayout.MaxColScrollRegions = 1;
            this.gridService.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridService.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridService.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridService.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridService.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridService.DisplayLayout.Override.CellPadding = 0;
            this.gridService.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridService.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridService.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridService.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            this.gridService.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridService.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridService.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridService.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridService.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridService.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridService.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridService.DisplayLayout.UseFixedHeaders = true;
            this.gridService.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridService.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridService.Location = new System.Drawing.Point(0, 0);
            this.gridService.Name = "gridService";
            this.gridService.Size = new System.Drawing.Size(1008, 661);
            this.gridService.TabIndex = 7;
            this.gridService.Text = "ultraGrid1";
            this.gridService.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridService_InitializeLayout);
            this.gridService.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridService_InitializeRow);
            this.gridService.AfterRowActivate += new System.EventHandler(this.gridService_AfterRowActivate);
            this.gridService.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridService_DoubleClickRow);
            this.gridService.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.BeforeColumnChooserDisplayed);
            this.gridService.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridService_KeyDown);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.gbServiceStamdata);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1008, 661);
            // 
            // gbServiceStamdata
            // 
            this.gbServiceStamdata.Controls.Add(this.label28);
            this.gbServiceStamdata.Controls.Add(this.tbVareNummer);
            this.gbServiceStamdata.Controls.Add(this.gbNotatOpgave);
            this.gbServiceStamdata.Controls.Add(this.label37);
            this.gbServiceStamdata.Controls.Add(this.label36);
            this.gbServiceStamdata.Controls.Add(this.label26);
            this.gbServiceStamdata.Controls.Add(this.tbAdresseAtt);
            this.gbServiceStamdata.Controls.Add(this.tbAdresseEmail);
            this.gbServiceStamdata.Controls.Add(this.tbAdresseTelefon);
            this.gbServiceStamdata.Controls.Add(this.tbAdressePostBy);
            this.gbServiceStamdata.Controls.Add(this.tbAdressePostNr);
            this.gbServiceStamdata.Controls.Add(this.tbAdresseAdr2);
            this.gbServiceStamdata.Controls.Add(this.tbAdresseAdr1);
            this.gbServiceStamdata.Controls.Add(this.tbAdresseNavn);
            this.gbServiceStamdata.Controls.Add(this.label27);
            this.gbServiceStamdata.Controls.Add(this.label29);
            this.gbServiceStamdata.Controls.Add(this.label30);
            this.gbServiceStamdata.Controls.Add(this.label31);
            this.gbServiceStamdata.Controls.Add(this.label32);
            this.gbServiceStamdata.Controls.Add(this.label33);
            this.gbServiceStamdata.Controls.Add(this.label34);
            this.gbServiceStamdata.Controls.Add(this.label35);
            this.gbServiceStamdata.Controls.Add(this.tbFastPris);
            this.gbServiceStamdata.Controls.Add(this.label19);
            this.gbServiceStamdata.Controls.Add(this.cbFastPris);
            this.gbServiceStamdata.Controls.Add(this.tbNextDate);
            this.gbServiceStamdata.Controls.Add(this.label23);
            this.gbServiceStamdata.Controls.Add(this.tbLastDate);
            this.gbServiceStamdata.Controls.Add(this.label22);
            this.gbServiceStamdata.Controls.Add(this.tbSlutDate);
            this.gbServiceStamdata.Controls.Add(this.label5);
            this.gbServiceStamdata.Controls.Add(this.tbStartDate);
            this.gbServiceStamdata.Controls.Add(this.label6);
            this.gbServiceStamdata.Controls.Add(this.label4);
            this.gbServiceStamdata.Controls.Add(this.cbType);
            this.gbServiceStamdata.Controls.Add(this.cbInterval);
            this.gbServiceStamdata.Controls.Add(this.label8);
            this.gbServiceStamdata.Controls.Add(this.label3);
            this.gbServiceStamdata.Controls.Add(this.tbServiceText);
            this.gbServiceStamdata.Controls.Add(this.gbNotat);
            this.gbServiceStamdata.Controls.Add(this.cbSpærret);
            this.gbServiceStamdata.Controls.Add(this.label2);
            this.gbServiceStamdata.Controls.Add(this.cbDebitor);
            this.gbServiceStamdata.Controls.Add(this.label1);
            this.gbServiceStamdata.Controls.Add(this.cbResponsible);
            this.gbServiceStamdata.Controls.Add(this.tbKontakt);
            this.gbServiceStamdata.Controls.Add(this.tbHjemmeside);
            this.gbServiceStamdata.Controls.Add(this.tbEmail);
            this.gbServiceStamdata.Controls.Add(this.tbTelefon);
            this.gbServiceStamdata.Controls.Add(this.tbBynavn);
            this.gbServiceStamdata.Controls.Add(this.tbPostNr);
            this.gbServiceStamdata.Controls.Add(this.tbAdresse2);
            this.gbServiceStamdata.Controls.Add(this.tbAdresse1);
            this.gbServiceStamdata.Controls.Add(this.tbNavn);
            this.gbServiceStamdata.Controls.Add(this.tbServiceNr);
            this.gbServiceStamdata.Controls.Add(this.label7);
            this.gbServiceStamdata.Controls.Add(this.label10);
            this.gbServiceStamdata.Controls.Add(this.label9);
            this.gbServiceStamdata.Controls.Add(this.label11);
            this.gbServiceStamdata.Controls.Add(this.label12);
            this.gbServiceStamdata.Controls.Add(this.label13);
            this.gbServiceStamdata.Controls.Add(this.label14);
            this.gbServiceStamdata.Controls.Add(this.label15);
            this.gbServiceStamdata.Controls.Add(this.label16);
            this.gbServiceStamdata.Controls.Add(this.label17);
            this.gbServiceStamdata.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbServiceStamdata.Location = new System.Drawing.Point(0, 0);
            this.gbServiceStamdata.Name = "gbServiceStamdata";
            this.gbServiceStamdata.Size = new System.Drawing.Size(1008, 661);
            this.gbServiceStamdata.TabIndex = 562;
            this.gbServiceStamdata.Text = "Service Stamdata";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(6, 164);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(41, 13);
            this.label28.TabIndex = 687;
            this.label28.Text = "Varenr.";
            // 
            // tbVareNummer
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColorDisabled = System.Drawing.Color.White;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance1.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance1.TextHAlignAsString = "Right";
            this.tbVareNummer.Appearance = appearance1;
            this.tbVareNummer.BackColor = System.Drawing.Color.White;
            this.tbVareNummer.Location = new System.Drawing.Point(83, 160);
            this.tbVareNummer.Name = "tbVareNummer";
            this.tbVareNummer.ReadOnly = true;
            this.tbVareNummer.Size = new System.Drawing.Size(155, 21);
            this.tbVareNummer.TabIndex = 66;
            this.tbVareNummer.TabStop = false;
            this.tbVareNummer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbVareNummer_KeyDown);
            // 
            // gbNotatOpgave
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.gbNotatOpgave.Appearance = appearance2;
            this.gbNotatOpgave.ContentPadding.Bottom = 3;
            this.gbNotatOpgave.ContentPadding.Left = 3;
            this.gbNotatOpgave.ContentPadding.Right = 3;
            this.gbNotatOpgave.ContentPadding.Top = 3;
            this.gbNotatOpgave.Controls.Add(this.tbCrmNotatOpgave);
            this.gbNotatOpgave.Location = new System.Drawing.Point(334, 53);
            this.gbNotatOpgave.Name = "gbNotatOpgave";
            this.gbNotatOpgave.Size = new System.Drawing.Size(331, 234);
            this.gbNotatOpgave.TabIndex = 685;
            this.gbNotatOpgave.Text = "Service/opgave beskrivelse";
            // 
            // tbCrmNotatOpgave
            // 
            this.tbCrmNotatOpgave.AcceptsReturn = true;
            this.tbCrmNotatOpgave.BackColor = System.Drawing.Color.White;
            this.tbCrmNotatOpgave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCrmNotatOpgave.Location = new System.Drawing.Point(6, 19);
            this.tbCrmNotatOpgave.Multiline = true;
            this.tbCrmNotatOpgave.Name = "tbCrmNotatOpgave";
            this.tbCrmNotatOpgave.ReadOnly = true;
            this.tbCrmNotatOpgave.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbCrmNotatOpgave.Size = new System.Drawing.Size(319, 209);
            this.tbCrmNotatOpgave.TabIndex = 10;
            this.tbCrmNotatOpgave.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbCrmNotatOpgave_KeyDown);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.Location = new System.Drawing.Point(6, 248);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(83, 13);
            this.label37.TabIndex = 684;
            this.label37.Text = "Fakturaadresse:";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.Location = new System.Drawing.Point(671, 248);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(93, 13);
            this.label36.TabIndex = 683;
            this.label36.Text = "Leveringsadresse:";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(671, 279);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(245, 13);
            this.label26.TabIndex = 682;
            this.label26.Text = "Vælg- Adresse = Ctrl + A / Vælg- Debitor = Ctrl + D";
            // 
            // tbAdresseAtt
            // 
            appearance18.BackColor = System.Drawing.Color.White;
            this.tbAdresseAtt.Appearance = appearance18;
            this.tbAdresseAtt.BackColor = System.Drawing.Color.White;
            this.tbAdresseAtt.Location = new System.Drawing.Point(748, 492);
            this.tbAdresseAtt.Name = "tbAdresseAtt";
            this.tbAdresseAtt.ReadOnly = true;
            this.tbAdresseAtt.Size = new System.Drawing.Size(245, 21);
            this.tbAdresseAtt.TabIndex = 681;
            // 
            // tbAdresseEmail
            // 
            appearance19.BackColor = System.Drawing.Color.White;
            this.tbAdresseEmail.Appearance = appearance19;
            this.tbAdresseEmail.BackColor = System.Drawing.Color.White;
            this.tbAdresseEmail.Location = new System.Drawing.Point(748, 438);
            this.tbAdresseEmail.Name = "tbAdresseEmail";
            this.tbAdresseEmail.ReadOnly = true;
            this.tbAdresseEmail.Size = new System.Drawing.Size(245, 21);
            this.tbAdresseEmail.TabIndex = 679;
            // 
            // tbAdresseTelefon
            // 
            appearance20.BackColor = System.Drawing.Color.White;
            this.tbAdresseTelefon.Appearance = appearance20;
            this.tbAdresseTelefon.BackColor = System.Drawing.Color.White;
            this.tbAdresseTelefon.Location = new System.Drawing.Point(748, 411);
            this.tbAdresseTelefon.Name = "tbAdresseTelefon";
            this.tbAdresseTelefon.ReadOnly = true;
            this.tbAdresseTelefon.Size = new System.Drawing.Size(92, 21);
            this.tbAdresseTelefon.TabIndex = 678;
            // 
            // tbAdressePostBy
            // 
            appearance21.BackColor = System.Drawing.Color.White;
            this.tbAdressePostBy.Appearance = appearance21;
            this.tbAdressePostBy.BackColor = System.Drawing.Color.White;
            this.tbAdressePostBy.Location = new System.Drawing.Point(848, 384);
            this.tbAdressePostBy.Name = "tbAdressePostBy";
            this.tbAdressePostBy.ReadOnly = true;
            this.tbAdressePostBy.Size = new System.Drawing.Size(145, 21);
            this.tbAdressePostBy.TabIndex = 677;
            // 
            // tbAdressePostNr
            // 
            appearance22.BackColor = System.Drawing.Color.White;
            this.tbAdressePostNr.Appearance = appearance22;
            this.tbAdressePostNr.BackColor = System.Drawing.Color.White;
            this.tbAdressePostNr.Location = new System.Drawing.Point(748, 384);
            this.tbAdressePostNr.Name = "tbAdressePostNr";
            this.tbAdressePostNr.ReadOnly = true;
            this.tbAdressePostNr.Size = new System.Drawing.Size(66, 21);
            this.tbAdressePostNr.TabIndex = 676;
            // 
            // tbAdresseAdr2
            // 
            appearance23.BackColor = System.Drawing.Color.White;
            this.tbAdresseAdr2.Appearance = appearance23;
            this.tbAdresseAdr2.BackColor = System.Drawing.Color.White;
            this.tbAdresseAdr2.Location = new System.Drawing.Point(748, 357);
            this.tbAdresseAdr2.Name = "tbAdresseAdr2";
            this.tbAdresseAdr2.ReadOnly = true;
            this.tbAdresseAdr2.Size = new System.Drawing.Size(245, 21);
            this.tbAdresseAdr2.TabIndex = 675;
            // 
            // tbAdresseAdr1
            // 
            appearance24.BackColor = System.Drawing.Color.White;
            this.tbAdresseAdr1.Appearance = appearance24;
            this.tbAdresseAdr1.BackColor = System.Drawing.Color.White;
            this.tbAdresseAdr1.Location = new System.Drawing.Point(748, 330);
            this.tbAdresseAdr1.Name = "tbAdresseAdr1";
            this.tbAdresseAdr1.ReadOnly = true;
            this.tbAdresseAdr1.Size = new System.Drawing.Size(245, 21);
            this.tbAdresseAdr1.TabIndex = 674;
            // 
            // tbAdresseNavn
            // 
            appearance25.BackColor = System.Drawing.Color.White;
            this.tbAdresseNavn.Appearance = appearance25;
            this.tbAdresseNavn.BackColor = System.Drawing.Color.White;
            this.tbAdresseNavn.Location = new System.Drawing.Point(748, 303);
            this.tbAdresseNavn.Name = "tbAdresseNavn";
            this.tbAdresseNavn.ReadOnly = true;
            this.tbAdresseNavn.Size = new System.Drawing.Size(245, 21);
            this.tbAdresseNavn.TabIndex = 673;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(671, 496);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(47, 13);
            this.label27.TabIndex = 671;
            this.label27.Text = "Kontakt:";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(671, 442);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(35, 13);
            this.label29.TabIndex = 669;
            this.label29.Text = "Email:";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(671, 415);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(46, 13);
            this.label30.TabIndex = 668;
            this.label30.Text = "Telefon:";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(820, 388);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(22, 13);
            this.label31.TabIndex = 667;
            this.label31.Text = "By:";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(671, 388);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(46, 13);
            this.label32.TabIndex = 666;
            this.label32.Text = "Post nr.:";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(671, 361);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(57, 13);
            this.label33.TabIndex = 665;
            this.label33.Text = "Adresse 2:";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(671, 334);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(57, 13);
            this.label34.TabIndex = 664;
            this.label34.Text = "Adresse 1:";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(671, 307);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(36, 13);
            this.label35.TabIndex = 663;
            this.label35.Text = "Navn:";
            // 
            // tbFastPris
            // 
            appearance26.BackColor = System.Drawing.Color.White;
            appearance26.TextHAlignAsString = "Right";
            this.tbFastPris.Appearance = appearance26;
            this.tbFastPris.BackColor = System.Drawing.Color.White;
            this.tbFastPris.Location = new System.Drawing.Point(83, 133);
            this.tbFastPris.Name = "tbFastPris";
            this.tbFastPris.ReadOnly = true;
            this.tbFastPris.Size = new System.Drawing.Size(92, 21);
            this.tbFastPris.TabIndex = 60;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 137);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(33, 13);
            this.label19.TabIndex = 662;
            this.label19.Text = "Priser";
            // 
            // cbFastPris
            // 
            appearance27.TextVAlignAsString = "Bottom";
            this.cbFastPris.Appearance = appearance27;
            this.cbFastPris.AutoSize = true;
            this.cbFastPris.Enabled = false;
            this.cbFastPris.Location = new System.Drawing.Point(181, 134);
            this.cbFastPris.Name = "cbFastPris";
            this.cbFastPris.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbFastPris.Size = new System.Drawing.Size(62, 17);
            this.cbFastPris.TabIndex = 65;
            this.cbFastPris.TabStop = false;
            this.cbFastPris.Text = "Fastpris";
            // 
            // tbNextDate
            // 
            appearance28.BackColor = System.Drawing.Color.White;
            this.tbNextDate.Appearance = appearance28;
            this.tbNextDate.BackColor = System.Drawing.Color.White;
            this.tbNextDate.DateTime = new System.DateTime(2013, 4, 27, 0, 0, 0, 0);
            this.tbNextDate.Location = new System.Drawing.Point(236, 214);
            this.tbNextDate.Name = "tbNextDate";
            this.tbNextDate.NullText = "00-00-0000";
            this.tbNextDate.ReadOnly = true;
            this.tbNextDate.Size = new System.Drawing.Size(92, 21);
            this.tbNextDate.TabIndex = 100;
            this.tbNextDate.Value = new System.DateTime(2013, 4, 27, 0, 0, 0, 0);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(181, 218);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(39, 13);
            this.label23.TabIndex = 659;
            this.label23.Text = "Næste";
            // 
            // tbLastDate
            // 
            appearance29.BackColor = System.Drawing.Color.White;
            this.tbLastDate.Appearance = appearance29;
            this.tbLastDate.BackColor = System.Drawing.Color.White;
            this.tbLastDate.DateTime = new System.DateTime(2013, 4, 27, 0, 0, 0, 0);
            this.tbLastDate.Location = new System.Drawing.Point(83, 214);
            this.tbLastDate.Name = "tbLastDate";
            this.tbLastDate.NullText = "00-00-0000";
            this.tbLastDate.ReadOnly = true;
            this.tbLastDate.Size = new System.Drawing.Size(92, 21);
            this.tbLastDate.TabIndex = 90;
            this.tbLastDate.Value = new System.DateTime(2013, 4, 27, 0, 0, 0, 0);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 218);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(36, 13);
            this.label22.TabIndex = 657;
            this.label22.Text = "Sidste";
            // 
            // tbSlutDate
            // 
            appearance30.BackColor = System.Drawing.Color.White;
            this.tbSlutDate.Appearance = appearance30;
            this.tbSlutDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.tbSlutDate.BackColor = System.Drawing.Color.White;
            this.tbSlutDate.DateTime = new System.DateTime(2013, 4, 27, 0, 0, 0, 0);
            this.tbSlutDate.Location = new System.Drawing.Point(236, 187);
            this.tbSlutDate.Name = "tbSlutDate";
            this.tbSlutDate.NullText = "00-00-0000";
            this.tbSlutDate.ReadOnly = true;
            this.tbSlutDate.Size = new System.Drawing.Size(92, 21);
            this.tbSlutDate.TabIndex = 80;
            this.tbSlutDate.Value = new System.DateTime(2013, 4, 27, 0, 0, 0, 0);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(181, 191);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(25, 13);
            this.label5.TabIndex = 655;
            this.label5.Text = "Slut";
            // 
            // tbStartDate
            // 
            appearance31.BackColor = System.Drawing.Color.White;
            this.tbStartDate.Appearance = appearance31;
            this.tbStartDate.BackColor = System.Drawing.Color.White;
            this.tbStartDate.DateTime = new System.DateTime(2013, 4, 27, 0, 0, 0, 0);
            this.tbStartDate.Location = new System.Drawing.Point(83, 187);
            this.tbStartDate.Name = "tbStartDate";
            this.tbStartDate.ReadOnly = true;
            this.tbStartDate.Size = new System.Drawing.Size(92, 21);
            this.tbStartDate.TabIndex = 70;
            this.tbStartDate.Value = new System.DateTime(2013, 4, 27, 0, 0, 0, 0);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 191);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 13);
            this.label6.TabIndex = 653;
            this.label6.Text = "Start";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 111);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 13);
            this.label4.TabIndex = 652;
            this.label4.Text = "Interval";
            // 
            // cbType
            // 
            appearance32.BackColor = System.Drawing.Color.White;
            this.cbType.Appearance = appearance32;
            this.cbType.BackColor = System.Drawing.Color.White;
            this.cbType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbType.Location = new System.Drawing.Point(83, 80);
            this.cbType.Name = "cbType";
            this.cbType.ReadOnly = true;
            this.cbType.Size = new System.Drawing.Size(155, 21);
            this.cbType.TabIndex = 40;
            // 
            // cbInterval
            // 
            appearance33.BackColor = System.Drawing.Color.White;
            this.cbInterval.Appearance = appearance33;
            this.cbInterval.BackColor = System.Drawing.Color.White;
            this.cbInterval.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = "ValueListItem0";
            valueListItem1.DisplayText = "TEST 1";
            valueListItem2.DataValue = "ValueListItem1";
            valueListItem2.DisplayText = "TEST 2";
            valueListItem3.DataValue = "ValueListItem2";
            valueListItem3.DisplayText = "TEST 3";
            this.cbInterval.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.cbInterval.Location = new System.Drawing.Point(83, 107);
            this.cbInterval.Name = "cbInterval";
            this.cbInterval.ReadOnly = true;
            this.cbInterval.Size = new System.Drawing.Size(155, 21);
            this.cbInterval.TabIndex = 50;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 84);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(31, 13);
            this.label8.TabIndex = 648;
            this.label8.Text = "Type";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 57);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 13);
            this.label3.TabIndex = 614;
            this.label3.Text = "Tekst";
            // 
            // tbServiceText
            // 
            appearance34.BackColor = System.Drawing.Color.White;
            this.tbServiceText.Appearance = appearance34;
            this.tbServiceText.BackColor = System.Drawing.Color.White;
            this.tbServiceText.Location = new System.Drawing.Point(83, 53);
            this.tbServiceText.Name = "tbServiceText";
            this.tbServiceText.ReadOnly = true;
            this.tbServiceText.Size = new System.Drawing.Size(245, 21);
            this.tbServiceText.TabIndex = 30;
            // 
            // gbNotat
            // 
            appearance35.BackColor = System.Drawing.Color.White;
            this.gbNotat.Appearance = appearance35;
            this.gbNotat.ContentPadding.Bottom = 3;
            this.gbNotat.ContentPadding.Left = 3;
            this.gbNotat.ContentPadding.Right = 3;
            this.gbNotat.ContentPadding.Top = 3;
            this.gbNotat.Controls.Add(this.tbCrmNotat);
            this.gbNotat.Location = new System.Drawing.Point(334, 293);
            this.gbNotat.Name = "gbNotat";
            this.gbNotat.Size = new System.Drawing.Size(331, 220);
            this.gbNotat.TabIndex = 220;
            this.gbNotat.Text = "Intern opgave beskrivelse";
            // 
            // tbCrmNotat
            // 
            this.tbCrmNotat.AcceptsReturn = true;
            this.tbCrmNotat.BackColor = System.Drawing.Color.White;
            this.tbCrmNotat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCrmNotat.Location = new System.Drawing.Point(6, 19);
            this.tbCrmNotat.Multiline = true;
            this.tbCrmNotat.Name = "tbCrmNotat";
            this.tbCrmNotat.ReadOnly = true;
            this.tbCrmNotat.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbCrmNotat.Size = new System.Drawing.Size(319, 195);
            this.tbCrmNotat.TabIndex = 11;
            this.tbCrmNotat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbCrmNotat_KeyDown);
            // 
            // cbSpærret
            // 
            appearance36.TextVAlignAsString = "Bottom";
            this.cbSpærret.Appearance = appearance36;
            this.cbSpærret.AutoSize = true;
            this.cbSpærret.Enabled = false;
            this.cbSpærret.Location = new System.Drawing.Point(266, 27);
            this.cbSpærret.Name = "cbSpærret";
            this.cbSpærret.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbSpærret.Size = new System.Drawing.Size(62, 17);
            this.cbSpærret.TabIndex = 20;
            this.cbSpærret.TabStop = false;
            this.cbSpærret.Text = "Spærret";
            this.cbSpærret.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 279);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 612;
            this.label2.Text = "Debitor nr.";
            // 
            // cbDebitor
            // 
            appearance37.BackColor = System.Drawing.Color.White;
            appearance37.BackColorDisabled = System.Drawing.Color.White;
            appearance37.ForeColor = System.Drawing.Color.Black;
            appearance37.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbDebitor.Appearance = appearance37;
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            appearance38.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbDebitor.DisplayLayout.Appearance = appearance38;
            this.cbDebitor.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbDebitor.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance39.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance39.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance39.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance39.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDebitor.DisplayLayout.GroupByBox.Appearance = appearance39;
            appearance40.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDebitor.DisplayLayout.GroupByBox.BandLabelAppearance = appearance40;
            this.cbDebitor.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance41.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance41.BackColor2 = System.Drawing.SystemColors.Control;
            appearance41.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance41.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDebitor.DisplayLayout.GroupByBox.PromptAppearance = appearance41;
            this.cbDebitor.DisplayLayout.MaxColScrollRegions = 1;
            this.cbDebitor.DisplayLayout.MaxRowScrollRegions = 1;
            appearance42.BackColor = System.Drawing.SystemColors.Window;
            appearance42.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbDebitor.DisplayLayout.Override.ActiveCellAppearance = appearance42;
            appearance43.BackColor = System.Drawing.SystemColors.Highlight;
            appearance43.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbDebitor.DisplayLayout.Override.ActiveRowAppearance = appearance43;
            this.cbDebitor.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbDebitor.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance44.BackColor = System.Drawing.SystemColors.Window;
            this.cbDebitor.DisplayLayout.Override.CardAreaAppearance = appearance44;
            appearance47.BorderColor = System.Drawing.Color.Silver;
            appearance47.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbDebitor.DisplayLayout.Override.CellAppearance = appearance47;
            this.cbDebitor.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.cbDebitor.DisplayLayout.Override.CellPadding = 0;
            appearance48.BackColor = System.Drawing.SystemColors.Control;
            appearance48.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance48.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance48.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance48.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDebitor.DisplayLayout.Override.GroupByRowAppearance = appearance48;
            appearance49.TextHAlignAsString = "Left";
            this.cbDebitor.DisplayLayout.Override.HeaderAppearance = appearance49;
            this.cbDebitor.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbDebitor.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance50.BackColor = System.Drawing.SystemColors.Window;
            appearance50.BorderColor = System.Drawing.Color.Silver;
            this.cbDebitor.DisplayLayout.Override.RowAppearance = appearance50;
            this.cbDebitor.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance51.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbDebitor.DisplayLayout.Override.TemplateAddRowAppearance = appearance51;
            this.cbDebitor.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbDebitor.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbDebitor.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbDebitor.Location = new System.Drawing.Point(83, 275);
            this.cbDebitor.Name = "cbDebitor";
            this.cbDebitor.ReadOnly = true;
            this.cbDebitor.Size = new System.Drawing.Size(178, 22);
            this.cbDebitor.SyncWithCurrencyManager = true;
            this.cbDebitor.TabIndex = 110;
            this.cbDebitor.ValueChanged += new System.EventHandler(this.cbDebitor_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(410, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 610;
            this.label1.Text = "Ansvarlig";
            // 
            // cbResponsible
            // 
            appearance52.BackColor = System.Drawing.Color.White;
            appearance52.BackColorDisabled = System.Drawing.Color.White;
            appearance52.ForeColor = System.Drawing.Color.Black;
            appearance52.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbResponsible.Appearance = appearance52;
            appearance53.BackColor = System.Drawing.SystemColors.Window;
            appearance53.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbResponsible.DisplayLayout.Appearance = appearance53;
            this.cbResponsible.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbResponsible.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance54.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance54.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance54.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance54.BorderColor = System.Drawing.SystemColors.Window;
            this.cbResponsible.DisplayLayout.GroupByBox.Appearance = appearance54;
            appearance55.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbResponsible.DisplayLayout.GroupByBox.BandLabelAppearance = appearance55;
            this.cbResponsible.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance56.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance56.BackColor2 = System.Drawing.SystemColors.Control;
            appearance56.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance56.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbResponsible.DisplayLayout.GroupByBox.PromptAppearance = appearance56;
            this.cbResponsible.DisplayLayout.MaxColScrollRegions = 1;
            this.cbResponsible.DisplayLayout.MaxRowScrollRegions = 1;
            appearance57.BackColor = System.Drawing.SystemColors.Window;
            appearance57.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbResponsible.DisplayLayout.Override.ActiveCellAppearance = appearance57;
            appearance58.BackColor = System.Drawing.SystemColors.Highlight;
            appearance58.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbResponsible.DisplayLayout.Override.ActiveRowAppearance = appearance58;
            this.cbResponsible.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbResponsible.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance59.BackColor = System.Drawing.SystemColors.Window;
            this.cbResponsible.DisplayLayout.Override.CardAreaAppearance = appearance59;
            appearance60.BorderColor = System.Drawing.Color.Silver;
            appearance60.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbResponsible.DisplayLayout.Override.CellAppearance = appearance60;
            this.cbResponsible.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.cbResponsible.DisplayLayout.Override.CellPadding = 0;
            appearance61.BackColor = System.Drawing.SystemColors.Control;
            appearance61.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance61.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance61.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance61.BorderColor = System.Drawing.SystemColors.Window;
            this.cbResponsible.DisplayLayout.Override.GroupByRowAppearance = appearance61;
            appearance62.TextHAlignAsString = "Left";
            this.cbResponsible.DisplayLayout.Override.HeaderAppearance = appearance62;
            this.cbResponsible.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbResponsible.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance63.BackColor = System.Drawing.SystemColors.Window;
            appearance63.BorderColor = System.Drawing.Color.Silver;
            this.cbResponsible.DisplayLayout.Override.RowAppearance = appearance63;
            this.cbResponsible.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance64.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbResponsible.DisplayLayout.Override.TemplateAddRowAppearance = appearance64;
            this.cbResponsible.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbResponsible.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbResponsible.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbResponsible.Location = new System.Drawing.Point(466, 26);
            this.cbResponsible.Name = "cbResponsible";
            this.cbResponsible.ReadOnly = true;
            this.cbResponsible.Size = new System.Drawing.Size(199, 22);
            this.cbResponsible.TabIndex = 210;
            this.cbResponsible.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbResponsible_InitializeLayout);
            // 
            // tbKontakt
            // 
            appearance65.BackColor = System.Drawing.Color.White;
            this.tbKontakt.Appearance = appearance65;
            this.tbKontakt.BackColor = System.Drawing.Color.White;
            this.tbKontakt.Location = new System.Drawing.Point(83, 492);
            this.tbKontakt.Name = "tbKontakt";
            this.tbKontakt.ReadOnly = true;
            this.tbKontakt.Size = new System.Drawing.Size(245, 21);
            this.tbKontakt.TabIndex = 200;
            // 
            // tbHjemmeside
            // 
            appearance66.BackColor = System.Drawing.Color.White;
            this.tbHjemmeside.Appearance = appearance66;
            this.tbHjemmeside.BackColor = System.Drawing.Color.White;
            this.tbHjemmeside.Location = new System.Drawing.Point(83, 465);
            this.tbHjemmeside.Name = "tbHjemmeside";
            this.tbHjemmeside.ReadOnly = true;
            this.tbHjemmeside.Size = new System.Drawing.Size(245, 21);
            this.tbHjemmeside.TabIndex = 190;
            // 
            // tbEmail
            // 
            appearance67.BackColor = System.Drawing.Color.White;
            this.tbEmail.Appearance = appearance67;
            this.tbEmail.BackColor = System.Drawing.Color.White;
            this.tbEmail.Location = new System.Drawing.Point(83, 438);
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.ReadOnly = true;
            this.tbEmail.Size = new System.Drawing.Size(245, 21);
            this.tbEmail.TabIndex = 180;
            // 
            // tbTelefon
            // 
            appearance68.BackColor = System.Drawing.Color.White;
            this.tbTelefon.Appearance = appearance68;
            this.tbTelefon.BackColor = System.Drawing.Color.White;
            this.tbTelefon.Location = new System.Drawing.Point(83, 411);
            this.tbTelefon.Name = "tbTelefon";
            this.tbTelefon.ReadOnly = true;
            this.tbTelefon.Size = new System.Drawing.Size(92, 21);
            this.tbTelefon.TabIndex = 170;
            // 
            // tbBynavn
            // 
            appearance69.BackColor = System.Drawing.Color.White;
            this.tbBynavn.Appearance = appearance69;
            this.tbBynavn.BackColor = System.Drawing.Color.White;
            this.tbBynavn.Location = new System.Drawing.Point(183, 384);
            this.tbBynavn.Name = "tbBynavn";
            this.tbBynavn.ReadOnly = true;
            this.tbBynavn.Size = new System.Drawing.Size(145, 21);
            this.tbBynavn.TabIndex = 160;
            // 
            // tbPostNr
            // 
            appearance70.BackColor = System.Drawing.Color.White;
            this.tbPostNr.Appearance = appearance70;
            this.tbPostNr.BackColor = System.Drawing.Color.White;
            this.tbPostNr.Location = new System.Drawing.Point(83, 384);
            this.tbPostNr.Name = "tbPostNr";
            this.tbPostNr.ReadOnly = true;
            this.tbPostNr.Size = new System.Drawing.Size(66, 21);
            this.tbPostNr.TabIndex = 150;
            // 
            // tbAdresse2
            // 
            appearance71.BackColor = System.Drawing.Color.White;
            this.tbAdresse2.Appearance = appearance71;
            this.tbAdresse2.BackColor = System.Drawing.Color.White;
            this.tbAdresse2.Location = new System.Drawing.Point(83, 357);
            this.tbAdresse2.Name = "tbAdresse2";
            this.tbAdresse2.ReadOnly = true;
            this.tbAdresse2.Size = new System.Drawing.Size(245, 21);
            this.tbAdresse2.TabIndex = 140;
            // 
            // tbAdresse1
            // 
            appearance72.BackColor = System.Drawing.Color.White;
            this.tbAdresse1.Appearance = appearance72;
            this.tbAdresse1.BackColor = System.Drawing.Color.White;
            this.tbAdresse1.Location = new System.Drawing.Point(83, 330);
            this.tbAdresse1.Name = "tbAdresse1";
            this.tbAdresse1.ReadOnly = true;
            this.tbAdresse1.Size = new System.Drawing.Size(245, 21);
            this.tbAdresse1.TabIndex = 130;
            // 
            // tbNavn
            // 
            appearance73.BackColor = System.Drawing.Color.White;
            this.tbNavn.Appearance = appearance73;
            this.tbNavn.BackColor = System.Drawing.Color.White;
            this.tbNavn.Location = new System.Drawing.Point(83, 303);
            this.tbNavn.Name = "tbNavn";
            this.tbNavn.ReadOnly = true;
            this.tbNavn.Size = new System.Drawing.Size(245, 21);
            this.tbNavn.TabIndex = 120;
            // 
            // tbServiceNr
            // 
            appearance74.BackColor = System.Drawing.Color.White;
            this.tbServiceNr.Appearance = appearance74;
            this.tbServiceNr.BackColor = System.Drawing.Color.White;
            this.tbServiceNr.Location = new System.Drawing.Point(83, 26);
            this.tbServiceNr.Name = "tbServiceNr";
            this.tbServiceNr.ReadOnly = true;
            this.tbServiceNr.Size = new System.Drawing.Size(92, 21);
            this.tbServiceNr.TabIndex = 10;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 30);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(61, 13);
            this.label7.TabIndex = 43;
            this.label7.Text = "Service nr.:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 496);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(47, 13);
            this.label10.TabIndex = 32;
            this.label10.Text = "Kontakt:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 469);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(67, 13);
            this.label9.TabIndex = 31;
            this.label9.Text = "Hjemmeside:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 442);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 13);
            this.label11.TabIndex = 30;
            this.label11.Text = "Email:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 415);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(46, 13);
            this.label12.TabIndex = 29;
            this.label12.Text = "Telefon:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(155, 388);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(22, 13);
            this.label13.TabIndex = 28;
            this.label13.Text = "By:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 388);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(46, 13);
            this.label14.TabIndex = 27;
            this.label14.Text = "Post nr.:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 361);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(57, 13);
            this.label15.TabIndex = 26;
            this.label15.Text = "Adresse 2:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 334);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(57, 13);
            this.label16.TabIndex = 25;
            this.label16.Text = "Adresse 1:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 307);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(36, 13);
            this.label17.TabIndex = 24;
            this.label17.Text = "Navn:";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.gbProdukt);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(1008, 661);
            // 
            // gbProdukt
            // 
            this.gbProdukt.Controls.Add(this.label25);
            this.gbProdukt.Controls.Add(this.tbProduktSerieNummer);
            this.gbProdukt.Controls.Add(this.label24);
            this.gbProdukt.Controls.Add(this.tbProduktNavn);
            this.gbProdukt.Controls.Add(this.tbGarantiStartDate);
            this.gbProdukt.Controls.Add(this.label18);
            this.gbProdukt.Controls.Add(this.tbProduktModel);
            this.gbProdukt.Controls.Add(this.rowEditProduktLinjer);
            this.gbProdukt.Controls.Add(this.gbProduktLinjer);
            this.gbProdukt.Controls.Add(this.tbGarantiSlutDate);
            this.gbProdukt.Controls.Add(this.label20);
            this.gbProdukt.Controls.Add(this.label21);
            this.gbProdukt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbProdukt.Location = new System.Drawing.Point(0, 0);
            this.gbProdukt.Name = "gbProdukt";
            this.gbProdukt.Size = new System.Drawing.Size(1008, 661);
            this.gbProdukt.TabIndex = 563;
            this.gbProdukt.Text = "Service Stamdata produkter";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(6, 93);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(68, 13);
            this.label25.TabIndex = 669;
            this.label25.Text = "Serienummer";
            // 
            // tbProduktSerieNummer
            // 
            appearance75.BackColor = System.Drawing.Color.White;
            this.tbProduktSerieNummer.Appearance = appearance75;
            this.tbProduktSerieNummer.BackColor = System.Drawing.Color.White;
            this.tbProduktSerieNummer.Location = new System.Drawing.Point(83, 89);
            this.tbProduktSerieNummer.Name = "tbProduktSerieNummer";
            this.tbProduktSerieNummer.ReadOnly = true;
            this.tbProduktSerieNummer.Size = new System.Drawing.Size(267, 21);
            this.tbProduktSerieNummer.TabIndex = 30;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(6, 39);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(68, 13);
            this.label24.TabIndex = 667;
            this.label24.Text = "Produktnavn";
            // 
            // tbProduktNavn
            // 
            appearance76.BackColor = System.Drawing.Color.White;
            this.tbProduktNavn.Appearance = appearance76;
            this.tbProduktNavn.BackColor = System.Drawing.Color.White;
            this.tbProduktNavn.Location = new System.Drawing.Point(83, 35);
            this.tbProduktNavn.Name = "tbProduktNavn";
            this.tbProduktNavn.ReadOnly = true;
            this.tbProduktNavn.Size = new System.Drawing.Size(267, 21);
            this.tbProduktNavn.TabIndex = 10;
            // 
            // tbGarantiStartDate
            // 
            appearance77.BackColor = System.Drawing.Color.White;
            this.tbGarantiStartDate.Appearance = appearance77;
            this.tbGarantiStartDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.tbGarantiStartDate.BackColor = System.Drawing.Color.White;
            this.tbGarantiStartDate.DateTime = new System.DateTime(2013, 4, 27, 0, 0, 0, 0);
            this.tbGarantiStartDate.Location = new System.Drawing.Point(83, 116);
            this.tbGarantiStartDate.Name = "tbGarantiStartDate";
            this.tbGarantiStartDate.NullText = "00-00-0000";
            this.tbGarantiStartDate.ReadOnly = true;
            this.tbGarantiStartDate.Size = new System.Drawing.Size(92, 21);
            this.tbGarantiStartDate.TabIndex = 40;
            this.tbGarantiStartDate.Value = new System.DateTime(2013, 4, 27, 0, 0, 0, 0);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 66);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(72, 13);
            this.label18.TabIndex = 664;
            this.label18.Text = "Produktmodel";
            // 
            // tbProduktModel
            // 
            appearance78.BackColor = System.Drawing.Color.White;
            this.tbProduktModel.Appearance = appearance78;
            this.tbProduktModel.BackColor = System.Drawing.Color.White;
            this.tbProduktModel.Location = new System.Drawing.Point(83, 62);
            this.tbProduktModel.Name = "tbProduktModel";
            this.tbProduktModel.ReadOnly = true;
            this.tbProduktModel.Size = new System.Drawing.Size(267, 21);
            this.tbProduktModel.TabIndex = 20;
            // 
            // rowEditProduktLinjer
            // 
            appearance79.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.rowEditProduktLinjer.Appearance = appearance79;
            this.rowEditProduktLinjer.AutoScroll = true;
            this.rowEditProduktLinjer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.rowEditProduktLinjer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rowEditProduktLinjer.Controls.Add(this.ultraLabel1);
            this.rowEditProduktLinjer.Controls.Add(this.ultraGridCellProxy1);
            this.rowEditProduktLinjer.Controls.Add(this.ultraLabel12);
            this.rowEditProduktLinjer.Controls.Add(this.tbFakColumn);
            this.rowEditProduktLinjer.Controls.Add(this.ultraLabel2);
            this.rowEditProduktLinjer.Controls.Add(this.tbPriceGroupAntal);
            this.rowEditProduktLinjer.Controls.Add(this.buPrisDelete);
            this.rowEditProduktLinjer.Controls.Add(this.lblTitleOfCourtesy1);
            this.rowEditProduktLinjer.Controls.Add(this.buPrisCancel);
            this.rowEditProduktLinjer.Controls.Add(this.buPrisSave);
            this.rowEditProduktLinjer.Controls.Add(this.tbPriceGroup);
            this.rowEditProduktLinjer.DialogSettings.AcceptButton = this.buPrisSave;
            this.rowEditProduktLinjer.DialogSettings.CancelButton = this.buPrisCancel;
            this.rowEditProduktLinjer.DialogSettings.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.rowEditProduktLinjer.DialogSettings.Icon = ((System.Drawing.Icon)(resources.GetObject("rowEditProduktLinjer.DialogSettings.Icon")));
            this.rowEditProduktLinjer.Location = new System.Drawing.Point(359, 328);
            this.rowEditProduktLinjer.Name = "rowEditProduktLinjer";
            this.rowEditProduktLinjer.Size = new System.Drawing.Size(521, 101);
            this.rowEditProduktLinjer.TabIndex = 662;
            this.rowEditProduktLinjer.Visible = false;
            // 
            // ultraLabel1
            // 
            appearance80.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Appearance = appearance80;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel1.Location = new System.Drawing.Point(130, 3);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(56, 14);
            this.ultraLabel1.TabIndex = 23;
            this.ultraLabel1.Tag = "Varenavn";
            this.ultraLabel1.Text = "Varenavn:";
            this.ultraLabel1.UseAppStyling = false;
            // 
            // ultraGridCellProxy1
            // 
            appearance81.BackColor = System.Drawing.Color.White;
            appearance81.BackColor2 = System.Drawing.Color.White;
            appearance81.BackColorDisabled = System.Drawing.Color.White;
            appearance81.BackColorDisabled2 = System.Drawing.Color.White;
            this.ultraGridCellProxy1.Appearance = appearance81;
            this.ultraGridCellProxy1.BackColor = System.Drawing.Color.White;
            this.ultraGridCellProxy1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGridCellProxy1.ColumnKey = "VareNavn";
            this.ultraGridCellProxy1.Location = new System.Drawing.Point(130, 23);
            this.ultraGridCellProxy1.Name = "ultraGridCellProxy1";
            this.ultraGridCellProxy1.Size = new System.Drawing.Size(239, 23);
            this.ultraGridCellProxy1.TabIndex = 22;
            this.ultraGridCellProxy1.Text = "Band or column does not exist.";
            // 
            // ultraLabel12
            // 
            appearance82.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel12.Appearance = appearance82;
            this.ultraLabel12.AutoSize = true;
            this.ultraLabel12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel12.Location = new System.Drawing.Point(468, 3);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(46, 14);
            this.ultraLabel12.TabIndex = 21;
            this.ultraLabel12.Tag = "Faktura";
            this.ultraLabel12.Text = "Faktura:";
            this.ultraLabel12.UseAppStyling = false;
            // 
            // tbFakColumn
            // 
            appearance83.BackColor = System.Drawing.Color.White;
            appearance83.BackColor2 = System.Drawing.Color.White;
            appearance83.BackColorDisabled = System.Drawing.Color.White;
            appearance83.BackColorDisabled2 = System.Drawing.Color.White;
            appearance83.TextHAlignAsString = "Center";
            this.tbFakColumn.Appearance = appearance83;
            this.tbFakColumn.BackColor = System.Drawing.Color.White;
            this.tbFakColumn.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbFakColumn.ColumnKey = "SkalFak";
            this.tbFakColumn.Location = new System.Drawing.Point(468, 23);
            this.tbFakColumn.Name = "tbFakColumn";
            this.tbFakColumn.Size = new System.Drawing.Size(43, 23);
            this.tbFakColumn.TabIndex = 20;
            this.tbFakColumn.Text = "Band or column does not exist.";
            // 
            // ultraLabel2
            // 
            appearance84.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Appearance = appearance84;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel2.Location = new System.Drawing.Point(375, 3);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(33, 14);
            this.ultraLabel2.TabIndex = 11;
            this.ultraLabel2.Tag = "Antal";
            this.ultraLabel2.Text = "Antal:";
            this.ultraLabel2.UseAppStyling = false;
            // 
            // tbPriceGroupAntal
            // 
            appearance85.BackColor = System.Drawing.Color.White;
            appearance85.BackColor2 = System.Drawing.Color.White;
            appearance85.BackColorDisabled = System.Drawing.Color.White;
            appearance85.BackColorDisabled2 = System.Drawing.Color.White;
            appearance85.TextHAlignAsString = "Right";
            this.tbPriceGroupAntal.Appearance = appearance85;
            this.tbPriceGroupAntal.BackColor = System.Drawing.Color.White;
            this.tbPriceGroupAntal.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbPriceGroupAntal.ColumnKey = "Antal";
            this.tbPriceGroupAntal.Location = new System.Drawing.Point(375, 23);
            this.tbPriceGroupAntal.Name = "tbPriceGroupAntal";
            this.tbPriceGroupAntal.Size = new System.Drawing.Size(87, 23);
            this.tbPriceGroupAntal.TabIndex = 3;
            this.tbPriceGroupAntal.Text = "Band or column does not exist.";
            this.tbPriceGroupAntal.Leave += new System.EventHandler(this.tbPriceGroupAntal_Leave);
            // 
            // buPrisDelete
            // 
            appearance86.Image = ((object)(resources.GetObject("appearance69.Image")));
            this.buPrisDelete.Appearance = appearance86;
            this.buPrisDelete.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.buPrisDelete.Location = new System.Drawing.Point(421, 60);
            this.buPrisDelete.Name = "buPrisDelete";
            this.buPrisDelete.Padding = new System.Drawing.Size(3, 0);
            this.buPrisDelete.ShowOutline = false;
            this.buPrisDelete.Size = new System.Drawing.Size(80, 30);
            this.buPrisDelete.TabIndex = 7;
            this.buPrisDelete.Text = "&Slet";
            this.buPrisDelete.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buPrisDelete.Visible = false;
            this.buPrisDelete.Click += new System.EventHandler(this.buPrisDelete_Click);
            // 
            // lblTitleOfCourtesy1
            // 
            appearance87.BackColor = System.Drawing.Color.Transparent;
            this.lblTitleOfCourtesy1.Appearance = appearance87;
            this.lblTitleOfCourtesy1.AutoSize = true;
            this.lblTitleOfCourtesy1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTitleOfCourtesy1.Location = new System.Drawing.Point(3, 3);
            this.lblTitleOfCourtesy1.Name = "lblTitleOfCourtesy1";
            this.lblTitleOfCourtesy1.Size = new System.Drawing.Size(73, 14);
            this.lblTitleOfCourtesy1.TabIndex = 8;
            this.lblTitleOfCourtesy1.Tag = "Varenummer";
            this.lblTitleOfCourtesy1.Text = "Varenummer:";
            this.lblTitleOfCourtesy1.UseAppStyling = false;
            // 
            // buPrisCancel
            // 
            appearance88.Image = ((object)(resources.GetObject("appearance71.Image")));
            this.buPrisCancel.Appearance = appearance88;
            this.buPrisCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.buPrisCancel.Location = new System.Drawing.Point(274, 60);
            this.buPrisCancel.Name = "buPrisCancel";
            this.buPrisCancel.Padding = new System.Drawing.Size(3, 0);
            this.buPrisCancel.ShowOutline = false;
            this.buPrisCancel.Size = new System.Drawing.Size(80, 30);
            this.buPrisCancel.TabIndex = 6;
            this.buPrisCancel.Text = "&Fortryd";
            this.buPrisCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buPrisCancel.Click += new System.EventHandler(this.buPrisCancel_Click);
            // 
            // buPrisSave
            // 
            appearance89.Image = ((object)(resources.GetObject("appearance72.Image")));
            this.buPrisSave.Appearance = appearance89;
            this.buPrisSave.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.buPrisSave.Location = new System.Drawing.Point(188, 60);
            this.buPrisSave.Name = "buPrisSave";
            this.buPrisSave.Padding = new System.Drawing.Size(3, 0);
            this.buPrisSave.ShowOutline = false;
            this.buPrisSave.Size = new System.Drawing.Size(80, 30);
            this.buPrisSave.TabIndex = 5;
            this.buPrisSave.Text = "&Gem";
            this.buPrisSave.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buPrisSave.Click += new System.EventHandler(this.buPrisSave_Click);
            // 
            // tbPriceGroup
            // 
            appearance90.BackColor = System.Drawing.Color.White;
            appearance90.BackColor2 = System.Drawing.Color.White;
            appearance90.BackColorDisabled = System.Drawing.Color.White;
            appearance90.BackColorDisabled2 = System.Drawing.Color.White;
            this.tbPriceGroup.Appearance = appearance90;
            this.tbPriceGroup.BackColor = System.Drawing.Color.White;
            this.tbPriceGroup.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbPriceGroup.ColumnKey = "VareNr";
            this.tbPriceGroup.Location = new System.Drawing.Point(3, 23);
            this.tbPriceGroup.Name = "tbPriceGroup";
            this.tbPriceGroup.Size = new System.Drawing.Size(121, 23);
            this.tbPriceGroup.TabIndex = 1;
            this.tbPriceGroup.Text = "Band or column does not exist.";
            this.tbPriceGroup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbPriceGroup_KeyDown);
            // 
            // gbProduktLinjer
            // 
            this.gbProduktLinjer.Controls.Add(this.gridProduktLinjer);
            this.gbProduktLinjer.Enabled = false;
            this.gbProduktLinjer.Location = new System.Drawing.Point(356, 19);
            this.gbProduktLinjer.Name = "gbProduktLinjer";
            this.gbProduktLinjer.Size = new System.Drawing.Size(548, 303);
            this.gbProduktLinjer.TabIndex = 661;
            this.gbProduktLinjer.Text = "Vareforbrug ved service";
            // 
            // gridProduktLinjer
            // 
            appearance91.BackColor = System.Drawing.SystemColors.Window;
            appearance91.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gridProduktLinjer.DisplayLayout.Appearance = appearance91;
            this.gridProduktLinjer.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridProduktLinjer.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridProduktLinjer.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance92.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance92.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance92.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance92.BorderColor = System.Drawing.SystemColors.Window;
            this.gridProduktLinjer.DisplayLayout.GroupByBox.Appearance = appearance92;
            appearance93.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridProduktLinjer.DisplayLayout.GroupByBox.BandLabelAppearance = appearance93;
            this.gridProduktLinjer.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridProduktLinjer.DisplayLayout.GroupByBox.Hidden = true;
            appearance10.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance10.BackColor2 = System.Drawing.SystemColors.Control;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridProduktLinjer.DisplayLayout.GroupByBox.PromptAppearance = appearance10;
            this.gridProduktLinjer.DisplayLayout.MaxColScrollRegions = 1;
            this.gridProduktLinjer.DisplayLayout.MaxRowScrollRegions = 1;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridProduktLinjer.DisplayLayout.Override.ActiveCellAppearance = appearance11;
            appearance3.BackColor = System.Drawing.SystemColors.Highlight;
            appearance3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridProduktLinjer.DisplayLayout.Override.ActiveRowAppearance = appearance3;
            this.gridProduktLinjer.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.gridProduktLinjer.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridProduktLinjer.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridProduktLinjer.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridProduktLinjer.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gridProduktLinjer.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.gridProduktLinjer.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridProduktLinjer.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            this.gridProduktLinjer.DisplayLayout.Override.CardAreaAppearance = appearance4;
            appearance5.BorderColor = System.Drawing.Color.Silver;
            appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gridProduktLinjer.DisplayLayout.Override.CellAppearance = appearance5;
            this.gridProduktLinjer.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridProduktLinjer.DisplayLayout.Override.CellPadding = 0;
            this.gridProduktLinjer.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridProduktLinjer.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridProduktLinjer.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridProduktLinjer.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            appearance6.BackColor = System.Drawing.SystemColors.Control;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this.gridProduktLinjer.DisplayLayout.Override.GroupByRowAppearance = appearance6;
            appearance7.TextHAlignAsString = "Left";
            this.gridProduktLinjer.DisplayLayout.Override.HeaderAppearance = appearance7;
            this.gridProduktLinjer.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridProduktLinjer.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            this.gridProduktLinjer.DisplayLayout.Override.RowAppearance = appearance8;
            this.gridProduktLinjer.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridProduktLinjer.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridProduktLinjer.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance9.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridProduktLinjer.DisplayLayout.Override.TemplateAddRowAppearance = appearance9;
            this.gridProduktLinjer.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridProduktLinjer.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridProduktLinjer.DisplayLayout.UseFixedHeaders = true;
            this.gridProduktLinjer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridProduktLinjer.Location = new System.Drawing.Point(3, 16);
            this.gridProduktLinjer.Name = "gridProduktLinjer";
            this.gridProduktLinjer.Size = new System.Drawing.Size(542, 284);
            this.gridProduktLinjer.TabIndex = 7;
            this.gridProduktLinjer.Text = "ultraGrid1";
            this.gridProduktLinjer.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridProduktLinjer_InitializeLayout);
            this.gridProduktLinjer.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridProduktLinjer_InitializeRow);
            this.gridProduktLinjer.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.gridProduktLinjer_BeforeRowsDeleted);
            this.gridProduktLinjer.AfterRowEditTemplateDisplayed += new Infragistics.Win.UltraWinGrid.AfterRowEditTemplateDisplayedEventHandler(this.gridProduktLinjer_AfterRowEditTemplateDisplayed);
            this.gridProduktLinjer.BeforeRowEditTemplateClosed += new Infragistics.Win.UltraWinGrid.BeforeRowEditTemplateClosedEventHandler(this.gridProduktLinjer_BeforeRowEditTemplateClosed);
            this.gridProduktLinjer.BeforeRowEditTemplateDisplayed += new Infragistics.Win.UltraWinGrid.BeforeRowEditTemplateDisplayedEventHandler(this.gridProduktLinjer_BeforeRowEditTemplateDisplayed);
            this.gridProduktLinjer.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridProduktLinjer_DoubleClickRow);
            this.gridProduktLinjer.DoubleClick += new System.EventHandler(this.gridProduktLinjer_DoubleClick);
            this.gridProduktLinjer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridProduktLinjer_KeyDown);
            this.gridProduktLinjer.Leave += new System.EventHandler(this.gridProduktLinjer_Leave);
            this.gridProduktLinjer.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridProduktLinjer_MouseClick);
            // 
            // tbGarantiSlutDate
            // 
            appearance12.BackColor = System.Drawing.Color.White;
            this.tbGarantiSlutDate.Appearance = appearance12;
            this.tbGarantiSlutDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.tbGarantiSlutDate.BackColor = System.Drawing.Color.White;
            this.tbGarantiSlutDate.DateTime = new System.DateTime(2013, 4, 27, 0, 0, 0, 0);
            this.tbGarantiSlutDate.Location = new System.Drawing.Point(83, 143);
            this.tbGarantiSlutDate.Name = "tbGarantiSlutDate";
            this.tbGarantiSlutDate.NullText = "00-00-0000";
            this.tbGarantiSlutDate.ReadOnly = true;
            this.tbGarantiSlutDate.Size = new System.Drawing.Size(92, 21);
            this.tbGarantiSlutDate.TabIndex = 50;
            this.tbGarantiSlutDate.Value = new System.DateTime(2013, 4, 27, 0, 0, 0, 0);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(6, 147);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(60, 13);
            this.label20.TabIndex = 655;
            this.label20.Text = "Garanti slut";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 120);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(64, 13);
            this.label21.TabIndex = 653;
            this.label21.Text = "Garanti start";
            // 
            // LandaroServiceKartotek_Fill_Panel
            // 
            // 
            // LandaroServiceKartotek_Fill_Panel.ClientArea
            // 
            this.LandaroServiceKartotek_Fill_Panel.ClientArea.Controls.Add(this.tcService);
            this.LandaroServiceKartotek_Fill_Panel.ClientArea.Controls.Add(this.local_menu_splitter);
            this.LandaroServiceKartotek_Fill_Panel.ClientArea.Controls.Add(this.panelRight);
            this.LandaroServiceKartotek_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.LandaroServiceKartotek_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LandaroServiceKartotek_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.LandaroServiceKartotek_Fill_Panel.Name = "LandaroServiceKartotek_Fill_Panel";
            this.LandaroServiceKartotek_Fill_Panel.Size = new System.Drawing.Size(1022, 687);
            this.LandaroServiceKartotek_Fill_Panel.TabIndex = 0;
            // 
            // tcService
            // 
            this.tcService.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcService.Controls.Add(this.ultraTabPageControl1);
            this.tcService.Controls.Add(this.ultraTabPageControl2);
            this.tcService.Controls.Add(this.ultraTabSharedControlsPage2);
            this.tcService.Controls.Add(this.ultraTabPageControl3);
            this.tcService.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcService.Location = new System.Drawing.Point(0, 0);
            this.tcService.Name = "tcService";
            this.tcService.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.tcService.Size = new System.Drawing.Size(1012, 687);
            this.tcService.TabIndex = 10;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Generelt";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Produkt";
            this.tcService.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(871, 491);
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(1008, 661);
            // 
            // local_menu_splitter
            // 
            this.local_menu_splitter.BackColor = System.Drawing.SystemColors.Control;
            this.local_menu_splitter.ButtonExtent = 100;
            this.local_menu_splitter.Dock = System.Windows.Forms.DockStyle.Right;
            this.local_menu_splitter.Location = new System.Drawing.Point(1012, 0);
            this.local_menu_splitter.Name = "local_menu_splitter";
            this.local_menu_splitter.RestoreExtent = 200;
            this.local_menu_splitter.Size = new System.Drawing.Size(10, 687);
            this.local_menu_splitter.TabIndex = 12;
            // 
            // panelRight
            // 
            // 
            // panelRight.ClientArea
            // 
            this.panelRight.ClientArea.Controls.Add(this.local_menu);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(1022, 0);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(0, 687);
            this.panelRight.TabIndex = 11;
            // 
            // local_menu
            // 
            this.local_menu.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraExplorerBarItem1.Key = "to_excel";
            ultraExplorerBarItem1.Text = "Liste til Excel";
            ultraExplorerBarGroup1.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem1});
            ultraExplorerBarGroup1.Text = "Eksporter data";
            this.local_menu.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1});
            this.local_menu.Location = new System.Drawing.Point(0, 0);
            this.local_menu.Name = "local_menu";
            this.local_menu.Size = new System.Drawing.Size(0, 687);
            this.local_menu.StyleLibraryName = "LandaroStyle";
            this.local_menu.StyleSetName = "ExplorerBar_sub";
            this.local_menu.TabIndex = 0;
            this.local_menu.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.local_menu.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2007;
            this.local_menu.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.local_menu_ItemClick);
            // 
            // _CRMKartotek_Toolbars_Dock_Area_Top
            // 
            this._CRMKartotek_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CRMKartotek_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._CRMKartotek_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._CRMKartotek_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CRMKartotek_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._CRMKartotek_Toolbars_Dock_Area_Top.Name = "_CRMKartotek_Toolbars_Dock_Area_Top";
            this._CRMKartotek_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1038, 55);
            this._CRMKartotek_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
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
            // _CRMKartotek_Toolbars_Dock_Area_Bottom
            // 
            this._CRMKartotek_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CRMKartotek_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._CRMKartotek_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._CRMKartotek_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CRMKartotek_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._CRMKartotek_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 742);
            this._CRMKartotek_Toolbars_Dock_Area_Bottom.Name = "_CRMKartotek_Toolbars_Dock_Area_Bottom";
            this._CRMKartotek_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1038, 8);
            this._CRMKartotek_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CRMKartotek_Toolbars_Dock_Area_Left
            // 
            this._CRMKartotek_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CRMKartotek_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._CRMKartotek_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._CRMKartotek_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CRMKartotek_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._CRMKartotek_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._CRMKartotek_Toolbars_Dock_Area_Left.Name = "_CRMKartotek_Toolbars_Dock_Area_Left";
            this._CRMKartotek_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 687);
            this._CRMKartotek_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CRMKartotek_Toolbars_Dock_Area_Right
            // 
            this._CRMKartotek_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CRMKartotek_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._CRMKartotek_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._CRMKartotek_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CRMKartotek_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._CRMKartotek_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1030, 55);
            this._CRMKartotek_Toolbars_Dock_Area_Right.Name = "_CRMKartotek_Toolbars_Dock_Area_Right";
            this._CRMKartotek_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 687);
            this._CRMKartotek_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // LandaroServiceKartotek
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1038, 750);
            this.Controls.Add(this.LandaroServiceKartotek_Fill_Panel);
            this.Controls.Add(this._CRMKartotek_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._CRMKartotek_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._CRMKartotek_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._CRMKartotek_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LandaroServiceKartotek";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Service Kartotek";
            this.Load += new System.EventHandler(this.LandaroServiceKartotek_Load);
            this.Shown += new System.EventHandler(this.LandaroServiceKartotek_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LandaroServiceKartotek_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridService)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbServiceStamdata)).EndInit();
            this.gbServiceStamdata.ResumeLayout(false);
            this.gbServiceStamdata.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbVareNummer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbNotatOpgave)).EndInit();
            this.gbNotatOpgave.ResumeLayout(false);
            this.gbNotatOpgave.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbAdresseAtt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAdresseEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAdresseTelefon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAdressePostBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAdressePostNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAdresseAdr2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAdresseAdr1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAdresseNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFastPris)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFastPris)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNextDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLastDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSlutDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbServiceText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbNotat)).EndInit();
            this.gbNotat.ResumeLayout(false);
            this.gbNotat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbSpærret)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDebitor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbResponsible)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbKontakt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbHjemmeside)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTelefon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBynavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPostNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAdresse2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAdresse1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbServiceNr)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbProdukt)).EndInit();
            this.gbProdukt.ResumeLayout(false);
            this.gbProdukt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbProduktSerieNummer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProduktNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGarantiStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProduktModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowEditProduktLinjer)).EndInit();
            this.rowEditProduktLinjer.ResumeLayout(false);
            this.rowEditProduktLinjer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbProduktLinjer)).EndInit();
            this.gbProduktLinjer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridProduktLinjer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGarantiSlutDate)).EndInit();
            this.LandaroServiceKartotek_Fill_Panel.ClientArea.ResumeLayout(false);
            this.LandaroServiceKartotek_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcService)).EndInit();
            this.tcService.ResumeLayout(false);
            this.panelRight.ClientArea.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.local_menu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
