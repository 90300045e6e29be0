namespace NorraRix
{
    partial class Norrarix_kasse_kladde
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            global::Infragistics.Win.Appearance appearance62 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance55 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance56 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance97 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new global::Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            global::Infragistics.Win.Appearance appearance88 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.ValueListItem valueListItem6 = new global::Infragistics.Win.ValueListItem();
            global::Infragistics.Win.ValueListItem valueListItem7 = new global::Infragistics.Win.ValueListItem();
            global::Infragistics.Win.ValueListItem valueListItem8 = new global::Infragistics.Win.ValueListItem();
            global::Infragistics.Win.ValueListItem valueListItem9 = new global::Infragistics.Win.ValueListItem();
            global::Infragistics.Win.ValueListItem valueListItem10 = new global::Infragistics.Win.ValueListItem();
            global::Infragistics.Win.Appearance appearance87 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance84 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance83 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance86 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance64 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance65 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance72 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance75 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance85 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance68 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance70 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance66 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance67 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance69 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance76 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance82 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance71 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance73 = new global::Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new global::Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grid_kladde_linjer = new global::Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gb_bund = new global::Infragistics.Win.Misc.UltraGroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.ultraTextEditor1 = new global::Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditor2 = new global::Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label9 = new System.Windows.Forms.Label();
            this.ultraTextEditor3 = new global::Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label10 = new System.Windows.Forms.Label();
            this.ultraTextEditor4 = new global::Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label11 = new System.Windows.Forms.Label();
            this.ultraTextEditor5 = new global::Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraCalendarCombo1 = new global::Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.ultraComboEditor1 = new global::Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label12 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.ultraTextEditor6 = new global::Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.ultraTextEditor7 = new global::Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditor8 = new global::Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.ultraTextEditor9 = new global::Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.ultraTextEditor10 = new global::Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditor11 = new global::Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label26 = new System.Windows.Forms.Label();
            this.ultraCombo1 = new global::Infragistics.Win.UltraWinGrid.UltraCombo();
            this.gb_top = new global::Infragistics.Win.Misc.UltraGroupBox();
            this.ultraButton3 = new global::Infragistics.Win.Misc.UltraButton();
            this.ultraButton2 = new global::Infragistics.Win.Misc.UltraButton();
            this.ultraButton1 = new global::Infragistics.Win.Misc.UltraButton();
            this.lbl_error = new global::Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label27 = new System.Windows.Forms.Label();
            this.l_Bev9 = new global::Infragistics.Win.Misc.UltraLabel();
            this.l_Bev8 = new global::Infragistics.Win.Misc.UltraLabel();
            this.l_Bev7 = new global::Infragistics.Win.Misc.UltraLabel();
            this.l_Bev6 = new global::Infragistics.Win.Misc.UltraLabel();
            this.l_Bev5 = new global::Infragistics.Win.Misc.UltraLabel();
            this.l_Bev4 = new global::Infragistics.Win.Misc.UltraLabel();
            this.l_Bev3 = new global::Infragistics.Win.Misc.UltraLabel();
            this.l_Bev2 = new global::Infragistics.Win.Misc.UltraLabel();
            this.l_Bev1 = new global::Infragistics.Win.Misc.UltraLabel();
            this.lKtoNr9 = new global::Infragistics.Win.Misc.UltraLabel();
            this.lKtoNr8 = new global::Infragistics.Win.Misc.UltraLabel();
            this.lKtoNr7 = new global::Infragistics.Win.Misc.UltraLabel();
            this.lKtoNr6 = new global::Infragistics.Win.Misc.UltraLabel();
            this.lKtoNr5 = new global::Infragistics.Win.Misc.UltraLabel();
            this.lKtoNr4 = new global::Infragistics.Win.Misc.UltraLabel();
            this.lKtoNr3 = new global::Infragistics.Win.Misc.UltraLabel();
            this.lKtoNr2 = new global::Infragistics.Win.Misc.UltraLabel();
            this.label28 = new System.Windows.Forms.Label();
            this.lKtoNr1 = new global::Infragistics.Win.Misc.UltraLabel();
            this.tbBalanceSaldo = new global::Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbl_balance = new System.Windows.Forms.Label();
            this.l_Efter8 = new global::Infragistics.Win.Misc.UltraLabel();
            this.tbKreditSaldo = new global::Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.l_Efter7 = new global::Infragistics.Win.Misc.UltraLabel();
            this.lbl_credited = new System.Windows.Forms.Label();
            this.l_Efter6 = new global::Infragistics.Win.Misc.UltraLabel();
            this.tbDebitSaldo = new global::Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.l_Efter5 = new global::Infragistics.Win.Misc.UltraLabel();
            this.lbl_charged = new System.Windows.Forms.Label();
            this.l_Efter4 = new global::Infragistics.Win.Misc.UltraLabel();
            this.l_Efter3 = new global::Infragistics.Win.Misc.UltraLabel();
            this.l_Efter2 = new global::Infragistics.Win.Misc.UltraLabel();
            this.label29 = new System.Windows.Forms.Label();
            this.l_Efter1 = new global::Infragistics.Win.Misc.UltraLabel();
            this.l_Start9 = new global::Infragistics.Win.Misc.UltraLabel();
            this.l_Start8 = new global::Infragistics.Win.Misc.UltraLabel();
            this.l_Start7 = new global::Infragistics.Win.Misc.UltraLabel();
            this.l_Start6 = new global::Infragistics.Win.Misc.UltraLabel();
            this.l_Start5 = new global::Infragistics.Win.Misc.UltraLabel();
            this.l_Start4 = new global::Infragistics.Win.Misc.UltraLabel();
            this.l_Start3 = new global::Infragistics.Win.Misc.UltraLabel();
            this.l_Start2 = new global::Infragistics.Win.Misc.UltraLabel();
            this.l_StartSaldi = new System.Windows.Forms.Label();
            this.l_Start1 = new global::Infragistics.Win.Misc.UltraLabel();
            this.tbSaldoO9 = new global::Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbSaldoO8 = new global::Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbSaldoO7 = new global::Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbSaldoO6 = new global::Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbSaldoO5 = new global::Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.l_Saldo = new System.Windows.Forms.Label();
            this.l_Konti = new System.Windows.Forms.Label();
            this.tbSaldoO4 = new global::Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbSaldoO3 = new global::Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbSaldoO2 = new global::Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbSaldoO1 = new global::Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.l_Efter9 = new global::Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl2 = new global::Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.cb_kreditor = new global::Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cb_debitor = new global::Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cb_finans = new global::Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cb_bookkeeping_types = new global::Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cb_employee = new global::Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cb_art = new global::Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cb_proj = new global::Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbTextArchiv = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbDimension = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this._FinansKassekladde_Toolbars_Dock_Area_Top = new global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._FinansKassekladde_Toolbars_Dock_Area_Bottom = new global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FinansKassekladde_Toolbars_Dock_Area_Left = new global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FinansKassekladde_Toolbars_Dock_Area_Right = new global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.Norrarix_kasse_kladde_Fill_Panel = new global::Infragistics.Win.Misc.UltraPanel();
            this.tcInvenJourEntries = new global::Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new global::Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.gbTotaler = new global::Infragistics.Win.Misc.UltraGroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.lbl_belobRV = new System.Windows.Forms.Label();
            this.tbNettoBelobRV = new global::Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbl_line_note = new global::Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label17 = new System.Windows.Forms.Label();
            this.tb_identifikation = new global::Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label18 = new System.Windows.Forms.Label();
            this.tb_eksternt_bilagsnr = new global::Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label16 = new System.Windows.Forms.Label();
            this.tbNettoBelob_modkonto = new global::Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cal_due_date = new global::Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.cb_post_type = new global::Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lbl_posttype_old = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.tbDkontoNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label14 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbMomsBelob = new global::Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbMkontoNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbMomsProcent = new global::Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbKurs = new global::Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbNettoBelob = new global::Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label7 = new System.Windows.Forms.Label();
            this.cbValuta = new global::Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_kladde_linjer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_bund)).BeginInit();
            this.gb_bund.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCalendarCombo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCombo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_top)).BeginInit();
            this.gb_top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_error)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBalanceSaldo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbKreditSaldo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDebitSaldo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoO9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoO8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoO7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoO6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoO5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoO4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoO3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoO2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoO1)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_kreditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_debitor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_finans)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_bookkeeping_types)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_employee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_art)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_proj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTextArchiv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDimension)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.Norrarix_kasse_kladde_Fill_Panel.ClientArea.SuspendLayout();
            this.Norrarix_kasse_kladde_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcInvenJourEntries)).BeginInit();
            this.tcInvenJourEntries.SuspendLayout();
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
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.grid_kladde_linjer);
            this.ultraTabPageControl1.Controls.Add(this.gb_bund);
            this.ultraTabPageControl1.Controls.Add(this.gb_top);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1171, 713);
            // 
            // grid_kladde_linjer
            // 
            this.grid_kladde_linjer.AllowDrop = true;
            this.grid_kladde_linjer.DisplayLayout.AutoFitStyle = global::Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.grid_kladde_linjer.DisplayLayout.CaptionVisible = global::Infragistics.Win.DefaultableBoolean.False;
            this.grid_kladde_linjer.DisplayLayout.DefaultSelectedBackColor = global::System.Drawing.Color.Empty;
            this.grid_kladde_linjer.DisplayLayout.DefaultSelectedForeColor = global::System.Drawing.Color.Empty;
            this.grid_kladde_linjer.DisplayLayout.GroupByBox.BorderStyle = global::Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_kladde_linjer.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_kladde_linjer.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_kladde_linjer.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_kladde_linjer.DisplayLayout.Override.AllowColMoving = global::Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grid_kladde_linjer.DisplayLayout.Override.AllowColSizing = global::Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.grid_kladde_linjer.DisplayLayout.Override.AllowColSwapping = global::Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.grid_kladde_linjer.DisplayLayout.Override.AllowRowFiltering = global::Infragistics.Win.DefaultableBoolean.False;
            this.grid_kladde_linjer.DisplayLayout.Override.BorderStyleCell = global::Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_kladde_linjer.DisplayLayout.Override.BorderStyleRow = global::Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_kladde_linjer.DisplayLayout.Override.CellClickAction = global::Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grid_kladde_linjer.DisplayLayout.Override.CellPadding = 0;
            this.grid_kladde_linjer.DisplayLayout.Override.FilterClearButtonLocation = global::Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Hidden;
            this.grid_kladde_linjer.DisplayLayout.Override.FilterEvaluationTrigger = global::Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_kladde_linjer.DisplayLayout.Override.FilterUIType = global::Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_kladde_linjer.DisplayLayout.Override.FixedRowSortOrder = global::Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.grid_kladde_linjer.DisplayLayout.Override.HeaderClickAction = global::Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.grid_kladde_linjer.DisplayLayout.Override.HeaderStyle = global::Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_kladde_linjer.DisplayLayout.Override.RowFilterMode = global::Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_kladde_linjer.DisplayLayout.Override.RowSelectors = global::Infragistics.Win.DefaultableBoolean.True;
            this.grid_kladde_linjer.DisplayLayout.Override.SelectTypeRow = global::Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_kladde_linjer.DisplayLayout.ScrollBounds = global::Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_kladde_linjer.DisplayLayout.ScrollStyle = global::Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_kladde_linjer.DisplayLayout.ViewStyle = global::Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_kladde_linjer.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.grid_kladde_linjer.Location = new System.Drawing.Point(0, 185);
            this.grid_kladde_linjer.Name = "grid_kladde_linjer";
            this.grid_kladde_linjer.Size = new System.Drawing.Size(1171, 428);
            this.grid_kladde_linjer.TabIndex = 7;
            this.grid_kladde_linjer.Text = "InvenJourNameGrid";
            this.grid_kladde_linjer.AfterCellActivate += new System.EventHandler(this.grid_kladde_linjer_AfterCellActivate);
            this.grid_kladde_linjer.InitializeLayout += new global::Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_kladde_linjer_InitializeLayout);
            this.grid_kladde_linjer.InitializeRow += new global::Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_kladde_linjer_InitializeRow);
            this.grid_kladde_linjer.AfterRowInsert += new global::Infragistics.Win.UltraWinGrid.RowEventHandler(this.grid_kladde_linjer_AfterRowInsert);
            this.grid_kladde_linjer.AfterRowUpdate += new global::Infragistics.Win.UltraWinGrid.RowEventHandler(this.grid_kladde_linjer_AfterRowUpdate);
            this.grid_kladde_linjer.BeforeRowActivate += new global::Infragistics.Win.UltraWinGrid.RowEventHandler(this.grid_kladde_linjer_BeforeRowActivate);
            this.grid_kladde_linjer.BeforeRowUpdate += new global::Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.grid_kladde_linjer_BeforeRowUpdate);
            this.grid_kladde_linjer.AfterCellCancelUpdate += new global::Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_kladde_linjer_AfterCellCancelUpdate);
            this.grid_kladde_linjer.BeforeCellDeactivate += new global::System.ComponentModel.CancelEventHandler(this.grid_kladde_linjer_BeforeCellDeactivate);
            this.grid_kladde_linjer.DoubleClickRow += new global::Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grid_kladde_linjer_DoubleClickRow);
            this.grid_kladde_linjer.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.grid_kladde_linjer_KeyDown);
            this.grid_kladde_linjer.Leave += new global::System.EventHandler(this.grid_kladde_linjer_Leave);            
            this.grid_kladde_linjer.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grid_kladde_linjer_MouseClick);
            this.grid_kladde_linjer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_kladde_linjer_MouseDown);
            // 
            // gb_bund
            // 
            this.gb_bund.Controls.Add(this.label1);
            this.gb_bund.Controls.Add(this.label4);
            this.gb_bund.Controls.Add(this.ultraTextEditor1);
            this.gb_bund.Controls.Add(this.ultraTextEditor2);
            this.gb_bund.Controls.Add(this.label9);
            this.gb_bund.Controls.Add(this.ultraTextEditor3);
            this.gb_bund.Controls.Add(this.label10);
            this.gb_bund.Controls.Add(this.ultraTextEditor4);
            this.gb_bund.Controls.Add(this.label11);
            this.gb_bund.Controls.Add(this.ultraTextEditor5);
            this.gb_bund.Controls.Add(this.ultraCalendarCombo1);
            this.gb_bund.Controls.Add(this.ultraComboEditor1);
            this.gb_bund.Controls.Add(this.label12);
            this.gb_bund.Controls.Add(this.label19);
            this.gb_bund.Controls.Add(this.ultraTextEditor6);
            this.gb_bund.Controls.Add(this.label20);
            this.gb_bund.Controls.Add(this.label21);
            this.gb_bund.Controls.Add(this.ultraTextEditor7);
            this.gb_bund.Controls.Add(this.ultraTextEditor8);
            this.gb_bund.Controls.Add(this.label22);
            this.gb_bund.Controls.Add(this.label23);
            this.gb_bund.Controls.Add(this.ultraTextEditor9);
            this.gb_bund.Controls.Add(this.label24);
            this.gb_bund.Controls.Add(this.label25);
            this.gb_bund.Controls.Add(this.ultraTextEditor10);
            this.gb_bund.Controls.Add(this.ultraTextEditor11);
            this.gb_bund.Controls.Add(this.label26);
            this.gb_bund.Controls.Add(this.ultraCombo1);
            this.gb_bund.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.gb_bund.Location = new System.Drawing.Point(0, 613);
            this.gb_bund.Name = "gb_bund";
            this.gb_bund.Size = new System.Drawing.Size(1171, 100);
            this.gb_bund.TabIndex = 31;
            this.gb_bund.Text = "Linje informationer";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(512, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 101;
            this.label1.Text = "Linje note";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(658, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 100;
            this.label4.Text = "Beløb (DKK)";
            // 
            // ultraTextEditor1
            // 
            appearance62.BackColor = global::System.Drawing.Color.Silver;
            appearance62.BackColorDisabled = global::System.Drawing.Color.Silver;
            appearance62.TextHAlignAsString = "Right";
            this.ultraTextEditor1.Appearance = appearance62;
            this.ultraTextEditor1.BackColor = global::System.Drawing.Color.Silver;
            this.ultraTextEditor1.Location = new System.Drawing.Point(661, 33);
            this.ultraTextEditor1.Name = "ultraTextEditor1";
            this.ultraTextEditor1.ReadOnly = true;
            this.ultraTextEditor1.Size = new System.Drawing.Size(105, 19);
            this.ultraTextEditor1.TabIndex = 99;
            this.ultraTextEditor1.TabStop = false;
            this.ultraTextEditor1.UseAppStyling = false;
            this.ultraTextEditor1.UseFlatMode = global::Infragistics.Win.DefaultableBoolean.True;
            // 
            // ultraTextEditor2
            // 
            appearance55.ImageHAlign = global::Infragistics.Win.HAlign.Left;
            appearance55.ImageVAlign = global::Infragistics.Win.VAlign.Middle;
            appearance55.TextVAlignAsString = "Middle";
            this.ultraTextEditor2.Appearance = appearance55;
            this.ultraTextEditor2.Location = new System.Drawing.Point(515, 72);
            this.ultraTextEditor2.Multiline = true;
            this.ultraTextEditor2.Name = "ultraTextEditor2";
            this.ultraTextEditor2.Size = new System.Drawing.Size(251, 20);
            this.ultraTextEditor2.TabIndex = 98;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(125, 57);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(67, 13);
            this.label9.TabIndex = 58;
            this.label9.Text = "Identifikation";
            this.label9.Visible = false;
            // 
            // ultraTextEditor3
            // 
            appearance56.BackColor = global::System.Drawing.Color.Silver;
            appearance56.BackColorDisabled = global::System.Drawing.Color.Silver;
            appearance56.TextHAlignAsString = "Right";
            this.ultraTextEditor3.Appearance = appearance56;
            this.ultraTextEditor3.BackColor = global::System.Drawing.Color.Silver;
            this.ultraTextEditor3.Location = new System.Drawing.Point(128, 73);
            this.ultraTextEditor3.Name = "ultraTextEditor3";
            this.ultraTextEditor3.ReadOnly = true;
            this.ultraTextEditor3.Size = new System.Drawing.Size(106, 19);
            this.ultraTextEditor3.TabIndex = 57;
            this.ultraTextEditor3.TabStop = false;
            this.ultraTextEditor3.UseAppStyling = false;
            this.ultraTextEditor3.UseFlatMode = global::Infragistics.Win.DefaultableBoolean.True;
            this.ultraTextEditor3.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(126, 17);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(85, 13);
            this.label10.TabIndex = 56;
            this.label10.Text = "Eksternt bilagsnr";
            // 
            // ultraTextEditor4
            // 
            this.ultraTextEditor4.Location = new System.Drawing.Point(129, 33);
            this.ultraTextEditor4.Name = "ultraTextEditor4";
            this.ultraTextEditor4.Size = new System.Drawing.Size(105, 19);
            this.ultraTextEditor4.TabIndex = 55;
            this.ultraTextEditor4.TabStop = false;
            this.ultraTextEditor4.UseAppStyling = false;
            this.ultraTextEditor4.UseFlatMode = global::Infragistics.Win.DefaultableBoolean.True;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(400, 57);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(84, 13);
            this.label11.TabIndex = 54;
            this.label11.Text = "Modkonto beløb";
            // 
            // ultraTextEditor5
            // 
            appearance97.BackColor = global::System.Drawing.Color.Silver;
            appearance97.BackColorDisabled = global::System.Drawing.Color.Silver;
            appearance97.TextHAlignAsString = "Right";
            this.ultraTextEditor5.Appearance = appearance97;
            this.ultraTextEditor5.BackColor = global::System.Drawing.Color.Silver;
            this.ultraTextEditor5.Location = new System.Drawing.Point(403, 73);
            this.ultraTextEditor5.Name = "ultraTextEditor5";
            this.ultraTextEditor5.ReadOnly = true;
            this.ultraTextEditor5.Size = new System.Drawing.Size(106, 19);
            this.ultraTextEditor5.TabIndex = 53;
            this.ultraTextEditor5.TabStop = false;
            this.ultraTextEditor5.UseAppStyling = false;
            this.ultraTextEditor5.UseFlatMode = global::Infragistics.Win.DefaultableBoolean.True;
            // 
            // ultraCalendarCombo1
            // 
            this.ultraCalendarCombo1.DateButtons.Add(dateButton2);
            this.ultraCalendarCombo1.Location = new System.Drawing.Point(6, 73);
            this.ultraCalendarCombo1.Name = "ultraCalendarCombo1";
            this.ultraCalendarCombo1.NonAutoSizeHeight = 21;
            this.ultraCalendarCombo1.Size = new System.Drawing.Size(111, 21);
            this.ultraCalendarCombo1.TabIndex = 52;
            this.ultraCalendarCombo1.Value = new System.DateTime(2016, 4, 8, 13, 38, 11, 0);
            // 
            // ultraComboEditor1
            // 
            appearance88.StyleResourceName = "Rainbow 02 Deep Red";
            this.ultraComboEditor1.Appearance = appearance88;
            this.ultraComboEditor1.DropDownStyle = global::Infragistics.Win.DropDownStyle.DropDown;
            valueListItem6.DataValue = "finance";
            valueListItem6.DisplayText = "Finans";
            valueListItem7.DataValue = "invoice";
            valueListItem7.DisplayText = "Faktura";
            valueListItem8.DataValue = "deposit";
            valueListItem8.DisplayText = "Indbetaling";
            valueListItem9.DataValue = "payout";
            valueListItem9.DisplayText = "Udbetaling";
            valueListItem10.DataValue = "credit note";
            valueListItem10.DisplayText = "Kreditnota";
            this.ultraComboEditor1.Items.AddRange(new global::Infragistics.Win.ValueListItem[] {
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10});
            this.ultraComboEditor1.Location = new System.Drawing.Point(6, 31);
            this.ultraComboEditor1.Name = "ultraComboEditor1";
            this.ultraComboEditor1.Size = new System.Drawing.Size(111, 21);
            this.ultraComboEditor1.TabIndex = 51;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 15);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(48, 13);
            this.label12.TabIndex = 47;
            this.label12.Text = "Posttype";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 58);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(65, 13);
            this.label19.TabIndex = 49;
            this.label19.Text = "Forfaldsdato";
            // 
            // ultraTextEditor6
            // 
            appearance87.BackColor = global::System.Drawing.Color.Silver;
            appearance87.BackColorDisabled = global::System.Drawing.Color.Silver;
            appearance87.TextHAlignAsString = "Left";
            this.ultraTextEditor6.Appearance = appearance87;
            this.ultraTextEditor6.BackColor = global::System.Drawing.Color.Silver;
            this.ultraTextEditor6.Location = new System.Drawing.Point(248, 33);
            this.ultraTextEditor6.Name = "ultraTextEditor6";
            this.ultraTextEditor6.ReadOnly = true;
            this.ultraTextEditor6.Size = new System.Drawing.Size(150, 19);
            this.ultraTextEditor6.TabIndex = 16;
            this.ultraTextEditor6.TabStop = false;
            this.ultraTextEditor6.UseAppStyling = false;
            this.ultraTextEditor6.UseFlatMode = global::Infragistics.Win.DefaultableBoolean.True;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(567, 17);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(61, 13);
            this.label20.TabIndex = 45;
            this.label20.Text = "Momsbeløb";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(248, 17);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(59, 13);
            this.label21.TabIndex = 23;
            this.label21.Text = "Kontonavn";
            // 
            // ultraTextEditor7
            // 
            appearance85.BackColor = global::System.Drawing.Color.Silver;
            appearance85.BackColorDisabled = global::System.Drawing.Color.Silver;
            appearance85.TextHAlignAsString = "Right";
            this.ultraTextEditor7.Appearance = appearance85;
            this.ultraTextEditor7.BackColor = global::System.Drawing.Color.Silver;
            this.ultraTextEditor7.Location = new System.Drawing.Point(570, 33);
            this.ultraTextEditor7.Name = "ultraTextEditor7";
            this.ultraTextEditor7.ReadOnly = true;
            this.ultraTextEditor7.Size = new System.Drawing.Size(84, 19);
            this.ultraTextEditor7.TabIndex = 44;
            this.ultraTextEditor7.TabStop = false;
            this.ultraTextEditor7.UseAppStyling = false;
            this.ultraTextEditor7.UseFlatMode = global::Infragistics.Win.DefaultableBoolean.True;
            // 
            // ultraTextEditor8
            // 
            appearance84.BackColor = global::System.Drawing.Color.Silver;
            appearance84.BackColorDisabled = global::System.Drawing.Color.Silver;
            appearance84.TextHAlignAsString = "Left";
            this.ultraTextEditor8.Appearance = appearance84;
            this.ultraTextEditor8.BackColor = global::System.Drawing.Color.Silver;
            this.ultraTextEditor8.Location = new System.Drawing.Point(248, 73);
            this.ultraTextEditor8.Name = "ultraTextEditor8";
            this.ultraTextEditor8.ReadOnly = true;
            this.ultraTextEditor8.Size = new System.Drawing.Size(150, 19);
            this.ultraTextEditor8.TabIndex = 24;
            this.ultraTextEditor8.TabStop = false;
            this.ultraTextEditor8.UseAppStyling = false;
            this.ultraTextEditor8.UseFlatMode = global::Infragistics.Win.DefaultableBoolean.True;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(512, 17);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(43, 13);
            this.label22.TabIndex = 43;
            this.label22.Text = "Moms%";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(244, 57);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(109, 13);
            this.label23.TabIndex = 25;
            this.label23.Text = "Modkonto kontonavn";
            // 
            // ultraTextEditor9
            // 
            appearance83.BackColor = global::System.Drawing.Color.Silver;
            appearance83.BackColorDisabled = global::System.Drawing.Color.Silver;
            appearance83.TextHAlignAsString = "Center";
            this.ultraTextEditor9.Appearance = appearance83;
            this.ultraTextEditor9.BackColor = global::System.Drawing.Color.Silver;
            this.ultraTextEditor9.Location = new System.Drawing.Point(515, 33);
            this.ultraTextEditor9.Name = "ultraTextEditor9";
            this.ultraTextEditor9.ReadOnly = true;
            this.ultraTextEditor9.Size = new System.Drawing.Size(48, 19);
            this.ultraTextEditor9.TabIndex = 42;
            this.ultraTextEditor9.TabStop = false;
            this.ultraTextEditor9.UseAppStyling = false;
            this.ultraTextEditor9.UseFlatMode = global::Infragistics.Win.DefaultableBoolean.True;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(777, 14);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(37, 13);
            this.label24.TabIndex = 31;
            this.label24.Text = "Valuta";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(401, 17);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(34, 13);
            this.label25.TabIndex = 41;
            this.label25.Text = "Beløb";
            // 
            // ultraTextEditor10
            // 
            appearance73.BackColor = global::System.Drawing.Color.Silver;
            appearance73.BackColorDisabled = global::System.Drawing.Color.Silver;
            appearance73.TextHAlignAsString = "Right";
            this.ultraTextEditor10.Appearance = appearance73;
            this.ultraTextEditor10.BackColor = global::System.Drawing.Color.Silver;
            this.ultraTextEditor10.Location = new System.Drawing.Point(780, 72);
            this.ultraTextEditor10.Name = "ultraTextEditor10";
            this.ultraTextEditor10.ReadOnly = true;
            this.ultraTextEditor10.Size = new System.Drawing.Size(75, 19);
            this.ultraTextEditor10.TabIndex = 32;
            this.ultraTextEditor10.TabStop = false;
            this.ultraTextEditor10.UseAppStyling = false;
            this.ultraTextEditor10.UseFlatMode = global::Infragistics.Win.DefaultableBoolean.True;
            // 
            // ultraTextEditor11
            // 
            appearance86.BackColor = global::System.Drawing.Color.Silver;
            appearance86.BackColorDisabled = global::System.Drawing.Color.Silver;
            appearance86.TextHAlignAsString = "Right";
            this.ultraTextEditor11.Appearance = appearance86;
            this.ultraTextEditor11.BackColor = global::System.Drawing.Color.Silver;
            this.ultraTextEditor11.Location = new System.Drawing.Point(404, 33);
            this.ultraTextEditor11.Name = "ultraTextEditor11";
            this.ultraTextEditor11.ReadOnly = true;
            this.ultraTextEditor11.Size = new System.Drawing.Size(105, 19);
            this.ultraTextEditor11.TabIndex = 40;
            this.ultraTextEditor11.TabStop = false;
            this.ultraTextEditor11.UseAppStyling = false;
            this.ultraTextEditor11.UseFlatMode = global::Infragistics.Win.DefaultableBoolean.True;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(777, 56);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(57, 13);
            this.label26.TabIndex = 33;
            this.label26.Text = "Valutakurs";
            // 
            // ultraCombo1
            // 
            appearance76.BackColor = global::System.Drawing.SystemColors.Window;
            appearance76.BorderColor = global::System.Drawing.SystemColors.InactiveCaption;
            this.ultraCombo1.DisplayLayout.Appearance = appearance76;
            this.ultraCombo1.DisplayLayout.BorderStyle = global::Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraCombo1.DisplayLayout.CaptionVisible = global::Infragistics.Win.DefaultableBoolean.False;
            appearance69.BackColor = global::System.Drawing.SystemColors.ActiveBorder;
            appearance69.BackColor2 = global::System.Drawing.SystemColors.ControlDark;
            appearance69.BackGradientStyle = global::Infragistics.Win.GradientStyle.Horizontal;
            appearance69.BorderColor = global::System.Drawing.SystemColors.Window;
            this.ultraCombo1.DisplayLayout.GroupByBox.Appearance = appearance69;
            appearance67.ForeColor = global::System.Drawing.SystemColors.GrayText;
            this.ultraCombo1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance67;
            this.ultraCombo1.DisplayLayout.GroupByBox.BorderStyle = global::Infragistics.Win.UIElementBorderStyle.Solid;
            appearance82.BackColor = global::System.Drawing.SystemColors.ControlLightLight;
            appearance82.BackColor2 = global::System.Drawing.SystemColors.Control;
            appearance82.BackGradientStyle = global::Infragistics.Win.GradientStyle.Vertical;
            appearance82.ForeColor = global::System.Drawing.SystemColors.GrayText;
            this.ultraCombo1.DisplayLayout.GroupByBox.PromptAppearance = appearance82;
            this.ultraCombo1.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraCombo1.DisplayLayout.MaxRowScrollRegions = 1;
            appearance64.BackColor = global::System.Drawing.SystemColors.Window;
            appearance64.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.ultraCombo1.DisplayLayout.Override.ActiveCellAppearance = appearance64;
            appearance65.BackColor = global::System.Drawing.SystemColors.Highlight;
            appearance65.ForeColor = global::System.Drawing.SystemColors.HighlightText;
            this.ultraCombo1.DisplayLayout.Override.ActiveRowAppearance = appearance65;
            this.ultraCombo1.DisplayLayout.Override.BorderStyleCell = global::Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraCombo1.DisplayLayout.Override.BorderStyleRow = global::Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance68.BackColor = global::System.Drawing.SystemColors.Window;
            this.ultraCombo1.DisplayLayout.Override.CardAreaAppearance = appearance68;
            appearance75.BorderColor = global::System.Drawing.Color.Silver;
            appearance75.TextTrimming = global::Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraCombo1.DisplayLayout.Override.CellAppearance = appearance75;
            this.ultraCombo1.DisplayLayout.Override.CellClickAction = global::Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraCombo1.DisplayLayout.Override.CellPadding = 0;
            appearance66.BackColor = global::System.Drawing.SystemColors.Control;
            appearance66.BackColor2 = global::System.Drawing.SystemColors.ControlDark;
            appearance66.BackGradientAlignment = global::Infragistics.Win.GradientAlignment.Element;
            appearance66.BackGradientStyle = global::Infragistics.Win.GradientStyle.Vertical;
            appearance66.BorderColor = global::System.Drawing.SystemColors.Window;
            this.ultraCombo1.DisplayLayout.Override.GroupByRowAppearance = appearance66;
            appearance70.TextHAlignAsString = "Left";
            this.ultraCombo1.DisplayLayout.Override.HeaderAppearance = appearance70;
            this.ultraCombo1.DisplayLayout.Override.HeaderClickAction = global::Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraCombo1.DisplayLayout.Override.HeaderStyle = global::Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance72.BackColor = global::System.Drawing.SystemColors.Window;
            appearance72.BorderColor = global::System.Drawing.Color.Silver;
            this.ultraCombo1.DisplayLayout.Override.RowAppearance = appearance72;
            this.ultraCombo1.DisplayLayout.Override.RowSelectors = global::Infragistics.Win.DefaultableBoolean.False;
            appearance71.BackColor = global::System.Drawing.SystemColors.ControlLight;
            this.ultraCombo1.DisplayLayout.Override.TemplateAddRowAppearance = appearance71;
            this.ultraCombo1.DisplayLayout.ScrollBounds = global::Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraCombo1.DisplayLayout.ScrollStyle = global::Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraCombo1.DisplayLayout.ViewStyleBand = global::Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraCombo1.DropDownStyle = global::Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.ultraCombo1.Location = new System.Drawing.Point(780, 30);
            this.ultraCombo1.Name = "ultraCombo1";
            this.ultraCombo1.Size = new System.Drawing.Size(75, 22);
            this.ultraCombo1.TabIndex = 39;
            this.ultraCombo1.TabStop = false;
            this.ultraCombo1.UseAppStyling = false;
            // 
            // gb_top
            // 
            this.gb_top.Controls.Add(this.ultraButton3);
            this.gb_top.Controls.Add(this.ultraButton2);
            this.gb_top.Controls.Add(this.ultraButton1);
            this.gb_top.Controls.Add(this.lbl_error);
            this.gb_top.Controls.Add(this.label27);
            this.gb_top.Controls.Add(this.l_Bev9);
            this.gb_top.Controls.Add(this.l_Bev8);
            this.gb_top.Controls.Add(this.l_Bev7);
            this.gb_top.Controls.Add(this.l_Bev6);
            this.gb_top.Controls.Add(this.l_Bev5);
            this.gb_top.Controls.Add(this.l_Bev4);
            this.gb_top.Controls.Add(this.l_Bev3);
            this.gb_top.Controls.Add(this.l_Bev2);
            this.gb_top.Controls.Add(this.l_Bev1);
            this.gb_top.Controls.Add(this.lKtoNr9);
            this.gb_top.Controls.Add(this.lKtoNr8);
            this.gb_top.Controls.Add(this.lKtoNr7);
            this.gb_top.Controls.Add(this.lKtoNr6);
            this.gb_top.Controls.Add(this.lKtoNr5);
            this.gb_top.Controls.Add(this.lKtoNr4);
            this.gb_top.Controls.Add(this.lKtoNr3);
            this.gb_top.Controls.Add(this.lKtoNr2);
            this.gb_top.Controls.Add(this.label28);
            this.gb_top.Controls.Add(this.lKtoNr1);
            this.gb_top.Controls.Add(this.tbBalanceSaldo);
            this.gb_top.Controls.Add(this.lbl_balance);
            this.gb_top.Controls.Add(this.l_Efter8);
            this.gb_top.Controls.Add(this.tbKreditSaldo);
            this.gb_top.Controls.Add(this.l_Efter7);
            this.gb_top.Controls.Add(this.lbl_credited);
            this.gb_top.Controls.Add(this.l_Efter6);
            this.gb_top.Controls.Add(this.tbDebitSaldo);
            this.gb_top.Controls.Add(this.l_Efter5);

            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
        }
        #endregion

    }
}
