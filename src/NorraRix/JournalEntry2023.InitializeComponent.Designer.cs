namespace NorraRix
{
    public partial class JournalEntry2023 : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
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
            this.FinansKassekladde_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.gridFinansLinje = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.context_menu_lines = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Accrual = new System.Windows.Forms.ToolStripMenuItem();
            this.PanelBund = new Infragistics.Win.Misc.UltraPanel();
            this.gbTotaler = new Infragistics.Win.Misc.UltraGroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.lbl_belobRV = new System.Windows.Forms.Label();
            this.tbNettoBelobRV = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbl_line_note = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label17 = new System.Windows.Forms.Label();
            this.tb_identifikation = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label18 = new System.Windows.Forms.Label();
            this.tb_eksternt_bilagsnr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label16 = new System.Windows.Forms.Label();
            this.tbNettoBelob_modkonto = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cal_due_date = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.cb_post_type = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lbl_posttype_old = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.tbDkontoNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label14 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbMomsBelob = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbMkontoNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbMomsProcent = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbKurs = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbNettoBelob = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label7 = new System.Windows.Forms.Label();
            this.cbValuta = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.PanelTop = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.lKtoNr9 = new Infragistics.Win.Misc.UltraLabel();
            this.lKtoNr8 = new Infragistics.Win.Misc.UltraLabel();
            this.lKtoNr7 = new Infragistics.Win.Misc.UltraLabel();
            this.lKtoNr6 = new Infragistics.Win.Misc.UltraLabel();
            this.lKtoNr5 = new Infragistics.Win.Misc.UltraLabel();
            this.lKtoNr4 = new Infragistics.Win.Misc.UltraLabel();
            this.lKtoNr3 = new Infragistics.Win.Misc.UltraLabel();
            this.lKtoNr2 = new Infragistics.Win.Misc.UltraLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.lKtoNr1 = new Infragistics.Win.Misc.UltraLabel();
            this.CbOffsetAccountOnLines = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.CbAccountOnLines = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cb_tax_code = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbValutaGrid = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraButton3 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.cb_employee = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cb_art = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cb_proj = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lbl_error = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbTextArchiv = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.tbBalanceSaldo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbl_balance = new System.Windows.Forms.Label();
            this.tbKreditSaldo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbl_credited = new System.Windows.Forms.Label();
            this.tbDebitSaldo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbl_charged = new System.Windows.Forms.Label();
            this.cbDimension = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.tbSaldoO9 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbSaldoO8 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbSaldoO7 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbSaldoO6 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbSaldoO5 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.l_Konti = new System.Windows.Forms.Label();
            this.tbSaldoO4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbSaldoO3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbSaldoO2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbSaldoO1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.l_Bev9 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Bev8 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Bev7 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Bev6 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Bev5 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Bev4 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Bev3 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Bev2 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Bev1 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Efter8 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Efter7 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Efter6 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Efter5 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Efter4 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Efter3 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Efter2 = new Infragistics.Win.Misc.UltraLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.l_Efter1 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Start9 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Start8 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Start7 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Start6 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Start5 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Start4 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Start3 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Start2 = new Infragistics.Win.Misc.UltraLabel();
            this.l_StartSaldi = new System.Windows.Forms.Label();
            this.l_Start1 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Saldo = new System.Windows.Forms.Label();
            this.l_Efter9 = new Infragistics.Win.Misc.UltraLabel();
            this._FinansKassekladde_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._FinansKassekladde_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FinansKassekladde_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FinansKassekladde_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.appStylistRuntime1 = new Infragistics.Win.AppStyling.Runtime.AppStylistRuntime(this.components);
            this.ultraDesktopAlert1 = new Infragistics.Win.Misc.UltraDesktopAlert(this.components);
            this.FinansKassekladde_Fill_Panel.ClientArea.SuspendLayout();
            this.FinansKassekladde_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFinansLinje)).BeginInit();
            this.context_menu_lines.SuspendLayout();
            this.PanelBund.ClientArea.SuspendLayout();
            this.PanelBund.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbTotaler)).BeginInit();
            this.gbTotaler.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbNettoBelobRV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_line_note)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_identifikation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_eksternt_bilagsnr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNettoBelob_modkonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cal_due_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_post_type)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDkontoNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomsBelob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMkontoNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomsProcent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbKurs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNettoBelob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbValuta)).BeginInit();
            this.PanelTop.ClientArea.SuspendLayout();
            this.PanelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbOffsetAccountOnLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbAccountOnLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_tax_code)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbValutaGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_employee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_art)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_proj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_error)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTextArchiv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBalanceSaldo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbKreditSaldo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDebitSaldo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDimension)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoO9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoO8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoO7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoO6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoO5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoO4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoO3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoO2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoO1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert1)).BeginInit();
            this.SuspendLayout();
            // 
            // FinansKassekladde_Fill_Panel
            // 
            // 
            // FinansKassekladde_Fill_Panel.ClientArea
            // 
            this.FinansKassekladde_Fill_Panel.ClientArea.Controls.Add(this.gridFinansLinje);
            this.FinansKassekladde_Fill_Panel.ClientArea.Controls.Add(this.PanelBund);
            this.FinansKassekladde_Fill_Panel.ClientArea.Controls.Add(this.PanelTop);
            this.FinansKassekladde_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FinansKassekladde_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FinansKassekladde_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.FinansKassekladde_Fill_Panel.Name = "FinansKassekladde_Fill_Panel";
            this.FinansKassekladde_Fill_Panel.Size = new System.Drawing.Size(1329, 567);
            this.FinansKassekladde_Fill_Panel.TabIndex = 0;
            // 
            // gridFinansLinje
            // 
            this.gridFinansLinje.AllowDrop = true;
            this.gridFinansLinje.ContextMenuStrip = this.context_menu_lines;
            this.gridFinansLinje.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.gridFinansLinje.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridFinansLinje.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridFinansLinje.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.gridFinansLinje.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            this.gridFinansLinje.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.PrefixWithEmptyCell;
            this.gridFinansLinje.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridFinansLinje.DisplayLayout.GroupByBox.Hidden = true;
            this.gridFinansLinje.DisplayLayout.MaxColScrollRegions = 1;
            this.gridFinansLinje.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridFinansLinje.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.gridFinansLinje.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridFinansLinje.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this.gridFinansLinje.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridFinansLinje.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gridFinansLinje.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.gridFinansLinje.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.gridFinansLinje.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridFinansLinje.DisplayLayout.Override.CellPadding = 0;
            appearance1.TextHAlignAsString = "Left";
            this.gridFinansLinje.DisplayLayout.Override.HeaderAppearance = appearance1;
            this.gridFinansLinje.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridFinansLinje.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gridFinansLinje.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.VisibleIndex;
            this.gridFinansLinje.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridFinansLinje.DisplayLayout.Override.RowSelectorWidth = 45;
            this.gridFinansLinje.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.gridFinansLinje.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridFinansLinje.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gridFinansLinje.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.ExtendedAutoDrag;
            this.gridFinansLinje.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridFinansLinje.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridFinansLinje.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridFinansLinje.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFinansLinje.Location = new System.Drawing.Point(0, 190);
            this.gridFinansLinje.Name = "gridFinansLinje";
            this.gridFinansLinje.Size = new System.Drawing.Size(1329, 267);
            this.gridFinansLinje.TabIndex = 20;
            this.gridFinansLinje.TabStop = false;
            this.gridFinansLinje.AfterCellActivate += new System.EventHandler(this.gridFinansLinje_AfterCellActivate);
            this.gridFinansLinje.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridFinansLinje_AfterCellUpdate);
            this.gridFinansLinje.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridFinansLinje_InitializeLayout);
            this.gridFinansLinje.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridFinansLinje_InitializeRow);
            this.gridFinansLinje.InitializeTemplateAddRow += new Infragistics.Win.UltraWinGrid.InitializeTemplateAddRowEventHandler(this.gridFinansLinje_InitializeTemplateAddRow);
            this.gridFinansLinje.AfterRowActivate += new System.EventHandler(this.gridFinansLinje_AfterRowActivate);
            this.gridFinansLinje.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.gridFinansLinje_AfterRowUpdate);
            this.gridFinansLinje.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.gridFinansLinje_BeforeRowActivate);
            this.gridFinansLinje.BeforeRowUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.gridFinansLinje_BeforeRowUpdate);
            this.gridFinansLinje.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridFinansLinje_CellChange);
            this.gridFinansLinje.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridFinansLinje_ClickCellButton);
            this.gridFinansLinje.AfterCellListCloseUp += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridFinansLinje_AfterCellListCloseUp);
            this.gridFinansLinje.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.gridFinansLinje_BeforeCellActivate);
            this.gridFinansLinje.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.gridFinansLinje_BeforeCellDeactivate);
            this.gridFinansLinje.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.gridFinansLinje_BeforeRowDeactivate);
            this.gridFinansLinje.SelectionDrag += new System.ComponentModel.CancelEventHandler(this.gridFinansLinje_SelectionDrag);
            this.gridFinansLinje.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.gridFinansLinje_CellDataError);
            this.gridFinansLinje.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gridFinansLinje_ClickCell);
            this.gridFinansLinje.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.gridFinansLinje_DoubleClickCell);
            this.gridFinansLinje.DoubleClickHeader += new Infragistics.Win.UltraWinGrid.DoubleClickHeaderEventHandler(this.gridFinansLinje_DoubleClickHeader);
            this.gridFinansLinje.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridFinansLinje_DoubleClickRow);
            this.gridFinansLinje.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.BeforeColumnChooserDisplayed);
            this.gridFinansLinje.DragDrop += new System.Windows.Forms.DragEventHandler(this.gridFinansLinje_DragDrop);
            this.gridFinansLinje.DragOver += new System.Windows.Forms.DragEventHandler(this.gridFinansLinje_DragOver);
            this.gridFinansLinje.DoubleClick += new System.EventHandler(this.gridFinansLinje_DoubleClick);
            this.gridFinansLinje.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridFinansLinje_KeyDown);
            this.gridFinansLinje.Leave += new System.EventHandler(this.gridFinansLinje_Leave);
            this.gridFinansLinje.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridFinansLinje_MouseClick);
            this.gridFinansLinje.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridFinansLinje_MouseDown);
            // 
            // context_menu_lines
            // 
            this.context_menu_lines.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Accrual});
            this.context_menu_lines.Name = "context_menu_lines";
            this.context_menu_lines.Size = new System.Drawing.Size(144, 26);
            // 
            // Accrual
            // 
            this.Accrual.Name = "Accrual";
            this.Accrual.Size = new System.Drawing.Size(143, 22);
            this.Accrual.Text = "Periodisering";
            this.Accrual.Click += new System.EventHandler(this.Accrual_Click);
            // 
            // PanelBund
            // 
            // 
            // PanelBund.ClientArea
            // 
            this.PanelBund.ClientArea.Controls.Add(this.gbTotaler);
            this.PanelBund.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelBund.Location = new System.Drawing.Point(0, 457);
            this.PanelBund.Name = "PanelBund";
            this.PanelBund.Size = new System.Drawing.Size(1329, 110);
            this.PanelBund.TabIndex = 1;
            this.PanelBund.TabStop = false;
            // 
            // gbTotaler
            // 
            this.gbTotaler.Controls.Add(this.label13);
            this.gbTotaler.Controls.Add(this.lbl_belobRV);
            this.gbTotaler.Controls.Add(this.tbNettoBelobRV);
            this.gbTotaler.Controls.Add(this.lbl_line_note);
            this.gbTotaler.Controls.Add(this.label17);
            this.gbTotaler.Controls.Add(this.tb_identifikation);
            this.gbTotaler.Controls.Add(this.label18);
            this.gbTotaler.Controls.Add(this.tb_eksternt_bilagsnr);
            this.gbTotaler.Controls.Add(this.label16);
            this.gbTotaler.Controls.Add(this.tbNettoBelob_modkonto);
            this.gbTotaler.Controls.Add(this.cal_due_date);
            this.gbTotaler.Controls.Add(this.cb_post_type);
            this.gbTotaler.Controls.Add(this.lbl_posttype_old);
            this.gbTotaler.Controls.Add(this.label15);
            this.gbTotaler.Controls.Add(this.tbDkontoNavn);
            this.gbTotaler.Controls.Add(this.label14);
            this.gbTotaler.Controls.Add(this.label2);
            this.gbTotaler.Controls.Add(this.tbMomsBelob);
            this.gbTotaler.Controls.Add(this.tbMkontoNavn);
            this.gbTotaler.Controls.Add(this.label8);
            this.gbTotaler.Controls.Add(this.label3);
            this.gbTotaler.Controls.Add(this.tbMomsProcent);
            this.gbTotaler.Controls.Add(this.label6);
            this.gbTotaler.Controls.Add(this.label5);
            this.gbTotaler.Controls.Add(this.tbKurs);
            this.gbTotaler.Controls.Add(this.tbNettoBelob);
            this.gbTotaler.Controls.Add(this.label7);
            this.gbTotaler.Controls.Add(this.cbValuta);
            this.gbTotaler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbTotaler.Location = new System.Drawing.Point(0, 0);
            this.gbTotaler.Name = "gbTotaler";
            this.gbTotaler.Size = new System.Drawing.Size(1329, 110);
            this.gbTotaler.TabIndex = 30;
            this.gbTotaler.Text = "Linje informationer";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(512, 67);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 13);
            this.label13.TabIndex = 101;
            this.label13.Text = "Linje note";
            // 
            // lbl_belobRV
            // 
            this.lbl_belobRV.AutoSize = true;
            this.lbl_belobRV.Location = new System.Drawing.Point(658, 25);
            this.lbl_belobRV.Name = "lbl_belobRV";
            this.lbl_belobRV.Size = new System.Drawing.Size(65, 13);
            this.lbl_belobRV.TabIndex = 100;
            this.lbl_belobRV.Text = "Beløb (DKK)";
            // 
            // tbNettoBelobRV
            // 
            appearance2.TextHAlignAsString = "Right";
            this.tbNettoBelobRV.Appearance = appearance2;
            this.tbNettoBelobRV.Location = new System.Drawing.Point(661, 41);
            this.tbNettoBelobRV.Name = "tbNettoBelobRV";
            this.tbNettoBelobRV.ReadOnly = true;
            this.tbNettoBelobRV.Size = new System.Drawing.Size(105, 19);
            this.tbNettoBelobRV.TabIndex = 99;
            this.tbNettoBelobRV.TabStop = false;
            this.tbNettoBelobRV.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // lbl_line_note
            // 
            this.lbl_line_note.Location = new System.Drawing.Point(515, 82);
            this.lbl_line_note.Multiline = true;
            this.lbl_line_note.Name = "lbl_line_note";
            this.lbl_line_note.Size = new System.Drawing.Size(251, 20);
            this.lbl_line_note.TabIndex = 98;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(125, 67);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(67, 13);
            this.label17.TabIndex = 58;
            this.label17.Text = "Identifikation";
            this.label17.Visible = false;
            // 
            // tb_identifikation
            // 
            appearance3.TextHAlignAsString = "Right";
            this.tb_identifikation.Appearance = appearance3;
            this.tb_identifikation.Location = new System.Drawing.Point(128, 83);
            this.tb_identifikation.Name = "tb_identifikation";
            this.tb_identifikation.ReadOnly = true;
            this.tb_identifikation.Size = new System.Drawing.Size(106, 19);
            this.tb_identifikation.TabIndex = 57;
            this.tb_identifikation.TabStop = false;
            this.tb_identifikation.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tb_identifikation.Visible = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(126, 25);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(85, 13);
            this.label18.TabIndex = 56;
            this.label18.Text = "Eksternt bilagsnr";
            // 
            // tb_eksternt_bilagsnr
            // 
            this.tb_eksternt_bilagsnr.Location = new System.Drawing.Point(129, 41);
            this.tb_eksternt_bilagsnr.Name = "tb_eksternt_bilagsnr";
            this.tb_eksternt_bilagsnr.Size = new System.Drawing.Size(105, 19);
            this.tb_eksternt_bilagsnr.TabIndex = 55;
            this.tb_eksternt_bilagsnr.TabStop = false;
            this.tb_eksternt_bilagsnr.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(400, 67);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(84, 13);
            this.label16.TabIndex = 54;
            this.label16.Text = "Modkonto beløb";
            // 
            // tbNettoBelob_modkonto
            // 
            appearance4.TextHAlignAsString = "Right";
            this.tbNettoBelob_modkonto.Appearance = appearance4;
            this.tbNettoBelob_modkonto.Location = new System.Drawing.Point(403, 83);
            this.tbNettoBelob_modkonto.Name = "tbNettoBelob_modkonto";
            this.tbNettoBelob_modkonto.ReadOnly = true;
            this.tbNettoBelob_modkonto.Size = new System.Drawing.Size(106, 19);
            this.tbNettoBelob_modkonto.TabIndex = 53;
            this.tbNettoBelob_modkonto.TabStop = false;
            this.tbNettoBelob_modkonto.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // cal_due_date
            // 
            this.cal_due_date.DateButtons.Add(dateButton1);
            this.cal_due_date.Location = new System.Drawing.Point(6, 82);
            this.cal_due_date.Name = "cal_due_date";
            this.cal_due_date.NonAutoSizeHeight = 21;
            this.cal_due_date.Size = new System.Drawing.Size(111, 21);
            this.cal_due_date.TabIndex = 52;
            this.cal_due_date.Value = new System.DateTime(2016, 4, 8, 13, 38, 11, 0);
            // 
            // cb_post_type
            // 
            this.cb_post_type.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = "finance";
            valueListItem1.DisplayText = "Finans";
            valueListItem2.DataValue = "invoice";
            valueListItem2.DisplayText = "Faktura";
            valueListItem3.DataValue = "deposit";
            valueListItem3.DisplayText = "Indbetaling";
            valueListItem4.DataValue = "payout";
            valueListItem4.DisplayText = "Udbetaling";
            valueListItem5.DataValue = "credit note";
            valueListItem5.DisplayText = "Kreditnota";
            this.cb_post_type.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5});
            this.cb_post_type.Location = new System.Drawing.Point(6, 40);
            this.cb_post_type.Name = "cb_post_type";
            this.cb_post_type.Size = new System.Drawing.Size(111, 21);
            this.cb_post_type.TabIndex = 51;
            this.cb_post_type.ValueChanged += new System.EventHandler(this.cb_post_type_ValueChanged);
            // 
            // lbl_posttype_old
            // 
            this.lbl_posttype_old.AutoSize = true;
            this.lbl_posttype_old.Location = new System.Drawing.Point(6, 25);
            this.lbl_posttype_old.Name = "lbl_posttype_old";
            this.lbl_posttype_old.Size = new System.Drawing.Size(48, 13);
            this.lbl_posttype_old.TabIndex = 47;
            this.lbl_posttype_old.Text = "Posttype";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 67);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 13);
            this.label15.TabIndex = 49;
            this.label15.Text = "Forfaldsdato";
            // 
            // tbDkontoNavn
            // 
            this.tbDkontoNavn.Location = new System.Drawing.Point(248, 41);
            this.tbDkontoNavn.Name = "tbDkontoNavn";
            this.tbDkontoNavn.ReadOnly = true;
            this.tbDkontoNavn.Size = new System.Drawing.Size(150, 19);
            this.tbDkontoNavn.TabIndex = 16;
            this.tbDkontoNavn.TabStop = false;
            this.tbDkontoNavn.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(567, 25);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(61, 13);
            this.label14.TabIndex = 45;
            this.label14.Text = "Momsbeløb";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(248, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 13);
            this.label2.TabIndex = 23;
            this.label2.Text = "Kontonavn";
            // 
            // tbMomsBelob
            // 
            appearance5.TextHAlignAsString = "Right";
            this.tbMomsBelob.Appearance = appearance5;
            this.tbMomsBelob.Location = new System.Drawing.Point(570, 41);
            this.tbMomsBelob.Name = "tbMomsBelob";
            this.tbMomsBelob.ReadOnly = true;
            this.tbMomsBelob.Size = new System.Drawing.Size(84, 19);
            this.tbMomsBelob.TabIndex = 44;
            this.tbMomsBelob.TabStop = false;
            this.tbMomsBelob.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // tbMkontoNavn
            // 
            appearance6.TextHAlignAsString = "Left";
            this.tbMkontoNavn.Appearance = appearance6;
            this.tbMkontoNavn.Location = new System.Drawing.Point(248, 83);
            this.tbMkontoNavn.Name = "tbMkontoNavn";
            this.tbMkontoNavn.ReadOnly = true;
            this.tbMkontoNavn.Size = new System.Drawing.Size(150, 19);
            this.tbMkontoNavn.TabIndex = 24;
            this.tbMkontoNavn.TabStop = false;
            this.tbMkontoNavn.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(512, 25);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(43, 13);
            this.label8.TabIndex = 43;
            this.label8.Text = "Moms%";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(244, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(109, 13);
            this.label3.TabIndex = 25;
            this.label3.Text = "Modkonto kontonavn";
            // 
            // tbMomsProcent
            // 
            appearance7.TextHAlignAsString = "Right";
            this.tbMomsProcent.Appearance = appearance7;
            this.tbMomsProcent.Location = new System.Drawing.Point(515, 41);
            this.tbMomsProcent.Name = "tbMomsProcent";
            this.tbMomsProcent.ReadOnly = true;
            this.tbMomsProcent.Size = new System.Drawing.Size(48, 19);
            this.tbMomsProcent.TabIndex = 42;
            this.tbMomsProcent.TabStop = false;
            this.tbMomsProcent.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(777, 25);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 13);
            this.label6.TabIndex = 31;
            this.label6.Text = "Valuta";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(401, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(34, 13);
            this.label5.TabIndex = 41;
            this.label5.Text = "Beløb";
            // 
            // tbKurs
            // 
            appearance8.TextHAlignAsString = "Right";
            this.tbKurs.Appearance = appearance8;
            this.tbKurs.Location = new System.Drawing.Point(780, 83);
            this.tbKurs.Name = "tbKurs";
            this.tbKurs.ReadOnly = true;
            this.tbKurs.Size = new System.Drawing.Size(75, 19);
            this.tbKurs.TabIndex = 32;
            this.tbKurs.TabStop = false;
            this.tbKurs.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // tbNettoBelob
            // 
            appearance9.TextHAlignAsString = "Right";
            this.tbNettoBelob.Appearance = appearance9;
            this.tbNettoBelob.Location = new System.Drawing.Point(404, 41);
            this.tbNettoBelob.Name = "tbNettoBelob";
            this.tbNettoBelob.ReadOnly = true;
            this.tbNettoBelob.Size = new System.Drawing.Size(105, 19);
            this.tbNettoBelob.TabIndex = 40;
            this.tbNettoBelob.TabStop = false;
            this.tbNettoBelob.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(777, 67);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(57, 13);
            this.label7.TabIndex = 33;
            this.label7.Text = "Valutakurs";
            // 
            // cbValuta
            // 
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            appearance10.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbValuta.DisplayLayout.Appearance = appearance10;
            this.cbValuta.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbValuta.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance11.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.cbValuta.DisplayLayout.GroupByBox.Appearance = appearance11;
            appearance12.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbValuta.DisplayLayout.GroupByBox.BandLabelAppearance = appearance12;
            this.cbValuta.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance13.BackColor2 = System.Drawing.SystemColors.Control;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance13.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbValuta.DisplayLayout.GroupByBox.PromptAppearance = appearance13;
            this.cbValuta.DisplayLayout.MaxColScrollRegions = 1;
            this.cbValuta.DisplayLayout.MaxRowScrollRegions = 1;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbValuta.DisplayLayout.Override.ActiveCellAppearance = appearance14;
            appearance15.BackColor = System.Drawing.SystemColors.Highlight;
            appearance15.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbValuta.DisplayLayout.Override.ActiveRowAppearance = appearance15;
            this.cbValuta.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.cbValuta.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            this.cbValuta.DisplayLayout.Override.CardAreaAppearance = appearance16;
            appearance17.BorderColor = System.Drawing.Color.Silver;
            appearance17.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbValuta.DisplayLayout.Override.CellAppearance = appearance17;
            this.cbValuta.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbValuta.DisplayLayout.Override.CellPadding = 0;
            appearance18.BackColor = System.Drawing.SystemColors.Control;
            appearance18.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance18.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance18.BorderColor = System.Drawing.SystemColors.Window;
            this.cbValuta.DisplayLayout.Override.GroupByRowAppearance = appearance18;
            appearance19.TextHAlignAsString = "Left";
            this.cbValuta.DisplayLayout.Override.HeaderAppearance = appearance19;
            this.cbValuta.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbValuta.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            this.cbValuta.DisplayLayout.Override.RowAppearance = appearance20;
            this.cbValuta.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance21.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbValuta.DisplayLayout.Override.TemplateAddRowAppearance = appearance21;
            this.cbValuta.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbValuta.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbValuta.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbValuta.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbValuta.Location = new System.Drawing.Point(780, 39);
            this.cbValuta.Name = "cbValuta";
            this.cbValuta.ReadOnly = true;
            this.cbValuta.Size = new System.Drawing.Size(75, 22);
            this.cbValuta.TabIndex = 39;
            this.cbValuta.TabStop = false;
            this.cbValuta.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbValuta_InitializeLayout);
            this.cbValuta.AfterCloseUp += new System.EventHandler(this.cbValuta_AfterCloseUp);
            this.cbValuta.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.cbValuta_RowSelected);
            // 
            // PanelTop
            // 
            // 
            // PanelTop.ClientArea
            // 
            this.PanelTop.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.PanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelTop.Location = new System.Drawing.Point(0, 0);
            this.PanelTop.Name = "PanelTop";
            this.PanelTop.Size = new System.Drawing.Size(1329, 190);
            this.PanelTop.TabIndex = 0;
            this.PanelTop.TabStop = false;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.lKtoNr9);
            this.ultraGroupBox1.Controls.Add(this.lKtoNr8);
            this.ultraGroupBox1.Controls.Add(this.lKtoNr7);
            this.ultraGroupBox1.Controls.Add(this.lKtoNr6);
            this.ultraGroupBox1.Controls.Add(this.lKtoNr5);
            this.ultraGroupBox1.Controls.Add(this.lKtoNr4);
            this.ultraGroupBox1.Controls.Add(this.lKtoNr3);
            this.ultraGroupBox1.Controls.Add(this.lKtoNr2);
            this.ultraGroupBox1.Controls.Add(this.label4);
            this.ultraGroupBox1.Controls.Add(this.lKtoNr1);
            this.ultraGroupBox1.Controls.Add(this.CbOffsetAccountOnLines);
            this.ultraGroupBox1.Controls.Add(this.CbAccountOnLines);
            this.ultraGroupBox1.Controls.Add(this.cb_tax_code);
            this.ultraGroupBox1.Controls.Add(this.cbValutaGrid);
            this.ultraGroupBox1.Controls.Add(this.ultraButton3);
            this.ultraGroupBox1.Controls.Add(this.ultraButton2);
            this.ultraGroupBox1.Controls.Add(this.ultraButton1);
            this.ultraGroupBox1.Controls.Add(this.cb_employee);
            this.ultraGroupBox1.Controls.Add(this.cb_art);
            this.ultraGroupBox1.Controls.Add(this.cb_proj);
            this.ultraGroupBox1.Controls.Add(this.lbl_error);
            this.ultraGroupBox1.Controls.Add(this.cbTextArchiv);
            this.ultraGroupBox1.Controls.Add(this.tbBalanceSaldo);
            this.ultraGroupBox1.Controls.Add(this.lbl_balance);
            this.ultraGroupBox1.Controls.Add(this.tbKreditSaldo);
            this.ultraGroupBox1.Controls.Add(this.lbl_credited);
            this.ultraGroupBox1.Controls.Add(this.tbDebitSaldo);
            this.ultraGroupBox1.Controls.Add(this.lbl_charged);
            this.ultraGroupBox1.Controls.Add(this.cbDimension);
            this.ultraGroupBox1.Controls.Add(this.tbSaldoO9);
            this.ultraGroupBox1.Controls.Add(this.tbSaldoO8);
            this.ultraGroupBox1.Controls.Add(this.tbSaldoO7);
            this.ultraGroupBox1.Controls.Add(this.tbSaldoO6);
            this.ultraGroupBox1.Controls.Add(this.tbSaldoO5);
            this.ultraGroupBox1.Controls.Add(this.l_Konti);
            this.ultraGroupBox1.Controls.Add(this.tbSaldoO4);
            this.ultraGroupBox1.Controls.Add(this.tbSaldoO3);
            this.ultraGroupBox1.Controls.Add(this.tbSaldoO2);
            this.ultraGroupBox1.Controls.Add(this.tbSaldoO1);
            this.ultraGroupBox1.Controls.Add(this.l_Bev9);
            this.ultraGroupBox1.Controls.Add(this.l_Bev8);
            this.ultraGroupBox1.Controls.Add(this.l_Bev7);
            this.ultraGroupBox1.Controls.Add(this.l_Bev6);
            this.ultraGroupBox1.Controls.Add(this.l_Bev5);
            this.ultraGroupBox1.Controls.Add(this.l_Bev4);
            this.ultraGroupBox1.Controls.Add(this.l_Bev3);
            this.ultraGroupBox1.Controls.Add(this.l_Bev2);
            this.ultraGroupBox1.Controls.Add(this.l_Bev1);
            this.ultraGroupBox1.Controls.Add(this.l_Efter8);
            this.ultraGroupBox1.Controls.Add(this.l_Efter7);
            this.ultraGroupBox1.Controls.Add(this.l_Efter6);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }
    }
}
