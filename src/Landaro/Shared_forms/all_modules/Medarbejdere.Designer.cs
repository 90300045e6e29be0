namespace Landaro.Shared_forms.all_modules
{
    partial class Medarbejdere
    {
        
        /// <summary>
        /// Initialize form
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("SubItemColumn 0");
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
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement1 = new Infragistics.Shared.DateTimeIncrement();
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
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GridEmployees = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel4 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.RdoGridFilterActiveOnly = new Infragistics.Win.UltraWinEditors.UltraRadioButton();
            this.RdoGridFilterAll = new Infragistics.Win.UltraWinEditors.UltraRadioButton();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.PnlMainScroll = new Infragistics.Win.Misc.UltraPanel();
            this.Gb_BasicData = new Infragistics.Win.Misc.UltraGroupBox();
            this.TbxLastName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label35 = new System.Windows.Forms.Label();
            this.TbxFirstName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label34 = new System.Windows.Forms.Label();
            this.cb_type = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label33 = new System.Windows.Forms.Label();
            this.cp_employee_color = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.tbColorInt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label29 = new System.Windows.Forms.Label();
            this.eMobil = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label26 = new System.Windows.Forms.Label();
            this.eEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label25 = new System.Windows.Forms.Label();
            this.tb_Initials = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label24 = new System.Windows.Forms.Label();
            this.ePassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eUsername = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxEmployeeId = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gb_departments_menu = new Infragistics.Win.Misc.UltraGroupBox();
            this.lv_departments = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.cbx_all_departments = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cb_departments_all = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.gbPosMedarbejder = new Infragistics.Win.Misc.UltraGroupBox();
            this.LblClockingId = new System.Windows.Forms.Label();
            this.CbClockingId = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.CbxShowOnWorkorder = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbxShowOnCalendar = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label5 = new System.Windows.Forms.Label();
            this.tbPosUserName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbPosUserId = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cb_dimension = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label20 = new System.Windows.Forms.Label();
            this.lbl_dimension = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.cb_lokation = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label19 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.cbIsPosUser = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbDepartments = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label22 = new System.Windows.Forms.Label();
            this.lblDepartments = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.cb_landaro_user = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbDefaultVareNr = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label32 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.cbIsActive = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbDefaultVareNr_appendix = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cb_show_on_mobilapp = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label30 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.lbl_app_user = new System.Windows.Forms.Label();
            this.CbAppId = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.GridTimeEntryTypes = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.CbProductsOnLines = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.CbTimeEntryTypes = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.BtnAddTimeEntryType = new Infragistics.Win.Misc.UltraButton();
            this.label28 = new System.Windows.Forms.Label();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.Gb_Workhours = new Infragistics.Win.Misc.UltraGroupBox();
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
            this.Gb_Rates = new Infragistics.Win.Misc.UltraGroupBox();
            this.gridmedpris = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.Pnl_Generelt_Priser = new Infragistics.Win.Misc.UltraPanel();
            this.label15 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.ultraCombo1 = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this._Brugere_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._Brugere_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Brugere_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Brugere_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.val_employee = new Infragistics.Win.Misc.UltraValidator(this.components);
            this.local_menu_splitter = new Infragistics.Win.Misc.UltraSplitter();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.local_menu = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.TabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridEmployees)).BeginInit();
            this.ultraPanel4.ClientArea.SuspendLayout();
            this.ultraPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RdoGridFilterActiveOnly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdoGridFilterAll)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            this.PnlMainScroll.ClientArea.SuspendLayout();
            this.PnlMainScroll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Gb_BasicData)).BeginInit();
            this.Gb_BasicData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxLastName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxFirstName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_type)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cp_employee_color)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbColorInt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eMobil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_Initials)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eUsername)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxEmployeeId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_departments_menu)).BeginInit();
            this.gb_departments_menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lv_departments)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbx_all_departments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_departments_all)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbPosMedarbejder)).BeginInit();
            this.gbPosMedarbejder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbClockingId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxShowOnWorkorder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxShowOnCalendar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPosUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPosUserId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_dimension)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_lokation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIsPosUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDepartments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_landaro_user)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDefaultVareNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIsActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDefaultVareNr_appendix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_show_on_mobilapp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbAppId)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridTimeEntryTypes)).BeginInit();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbProductsOnLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbTimeEntryTypes)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.Gb_Rates)).BeginInit();
            this.Gb_Rates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridmedpris)).BeginInit();
            this.Pnl_Generelt_Priser.ClientArea.SuspendLayout();
            this.Pnl_Generelt_Priser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCombo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.val_employee)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.local_menu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.GridEmployees);
            this.ultraTabPageControl1.Controls.Add(this.ultraPanel4);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1243, 722);
            // 
            // GridEmployees
            // 
            this.GridEmployees.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridEmployees.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridEmployees.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridEmployees.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridEmployees.DisplayLayout.GroupByBox.Hidden = true;
            this.GridEmployees.DisplayLayout.MaxColScrollRegions = 1;
            this.GridEmployees.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridEmployees.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.GridEmployees.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.GridEmployees.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridEmployees.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridEmployees.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridEmployees.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.GridEmployees.DisplayLayout.Override.CellPadding = 0;
            this.GridEmployees.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Hidden;
            this.GridEmployees.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.GridEmployees.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridEmployees.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.GridEmployees.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridEmployees.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridEmployees.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.GridEmployees.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.GridEmployees.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.GridEmployees.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridEmployees.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridEmployees.DisplayLayout.UseFixedHeaders = true;
            this.GridEmployees.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.GridEmployees.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridEmployees.Location = new System.Drawing.Point(0, 24);
            this.GridEmployees.Name = "GridEmployees";
            this.GridEmployees.Size = new System.Drawing.Size(1243, 698);
            this.GridEmployees.TabIndex = 6;
            this.GridEmployees.Text = "ultraGrid1";
            this.GridEmployees.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridEmployees_InitializeLayout);
            this.GridEmployees.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridEmployees_InitializeRow);
            this.GridEmployees.AfterRowActivate += new System.EventHandler(this.GridEmployees_AfterRowActivate);
            this.GridEmployees.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.GridEmployees_DoubleClickRow);
            this.GridEmployees.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.GridEmployees_BeforeColumnChooserDisplayed);
            // 
            // ultraPanel4
            // 
            // 
            // ultraPanel4.ClientArea
            // 
            this.ultraPanel4.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel4.ClientArea.Controls.Add(this.RdoGridFilterActiveOnly);
            this.ultraPanel4.ClientArea.Controls.Add(this.RdoGridFilterAll);
            this.ultraPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel4.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel4.Name = "ultraPanel4";
            this.ultraPanel4.Size = new System.Drawing.Size(1243, 24);
            this.ultraPanel4.TabIndex = 7;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(13, 6);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(23, 14);
            this.ultraLabel2.TabIndex = 5;
            this.ultraLabel2.Text = "Vis:";
            // 
            // RdoGridFilterActiveOnly
            // 
            this.RdoGridFilterActiveOnly.AutoSize = true;
            this.RdoGridFilterActiveOnly.Checked = true;
            this.RdoGridFilterActiveOnly.Location = new System.Drawing.Point(100, 4);
            this.RdoGridFilterActiveOnly.Name = "RdoGridFilterActiveOnly";
            this.RdoGridFilterActiveOnly.Size = new System.Drawing.Size(52, 17);
            this.RdoGridFilterActiveOnly.TabIndex = 4;
            this.RdoGridFilterActiveOnly.Text = "Aktive";
            this.RdoGridFilterActiveOnly.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RdoGridFilterActiveOnly_MouseDown);
            // 
            // RdoGridFilterAll
            // 
            this.RdoGridFilterAll.AutoSize = true;
            this.RdoGridFilterAll.Location = new System.Drawing.Point(44, 4);
            this.RdoGridFilterAll.Name = "RdoGridFilterAll";
            this.RdoGridFilterAll.Size = new System.Drawing.Size(40, 17);
            this.RdoGridFilterAll.TabIndex = 3;
            this.RdoGridFilterAll.TabStop = false;
            this.RdoGridFilterAll.Text = "Alle";
            this.RdoGridFilterAll.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RdoGridFilterAll_MouseDown);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.PnlMainScroll);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1243, 722);
            // 
            // PnlMainScroll
            // 
            this.PnlMainScroll.AutoScroll = true;
            // 
            // PnlMainScroll.ClientArea
            // 
            this.PnlMainScroll.ClientArea.Controls.Add(this.Gb_BasicData);
            this.PnlMainScroll.ClientArea.Controls.Add(this.gb_departments_menu);
            this.PnlMainScroll.ClientArea.Controls.Add(this.gbPosMedarbejder);
            this.PnlMainScroll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlMainScroll.Location = new System.Drawing.Point(0, 0);
            this.PnlMainScroll.Name = "PnlMainScroll";
            this.PnlMainScroll.Size = new System.Drawing.Size(1243, 722);
            this.PnlMainScroll.TabIndex = 647;
            // 
            // Gb_BasicData
            // 
            // 
            // Gb_BasicData.ClientArea
            // 
            this.Gb_BasicData.Controls.Add(this.TbxLastName);
            this.Gb_BasicData.Controls.Add(this.label35);
            this.Gb_BasicData.Controls.Add(this.TbxFirstName);
            this.Gb_BasicData.Controls.Add(this.label34);
            this.Gb_BasicData.Controls.Add(this.cb_type);
            this.Gb_BasicData.Controls.Add(this.label33);
            this.Gb_BasicData.Controls.Add(this.cp_employee_color);
            this.Gb_BasicData.Controls.Add(this.tbColorInt);
            this.Gb_BasicData.Controls.Add(this.label29);
            this.Gb_BasicData.Controls.Add(this.eMobil);
            this.Gb_BasicData.Controls.Add(this.label26);
            this.Gb_BasicData.Controls.Add(this.eEmail);
            this.Gb_BasicData.Controls.Add(this.label25);
            this.Gb_BasicData.Controls.Add(this.tb_Initials);
            this.Gb_BasicData.Controls.Add(this.label24);
            this.Gb_BasicData.Controls.Add(this.ePassword);
            this.Gb_BasicData.Controls.Add(this.eUsername);
            this.Gb_BasicData.Controls.Add(this.eNavn);
            this.Gb_BasicData.Controls.Add(this.TbxEmployeeId);
            this.Gb_BasicData.Controls.Add(this.label4);
            this.Gb_BasicData.Controls.Add(this.label3);
            this.Gb_BasicData.Controls.Add(this.label2);
            this.Gb_BasicData.Controls.Add(this.label1);
            this.Gb_BasicData.Location = new System.Drawing.Point(6, 3);
            this.Gb_BasicData.Name = "Gb_BasicData";
            this.Gb_BasicData.Size = new System.Drawing.Size(417, 293);
            this.Gb_BasicData.TabIndex = 10;
            this.Gb_BasicData.Text = "Stamdata";
            // 
            // TbxLastName
            // 
            this.TbxLastName.Location = new System.Drawing.Point(141, 104);
            this.TbxLastName.Name = "TbxLastName";
            this.TbxLastName.ReadOnly = true;
            this.TbxLastName.Size = new System.Drawing.Size(247, 21);
            this.TbxLastName.TabIndex = 30;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(6, 108);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(53, 13);
            this.label35.TabIndex = 5025;
            this.label35.Text = "Efternavn";
            // 
            // TbxFirstName
            // 
            this.TbxFirstName.Location = new System.Drawing.Point(141, 77);
            this.TbxFirstName.Name = "TbxFirstName";
            this.TbxFirstName.ReadOnly = true;
            this.TbxFirstName.Size = new System.Drawing.Size(247, 21);
            this.TbxFirstName.TabIndex = 25;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(6, 81);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(46, 13);
            this.label34.TabIndex = 5023;
            this.label34.Text = "Fornavn";
            // 
            // cb_type
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColorDisabled = System.Drawing.Color.White;
            appearance1.ForeColor = System.Drawing.Color.Black;
            appearance1.ForeColorDisabled = System.Drawing.Color.Black;
            this.cb_type.Appearance = appearance1;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_type.DisplayLayout.Appearance = appearance2;
            this.cb_type.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_type.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_type.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_type.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.cb_type.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_type.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.cb_type.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_type.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_type.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = System.Drawing.SystemColors.Highlight;
            appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_type.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this.cb_type.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_type.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            this.cb_type.DisplayLayout.Override.CardAreaAppearance = appearance8;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_type.DisplayLayout.Override.CellAppearance = appearance9;
            this.cb_type.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_type.DisplayLayout.Override.CellPadding = 0;
            appearance20.BackColor = System.Drawing.SystemColors.Control;
            appearance20.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance20.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance20.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_type.DisplayLayout.Override.GroupByRowAppearance = appearance20;
            appearance21.TextHAlignAsString = "Left";
            this.cb_type.DisplayLayout.Override.HeaderAppearance = appearance21;
            this.cb_type.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_type.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            appearance22.BorderColor = System.Drawing.Color.Silver;
            this.cb_type.DisplayLayout.Override.RowAppearance = appearance22;
            this.cb_type.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance23.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_type.DisplayLayout.Override.TemplateAddRowAppearance = appearance23;
            this.cb_type.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_type.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_type.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_type.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cb_type.Location = new System.Drawing.Point(141, 264);
            this.cb_type.Name = "cb_type";
            this.cb_type.ReadOnly = true;
            this.cb_type.Size = new System.Drawing.Size(137, 22);
            this.cb_type.TabIndex = 95;
            this.cb_type.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_type_InitializeLayout);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(6, 268);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(31, 13);
            this.label33.TabIndex = 5022;
            this.label33.Text = "Type";
            // 
            // cp_employee_color
            // 
            this.cp_employee_color.Location = new System.Drawing.Point(141, 237);
            this.cp_employee_color.Name = "cp_employee_color";
            this.cp_employee_color.ReadOnly = true;
            this.cp_employee_color.Size = new System.Drawing.Size(247, 21);
            this.cp_employee_color.TabIndex = 90;
            this.cp_employee_color.Text = "Control";
            // 
            // tbColorInt
            // 
            appearance10.BackColor = System.Drawing.Color.White;
            appearance10.BackColor2 = System.Drawing.Color.White;
            appearance10.ForeColor = System.Drawing.Color.White;
            appearance10.ForeColorDisabled = System.Drawing.Color.White;
            appearance10.TextHAlignAsString = "Left";
            this.tbColorInt.Appearance = appearance10;
            this.tbColorInt.BackColor = System.Drawing.Color.White;
            this.tbColorInt.Enabled = false;
            this.tbColorInt.Location = new System.Drawing.Point(225, 237);
            this.tbColorInt.Name = "tbColorInt";
            this.tbColorInt.ReadOnly = true;
            this.tbColorInt.Size = new System.Drawing.Size(10, 21);
            this.tbColorInt.TabIndex = 630;
            this.tbColorInt.TabStop = false;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(6, 241);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(34, 13);
            this.label29.TabIndex = 629;
            this.label29.Text = "Farve";
            // 
            // eMobil
            // 
            this.eMobil.Location = new System.Drawing.Point(141, 158);
            this.eMobil.Name = "eMobil";
            this.eMobil.ReadOnly = true;
            this.eMobil.Size = new System.Drawing.Size(247, 21);
            this.eMobil.TabIndex = 50;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(6, 162);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(32, 13);
            this.label26.TabIndex = 194;
            this.label26.Text = "Mobil";
            // 
            // eEmail
            // 
            this.eEmail.Location = new System.Drawing.Point(141, 131);
            this.eEmail.Name = "eEmail";
            this.eEmail.ReadOnly = true;
            this.eEmail.Size = new System.Drawing.Size(247, 21);
            this.eEmail.TabIndex = 40;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(6, 135);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(32, 13);
            this.label25.TabIndex = 192;
            this.label25.Text = "Email";
            // 
            // tb_Initials
            // 
            this.tb_Initials.Location = new System.Drawing.Point(320, 23);
            this.tb_Initials.MaxLength = 3;
            this.tb_Initials.Name = "tb_Initials";
            this.tb_Initials.ReadOnly = true;
            this.tb_Initials.Size = new System.Drawing.Size(68, 21);
            this.tb_Initials.TabIndex = 15;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(252, 27);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(40, 13);
            this.label24.TabIndex = 191;
            this.label24.Text = "Initialer";
            // 
            // ePassword
            // 
            this.ePassword.Location = new System.Drawing.Point(141, 210);
            this.ePassword.Name = "ePassword";
            this.ePassword.PasswordChar = '*';
            this.ePassword.ReadOnly = true;
            this.ePassword.Size = new System.Drawing.Size(247, 21);
            this.ePassword.TabIndex = 80;
            // 
            // eUsername
            // 
            this.eUsername.Location = new System.Drawing.Point(141, 185);
            this.eUsername.Name = "eUsername";
            this.eUsername.ReadOnly = true;
            this.eUsername.Size = new System.Drawing.Size(105, 21);
            this.eUsername.TabIndex = 60;
            // 
            // eNavn
            // 
            this.eNavn.Location = new System.Drawing.Point(141, 50);
            this.eNavn.Name = "eNavn";
            this.eNavn.ReadOnly = true;
            this.eNavn.Size = new System.Drawing.Size(247, 21);
            this.eNavn.TabIndex = 20;
            // 
            // TbxEmployeeId
            // 
            this.TbxEmployeeId.Location = new System.Drawing.Point(141, 23);
            this.TbxEmployeeId.Name = "TbxEmployeeId";
            this.TbxEmployeeId.ReadOnly = true;
            this.TbxEmployeeId.Size = new System.Drawing.Size(105, 21);
            this.TbxEmployeeId.TabIndex = 10;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 214);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 13);
            this.label4.TabIndex = 31;
            this.label4.Text = "Adgangskode";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 189);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "Brugernavn";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Kaldenavn";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Medarbejder Id";
            // 
            // gb_departments_menu
            // 
            this.gb_departments_menu.ContentPadding.Bottom = 3;
            this.gb_departments_menu.ContentPadding.Left = 3;
            this.gb_departments_menu.ContentPadding.Right = 3;
            this.gb_departments_menu.ContentPadding.Top = 3;
            // 
            // gb_departments_menu.ClientArea
            // 
            this.gb_departments_menu.Controls.Add(this.lv_departments);
            this.gb_departments_menu.Controls.Add(this.ultraPanel2);
            this.gb_departments_menu.Enabled = false;
            this.gb_departments_menu.Location = new System.Drawing.Point(429, 3);
            this.gb_departments_menu.Name = "gb_departments_menu";
            this.gb_departments_menu.Size = new System.Drawing.Size(417, 618);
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
            this.lv_departments.Size = new System.Drawing.Size(405, 505);
            ultraListViewSubItemColumn1.DataType = typeof(string);
            ultraListViewSubItemColumn1.Key = "SubItemColumn 0";
            ultraListViewSubItemColumn1.Text = "Navn";
            ultraListViewSubItemColumn1.Width = 220;
            this.lv_departments.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn1});
            this.lv_departments.TabIndex = 30;
            this.lv_departments.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lv_departments.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.lv_departments.ViewSettingsDetails.ImageSize = new System.Drawing.Size(0, 0);
            this.lv_departments.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.lv_departments_ItemCheckStateChanged);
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
            this.cbx_all_departments.TabIndex = 10;
            this.cbx_all_departments.Text = "Se alle arbejdsordre.";
            this.cbx_all_departments.CheckedChanged += new System.EventHandler(this.cbs_all_departments_CheckedChanged);
            // 
            // cb_departments_all
            // 
            this.cb_departments_all.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cb_departments_all.Location = new System.Drawing.Point(3, 64);
            this.cb_departments_all.Name = "cb_departments_all";
            this.cb_departments_all.Size = new System.Drawing.Size(57, 15);
            this.cb_departments_all.TabIndex = 20;
            this.cb_departments_all.Text = "Alle";
            this.cb_departments_all.CheckedChanged += new System.EventHandler(this.cb_departments_all_CheckedChanged);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraLabel1.Location = new System.Drawing.Point(3, 44);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(399, 15);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Yderlige afdelinger medarbejderen må se arbejdsordre fra";
            // 
            // gbPosMedarbejder
            // 
            // 
            // gbPosMedarbejder.ClientArea
            // 
            this.gbPosMedarbejder.Controls.Add(this.LblClockingId);
            this.gbPosMedarbejder.Controls.Add(this.CbClockingId);
            this.gbPosMedarbejder.Controls.Add(this.CbxShowOnWorkorder);
            this.gbPosMedarbejder.Controls.Add(this.CbxShowOnCalendar);
            this.gbPosMedarbejder.Controls.Add(this.label5);
            this.gbPosMedarbejder.Controls.Add(this.tbPosUserName);
            this.gbPosMedarbejder.Controls.Add(this.tbPosUserId);
            this.gbPosMedarbejder.Controls.Add(this.cb_dimension);
            this.gbPosMedarbejder.Controls.Add(this.label20);
            this.gbPosMedarbejder.Controls.Add(this.lbl_dimension);
            this.gbPosMedarbejder.Controls.Add(this.label21);
            this.gbPosMedarbejder.Controls.Add(this.cb_lokation);
            this.gbPosMedarbejder.Controls.Add(this.label19);
            this.gbPosMedarbejder.Controls.Add(this.label23);
            this.gbPosMedarbejder.Controls.Add(this.cbIsPosUser);
            this.gbPosMedarbejder.Controls.Add(this.cbDepartments);
            this.gbPosMedarbejder.Controls.Add(this.label22);
            this.gbPosMedarbejder.Controls.Add(this.lblDepartments);
            this.gbPosMedarbejder.Controls.Add(this.label17);
            this.gbPosMedarbejder.Controls.Add(this.cb_landaro_user);
            this.gbPosMedarbejder.Controls.Add(this.cbDefaultVareNr);
            this.gbPosMedarbejder.Controls.Add(this.label32);
            this.gbPosMedarbejder.Controls.Add(this.label18);
            this.gbPosMedarbejder.Controls.Add(this.label31);
            this.gbPosMedarbejder.Controls.Add(this.cbIsActive);
            this.gbPosMedarbejder.Controls.Add(this.cbDefaultVareNr_appendix);
            this.gbPosMedarbejder.Controls.Add(this.cb_show_on_mobilapp);
            this.gbPosMedarbejder.Controls.Add(this.label30);
            this.gbPosMedarbejder.Controls.Add(this.label27);
            this.gbPosMedarbejder.Controls.Add(this.lbl_app_user);
            this.gbPosMedarbejder.Controls.Add(this.CbAppId);
            this.gbPosMedarbejder.Location = new System.Drawing.Point(6, 302);
            this.gbPosMedarbejder.Name = "gbPosMedarbejder";
            this.gbPosMedarbejder.Size = new System.Drawing.Size(417, 345);
            this.gbPosMedarbejder.TabIndex = 11;
            this.gbPosMedarbejder.Text = "Indstillinger";
            // 
            // LblClockingId
            // 
            this.LblClockingId.AutoSize = true;
            this.LblClockingId.Location = new System.Drawing.Point(6, 238);
            this.LblClockingId.Name = "LblClockingId";
            this.LblClockingId.Size = new System.Drawing.Size(54, 13);
            this.LblClockingId.TabIndex = 5023;
            this.LblClockingId.Text = "Kom && Gå";
            this.LblClockingId.Visible = false;
            // 
            // CbClockingId
            // 
            this.CbClockingId.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.CbClockingId.Enabled = false;
            this.CbClockingId.Location = new System.Drawing.Point(141, 234);
            this.CbClockingId.Name = "CbClockingId";
            this.CbClockingId.Size = new System.Drawing.Size(115, 21);
            this.CbClockingId.TabIndex = 5022;
            this.CbClockingId.Visible = false;
            // 
            // CbxShowOnWorkorder
            // 
            this.CbxShowOnWorkorder.AutoSize = true;
            this.CbxShowOnWorkorder.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxShowOnWorkorder.Enabled = false;
            this.CbxShowOnWorkorder.Location = new System.Drawing.Point(141, 317);
            this.CbxShowOnWorkorder.Name = "CbxShowOnWorkorder";
            this.CbxShowOnWorkorder.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CbxShowOnWorkorder.Size = new System.Drawing.Size(86, 17);
            this.CbxShowOnWorkorder.TabIndex = 220;
            this.CbxShowOnWorkorder.Text = "Arbejdsordre";
            // 
            // CbxShowOnCalendar
            // 
            this.CbxShowOnCalendar.AutoSize = true;
            this.CbxShowOnCalendar.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxShowOnCalendar.Enabled = false;
            this.CbxShowOnCalendar.Location = new System.Drawing.Point(255, 317);
            this.CbxShowOnCalendar.Name = "CbxShowOnCalendar";
            this.CbxShowOnCalendar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CbxShowOnCalendar.Size = new System.Drawing.Size(67, 17);
            this.CbxShowOnCalendar.TabIndex = 230;
            this.CbxShowOnCalendar.Text = "Kalender";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 319);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 13);
            this.label5.TabIndex = 5021;
            this.label5.Text = "Vises på";
            // 
            // tbPosUserName
            // 
            this.tbPosUserName.Location = new System.Drawing.Point(141, 288);
            this.tbPosUserName.Name = "tbPosUserName";
            this.tbPosUserName.ReadOnly = true;
            this.tbPosUserName.Size = new System.Drawing.Size(247, 21);
            this.tbPosUserName.TabIndex = 210;
            // 
            // tbPosUserId
            // 
            this.tbPosUserId.Location = new System.Drawing.Point(141, 261);
            this.tbPosUserId.Name = "tbPosUserId";
            this.tbPosUserId.ReadOnly = true;
            this.tbPosUserId.Size = new System.Drawing.Size(115, 21);
            this.tbPosUserId.TabIndex = 200;
            // 
            // cb_dimension
            // 
            appearance11.BackColor = System.Drawing.Color.White;
            appearance11.BackColorDisabled = System.Drawing.Color.White;
            appearance11.ForeColor = System.Drawing.Color.Black;
            appearance11.ForeColorDisabled = System.Drawing.Color.Black;
            this.cb_dimension.Appearance = appearance11;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_dimension.DisplayLayout.Appearance = appearance12;
            this.cb_dimension.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_dimension.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance13.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance13.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance13.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_dimension.DisplayLayout.GroupByBox.Appearance = appearance13;
            appearance14.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_dimension.DisplayLayout.GroupByBox.BandLabelAppearance = appearance14;
            this.cb_dimension.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance15.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance15.BackColor2 = System.Drawing.SystemColors.Control;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_dimension.DisplayLayout.GroupByBox.PromptAppearance = appearance15;
            this.cb_dimension.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_dimension.DisplayLayout.MaxRowScrollRegions = 1;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            appearance16.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_dimension.DisplayLayout.Override.ActiveCellAppearance = appearance16;
            appearance17.BackColor = System.Drawing.SystemColors.Highlight;
            appearance17.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_dimension.DisplayLayout.Override.ActiveRowAppearance = appearance17;
            this.cb_dimension.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_dimension.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            this.cb_dimension.DisplayLayout.Override.CardAreaAppearance = appearance18;
            appearance19.BorderColor = System.Drawing.Color.Silver;
            appearance19.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_dimension.DisplayLayout.Override.CellAppearance = appearance19;
            this.cb_dimension.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_dimension.DisplayLayout.Override.CellPadding = 0;
            appearance24.BackColor = System.Drawing.SystemColors.Control;
            appearance24.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance24.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance24.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_dimension.DisplayLayout.Override.GroupByRowAppearance = appearance24;
            appearance25.TextHAlignAsString = "Left";
            this.cb_dimension.DisplayLayout.Override.HeaderAppearance = appearance25;
            this.cb_dimension.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_dimension.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.BorderColor = System.Drawing.Color.Silver;
            this.cb_dimension.DisplayLayout.Override.RowAppearance = appearance26;
            this.cb_dimension.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance27.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_dimension.DisplayLayout.Override.TemplateAddRowAppearance = appearance27;
            this.cb_dimension.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_dimension.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_dimension.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_dimension.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cb_dimension.Location = new System.Drawing.Point(141, 155);
            this.cb_dimension.Name = "cb_dimension";
            this.cb_dimension.ReadOnly = true;
            this.cb_dimension.Size = new System.Drawing.Size(115, 22);
            this.cb_dimension.TabIndex = 170;
            this.cb_dimension.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_dimension_InitializeLayout);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(6, 292);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(129, 13);
            this.label20.TabIndex = 16;
            this.label20.Text = "Navn ( udskrives på bon )";
            // 
            // lbl_dimension
            // 
            this.lbl_dimension.AutoSize = true;
            this.lbl_dimension.Location = new System.Drawing.Point(6, 159);
            this.lbl_dimension.Name = "lbl_dimension";
            this.lbl_dimension.Size = new System.Drawing.Size(56, 13);
            this.lbl_dimension.TabIndex = 5020;
            this.lbl_dimension.Text = "Dimension";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 265);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(109, 13);
            this.label21.TabIndex = 0;
            this.label21.Text = "Butiks medarbejder Id";
            // 
            // cb_lokation
            // 
            appearance28.BackColorDisabled = System.Drawing.Color.White;
            appearance28.ForeColorDisabled = System.Drawing.Color.Black;
            this.cb_lokation.Appearance = appearance28;
            this.cb_lokation.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cb_lokation.Enabled = false;
            this.cb_lokation.Location = new System.Drawing.Point(141, 129);
            this.cb_lokation.Name = "cb_lokation";
            this.cb_lokation.Size = new System.Drawing.Size(115, 21);
            this.cb_lokation.TabIndex = 160;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 25);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(31, 13);
            this.label19.TabIndex = 188;
            this.label19.Text = "Aktiv";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(6, 133);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(54, 13);
            this.label23.TabIndex = 639;
            this.label23.Text = "Lagersted";
            // 
            // cbIsPosUser
            // 
            appearance29.TextVAlignAsString = "Bottom";
            this.cbIsPosUser.Appearance = appearance29;
            this.cbIsPosUser.AutoSize = true;
            this.cbIsPosUser.Enabled = false;
            this.cbIsPosUser.Location = new System.Drawing.Point(159, 25);
            this.cbIsPosUser.Name = "cbIsPosUser";
            this.cbIsPosUser.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbIsPosUser.Size = new System.Drawing.Size(14, 13);
            this.cbIsPosUser.TabIndex = 110;
            // 
            // cbDepartments
            // 
            appearance30.BackColorDisabled = System.Drawing.Color.White;
            appearance30.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbDepartments.Appearance = appearance30;
            this.cbDepartments.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbDepartments.Enabled = false;
            this.cbDepartments.Location = new System.Drawing.Point(141, 102);
            this.cbDepartments.Name = "cbDepartments";
            this.cbDepartments.Size = new System.Drawing.Size(115, 21);
            this.cbDepartments.TabIndex = 150;
            this.cbDepartments.ValueChanged += new System.EventHandler(this.cbDepartments_ValueChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(93, 25);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(66, 13);
            this.label22.TabIndex = 182;
            this.label22.Text = "Butiksbruger";
            // 
            // lblDepartments
            // 
            this.lblDepartments.AutoSize = true;
            this.lblDepartments.Location = new System.Drawing.Point(6, 106);
            this.lblDepartments.Name = "lblDepartments";
            this.lblDepartments.Size = new System.Drawing.Size(45, 13);
            this.lblDepartments.TabIndex = 637;
            this.lblDepartments.Text = "Afdeling";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 52);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(44, 13);
            this.label17.TabIndex = 184;
            this.label17.Text = "Produkt";
            // 
            // cb_landaro_user
            // 
            appearance31.BackColorDisabled = System.Drawing.Color.White;
            appearance31.ForeColorDisabled = System.Drawing.Color.Black;
            this.cb_landaro_user.Appearance = appearance31;
            this.cb_landaro_user.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cb_landaro_user.Enabled = false;
            this.cb_landaro_user.Location = new System.Drawing.Point(141, 182);
            this.cb_landaro_user.Name = "cb_landaro_user";
            this.cb_landaro_user.Size = new System.Drawing.Size(115, 21);
            this.cb_landaro_user.TabIndex = 180;
            // 
            // cbDefaultVareNr
            // 
            appearance32.BackColorDisabled = System.Drawing.Color.White;
            appearance32.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbDefaultVareNr.Appearance = appearance32;
            this.cbDefaultVareNr.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbDefaultVareNr.Enabled = false;
            this.cbDefaultVareNr.Location = new System.Drawing.Point(141, 48);
            this.cbDefaultVareNr.Name = "cbDefaultVareNr";
            this.cbDefaultVareNr.Size = new System.Drawing.Size(115, 21);
            this.cbDefaultVareNr.TabIndex = 130;
            this.cbDefaultVareNr.ValueChanged += new System.EventHandler(this.cbDefaultVareNr_ValueChanged);
            this.cbDefaultVareNr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbDefaultVareNr_KeyDown);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(6, 186);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(62, 13);
            this.label32.TabIndex = 635;
            this.label32.Text = "Landaro bruger";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(262, 52);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(60, 13);
            this.label18.TabIndex = 186;
            this.label18.Text = "(F5 for søg)";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(262, 79);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(60, 13);
            this.label31.TabIndex = 633;
            this.label31.Text = "(F5 for søg)";
            // 
            // cbIsActive
            // 
            appearance33.TextVAlignAsString = "Bottom";
            this.cbIsActive.Appearance = appearance33;
            this.cbIsActive.AutoSize = true;
            this.cbIsActive.Enabled = false;
            this.cbIsActive.Location = new System.Drawing.Point(37, 25);
            this.cbIsActive.Name = "cbIsActive";
            this.cbIsActive.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbIsActive.Size = new System.Drawing.Size(14, 13);
            this.cbIsActive.TabIndex = 100;
            // 
            // cbDefaultVareNr_appendix
            // 
            appearance34.BackColorDisabled = System.Drawing.Color.White;
            appearance34.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbDefaultVareNr_appendix.Appearance = appearance34;
            this.cbDefaultVareNr_appendix.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbDefaultVareNr_appendix.Enabled = false;
            this.cbDefaultVareNr_appendix.Location = new System.Drawing.Point(141, 75);
            this.cbDefaultVareNr_appendix.Name = "cbDefaultVareNr_appendix";
            this.cbDefaultVareNr_appendix.Size = new System.Drawing.Size(115, 21);
            this.cbDefaultVareNr_appendix.TabIndex = 140;
            this.cbDefaultVareNr_appendix.ValueChanged += new System.EventHandler(this.cbDefaultVareNr_appendix_ValueChanged);
            this.cbDefaultVareNr_appendix.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbDefaultVareNr_appendix_KeyDown);
            // 
            // cb_show_on_mobilapp
            // 
            appearance35.TextVAlignAsString = "Bottom";
            this.cb_show_on_mobilapp.Appearance = appearance35;
            this.cb_show_on_mobilapp.AutoSize = true;
            this.cb_show_on_mobilapp.Enabled = false;
            this.cb_show_on_mobilapp.Location = new System.Drawing.Point(304, 25);
            this.cb_show_on_mobilapp.Name = "cb_show_on_mobilapp";
            this.cb_show_on_mobilapp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cb_show_on_mobilapp.Size = new System.Drawing.Size(14, 13);
            this.cb_show_on_mobilapp.TabIndex = 120;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(6, 79);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(78, 13);
            this.label30.TabIndex = 632;
            this.label30.Text = "Produkt (tillæg)";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(209, 25);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(95, 13);
            this.label27.TabIndex = 197;
            this.label27.Text = "Vises på mobil app";
            // 
            // lbl_app_user
            // 
            this.lbl_app_user.AutoSize = true;
            this.lbl_app_user.Location = new System.Drawing.Point(6, 212);
            this.lbl_app_user.Name = "lbl_app_user";
            this.lbl_app_user.Size = new System.Drawing.Size(59, 13);
            this.lbl_app_user.TabIndex = 201;
            this.lbl_app_user.Text = "App bruger";
            this.lbl_app_user.Visible = false;
            // 
            // CbAppId
            // 
            this.CbAppId.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.CbAppId.Enabled = false;
            this.CbAppId.Location = new System.Drawing.Point(141, 208);
            this.CbAppId.Name = "CbAppId";
            this.CbAppId.Size = new System.Drawing.Size(115, 21);
            this.CbAppId.TabIndex = 190;
            this.CbAppId.Visible = false;
            this.CbAppId.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.cb_app_user_BeforeDropDown);
            this.CbAppId.ValueChanged += new System.EventHandler(this.cb_app_user_ValueChanged);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.ultraGroupBox1);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(1243, 722);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.GridTimeEntryTypes);
            this.ultraGroupBox1.Controls.Add(this.ultraPanel3);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(1243, 722);
            this.ultraGroupBox1.TabIndex = 31;
            this.ultraGroupBox1.Text = "Timetyper";
            // 
            // GridTimeEntryTypes
            // 
            this.GridTimeEntryTypes.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridTimeEntryTypes.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridTimeEntryTypes.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridTimeEntryTypes.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridTimeEntryTypes.DisplayLayout.GroupByBox.Hidden = true;
            this.GridTimeEntryTypes.DisplayLayout.MaxColScrollRegions = 1;
            this.GridTimeEntryTypes.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridTimeEntryTypes.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.GridTimeEntryTypes.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.GridTimeEntryTypes.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridTimeEntryTypes.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridTimeEntryTypes.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridTimeEntryTypes.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.GridTimeEntryTypes.DisplayLayout.Override.CellPadding = 0;
            this.GridTimeEntryTypes.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Hidden;
            this.GridTimeEntryTypes.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.GridTimeEntryTypes.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridTimeEntryTypes.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.GridTimeEntryTypes.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridTimeEntryTypes.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridTimeEntryTypes.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.GridTimeEntryTypes.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.GridTimeEntryTypes.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.GridTimeEntryTypes.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridTimeEntryTypes.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridTimeEntryTypes.DisplayLayout.UseFixedHeaders = true;
            this.GridTimeEntryTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridTimeEntryTypes.Location = new System.Drawing.Point(3, 78);
            this.GridTimeEntryTypes.Name = "GridTimeEntryTypes";
            this.GridTimeEntryTypes.Size = new System.Drawing.Size(1237, 641);
            this.GridTimeEntryTypes.TabIndex = 70;
            this.GridTimeEntryTypes.Text = "ultraGrid1";
            this.GridTimeEntryTypes.AfterCellActivate += new System.EventHandler(this.GridTimeEntryTypes_AfterCellActivate);
            this.GridTimeEntryTypes.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.GridTimeEntryTypes_AfterCellUpdate);
            this.GridTimeEntryTypes.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridTimeEntryTypes_InitializeLayout);
            this.GridTimeEntryTypes.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridTimeEntryTypes_InitializeRow);
            this.GridTimeEntryTypes.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.GridTimeEntryTypes_ClickCellButton);
            this.GridTimeEntryTypes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GridTimeEntryTypes_KeyDown);
            this.GridTimeEntryTypes.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GridTimeEntryTypes_MouseUp);
            // 
            // ultraPanel3
            // 
            // 
            // ultraPanel3.ClientArea
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.CbProductsOnLines);
            this.ultraPanel3.ClientArea.Controls.Add(this.CbTimeEntryTypes);
            this.ultraPanel3.ClientArea.Controls.Add(this.BtnAddTimeEntryType);
            this.ultraPanel3.ClientArea.Controls.Add(this.label28);
            this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel3.Location = new System.Drawing.Point(3, 16);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(1237, 62);
            this.ultraPanel3.TabIndex = 15;
            // 
            // CbProductsOnLines
            // 
            appearance36.BackColor = System.Drawing.Color.White;
            appearance36.BackColorDisabled = System.Drawing.Color.White;
            appearance36.ForeColor = System.Drawing.Color.Black;
            appearance36.ForeColorDisabled = System.Drawing.Color.Black;
            appearance36.TextHAlignAsString = "Center";
            this.CbProductsOnLines.Appearance = appearance36;
            appearance37.BackColor = System.Drawing.SystemColors.Window;
            appearance37.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbProductsOnLines.DisplayLayout.Appearance = appearance37;
            this.CbProductsOnLines.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbProductsOnLines.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance38.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance38.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance38.BorderColor = System.Drawing.SystemColors.Window;
            this.CbProductsOnLines.DisplayLayout.GroupByBox.Appearance = appearance38;
            appearance39.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbProductsOnLines.DisplayLayout.GroupByBox.BandLabelAppearance = appearance39;
            this.CbProductsOnLines.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance40.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance40.BackColor2 = System.Drawing.SystemColors.Control;
            appearance40.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance40.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbProductsOnLines.DisplayLayout.GroupByBox.PromptAppearance = appearance40;
            this.CbProductsOnLines.DisplayLayout.MaxColScrollRegions = 1;
            this.CbProductsOnLines.DisplayLayout.MaxRowScrollRegions = 1;
            appearance41.BackColor = System.Drawing.SystemColors.Window;
            appearance41.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbProductsOnLines.DisplayLayout.Override.ActiveCellAppearance = appearance41;
            appearance42.BackColor = System.Drawing.SystemColors.Highlight;
            appearance42.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbProductsOnLines.DisplayLayout.Override.ActiveRowAppearance = appearance42;
            this.CbProductsOnLines.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.CbProductsOnLines.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance43.BackColor = System.Drawing.SystemColors.Window;
            this.CbProductsOnLines.DisplayLayout.Override.CardAreaAppearance = appearance43;
            appearance44.BorderColor = System.Drawing.Color.Silver;
            appearance44.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbProductsOnLines.DisplayLayout.Override.CellAppearance = appearance44;
            this.CbProductsOnLines.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.CbProductsOnLines.DisplayLayout.Override.CellPadding = 0;
            appearance45.BackColor = System.Drawing.SystemColors.Control;
            appearance45.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance45.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance45.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance45.BorderColor = System.Drawing.SystemColors.Window;
            this.CbProductsOnLines.DisplayLayout.Override.GroupByRowAppearance = appearance45;
            appearance46.TextHAlignAsString = "Left";
            this.CbProductsOnLines.DisplayLayout.Override.HeaderAppearance = appearance46;
            this.CbProductsOnLines.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbProductsOnLines.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance47.BackColor = System.Drawing.SystemColors.Window;
            appearance47.BorderColor = System.Drawing.Color.Silver;
            this.CbProductsOnLines.DisplayLayout.Override.RowAppearance = appearance47;
            this.CbProductsOnLines.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance48.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbProductsOnLines.DisplayLayout.Override.TemplateAddRowAppearance = appearance48;
            this.CbProductsOnLines.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbProductsOnLines.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbProductsOnLines.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbProductsOnLines.Location = new System.Drawing.Point(119, 4);
            this.CbProductsOnLines.Name = "CbProductsOnLines";
            this.CbProductsOnLines.Size = new System.Drawing.Size(38, 22);
            this.CbProductsOnLines.TabIndex = 5030;
            this.CbProductsOnLines.Visible = false;
            this.CbProductsOnLines.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbProductsOnLines_InitializeLayout);
            // 
            // CbTimeEntryTypes
            // 
            this.CbTimeEntryTypes.Location = new System.Drawing.Point(13, 29);
            this.CbTimeEntryTypes.Name = "CbTimeEntryTypes";
            this.CbTimeEntryTypes.Size = new System.Drawing.Size(144, 21);
            this.CbTimeEntryTypes.TabIndex = 32;
            this.CbTimeEntryTypes.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.CbTimeEntryTypes_BeforeDropDown);
            // 
            // BtnAddTimeEntryType
            // 
            this.BtnAddTimeEntryType.Location = new System.Drawing.Point(175, 27);
            this.BtnAddTimeEntryType.Name = "BtnAddTimeEntryType";
            this.BtnAddTimeEntryType.Size = new System.Drawing.Size(75, 23);
            this.BtnAddTimeEntryType.TabIndex = 31;
            this.BtnAddTimeEntryType.Text = "Tilføj timetype";
            this.BtnAddTimeEntryType.Click += new System.EventHandler(this.BtnAddTimeEntryType_Click);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(10, 11);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(53, 13);
            this.label28.TabIndex = 13;
            this.label28.Text = "Timetyper";
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.Gb_Workhours);
            this.ultraTabPageControl4.Controls.Add(this.Gb_Rates);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(1243, 722);
            // 
            // Gb_Workhours
            // 
            // 
            // Gb_Workhours.ClientArea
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
            this.Gb_Workhours.Location = new System.Drawing.Point(38, 276);
            this.Gb_Workhours.Name = "Gb_Workhours";
            this.Gb_Workhours.Size = new System.Drawing.Size(417, 252);
            this.Gb_Workhours.TabIndex = 20;
            this.Gb_Workhours.Text = "Arbejdstider";
            this.Gb_Workhours.Visible = false;
            // 
            // cb_work_hours_tmp
            // 
            this.cb_work_hours_tmp.Enabled = false;
            this.cb_work_hours_tmp.Location = new System.Drawing.Point(91, 25);
            this.cb_work_hours_tmp.Name = "cb_work_hours_tmp";
            this.cb_work_hours_tmp.Size = new System.Drawing.Size(173, 21);
            this.cb_work_hours_tmp.TabIndex = 201;
            this.cb_work_hours_tmp.ValueChanged += new System.EventHandler(this.cb_work_hours_tmp_ValueChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(215, 53);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(18, 13);
            this.label14.TabIndex = 22;
            this.label14.Text = "Til";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(108, 53);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(22, 13);
            this.label13.TabIndex = 21;
            this.label13.Text = "Fra";
            // 
            // tSun
            // 
            this.tSun.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.tSun.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.tSun.Location = new System.Drawing.Point(194, 210);
            this.tSun.MaskInput = "{LOC}hh:mm";
            this.tSun.Name = "tSun";
            this.tSun.ReadOnly = true;
            this.tSun.Size = new System.Drawing.Size(70, 21);
            this.tSun.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement1.Minutes = 15;
            this.tSun.SpinIncrement = dateTimeIncrement1;
            this.tSun.TabIndex = 140;
            this.tSun.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.tSun.Enter += new System.EventHandler(this.SelectAll_Time_OnEnter);
            // 
            // fSun
            // 
            this.fSun.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.fSun.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.fSun.Location = new System.Drawing.Point(91, 210);
            this.fSun.MaskInput = "{LOC}hh:mm";
            this.fSun.Name = "fSun";
            this.fSun.ReadOnly = true;
            this.fSun.Size = new System.Drawing.Size(70, 21);
            this.fSun.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement2.Minutes = 15;
            this.fSun.SpinIncrement = dateTimeIncrement2;
            this.fSun.TabIndex = 130;
            this.fSun.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.fSun.Enter += new System.EventHandler(this.SelectAll_Time_OnEnter);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(13, 214);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(44, 13);
            this.label12.TabIndex = 107;
            this.label12.Text = "Søndag";
            // 
            // tSat
            // 
            this.tSat.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.tSat.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.tSat.Location = new System.Drawing.Point(194, 186);
            this.tSat.MaskInput = "{LOC}hh:mm";
            this.tSat.Name = "tSat";
            this.tSat.ReadOnly = true;
            this.tSat.Size = new System.Drawing.Size(70, 21);
            this.tSat.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement3.Minutes = 15;
            this.tSat.SpinIncrement = dateTimeIncrement3;
            this.tSat.TabIndex = 120;
            this.tSat.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.tSat.Enter += new System.EventHandler(this.SelectAll_Time_OnEnter);
            // 
            // fSat
            // 
            this.fSat.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.fSat.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.fSat.Location = new System.Drawing.Point(91, 186);
            this.fSat.MaskInput = "{LOC}hh:mm";
            this.fSat.Name = "fSat";
            this.fSat.ReadOnly = true;
            this.fSat.Size = new System.Drawing.Size(70, 21);
            this.fSat.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement4.Minutes = 15;
            this.fSat.SpinIncrement = dateTimeIncrement4;
            this.fSat.TabIndex = 110;
            this.fSat.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.fSat.Enter += new System.EventHandler(this.SelectAll_Time_OnEnter);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(13, 190);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(40, 13);
            this.label11.TabIndex = 106;
            this.label11.Text = "Lørdag";
            // 
            // tFri
            // 
            this.tFri.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.tFri.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.tFri.Location = new System.Drawing.Point(194, 162);
            this.tFri.MaskInput = "{LOC}hh:mm";
            this.tFri.Name = "tFri";
            this.tFri.ReadOnly = true;
            this.tFri.Size = new System.Drawing.Size(70, 21);
            this.tFri.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement5.Minutes = 15;
            this.tFri.SpinIncrement = dateTimeIncrement5;
            this.tFri.TabIndex = 100;
            this.tFri.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.tFri.Enter += new System.EventHandler(this.SelectAll_Time_OnEnter);
            // 
            // fFri
            // 
            this.fFri.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.fFri.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.fFri.Location = new System.Drawing.Point(91, 162);
            this.fFri.MaskInput = "{LOC}hh:mm";
            this.fFri.Name = "fFri";
            this.fFri.ReadOnly = true;
            this.fFri.Size = new System.Drawing.Size(70, 21);
            this.fFri.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement6.Minutes = 15;
            this.fFri.SpinIncrement = dateTimeIncrement6;
            this.fFri.TabIndex = 90;
            this.fFri.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.fFri.Enter += new System.EventHandler(this.SelectAll_Time_OnEnter);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(13, 166);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(40, 13);
            this.label10.TabIndex = 105;
            this.label10.Text = "Fredag";
            // 
            // tThu
            // 
            this.tThu.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.tThu.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.tThu.Location = new System.Drawing.Point(194, 138);
            this.tThu.MaskInput = "{LOC}hh:mm";
            this.tThu.Name = "tThu";
            this.tThu.ReadOnly = true;
            this.tThu.Size = new System.Drawing.Size(70, 21);
            this.tThu.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement7.Minutes = 15;
            this.tThu.SpinIncrement = dateTimeIncrement7;
            this.tThu.TabIndex = 80;
            this.tThu.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.tThu.Enter += new System.EventHandler(this.SelectAll_Time_OnEnter);
            // 
            // fThu
            // 
            this.fThu.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.fThu.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.fThu.Location = new System.Drawing.Point(91, 138);
            this.fThu.MaskInput = "{LOC}hh:mm";
            this.fThu.Name = "fThu";
            this.fThu.ReadOnly = true;
            this.fThu.Size = new System.Drawing.Size(70, 21);
            this.fThu.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement8.Minutes = 15;
            this.fThu.SpinIncrement = dateTimeIncrement8;
            this.fThu.TabIndex = 70;
            this.fThu.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.fThu.Enter += new System.EventHandler(this.SelectAll_Time_OnEnter);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(13, 142);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(46, 13);
            this.label9.TabIndex = 104;
            this.label9.Text = "Torsdag";
            // 
            // tWed
            // 
            this.tWed.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.tWed.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.tWed.Location = new System.Drawing.Point(194, 114);
            this.tWed.MaskInput = "{LOC}hh:mm";
            this.tWed.Name = "tWed";
            this.tWed.ReadOnly = true;
            this.tWed.Size = new System.Drawing.Size(70, 21);
            this.tWed.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement9.Minutes = 15;
            this.tWed.SpinIncrement = dateTimeIncrement9;
            this.tWed.TabIndex = 60;
            this.tWed.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.tWed.Enter += new System.EventHandler(this.SelectAll_Time_OnEnter);
            // 
            // fWed
            // 
            this.fWed.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.fWed.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.fWed.Location = new System.Drawing.Point(91, 114);
            this.fWed.MaskInput = "{LOC}hh:mm";
            this.fWed.Name = "fWed";
            this.fWed.ReadOnly = true;
            this.fWed.Size = new System.Drawing.Size(70, 21);
            this.fWed.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement10.Minutes = 15;
            this.fWed.SpinIncrement = dateTimeIncrement10;
            this.fWed.TabIndex = 50;
            this.fWed.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.fWed.Enter += new System.EventHandler(this.SelectAll_Time_OnEnter);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(13, 118);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(44, 13);
            this.label8.TabIndex = 103;
            this.label8.Text = "Onsdag";
            // 
            // tTue
            // 
            this.tTue.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.tTue.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.tTue.Location = new System.Drawing.Point(194, 91);
            this.tTue.MaskInput = "{LOC}hh:mm";
            this.tTue.Name = "tTue";
            this.tTue.ReadOnly = true;
            this.tTue.Size = new System.Drawing.Size(70, 21);
            this.tTue.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement11.Minutes = 15;
            this.tTue.SpinIncrement = dateTimeIncrement11;
            this.tTue.TabIndex = 40;
            this.tTue.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.tTue.Enter += new System.EventHandler(this.SelectAll_Time_OnEnter);
            // 
            // fTue
            // 
            this.fTue.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.fTue.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.fTue.Location = new System.Drawing.Point(91, 91);
            this.fTue.MaskInput = "{LOC}hh:mm";
            this.fTue.Name = "fTue";
            this.fTue.ReadOnly = true;
            this.fTue.Size = new System.Drawing.Size(70, 21);
            this.fTue.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement12.Minutes = 15;
            this.fTue.SpinIncrement = dateTimeIncrement12;
            this.fTue.TabIndex = 30;
            this.fTue.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.fTue.Enter += new System.EventHandler(this.SelectAll_Time_OnEnter);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(13, 95);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(42, 13);
            this.label7.TabIndex = 102;
            this.label7.Text = "Tirsdag";
            // 
            // tMon
            // 
            this.tMon.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.tMon.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.tMon.Location = new System.Drawing.Point(194, 68);
            this.tMon.MaskInput = "{LOC}hh:mm";
            this.tMon.Name = "tMon";
            this.tMon.ReadOnly = true;
            this.tMon.Size = new System.Drawing.Size(70, 21);
            this.tMon.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement13.Minutes = 15;
            this.tMon.SpinIncrement = dateTimeIncrement13;
            this.tMon.TabIndex = 20;
            this.tMon.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.tMon.Enter += new System.EventHandler(this.SelectAll_Time_OnEnter);
            // 
            // fMon
            // 
            this.fMon.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.fMon.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.fMon.Location = new System.Drawing.Point(91, 68);
            this.fMon.MaskInput = "{LOC}hh:mm";
            this.fMon.Name = "fMon";
            this.fMon.ReadOnly = true;
            this.fMon.Size = new System.Drawing.Size(70, 21);
            this.fMon.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement14.Minutes = 15;
            this.fMon.SpinIncrement = dateTimeIncrement14;
            this.fMon.TabIndex = 10;
            this.fMon.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.fMon.Enter += new System.EventHandler(this.SelectAll_Time_OnEnter);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(13, 72);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(46, 13);
            this.label6.TabIndex = 101;
            this.label6.Text = "Mandag";
            // 
            // Gb_Rates
            // 
            // 
            // Gb_Rates.ClientArea
            // 
            this.Gb_Rates.Controls.Add(this.gridmedpris);
            this.Gb_Rates.Controls.Add(this.Pnl_Generelt_Priser);
            this.Gb_Rates.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Gb_Rates.Location = new System.Drawing.Point(5, 19);
            this.Gb_Rates.Name = "Gb_Rates";
            this.Gb_Rates.Size = new System.Drawing.Size(1157, 239);
            this.Gb_Rates.TabIndex = 30;
            this.Gb_Rates.Text = "Priser";
            this.Gb_Rates.Visible = false;
            // 
            // gridmedpris
            // 
            this.gridmedpris.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridmedpris.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridmedpris.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridmedpris.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridmedpris.DisplayLayout.GroupByBox.Hidden = true;
            this.gridmedpris.DisplayLayout.MaxColScrollRegions = 1;
            this.gridmedpris.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridmedpris.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridmedpris.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridmedpris.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridmedpris.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridmedpris.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridmedpris.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridmedpris.DisplayLayout.Override.CellPadding = 0;
            this.gridmedpris.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Hidden;
            this.gridmedpris.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridmedpris.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridmedpris.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gridmedpris.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridmedpris.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridmedpris.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridmedpris.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridmedpris.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridmedpris.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridmedpris.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridmedpris.DisplayLayout.UseFixedHeaders = true;
            this.gridmedpris.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridmedpris.Location = new System.Drawing.Point(3, 78);
            this.gridmedpris.Name = "gridmedpris";
            this.gridmedpris.Size = new System.Drawing.Size(1151, 158);
            this.gridmedpris.TabIndex = 70;
            this.gridmedpris.Text = "ultraGrid1";
            this.gridmedpris.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridmedpris_InitializeLayout_1);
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
            this.Pnl_Generelt_Priser.Size = new System.Drawing.Size(1151, 62);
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
            appearance49.BackColor = System.Drawing.SystemColors.Window;
            appearance49.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraCombo1.DisplayLayout.Appearance = appearance49;
            this.ultraCombo1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraCombo1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance50.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance50.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance50.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance50.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraCombo1.DisplayLayout.GroupByBox.Appearance = appearance50;
            appearance51.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraCombo1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance51;
            this.ultraCombo1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance52.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance52.BackColor2 = System.Drawing.SystemColors.Control;
            appearance52.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance52.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraCombo1.DisplayLayout.GroupByBox.PromptAppearance = appearance52;
            this.ultraCombo1.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraCombo1.DisplayLayout.MaxRowScrollRegions = 1;
            appearance53.BackColor = System.Drawing.SystemColors.Window;
            appearance53.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraCombo1.DisplayLayout.Override.ActiveCellAppearance = appearance53;
            appearance54.BackColor = System.Drawing.SystemColors.Highlight;
            appearance54.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraCombo1.DisplayLayout.Override.ActiveRowAppearance = appearance54;
            this.ultraCombo1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraCombo1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance55.BackColor = System.Drawing.SystemColors.Window;
            this.ultraCombo1.DisplayLayout.Override.CardAreaAppearance = appearance55;
            appearance56.BorderColor = System.Drawing.Color.Silver;
            appearance56.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraCombo1.DisplayLayout.Override.CellAppearance = appearance56;
            this.ultraCombo1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraCombo1.DisplayLayout.Override.CellPadding = 0;
            appearance57.BackColor = System.Drawing.SystemColors.Control;
            appearance57.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance57.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance57.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance57.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraCombo1.DisplayLayout.Override.GroupByRowAppearance = appearance57;
            appearance58.TextHAlignAsString = "Left";
            this.ultraCombo1.DisplayLayout.Override.HeaderAppearance = appearance58;
            this.ultraCombo1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraCombo1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance59.BackColor = System.Drawing.SystemColors.Window;
            appearance59.BorderColor = System.Drawing.Color.Silver;
            this.ultraCombo1.DisplayLayout.Override.RowAppearance = appearance59;
            this.ultraCombo1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance60.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraCombo1.DisplayLayout.Override.TemplateAddRowAppearance = appearance60;
            this.ultraCombo1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraCombo1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraCombo1.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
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
            // _Brugere_Toolbars_Dock_Area_Top
            // 
            this._Brugere_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Brugere_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Brugere_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._Brugere_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Brugere_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._Brugere_Toolbars_Dock_Area_Top.Name = "_Brugere_Toolbars_Dock_Area_Top";
            this._Brugere_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1273, 55);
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
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _Brugere_Toolbars_Dock_Area_Bottom
            // 
            this._Brugere_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Brugere_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Brugere_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._Brugere_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Brugere_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._Brugere_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 803);
            this._Brugere_Toolbars_Dock_Area_Bottom.Name = "_Brugere_Toolbars_Dock_Area_Bottom";
            this._Brugere_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1273, 8);
            this._Brugere_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Brugere_Toolbars_Dock_Area_Left
            // 
            this._Brugere_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Brugere_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Brugere_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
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
            this._Brugere_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Brugere_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._Brugere_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Brugere_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._Brugere_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1265, 55);
            this._Brugere_Toolbars_Dock_Area_Right.Name = "_Brugere_Toolbars_Dock_Area_Right";
            this._Brugere_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 748);
            this._Brugere_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // val_employee
            // 
            this.val_employee.Validating += new Infragistics.Win.Misc.ValidatingHandler(this.val_employee_Validating);
            // 
            // local_menu_splitter
            // 
            this.local_menu_splitter.BackColor = System.Drawing.SystemColors.Control;
            this.local_menu_splitter.ButtonExtent = 100;
            this.local_menu_splitter.Dock = System.Windows.Forms.DockStyle.Right;
            this.local_menu_splitter.Location = new System.Drawing.Point(1255, 55);
            this.local_menu_splitter.Name = "local_menu_splitter";
            this.local_menu_splitter.RestoreExtent = 200;
            this.local_menu_splitter.Size = new System.Drawing.Size(10, 748);
            this.local_menu_splitter.TabIndex = 30;
            this.local_menu_splitter.Visible = false;
            // 
            // ultraPanel1
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.local_menu);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ultraPanel1.Location = new System.Drawing.Point(1265, 55);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(0, 748);
            this.ultraPanel1.TabIndex = 29;
            // 
            // local_menu
            // 
            this.local_menu.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraExplorerBarItem1.Key = "work_hours_tmp";
            ultraExplorerBarItem1.Text = "Arbejdstider (Skabeloner)";
            ultraExplorerBarItem2.Key = "employee_groups";
            ultraExplorerBarItem2.Text = "Medarbejdergrupper";
            ultraExplorerBarItem2.Visible = false;
            ultraExplorerBarGroup1.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem1,
            ultraExplorerBarItem2});
            ultraExplorerBarGroup1.Text = "Opret / rediger";
            this.local_menu.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1});
            this.local_menu.Location = new System.Drawing.Point(0, 0);
            this.local_menu.Name = "local_menu";
            this.local_menu.Size = new System.Drawing.Size(0, 748);
            this.local_menu.StyleLibraryName = "ExploreSubMenu";
            this.local_menu.TabIndex = 0;
            this.local_menu.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.local_menu.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2007;
            this.local_menu.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.local_menu_ItemClick);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1243, 722);
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.TabControl.Controls.Add(this.ultraTabPageControl1);
            this.TabControl.Controls.Add(this.ultraTabPageControl2);
            this.TabControl.Controls.Add(this.ultraTabPageControl4);
            this.TabControl.Controls.Add(this.ultraTabPageControl3);
            this.TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControl.Location = new System.Drawing.Point(8, 55);
            this.TabControl.Name = "TabControl";
            this.TabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.TabControl.Size = new System.Drawing.Size(1247, 748);
            this.TabControl.TabIndex = 16;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "List";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Generelt";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Timetyper";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            ultraTab4.Text = "Hidden";
            ultraTab4.Visible = false;
            this.TabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4});
            this.TabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.TabControl_SelectedTabChanged);
            // 
            // Medarbejdere
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1273, 811);
            this.Controls.Add(this.TabControl);
            this.Controls.Add(this.local_menu_splitter);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this._Brugere_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._Brugere_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._Brugere_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._Brugere_Toolbars_Dock_Area_Top);
            this.Name = "Medarbejdere";
            this.Text = "Medarbejdere";
            this.Load += new System.EventHandler(this.Medarbejdere_Load);
            this.Shown += new System.EventHandler(this.Medarbejdere_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Medarbejdere_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridEmployees)).EndInit();
            this.ultraPanel4.ClientArea.ResumeLayout(false);
            this.ultraPanel4.ClientArea.PerformLayout();
            this.ultraPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RdoGridFilterActiveOnly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdoGridFilterAll)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.PnlMainScroll.ClientArea.ResumeLayout(false);
            this.PnlMainScroll.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Gb_BasicData)).EndInit();
            this.Gb_BasicData.ResumeLayout(false);
            this.Gb_BasicData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxLastName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxFirstName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_type)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cp_employee_color)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbColorInt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eMobil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_Initials)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eUsername)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxEmployeeId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_departments_menu)).EndInit();
            this.gb_departments_menu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lv_departments)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbx_all_departments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_departments_all)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbPosMedarbejder)).EndInit();
            this.gbPosMedarbejder.ResumeLayout(false);
            this.gbPosMedarbejder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbClockingId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxShowOnWorkorder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxShowOnCalendar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPosUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPosUserId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_dimension)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_lokation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIsPosUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDepartments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_landaro_user)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDefaultVareNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIsActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDefaultVareNr_appendix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_show_on_mobilapp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbAppId)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridTimeEntryTypes)).EndInit();
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ClientArea.PerformLayout();
            this.ultraPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CbProductsOnLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbTimeEntryTypes)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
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
            ((System.ComponentModel.ISupportInitialize)(this.Gb_Rates)).EndInit();
            this.Gb_Rates.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridmedpris)).EndInit();
            this.Pnl_Generelt_Priser.ClientArea.ResumeLayout(false);
            this.Pnl_Generelt_Priser.ClientArea.PerformLayout();
            this.Pnl_Generelt_Priser.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraCombo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.val_employee)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.local_menu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
            this.TabControl.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		private Infragistics.Win.Misc.UltraButton BtnAddTimeEntryType;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor CbAppId;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor CbClockingId;
		private Infragistics.Win.UltraWinGrid.UltraCombo CbProductsOnLines;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor CbTimeEntryTypes;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxShowOnCalendar;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxShowOnWorkorder;
		private Infragistics.Win.UltraWinGrid.UltraGrid GridEmployees;
		private Infragistics.Win.UltraWinGrid.UltraGrid GridTimeEntryTypes;
		private System.Windows.Forms.Label LblClockingId;
		private Infragistics.Win.Misc.UltraPanel PnlMainScroll;
		private Infragistics.Win.UltraWinEditors.UltraRadioButton RdoGridFilterActiveOnly;
		private Infragistics.Win.UltraWinEditors.UltraRadioButton RdoGridFilterAll;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxEmployeeId;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxFirstName;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxLastName;
		private Infragistics.Win.UltraWinGrid.UltraCombo cb_type;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label35;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraPanel ultraPanel3;
		private Infragistics.Win.Misc.UltraPanel ultraPanel4;
	}
}
