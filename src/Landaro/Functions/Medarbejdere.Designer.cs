using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

namespace Landaro.Functions
{
    public partial class Medarbejdere : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement1 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement2 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement3 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement4 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement5 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement6 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement7 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement8 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement9 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement10 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement11 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement12 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement13 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement14 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement15 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn legacyUltraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("SubItemColumn 0");
            UltraTab ultraTab1 = new UltraTab();
            UltraTab ultraTab2 = new UltraTab();
            UltraTab ultraTab4 = new UltraTab();
            UltraTab ultraTab3 = new UltraTab();
            UltraExplorerBarGroup explorerBarGroup1 = new UltraExplorerBarGroup();
            UltraExplorerBarItem explorerBarItem1 = new UltraExplorerBarItem();
            UltraExplorerBarItem explorerBarItem2 = new UltraExplorerBarItem();
            this.ultraTabPageControl1 = new UltraTabPageControl();
            this.gridMedarbejder = new UltraGrid();
            this.ultraTabPageControl2 = new UltraTabPageControl();
            this.Gb_Rates = new UltraGroupBox();
            this.gridmedpris = new UltraGrid();
            this.Pnl_Generelt_Priser = new UltraPanel();
            this.label15 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.ultraCombo1 = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.Pnl_Top = new UltraPanel();
            this.ultraMaskedEdit2 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.Gb_BasicData = new UltraGroupBox();
            this.cb_dimension = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lbl_dimension = new System.Windows.Forms.Label();
            this.cb_lokation = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label23 = new System.Windows.Forms.Label();
            this.cbDepartments = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblDepartments = new System.Windows.Forms.Label();
            this.cb_landaro_user = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.cbDefaultVareNr_appendix = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label30 = new System.Windows.Forms.Label();
            this.lbl_app_user = new System.Windows.Forms.Label();
            this.cb_app_user = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.eLast_name = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label28 = new System.Windows.Forms.Label();
            this.cp_employee_color = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.tbColorInt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label29 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.cb_show_on_mobilapp = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.eMobil = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label26 = new System.Windows.Forms.Label();
            this.eEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label25 = new System.Windows.Forms.Label();
            this.tb_Initials = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label24 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.cbIsActive = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label18 = new System.Windows.Forms.Label();
            this.cbDefaultVareNr = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label17 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.cbIsPosUser = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ePassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eUsername = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eId = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.eLastLogin = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.Gb_Workhours = new UltraGroupBox();
            this.cb_work_hours_tmp = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tSun = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.fSun = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label12 = new System.Windows.Forms.Label();
            this.tSat = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.fSat = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label11 = new System.Windows.Forms.Label();
            this.tFri = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.fFri = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label10 = new System.Windows.Forms.Label();
            this.tThu = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.fThu = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label9 = new System.Windows.Forms.Label();
            this.tWed = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.fWed = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label8 = new System.Windows.Forms.Label();
            this.tTue = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.fTue = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label7 = new System.Windows.Forms.Label();
            this.tMon = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.fMon = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.ultraTabPageControl4 = new UltraTabPageControl();
            this.gb_departments_menu = new UltraGroupBox();
            this.lv_departments = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraPanel2 = new UltraPanel();
            this.cbx_all_departments = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cb_departments_all = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl3 = new UltraTabPageControl();
            this.gbPosMedarbejder = new UltraGroupBox();
            this.tbPosUserName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbPosUserId = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this._Brugere_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new UltraToolbarsManager();
            this._Brugere_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
            this._Brugere_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
            this._Brugere_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
            this.TabControl = new UltraTabControl();
            this.ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
            this.val_employee = new Infragistics.Win.Misc.UltraValidator();
            this.local_menu_splitter = new Infragistics.Win.Misc.UltraSplitter();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.local_menu = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.gridNavigator1 = new GridNavigator();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMedarbejder)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Gb_Rates)).BeginInit();
            this.Gb_Rates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridmedpris)).BeginInit();
            this.Pnl_Generelt_Priser.ClientArea.SuspendLayout();
            this.Pnl_Generelt_Priser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCombo1)).BeginInit();
            this.Pnl_Top.ClientArea.SuspendLayout();
            this.Pnl_Top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Gb_BasicData)).BeginInit();
            this.Gb_BasicData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_dimension)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_lokation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDepartments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_landaro_user)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDefaultVareNr_appendix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_app_user)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eLast_name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cp_employee_color)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbColorInt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_show_on_mobilapp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eMobil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_Initials)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIsActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDefaultVareNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIsPosUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eUsername)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eLastLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Gb_Workhours)).BeginInit();
            this.Gb_Workhours.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_work_hours_tmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fSun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fSat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tFri)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fFri)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tThu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fThu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tWed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fWed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tTue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fTue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tMon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fMon)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_departments_menu)).BeginInit();
            this.gb_departments_menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lv_departments)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbx_all_departments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_departments_all)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbPosMedarbejder)).BeginInit();
            this.gbPosMedarbejder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbPosUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPosUserId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.val_employee)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.local_menu)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.gridMedarbejder);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1027, 690);
            // 
            // gridMedarbejder
            // 
            this.gridMedarbejder.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            this.gridMedarbejder.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.gridMedarbejder.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            this.gridMedarbejder.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            this.gridMedarbejder.DisplayLayout.GroupByBox.Hidden = true;
            this.gridMedarbejder.DisplayLayout.MaxColScrollRegions = 1;
            this.gridMedarbejder.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridMedarbejder.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
            this.gridMedarbejder.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;
            this.gridMedarbejder.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;
            this.gridMedarbejder.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.gridMedarbejder.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            this.gridMedarbejder.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.gridMedarbejder.DisplayLayout.Override.CellPadding = 0;
            this.gridMedarbejder.DisplayLayout.Override.FilterClearButtonLocation = FilterClearButtonLocation.RowAndCell;
            this.gridMedarbejder.DisplayLayout.Override.FilterEvaluationTrigger = FilterEvaluationTrigger.OnCellValueChange;
            this.gridMedarbejder.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
            this.gridMedarbejder.DisplayLayout.Override.FixedRowSortOrder = FixedRowSortOrder.Sorted;
            this.gridMedarbejder.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.gridMedarbejder.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            this.gridMedarbejder.DisplayLayout.Override.RowFilterMode = RowFilterMode.AllRowsInBand;
            this.gridMedarbejder.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.gridMedarbejder.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            this.gridMedarbejder.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.gridMedarbejder.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.gridMedarbejder.DisplayLayout.UseFixedHeaders = true;
            this.gridMedarbejder.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridMedarbejder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMedarbejder.Location = new System.Drawing.Point(0, 0);
            this.gridMedarbejder.Name = "gridMedarbejder";
            this.gridMedarbejder.Size = new System.Drawing.Size(1027, 690);
            this.gridMedarbejder.TabIndex = 6;
            this.gridMedarbejder.Text = "ultraGrid1";
            this.gridMedarbejder.InitializeLayout += this.gridMedarbejder_InitializeLayout;
            this.gridMedarbejder.AfterRowActivate += this.gridMedarbejder_AfterRowActivate;
            this.gridMedarbejder.DoubleClickRow += this.gridMedarbejder_DoubleClickRow;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.Gb_Rates);
            this.ultraTabPageControl2.Controls.Add(this.Pnl_Top);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1027, 690);
            // 
            // Gb_Rates
            // 
            this.Gb_Rates.Controls.Add(this.gridmedpris);
            this.Gb_Rates.Controls.Add(this.Pnl_Generelt_Priser);
            this.Gb_Rates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Gb_Rates.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Gb_Rates.Location = new System.Drawing.Point(0, 245);
            this.Gb_Rates.Name = "Gb_Rates";
            this.Gb_Rates.Size = new System.Drawing.Size(1027, 445);
            this.Gb_Rates.TabIndex = 30;
            this.Gb_Rates.Text = "Priser";
            // 
            // gridmedpris
            // 
            this.gridmedpris.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            this.gridmedpris.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.gridmedpris.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            this.gridmedpris.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            this.gridmedpris.DisplayLayout.GroupByBox.Hidden = true;
            this.gridmedpris.DisplayLayout.MaxColScrollRegions = 1;
            this.gridmedpris.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridmedpris.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
            this.gridmedpris.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;
            this.gridmedpris.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;
            this.gridmedpris.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.gridmedpris.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            this.gridmedpris.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.gridmedpris.DisplayLayout.Override.CellPadding = 0;
            this.gridmedpris.DisplayLayout.Override.FilterClearButtonLocation = FilterClearButtonLocation.RowAndCell;
            this.gridmedpris.DisplayLayout.Override.FilterEvaluationTrigger = FilterEvaluationTrigger.OnCellValueChange;
            this.gridmedpris.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
            this.gridmedpris.DisplayLayout.Override.FixedRowSortOrder = FixedRowSortOrder.Sorted;
            this.gridmedpris.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.gridmedpris.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            this.gridmedpris.DisplayLayout.Override.RowFilterMode = RowFilterMode.AllRowsInBand;
            this.gridmedpris.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.gridmedpris.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            this.gridmedpris.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.gridmedpris.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.gridmedpris.DisplayLayout.UseFixedHeaders = true;
            this.gridmedpris.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridmedpris.Location = new System.Drawing.Point(3, 78);
            this.gridmedpris.Name = "gridmedpris";
            this.gridmedpris.Size = new System.Drawing.Size(1021, 364);
            this.gridmedpris.TabIndex = 70;
            this.gridmedpris.Text = "ultraGrid1";
            this.gridmedpris.InitializeLayout += this.gridmedpris_InitializeLayout_1;
            // 
            // Pnl_Generelt_Priser
            // 
            // 
            // Pnl_Generelt_Priser.ClientArea
            // 
            this.Pnl_Generelt_Priser.ClientArea.Controls.Add(this.label15);
            this.Pnl_Generelt_Priser.ClientArea.Controls.Add(this.textBox1);
            this.Pnl_Generelt_Priser.ClientArea.Controls.Add(this.label16);
            this.Pnl_Generelt_Priser.ClientArea.Controls.Add(this.textBox2);
            this.Pnl_Generelt_Priser.ClientArea.Controls.Add(this.ultraCombo1);
            this.Pnl_Generelt_Priser.ClientArea.Controls.Add(this.textBox4);
            this.Pnl_Generelt_Priser.ClientArea.Controls.Add(this.textBox3);
            this.Pnl_Generelt_Priser.Dock = System.Windows.Forms.DockStyle.Top;
            this.Pnl_Generelt_Priser.Location = new System.Drawing.Point(3, 16);
            this.Pnl_Generelt_Priser.Name = "Pnl_Generelt_Priser";
            this.Pnl_Generelt_Priser.Size = new System.Drawing.Size(1021, 62);
            this.Pnl_Generelt_Priser.TabIndex = 15;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(3, 11);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(50, 13);
            this.label15.TabIndex = 13;
            this.label15.Text = "Timetype";
            this.label15.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(3, 27);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(100, 20);
            this.textBox1.TabIndex = 10;
            this.textBox1.Visible = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(112, 11);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(41, 13);
            this.label16.TabIndex = 14;
            this.label16.Text = "label16";
            this.label16.Visible = false;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(109, 27);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(308, 20);
            this.textBox2.TabIndex = 20;
            this.textBox2.Visible = false;
            // 
            // ultraCombo1
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraCombo1.DisplayLayout.Appearance = appearance1;
            this.ultraCombo1.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.ultraCombo1.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            appearance4.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance4.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance4.BackGradientStyle = GradientStyle.Vertical;
            appearance4.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraCombo1.DisplayLayout.GroupByBox.Appearance = appearance4;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraCombo1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance5;
            this.ultraCombo1.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            appearance6.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance6.BackColor2 = System.Drawing.SystemColors.Control;
            appearance6.BackGradientStyle = GradientStyle.Horizontal;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraCombo1.DisplayLayout.GroupByBox.PromptAppearance = appearance6;
            this.ultraCombo1.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraCombo1.DisplayLayout.MaxRowScrollRegions = 1;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraCombo1.DisplayLayout.Override.ActiveCellAppearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.Highlight;
            appearance8.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraCombo1.DisplayLayout.Override.ActiveRowAppearance = appearance8;
            this.ultraCombo1.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.ultraCombo1.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            this.ultraCombo1.DisplayLayout.Override.CardAreaAppearance = appearance9;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            appearance10.TextTrimming = TextTrimming.EllipsisCharacter;
            this.ultraCombo1.DisplayLayout.Override.CellAppearance = appearance10;
            this.ultraCombo1.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.ultraCombo1.DisplayLayout.Override.CellPadding = 0;
            appearance13.BackColor = System.Drawing.SystemColors.Control;
            appearance13.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance13.BackGradientAlignment = GradientAlignment.Element;
            appearance13.BackGradientStyle = GradientStyle.Horizontal;
            appearance13.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraCombo1.DisplayLayout.Override.GroupByRowAppearance = appearance13;
            appearance14.TextHAlignAsString = "Left";
            this.ultraCombo1.DisplayLayout.Override.HeaderAppearance = appearance14;
            this.ultraCombo1.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.ultraCombo1.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.BorderColor = System.Drawing.Color.Silver;
            this.ultraCombo1.DisplayLayout.Override.RowAppearance = appearance15;
            this.ultraCombo1.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            appearance18.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraCombo1.DisplayLayout.Override.TemplateAddRowAppearance = appearance18;
            this.ultraCombo1.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.ultraCombo1.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.ultraCombo1.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.ultraCombo1.Location = new System.Drawing.Point(423, 27);
            this.ultraCombo1.Name = "ultraCombo1";
            this.ultraCombo1.ReadOnly = true;
            this.ultraCombo1.Size = new System.Drawing.Size(138, 22);
            this.ultraCombo1.TabIndex = 30;
            this.ultraCombo1.Text = "ultraCombo1";
            this.ultraCombo1.Visible = false;
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(673, 28);
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            this.textBox4.Size = new System.Drawing.Size(100, 20);
            this.textBox4.TabIndex = 50;
            this.textBox4.Visible = false;
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(567, 29);
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new System.Drawing.Size(100, 20);
            this.textBox3.TabIndex = 40;
            this.textBox3.Visible = false;
            // 
            // Pnl_Top
            // 
            // 
            // Pnl_Top.ClientArea
            // 
            this.Pnl_Top.ClientArea.Controls.Add(this.ultraMaskedEdit2);
            this.Pnl_Top.ClientArea.Controls.Add(this.Gb_BasicData);
            this.Pnl_Top.ClientArea.Controls.Add(this.Gb_Workhours);
            this.Pnl_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.Pnl_Top.Location = new System.Drawing.Point(0, 0);
            this.Pnl_Top.Name = "Pnl_Top";
            this.Pnl_Top.Size = new System.Drawing.Size(1027, 245);
            this.Pnl_Top.TabIndex = 4;
            // 
            // ultraMaskedEdit2
            // 
            this.ultraMaskedEdit2.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.DateTime;
            this.ultraMaskedEdit2.InputMask = "{LOC}hh:mm";
            this.ultraMaskedEdit2.Location = new System.Drawing.Point(897, 91);
            this.ultraMaskedEdit2.Name = "ultraMaskedEdit2";
            this.ultraMaskedEdit2.NonAutoSizeHeight = 20;
            this.ultraMaskedEdit2.Size = new System.Drawing.Size(53, 20);
            dateTimeIncrement1.Minutes = 15;
            this.ultraMaskedEdit2.SpinIncrement = dateTimeIncrement1;
            this.ultraMaskedEdit2.TabIndex = 22;
            this.ultraMaskedEdit2.Text = ":";
            this.ultraMaskedEdit2.Visible = false;
            // 
            // Gb_BasicData
            // 
            this.Gb_BasicData.Controls.Add(this.cb_dimension);
            this.Gb_BasicData.Controls.Add(this.lbl_dimension);
            this.Gb_BasicData.Controls.Add(this.cb_lokation);
            this.Gb_BasicData.Controls.Add(this.label23);
            this.Gb_BasicData.Controls.Add(this.cbDepartments);
            this.Gb_BasicData.Controls.Add(this.lblDepartments);
            this.Gb_BasicData.Controls.Add(this.cb_landaro_user);
            this.Gb_BasicData.Controls.Add(this.label32);
            this.Gb_BasicData.Controls.Add(this.label31);
            this.Gb_BasicData.Controls.Add(this.cbDefaultVareNr_appendix);
            this.Gb_BasicData.Controls.Add(this.label30);
            this.Gb_BasicData.Controls.Add(this.lbl_app_user);
            this.Gb_BasicData.Controls.Add(this.cb_app_user);
            this.Gb_BasicData.Controls.Add(this.eLast_name);
            this.Gb_BasicData.Controls.Add(this.label28);
            this.Gb_BasicData.Controls.Add(this.cp_employee_color);
            this.Gb_BasicData.Controls.Add(this.tbColorInt);
            this.Gb_BasicData.Controls.Add(this.label29);
            this.Gb_BasicData.Controls.Add(this.label27);
            this.Gb_BasicData.Controls.Add(this.cb_show_on_mobilapp);
            this.Gb_BasicData.Controls.Add(this.eMobil);
            this.Gb_BasicData.Controls.Add(this.label26);
            this.Gb_BasicData.Controls.Add(this.eEmail);
            this.Gb_BasicData.Controls.Add(this.label25);
            this.Gb_BasicData.Controls.Add(this.tb_Initials);
            this.Gb_BasicData.Controls.Add(this.label24);
            this.Gb_BasicData.Controls.Add(this.label19);
            this.Gb_BasicData.Controls.Add(this.cbIsActive);
            this.Gb_BasicData.Controls.Add(this.label18);
            this.Gb_BasicData.Controls.Add(this.cbDefaultVareNr);
            this.Gb_BasicData.Controls.Add(this.label17);
            this.Gb_BasicData.Controls.Add(this.label22);
            this.Gb_BasicData.Controls.Add(this.cbIsPosUser);
            this.Gb_BasicData.Controls.Add(this.ePassword);
            this.Gb_BasicData.Controls.Add(this.eUsername);
            this.Gb_BasicData.Controls.Add(this.eNavn);
            this.Gb_BasicData.Controls.Add(this.eId);
            this.Gb_BasicData.Controls.Add(this.label4);
            this.Gb_BasicData.Controls.Add(this.label5);
            this.Gb_BasicData.Controls.Add(this.eLastLogin);
            this.Gb_BasicData.Controls.Add(this.label3);
            this.Gb_BasicData.Controls.Add(this.label2);
            this.Gb_BasicData.Controls.Add(this.label1);
            this.Gb_BasicData.Location = new System.Drawing.Point(6, 4);
            this.Gb_BasicData.Name = "Gb_BasicData";
            this.Gb_BasicData.Size = new System.Drawing.Size(612, 235);
            this.Gb_BasicData.TabIndex = 10;
            this.Gb_BasicData.Text = "Stamdata";
            // 
            // cb_dimension
            // 
            appearance22.BackColor = System.Drawing.Color.White;
            appearance22.BackColorDisabled = System.Drawing.Color.White;
            appearance22.ForeColor = System.Drawing.Color.Black;
            appearance22.ForeColorDisabled = System.Drawing.Color.Black;
            this.cb_dimension.Appearance = appearance22;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_dimension.DisplayLayout.Appearance = appearance25;
            this.cb_dimension.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.cb_dimension.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            appearance28.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance28.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance28.BackGradientStyle = GradientStyle.Vertical;
            appearance28.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_dimension.DisplayLayout.GroupByBox.Appearance = appearance28;
            appearance29.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_dimension.DisplayLayout.GroupByBox.BandLabelAppearance = appearance29;
            this.cb_dimension.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            appearance30.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance30.BackColor2 = System.Drawing.SystemColors.Control;
            appearance30.BackGradientStyle = GradientStyle.Horizontal;
            appearance30.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_dimension.DisplayLayout.GroupByBox.PromptAppearance = appearance30;
            this.cb_dimension.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_dimension.DisplayLayout.MaxRowScrollRegions = 1;
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            appearance31.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_dimension.DisplayLayout.Override.ActiveCellAppearance = appearance31;
            appearance32.BackColor = System.Drawing.SystemColors.Highlight;
            appearance32.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_dimension.DisplayLayout.Override.ActiveRowAppearance = appearance32;
            this.cb_dimension.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.cb_dimension.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance33.BackColor = System.Drawing.SystemColors.Window;
            this.cb_dimension.DisplayLayout.Override.CardAreaAppearance = appearance33;
            appearance34.BorderColor = System.Drawing.Color.Silver;
            appearance34.TextTrimming = TextTrimming.EllipsisCharacter;
            this.cb_dimension.DisplayLayout.Override.CellAppearance = appearance34;
            this.cb_dimension.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.cb_dimension.DisplayLayout.Override.CellPadding = 0;
            appearance37.BackColor = System.Drawing.SystemColors.Control;
            appearance37.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance37.BackGradientAlignment = GradientAlignment.Element;
            appearance37.BackGradientStyle = GradientStyle.Horizontal;
            appearance37.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_dimension.DisplayLayout.Override.GroupByRowAppearance = appearance37;
            appearance38.TextHAlignAsString = "Left";
            this.cb_dimension.DisplayLayout.Override.HeaderAppearance = appearance38;
            this.cb_dimension.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.cb_dimension.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance39.BackColor = System.Drawing.SystemColors.Window;
            appearance39.BorderColor = System.Drawing.Color.Silver;
            this.cb_dimension.DisplayLayout.Override.RowAppearance = appearance39;
            this.cb_dimension.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            appearance42.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_dimension.DisplayLayout.Override.TemplateAddRowAppearance = appearance42;
            this.cb_dimension.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.cb_dimension.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.cb_dimension.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.cb_dimension.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cb_dimension.Location = new System.Drawing.Point(420, 158);
            this.cb_dimension.Name = "cb_dimension";
            this.cb_dimension.ReadOnly = true;
            this.cb_dimension.Size = new System.Drawing.Size(115, 22);
            this.cb_dimension.TabIndex = 5019;
            this.cb_dimension.InitializeLayout += this.cb_dimension_InitializeLayout;
            // 
            // lbl_dimension
            // 
            this.lbl_dimension.AutoSize = true;
            this.lbl_dimension.Location = new System.Drawing.Point(340, 162);
            this.lbl_dimension.Name = "lbl_dimension";
            this.lbl_dimension.Size = new System.Drawing.Size(56, 13);
            this.lbl_dimension.TabIndex = 5020;
            this.lbl_dimension.Text = "Dimension";
            // 
            // cb_lokation
            // 
            appearance27.BackColorDisabled = System.Drawing.Color.White;
            appearance27.ForeColorDisabled = System.Drawing.Color.Black;
            this.cb_lokation.Appearance = appearance27;
            this.cb_lokation.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cb_lokation.Enabled = false;
            this.cb_lokation.Location = new System.Drawing.Point(420, 132);
            this.cb_lokation.Name = "cb_lokation";
            this.cb_lokation.Size = new System.Drawing.Size(115, 21);
            this.cb_lokation.TabIndex = 640;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(342, 136);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(54, 13);
            this.label23.TabIndex = 639;
            this.label23.Text = "Lagersted";
            // 
            // cbDepartments
            // 
            appearance21.BackColorDisabled = System.Drawing.Color.White;
            appearance21.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbDepartments.Appearance = appearance21;
            this.cbDepartments.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbDepartments.Enabled = false;
            this.cbDepartments.Location = new System.Drawing.Point(420, 105);
            this.cbDepartments.Name = "cbDepartments";
            this.cbDepartments.Size = new System.Drawing.Size(115, 21);
            this.cbDepartments.TabIndex = 638;
            this.cbDepartments.ValueChanged += this.cbDepartments_ValueChanged;
            // 
            // lblDepartments
            // 
            this.lblDepartments.AutoSize = true;
            this.lblDepartments.Location = new System.Drawing.Point(342, 109);
            this.lblDepartments.Name = "lblDepartments";
            this.lblDepartments.Size = new System.Drawing.Size(45, 13);
            this.lblDepartments.TabIndex = 637;
            this.lblDepartments.Text = "Afdeling";
            // 
            // cb_landaro_user
            // 
            appearance26.BackColorDisabled = System.Drawing.Color.White;
            appearance26.ForeColorDisabled = System.Drawing.Color.Black;
            this.cb_landaro_user.Appearance = appearance26;
            this.cb_landaro_user.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cb_landaro_user.Enabled = false;
            this.cb_landaro_user.Location = new System.Drawing.Point(420, 185);
            this.cb_landaro_user.Name = "cb_landaro_user";
            this.cb_landaro_user.Size = new System.Drawing.Size(115, 21);
            this.cb_landaro_user.TabIndex = 636;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(342, 189);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(62, 13);
            this.label32.TabIndex = 635;
            this.label32.Text = "Landaro bruger";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(541, 82);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(60, 13);
            this.label31.TabIndex = 633;
            this.label31.Text = "(F5 for søg)";
            // 
            // cbDefaultVareNr_appendix
            // 
            appearance20.BackColorDisabled = System.Drawing.Color.White;
            appearance20.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbDefaultVareNr_appendix.Appearance = appearance20;
            this.cbDefaultVareNr_appendix.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbDefaultVareNr_appendix.Enabled = false;
            this.cbDefaultVareNr_appendix.Location = new System.Drawing.Point(420, 78);
            this.cbDefaultVareNr_appendix.Name = "cbDefaultVareNr_appendix";
            this.cbDefaultVareNr_appendix.Size = new System.Drawing.Size(115, 21);
            this.cbDefaultVareNr_appendix.TabIndex = 140;
            this.cbDefaultVareNr_appendix.ValueChanged += this.cbDefaultVareNr_appendix_ValueChanged;
            this.cbDefaultVareNr_appendix.KeyDown += this.cbDefaultVareNr_appendix_KeyDown;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(342, 82);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(78, 13);
            this.label30.TabIndex = 632;
            this.label30.Text = "Vare nr. (tillæg)";
            // 
            // lbl_app_user
            // 
            this.lbl_app_user.AutoSize = true;
            this.lbl_app_user.Location = new System.Drawing.Point(342, 215);
            this.lbl_app_user.Name = "lbl_app_user";
            this.lbl_app_user.Size = new System.Drawing.Size(59, 13);
            this.lbl_app_user.TabIndex = 201;
            this.lbl_app_user.Text = "App bruger";
            this.lbl_app_user.Visible = false;
            // 
            // cb_app_user
            // 
            this.cb_app_user.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cb_app_user.Enabled = false;
            this.cb_app_user.Location = new System.Drawing.Point(420, 211);
            this.cb_app_user.Name = "cb_app_user";
            this.cb_app_user.Size = new System.Drawing.Size(115, 21);
            this.cb_app_user.TabIndex = 150;
            this.cb_app_user.Visible = false;
            this.cb_app_user.BeforeDropDown += this.cb_app_user_BeforeDropDown;
            this.cb_app_user.ValueChanged += this.cb_app_user_ValueChanged;
            // 
            // eLast_name
            // 
            this.eLast_name.Location = new System.Drawing.Point(97, 78);
            this.eLast_name.Name = "eLast_name";
            this.eLast_name.ReadOnly = true;
            this.eLast_name.Size = new System.Drawing.Size(225, 21);
            this.eLast_name.TabIndex = 30;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(6, 82);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(53, 13);
            this.label28.TabIndex = 198;
            this.label28.Text = "Efternavn";
            // 
            // cp_employee_color
            // 
            this.cp_employee_color.Location = new System.Drawing.Point(97, 211);
            this.cp_employee_color.Name = "cp_employee_color";
            this.cp_employee_color.ReadOnly = true;
            this.cp_employee_color.Size = new System.Drawing.Size(225, 21);
            this.cp_employee_color.TabIndex = 90;
            this.cp_employee_color.Text = "Control";
            // 
            // tbColorInt
            // 
            appearance40.BackColor = System.Drawing.Color.White;
            appearance40.BackColor2 = System.Drawing.Color.White;
            appearance40.ForeColor = System.Drawing.Color.White;
            appearance40.ForeColorDisabled = System.Drawing.Color.White;
            appearance40.TextHAlignAsString = "Left";
            this.tbColorInt.Appearance = appearance40;
            this.tbColorInt.BackColor = System.Drawing.Color.White;
            this.tbColorInt.Enabled = false;
            this.tbColorInt.Location = new System.Drawing.Point(159, 211);
            this.tbColorInt.Name = "tbColorInt";
            this.tbColorInt.ReadOnly = true;
            this.tbColorInt.Size = new System.Drawing.Size(10, 21);
            this.tbColorInt.TabIndex = 630;
            this.tbColorInt.TabStop = false;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(6, 215);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(34, 13);
            this.label29.TabIndex = 629;
            this.label29.Text = "Farve";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(491, 28);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(95, 13);
            this.label27.TabIndex = 197;
            this.label27.Text = "Vises på mobil app";
            // 
            // cb_show_on_mobilapp
            // 
            appearance41.TextVAlignAsString = "Bottom";
            this.cb_show_on_mobilapp.Appearance = appearance41;
            this.cb_show_on_mobilapp.AutoSize = true;
            this.cb_show_on_mobilapp.Enabled = false;
            this.cb_show_on_mobilapp.Location = new System.Drawing.Point(586, 28);
            this.cb_show_on_mobilapp.Name = "cb_show_on_mobilapp";
            this.cb_show_on_mobilapp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cb_show_on_mobilapp.Size = new System.Drawing.Size(14, 13);
            this.cb_show_on_mobilapp.TabIndex = 120;
            // 
            // eMobil
            // 
            this.eMobil.Location = new System.Drawing.Point(97, 132);
            this.eMobil.Name = "eMobil";
            this.eMobil.ReadOnly = true;
            this.eMobil.Size = new System.Drawing.Size(225, 21);
            this.eMobil.TabIndex = 50;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(6, 136);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(32, 13);
            this.label26.TabIndex = 194;
            this.label26.Text = "Mobil";
            // 
            // eEmail
            // 
            this.eEmail.Location = new System.Drawing.Point(97, 105);
            this.eEmail.Name = "eEmail";
            this.eEmail.ReadOnly = true;
            this.eEmail.Size = new System.Drawing.Size(225, 21);
            this.eEmail.TabIndex = 40;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(6, 109);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(32, 13);
            this.label25.TabIndex = 192;
            this.label25.Text = "Email";
            // 
            // tb_Initials
            // 
            this.tb_Initials.Location = new System.Drawing.Point(254, 24);
            this.tb_Initials.MaxLength = 3;
            this.tb_Initials.Name = "tb_Initials";
            this.tb_Initials.ReadOnly = true;
            this.tb_Initials.Size = new System.Drawing.Size(68, 21);
            this.tb_Initials.TabIndex = 15;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(186, 28);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(40, 13);
            this.label24.TabIndex = 191;
            this.label24.Text = "Initialer";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(342, 28);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(31, 13);
            this.label19.TabIndex = 188;
            this.label19.Text = "Aktiv";
            // 
            // cbIsActive
            // 
            appearance36.TextVAlignAsString = "Bottom";
            this.cbIsActive.Appearance = appearance36;
            this.cbIsActive.AutoSize = true;
            this.cbIsActive.Enabled = false;
            this.cbIsActive.Location = new System.Drawing.Point(373, 28);
            this.cbIsActive.Name = "cbIsActive";
            this.cbIsActive.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbIsActive.Size = new System.Drawing.Size(14, 13);
            this.cbIsActive.TabIndex = 100;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(541, 55);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(60, 13);
            this.label18.TabIndex = 186;
            this.label18.Text = "(F5 for søg)";
            // 
            // cbDefaultVareNr
            // 
            appearance35.BackColorDisabled = System.Drawing.Color.White;
            appearance35.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbDefaultVareNr.Appearance = appearance35;
            this.cbDefaultVareNr.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbDefaultVareNr.Enabled = false;
            this.cbDefaultVareNr.Location = new System.Drawing.Point(420, 51);
            this.cbDefaultVareNr.Name = "cbDefaultVareNr";
            this.cbDefaultVareNr.Size = new System.Drawing.Size(115, 21);
            this.cbDefaultVareNr.TabIndex = 130;
            this.cbDefaultVareNr.ValueChanged += this.cbDefaultVareNr_ValueChanged;
            this.cbDefaultVareNr.KeyDown += this.cbDefaultVareNr_KeyDown;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(342, 55);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(44, 13);
            this.label17.TabIndex = 184;
            this.label17.Text = "Vare nr.";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(399, 28);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(66, 13);
            this.label22.TabIndex = 182;
            this.label22.Text = "Butiksbruger";
            // 
            // cbIsPosUser
            // 
            appearance17.TextVAlignAsString = "Bottom";
            this.cbIsPosUser.Appearance = appearance17;
            this.cbIsPosUser.AutoSize = true;
            this.cbIsPosUser.Enabled = false;
            this.cbIsPosUser.Location = new System.Drawing.Point(465, 28);
            this.cbIsPosUser.Name = "cbIsPosUser";
            this.cbIsPosUser.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbIsPosUser.Size = new System.Drawing.Size(14, 13);
            this.cbIsPosUser.TabIndex = 110;
            // 
            // ePassword
            // 
            this.ePassword.Location = new System.Drawing.Point(97, 184);
            this.ePassword.Name = "ePassword";
            this.ePassword.PasswordChar = '*';
            this.ePassword.ReadOnly = true;
            this.ePassword.Size = new System.Drawing.Size(225, 21);
            this.ePassword.TabIndex = 80;
            // 
            // eUsername
            // 
            this.eUsername.Location = new System.Drawing.Point(97, 158);
            this.eUsername.Name = "eUsername";
            this.eUsername.ReadOnly = true;
            this.eUsername.Size = new System.Drawing.Size(83, 21);
            this.eUsername.TabIndex = 60;
            // 
            // eNavn
            // 
            this.eNavn.Location = new System.Drawing.Point(97, 51);
            this.eNavn.Name = "eNavn";
            this.eNavn.ReadOnly = true;
            this.eNavn.Size = new System.Drawing.Size(225, 21);
            this.eNavn.TabIndex = 20;
            // 
            // eId
            // 
            this.eId.Location = new System.Drawing.Point(97, 24);
            this.eId.Name = "eId";
            this.eId.ReadOnly = true;
            this.eId.Size = new System.Drawing.Size(83, 21);
            this.eId.TabIndex = 10;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 188);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 13);
            this.label4.TabIndex = 31;
            this.label4.Text = "Adgangskode";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(186, 162);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 13);
            this.label5.TabIndex = 27;
            this.label5.Text = "Login:";
            this.label5.Visible = false;
            // 
            // eLastLogin
            // 
            this.eLastLogin.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.eLastLogin.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.eLastLogin.FormatString = "dd-MM-yyyy HH:mm:ss";
            this.eLastLogin.Location = new System.Drawing.Point(228, 159);
            this.eLastLogin.Name = "eLastLogin";
            this.eLastLogin.ReadOnly = true;
            this.eLastLogin.Size = new System.Drawing.Size(94, 21);
            this.eLastLogin.TabIndex = 160;
            this.eLastLogin.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.eLastLogin.Visible = false;
            this.eLastLogin.ValueChanged += this.eLastLogin_ValueChanged;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 162);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "Brugernavn";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Navn";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Medarbejder Id";
            // 
            // Gb_Workhours
            // 
            this.Gb_Workhours.Controls.Add(this.cb_work_hours_tmp);
            this.Gb_Workhours.Controls.Add(this.label14);
            this.Gb_Workhours.Controls.Add(this.label13);
            this.Gb_Workhours.Controls.Add(this.tSun);
            this.Gb_Workhours.Controls.Add(this.fSun);
            this.Gb_Workhours.Controls.Add(this.label12);
            this.Gb_Workhours.Controls.Add(this.tSat);
            this.Gb_Workhours.Controls.Add(this.fSat);
            this.Gb_Workhours.Controls.Add(this.label11);
            this.Gb_Workhours.Controls.Add(this.tFri);
            this.Gb_Workhours.Controls.Add(this.fFri);
            this.Gb_Workhours.Controls.Add(this.label10);
            this.Gb_Workhours.Controls.Add(this.tThu);
            this.Gb_Workhours.Controls.Add(this.fThu);
            this.Gb_Workhours.Controls.Add(this.label9);
            this.Gb_Workhours.Controls.Add(this.tWed);
            this.Gb_Workhours.Controls.Add(this.fWed);
            this.Gb_Workhours.Controls.Add(this.label8);
            this.Gb_Workhours.Controls.Add(this.tTue);
            this.Gb_Workhours.Controls.Add(this.fTue);
            this.Gb_Workhours.Controls.Add(this.label7);
            this.Gb_Workhours.Controls.Add(this.tMon);
            this.Gb_Workhours.Controls.Add(this.fMon);
            this.Gb_Workhours.Controls.Add(this.label6);
            this.Gb_Workhours.Location = new System.Drawing.Point(624, 10);
            this.Gb_Workhours.Name = "Gb_Workhours";
            this.Gb_Workhours.Size = new System.Drawing.Size(240, 235);
            this.Gb_Workhours.TabIndex = 20;
            this.Gb_Workhours.Text = "Arbejdstider";
            // 
            // cb_work_hours_tmp
            // 
            this.cb_work_hours_tmp.Enabled = false;
            this.cb_work_hours_tmp.Location = new System.Drawing.Point(77, 26);
            this.cb_work_hours_tmp.Name = "cb_work_hours_tmp";
            this.cb_work_hours_tmp.Size = new System.Drawing.Size(146, 21);
            this.cb_work_hours_tmp.TabIndex = 201;
            this.cb_work_hours_tmp.ValueChanged += this.cb_work_hours_tmp_ValueChanged;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(166, 54);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(18, 13);
            this.label14.TabIndex = 22;
            this.label14.Text = "Til";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(90, 54);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(22, 13);
            this.label13.TabIndex = 21;
            this.label13.Text = "Fra";
            // 
            // tSun
            // 
            this.tSun.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.tSun.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.tSun.Location = new System.Drawing.Point(153, 211);
            this.tSun.MaskInput = "{LOC}hh:mm";
            this.tSun.Name = "tSun";
            this.tSun.ReadOnly = true;
            this.tSun.Size = new System.Drawing.Size(70, 21);
            this.tSun.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement2.Minutes = 15;
            this.tSun.SpinIncrement = dateTimeIncrement2;
            this.tSun.TabIndex = 140;
            this.tSun.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.tSun.Enter += this.SelectAll_Time_OnEnter;
            // 
            // fSun
            // 
            this.fSun.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.fSun.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.fSun.Location = new System.Drawing.Point(77, 211);
            this.fSun.MaskInput = "{LOC}hh:mm";
            this.fSun.Name = "fSun";
            this.fSun.ReadOnly = true;
            this.fSun.Size = new System.Drawing.Size(70, 21);
            this.fSun.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement3.Minutes = 15;
            this.fSun.SpinIncrement = dateTimeIncrement3;
            this.fSun.TabIndex = 130;
            this.fSun.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.fSun.Enter += this.SelectAll_Time_OnEnter;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(13, 215);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(44, 13);
            this.label12.TabIndex = 107;
            this.label12.Text = "Søndag";
            // 
            // tSat
            // 
            this.tSat.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.tSat.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.tSat.Location = new System.Drawing.Point(153, 187);
            this.tSat.MaskInput = "{LOC}hh:mm";
            this.tSat.Name = "tSat";
            this.tSat.ReadOnly = true;
            this.tSat.Size = new System.Drawing.Size(70, 21);
            this.tSat.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement4.Minutes = 15;
            this.tSat.SpinIncrement = dateTimeIncrement4;
            this.tSat.TabIndex = 120;
            this.tSat.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.tSat.Enter += this.SelectAll_Time_OnEnter;
            // 
            // fSat
            // 
            this.fSat.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.fSat.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.fSat.Location = new System.Drawing.Point(77, 187);
            this.fSat.MaskInput = "{LOC}hh:mm";
            this.fSat.Name = "fSat";
            this.fSat.ReadOnly = true;
            this.fSat.Size = new System.Drawing.Size(70, 21);
            this.fSat.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement5.Minutes = 15;
            this.fSat.SpinIncrement = dateTimeIncrement5;
            this.fSat.TabIndex = 110;
            this.fSat.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.fSat.Enter += this.SelectAll_Time_OnEnter;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(13, 191);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(40, 13);
            this.label11.TabIndex = 106;
            this.label11.Text = "Lørdag";
            // 
            // tFri
            // 
            this.tFri.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.tFri.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.tFri.Location = new System.Drawing.Point(153, 163);
            this.tFri.MaskInput = "{LOC}hh:mm";
            this.tFri.Name = "tFri";
            this.tFri.ReadOnly = true;
            this.tFri.Size = new System.Drawing.Size(70, 21);
            this.tFri.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement6.Minutes = 15;
            this.tFri.SpinIncrement = dateTimeIncrement6;
            this.tFri.TabIndex = 100;
            this.tFri.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.tFri.Enter += this.SelectAll_Time_OnEnter;
            // 
            // fFri
            // 
            this.fFri.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.fFri.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.fFri.Location = new System.Drawing.Point(77, 163);
            this.fFri.MaskInput = "{LOC}hh:mm";
            this.fFri.Name = "fFri";
            this.fFri.ReadOnly = true;
            this.fFri.Size = new System.Drawing.Size(70, 21);
            this.fFri.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement7.Minutes = 15;
            this.fFri.SpinIncrement = dateTimeIncrement7;
            this.fFri.TabIndex = 90;
            this.fFri.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.fFri.Enter += this.SelectAll_Time_OnEnter;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(13, 167);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(40, 13);
            this.label10.TabIndex = 105;
            this.label10.Text = "Fredag";
            // 
            // tThu
            // 
            this.tThu.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.tThu.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.tThu.Location = new System.Drawing.Point(153, 139);
            this.tThu.MaskInput = "{LOC}hh:mm";
            this.tThu.Name = "tThu";
            this.tThu.ReadOnly = true;
            this.tThu.Size = new System.Drawing.Size(70, 21);
            this.tThu.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement8.Minutes = 15;
            this.tThu.SpinIncrement = dateTimeIncrement8;
            this.tThu.TabIndex = 80;
            this.tThu.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.tThu.Enter += this.SelectAll_Time_OnEnter;
            // 
            // fThu
            // 
            this.fThu.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.fThu.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.fThu.Location = new System.Drawing.Point(77, 139);
            this.fThu.MaskInput = "{LOC}hh:mm";
            this.fThu.Name = "fThu";
            this.fThu.ReadOnly = true;
            this.fThu.Size = new System.Drawing.Size(70, 21);
            this.fThu.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement9.Minutes = 15;
            this.fThu.SpinIncrement = dateTimeIncrement9;
            this.fThu.TabIndex = 70;
            this.fThu.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.fThu.Enter += this.SelectAll_Time_OnEnter;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(13, 143);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(46, 13);
            this.label9.TabIndex = 104;
            this.label9.Text = "Torsdag";
            // 
            // tWed
            // 
            this.tWed.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.tWed.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.tWed.Location = new System.Drawing.Point(153, 115);
            this.tWed.MaskInput = "{LOC}hh:mm";
            this.tWed.Name = "tWed";
            this.tWed.ReadOnly = true;
            this.tWed.Size = new System.Drawing.Size(70, 21);
            this.tWed.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement10.Minutes = 15;
            this.tWed.SpinIncrement = dateTimeIncrement10;
            this.tWed.TabIndex = 60;
            this.tWed.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.tWed.Enter += this.SelectAll_Time_OnEnter;
            // 
            // fWed
            // 
            this.fWed.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.fWed.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.fWed.Location = new System.Drawing.Point(77, 115);
            this.fWed.MaskInput = "{LOC}hh:mm";
            this.fWed.Name = "fWed";
            this.fWed.ReadOnly = true;
            this.fWed.Size = new System.Drawing.Size(70, 21);
            this.fWed.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement11.Minutes = 15;
            this.fWed.SpinIncrement = dateTimeIncrement11;
            this.fWed.TabIndex = 50;
            this.fWed.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.fWed.Enter += this.SelectAll_Time_OnEnter;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(13, 119);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(44, 13);
            this.label8.TabIndex = 103;
            this.label8.Text = "Onsdag";
            // 
            // tTue
            // 
            this.tTue.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.tTue.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.tTue.Location = new System.Drawing.Point(153, 92);
            this.tTue.MaskInput = "{LOC}hh:mm";
            this.tTue.Name = "tTue";
            this.tTue.ReadOnly = true;
            this.tTue.Size = new System.Drawing.Size(70, 21);
            this.tTue.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement12.Minutes = 15;
            this.tTue.SpinIncrement = dateTimeIncrement12;
            this.tTue.TabIndex = 40;
            this.tTue.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.tTue.Enter += this.SelectAll_Time_OnEnter;
            // 
            // fTue
            // 
            this.fTue.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.fTue.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.fTue.Location = new System.Drawing.Point(77, 92);
            this.fTue.MaskInput = "{LOC}hh:mm";
            this.fTue.Name = "fTue";
            this.fTue.ReadOnly = true;
            this.fTue.Size = new System.Drawing.Size(70, 21);
            this.fTue.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement13.Minutes = 15;
            this.fTue.SpinIncrement = dateTimeIncrement13;
            this.fTue.TabIndex = 30;
            this.fTue.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.fTue.Enter += this.SelectAll_Time_OnEnter;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(13, 96);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(42, 13);
            this.label7.TabIndex = 102;
            this.label7.Text = "Tirsdag";
            // 
            // tMon
            // 
            this.tMon.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.tMon.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.tMon.Location = new System.Drawing.Point(153, 69);
            this.tMon.MaskInput = "{LOC}hh:mm";
            this.tMon.Name = "tMon";
            this.tMon.ReadOnly = true;
            this.tMon.Size = new System.Drawing.Size(70, 21);
            this.tMon.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement14.Minutes = 15;
            this.tMon.SpinIncrement = dateTimeIncrement14;
            this.tMon.TabIndex = 20;
            this.tMon.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.tMon.Enter += this.SelectAll_Time_OnEnter;
            // 
            // fMon
            // 
            this.fMon.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.fMon.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.fMon.Location = new System.Drawing.Point(77, 69);
            this.fMon.MaskInput = "{LOC}hh:mm";
            this.fMon.Name = "fMon";
            this.fMon.ReadOnly = true;
            this.fMon.Size = new System.Drawing.Size(70, 21);
            this.fMon.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement15.Minutes = 15;
            this.fMon.SpinIncrement = dateTimeIncrement15;
            this.fMon.TabIndex = 10;
            this.fMon.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.fMon.Enter += this.SelectAll_Time_OnEnter;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(13, 73);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(46, 13);
            this.label6.TabIndex = 101;
            this.label6.Text = "Mandag";
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.gb_departments_menu);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(1027, 690);
            // 
            // gb_departments_menu
            // 
            appearance19.BackColor = System.Drawing.Color.White;
            this.gb_departments_menu.Appearance = appearance19;
            this.gb_departments_menu.ContentPadding.Bottom = 3;
            this.gb_departments_menu.ContentPadding.Left = 3;
            this.gb_departments_menu.ContentPadding.Right = 3;
            this.gb_departments_menu.ContentPadding.Top = 3;
            this.gb_departments_menu.Controls.Add(this.lv_departments);
            this.gb_departments_menu.Controls.Add(this.ultraPanel2);
            this.gb_departments_menu.Enabled = false;
            this.gb_departments_menu.Location = new System.Drawing.Point(5, 3);
            this.gb_departments_menu.Name = "gb_departments_menu";
            this.gb_departments_menu.Size = new System.Drawing.Size(417, 378);
            this.gb_departments_menu.TabIndex = 646;
            this.gb_departments_menu.Text = "Afdelinger";
            // 
            // lv_departments
            // 
            this.lv_departments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_departments.Location = new System.Drawing.Point(6, 107);
            this.lv_departments.MainColumn.DataType = typeof(short);
            this.lv_departments.MainColumn.Text = "id";
            this.lv_departments.MainColumn.Width = 100;
            this.lv_departments.Name = "lv_departments";
            this.lv_departments.Size = new System.Drawing.Size(405, 265);
            legacyUltraListViewSubItemColumn1.DataType = typeof(string);
            legacyUltraListViewSubItemColumn1.Key = "SubItemColumn 0";
            legacyUltraListViewSubItemColumn1.Text = "Navn";
            legacyUltraListViewSubItemColumn1.Width = 220;
            this.lv_departments.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            legacyUltraListViewSubItemColumn1});
            this.lv_departments.TabIndex = 647;
            this.lv_departments.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lv_departments.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.lv_departments.ViewSettingsDetails.ImageSize = new System.Drawing.Size(0, 0);
            this.lv_departments.ItemCheckStateChanged += this.lv_departments_ItemCheckStateChanged;
            // 
            // ultraPanel2
            // 
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.cbx_all_departments);
            this.ultraPanel2.ClientArea.Controls.Add(this.cb_departments_all);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(6, 19);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(405, 88);
            this.ultraPanel2.TabIndex = 645;
            // 
            // cbx_all_departments
            // 
            this.cbx_all_departments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbx_all_departments.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbx_all_departments.Location = new System.Drawing.Point(3, 12);
            this.cbx_all_departments.Name = "cbx_all_departments";
            this.cbx_all_departments.Size = new System.Drawing.Size(135, 15);
            this.cbx_all_departments.TabIndex = 645;
            this.cbx_all_departments.Text = "Se alle arbejdsordre.";
            this.cbx_all_departments.CheckedChanged += this.cbs_all_departments_CheckedChanged;
            // 
            // cb_departments_all
            // 
            this.cb_departments_all.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cb_departments_all.Location = new System.Drawing.Point(3, 64);
            this.cb_departments_all.Name = "cb_departments_all";
            this.cb_departments_all.Size = new System.Drawing.Size(57, 15);
            this.cb_departments_all.TabIndex = 644;
            this.cb_departments_all.Text = "Alle";
            this.cb_departments_all.CheckedChanged += this.cb_departments_all_CheckedChanged;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraLabel1.Location = new System.Drawing.Point(3, 44);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(399, 15);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Yderlige afdelinger medarbejderen se arbejdsordre fra";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.gbPosMedarbejder);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(1027, 690);
            // 
            // gbPosMedarbejder
            // 
            this.gbPosMedarbejder.Controls.Add(this.tbPosUserName);
            this.gbPosMedarbejder.Controls.Add(this.tbPosUserId);
            this.gbPosMedarbejder.Controls.Add(this.label20);
            this.gbPosMedarbejder.Controls.Add(this.label21);
            this.gbPosMedarbejder.Location = new System.Drawing.Point(5, 3);
            this.gbPosMedarbejder.Name = "gbPosMedarbejder";
            this.gbPosMedarbejder.Size = new System.Drawing.Size(463, 479);
            this.gbPosMedarbejder.TabIndex = 11;
            this.gbPosMedarbejder.Text = "Stamdata butiksmedarbejder";
            // 
            // tbPosUserName
            // 
            this.tbPosUserName.Location = new System.Drawing.Point(141, 51);
            this.tbPosUserName.Name = "tbPosUserName";
            this.tbPosUserName.ReadOnly = true;
            this.tbPosUserName.Size = new System.Drawing.Size(227, 21);
            this.tbPosUserName.TabIndex = 20;
            // 
            // tbPosUserId
            // 
            this.tbPosUserId.Location = new System.Drawing.Point(141, 24);
            this.tbPosUserId.Name = "tbPosUserId";
            this.tbPosUserId.ReadOnly = true;
            this.tbPosUserId.Size = new System.Drawing.Size(100, 21);
            this.tbPosUserId.TabIndex = 10;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(6, 55);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(129, 13);
            this.label20.TabIndex = 16;
            this.label20.Text = "Navn ( udskrives på bon )";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 28);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(109, 13);
            this.label21.TabIndex = 0;
            this.label21.Text = "Butiks medarbejder Id";
            // 
            // _Brugere_Toolbars_Dock_Area_Top
            // 
            this._Brugere_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Brugere_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._Brugere_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
            this._Brugere_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Brugere_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._Brugere_Toolbars_Dock_Area_Top.Name = "_Brugere_Toolbars_Dock_Area_Top";
            this._Brugere_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1047, 55);
            this._Brugere_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MaxWidth = 1;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MinWidth = 1;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ToolClick += this.ultraToolbarsManager1_ToolClick;
            // 
            // _Brugere_Toolbars_Dock_Area_Bottom
            // 
            this._Brugere_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Brugere_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._Brugere_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
            this._Brugere_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Brugere_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._Brugere_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 803);
            this._Brugere_Toolbars_Dock_Area_Bottom.Name = "_Brugere_Toolbars_Dock_Area_Bottom";
            this._Brugere_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1047, 8);
            this._Brugere_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Brugere_Toolbars_Dock_Area_Left
            // 
            this._Brugere_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Brugere_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._Brugere_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
            this._Brugere_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Brugere_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._Brugere_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._Brugere_Toolbars_Dock_Area_Left.Name = "_Brugere_Toolbars_Dock_Area_Left";
            this._Brugere_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 748);
            this._Brugere_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Brugere_Toolbars_Dock_Area_Right
            // 
            this._Brugere_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Brugere_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._Brugere_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
            this._Brugere_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Brugere_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._Brugere_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1039, 55);
            this._Brugere_Toolbars_Dock_Area_Right.Name = "_Brugere_Toolbars_Dock_Area_Right";
            this._Brugere_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 748);
            this._Brugere_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.TabControl.Controls.Add(this.ultraTabPageControl1);
            this.TabControl.Controls.Add(this.ultraTabPageControl2);
            this.TabControl.Controls.Add(this.ultraTabPageControl3);
            this.TabControl.Controls.Add(this.ultraTabPageControl4);
            this.TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControl.Location = new System.Drawing.Point(8, 55);
            this.TabControl.Name = "TabControl";
            this.TabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.TabControl.Size = new System.Drawing.Size(1031, 716);
            this.TabControl.TabIndex = 16;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "List";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Generelt";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            ultraTab4.Text = "Indstillinger";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Dallelix";
            this.TabControl.Tabs.AddRange(new UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab4,
            ultraTab3});
            this.TabControl.SelectedTabChanged += this.TabControl_SelectedTabChanged;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1027, 690);
            // 
            // val_employee
            // 
            this.val_employee.Validating += this.val_employee_Validating;
            // 
            // local_menu_splitter
            // 
            this.local_menu_splitter.BackColor = System.Drawing.SystemColors.Control;
            this.local_menu_splitter.ButtonExtent = 100;
            this.local_menu_splitter.Dock = System.Windows.Forms.DockStyle.Right;
            this.local_menu_splitter.Location = new System.Drawing.Point(1029, 55);
            this.local_menu_splitter.Name = "local_menu_splitter";
            this.local_menu_splitter.RestoreExtent = 200;
            this.local_menu_splitter.Size = new System.Drawing.Size(10, 716);
            this.local_menu_splitter.TabIndex = 30;
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.local_menu);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ultraPanel1.Location = new System.Drawing.Point(1039, 55);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(0, 716);
            this.ultraPanel1.TabIndex = 29;
            // 
            // local_menu
            // 
            this.local_menu.Dock = System.Windows.Forms.DockStyle.Fill;
            explorerBarItem1.Key = "work_hours_tmp";
            explorerBarItem1.Text = "Arbejdstider (Skabeloner)";
            explorerBarItem2.Key = "employee_groups";
            explorerBarItem2.Text = "Medarbejdergrupper";
            explorerBarItem2.Visible = false;
            explorerBarGroup1.Items.AddRange(new UltraExplorerBarItem[] {
            explorerBarItem1,
            explorerBarItem2});
            explorerBarGroup1.Text = "Opret / rediger";
            this.local_menu.Groups.AddRange(new UltraExplorerBarGroup[] {
            explorerBarGroup1});
            this.local_menu.Location = new System.Drawing.Point(0, 0);
            this.local_menu.Name = "local_menu";
            this.local_menu.Size = new System.Drawing.Size(0, 716);
            this.local_menu.StyleLibraryName = "LandaroStyle";
            this.local_menu.StyleSetName = "ExplorerBar_sub";
            this.local_menu.TabIndex = 0;
            this.local_menu.UseOsThemes = DefaultableBoolean.True;
            this.local_menu.ViewStyle = UltraExplorerBarViewStyle.Office2007;
            this.local_menu.ItemClick += this.local_menu_ItemClick;
            // 
            // gridNavigator1
            // 
            this.gridNavigator1._TitleColumnName = "Name";
            this.gridNavigator1._Ultragrid = this.gridMedarbejder;
            this.gridNavigator1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridNavigator1.Location = new System.Drawing.Point(8, 771);
            this.gridNavigator1.Name = "gridNavigator1";
            this.gridNavigator1.Size = new System.Drawing.Size(1031, 32);
            this.gridNavigator1.TabIndex = 15;
            // 
            // Medarbejdere
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1047, 811);
            this.Controls.Add(this.local_menu_splitter);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.TabControl);
            this.Controls.Add(this.gridNavigator1);
            this.Controls.Add(this._Brugere_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._Brugere_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._Brugere_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._Brugere_Toolbars_Dock_Area_Top);
            this.Name = "Medarbejdere";
            this.Text = "Medarbejdere";
            this.Load += this.Medarbejdere_Load;
            this.KeyDown += this.Medarbejdere_KeyDown;
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridMedarbejder)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Gb_Rates)).EndInit();
            this.Gb_Rates.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridmedpris)).EndInit();
            this.Pnl_Generelt_Priser.ClientArea.ResumeLayout(false);
            this.Pnl_Generelt_Priser.ClientArea.PerformLayout();
            this.Pnl_Generelt_Priser.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraCombo1)).EndInit();
            this.Pnl_Top.ClientArea.ResumeLayout(false);
            this.Pnl_Top.ClientArea.PerformLayout();
            this.Pnl_Top.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Gb_BasicData)).EndInit();
            this.Gb_BasicData.ResumeLayout(false);
            this.Gb_BasicData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_dimension)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_lokation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDepartments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_landaro_user)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDefaultVareNr_appendix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_app_user)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eLast_name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cp_employee_color)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbColorInt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_show_on_mobilapp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eMobil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_Initials)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIsActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDefaultVareNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIsPosUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eUsername)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eLastLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Gb_Workhours)).EndInit();
            this.Gb_Workhours.ResumeLayout(false);
            this.Gb_Workhours.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_work_hours_tmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fSun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fSat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tFri)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fFri)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tThu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fThu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tWed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fWed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tTue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fTue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tMon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fMon)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_departments_menu)).EndInit();
            this.gb_departments_menu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lv_departments)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbx_all_departments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_departments_all)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbPosMedarbejder)).EndInit();
            this.gbPosMedarbejder.ResumeLayout(false);
            this.gbPosMedarbejder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbPosUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPosUserId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
            this.TabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.val_employee)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.local_menu)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
