namespace NorraRix
{
    partial class finance_close_year
    {

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NorraRix.finance_close_year));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab tbFinans1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab tbEdit = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();

            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridFinansPrimoUltimoBalance = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridFinansUltimoBalance = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.rowEditTemplateLine = new Infragistics.Win.UltraWinGrid.UltraGridRowEditTemplate();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.buStyklisteDelete = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.buCancelLine = new Infragistics.Win.Misc.UltraButton();
            this.buSaveLine = new Infragistics.Win.Misc.UltraButton();
            this.tbBelobResultat = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.tbKontoNummer = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.tbKontoText = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();

            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._FinansCloseYear_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FinansCloseYear_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FinansCloseYear_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FinansCloseYear_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();

            this.finance_close_year_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcFinansPerioder = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.TopPanel = new Infragistics.Win.Misc.UltraPanel();
            this.gbNewYear = new Infragistics.Win.Misc.UltraGroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cb_accont_type_list = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cb_type_list = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.cbAkkumuleret = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbClosedYear = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.dtmPrimoDateAfter = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lAdvarselAarFor = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tbResultatKonto = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbNextYearPeriode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tbLastYearResult = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbThisYearResult = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbSidsteYearPerioder = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label8 = new System.Windows.Forms.Label();
            this.tbRunText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.dtmUltimoDateBefore = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dtmPrimoDateBefore = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dtmUltimoDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dtmPrimoDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cbUltimoPeriode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.cbPrimoMetode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.cbPrimoPeriode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFinansPrimoUltimoBalance)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFinansUltimoBalance)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rowEditTemplateLine)).BeginInit();
            this.rowEditTemplateLine.SuspendLayout();

            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.finance_close_year_Fill_Panel.ClientArea.SuspendLayout();
            this.finance_close_year_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcFinansPerioder)).BeginInit();
            this.tcFinansPerioder.SuspendLayout();
            this.TopPanel.ClientArea.SuspendLayout();
            this.TopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbNewYear)).BeginInit();
            this.gbNewYear.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_accont_type_list)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_type_list)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAkkumuleret)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbClosedYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtmPrimoDateAfter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbResultatKonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNextYearPeriode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLastYearResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbThisYearResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSidsteYearPerioder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRunText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtmUltimoDateBefore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtmPrimoDateBefore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtmUltimoDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtmPrimoDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUltimoPeriode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrimoMetode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrimoPeriode)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.gridFinansPrimoUltimoBalance);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(921, 420);
            // 
            // gridFinansPrimoUltimoBalance
            // 
            this.gridFinansPrimoUltimoBalance.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.GroupByBox.Hidden = true;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.MaxColScrollRegions = 1;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.Override.CellPadding = 0;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.Override.FixedRowStyle = Infragistics.Win.UltraWinGrid.FixedRowStyle.Top;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridFinansPrimoUltimoBalance.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridFinansPrimoUltimoBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFinansPrimoUltimoBalance.Location = new System.Drawing.Point(0, 0);
            this.gridFinansPrimoUltimoBalance.Name = "gridFinansPrimoUltimoBalance";
            this.gridFinansPrimoUltimoBalance.Size = new System.Drawing.Size(921, 420);
            this.gridFinansPrimoUltimoBalance.TabIndex = 7;
            this.gridFinansPrimoUltimoBalance.TabStop = false;
            this.gridFinansPrimoUltimoBalance.Text = "ultraGrid1";
            this.gridFinansPrimoUltimoBalance.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridFinansPrimoUltimoBalance_InitializeLayout);
            this.gridFinansPrimoUltimoBalance.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridFinansPrimoUltimoBalance_InitializeRow);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.gridFinansUltimoBalance);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(921, 420);
            // 
            // gridFinansUltimoBalance
            // 
            this.gridFinansUltimoBalance.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridFinansUltimoBalance.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridFinansUltimoBalance.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.gridFinansUltimoBalance.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            this.gridFinansUltimoBalance.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridFinansUltimoBalance.DisplayLayout.GroupByBox.Hidden = true;
            this.gridFinansUltimoBalance.DisplayLayout.MaxColScrollRegions = 1;
            this.gridFinansUltimoBalance.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridFinansUltimoBalance.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridFinansUltimoBalance.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.gridFinansUltimoBalance.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridFinansUltimoBalance.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridFinansUltimoBalance.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gridFinansUltimoBalance.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridFinansUltimoBalance.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridFinansUltimoBalance.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridFinansUltimoBalance.DisplayLayout.Override.CellPadding = 0;
            this.gridFinansUltimoBalance.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridFinansUltimoBalance.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridFinansUltimoBalance.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridFinansUltimoBalance.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gridFinansUltimoBalance.DisplayLayout.Override.FixedRowStyle = Infragistics.Win.UltraWinGrid.FixedRowStyle.Top;
            this.gridFinansUltimoBalance.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridFinansUltimoBalance.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            this.gridFinansUltimoBalance.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridFinansUltimoBalance.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridFinansUltimoBalance.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridFinansUltimoBalance.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.gridFinansUltimoBalance.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridFinansUltimoBalance.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridFinansUltimoBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFinansUltimoBalance.Location = new System.Drawing.Point(0, 0);
            this.gridFinansUltimoBalance.Name = "gridFinansUltimoBalance";
            this.gridFinansUltimoBalance.Size = new System.Drawing.Size(921, 420);
            this.gridFinansUltimoBalance.TabIndex = 8;
            this.gridFinansUltimoBalance.TabStop = false;
            this.gridFinansUltimoBalance.Text = "ultraGrid1";
            this.gridFinansUltimoBalance.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridFinansUltimoBalance_InitializeLayout);
            this.gridFinansUltimoBalance.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridFinansUltimoBalance_InitializeRow);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.rowEditTemplateLine);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(921, 420);
            // 
            // rowEditTemplateLine
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.rowEditTemplateLine.Appearance = appearance1;
            this.rowEditTemplateLine.AutoScroll = true;
            this.rowEditTemplateLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.rowEditTemplateLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rowEditTemplateLine.Controls.Add(this.ultraLabel3);
            this.rowEditTemplateLine.Controls.Add(this.buStyklisteDelete);
            this.rowEditTemplateLine.Controls.Add(this.ultraLabel4);
            this.rowEditTemplateLine.Controls.Add(this.buCancelLine);
            this.rowEditTemplateLine.Controls.Add(this.buSaveLine);
            this.rowEditTemplateLine.Controls.Add(this.tbBelobResultat);
            this.rowEditTemplateLine.Controls.Add(this.tbKontoNummer);
            this.rowEditTemplateLine.Controls.Add(this.ultraLabel6);
            this.rowEditTemplateLine.Controls.Add(this.tbKontoText);
            this.rowEditTemplateLine.DialogSettings.AcceptButton = this.buSaveLine;
            this.rowEditTemplateLine.DialogSettings.CancelButton = this.buCancelLine;
            this.rowEditTemplateLine.DialogSettings.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.rowEditTemplateLine.DialogSettings.Icon = ((System.Drawing.Icon)(resources.GetObject("rowEditTemplateLine.DialogSettings.Icon")));
            this.rowEditTemplateLine.Location = new System.Drawing.Point(5, 3);
            this.rowEditTemplateLine.Name = "rowEditTemplateLine";
            this.rowEditTemplateLine.Size = new System.Drawing.Size(557, 100);
            this.rowEditTemplateLine.TabIndex = 641;
            this.rowEditTemplateLine.Visible = false;
            // 
            // ultraLabel3
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel3.Appearance = appearance2;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel3.Location = new System.Drawing.Point(415, 3);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(60, 14);
            this.ultraLabel3.TabIndex = 11;
            this.ultraLabel3.Tag = "Åbningstal:";
            this.ultraLabel3.Text = "Åbningstal:";
            this.ultraLabel3.UseAppStyling = false;
            // 
            // buStyklisteDelete
            // 
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            appearance3.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance3.ImageBackground")));
            this.buStyklisteDelete.Appearance = appearance3;
            this.buStyklisteDelete.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.buStyklisteDelete.Location = new System.Drawing.Point(447, 60);
            this.buStyklisteDelete.Name = "buStyklisteDelete";
            this.buStyklisteDelete.Padding = new System.Drawing.Size(3, 0);
            this.buStyklisteDelete.ShowOutline = false;
            this.buStyklisteDelete.Size = new System.Drawing.Size(80, 30);
            this.buStyklisteDelete.TabIndex = 7;
            this.buStyklisteDelete.Text = "&Slet";
            this.buStyklisteDelete.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buStyklisteDelete.Visible = false;
            // 
            // ultraLabel4
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel4.Appearance = appearance4;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel4.Location = new System.Drawing.Point(3, 3);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(78, 14);
            this.ultraLabel4.TabIndex = 8;
            this.ultraLabel4.Tag = "Kontonummer:";
            this.ultraLabel4.Text = "Kontonummer:";
            this.ultraLabel4.UseAppStyling = false;
            // 
            // buCancelLine
            // 
            appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
            appearance5.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance5.ImageBackground")));
            this.buCancelLine.Appearance = appearance5;
            this.buCancelLine.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.buCancelLine.Location = new System.Drawing.Point(263, 60);
            this.buCancelLine.Name = "buCancelLine";
            this.buCancelLine.Padding = new System.Drawing.Size(3, 0);
            this.buCancelLine.ShowOutline = false;
            this.buCancelLine.Size = new System.Drawing.Size(80, 30);
            this.buCancelLine.TabIndex = 6;
            this.buCancelLine.Text = "&Fortryd";
            this.buCancelLine.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buCancelLine.Click += new System.EventHandler(this.buCancelLine_Click);
            // 
            // buSaveLine
            // 
            appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
            appearance6.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance6.ImageBackground")));
            this.buSaveLine.Appearance = appearance6;
            this.buSaveLine.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.buSaveLine.Location = new System.Drawing.Point(177, 60);
            this.buSaveLine.Name = "buSaveLine";
            this.buSaveLine.Padding = new System.Drawing.Size(3, 0);
            this.buSaveLine.ShowOutline = false;
            this.buSaveLine.Size = new System.Drawing.Size(80, 30);
            this.buSaveLine.TabIndex = 5;
            this.buSaveLine.Text = "&Gem";
            this.buSaveLine.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buSaveLine.Click += new System.EventHandler(this.buSaveLine_Click);
            // 
            // tbBelobResultat
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.BackColor2 = System.Drawing.Color.White;
            appearance7.BackColorDisabled = System.Drawing.Color.White;
            appearance7.BackColorDisabled2 = System.Drawing.Color.White;
            appearance7.TextHAlignAsString = "Center";
            this.tbBelobResultat.Appearance = appearance7;
            this.tbBelobResultat.BackColor = System.Drawing.Color.White;
            this.tbBelobResultat.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbBelobResultat.ColumnKey = "BelobResultat";
            this.tbBelobResultat.Location = new System.Drawing.Point(415, 23);
            this.tbBelobResultat.Name = "tbBelobResultat";
            this.tbBelobResultat.Size = new System.Drawing.Size(123, 23);
            this.tbBelobResultat.TabIndex = 4;
            this.tbBelobResultat.Text = "Band or column does not exist.";
            // 
            // tbKontoNummer
            // 
            appearance8.BackColor = System.Drawing.Color.White;
            appearance8.BackColor2 = System.Drawing.Color.White;
            appearance8.BackColorDisabled = System.Drawing.Color.White;
            appearance8.BackColorDisabled2 = System.Drawing.Color.White;
            appearance8.TextHAlignAsString = "Left";
            this.tbKontoNummer.Appearance = appearance8;
            this.tbKontoNummer.BackColor = System.Drawing.Color.White;
            this.tbKontoNummer.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbKontoNummer.ColumnKey = "KontoNr";
            this.tbKontoNummer.Location = new System.Drawing.Point(3, 23);
            this.tbKontoNummer.Name = "tbKontoNummer";
            this.tbKontoNummer.Size = new System.Drawing.Size(123, 23);
            this.tbKontoNummer.TabIndex = 1;
            this.tbKontoNummer.Text = "Band or column does not exist.";
            // 
            // ultraLabel6
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel6.Appearance = appearance9;
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel6.Location = new System.Drawing.Point(132, 3);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(61, 14);
            this.ultraLabel6.TabIndex = 4;
            this.ultraLabel6.Tag = "Kontonavn:";
            this.ultraLabel6.Text = "Kontonavn:";
            this.ultraLabel6.UseAppStyling = false;
            // 
            // tbKontoText
            // 
            appearance10.BackColor = System.Drawing.Color.White;
            appearance10.BackColor2 = System.Drawing.Color.White;
            appearance10.BackColorDisabled = System.Drawing.Color.White;
            appearance10.BackColorDisabled2 = System.Drawing.Color.White;
            appearance10.TextHAlignAsString = "Left";
            this.tbKontoText.Appearance = appearance10;
            this.tbKontoText.BackColor = System.Drawing.Color.White;
            this.tbKontoText.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbKontoText.ColumnKey = "KontoText";
            this.tbKontoText.Location = new System.Drawing.Point(132, 23);
            this.tbKontoText.Name = "tbKontoText";
            this.tbKontoText.Size = new System.Drawing.Size(277, 23);
            this.tbKontoText.TabIndex = 2;
            this.tbKontoText.TabStop = false;
            this.tbKontoText.Text = "Band or column does not exist.";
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
            // _FinansCloseYear_Toolbars_Dock_Area_Top
            // 
            this._FinansCloseYear_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FinansCloseYear_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FinansCloseYear_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FinansCloseYear_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FinansCloseYear_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FinansCloseYear_Toolbars_Dock_Area_Top.Name = "_FinansCloseYear_Toolbars_Dock_Area_Top";
            this._FinansCloseYear_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(941, 55);
            this._FinansCloseYear_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _FinansCloseYear_Toolbars_Dock_Area_Bottom
            // 
            this._FinansCloseYear_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FinansCloseYear_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FinansCloseYear_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FinansCloseYear_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FinansCloseYear_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._FinansCloseYear_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 687);
            this._FinansCloseYear_Toolbars_Dock_Area_Bottom.Name = "_FinansCloseYear_Toolbars_Dock_Area_Bottom";
            this._FinansCloseYear_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(941, 8);
            this._FinansCloseYear_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _FinansCloseYear_Toolbars_Dock_Area_Left
            // 
            this._FinansCloseYear_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FinansCloseYear_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FinansCloseYear_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FinansCloseYear_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FinansCloseYear_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._FinansCloseYear_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._FinansCloseYear_Toolbars_Dock_Area_Left.Name = "_FinansCloseYear_Toolbars_Dock_Area_Left";
            this._FinansCloseYear_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 632);
            this._FinansCloseYear_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _FinansCloseYear_Toolbars_Dock_Area_Right
            // 
            this._FinansCloseYear_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FinansCloseYear_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FinansCloseYear_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FinansCloseYear_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FinansCloseYear_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._FinansCloseYear_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(933, 55);
            this._FinansCloseYear_Toolbars_Dock_Area_Right.Name = "_FinansCloseYear_Toolbars_Dock_Area_Right";
            this._FinansCloseYear_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 632);
            this._FinansCloseYear_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;

            // 
            // finance_close_year_Fill_Panel
            // 
            // 
            // finance_close_year_Fill_Panel.ClientArea
            // 
            this.finance_close_year_Fill_Panel.ClientArea.Controls.Add(this.tcFinansPerioder);
            this.finance_close_year_Fill_Panel.ClientArea.Controls.Add(this.TopPanel);
            this.finance_close_year_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.finance_close_year_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.finance_close_year_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.finance_close_year_Fill_Panel.Name = "finance_close_year_Fill_Panel";
            this.finance_close_year_Fill_Panel.Size = new System.Drawing.Size(925, 632);
            this.finance_close_year_Fill_Panel.TabIndex = 8;
            // 
            // tcFinansPerioder
            // 
            this.tcFinansPerioder.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcFinansPerioder.Controls.Add(this.ultraTabPageControl1);
            this.tcFinansPerioder.Controls.Add(this.ultraTabPageControl2);
            this.tcFinansPerioder.Controls.Add(this.ultraTabPageControl3);

            this.tcFinansPerioder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcFinansPerioder.Location = new System.Drawing.Point(0, 186);
            this.tcFinansPerioder.Name = "tcFinansPerioder";
            this.tcFinansPerioder.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcFinansPerioder.Size = new System.Drawing.Size(925, 446);
            this.tcFinansPerioder.TabIndex = 17;
            tbFinans1.TabPage = this.ultraTabPageControl1;
            tbFinans1.Text = "Liste ( Primo-Poster )";
            ultraTab1.TabPage = this.ultraTabPageControl2;
            ultraTab1.Text = "Liste ( Ultimo-Poster )";
            tbEdit.TabPage = this.ultraTabPageControl3;
            tbEdit.Text = "Editer";
            tbEdit.Visible = false;
            this.tcFinansPerioder.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            tbFinans1,
            ultraTab1,
            tbEdit});
            this.tcFinansPerioder.TabStop = false;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(921, 420);
            // 
            // TopPanel.ClientArea
            // 
            this.TopPanel.ClientArea.Controls.Add(this.gbNewYear);
            this.TopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopPanel.Location = new System.Drawing.Point(0, 0);
            this.TopPanel.Name = "TopPanel";
            this.TopPanel.Size = new System.Drawing.Size(925, 186);
            this.TopPanel.TabIndex = 16;

            // 
            // gbNewYear
            // 
            this.gbNewYear.Controls.Add(this.label11);
            this.gbNewYear.Controls.Add(this.cb_accont_type_list);
            this.gbNewYear.Controls.Add(this.cb_type_list);
            this.gbNewYear.Controls.Add(this.ultraButton1);
            this.gbNewYear.Controls.Add(this.cbAkkumuleret);
            this.gbNewYear.Controls.Add(this.cbClosedYear);
            this.gbNewYear.Controls.Add(this.dtmPrimoDateAfter);
            this.gbNewYear.Controls.Add(this.lAdvarselAarFor);
            this.gbNewYear.Controls.Add(this.label10);
            this.gbNewYear.Controls.Add(this.tbResultatKonto);
            this.gbNewYear.Controls.Add(this.tbNextYearPeriode);
            this.gbNewYear.Controls.Add(this.label4);
            this.gbNewYear.Controls.Add(this.label3);
            this.gbNewYear.Controls.Add(this.label9);
            this.gbNewYear.Controls.Add(this.tbLastYearResult);
            this.gbNewYear.Controls.Add(this.tbThisYearResult);
            this.gbNewYear.Controls.Add(this.cbSidsteYearPerioder);
            this.gbNewYear.Controls.Add(this.label8);
            this.gbNewYear.Controls.Add(this.tbRunText);
            this.gbNewYear.Controls.Add(this.label7);
            this.gbNewYear.Controls.Add(this.label5);
            this.gbNewYear.Controls.Add(this.dtmUltimoDateBefore);
            this.gbNewYear.Controls.Add(this.dtmPrimoDateBefore);
            this.gbNewYear.Controls.Add(this.dtmUltimoDate);
            this.gbNewYear.Controls.Add(this.dtmPrimoDate);
            this.gbNewYear.Controls.Add(this.cbUltimoPeriode);
            this.gbNewYear.Controls.Add(this.label2);
            this.gbNewYear.Controls.Add(this.cbPrimoMetode);
            this.gbNewYear.Controls.Add(this.label1);
            this.gbNewYear.Controls.Add(this.cbPrimoPeriode);
            this.gbNewYear.Controls.Add(this.label6);
            this.gbNewYear.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance11.FontData.SizeInPoints = 10F;
            appearance11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbNewYear.HeaderAppearance = appearance11;
            this.gbNewYear.Location = new System.Drawing.Point(0, 0);
            this.gbNewYear.Name = "gbNewYear";
            this.gbNewYear.Size = new System.Drawing.Size(925, 186);
            this.gbNewYear.TabIndex = 560;
            this.gbNewYear.Text = "Finansperiode Primo / Ultimo";

            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label11.Location = new System.Drawing.Point(43, 22);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(150, 20);
            this.label11.TabIndex = 682;
            this.label11.Text = "Nye Årsafslutning";
            this.label11.Visible = false;
            // 
            // cb_accont_type_list
            // 
            this.cb_accont_type_list.Location = new System.Drawing.Point(791, 158);
            this.cb_accont_type_list.Name = "cb_accont_type_list";
            this.cb_accont_type_list.Size = new System.Drawing.Size(100, 22);
            this.cb_accont_type_list.TabIndex = 683;
            this.cb_accont_type_list.Visible = false;
            // 
            // cb_type_list
            // 
            this.cb_type_list.Location = new System.Drawing.Point(791, 131);
            this.cb_type_list.Name = "cb_type_list";
            this.cb_type_list.Size = new System.Drawing.Size(100, 22);
            this.cb_type_list.TabIndex = 682;
            this.cb_type_list.Visible = false;
            // 
            // ultraButton1
            // 
            this.ultraButton1.Location = new System.Drawing.Point(816, 103);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(75, 23);
            this.ultraButton1.TabIndex = 681;
            this.ultraButton1.Text = "ultraButton1";
            this.ultraButton1.Visible = false;
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // cbAkkumuleret
            // 
            this.cbAkkumuleret.Location = new System.Drawing.Point(133, 72);
            this.cbAkkumuleret.Name = "cbAkkumuleret";
            this.cbAkkumuleret.Size = new System.Drawing.Size(172, 15);
            this.cbAkkumuleret.TabIndex = 680;
            this.cbAkkumuleret.Text = "Årets resultat akkumuleres";
            // 
            // cbClosedYear
            // 
            this.cbClosedYear.Enabled = false;
            this.cbClosedYear.Location = new System.Drawing.Point(714, 123);
            this.cbClosedYear.Name = "cbClosedYear";
            this.cbClosedYear.Size = new System.Drawing.Size(80, 15);
            this.cbClosedYear.TabIndex = 100;
            this.cbClosedYear.Text = "Afsluttet";
            // 
            // dtmPrimoDateAfter
            // 
            appearance12.BackColor = System.Drawing.Color.White;
            appearance12.BackColorDisabled = System.Drawing.Color.White;
            appearance12.ForeColor = System.Drawing.Color.Black;
            appearance12.ForeColorDisabled = System.Drawing.Color.Black;
            this.dtmPrimoDateAfter.Appearance = appearance12;
            this.dtmPrimoDateAfter.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Year;
            this.dtmPrimoDateAfter.BackColor = System.Drawing.Color.White;
            this.dtmPrimoDateAfter.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtmPrimoDateAfter.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.dtmPrimoDateAfter.Location = new System.Drawing.Point(569, 127);
            this.dtmPrimoDateAfter.Name = "dtmPrimoDateAfter";
            this.dtmPrimoDateAfter.NullText = "00-00-0000";
            this.dtmPrimoDateAfter.ReadOnly = true;
            this.dtmPrimoDateAfter.Size = new System.Drawing.Size(80, 21);
            this.dtmPrimoDateAfter.TabIndex = 60;
            this.dtmPrimoDateAfter.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.dtmPrimoDateAfter.TabStop = false;
            this.dtmPrimoDateAfter.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtmPrimoDateAfter.Visible = false;
            // 
            // lAdvarselAarFor
            // 
            this.lAdvarselAarFor.AutoSize = true;
            this.lAdvarselAarFor.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lAdvarselAarFor.ForeColor = System.Drawing.Color.Red;
            this.lAdvarselAarFor.Location = new System.Drawing.Point(43, 104);
            this.lAdvarselAarFor.Name = "lAdvarselAarFor";
            this.lAdvarselAarFor.Size = new System.Drawing.Size(530, 20);
            this.lAdvarselAarFor.TabIndex = 679;
            this.lAdvarselAarFor.Text = "OBS: Advarsel: Regnskabsåret før skal afsluttes før dette år kan afsluttes!";
            this.lAdvarselAarFor.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(598, 104);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(109, 13);
            this.label10.TabIndex = 678;
            this.label10.Text = "Konto til Årets resultat";
            // 
            // tbResultatKonto
            // 
            appearance13.BackColor = System.Drawing.Color.White;
            appearance13.TextHAlignAsString = "Center";
            this.tbResultatKonto.Appearance = appearance13;
            this.tbResultatKonto.BackColor = System.Drawing.Color.White;
            this.tbResultatKonto.Location = new System.Drawing.Point(713, 100);
            this.tbResultatKonto.Name = "tbResultatKonto";
            this.tbResultatKonto.ReadOnly = true;
            this.tbResultatKonto.Size = new System.Drawing.Size(81, 21);
            this.tbResultatKonto.TabIndex = 90;
            this.tbResultatKonto.TabStop = false;
            // 
            // tbNextYearPeriode
            // 
            appearance14.TextHAlignAsString = "Center";
            this.tbNextYearPeriode.Appearance = appearance14;
            this.tbNextYearPeriode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbNextYearPeriode.Location = new System.Drawing.Point(440, 72);
            this.tbNextYearPeriode.Name = "tbNextYearPeriode";
            this.tbNextYearPeriode.Size = new System.Drawing.Size(105, 21);
            this.tbNextYearPeriode.TabIndex = 30;
            this.tbNextYearPeriode.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(665, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(39, 13);
            this.label4.TabIndex = 675;
            this.label4.Text = "(Primo)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(665, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 13);
            this.label3.TabIndex = 674;
            this.label3.Text = "(Ultimo)";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(710, 29);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(68, 13);
            this.label9.TabIndex = 673;
            this.label9.Text = "Årets resultat";
            // 
            // tbLastYearResult
            // 
            appearance15.TextHAlignAsString = "Right";
            this.tbLastYearResult.Appearance = appearance15;
            this.tbLastYearResult.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbLastYearResult.Location = new System.Drawing.Point(713, 73);
            this.tbLastYearResult.Name = "tbLastYearResult";
            this.tbLastYearResult.Size = new System.Drawing.Size(81, 21);
            this.tbLastYearResult.TabIndex = 80;
            this.tbLastYearResult.TabStop = false;
            // 
            // tbThisYearResult
            // 
            appearance16.TextHAlignAsString = "Right";
            this.tbThisYearResult.Appearance = appearance16;
            this.tbThisYearResult.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbThisYearResult.Location = new System.Drawing.Point(713, 45);
            this.tbThisYearResult.Name = "tbThisYearResult";
            this.tbThisYearResult.Size = new System.Drawing.Size(81, 21);
            this.tbThisYearResult.TabIndex = 70;
            this.tbThisYearResult.TabStop = false;
            // 
            // cbSidsteYearPerioder
            // 
            appearance17.FontData.SizeInPoints = 12F;
            appearance17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.cbSidsteYearPerioder.Appearance = appearance17;
            this.cbSidsteYearPerioder.Location = new System.Drawing.Point(440, 148);
            this.cbSidsteYearPerioder.Name = "cbSidsteYearPerioder";
            this.cbSidsteYearPerioder.Size = new System.Drawing.Size(313, 20);
            this.cbSidsteYearPerioder.TabIndex = 120;
            this.cbSidsteYearPerioder.Text = "Spær sidste års perioder for bogføring?";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label8.Location = new System.Drawing.Point(66, 148);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(182, 20);
            this.label8.TabIndex = 669;
            this.label8.Text = "3) Skriv START, Tryk Kør";
            // 
            // tbRunText
            // 
            appearance18.TextHAlignAsString = "Center";
            this.tbRunText.Appearance = appearance18;
            this.tbRunText.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbRunText.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRunText.Location = new System.Drawing.Point(270, 144);
            this.tbRunText.Name = "tbRunText";
            this.tbRunText.Size = new System.Drawing.Size(164, 28);
            this.tbRunText.TabIndex = 110;
            this.tbRunText.TextChanged += new System.EventHandler(this.tbRunText_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(130, 80);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 13);
            this.label7.TabIndex = 667;
            this.label7.Text = "År før valgt";
            this.label7.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(566, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 13);
            this.label5.TabIndex = 666;
            this.label5.Text = "Valgt År";
            // 
            // dtmUltimoDateBefore
            // 
            appearance19.BackColor = System.Drawing.Color.White;
            appearance19.BackColorDisabled = System.Drawing.Color.White;
            appearance19.ForeColor = System.Drawing.Color.Black;
            appearance19.ForeColorDisabled = System.Drawing.Color.Black;
            this.dtmUltimoDateBefore.Appearance = appearance19;
            this.dtmUltimoDateBefore.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Year;
            this.dtmUltimoDateBefore.BackColor = System.Drawing.Color.White;
            this.dtmUltimoDateBefore.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtmUltimoDateBefore.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.dtmUltimoDateBefore.Location = new System.Drawing.Point(816, 76);
            this.dtmUltimoDateBefore.Name = "dtmUltimoDateBefore";
            this.dtmUltimoDateBefore.NullText = "00-00-0000";
            this.dtmUltimoDateBefore.ReadOnly = true;
            this.dtmUltimoDateBefore.Size = new System.Drawing.Size(80, 21);
            this.dtmUltimoDateBefore.TabIndex = 665;
            this.dtmUltimoDateBefore.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.dtmUltimoDateBefore.TabStop = false;
            this.dtmUltimoDateBefore.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtmUltimoDateBefore.Visible = false;
            // 
            // dtmPrimoDateBefore
            // 
            appearance20.BackColor = System.Drawing.Color.White;
            appearance20.BackColorDisabled = System.Drawing.Color.White;
            appearance20.ForeColor = System.Drawing.Color.Black;
            appearance20.ForeColorDisabled = System.Drawing.Color.Black;
            this.dtmPrimoDateBefore.Appearance = appearance20;
            this.dtmPrimoDateBefore.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Year;
            this.dtmPrimoDateBefore.BackColor = System.Drawing.Color.White;
            this.dtmPrimoDateBefore.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtmPrimoDateBefore.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.dtmPrimoDateBefore.Location = new System.Drawing.Point(816, 49);
            this.dtmPrimoDateBefore.Name = "dtmPrimoDateBefore";
            this.dtmPrimoDateBefore.NullText = "00-00-0000";
            this.dtmPrimoDateBefore.ReadOnly = true;
            this.dtmPrimoDateBefore.Size = new System.Drawing.Size(80, 21);
            this.dtmPrimoDateBefore.TabIndex = 664;
            this.dtmPrimoDateBefore.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.dtmPrimoDateBefore.TabStop = false;
            this.dtmPrimoDateBefore.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtmPrimoDateBefore.Visible = false;
            // 
            // dtmUltimoDate
            // 
            appearance21.BackColor = System.Drawing.Color.White;
            appearance21.BackColorDisabled = System.Drawing.Color.White;
            appearance21.ForeColor = System.Drawing.Color.Black;
            appearance21.ForeColorDisabled = System.Drawing.Color.Black;
            this.dtmUltimoDate.Appearance = appearance21;
            this.dtmUltimoDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Year;
            this.dtmUltimoDate.BackColor = System.Drawing.Color.White;
            this.dtmUltimoDate.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtmUltimoDate.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.dtmUltimoDate.Location = new System.Drawing.Point(569, 73);
            this.dtmUltimoDate.Name = "dtmUltimoDate";
            this.dtmUltimoDate.NullText = "00-00-0000";
            this.dtmUltimoDate.ReadOnly = true;
            this.dtmUltimoDate.Size = new System.Drawing.Size(80, 21);
            this.dtmUltimoDate.TabIndex = 50;
            this.dtmUltimoDate.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.dtmUltimoDate.TabStop = false;
            this.dtmUltimoDate.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            // 
            // dtmPrimoDate
            // 
            appearance22.BackColor = System.Drawing.Color.White;
            appearance22.BackColorDisabled = System.Drawing.Color.White;
            appearance22.ForeColor = System.Drawing.Color.Black;
            appearance22.ForeColorDisabled = System.Drawing.Color.Black;
            this.dtmPrimoDate.Appearance = appearance22;
            this.dtmPrimoDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Year;
            this.dtmPrimoDate.BackColor = System.Drawing.Color.White;
            this.dtmPrimoDate.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtmPrimoDate.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.dtmPrimoDate.Location = new System.Drawing.Point(569, 46);
            this.dtmPrimoDate.Name = "dtmPrimoDate";
            this.dtmPrimoDate.NullText = "00-00-0000";
            this.dtmPrimoDate.ReadOnly = true;
            this.dtmPrimoDate.Size = new System.Drawing.Size(80, 21);
            this.dtmPrimoDate.TabIndex = 40;
            this.dtmPrimoDate.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.dtmPrimoDate.TabStop = false;
            this.dtmPrimoDate.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            // 
            // cbUltimoPeriode
            // 
            appearance23.BackColor = System.Drawing.Color.White;
            appearance23.TextHAlignAsString = "Center";
            this.cbUltimoPeriode.Appearance = appearance23;
            this.cbUltimoPeriode.BackColor = System.Drawing.Color.White;
            this.cbUltimoPeriode.LimitToList = true;
            this.cbUltimoPeriode.Location = new System.Drawing.Point(816, 22);
            this.cbUltimoPeriode.Name = "cbUltimoPeriode";
            this.cbUltimoPeriode.ReadOnly = true;
            this.cbUltimoPeriode.Size = new System.Drawing.Size(103, 21);
            this.cbUltimoPeriode.TabIndex = 635;
            this.cbUltimoPeriode.TabStop = false;
            this.cbUltimoPeriode.Visible = false;
            this.cbUltimoPeriode.SelectionChanged += new System.EventHandler(this.cbUltimoPeriode_SelectionChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(334, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 13);
            this.label2.TabIndex = 634;
            this.label2.Text = "Næste regnskabsår";
            // 
            // cbPrimoMetode
            // 
            appearance24.BackColor = System.Drawing.Color.White;
            appearance24.TextHAlignAsString = "Center";
            this.cbPrimoMetode.Appearance = appearance24;
            this.cbPrimoMetode.BackColor = System.Drawing.Color.White;
            this.cbPrimoMetode.LimitToList = true;
            this.cbPrimoMetode.Location = new System.Drawing.Point(133, 45);
            this.cbPrimoMetode.Name = "cbPrimoMetode";
            this.cbPrimoMetode.ReadOnly = true;
            this.cbPrimoMetode.Size = new System.Drawing.Size(172, 21);
            this.cbPrimoMetode.TabIndex = 10;

            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label1.Location = new System.Drawing.Point(44, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 632;
            this.label1.Text = "1) Vælg Metode";
            // 
            // cbPrimoPeriode
            // 
            appearance25.BackColor = System.Drawing.Color.White;
            appearance25.TextHAlignAsString = "Center";
            this.cbPrimoPeriode.Appearance = appearance25;
            this.cbPrimoPeriode.BackColor = System.Drawing.Color.White;
            this.cbPrimoPeriode.LimitToList = true;
            this.cbPrimoPeriode.Location = new System.Drawing.Point(440, 45);
            this.cbPrimoPeriode.Name = "cbPrimoPeriode";
            this.cbPrimoPeriode.Size = new System.Drawing.Size(123, 21);
            this.cbPrimoPeriode.TabIndex = 20;
            this.cbPrimoPeriode.SelectionChangeCommitted += new System.EventHandler(this.cbPrimoPeriode_SelectionChangeCommitted);
            this.cbPrimoPeriode.SelectionChanged += new System.EventHandler(this.cbPrimoPeriode_SelectionChanged);
            this.cbPrimoPeriode.AfterCloseUp += new System.EventHandler(this.cbPrimoPeriode_AfterCloseUp);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label6.Location = new System.Drawing.Point(316, 49);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(118, 13);
            this.label6.TabIndex = 630;
            this.label6.Text = "2) Vælg Periode (Primo)";
            // 
            // finance_close_year
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(941, 695);
            this.Controls.Add(this.finance_close_year_Fill_Panel);
            this.Controls.Add(this._FinansCloseYear_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FinansCloseYear_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FinansCloseYear_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._FinansCloseYear_Toolbars_Dock_Area_Top);
            this.Name = "finance_close_year";
            this.Text = "finance_close_year";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.finance_close_year_FormClosing);
            this.Load += new System.EventHandler(this.finance_close_year_Load);
            this.Shown += new System.EventHandler(this.finance_close_year_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.finance_close_year_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridFinansPrimoUltimoBalance)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridFinansUltimoBalance)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rowEditTemplateLine)).EndInit();
            this.rowEditTemplateLine.ResumeLayout(false);
            this.rowEditTemplateLine.PerformLayout();

            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.finance_close_year_Fill_Panel.ClientArea.ResumeLayout(false);
            this.finance_close_year_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcFinansPerioder)).EndInit();
            this.tcFinansPerioder.ResumeLayout(false);
            this.TopPanel.ClientArea.ResumeLayout(false);
            this.TopPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbNewYear)).EndInit();
            this.gbNewYear.ResumeLayout(false);
            this.gbNewYear.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_accont_type_list)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_type_list)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAkkumuleret)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbClosedYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtmPrimoDateAfter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbResultatKonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNextYearPeriode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLastYearResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbThisYearResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSidsteYearPerioder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRunText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtmUltimoDateBefore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtmPrimoDateBefore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtmUltimoDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtmPrimoDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUltimoPeriode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrimoMetode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrimoPeriode)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
