namespace Landaro.Vare
{
    partial class InvenSumForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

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
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grid_inven_sum = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gb_inventory = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbx_received_value = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbx_received = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbx_delivered_value = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbx_delivered = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbx_inventory_value = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbx_purch_line = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbx_sales_project_line = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbx_sales_work_line = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbx_sales_line = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbx_disponible_03 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbx_disponible_02 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbx_ordered = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbx_disponible_01 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbx_reserved = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbx_inventory = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label78 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.gb_inven_sum = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbx_maximum = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbx_minimum = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.cb_period = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.cb_type = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cb_location_coverage_alone = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cb_location_coverage_counting = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cb_location_coverage = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tbx_location_name = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label2 = new System.Windows.Forms.Label();
            this._DebitorPrisKode_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._DebitorPrisKode_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._DebitorPrisKode_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._DebitorPrisKode_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.InvenSum_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tc_inven_sum = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.tbx_mps_line = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label97 = new System.Windows.Forms.Label();
            this.label98 = new System.Windows.Forms.Label();
            this.tbx_mps_consumption = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label39 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_inven_sum)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_inventory)).BeginInit();
            this.gb_inventory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_received_value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_received)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_delivered_value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_delivered)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_inventory_value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_purch_line)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_sales_project_line)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_sales_work_line)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_sales_line)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_disponible_03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_disponible_02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_ordered)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_disponible_01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_reserved)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_inventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_inven_sum)).BeginInit();
            this.gb_inven_sum.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_maximum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_minimum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_period)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_type)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_location_coverage_alone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_location_coverage_counting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_location_coverage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_location_name)).BeginInit();
            this.InvenSum_Fill_Panel.ClientArea.SuspendLayout();
            this.InvenSum_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tc_inven_sum)).BeginInit();
            this.tc_inven_sum.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_mps_line)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_mps_consumption)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.grid_inven_sum);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(980, 787);
            // 
            // grid_inven_sum
            // 
            this.grid_inven_sum.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_inven_sum.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_inven_sum.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_inven_sum.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_inven_sum.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_inven_sum.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_inven_sum.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_inven_sum.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grid_inven_sum.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.grid_inven_sum.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_inven_sum.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_inven_sum.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_inven_sum.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.grid_inven_sum.DisplayLayout.Override.CellPadding = 0;
            this.grid_inven_sum.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Hidden;
            this.grid_inven_sum.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_inven_sum.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_inven_sum.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            this.grid_inven_sum.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_inven_sum.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_inven_sum.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_inven_sum.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_inven_sum.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_inven_sum.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_inven_sum.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_inven_sum.DisplayLayout.UseFixedHeaders = true;
            this.grid_inven_sum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_inven_sum.Location = new System.Drawing.Point(0, 0);
            this.grid_inven_sum.Name = "grid_inven_sum";
            this.grid_inven_sum.Size = new System.Drawing.Size(980, 787);
            this.grid_inven_sum.TabIndex = 6;
            this.grid_inven_sum.Text = "ultraGrid1";
            this.grid_inven_sum.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_inven_sum_InitializeLayout);
            this.grid_inven_sum.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_inven_sum_InitializeRow);
            this.grid_inven_sum.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grid_inven_sum_DoubleClickRow);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.gb_inventory);
            this.ultraTabPageControl4.Controls.Add(this.gb_inven_sum);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(980, 787);
            // 
            // gb_inventory
            // 
            this.gb_inventory.Controls.Add(this.tbx_mps_consumption);
            this.gb_inventory.Controls.Add(this.label39);
            this.gb_inventory.Controls.Add(this.label54);
            this.gb_inventory.Controls.Add(this.tbx_mps_line);
            this.gb_inventory.Controls.Add(this.label97);
            this.gb_inventory.Controls.Add(this.label98);
            this.gb_inventory.Controls.Add(this.tbx_received_value);
            this.gb_inventory.Controls.Add(this.tbx_received);
            this.gb_inventory.Controls.Add(this.tbx_delivered_value);
            this.gb_inventory.Controls.Add(this.tbx_delivered);
            this.gb_inventory.Controls.Add(this.tbx_inventory_value);
            this.gb_inventory.Controls.Add(this.tbx_purch_line);
            this.gb_inventory.Controls.Add(this.tbx_sales_project_line);
            this.gb_inventory.Controls.Add(this.tbx_sales_work_line);
            this.gb_inventory.Controls.Add(this.tbx_sales_line);
            this.gb_inventory.Controls.Add(this.tbx_disponible_03);
            this.gb_inventory.Controls.Add(this.tbx_disponible_02);
            this.gb_inventory.Controls.Add(this.tbx_ordered);
            this.gb_inventory.Controls.Add(this.tbx_disponible_01);
            this.gb_inventory.Controls.Add(this.tbx_reserved);
            this.gb_inventory.Controls.Add(this.tbx_inventory);
            this.gb_inventory.Controls.Add(this.label78);
            this.gb_inventory.Controls.Add(this.label76);
            this.gb_inventory.Controls.Add(this.label77);
            this.gb_inventory.Controls.Add(this.label79);
            this.gb_inventory.Controls.Add(this.label81);
            this.gb_inventory.Controls.Add(this.label75);
            this.gb_inventory.Controls.Add(this.label74);
            this.gb_inventory.Controls.Add(this.label73);
            this.gb_inventory.Controls.Add(this.label69);
            this.gb_inventory.Controls.Add(this.label27);
            this.gb_inventory.Controls.Add(this.label26);
            this.gb_inventory.Controls.Add(this.label71);
            this.gb_inventory.Controls.Add(this.label72);
            this.gb_inventory.Controls.Add(this.label68);
            this.gb_inventory.Controls.Add(this.label70);
            this.gb_inventory.Controls.Add(this.label63);
            this.gb_inventory.Controls.Add(this.label67);
            this.gb_inventory.Controls.Add(this.label48);
            this.gb_inventory.Controls.Add(this.label13);
            this.gb_inventory.Controls.Add(this.label87);
            this.gb_inventory.Controls.Add(this.label86);
            this.gb_inventory.Controls.Add(this.label85);
            this.gb_inventory.Controls.Add(this.label28);
            this.gb_inventory.Controls.Add(this.label11);
            this.gb_inventory.Controls.Add(this.label12);
            this.gb_inventory.Location = new System.Drawing.Point(255, 3);
            this.gb_inventory.Name = "gb_inventory";
            this.gb_inventory.Size = new System.Drawing.Size(273, 557);
            this.gb_inventory.TabIndex = 559;
            this.gb_inventory.Text = "Beholdning";
            // 
            // tbx_received_value
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColorDisabled = System.Drawing.Color.White;
            appearance1.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbx_received_value.Appearance = appearance1;
            this.tbx_received_value.BackColor = System.Drawing.Color.White;
            this.tbx_received_value.Location = new System.Drawing.Point(125, 518);
            this.tbx_received_value.MaskInput = "{double:-9.2}";
            this.tbx_received_value.Name = "tbx_received_value";
            this.tbx_received_value.Nullable = true;
            this.tbx_received_value.NullText = "0";
            this.tbx_received_value.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbx_received_value.PromptChar = ' ';
            this.tbx_received_value.ReadOnly = true;
            this.tbx_received_value.Size = new System.Drawing.Size(127, 21);
            this.tbx_received_value.TabIndex = 709;
            this.tbx_received_value.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbx_received_value.TabStop = false;
            this.tbx_received_value.UseAppStyling = false;
            // 
            // tbx_received
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BackColorDisabled = System.Drawing.Color.White;
            appearance2.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbx_received.Appearance = appearance2;
            this.tbx_received.BackColor = System.Drawing.Color.White;
            this.tbx_received.Location = new System.Drawing.Point(125, 491);
            this.tbx_received.MaskInput = "{double:-9.2}";
            this.tbx_received.Name = "tbx_received";
            this.tbx_received.Nullable = true;
            this.tbx_received.NullText = "0";
            this.tbx_received.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbx_received.PromptChar = ' ';
            this.tbx_received.ReadOnly = true;
            this.tbx_received.Size = new System.Drawing.Size(127, 21);
            this.tbx_received.TabIndex = 708;
            this.tbx_received.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbx_received.TabStop = false;
            this.tbx_received.UseAppStyling = false;
            // 
            // tbx_delivered_value
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.BackColorDisabled = System.Drawing.Color.White;
            appearance3.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbx_delivered_value.Appearance = appearance3;
            this.tbx_delivered_value.BackColor = System.Drawing.Color.White;
            this.tbx_delivered_value.Location = new System.Drawing.Point(125, 455);
            this.tbx_delivered_value.MaskInput = "{double:-9.2}";
            this.tbx_delivered_value.Name = "tbx_delivered_value";
            this.tbx_delivered_value.Nullable = true;
            this.tbx_delivered_value.NullText = "0";
            this.tbx_delivered_value.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbx_delivered_value.PromptChar = ' ';
            this.tbx_delivered_value.ReadOnly = true;
            this.tbx_delivered_value.Size = new System.Drawing.Size(127, 21);
            this.tbx_delivered_value.TabIndex = 707;
            this.tbx_delivered_value.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbx_delivered_value.TabStop = false;
            this.tbx_delivered_value.UseAppStyling = false;
            // 
            // tbx_delivered
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.BackColorDisabled = System.Drawing.Color.White;
            appearance4.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbx_delivered.Appearance = appearance4;
            this.tbx_delivered.BackColor = System.Drawing.Color.White;
            this.tbx_delivered.Location = new System.Drawing.Point(125, 428);
            this.tbx_delivered.MaskInput = "{double:-9.2}";
            this.tbx_delivered.Name = "tbx_delivered";
            this.tbx_delivered.Nullable = true;
            this.tbx_delivered.NullText = "0";
            this.tbx_delivered.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbx_delivered.PromptChar = ' ';
            this.tbx_delivered.ReadOnly = true;
            this.tbx_delivered.Size = new System.Drawing.Size(127, 21);
            this.tbx_delivered.TabIndex = 706;
            this.tbx_delivered.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbx_delivered.TabStop = false;
            this.tbx_delivered.UseAppStyling = false;
            // 
            // tbx_inventory_value
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            appearance5.BackColorDisabled = System.Drawing.Color.White;
            appearance5.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbx_inventory_value.Appearance = appearance5;
            this.tbx_inventory_value.BackColor = System.Drawing.Color.White;
            this.tbx_inventory_value.Location = new System.Drawing.Point(125, 392);
            this.tbx_inventory_value.MaskInput = "{double:-9.2}";
            this.tbx_inventory_value.Name = "tbx_inventory_value";
            this.tbx_inventory_value.Nullable = true;
            this.tbx_inventory_value.NullText = "0";
            this.tbx_inventory_value.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbx_inventory_value.PromptChar = ' ';
            this.tbx_inventory_value.ReadOnly = true;
            this.tbx_inventory_value.Size = new System.Drawing.Size(127, 21);
            this.tbx_inventory_value.TabIndex = 705;
            this.tbx_inventory_value.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbx_inventory_value.TabStop = false;
            this.tbx_inventory_value.UseAppStyling = false;
            // 
            // tbx_purch_line
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            appearance6.BackColorDisabled = System.Drawing.Color.White;
            appearance6.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbx_purch_line.Appearance = appearance6;
            this.tbx_purch_line.BackColor = System.Drawing.Color.White;
            this.tbx_purch_line.Location = new System.Drawing.Point(125, 280);
            this.tbx_purch_line.MaskInput = "{double:-9.2}";
            this.tbx_purch_line.Name = "tbx_purch_line";
            this.tbx_purch_line.Nullable = true;
            this.tbx_purch_line.NullText = "0";
            this.tbx_purch_line.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbx_purch_line.PromptChar = ' ';
            this.tbx_purch_line.ReadOnly = true;
            this.tbx_purch_line.Size = new System.Drawing.Size(127, 21);
            this.tbx_purch_line.TabIndex = 702;
            this.tbx_purch_line.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbx_purch_line.TabStop = false;
            this.tbx_purch_line.UseAppStyling = false;
            // 
            // tbx_sales_project_line
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.BackColorDisabled = System.Drawing.Color.White;
            appearance7.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbx_sales_project_line.Appearance = appearance7;
            this.tbx_sales_project_line.BackColor = System.Drawing.Color.White;
            this.tbx_sales_project_line.Location = new System.Drawing.Point(126, 192);
            this.tbx_sales_project_line.MaskInput = "{double:-9.2}";
            this.tbx_sales_project_line.Name = "tbx_sales_project_line";
            this.tbx_sales_project_line.Nullable = true;
            this.tbx_sales_project_line.NullText = "0";
            this.tbx_sales_project_line.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbx_sales_project_line.PromptChar = ' ';
            this.tbx_sales_project_line.ReadOnly = true;
            this.tbx_sales_project_line.Size = new System.Drawing.Size(127, 21);
            this.tbx_sales_project_line.TabIndex = 701;
            this.tbx_sales_project_line.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbx_sales_project_line.TabStop = false;
            this.tbx_sales_project_line.UseAppStyling = false;
            // 
            // tbx_sales_work_line
            // 
            appearance8.BackColor = System.Drawing.Color.White;
            appearance8.BackColorDisabled = System.Drawing.Color.White;
            appearance8.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbx_sales_work_line.Appearance = appearance8;
            this.tbx_sales_work_line.BackColor = System.Drawing.Color.White;
            this.tbx_sales_work_line.Location = new System.Drawing.Point(126, 166);
            this.tbx_sales_work_line.MaskInput = "{double:-9.2}";
            this.tbx_sales_work_line.Name = "tbx_sales_work_line";
            this.tbx_sales_work_line.Nullable = true;
            this.tbx_sales_work_line.NullText = "0";
            this.tbx_sales_work_line.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbx_sales_work_line.PromptChar = ' ';
            this.tbx_sales_work_line.ReadOnly = true;
            this.tbx_sales_work_line.Size = new System.Drawing.Size(127, 21);
            this.tbx_sales_work_line.TabIndex = 700;
            this.tbx_sales_work_line.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbx_sales_work_line.TabStop = false;
            this.tbx_sales_work_line.UseAppStyling = false;
            // 
            // tbx_sales_line
            // 
            appearance9.BackColor = System.Drawing.Color.White;
            appearance9.BackColorDisabled = System.Drawing.Color.White;
            appearance9.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbx_sales_line.Appearance = appearance9;
            this.tbx_sales_line.BackColor = System.Drawing.Color.White;
            this.tbx_sales_line.Location = new System.Drawing.Point(126, 139);
            this.tbx_sales_line.MaskInput = "{double:-9.2}";
            this.tbx_sales_line.Name = "tbx_sales_line";
            this.tbx_sales_line.Nullable = true;
            this.tbx_sales_line.NullText = "0";
            this.tbx_sales_line.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbx_sales_line.PromptChar = ' ';
            this.tbx_sales_line.ReadOnly = true;
            this.tbx_sales_line.Size = new System.Drawing.Size(127, 21);
            this.tbx_sales_line.TabIndex = 699;
            this.tbx_sales_line.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbx_sales_line.TabStop = false;
            this.tbx_sales_line.UseAppStyling = false;
            // 
            // tbx_disponible_03
            // 
            appearance10.BackColor = System.Drawing.Color.White;
            appearance10.BackColorDisabled = System.Drawing.Color.White;
            appearance10.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbx_disponible_03.Appearance = appearance10;
            this.tbx_disponible_03.BackColor = System.Drawing.Color.White;
            this.tbx_disponible_03.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbx_disponible_03.Location = new System.Drawing.Point(125, 334);
            this.tbx_disponible_03.MaskInput = "{double:-9.2}";
            this.tbx_disponible_03.Name = "tbx_disponible_03";
            this.tbx_disponible_03.Nullable = true;
            this.tbx_disponible_03.NullText = "0";
            this.tbx_disponible_03.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbx_disponible_03.PromptChar = ' ';
            this.tbx_disponible_03.ReadOnly = true;
            this.tbx_disponible_03.Size = new System.Drawing.Size(127, 21);
            this.tbx_disponible_03.TabIndex = 698;
            this.tbx_disponible_03.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbx_disponible_03.TabStop = false;
            this.tbx_disponible_03.UseAppStyling = false;
            // 
            // tbx_disponible_02
            // 
            appearance11.BackColor = System.Drawing.Color.White;
            appearance11.BackColorDisabled = System.Drawing.Color.White;
            appearance11.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbx_disponible_02.Appearance = appearance11;
            this.tbx_disponible_02.BackColor = System.Drawing.Color.White;
            this.tbx_disponible_02.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbx_disponible_02.Location = new System.Drawing.Point(125, 246);
            this.tbx_disponible_02.MaskInput = "{double:-9.2}";
            this.tbx_disponible_02.Name = "tbx_disponible_02";
            this.tbx_disponible_02.Nullable = true;
            this.tbx_disponible_02.NullText = "0";
            this.tbx_disponible_02.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbx_disponible_02.PromptChar = ' ';
            this.tbx_disponible_02.ReadOnly = true;
            this.tbx_disponible_02.Size = new System.Drawing.Size(127, 21);
            this.tbx_disponible_02.TabIndex = 697;
            this.tbx_disponible_02.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbx_disponible_02.TabStop = false;
            this.tbx_disponible_02.UseAppStyling = false;
            // 
            // tbx_ordered
            // 
            appearance12.BackColor = System.Drawing.Color.White;
            appearance12.BackColorDisabled = System.Drawing.Color.White;
            appearance12.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbx_ordered.Appearance = appearance12;
            this.tbx_ordered.BackColor = System.Drawing.Color.White;
            this.tbx_ordered.Location = new System.Drawing.Point(125, 76);
            this.tbx_ordered.MaskInput = "{double:-9.2}";
            this.tbx_ordered.Name = "tbx_ordered";
            this.tbx_ordered.Nullable = true;
            this.tbx_ordered.NullText = "0";
            this.tbx_ordered.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbx_ordered.PromptChar = ' ';
            this.tbx_ordered.ReadOnly = true;
            this.tbx_ordered.Size = new System.Drawing.Size(127, 21);
            this.tbx_ordered.TabIndex = 696;
            this.tbx_ordered.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbx_ordered.TabStop = false;
            this.tbx_ordered.UseAppStyling = false;
            // 
            // tbx_disponible_01
            // 
            appearance13.BackColor = System.Drawing.Color.White;
            appearance13.BackColorDisabled = System.Drawing.Color.White;
            appearance13.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbx_disponible_01.Appearance = appearance13;
            this.tbx_disponible_01.BackColor = System.Drawing.Color.White;
            this.tbx_disponible_01.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbx_disponible_01.Location = new System.Drawing.Point(125, 103);
            this.tbx_disponible_01.MaskInput = "{double:-9.2}";
            this.tbx_disponible_01.Name = "tbx_disponible_01";
            this.tbx_disponible_01.Nullable = true;
            this.tbx_disponible_01.NullText = "0";
            this.tbx_disponible_01.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbx_disponible_01.PromptChar = ' ';
            this.tbx_disponible_01.ReadOnly = true;
            this.tbx_disponible_01.Size = new System.Drawing.Size(127, 21);
            this.tbx_disponible_01.TabIndex = 695;
            this.tbx_disponible_01.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbx_disponible_01.TabStop = false;
            this.tbx_disponible_01.UseAppStyling = false;
            // 
            // tbx_reserved
            // 
            appearance14.BackColor = System.Drawing.Color.White;
            appearance14.BackColorDisabled = System.Drawing.Color.White;
            appearance14.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbx_reserved.Appearance = appearance14;
            this.tbx_reserved.BackColor = System.Drawing.Color.White;
            this.tbx_reserved.Location = new System.Drawing.Point(125, 49);
            this.tbx_reserved.MaskInput = "{double:-9.2}";
            this.tbx_reserved.Name = "tbx_reserved";
            this.tbx_reserved.Nullable = true;
            this.tbx_reserved.NullText = "0";
            this.tbx_reserved.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbx_reserved.PromptChar = ' ';
            this.tbx_reserved.ReadOnly = true;
            this.tbx_reserved.Size = new System.Drawing.Size(127, 21);
            this.tbx_reserved.TabIndex = 694;
            this.tbx_reserved.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbx_reserved.TabStop = false;
            this.tbx_reserved.UseAppStyling = false;
            // 
            // tbx_inventory
            // 
            appearance15.BackColor = System.Drawing.Color.White;
            appearance15.BackColorDisabled = System.Drawing.Color.White;
            appearance15.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbx_inventory.Appearance = appearance15;
            this.tbx_inventory.BackColor = System.Drawing.Color.White;
            this.tbx_inventory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbx_inventory.Location = new System.Drawing.Point(125, 22);
            this.tbx_inventory.MaskInput = "{double:-9.2}";
            this.tbx_inventory.Name = "tbx_inventory";
            this.tbx_inventory.Nullable = true;
            this.tbx_inventory.NullText = "0";
            this.tbx_inventory.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbx_inventory.PromptChar = ' ';
            this.tbx_inventory.ReadOnly = true;
            this.tbx_inventory.Size = new System.Drawing.Size(127, 21);
            this.tbx_inventory.TabIndex = 693;
            this.tbx_inventory.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbx_inventory.TabStop = false;
            this.tbx_inventory.UseAppStyling = false;
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(4, 523);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(82, 13);
            this.label78.TabIndex = 545;
            this.label78.Text = "Modtaget værdi";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(4, 460);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(74, 13);
            this.label76.TabIndex = 543;
            this.label76.Text = "Trukket værdi";
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(4, 397);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(90, 13);
            this.label77.TabIndex = 542;
            this.label77.Text = "Beholdning værdi";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(3, 409);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(253, 13);
            this.label79.TabIndex = 546;
            this.label79.Text = "_________________________________________";
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(5, 472);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(253, 13);
            this.label81.TabIndex = 547;
            this.label81.Text = "_________________________________________";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label75.ForeColor = System.Drawing.Color.Green;
            this.label75.Location = new System.Drawing.Point(107, 284);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(14, 13);
            this.label75.TabIndex = 531;
            this.label75.Text = "+";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label74.ForeColor = System.Drawing.Color.Green;
            this.label74.Location = new System.Drawing.Point(108, 80);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(14, 13);
            this.label74.TabIndex = 530;
            this.label74.Text = "+";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label73.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label73.Location = new System.Drawing.Point(108, 196);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(11, 13);
            this.label73.TabIndex = 529;
            this.label73.Text = "-";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label69.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label69.Location = new System.Drawing.Point(108, 169);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(11, 13);
            this.label69.TabIndex = 528;
            this.label69.Text = "-";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label27.Location = new System.Drawing.Point(108, 142);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(11, 13);
            this.label27.TabIndex = 527;
            this.label27.Text = "-";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label26.Location = new System.Drawing.Point(108, 53);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(11, 13);
            this.label26.TabIndex = 526;
            this.label26.Text = "-";
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(5, 496);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(80, 13);
            this.label71.TabIndex = 525;
            this.label71.Text = "Modtaget (Køb)";
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(4, 433);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(74, 13);
            this.label72.TabIndex = 524;
            this.label72.Text = "Trukket (Salg)";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label68.Location = new System.Drawing.Point(5, 338);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(66, 13);
            this.label68.TabIndex = 520;
            this.label68.Text = "Disponible";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(5, 284);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(57, 13);
            this.label70.TabIndex = 519;
            this.label70.Text = "Linje (Køb)";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label63.Location = new System.Drawing.Point(5, 250);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(66, 13);
            this.label63.TabIndex = 515;
            this.label63.Text = "Disponible";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(5, 261);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(253, 13);
            this.label67.TabIndex = 517;
            this.label67.Text = "_________________________________________";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(6, 196);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(71, 13);
            this.label48.TabIndex = 514;
            this.label48.Text = "Linje (Projekt)";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 169);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(97, 13);
            this.label13.TabIndex = 512;
            this.label13.Text = "Linje (Arbejdsordre)";
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(6, 80);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(63, 13);
            this.label87.TabIndex = 66;
            this.label87.Text = "Bestilt (Køb)";
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(6, 142);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(59, 13);
            this.label86.TabIndex = 64;
            this.label86.Text = "Linje (Salg)";
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(6, 53);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(89, 13);
            this.label85.TabIndex = 62;
            this.label85.Text = "Reserveret (Salg)";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(6, 107);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(66, 13);
            this.label28.TabIndex = 21;
            this.label28.Text = "Disponible";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(6, 26);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(70, 13);
            this.label11.TabIndex = 13;
            this.label11.Text = "Beholdning";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 118);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(253, 13);
            this.label12.TabIndex = 510;
            this.label12.Text = "_________________________________________";
            // 
            // gb_inven_sum
            // 
            this.gb_inven_sum.Controls.Add(this.tbx_maximum);
            this.gb_inven_sum.Controls.Add(this.tbx_minimum);
            this.gb_inven_sum.Controls.Add(this.cb_period);
            this.gb_inven_sum.Controls.Add(this.label6);
            this.gb_inven_sum.Controls.Add(this.cb_type);
            this.gb_inven_sum.Controls.Add(this.label5);
            this.gb_inven_sum.Controls.Add(this.label4);
            this.gb_inven_sum.Controls.Add(this.label3);
            this.gb_inven_sum.Controls.Add(this.cb_location_coverage_alone);
            this.gb_inven_sum.Controls.Add(this.cb_location_coverage_counting);
            this.gb_inven_sum.Controls.Add(this.cb_location_coverage);
            this.gb_inven_sum.Controls.Add(this.tbx_location_name);
            this.gb_inven_sum.Controls.Add(this.label2);
            this.gb_inven_sum.Location = new System.Drawing.Point(0, 0);
            this.gb_inven_sum.Name = "gb_inven_sum";
            this.gb_inven_sum.Size = new System.Drawing.Size(249, 560);
            this.gb_inven_sum.TabIndex = 558;
            this.gb_inven_sum.Text = "Generelt";
            // 
            // tbx_maximum
            // 
            appearance16.BackColor = System.Drawing.Color.White;
            appearance16.BackColorDisabled = System.Drawing.Color.White;
            appearance16.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbx_maximum.Appearance = appearance16;
            this.tbx_maximum.BackColor = System.Drawing.Color.White;
            this.tbx_maximum.Location = new System.Drawing.Point(89, 134);
            this.tbx_maximum.MaskInput = "{double:-9.2}";
            this.tbx_maximum.Name = "tbx_maximum";
            this.tbx_maximum.Nullable = true;
            this.tbx_maximum.NullText = "0";
            this.tbx_maximum.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbx_maximum.PromptChar = ' ';
            this.tbx_maximum.ReadOnly = true;
            this.tbx_maximum.Size = new System.Drawing.Size(141, 21);
            this.tbx_maximum.TabIndex = 696;
            this.tbx_maximum.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbx_maximum.TabStop = false;
            this.tbx_maximum.UseAppStyling = false;
            // 
            // tbx_minimum
            // 
            appearance17.BackColor = System.Drawing.Color.White;
            appearance17.BackColorDisabled = System.Drawing.Color.White;
            appearance17.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbx_minimum.Appearance = appearance17;
            this.tbx_minimum.BackColor = System.Drawing.Color.White;
            this.tbx_minimum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbx_minimum.Location = new System.Drawing.Point(89, 107);
            this.tbx_minimum.MaskInput = "{double:-9.2}";
            this.tbx_minimum.Name = "tbx_minimum";
            this.tbx_minimum.Nullable = true;
            this.tbx_minimum.NullText = "0";
            this.tbx_minimum.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbx_minimum.PromptChar = ' ';
            this.tbx_minimum.ReadOnly = true;
            this.tbx_minimum.Size = new System.Drawing.Size(141, 21);
            this.tbx_minimum.TabIndex = 695;
            this.tbx_minimum.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbx_minimum.TabStop = false;
            this.tbx_minimum.UseAppStyling = false;
            // 
            // cb_period
            // 
            appearance18.BackColor = System.Drawing.Color.White;
            this.cb_period.Appearance = appearance18;
            this.cb_period.BackColor = System.Drawing.Color.White;
            this.cb_period.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = ((short)(1));
            valueListItem1.DisplayText = "1 dag";
            valueListItem2.DataValue = ((short)(2));
            valueListItem2.DisplayText = "2 dag";
            valueListItem3.DataValue = ((short)(3));
            valueListItem3.DisplayText = "3 dag";
            valueListItem4.DataValue = ((short)(4));
            valueListItem4.DisplayText = "4 dag";
            this.cb_period.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
            this.cb_period.LimitToList = true;
            this.cb_period.Location = new System.Drawing.Point(89, 80);
            this.cb_period.Name = "cb_period";
            this.cb_period.ReadOnly = true;
            this.cb_period.Size = new System.Drawing.Size(141, 21);
            this.cb_period.TabIndex = 30;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 57);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(31, 13);
            this.label6.TabIndex = 690;
            this.label6.Text = "Type";
            // 
            // cb_type
            // 
            appearance19.BackColor = System.Drawing.Color.White;
            this.cb_type.Appearance = appearance19;
            this.cb_type.BackColor = System.Drawing.Color.White;
            this.cb_type.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cb_type.LimitToList = true;
            this.cb_type.Location = new System.Drawing.Point(89, 53);
            this.cb_type.Name = "cb_type";
            this.cb_type.ReadOnly = true;
            this.cb_type.Size = new System.Drawing.Size(141, 21);
            this.cb_type.TabIndex = 20;
            this.cb_type.ValueChanged += new System.EventHandler(this.cb_type_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 138);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 13);
            this.label5.TabIndex = 687;
            this.label5.Text = "Maximum";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 111);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 13);
            this.label4.TabIndex = 685;
            this.label4.Text = "Minimum";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 13);
            this.label3.TabIndex = 683;
            this.label3.Text = "Periode";
            // 
            // cb_location_coverage_alone
            // 
            this.cb_location_coverage_alone.AutoSize = true;
            this.cb_location_coverage_alone.Enabled = false;
            this.cb_location_coverage_alone.Location = new System.Drawing.Point(9, 410);
            this.cb_location_coverage_alone.Name = "cb_location_coverage_alone";
            this.cb_location_coverage_alone.Size = new System.Drawing.Size(224, 17);
            this.cb_location_coverage_alone.TabIndex = 680;
            this.cb_location_coverage_alone.Text = "Lagersted skal altid varedisponers alene";
            this.cb_location_coverage_alone.Visible = false;
            // 
            // cb_location_coverage_counting
            // 
            this.cb_location_coverage_counting.AutoSize = true;
            this.cb_location_coverage_counting.Enabled = false;
            this.cb_location_coverage_counting.Location = new System.Drawing.Point(9, 436);
            this.cb_location_coverage_counting.Name = "cb_location_coverage_counting";
            this.cb_location_coverage_counting.Size = new System.Drawing.Size(233, 17);
            this.cb_location_coverage_counting.TabIndex = 679;
            this.cb_location_coverage_counting.Text = "Lagersted medtages IKKE i lageroptælling";
            this.cb_location_coverage_counting.Visible = false;
            // 
            // cb_location_coverage
            // 
            this.cb_location_coverage.AutoSize = true;
            this.cb_location_coverage.Enabled = false;
            this.cb_location_coverage.Location = new System.Drawing.Point(9, 384);
            this.cb_location_coverage.Name = "cb_location_coverage";
            this.cb_location_coverage.Size = new System.Drawing.Size(175, 17);
            this.cb_location_coverage.TabIndex = 678;
            this.cb_location_coverage.Text = "Lagersted varedisponers IKKE";
            this.cb_location_coverage.Visible = false;
            // 
            // tbx_location_name
            // 
            appearance20.BackColor = System.Drawing.Color.White;
            this.tbx_location_name.Appearance = appearance20;
            this.tbx_location_name.BackColor = System.Drawing.Color.White;
            this.tbx_location_name.Location = new System.Drawing.Point(89, 26);
            this.tbx_location_name.Name = "tbx_location_name";
            this.tbx_location_name.ReadOnly = true;
            this.tbx_location_name.Size = new System.Drawing.Size(141, 21);
            this.tbx_location_name.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Lagersted";
            // 
            // _DebitorPrisKode_Toolbars_Dock_Area_Top
            // 
            this._DebitorPrisKode_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DebitorPrisKode_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DebitorPrisKode_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._DebitorPrisKode_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DebitorPrisKode_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._DebitorPrisKode_Toolbars_Dock_Area_Top.Name = "_DebitorPrisKode_Toolbars_Dock_Area_Top";
            this._DebitorPrisKode_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1000, 55);
            this._DebitorPrisKode_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _DebitorPrisKode_Toolbars_Dock_Area_Bottom
            // 
            this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 868);
            this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.Name = "_DebitorPrisKode_Toolbars_Dock_Area_Bottom";
            this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1000, 8);
            this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _DebitorPrisKode_Toolbars_Dock_Area_Left
            // 
            this._DebitorPrisKode_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DebitorPrisKode_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DebitorPrisKode_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._DebitorPrisKode_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DebitorPrisKode_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._DebitorPrisKode_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._DebitorPrisKode_Toolbars_Dock_Area_Left.Name = "_DebitorPrisKode_Toolbars_Dock_Area_Left";
            this._DebitorPrisKode_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 813);
            this._DebitorPrisKode_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _DebitorPrisKode_Toolbars_Dock_Area_Right
            // 
            this._DebitorPrisKode_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DebitorPrisKode_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DebitorPrisKode_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._DebitorPrisKode_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DebitorPrisKode_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._DebitorPrisKode_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(992, 55);
            this._DebitorPrisKode_Toolbars_Dock_Area_Right.Name = "_DebitorPrisKode_Toolbars_Dock_Area_Right";
            this._DebitorPrisKode_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 813);
            this._DebitorPrisKode_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // InvenSum_Fill_Panel
            // 
            this.InvenSum_Fill_Panel.ClientArea.Controls.Add(this.tc_inven_sum);
            this.InvenSum_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.InvenSum_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InvenSum_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.InvenSum_Fill_Panel.Name = "InvenSum_Fill_Panel";
            this.InvenSum_Fill_Panel.Size = new System.Drawing.Size(984, 813);
            this.InvenSum_Fill_Panel.TabIndex = 8;
            // 
            // tc_inven_sum
            // 
            this.tc_inven_sum.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tc_inven_sum.Controls.Add(this.ultraTabPageControl4);
            this.tc_inven_sum.Controls.Add(this.ultraTabPageControl6);
            this.tc_inven_sum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_inven_sum.Location = new System.Drawing.Point(0, 0);
            this.tc_inven_sum.Name = "tc_inven_sum";
            this.tc_inven_sum.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tc_inven_sum.Size = new System.Drawing.Size(984, 813);
            this.tc_inven_sum.TabIndex = 13;
            ultraTab1.TabPage = this.ultraTabPageControl6;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = this.ultraTabPageControl4;
            ultraTab2.Text = "Generelt";
            this.tc_inven_sum.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.tc_inven_sum.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tc_inven_sum_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(980, 787);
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
            // tbx_mps_line
            // 
            appearance21.BackColor = System.Drawing.Color.White;
            appearance21.BackColorDisabled = System.Drawing.Color.White;
            appearance21.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbx_mps_line.Appearance = appearance21;
            this.tbx_mps_line.BackColor = System.Drawing.Color.White;
            this.tbx_mps_line.Location = new System.Drawing.Point(125, 307);
            this.tbx_mps_line.MaskInput = "{double:-9.2}";
            this.tbx_mps_line.Name = "tbx_mps_line";
            this.tbx_mps_line.Nullable = true;
            this.tbx_mps_line.NullText = "0";
            this.tbx_mps_line.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbx_mps_line.PromptChar = ' ';
            this.tbx_mps_line.ReadOnly = true;
            this.tbx_mps_line.Size = new System.Drawing.Size(127, 21);
            this.tbx_mps_line.TabIndex = 712;
            this.tbx_mps_line.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbx_mps_line.TabStop = false;
            this.tbx_mps_line.UseAppStyling = false;
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label97.ForeColor = System.Drawing.Color.Green;
            this.label97.Location = new System.Drawing.Point(108, 311);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(14, 13);
            this.label97.TabIndex = 711;
            this.label97.Text = "+";
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point(6, 311);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(61, 13);
            this.label98.TabIndex = 710;
            this.label98.Text = "Linje (MPS)";
            // 
            // tbx_mps_consumption
            // 
            appearance22.BackColor = System.Drawing.Color.White;
            appearance22.BackColorDisabled = System.Drawing.Color.White;
            appearance22.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbx_mps_consumption.Appearance = appearance22;
            this.tbx_mps_consumption.BackColor = System.Drawing.Color.White;
            this.tbx_mps_consumption.Location = new System.Drawing.Point(125, 219);
            this.tbx_mps_consumption.MaskInput = "{double:-9.2}";
            this.tbx_mps_consumption.Name = "tbx_mps_consumption";
            this.tbx_mps_consumption.Nullable = true;
            this.tbx_mps_consumption.NullText = "0";
            this.tbx_mps_consumption.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbx_mps_consumption.PromptChar = ' ';
            this.tbx_mps_consumption.ReadOnly = true;
            this.tbx_mps_consumption.Size = new System.Drawing.Size(127, 21);
            this.tbx_mps_consumption.TabIndex = 715;
            this.tbx_mps_consumption.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbx_mps_consumption.TabStop = false;
            this.tbx_mps_consumption.UseAppStyling = false;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label39.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label39.Location = new System.Drawing.Point(108, 223);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(11, 13);
            this.label39.TabIndex = 714;
            this.label39.Text = "-";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(6, 223);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(97, 13);
            this.label54.TabIndex = 713;
            this.label54.Text = "Linje forbrug (MPS)";
            // 
            // InvenSum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 876);
            this.Controls.Add(this.InvenSum_Fill_Panel);
            this.Controls.Add(this._DebitorPrisKode_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._DebitorPrisKode_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._DebitorPrisKode_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._DebitorPrisKode_Toolbars_Dock_Area_Top);
            this.Name = "InvenSum";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "InvenSum";
            this.Load += new System.EventHandler(this.InvenSum_Load);
            this.Shown += new System.EventHandler(this.InvenSum_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InvenSum_KeyDown);
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_inven_sum)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_inventory)).EndInit();
            this.gb_inventory.ResumeLayout(false);
            this.gb_inventory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_received_value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_received)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_delivered_value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_delivered)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_inventory_value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_purch_line)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_sales_project_line)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_sales_work_line)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_sales_line)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_disponible_03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_disponible_02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_ordered)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_disponible_01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_reserved)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_inventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_inven_sum)).EndInit();
            this.gb_inven_sum.ResumeLayout(false);
            this.gb_inven_sum.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_maximum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_minimum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_period)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_type)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_location_coverage_alone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_location_coverage_counting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_location_coverage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_location_name)).EndInit();
            this.InvenSum_Fill_Panel.ClientArea.ResumeLayout(false);
            this.InvenSum_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tc_inven_sum)).EndInit();
            this.tc_inven_sum.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_mps_line)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_mps_consumption)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DebitorPrisKode_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DebitorPrisKode_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DebitorPrisKode_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DebitorPrisKode_Toolbars_Dock_Area_Right;
        private Infragistics.Win.Misc.UltraPanel InvenSum_Fill_Panel;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tc_inven_sum;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.Misc.UltraGroupBox gb_inven_sum;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_location_coverage_alone;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_location_coverage_counting;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_location_coverage;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_location_name;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_inven_sum;
        private Infragistics.Win.Misc.UltraGroupBox gb_inventory;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_type;
        private System.Windows.Forms.Label label6;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_period;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label81;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor tbx_purch_line;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor tbx_sales_project_line;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor tbx_sales_work_line;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor tbx_sales_line;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor tbx_disponible_03;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor tbx_disponible_02;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor tbx_ordered;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor tbx_disponible_01;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor tbx_reserved;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor tbx_inventory;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor tbx_received_value;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor tbx_received;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor tbx_delivered_value;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor tbx_delivered;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor tbx_inventory_value;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor tbx_maximum;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor tbx_minimum;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor tbx_mps_line;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.Label label98;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor tbx_mps_consumption;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label54;
    }
}
