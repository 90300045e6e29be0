namespace Landaro.Produktion
{
    public partial class mps_table_form : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            #region infr. initializelayout (set Appearances)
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
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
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
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mps_table_form));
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
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton3 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton4 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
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
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance103 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance105 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance106 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance107 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance108 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance110 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance111 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance112 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance113 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance115 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance116 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance117 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance118 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance119 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance120 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance121 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance122 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance123 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance124 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance125 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance126 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance127 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance128 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance129 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance130 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance131 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance132 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance133 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance134 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance135 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance136 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance137 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance138 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance139 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance140 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance141 = new Infragistics.Win.Appearance();
            #endregion

            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grid_mps_table_list = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridLines = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.context_menu_lines = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.insert_line_at_bottom = new System.Windows.Forms.ToolStripMenuItem();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.gb_mps_detail = new Infragistics.Win.Misc.UltraGroupBox();
            this.grid_serie_numbers = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.cb_created_from = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label10 = new System.Windows.Forms.Label();
            this.gb_mps_info = new Infragistics.Win.Misc.UltraGroupBox();
            this.l_cost_price_total = new System.Windows.Forms.Label();
            this.tb_cost_price_total = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tb_ordre_nr = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.cb_changed_date = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cb_changed_by = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cb_created_date = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.label7 = new System.Windows.Forms.Label();
            this.l_created_by = new System.Windows.Forms.Label();
            this.cb_created_by = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.bu_quantity_edit = new Infragistics.Win.Misc.UltraButton();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_quantity_done = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_quantity_finish = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.cb_location = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cb_department = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.l_cost_price = new System.Windows.Forms.Label();
            this.tb_cost_price = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.l_quantity = new System.Windows.Forms.Label();
            this.tb_quantity = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.cb_mps_date = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.l_mps_date = new System.Windows.Forms.Label();
            this.l_ordre_nr = new System.Windows.Forms.Label();
            this.cb_mps_plan_start_data = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.l_mps_plan_start_data = new System.Windows.Forms.Label();
            this.tb_mps_desc = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.l_department = new System.Windows.Forms.Label();
            this.cb_dim = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.l_dim = new System.Windows.Forms.Label();
            this.l_location = new System.Windows.Forms.Label();
            this.cb_mps_status = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label43 = new System.Windows.Forms.Label();
            this.tb_batch_number = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_item_no = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.l_batch_number = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.tb_mps_no = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_mps_item_name = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.splitter_line = new Infragistics.Win.Misc.UltraSplitter();
            this.pLinjer = new System.Windows.Forms.Panel();
            this.l_LinjeTotal_quantity_done = new System.Windows.Forms.Label();
            this.tbLinjeTotal_quantity_done = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.l_LinjeTotal_quantity_finish = new System.Windows.Forms.Label();
            this.tbLinjeTotal_quantity_finish = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gb_not_showen = new Infragistics.Win.Misc.UltraGroupBox();
            this.cb_item_type = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cb_inven_locations = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbDim = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this._SalgsBilagNew_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SalgsBilagNew_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SalgsBilagNew_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.mps_table_form_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.mcTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbTotaler = new Infragistics.Win.Misc.UltraGroupBox();
            this.tb_quantity_done_total = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_quantity_finish_total = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lTotal_quantity_finish = new System.Windows.Forms.Label();
            this.lTotal_quantity_done = new System.Windows.Forms.Label();
            this.local_menu_splitter = new Infragistics.Win.Misc.UltraSplitter();
            this.local_menu_pnl = new Infragistics.Win.Misc.UltraPanel();
            this.local_menu = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.ultraDesktopAlert1 = new Infragistics.Win.Misc.UltraDesktopAlert(this.components);
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_mps_table_list)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLines)).BeginInit();
            this.context_menu_lines.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_mps_detail)).BeginInit();
            this.gb_mps_detail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_serie_numbers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_created_from)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_mps_info)).BeginInit();
            this.gb_mps_info.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_cost_price_total)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_ordre_nr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_changed_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_changed_by)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_created_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_created_by)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_quantity_done)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_quantity_finish)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_location)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_department)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_cost_price)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_quantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_mps_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_mps_plan_start_data)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_mps_desc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_dim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_mps_status)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_batch_number)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_item_no)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_mps_no)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_mps_item_name)).BeginInit();
            this.pLinjer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeTotal_quantity_done)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeTotal_quantity_finish)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_not_showen)).BeginInit();
            this.gb_not_showen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_item_type)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_inven_locations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.mps_table_form_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mcTab)).BeginInit();
            this.mcTab.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbTotaler)).BeginInit();
            this.gbTotaler.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_quantity_done_total)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_quantity_finish_total)).BeginInit();
            this.local_menu_pnl.ClientArea.SuspendLayout();
            this.local_menu_pnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.local_menu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.grid_mps_table_list);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1601, 801);
            // 
            // grid_mps_table_list
            // 
            this.grid_mps_table_list.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_mps_table_list.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_mps_table_list.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance1.TextHAlignAsString = "Center";
            this.grid_mps_table_list.DisplayLayout.GroupByBox.Appearance = appearance1;
            appearance2.TextHAlignAsString = "Center";
            this.grid_mps_table_list.DisplayLayout.GroupByBox.BandLabelAppearance = appearance2;
            this.grid_mps_table_list.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_mps_table_list.DisplayLayout.GroupByBox.Hidden = true;
            appearance3.TextHAlignAsString = "Center";
            this.grid_mps_table_list.DisplayLayout.GroupByBox.PromptAppearance = appearance3;
            this.grid_mps_table_list.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_mps_table_list.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_mps_table_list.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_mps_table_list.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_mps_table_list.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_mps_table_list.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grid_mps_table_list.DisplayLayout.Override.CellPadding = 0;
            this.grid_mps_table_list.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Cell;
            this.grid_mps_table_list.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_mps_table_list.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_mps_table_list.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.grid_mps_table_list.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_mps_table_list.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_mps_table_list.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_mps_table_list.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.grid_mps_table_list.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_mps_table_list.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_mps_table_list.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_mps_table_list.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_mps_table_list.DisplayLayout.UseFixedHeaders = true;
            this.grid_mps_table_list.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_mps_table_list.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_mps_table_list.Location = new System.Drawing.Point(0, 0);
            this.grid_mps_table_list.Name = "grid_mps_table_list";
            this.grid_mps_table_list.Size = new System.Drawing.Size(1601, 801);
            this.grid_mps_table_list.TabIndex = 6;
            this.grid_mps_table_list.Text = "ultraGrid1";
            this.grid_mps_table_list.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_mps_table_list_InitializeLayout);
            this.grid_mps_table_list.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_mps_table_list_InitializeRow);
            this.grid_mps_table_list.AfterRowActivate += new System.EventHandler(this.grid_mps_table_list_AfterRowActivate);
            this.grid_mps_table_list.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grid_mps_table_list_DoubleClickRow);
            this.grid_mps_table_list.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.grid_mps_table_list_BeforeColumnChooserDisplayed);
            this.grid_mps_table_list.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_mps_table_list_KeyDown);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.gridLines);
            this.ultraTabPageControl2.Controls.Add(this.ultraPanel1);
            this.ultraTabPageControl2.Controls.Add(this.splitter_line);
            this.ultraTabPageControl2.Controls.Add(this.pLinjer);
            this.ultraTabPageControl2.Enabled = false;
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(
                1601, 801);
            // 
            // gridLines
            // 
            this.gridLines.AllowDrop = true;
            this.gridLines.ContextMenuStrip = this.context_menu_lines;
            this.gridLines.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridLines.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridLines.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridLines.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridLines.DisplayLayout.GroupByBox.Hidden = true;
            this.gridLines.DisplayLayout.MaxColScrollRegions = 1;
            this.gridLines.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridLines.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridLines.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridLines.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridLines.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridLines.DisplayLayout.Override.CellPadding = 0;
            this.gridLines.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridLines.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridLines.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.VisibleIndex;
            this.gridLines.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridLines.DisplayLayout.Override.RowSelectorWidth = 45;
            this.gridLines.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridLines.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridLines.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridLines.Location = new System.Drawing.Point(0, 223);
            this.gridLines.Name = "gridLines";
            this.gridLines.Size = new System.Drawing.Size(1601, 538);
            this.gridLines.TabIndex = 574;
            this.gridLines.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridLines_InitializeLayout);
           this.gridLines.AfterRowActivate += new System.EventHandler(this.gridLines_AfterRowActivate);
           this.gridLines.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.gridLines_AfterRowUpdate);
           this.gridLines.BeforeRowUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.gridLines_BeforeRowUpdate);
           this.gridLines.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridLines_ClickCellButton);
           this.gridLines.SelectionDrag += new System.ComponentModel.CancelEventHandler(this.gridLines_SelectionDrag);
           this.gridLines.DragDrop += new System.Windows.Forms.DragEventHandler(this.gridLines_DragDrop);
            this.gridLines.DragOver += new System.Windows.Forms.DragEventHandler(this.gridLines_DragOver);
           this.gridLines.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridLines_KeyDown);
           this.gridLines.Leave += new System.EventHandler(this.gridLines_Leave);
           this.gridLines.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridLines_MouseDown);

            // 
            // context_menu_lines
            // 
            this.context_menu_lines.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.context_menu_lines.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insert_line_at_bottom});
            this.context_menu_lines.Name = "contextMenuStrip1";
            this.context_menu_lines.Size = new System.Drawing.Size(236, 26);
            // 
            // insert_line_at_bottom
            // 
            this.insert_line_at_bottom.Name = "insert_line_at_bottom";
            this.insert_line_at_bottom.Size = new System.Drawing.Size(235, 22);
            this.insert_line_at_bottom.Text = "Indsæt linje i bunden (Ctrl + L)";
            this.insert_line_at_bottom.Click += new System.EventHandler(this.insert_line_at_bottom_Click);
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.gb_mps_detail);
            this.ultraPanel1.ClientArea.Controls.Add(this.gb_mps_info);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(1601, 223);
            this.ultraPanel1.TabIndex = 575;
            // 
            // gb_mps_detail
            // 
            this.gb_mps_detail.Controls.Add(this.grid_serie_numbers);
            this.gb_mps_detail.Controls.Add(this.cb_created_from);
            this.gb_mps_detail.Controls.Add(this.label10);
            this.gb_mps_detail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_mps_detail.Location = new System.Drawing.Point(1133, 0);
            this.gb_mps_detail.Name = "gb_mps_detail";
            this.gb_mps_detail.Size = new System.Drawing.Size(468, 223);
            this.gb_mps_detail.TabIndex = 571;
            this.gb_mps_detail.Text = "..";
            // 
            // grid_serie_numbers
            // 
            this.grid_serie_numbers.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_serie_numbers.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_serie_numbers.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_serie_numbers.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_serie_numbers.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_serie_numbers.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_serie_numbers.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_serie_numbers.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_serie_numbers.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_serie_numbers.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_serie_numbers.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grid_serie_numbers.DisplayLayout.Override.CellPadding = 0;
            this.grid_serie_numbers.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Cell;
            this.grid_serie_numbers.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_serie_numbers.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_serie_numbers.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.grid_serie_numbers.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_serie_numbers.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_serie_numbers.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_serie_numbers.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_serie_numbers.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_serie_numbers.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_serie_numbers.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_serie_numbers.DisplayLayout.UseFixedHeaders = true;
            this.grid_serie_numbers.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_serie_numbers.Location = new System.Drawing.Point(14, 49);
            this.grid_serie_numbers.Name = "grid_serie_numbers";
            this.grid_serie_numbers.Size = new System.Drawing.Size(235, 162);
            this.grid_serie_numbers.TabIndex = 5048;
            this.grid_serie_numbers.Text = "ultraGrid1";

            this.grid_serie_numbers.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_serie_numbers_InitializeLayout);
            // 
            // cb_created_from
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.BackColorDisabled = System.Drawing.Color.White;
            this.cb_created_from.Appearance = appearance4;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_created_from.DisplayLayout.Appearance = appearance5;
            this.cb_created_from.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_created_from.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance6.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_created_from.DisplayLayout.GroupByBox.Appearance = appearance6;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_created_from.DisplayLayout.GroupByBox.BandLabelAppearance = appearance7;
            this.cb_created_from.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance8.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance8.BackColor2 = System.Drawing.SystemColors.Control;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance8.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_created_from.DisplayLayout.GroupByBox.PromptAppearance = appearance8;
            this.cb_created_from.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_created_from.DisplayLayout.MaxRowScrollRegions = 1;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_created_from.DisplayLayout.Override.ActiveCellAppearance = appearance9;
            appearance10.BackColor = System.Drawing.SystemColors.Highlight;
            appearance10.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_created_from.DisplayLayout.Override.ActiveRowAppearance = appearance10;
            this.cb_created_from.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_created_from.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            this.cb_created_from.DisplayLayout.Override.CardAreaAppearance = appearance11;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            appearance12.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_created_from.DisplayLayout.Override.CellAppearance = appearance12;
            this.cb_created_from.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.cb_created_from.DisplayLayout.Override.CellPadding = 0;
            appearance13.BackColor = System.Drawing.SystemColors.Control;
            appearance13.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance13.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance13.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_created_from.DisplayLayout.Override.GroupByRowAppearance = appearance13;
            appearance14.TextHAlignAsString = "Left";
            this.cb_created_from.DisplayLayout.Override.HeaderAppearance = appearance14;
            this.cb_created_from.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_created_from.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.BorderColor = System.Drawing.Color.Silver;
            this.cb_created_from.DisplayLayout.Override.RowAppearance = appearance15;
            this.cb_created_from.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_created_from.DisplayLayout.Override.TemplateAddRowAppearance = appearance16;
            this.cb_created_from.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_created_from.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_created_from.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_created_from.Location = new System.Drawing.Point(77, 21);
            this.cb_created_from.Name = "cb_created_from";
            this.cb_created_from.ReadOnly = true;
            this.cb_created_from.Size = new System.Drawing.Size(172, 22);
            this.cb_created_from.TabIndex = 5047;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(11, 26);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(60, 13);
            this.label10.TabIndex = 5018;
            this.label10.Text = "Oprettet fra";
            // 
            // gb_mps_info
            // 
            this.gb_mps_info.Controls.Add(this.l_cost_price_total);
            this.gb_mps_info.Controls.Add(this.tb_cost_price_total);
            this.gb_mps_info.Controls.Add(this.tb_ordre_nr);
            this.gb_mps_info.Controls.Add(this.cb_changed_date);
            this.gb_mps_info.Controls.Add(this.label8);
            this.gb_mps_info.Controls.Add(this.label9);
            this.gb_mps_info.Controls.Add(this.cb_changed_by);
            this.gb_mps_info.Controls.Add(this.cb_created_date);
            this.gb_mps_info.Controls.Add(this.label7);
            this.gb_mps_info.Controls.Add(this.l_created_by);
            this.gb_mps_info.Controls.Add(this.cb_created_by);
            this.gb_mps_info.Controls.Add(this.bu_quantity_edit);
            this.gb_mps_info.Controls.Add(this.label6);
            this.gb_mps_info.Controls.Add(this.label5);
            this.gb_mps_info.Controls.Add(this.tb_quantity_done);
            this.gb_mps_info.Controls.Add(this.label4);
            this.gb_mps_info.Controls.Add(this.tb_quantity_finish);
            this.gb_mps_info.Controls.Add(this.cb_location);
            this.gb_mps_info.Controls.Add(this.cb_department);
            this.gb_mps_info.Controls.Add(this.l_cost_price);
            this.gb_mps_info.Controls.Add(this.tb_cost_price);
            this.gb_mps_info.Controls.Add(this.l_quantity);
            this.gb_mps_info.Controls.Add(this.tb_quantity);
            this.gb_mps_info.Controls.Add(this.cb_mps_date);
            this.gb_mps_info.Controls.Add(this.l_mps_date);
            this.gb_mps_info.Controls.Add(this.l_ordre_nr);
            this.gb_mps_info.Controls.Add(this.cb_mps_plan_start_data);
            this.gb_mps_info.Controls.Add(this.l_mps_plan_start_data);
            this.gb_mps_info.Controls.Add(this.tb_mps_desc);
            this.gb_mps_info.Controls.Add(this.label1);
            this.gb_mps_info.Controls.Add(this.l_department);
            this.gb_mps_info.Controls.Add(this.cb_dim);
            this.gb_mps_info.Controls.Add(this.l_dim);
            this.gb_mps_info.Controls.Add(this.l_location);
            this.gb_mps_info.Controls.Add(this.cb_mps_status);
            this.gb_mps_info.Controls.Add(this.label43);
            this.gb_mps_info.Controls.Add(this.tb_batch_number);
            this.gb_mps_info.Controls.Add(this.tb_item_no);
            this.gb_mps_info.Controls.Add(this.l_batch_number);
            this.gb_mps_info.Controls.Add(this.label33);
            this.gb_mps_info.Controls.Add(this.tb_mps_no);
            this.gb_mps_info.Controls.Add(this.tb_mps_item_name);
            this.gb_mps_info.Controls.Add(this.label3);
            this.gb_mps_info.Controls.Add(this.label2);
            this.gb_mps_info.Dock = System.Windows.Forms.DockStyle.Left;
            this.gb_mps_info.Location = new System.Drawing.Point(0, 0);
            this.gb_mps_info.Name = "gb_mps_info";
            this.gb_mps_info.Size = new System.Drawing.Size(1133, 223);
            this.gb_mps_info.TabIndex = 570;
            this.gb_mps_info.Text = "Produktion indstillinger";
            // 
            // l_cost_price_total
            // 
            this.l_cost_price_total.AutoSize = true;
            this.l_cost_price_total.Location = new System.Drawing.Point(864, 186);
            this.l_cost_price_total.Name = "l_cost_price_total";
            this.l_cost_price_total.Size = new System.Drawing.Size(63, 13);
            this.l_cost_price_total.TabIndex = 5052;
            this.l_cost_price_total.Text = "Kostpris i alt";
            // 
            // tb_cost_price_total
            // 
            appearance17.BackColor = System.Drawing.Color.White;
            this.tb_cost_price_total.Appearance = appearance17;
            this.tb_cost_price_total.BackColor = System.Drawing.Color.White;
            this.tb_cost_price_total.Location = new System.Drawing.Point(937, 183);
            this.tb_cost_price_total.MaskInput = "{double:9.2}";
            this.tb_cost_price_total.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tb_cost_price_total.Name = "tb_cost_price_total";
            this.tb_cost_price_total.Nullable = true;
            this.tb_cost_price_total.NullText = "0";
            this.tb_cost_price_total.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tb_cost_price_total.PromptChar = ' ';
            this.tb_cost_price_total.Size = new System.Drawing.Size(138, 21);
            this.tb_cost_price_total.TabIndex = 5051;
            this.tb_cost_price_total.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tb_cost_price_total.UseAppStyling = false;
           // 
            // tb_ordre_nr
            // 
            appearance18.BackColor = System.Drawing.Color.White;
            this.tb_ordre_nr.Appearance = appearance18;
            this.tb_ordre_nr.BackColor = System.Drawing.Color.White;
            this.tb_ordre_nr.Location = new System.Drawing.Point(937, 46);
            this.tb_ordre_nr.MaskInput = "nnnnnnnnn";
            this.tb_ordre_nr.MinValue = 0;
            this.tb_ordre_nr.Name = "tb_ordre_nr";
            this.tb_ordre_nr.Nullable = true;
            this.tb_ordre_nr.PromptChar = ' ';
            this.tb_ordre_nr.Size = new System.Drawing.Size(138, 21);
            this.tb_ordre_nr.TabIndex = 5050;
            this.tb_ordre_nr.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tb_ordre_nr.UseAppStyling = false;
          
            // 
            // cb_changed_date
            // 
            appearance19.BackColor = System.Drawing.Color.White;
            appearance19.BackColorDisabled = System.Drawing.Color.White;
            this.cb_changed_date.Appearance = appearance19;
            this.cb_changed_date.BackColor = System.Drawing.Color.White;
            this.cb_changed_date.DateButtons.Add(dateButton1);
            this.cb_changed_date.Location = new System.Drawing.Point(452, 168);
            this.cb_changed_date.Name = "cb_changed_date";
            this.cb_changed_date.NonAutoSizeHeight = 21;
            this.cb_changed_date.Size = new System.Drawing.Size(106, 21);
            this.cb_changed_date.TabIndex = 5049;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(387, 171);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(48, 13);
            this.label8.TabIndex = 5048;
            this.label8.Text = "Rettet d.";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(387, 145);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(48, 13);
            this.label9.TabIndex = 5047;
            this.label9.Text = "Rettet af";
            // 
            // cb_changed_by
            // 
            appearance20.BackColor = System.Drawing.Color.White;
            appearance20.BackColorDisabled = System.Drawing.Color.White;
            this.cb_changed_by.Appearance = appearance20;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            appearance21.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_changed_by.DisplayLayout.Appearance = appearance21;
            this.cb_changed_by.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_changed_by.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance22.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance22.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance22.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_changed_by.DisplayLayout.GroupByBox.Appearance = appearance22;
            appearance23.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_changed_by.DisplayLayout.GroupByBox.BandLabelAppearance = appearance23;
            this.cb_changed_by.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance24.BackColor2 = System.Drawing.SystemColors.Control;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance24.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_changed_by.DisplayLayout.GroupByBox.PromptAppearance = appearance24;
            this.cb_changed_by.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_changed_by.DisplayLayout.MaxRowScrollRegions = 1;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_changed_by.DisplayLayout.Override.ActiveCellAppearance = appearance25;
            appearance26.BackColor = System.Drawing.SystemColors.Highlight;
            appearance26.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_changed_by.DisplayLayout.Override.ActiveRowAppearance = appearance26;
            this.cb_changed_by.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_changed_by.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance27.BackColor = System.Drawing.SystemColors.Window;
            this.cb_changed_by.DisplayLayout.Override.CardAreaAppearance = appearance27;
            appearance28.BorderColor = System.Drawing.Color.Silver;
            appearance28.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_changed_by.DisplayLayout.Override.CellAppearance = appearance28;
            this.cb_changed_by.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.cb_changed_by.DisplayLayout.Override.CellPadding = 0;
            appearance29.BackColor = System.Drawing.SystemColors.Control;
            appearance29.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance29.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance29.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_changed_by.DisplayLayout.Override.GroupByRowAppearance = appearance29;
            appearance30.TextHAlignAsString = "Left";
            this.cb_changed_by.DisplayLayout.Override.HeaderAppearance = appearance30;
            this.cb_changed_by.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_changed_by.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            appearance31.BorderColor = System.Drawing.Color.Silver;
            this.cb_changed_by.DisplayLayout.Override.RowAppearance = appearance31;
            this.cb_changed_by.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance32.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_changed_by.DisplayLayout.Override.TemplateAddRowAppearance = appearance32;
            this.cb_changed_by.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_changed_by.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_changed_by.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_changed_by.Location = new System.Drawing.Point(452, 140);
            this.cb_changed_by.Name = "cb_changed_by";
            this.cb_changed_by.ReadOnly = true;
            this.cb_changed_by.Size = new System.Drawing.Size(106, 22);
            this.cb_changed_by.TabIndex = 5046;
            // 
            // cb_created_date
            // 
            appearance33.BackColor = System.Drawing.Color.White;
            appearance33.BackColorDisabled = System.Drawing.Color.White;
            this.cb_created_date.Appearance = appearance33;
            this.cb_created_date.BackColor = System.Drawing.Color.White;
            this.cb_created_date.DateButtons.Add(dateButton2);
            this.cb_created_date.Location = new System.Drawing.Point(452, 113);
            this.cb_created_date.Name = "cb_created_date";
            this.cb_created_date.NonAutoSizeHeight = 21;
            this.cb_created_date.Size = new System.Drawing.Size(106, 21);
            this.cb_created_date.TabIndex = 5045;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(387, 116);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(57, 13);
            this.label7.TabIndex = 5044;
            this.label7.Text = "Oprettet d.";
            // 
            // l_created_by
            // 
            this.l_created_by.AutoSize = true;
            this.l_created_by.Location = new System.Drawing.Point(387, 90);
            this.l_created_by.Name = "l_created_by";
            this.l_created_by.Size = new System.Drawing.Size(57, 13);
            this.l_created_by.TabIndex = 5043;
            this.l_created_by.Text = "Oprettet af";
            // 
            // cb_created_by
            // 
            appearance34.BackColor = System.Drawing.Color.White;
            appearance34.BackColorDisabled = System.Drawing.Color.White;
            this.cb_created_by.Appearance = appearance34;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            appearance35.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_created_by.DisplayLayout.Appearance = appearance35;
            this.cb_created_by.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_created_by.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance36.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance36.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance36.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance36.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_created_by.DisplayLayout.GroupByBox.Appearance = appearance36;
            appearance37.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_created_by.DisplayLayout.GroupByBox.BandLabelAppearance = appearance37;
            this.cb_created_by.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance38.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance38.BackColor2 = System.Drawing.SystemColors.Control;
            appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance38.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_created_by.DisplayLayout.GroupByBox.PromptAppearance = appearance38;
            this.cb_created_by.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_created_by.DisplayLayout.MaxRowScrollRegions = 1;
            appearance39.BackColor = System.Drawing.SystemColors.Window;
            appearance39.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_created_by.DisplayLayout.Override.ActiveCellAppearance = appearance39;
            appearance40.BackColor = System.Drawing.SystemColors.Highlight;
            appearance40.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_created_by.DisplayLayout.Override.ActiveRowAppearance = appearance40;
            this.cb_created_by.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_created_by.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance41.BackColor = System.Drawing.SystemColors.Window;
            this.cb_created_by.DisplayLayout.Override.CardAreaAppearance = appearance41;
            appearance42.BorderColor = System.Drawing.Color.Silver;
            appearance42.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_created_by.DisplayLayout.Override.CellAppearance = appearance42;
            this.cb_created_by.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.cb_created_by.DisplayLayout.Override.CellPadding = 0;
            appearance43.BackColor = System.Drawing.SystemColors.Control;
            appearance43.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance43.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance43.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance43.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_created_by.DisplayLayout.Override.GroupByRowAppearance = appearance43;
            appearance44.TextHAlignAsString = "Left";
            this.cb_created_by.DisplayLayout.Override.HeaderAppearance = appearance44;
            this.cb_created_by.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_created_by.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance45.BackColor = System.Drawing.SystemColors.Window;
            appearance45.BorderColor = System.Drawing.Color.Silver;
            this.cb_created_by.DisplayLayout.Override.RowAppearance = appearance45;
            this.cb_created_by.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance46.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_created_by.DisplayLayout.Override.TemplateAddRowAppearance = appearance46;
            this.cb_created_by.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_created_by.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_created_by.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_created_by.Location = new System.Drawing.Point(452, 85);
            this.cb_created_by.Name = "cb_created_by";
            this.cb_created_by.ReadOnly = true;
            this.cb_created_by.Size = new System.Drawing.Size(106, 22);
            this.cb_created_by.TabIndex = 5042;
            // 
            // bu_quantity_edit
            // 
            appearance47.Image = global::Landaro.Produktion.Properties.Resources.Edit;
            appearance47.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance47.ImageBackground")));
            this.bu_quantity_edit.Appearance = appearance47;
            this.bu_quantity_edit.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.bu_quantity_edit.Location = new System.Drawing.Point(814, 45);
            this.bu_quantity_edit.Name = "bu_quantity_edit";
            this.bu_quantity_edit.Padding = new System.Drawing.Size(3, 0);
            this.bu_quantity_edit.ShowOutline = false;
            this.bu_quantity_edit.Size = new System.Drawing.Size(30, 27);
            this.bu_quantity_edit.TabIndex = 5041;
            this.bu_quantity_edit.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.bu_quantity_edit.Click += new System.EventHandler(this.bu_quantity_edit_Click);
            // 
            // label6 
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(670, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(144, 24);
            this.label6.TabIndex = 5040;
            this.label6.Text = "<----- Antal ----->";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(577, 123);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 13);
            this.label5.TabIndex = 5039;
            this.label5.Text = "Efterkalkuleret";
            // 
            // tb_quantity_done
            // 
            appearance48.BackColor = System.Drawing.Color.White;
            appearance48.FontData.SizeInPoints = 12F;
            this.tb_quantity_done.Appearance = appearance48;
            this.tb_quantity_done.BackColor = System.Drawing.Color.White;
            this.tb_quantity_done.Location = new System.Drawing.Point(674, 113);
            this.tb_quantity_done.MaskInput = "nnnnnnnnn";
            this.tb_quantity_done.MinValue = 0;
            this.tb_quantity_done.Name = "tb_quantity_done";
            this.tb_quantity_done.Nullable = true;
            this.tb_quantity_done.NullText = "0";
            this.tb_quantity_done.PromptChar = ' ';
            this.tb_quantity_done.Size = new System.Drawing.Size(134, 28);
            this.tb_quantity_done.TabIndex = 5038;
            this.tb_quantity_done.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tb_quantity_done.UseAppStyling = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(577, 89);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 5037;
            this.label4.Text = "Færdigmeldt";
            // 
            // tb_quantity_finish
            // 
            appearance49.BackColor = System.Drawing.Color.White;
            appearance49.FontData.SizeInPoints = 12F;
            this.tb_quantity_finish.Appearance = appearance49;
            this.tb_quantity_finish.BackColor = System.Drawing.Color.White;
            this.tb_quantity_finish.Location = new System.Drawing.Point(674, 79);
            this.tb_quantity_finish.MaskInput = "nnnnnnnnn";
            this.tb_quantity_finish.MinValue = 0;
            this.tb_quantity_finish.Name = "tb_quantity_finish";
            this.tb_quantity_finish.Nullable = true;
            this.tb_quantity_finish.NullText = "0";
            this.tb_quantity_finish.PromptChar = ' ';
            this.tb_quantity_finish.Size = new System.Drawing.Size(134, 28);
            this.tb_quantity_finish.TabIndex = 5036;
            this.tb_quantity_finish.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tb_quantity_finish.UseAppStyling = false;
            // 
            // cb_location
            // 
            appearance50.BackColor = System.Drawing.SystemColors.Window;
            appearance50.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_location.DisplayLayout.Appearance = appearance50;
            this.cb_location.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_location.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance51.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance51.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance51.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance51.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_location.DisplayLayout.GroupByBox.Appearance = appearance51;
            appearance52.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_location.DisplayLayout.GroupByBox.BandLabelAppearance = appearance52;
            this.cb_location.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance53.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance53.BackColor2 = System.Drawing.SystemColors.Control;
            appearance53.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance53.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_location.DisplayLayout.GroupByBox.PromptAppearance = appearance53;
            this.cb_location.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_location.DisplayLayout.MaxRowScrollRegions = 1;
            appearance54.BackColor = System.Drawing.SystemColors.Window;
            appearance54.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_location.DisplayLayout.Override.ActiveCellAppearance = appearance54;
            appearance55.BackColor = System.Drawing.SystemColors.Highlight;
            appearance55.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_location.DisplayLayout.Override.ActiveRowAppearance = appearance55;
            this.cb_location.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_location.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance56.BackColor = System.Drawing.SystemColors.Window;
            this.cb_location.DisplayLayout.Override.CardAreaAppearance = appearance56;
            appearance57.BorderColor = System.Drawing.Color.Silver;
            appearance57.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_location.DisplayLayout.Override.CellAppearance = appearance57;
            this.cb_location.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.cb_location.DisplayLayout.Override.CellPadding = 0;
            appearance58.BackColor = System.Drawing.SystemColors.Control;
            appearance58.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance58.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance58.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance58.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_location.DisplayLayout.Override.GroupByRowAppearance = appearance58;
            appearance59.TextHAlignAsString = "Left";
            this.cb_location.DisplayLayout.Override.HeaderAppearance = appearance59;
            this.cb_location.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_location.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance60.BackColor = System.Drawing.SystemColors.Window;
            appearance60.BorderColor = System.Drawing.Color.Silver;
            this.cb_location.DisplayLayout.Override.RowAppearance = appearance60;
            this.cb_location.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance61.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_location.DisplayLayout.Override.TemplateAddRowAppearance = appearance61;
            this.cb_location.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_location.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_location.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_location.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cb_location.Location = new System.Drawing.Point(937, 72);
            this.cb_location.Name = "cb_location";
            this.cb_location.Size = new System.Drawing.Size(138, 22);
            this.cb_location.TabIndex = 5035;
            this.cb_location.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_location_InitializeLayout);
            // 
            // cb_department
            // 
            appearance62.BackColor = System.Drawing.SystemColors.Window;
            appearance62.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_department.DisplayLayout.Appearance = appearance62;
            this.cb_department.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_department.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance63.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance63.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance63.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance63.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_department.DisplayLayout.GroupByBox.Appearance = appearance63;
            appearance64.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_department.DisplayLayout.GroupByBox.BandLabelAppearance = appearance64;
            this.cb_department.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance65.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance65.BackColor2 = System.Drawing.SystemColors.Control;
            appearance65.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance65.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_department.DisplayLayout.GroupByBox.PromptAppearance = appearance65;
            this.cb_department.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_department.DisplayLayout.MaxRowScrollRegions = 1;
            appearance66.BackColor = System.Drawing.SystemColors.Window;
            appearance66.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_department.DisplayLayout.Override.ActiveCellAppearance = appearance66;
            appearance67.BackColor = System.Drawing.SystemColors.Highlight;
            appearance67.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_department.DisplayLayout.Override.ActiveRowAppearance = appearance67;
            this.cb_department.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_department.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance68.BackColor = System.Drawing.SystemColors.Window;
            this.cb_department.DisplayLayout.Override.CardAreaAppearance = appearance68;
            appearance69.BorderColor = System.Drawing.Color.Silver;
            appearance69.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_department.DisplayLayout.Override.CellAppearance = appearance69;
            this.cb_department.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.cb_department.DisplayLayout.Override.CellPadding = 0;
            appearance70.BackColor = System.Drawing.SystemColors.Control;
            appearance70.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance70.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance70.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance70.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_department.DisplayLayout.Override.GroupByRowAppearance = appearance70;
            appearance71.TextHAlignAsString = "Left";
            this.cb_department.DisplayLayout.Override.HeaderAppearance = appearance71;
            this.cb_department.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_department.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance72.BackColor = System.Drawing.SystemColors.Window;
            appearance72.BorderColor = System.Drawing.Color.Silver;
            this.cb_department.DisplayLayout.Override.RowAppearance = appearance72;
            this.cb_department.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance73.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_department.DisplayLayout.Override.TemplateAddRowAppearance = appearance73;
            this.cb_department.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_department.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_department.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_department.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cb_department.Location = new System.Drawing.Point(937, 100);
            this.cb_department.Name = "cb_department";
            this.cb_department.Size = new System.Drawing.Size(138, 22);
            this.cb_department.TabIndex = 5034;
            this.cb_department.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_department_InitializeLayout);
            // 
            // l_cost_price
            // 
            this.l_cost_price.AutoSize = true;
            this.l_cost_price.Location = new System.Drawing.Point(864, 159);
            this.l_cost_price.Name = "l_cost_price";
            this.l_cost_price.Size = new System.Drawing.Size(67, 13);
            this.l_cost_price.TabIndex = 5033;
            this.l_cost_price.Text = "Kostpris (stk)";
            // 
            // tb_cost_price
            // 
            appearance74.BackColor = System.Drawing.Color.White;
            this.tb_cost_price.Appearance = appearance74;
            this.tb_cost_price.BackColor = System.Drawing.Color.White;
            this.tb_cost_price.Location = new System.Drawing.Point(937, 156);
            this.tb_cost_price.MaskInput = "{double:9.2}";
            this.tb_cost_price.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tb_cost_price.Name = "tb_cost_price";
            this.tb_cost_price.Nullable = true;
            this.tb_cost_price.NullText = "0";
            this.tb_cost_price.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tb_cost_price.PromptChar = ' ';
            this.tb_cost_price.Size = new System.Drawing.Size(138, 21);
            this.tb_cost_price.TabIndex = 5032;
            this.tb_cost_price.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tb_cost_price.UseAppStyling = false;
          
            // 
            // l_quantity
            // 
            this.l_quantity.AutoSize = true;
            this.l_quantity.Location = new System.Drawing.Point(577, 55);
            this.l_quantity.Name = "l_quantity";
            this.l_quantity.Size = new System.Drawing.Size(91, 13);
            this.l_quantity.TabIndex = 5031;
            this.l_quantity.Text = "Planlagt/Igangsat";
            // 
            // tb_quantity
            // 
            appearance75.BackColor = System.Drawing.Color.White;
            appearance75.FontData.BoldAsString = "True";
            appearance75.FontData.SizeInPoints = 12F;
            this.tb_quantity.Appearance = appearance75;
            this.tb_quantity.BackColor = System.Drawing.Color.White;
            this.tb_quantity.Location = new System.Drawing.Point(674, 45);
            this.tb_quantity.MaskInput = "nnnnnnnnn";
            this.tb_quantity.MinValue = 0;
            this.tb_quantity.Name = "tb_quantity";
            this.tb_quantity.Nullable = true;
            this.tb_quantity.NullText = "0";
            this.tb_quantity.PromptChar = ' ';
            this.tb_quantity.Size = new System.Drawing.Size(134, 28);
            this.tb_quantity.TabIndex = 5030;
            this.tb_quantity.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tb_quantity.UseAppStyling = false;
         
            // 
            // cb_mps_date
            // 
            appearance76.BackColor = System.Drawing.Color.White;
            appearance76.BackColorDisabled = System.Drawing.Color.White;
            this.cb_mps_date.Appearance = appearance76;
            this.cb_mps_date.BackColor = System.Drawing.Color.White;
            this.cb_mps_date.DateButtons.Add(dateButton3);
            this.cb_mps_date.Location = new System.Drawing.Point(452, 45);
            this.cb_mps_date.Name = "cb_mps_date";
            this.cb_mps_date.NonAutoSizeHeight = 21;
            this.cb_mps_date.Size = new System.Drawing.Size(106, 21);
            this.cb_mps_date.TabIndex = 5029;
            // 
            // l_mps_date
            // 
            this.l_mps_date.AutoSize = true;
            this.l_mps_date.Location = new System.Drawing.Point(387, 48);
            this.l_mps_date.Name = "l_mps_date";
            this.l_mps_date.Size = new System.Drawing.Size(59, 13);
            this.l_mps_date.TabIndex = 5028;
            this.l_mps_date.Text = "Status skift";
            // 
            // l_ordre_nr
            // 
            this.l_ordre_nr.AutoSize = true;
            this.l_ordre_nr.Location = new System.Drawing.Point(864, 49);
            this.l_ordre_nr.Name = "l_ordre_nr";
            this.l_ordre_nr.Size = new System.Drawing.Size(48, 13);
            this.l_ordre_nr.TabIndex = 5025;
            this.l_ordre_nr.Text = "Ordre nr.";
            // 
            // cb_mps_plan_start_data
            // 
            this.cb_mps_plan_start_data.DateButtons.Add(dateButton4);
            this.cb_mps_plan_start_data.Location = new System.Drawing.Point(452, 18);
            this.cb_mps_plan_start_data.Name = "cb_mps_plan_start_data";
            this.cb_mps_plan_start_data.NonAutoSizeHeight = 21;
            this.cb_mps_plan_start_data.Size = new System.Drawing.Size(106, 21);
            this.cb_mps_plan_start_data.TabIndex = 5024;
            // 
            // l_mps_plan_start_data
            // 
            this.l_mps_plan_start_data.AutoSize = true;
            this.l_mps_plan_start_data.Location = new System.Drawing.Point(387, 21);
            this.l_mps_plan_start_data.Name = "l_mps_plan_start_data";
            this.l_mps_plan_start_data.Size = new System.Drawing.Size(45, 13);
            this.l_mps_plan_start_data.TabIndex = 5023;
            this.l_mps_plan_start_data.Text = "Planlagt";
            // 
            // tb_mps_desc
            // 
            this.tb_mps_desc.AcceptsReturn = true;
            appearance77.BackColor = System.Drawing.Color.White;
            this.tb_mps_desc.Appearance = appearance77;
            this.tb_mps_desc.BackColor = System.Drawing.Color.White;
            this.tb_mps_desc.Location = new System.Drawing.Point(77, 99);
            this.tb_mps_desc.Multiline = true;
            this.tb_mps_desc.Name = "tb_mps_desc";
            this.tb_mps_desc.ReadOnly = true;
            this.tb_mps_desc.Size = new System.Drawing.Size(295, 92);
            this.tb_mps_desc.TabIndex = 5021;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 103);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 5022;
            this.label1.Text = "Beskrivelse";
            // 
            // l_department
            // 
            this.l_department.AutoSize = true;
            this.l_department.Location = new System.Drawing.Point(864, 103);
            this.l_department.Name = "l_department";
            this.l_department.Size = new System.Drawing.Size(45, 13);
            this.l_department.TabIndex = 5018;
            this.l_department.Text = "Afdeling";
            // 
            // cb_dim
            // 
            appearance78.BackColor = System.Drawing.Color.White;
            appearance78.BackColorDisabled = System.Drawing.Color.White;
            appearance78.ForeColor = System.Drawing.Color.Black;
            appearance78.ForeColorDisabled = System.Drawing.Color.Black;
            this.cb_dim.Appearance = appearance78;
            appearance79.BackColor = System.Drawing.SystemColors.Window;
            appearance79.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_dim.DisplayLayout.Appearance = appearance79;
            this.cb_dim.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_dim.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance80.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance80.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance80.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance80.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_dim.DisplayLayout.GroupByBox.Appearance = appearance80;
            appearance81.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_dim.DisplayLayout.GroupByBox.BandLabelAppearance = appearance81;
            this.cb_dim.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance82.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance82.BackColor2 = System.Drawing.SystemColors.Control;
            appearance82.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance82.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_dim.DisplayLayout.GroupByBox.PromptAppearance = appearance82;
            this.cb_dim.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_dim.DisplayLayout.MaxRowScrollRegions = 1;
            appearance83.BackColor = System.Drawing.SystemColors.Window;
            appearance83.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_dim.DisplayLayout.Override.ActiveCellAppearance = appearance83;
            appearance84.BackColor = System.Drawing.SystemColors.Highlight;
            appearance84.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_dim.DisplayLayout.Override.ActiveRowAppearance = appearance84;
            this.cb_dim.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_dim.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance85.BackColor = System.Drawing.SystemColors.Window;
            this.cb_dim.DisplayLayout.Override.CardAreaAppearance = appearance85;
            appearance86.BorderColor = System.Drawing.Color.Silver;
            appearance86.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_dim.DisplayLayout.Override.CellAppearance = appearance86;
            this.cb_dim.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.cb_dim.DisplayLayout.Override.CellPadding = 0;
            appearance87.BackColor = System.Drawing.SystemColors.Control;
            appearance87.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance87.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance87.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance87.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_dim.DisplayLayout.Override.GroupByRowAppearance = appearance87;
            appearance88.TextHAlignAsString = "Left";
            this.cb_dim.DisplayLayout.Override.HeaderAppearance = appearance88;
            this.cb_dim.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_dim.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance89.BackColor = System.Drawing.SystemColors.Window;
            appearance89.BorderColor = System.Drawing.Color.Silver;
            this.cb_dim.DisplayLayout.Override.RowAppearance = appearance89;
            this.cb_dim.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance90.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_dim.DisplayLayout.Override.TemplateAddRowAppearance = appearance90;
            this.cb_dim.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_dim.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_dim.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_dim.Location = new System.Drawing.Point(937, 128);
            this.cb_dim.Name = "cb_dim";
            this.cb_dim.ReadOnly = true;
            this.cb_dim.Size = new System.Drawing.Size(138, 22);
            this.cb_dim.TabIndex = 5017;
            this.cb_dim.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_dim_InitializeLayout);
            // 
            // l_dim
            // 
            this.l_dim.AutoSize = true;
            this.l_dim.Location = new System.Drawing.Point(864, 131);
            this.l_dim.Name = "l_dim";
            this.l_dim.Size = new System.Drawing.Size(56, 13);
            this.l_dim.TabIndex = 5016;
            this.l_dim.Text = "Dimension";
            // 
            // l_location
            // 
            this.l_location.AutoSize = true;
            this.l_location.Location = new System.Drawing.Point(864, 76);
            this.l_location.Name = "l_location";
            this.l_location.Size = new System.Drawing.Size(48, 13);
            this.l_location.TabIndex = 5003;
            this.l_location.Text = "Lokation"; 
            // 
            // cb_mps_status
            // 
            appearance91.BackColor = System.Drawing.Color.White;
            appearance91.BackColorDisabled = System.Drawing.Color.White;
            appearance91.BackColorDisabled2 = System.Drawing.Color.White;
            appearance91.ForeColorDisabled = System.Drawing.Color.Black;
            this.cb_mps_status.Appearance = appearance91;
            this.cb_mps_status.BackColor = System.Drawing.Color.White;
            this.cb_mps_status.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cb_mps_status.Enabled = false;
            this.cb_mps_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem1.DataValue = "Oprettet";
            valueListItem1.DisplayText = "Oprettet";
            valueListItem2.DataValue = "Tilbud";
            valueListItem2.DisplayText = "Tilbud";
            valueListItem3.DataValue = "Bekræftet";
            valueListItem3.DisplayText = "Bekræftet";
            valueListItem4.DataValue = "Leveret";
            valueListItem4.DisplayText = "Leveret";
            valueListItem5.DataValue = "Restordre";
            valueListItem5.DisplayText = "Restordre";
            valueListItem6.DataValue = "Faktureret";
            valueListItem6.DisplayText = "Faktureret";
            valueListItem7.DataValue = "Spærret";
            valueListItem7.DisplayText = "Spærret";
            this.cb_mps_status.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7});
            this.cb_mps_status.Location = new System.Drawing.Point(245, 18);
            this.cb_mps_status.Name = "cb_mps_status";
            this.cb_mps_status.ReadOnly = true;
            this.cb_mps_status.Size = new System.Drawing.Size(127, 21);
            this.cb_mps_status.TabIndex = 80;
         
          
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(202, 22);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(37, 13);
            this.label43.TabIndex = 116;
            this.label43.Text = "Status";
            // 
            // tb_batch_number
            // 
            this.tb_batch_number.AccessibleDescription = "";
            this.tb_batch_number.AccessibleName = "";
            appearance92.BackColor = System.Drawing.Color.White;
            appearance92.TextHAlignAsString = "Center";
            this.tb_batch_number.Appearance = appearance92;
            this.tb_batch_number.BackColor = System.Drawing.Color.White;
            this.tb_batch_number.Location = new System.Drawing.Point(937, 19);
            this.tb_batch_number.Name = "tb_batch_number";
            this.tb_batch_number.ReadOnly = true;
            this.tb_batch_number.Size = new System.Drawing.Size(180, 21);
            this.tb_batch_number.TabIndex = 180;
            // 
            // tb_item_no
            // 
            this.tb_item_no.AccessibleDescription = "";
            this.tb_item_no.AccessibleName = "";
            appearance93.BackColor = System.Drawing.Color.White;
            appearance93.FontData.BoldAsString = "True";
            this.tb_item_no.Appearance = appearance93;
            this.tb_item_no.BackColor = System.Drawing.Color.White;
            this.tb_item_no.Location = new System.Drawing.Point(77, 45);
            this.tb_item_no.Name = "tb_item_no";
            this.tb_item_no.ReadOnly = true;
            this.tb_item_no.Size = new System.Drawing.Size(295, 21);
            this.tb_item_no.TabIndex = 170;
            // 
            // l_batch_number
            // 
            this.l_batch_number.AutoSize = true;
            this.l_batch_number.Location = new System.Drawing.Point(864, 23);
            this.l_batch_number.Name = "l_batch_number";
            this.l_batch_number.Size = new System.Drawing.Size(50, 13);
            this.l_batch_number.TabIndex = 89;
            this.l_batch_number.Text = "Batch nr.";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(10, 49);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(44, 13);
            this.label33.TabIndex = 88;
            this.label33.Text = "Vare nr.";
           // 
            // tb_mps_no
            // 
            appearance94.BackColor = System.Drawing.Color.White;
            appearance94.TextHAlignAsString = "Right";
            this.tb_mps_no.Appearance = appearance94;
            this.tb_mps_no.BackColor = System.Drawing.Color.White;
            this.tb_mps_no.Location = new System.Drawing.Point(77, 18);
            this.tb_mps_no.Name = "tb_mps_no";
            this.tb_mps_no.ReadOnly = true;
            this.tb_mps_no.Size = new System.Drawing.Size(119, 21);
            this.tb_mps_no.TabIndex = 30;
            // 
            // tb_mps_item_name
            // 
            appearance95.BackColor = System.Drawing.Color.White;
            this.tb_mps_item_name.Appearance = appearance95;
            this.tb_mps_item_name.BackColor = System.Drawing.Color.White;
            this.tb_mps_item_name.Location = new System.Drawing.Point(77, 72);
            this.tb_mps_item_name.Name = "tb_mps_item_name";
            this.tb_mps_item_name.ReadOnly = true;
            this.tb_mps_item_name.Size = new System.Drawing.Size(295, 21);
            this.tb_mps_item_name.TabIndex = 20;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 13);
            this.label3.TabIndex = 48;
            this.label3.Text = "MPS nr.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 47;
            this.label2.Text = "Varenavn"; 
            // 
            // splitter_line
            // 
            this.splitter_line.BackColor = System.Drawing.Color.White;
            this.splitter_line.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter_line.Location = new System.Drawing.Point(0, 761);
            this.splitter_line.Name = "splitter_line";
            this.splitter_line.RestoreExtent = 60;
            this.splitter_line.Size = new System.Drawing.Size(1601, 8);
            this.splitter_line.TabIndex = 573;
            // 
            // pLinjer
            // 
            this.pLinjer.BackColor = System.Drawing.Color.White;
            this.pLinjer.Controls.Add(this.l_LinjeTotal_quantity_done);
            this.pLinjer.Controls.Add(this.tbLinjeTotal_quantity_done);
            this.pLinjer.Controls.Add(this.l_LinjeTotal_quantity_finish);
            this.pLinjer.Controls.Add(this.tbLinjeTotal_quantity_finish);
            this.pLinjer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pLinjer.Location = new System.Drawing.Point(0, 769);
            this.pLinjer.Name = "pLinjer";
            this.pLinjer.Size = new System.Drawing.Size(
                1601, 32);
            this.pLinjer.TabIndex = 572;
            // 
            // l_LinjeTotal_quantity_done
            // 
            this.l_LinjeTotal_quantity_done.AutoSize = true;
            this.l_LinjeTotal_quantity_done.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_LinjeTotal_quantity_done.Location = new System.Drawing.Point(1002, 8);
            this.l_LinjeTotal_quantity_done.Name = "l_LinjeTotal_quantity_done";
            this.l_LinjeTotal_quantity_done.Size = new System.Drawing.Size(54, 13);
            this.l_LinjeTotal_quantity_done.TabIndex = 53;
            this.l_LinjeTotal_quantity_done.Text = "Afsluttede";
            // 
            // tbLinjeTotal_quantity_done
            // 
            appearance96.BackColor = System.Drawing.Color.White;
            appearance96.BackColor2 = System.Drawing.Color.White;
            appearance96.BackColorDisabled = System.Drawing.Color.White;
            appearance96.BackColorDisabled2 = System.Drawing.Color.White;
            appearance96.BorderColor = System.Drawing.Color.White;
            appearance96.BorderColor2 = System.Drawing.Color.White;
            appearance96.FontData.BoldAsString = "False";
            appearance96.FontData.ItalicAsString = "True";
            appearance96.ForeColorDisabled = System.Drawing.Color.Black;
            appearance96.TextHAlignAsString = "Right";
            appearance96.TextVAlignAsString = "Middle";
            appearance96.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeTotal_quantity_done.Appearance = appearance96;
            this.tbLinjeTotal_quantity_done.BackColor = System.Drawing.Color.White;
            this.tbLinjeTotal_quantity_done.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLinjeTotal_quantity_done.Enabled = false;
            this.tbLinjeTotal_quantity_done.Location = new System.Drawing.Point(1062, 6);
            this.tbLinjeTotal_quantity_done.Name = "tbLinjeTotal_quantity_done";
            this.tbLinjeTotal_quantity_done.Size = new System.Drawing.Size(114, 17);
            this.tbLinjeTotal_quantity_done.TabIndex = 54;
            this.tbLinjeTotal_quantity_done.TabStop = false;
            this.tbLinjeTotal_quantity_done.Text = "0.00";
            this.tbLinjeTotal_quantity_done.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeTotal_quantity_done.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // l_LinjeTotal_quantity_finish
            // 
            this.l_LinjeTotal_quantity_finish.AutoSize = true;
            this.l_LinjeTotal_quantity_finish.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_LinjeTotal_quantity_finish.Location = new System.Drawing.Point(805, 8);
            this.l_LinjeTotal_quantity_finish.Name = "l_LinjeTotal_quantity_finish";
            this.l_LinjeTotal_quantity_finish.Size = new System.Drawing.Size(46, 13);
            this.l_LinjeTotal_quantity_finish.TabIndex = 51;
            this.l_LinjeTotal_quantity_finish.Text = "Færdige";
            // 
            // tbLinjeTotal_quantity_finish
            // 
            appearance97.BackColor = System.Drawing.Color.White;
            appearance97.BackColorDisabled = System.Drawing.Color.White;
            appearance97.FontData.BoldAsString = "False";
            appearance97.FontData.ItalicAsString = "True";
            appearance97.ForeColorDisabled = System.Drawing.Color.Black;
            appearance97.TextHAlignAsString = "Right";
            appearance97.TextVAlignAsString = "Middle";
            appearance97.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeTotal_quantity_finish.Appearance = appearance97;
            this.tbLinjeTotal_quantity_finish.BackColor = System.Drawing.Color.White;
            this.tbLinjeTotal_quantity_finish.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLinjeTotal_quantity_finish.Enabled = false;
            this.tbLinjeTotal_quantity_finish.Location = new System.Drawing.Point(857, 6);
            this.tbLinjeTotal_quantity_finish.Name = "tbLinjeTotal_quantity_finish";
            this.tbLinjeTotal_quantity_finish.Size = new System.Drawing.Size(114, 17);
            this.tbLinjeTotal_quantity_finish.TabIndex = 52;
            this.tbLinjeTotal_quantity_finish.TabStop = false;
            this.tbLinjeTotal_quantity_finish.Text = "0.00";
            this.tbLinjeTotal_quantity_finish.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeTotal_quantity_finish.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.gb_not_showen);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(1601, 801);
 
            // 
            // gb_not_showen
            // 
            this.gb_not_showen.Controls.Add(this.cb_item_type);
            this.gb_not_showen.Controls.Add(this.cb_inven_locations);
            this.gb_not_showen.Controls.Add(this.cbDim);
            appearance98.FontData.SizeInPoints = 10F;
            appearance98.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gb_not_showen.HeaderAppearance = appearance98;
            this.gb_not_showen.Location = new System.Drawing.Point(14, 14);
            this.gb_not_showen.Name = "gb_not_showen";
            this.gb_not_showen.Size = new System.Drawing.Size(528, 219);
            this.gb_not_showen.TabIndex = 626;
            this.gb_not_showen.Text = "Fields not showen";
            // 
            // cb_item_type
            // 
            appearance99.BackColor = System.Drawing.Color.White;
            appearance99.BackColorDisabled = System.Drawing.Color.White;
            appearance99.ForeColor = System.Drawing.Color.Black;
            appearance99.ForeColorDisabled = System.Drawing.Color.Black;
            appearance99.TextHAlignAsString = "Center";
            this.cb_item_type.Appearance = appearance99;
            appearance100.BackColor = System.Drawing.SystemColors.Window;
            appearance100.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_item_type.DisplayLayout.Appearance = appearance100;
            this.cb_item_type.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_item_type.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance101.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance101.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance101.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance101.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_item_type.DisplayLayout.GroupByBox.Appearance = appearance101;
            appearance102.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_item_type.DisplayLayout.GroupByBox.BandLabelAppearance = appearance102;
            this.cb_item_type.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance103.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance103.BackColor2 = System.Drawing.SystemColors.Control;
            appearance103.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance103.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_item_type.DisplayLayout.GroupByBox.PromptAppearance = appearance103;
            this.cb_item_type.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_item_type.DisplayLayout.MaxRowScrollRegions = 1;
            appearance104.BackColor = System.Drawing.SystemColors.Window;
            appearance104.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_item_type.DisplayLayout.Override.ActiveCellAppearance = appearance104;
            appearance105.BackColor = System.Drawing.SystemColors.Highlight;
            appearance105.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_item_type.DisplayLayout.Override.ActiveRowAppearance = appearance105;
            this.cb_item_type.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_item_type.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance106.BackColor = System.Drawing.SystemColors.Window;
            this.cb_item_type.DisplayLayout.Override.CardAreaAppearance = appearance106;
            appearance107.BorderColor = System.Drawing.Color.Silver;
            appearance107.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_item_type.DisplayLayout.Override.CellAppearance = appearance107;
            this.cb_item_type.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.cb_item_type.DisplayLayout.Override.CellPadding = 0;
            appearance108.BackColor = System.Drawing.SystemColors.Control;
            appearance108.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance108.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance108.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance108.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_item_type.DisplayLayout.Override.GroupByRowAppearance = appearance108;
            appearance109.TextHAlignAsString = "Left";
            this.cb_item_type.DisplayLayout.Override.HeaderAppearance = appearance109;
            this.cb_item_type.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_item_type.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance110.BackColor = System.Drawing.SystemColors.Window;
            appearance110.BorderColor = System.Drawing.Color.Silver;
            this.cb_item_type.DisplayLayout.Override.RowAppearance = appearance110;
            this.cb_item_type.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance111.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_item_type.DisplayLayout.Override.TemplateAddRowAppearance = appearance111;
            this.cb_item_type.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_item_type.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_item_type.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_item_type.Location = new System.Drawing.Point(18, 88);
            this.cb_item_type.Name = "cb_item_type";
            this.cb_item_type.Size = new System.Drawing.Size(83, 22);
            this.cb_item_type.TabIndex = 5017;
            this.cb_item_type.Visible = false;
            this.cb_item_type.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_item_type_InitializeLayout);
            // 
            // cb_inven_locations
            // 
            appearance112.BackColor = System.Drawing.Color.White;
            appearance112.BackColorDisabled = System.Drawing.Color.White;
            appearance112.ForeColor = System.Drawing.Color.Black;
            appearance112.ForeColorDisabled = System.Drawing.Color.Black;
            appearance112.TextHAlignAsString = "Center";
            this.cb_inven_locations.Appearance = appearance112;
            appearance113.BackColor = System.Drawing.SystemColors.Window;
            appearance113.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_inven_locations.DisplayLayout.Appearance = appearance113;
            this.cb_inven_locations.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_inven_locations.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance114.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance114.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance114.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance114.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_inven_locations.DisplayLayout.GroupByBox.Appearance = appearance114;
            appearance115.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_inven_locations.DisplayLayout.GroupByBox.BandLabelAppearance = appearance115;
            this.cb_inven_locations.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance116.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance116.BackColor2 = System.Drawing.SystemColors.Control;
            appearance116.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance116.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_inven_locations.DisplayLayout.GroupByBox.PromptAppearance = appearance116;
            this.cb_inven_locations.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_inven_locations.DisplayLayout.MaxRowScrollRegions = 1;
            appearance117.BackColor = System.Drawing.SystemColors.Window;
            appearance117.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_inven_locations.DisplayLayout.Override.ActiveCellAppearance = appearance117;
            appearance118.BackColor = System.Drawing.SystemColors.Highlight;
            appearance118.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_inven_locations.DisplayLayout.Override.ActiveRowAppearance = appearance118;
            this.cb_inven_locations.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_inven_locations.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance119.BackColor = System.Drawing.SystemColors.Window;
            this.cb_inven_locations.DisplayLayout.Override.CardAreaAppearance = appearance119;
            appearance120.BorderColor = System.Drawing.Color.Silver;
            appearance120.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_inven_locations.DisplayLayout.Override.CellAppearance = appearance120;
            this.cb_inven_locations.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.cb_inven_locations.DisplayLayout.Override.CellPadding = 0;
            appearance121.BackColor = System.Drawing.SystemColors.Control;
            appearance121.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance121.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance121.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance121.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_inven_locations.DisplayLayout.Override.GroupByRowAppearance = appearance121;
            appearance122.TextHAlignAsString = "Left";
            this.cb_inven_locations.DisplayLayout.Override.HeaderAppearance = appearance122;
            this.cb_inven_locations.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_inven_locations.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance123.BackColor = System.Drawing.SystemColors.Window;
            appearance123.BorderColor = System.Drawing.Color.Silver;
            this.cb_inven_locations.DisplayLayout.Override.RowAppearance = appearance123;
            this.cb_inven_locations.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance124.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_inven_locations.DisplayLayout.Override.TemplateAddRowAppearance = appearance124;
            this.cb_inven_locations.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_inven_locations.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_inven_locations.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_inven_locations.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.cb_inven_locations.Location = new System.Drawing.Point(18, 60);
            this.cb_inven_locations.Name = "cb_inven_locations";
            this.cb_inven_locations.Size = new System.Drawing.Size(83, 22);
            this.cb_inven_locations.TabIndex = 5016;
            this.cb_inven_locations.Visible = false;
            this.cb_inven_locations.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_inven_locations_InitializeLayout);
            // 
            // cbDim
            // 
            appearance125.BackColor = System.Drawing.Color.White;
            appearance125.BackColorDisabled = System.Drawing.Color.White;
            appearance125.ForeColor = System.Drawing.Color.Black;
            appearance125.ForeColorDisabled = System.Drawing.Color.Black;
            appearance125.TextHAlignAsString = "Center";
            this.cbDim.Appearance = appearance125;
            appearance126.BackColor = System.Drawing.SystemColors.Window;
            appearance126.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbDim.DisplayLayout.Appearance = appearance126;
            this.cbDim.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbDim.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance127.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance127.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance127.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance127.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDim.DisplayLayout.GroupByBox.Appearance = appearance127;
            appearance128.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDim.DisplayLayout.GroupByBox.BandLabelAppearance = appearance128;
            this.cbDim.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance129.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance129.BackColor2 = System.Drawing.SystemColors.Control;
            appearance129.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance129.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDim.DisplayLayout.GroupByBox.PromptAppearance = appearance129;
            this.cbDim.DisplayLayout.MaxColScrollRegions = 1;
            this.cbDim.DisplayLayout.MaxRowScrollRegions = 1;
            appearance130.BackColor = System.Drawing.SystemColors.Window;
            appearance130.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbDim.DisplayLayout.Override.ActiveCellAppearance = appearance130;
            appearance131.BackColor = System.Drawing.SystemColors.Highlight;
            appearance131.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbDim.DisplayLayout.Override.ActiveRowAppearance = appearance131;
            this.cbDim.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbDim.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance132.BackColor = System.Drawing.SystemColors.Window;
            this.cbDim.DisplayLayout.Override.CardAreaAppearance = appearance132;
            appearance133.BorderColor = System.Drawing.Color.Silver;
            appearance133.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbDim.DisplayLayout.Override.CellAppearance = appearance133;
            this.cbDim.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.cbDim.DisplayLayout.Override.CellPadding = 0;
            appearance134.BackColor = System.Drawing.SystemColors.Control;
            appearance134.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance134.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance134.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance134.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDim.DisplayLayout.Override.GroupByRowAppearance = appearance134;
            appearance135.TextHAlignAsString = "Left";
            this.cbDim.DisplayLayout.Override.HeaderAppearance = appearance135;
            this.cbDim.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbDim.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance136.BackColor = System.Drawing.SystemColors.Window;
            appearance136.BorderColor = System.Drawing.Color.Silver;
            this.cbDim.DisplayLayout.Override.RowAppearance = appearance136;
            this.cbDim.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance137.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbDim.DisplayLayout.Override.TemplateAddRowAppearance = appearance137;
            this.cbDim.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbDim.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbDim.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbDim.Location = new System.Drawing.Point(18, 32);
            this.cbDim.Name = "cbDim";
            this.cbDim.Size = new System.Drawing.Size(83, 22);
            this.cbDim.TabIndex = 5015;
            this.cbDim.Visible = false;
            this.cbDim.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbDim_InitializeLayout);
            // 
            // _SalgsBilagNew_Toolbars_Dock_Area_Top
            // 
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Top";
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1631, 55);
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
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
            // _SalgsBilagNew_Toolbars_Dock_Area_Bottom
            // 
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 917);
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Bottom";
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1631, 8);
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _SalgsBilagNew_Toolbars_Dock_Area_Left
            // 
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Left";
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 862);
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _SalgsBilagNew_Toolbars_Dock_Area_Right
            // 
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1623, 55);
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Right";
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 862);
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // mps_table_form_Fill_Panel
            // 
            this.mps_table_form_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.mps_table_form_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mps_table_form_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.mps_table_form_Fill_Panel.Name = "mps_table_form_Fill_Panel";
            this.mps_table_form_Fill_Panel.Size = new System.Drawing.Size(1615, 862);
            this.mps_table_form_Fill_Panel.TabIndex = 8;
            // 
            // mcTab
            // 
            this.mcTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.mcTab.Controls.Add(this.ultraTabPageControl1);
            this.mcTab.Controls.Add(this.ultraTabPageControl2);
            this.mcTab.Controls.Add(this.ultraTabPageControl3);
            this.mcTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcTab.Location = new System.Drawing.Point(8, 55);
            this.mcTab.Name = "mcTab";
            this.mcTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.mcTab.Size = new System.Drawing.Size(1605, 827);
            this.mcTab.TabIndex = 586;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Bilag ( Produktion )";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "not show this";
            ultraTab3.Visible = false;
            this.mcTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            this.mcTab.TabStop = false;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1601, 801);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gbTotaler);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new System.Drawing.Point(8, 882);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(
                1605, 35);
            this.panel1.TabIndex = 583;
            // 
            // gbTotaler
            // 
            this.gbTotaler.Controls.Add(this.tb_quantity_done_total);
            this.gbTotaler.Controls.Add(this.tb_quantity_finish_total);
            this.gbTotaler.Controls.Add(this.lTotal_quantity_finish);
            this.gbTotaler.Controls.Add(this.lTotal_quantity_done);
            this.gbTotaler.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance138.FontData.SizeInPoints = 10F;
            appearance138.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbTotaler.HeaderAppearance = appearance138;
            this.gbTotaler.Location = new System.Drawing.Point(0, 0);
            this.gbTotaler.Name = "gbTotaler";
            this.gbTotaler.Size = new System.Drawing.Size(
                1605, 35);
            this.gbTotaler.TabIndex = 566;
            // 
            // tb_quantity_done_total
            // 
            appearance139.BackColor = System.Drawing.Color.White;
            appearance139.BackColorDisabled = System.Drawing.Color.White;
            appearance139.FontData.BoldAsString = "True";
            appearance139.ForeColorDisabled = System.Drawing.Color.Black;
            appearance139.TextHAlignAsString = "Right";
            this.tb_quantity_done_total.Appearance = appearance139;
            this.tb_quantity_done_total.BackColor = System.Drawing.Color.White;
            this.tb_quantity_done_total.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tb_quantity_done_total.Enabled = false;
            this.tb_quantity_done_total.Location = new System.Drawing.Point(
                1063, 6);
            this.tb_quantity_done_total.Name = "tb_quantity_done_total";
            this.tb_quantity_done_total.Size = new System.Drawing.Size(114, 19);
            this.tb_quantity_done_total.TabIndex = 21;
            this.tb_quantity_done_total.TabStop = false;
            this.tb_quantity_done_total.Text = "0.00";
            // 
            // tb_quantity_finish_total
            // 
            appearance140.BackColor = System.Drawing.Color.White;
            appearance140.BackColorDisabled = System.Drawing.Color.White;
            appearance140.FontData.BoldAsString = "False";
            appearance140.ForeColorDisabled = System.Drawing.Color.Black;
            appearance140.TextHAlignAsString = "Right";
            this.tb_quantity_finish_total.Appearance = appearance140;
            this.tb_quantity_finish_total.BackColor = System.Drawing.Color.White;
            this.tb_quantity_finish_total.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tb_quantity_finish_total.Enabled = false;
            this.tb_quantity_finish_total.Location = new System.Drawing.Point(858, 6);
            this.tb_quantity_finish_total.Name = "tb_quantity_finish_total";
            this.tb_quantity_finish_total.Size = new System.Drawing.Size(114, 19);
            this.tb_quantity_finish_total.TabIndex = 20;
            this.tb_quantity_finish_total.TabStop = false;
            this.tb_quantity_finish_total.Text = "0.00";
            // 
            // lTotal_quantity_finish
            // 
            this.lTotal_quantity_finish.AutoSize = true;
            this.lTotal_quantity_finish.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTotal_quantity_finish.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.lTotal_quantity_finish.Location = new System.Drawing.Point(806, 9);
            this.lTotal_quantity_finish.Name = "lTotal_quantity_finish";
            this.lTotal_quantity_finish.Size = new System.Drawing.Size(46, 13);
            this.lTotal_quantity_finish.TabIndex = 9;
            this.lTotal_quantity_finish.Text = "Færdige";
            // 
            // lTotal_quantity_done
            // 
            this.lTotal_quantity_done.AutoSize = true;
            this.lTotal_quantity_done.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTotal_quantity_done.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.lTotal_quantity_done.Location = new System.Drawing.Point(1003, 9);
            this.lTotal_quantity_done.Name = "lTotal_quantity_done";
            this.lTotal_quantity_done.Size = new System.Drawing.Size(54, 13);
            this.lTotal_quantity_done.TabIndex = 10;
            this.lTotal_quantity_done.Text = "Afsluttede";
            // 
            // local_menu_splitter
            // 
            this.local_menu_splitter.BackColor = System.Drawing.SystemColors.Control;
            this.local_menu_splitter.ButtonExtent = 100;
            this.local_menu_splitter.Dock = System.Windows.Forms.DockStyle.Right;
            this.local_menu_splitter.Location = new System.Drawing.Point(1613, 55);
            this.local_menu_splitter.Name = "local_menu_splitter";
            this.local_menu_splitter.RestoreExtent = 200;
            this.local_menu_splitter.Size = new System.Drawing.Size(10, 862);
            this.local_menu_splitter.TabIndex = 584;
            // 
            // local_menu_pnl
            // 
            // 
            // local_menu_pnl.ClientArea
            // 
            this.local_menu_pnl.ClientArea.Controls.Add(this.local_menu);
            this.local_menu_pnl.Dock = System.Windows.Forms.DockStyle.Right;
            this.local_menu_pnl.Location = new System.Drawing.Point(1623, 55);
            this.local_menu_pnl.Name = "local_menu_pnl";
            this.local_menu_pnl.Size = new System.Drawing.Size(0, 862);
            this.local_menu_pnl.TabIndex = 585;
            // 
            // local_menu
            // 
            this.local_menu.AcceptsFocus = Infragistics.Win.DefaultableBoolean.True;
            this.local_menu.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraExplorerBarItem1.Key = "list_to_excel";
            ultraExplorerBarItem1.Text = "Liste til Excel";
            ultraExplorerBarItem1.Visible = false;
            ultraExplorerBarItem2.Key = "lines_to_excel";
            ultraExplorerBarItem2.Text = "Linjer til Excel";
            ultraExplorerBarItem2.Visible = false;
            ultraExplorerBarGroup1.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem1,
            ultraExplorerBarItem2});
            ultraExplorerBarGroup1.Text = "Eksporter data";
            ultraExplorerBarGroup2.Key = "upd_lines";
            ultraExplorerBarGroup2.Text = "Opdatere linjer"; 
            ultraExplorerBarGroup2.Visible = false;

            ultraExplorerBarItem3.Key = "copy_order";
            ultraExplorerBarItem3.Text = "Kopier ordre";
            ultraExplorerBarItem3.Visible = false;

            ultraExplorerBarGroup3.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem3});
            ultraExplorerBarGroup3.Text = "Kopiering";
            this.local_menu.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1, 
            ultraExplorerBarGroup2,
            ultraExplorerBarGroup3});
            this.local_menu.Location = new System.Drawing.Point(0, 0);
            this.local_menu.Name = "local_menu";
            this.local_menu.Size = new System.Drawing.Size(0, 862);
            this.local_menu.StyleLibraryName = "LandaroStyle";
            this.local_menu.StyleSetName = "ExplorerBar_sub";
            this.local_menu.TabIndex = 0;
            this.local_menu.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.local_menu.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.VisualStudio;
            // 
            // ultraDesktopAlert1
            // 
            this.ultraDesktopAlert1.AnimationSpeed = Infragistics.Win.Misc.AnimationSpeed.Fast;
            this.ultraDesktopAlert1.AnimationStyleAutoClose = Infragistics.Win.Misc.AnimationStyle.SlideTowardsBottomRight;
            this.ultraDesktopAlert1.AnimationStyleShow = Infragistics.Win.Misc.AnimationStyle.SlideTowardsBottomRight;
            appearance141.BackColor = System.Drawing.Color.Yellow;
            this.ultraDesktopAlert1.Appearance = appearance141;
            this.ultraDesktopAlert1.AutoClose = Infragistics.Win.DefaultableBoolean.False;
            this.ultraDesktopAlert1.DropDownButtonVisible = Infragistics.Win.DefaultableBoolean.True;
            this.ultraDesktopAlert1.MultipleWindowDisplayStyle = Infragistics.Win.Misc.MultipleWindowDisplayStyle.Cascade;
            this.ultraDesktopAlert1.Style = Infragistics.Win.Misc.DesktopAlertStyle.MacOffice2008;
            this.ultraDesktopAlert1.UseAppStyling = false;
            this.ultraDesktopAlert1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // mps_table_form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1631, 925);
            this.Controls.Add(this.mcTab);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.local_menu_splitter);
            this.Controls.Add(this.local_menu_pnl);
            this.Controls.Add(this.mps_table_form_Fill_Panel);
            this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "mps_table_form";
            this.Text = "mps_table_form";
            this.Load += new System.EventHandler(this.mps_table_form_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mps_table_form_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_mps_table_list)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridLines)).EndInit();
            this.context_menu_lines.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false); 
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_mps_detail)).EndInit();
            this.gb_mps_detail.ResumeLayout(false);
            this.gb_mps_detail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_serie_numbers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_created_from)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_mps_info)).EndInit();
            this.gb_mps_info.ResumeLayout(false);
            this.gb_mps_info.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_cost_price_total)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_ordre_nr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_changed_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_changed_by)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_created_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_created_by)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_quantity_done)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_quantity_finish)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_location)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_department)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_cost_price)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_quantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_mps_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_mps_plan_start_data)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_mps_desc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_dim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_mps_status)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_batch_number)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_item_no)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_mps_no)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_mps_item_name)).EndInit();
            this.pLinjer.ResumeLayout(false);
            this.pLinjer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeTotal_quantity_done)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeTotal_quantity_finish)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_not_showen)).EndInit();
            this.gb_not_showen.ResumeLayout(false);
            this.gb_not_showen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_item_type)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_inven_locations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.mps_table_form_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mcTab)).EndInit();
            this.mcTab.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbTotaler)).EndInit();
            this.gbTotaler.ResumeLayout(false);
            this.gbTotaler.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_quantity_done_total)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_quantity_finish_total)).EndInit();
            this.local_menu_pnl.ClientArea.ResumeLayout(false);
            this.local_menu_pnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.local_menu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
