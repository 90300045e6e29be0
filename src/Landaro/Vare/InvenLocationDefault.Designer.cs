namespace Landaro.Vare
{
    partial class InvenLocationDefault
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InvenLocationDefault));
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
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grid_default_inven_sum = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gbIvenJornalEntries = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.bu_save_inven_sum_default_db = new Infragistics.Win.Misc.UltraButton();
            this.rbIs_active = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.bu_create_inven_sum = new Infragistics.Win.Misc.UltraButton();
            this.cb_inven_locations = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grid_default_csv_file = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.pb_file_layout_1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.pb_file_layout = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.bu_create_default_inven_sum_500 = new Infragistics.Win.Misc.UltraButton();
            this.tb_default_csv_file = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.bu_bowse_default_csv_file = new Infragistics.Win.Misc.UltraButton();
            this.bu_import_default_csv_file = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.cb_type = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cb_inven_jour_entries_line_action = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.InvenJourEntries_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcInvenJourEntries = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_default_inven_sum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbIvenJornalEntries)).BeginInit();
            this.gbIvenJornalEntries.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbIs_active)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_inven_locations)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_default_csv_file)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_default_csv_file)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_type)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_inven_jour_entries_line_action)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.InvenJourEntries_Fill_Panel.ClientArea.SuspendLayout();
            this.InvenJourEntries_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcInvenJourEntries)).BeginInit();
            this.tcInvenJourEntries.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.grid_default_inven_sum);
            this.ultraTabPageControl1.Controls.Add(this.gbIvenJornalEntries);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1180, 761);
            // 
            // grid_default_inven_sum
            // 
            this.grid_default_inven_sum.AllowDrop = true;
            this.grid_default_inven_sum.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_default_inven_sum.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_default_inven_sum.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.grid_default_inven_sum.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            this.grid_default_inven_sum.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_default_inven_sum.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_default_inven_sum.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_default_inven_sum.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_default_inven_sum.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grid_default_inven_sum.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.grid_default_inven_sum.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.grid_default_inven_sum.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_default_inven_sum.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_default_inven_sum.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_default_inven_sum.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.grid_default_inven_sum.DisplayLayout.Override.CellPadding = 0;
            this.grid_default_inven_sum.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.grid_default_inven_sum.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_default_inven_sum.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_default_inven_sum.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.grid_default_inven_sum.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.grid_default_inven_sum.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_default_inven_sum.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_default_inven_sum.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_default_inven_sum.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_default_inven_sum.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_default_inven_sum.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_default_inven_sum.DisplayLayout.UseFixedHeaders = true;
            this.grid_default_inven_sum.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_default_inven_sum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_default_inven_sum.Location = new System.Drawing.Point(0, 106);
            this.grid_default_inven_sum.Name = "grid_default_inven_sum";
            this.grid_default_inven_sum.Size = new System.Drawing.Size(1180, 655);
            this.grid_default_inven_sum.TabIndex = 7;
            this.grid_default_inven_sum.Text = "InvenJourNameGrid";
            this.grid_default_inven_sum.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_default_inven_sum_InitializeLayout);
            this.grid_default_inven_sum.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_default_inven_sum_InitializeRow);
            // 
            // gbIvenJornalEntries
            // 
            this.gbIvenJornalEntries.Controls.Add(this.ultraLabel3);
            this.gbIvenJornalEntries.Controls.Add(this.ultraLabel2);
            this.gbIvenJornalEntries.Controls.Add(this.ultraLabel1);
            this.gbIvenJornalEntries.Controls.Add(this.bu_save_inven_sum_default_db);
            this.gbIvenJornalEntries.Controls.Add(this.rbIs_active);
            this.gbIvenJornalEntries.Controls.Add(this.bu_create_inven_sum);
            this.gbIvenJornalEntries.Controls.Add(this.cb_inven_locations);
            this.gbIvenJornalEntries.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbIvenJornalEntries.Location = new System.Drawing.Point(0, 0);
            this.gbIvenJornalEntries.Name = "gbIvenJornalEntries";
            this.gbIvenJornalEntries.Size = new System.Drawing.Size(1180, 106);
            this.gbIvenJornalEntries.TabIndex = 567;
            this.gbIvenJornalEntries.Text = "Lagersteder default (kan bruges til at oprette beholdning på et nyt  lagersteder)";
            // 
            // ultraLabel3
            // 
            appearance1.ForeColor = System.Drawing.Color.Red;
            this.ultraLabel3.Appearance = appearance1;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(381, 27);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(331, 14);
            this.ultraLabel3.TabIndex = 1041;
            this.ultraLabel3.Text = "Bemærk: Ved tryk på [Udfør oprettelse], kan kørsel ikke fortrydes!";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(10, 60);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(149, 14);
            this.ultraLabel2.TabIndex = 1039;
            this.ultraLabel2.Text = "Opret linjer til dette lagersted";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(817, 19);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(270, 14);
            this.ultraLabel1.TabIndex = 1038;
            this.ultraLabel1.Text = "Opret en optællingskladde, udfra beholdnings vædier";
            this.ultraLabel1.Visible = false;
            // 
            // bu_save_inven_sum_default_db
            // 
            appearance2.StyleLibraryName = "LandaroStyle";
            appearance2.StyleResourceName = "btn_blue_120_40";
            this.bu_save_inven_sum_default_db.Appearance = appearance2;
            this.bu_save_inven_sum_default_db.Location = new System.Drawing.Point(1040, 47);
            this.bu_save_inven_sum_default_db.Name = "bu_save_inven_sum_default_db";
            this.bu_save_inven_sum_default_db.Padding = new System.Drawing.Size(3, 0);
            this.bu_save_inven_sum_default_db.ShowOutline = false;
            this.bu_save_inven_sum_default_db.Size = new System.Drawing.Size(120, 40);
            this.bu_save_inven_sum_default_db.TabIndex = 1037;
            this.bu_save_inven_sum_default_db.Text = "Gem Default";
            this.bu_save_inven_sum_default_db.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.bu_save_inven_sum_default_db.Click += new System.EventHandler(this.bu_save_inven_sum_default_db_Click);
            // 
            // rbIs_active
            // 
            this.rbIs_active.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = 1;
            valueListItem1.DisplayText = "Ja";
            valueListItem2.DataValue = 0;
            valueListItem2.DisplayText = "Nej";
            this.rbIs_active.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.rbIs_active.Location = new System.Drawing.Point(1093, 19);
            this.rbIs_active.Name = "rbIs_active";
            this.rbIs_active.Size = new System.Drawing.Size(77, 15);
            this.rbIs_active.TabIndex = 1034;
            this.rbIs_active.Visible = false;
            // 
            // bu_create_inven_sum
            // 
            appearance3.StyleLibraryName = "LandaroStyle";
            appearance3.StyleResourceName = "btn_blue_120_40";
            this.bu_create_inven_sum.Appearance = appearance3;
            this.bu_create_inven_sum.Location = new System.Drawing.Point(381, 47);
            this.bu_create_inven_sum.Name = "bu_create_inven_sum";
            this.bu_create_inven_sum.Padding = new System.Drawing.Size(3, 0);
            this.bu_create_inven_sum.ShowOutline = false;
            this.bu_create_inven_sum.Size = new System.Drawing.Size(120, 40);
            this.bu_create_inven_sum.TabIndex = 1032;
            this.bu_create_inven_sum.Text = "Udfør oprettelse";
            this.bu_create_inven_sum.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.bu_create_inven_sum.Click += new System.EventHandler(this.bu_create_inven_sum_Click);
            // 
            // cb_inven_locations
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.BackColorDisabled = System.Drawing.Color.White;
            appearance4.ForeColor = System.Drawing.Color.Black;
            appearance4.ForeColorDisabled = System.Drawing.Color.Black;
            appearance4.TextHAlignAsString = "Center";
            this.cb_inven_locations.Appearance = appearance4;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_inven_locations.DisplayLayout.Appearance = appearance5;
            this.cb_inven_locations.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_inven_locations.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance6.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_inven_locations.DisplayLayout.GroupByBox.Appearance = appearance6;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_inven_locations.DisplayLayout.GroupByBox.BandLabelAppearance = appearance7;
            this.cb_inven_locations.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance8.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance8.BackColor2 = System.Drawing.SystemColors.Control;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance8.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_inven_locations.DisplayLayout.GroupByBox.PromptAppearance = appearance8;
            this.cb_inven_locations.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_inven_locations.DisplayLayout.MaxRowScrollRegions = 1;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_inven_locations.DisplayLayout.Override.ActiveCellAppearance = appearance9;
            appearance10.BackColor = System.Drawing.SystemColors.Highlight;
            appearance10.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_inven_locations.DisplayLayout.Override.ActiveRowAppearance = appearance10;
            this.cb_inven_locations.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_inven_locations.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            this.cb_inven_locations.DisplayLayout.Override.CardAreaAppearance = appearance11;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            appearance12.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_inven_locations.DisplayLayout.Override.CellAppearance = appearance12;
            this.cb_inven_locations.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.cb_inven_locations.DisplayLayout.Override.CellPadding = 0;
            appearance13.BackColor = System.Drawing.SystemColors.Control;
            appearance13.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance13.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance13.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_inven_locations.DisplayLayout.Override.GroupByRowAppearance = appearance13;
            appearance14.TextHAlignAsString = "Left";
            this.cb_inven_locations.DisplayLayout.Override.HeaderAppearance = appearance14;
            this.cb_inven_locations.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_inven_locations.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.BorderColor = System.Drawing.Color.Silver;
            this.cb_inven_locations.DisplayLayout.Override.RowAppearance = appearance15;
            this.cb_inven_locations.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_inven_locations.DisplayLayout.Override.TemplateAddRowAppearance = appearance16;
            this.cb_inven_locations.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_inven_locations.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_inven_locations.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_inven_locations.Location = new System.Drawing.Point(165, 55);
            this.cb_inven_locations.Name = "cb_inven_locations";
            this.cb_inven_locations.Size = new System.Drawing.Size(210, 22);
            this.cb_inven_locations.TabIndex = 1030;
            this.cb_inven_locations.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_inven_locations_InitializeLayout_1);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.grid_default_csv_file);
            this.ultraTabPageControl3.Controls.Add(this.ultraGroupBox1);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(1180, 761);
            // 
            // grid_default_csv_file
            // 
            this.grid_default_csv_file.AllowDrop = true;
            this.grid_default_csv_file.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_default_csv_file.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_default_csv_file.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.grid_default_csv_file.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            this.grid_default_csv_file.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_default_csv_file.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_default_csv_file.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_default_csv_file.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_default_csv_file.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grid_default_csv_file.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.grid_default_csv_file.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.grid_default_csv_file.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_default_csv_file.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_default_csv_file.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_default_csv_file.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.grid_default_csv_file.DisplayLayout.Override.CellPadding = 0;
            this.grid_default_csv_file.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.grid_default_csv_file.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_default_csv_file.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_default_csv_file.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.grid_default_csv_file.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.grid_default_csv_file.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_default_csv_file.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_default_csv_file.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_default_csv_file.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_default_csv_file.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_default_csv_file.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_default_csv_file.DisplayLayout.UseFixedHeaders = true;
            this.grid_default_csv_file.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_default_csv_file.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_default_csv_file.Location = new System.Drawing.Point(0, 172);
            this.grid_default_csv_file.Name = "grid_default_csv_file";
            this.grid_default_csv_file.Size = new System.Drawing.Size(1180, 589);
            this.grid_default_csv_file.TabIndex = 569;
            this.grid_default_csv_file.Text = "InvenJourNameGrid";
            this.grid_default_csv_file.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_default_csv_file_InitializeLayout);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox1.Controls.Add(this.pb_file_layout_1);
            this.ultraGroupBox1.Controls.Add(this.pb_file_layout);
            this.ultraGroupBox1.Controls.Add(this.bu_create_default_inven_sum_500);
            this.ultraGroupBox1.Controls.Add(this.tb_default_csv_file);
            this.ultraGroupBox1.Controls.Add(this.bu_bowse_default_csv_file);
            this.ultraGroupBox1.Controls.Add(this.bu_import_default_csv_file);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(1180, 172);
            this.ultraGroupBox1.TabIndex = 568;
            this.ultraGroupBox1.Text = "Lagersteder default (kan bruges til at oprette/vedligeholde andre lagersteder)";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(17, 43);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(51, 14);
            this.ultraLabel4.TabIndex = 668;
            this.ultraLabel4.Text = "Default fil";
            // 
            // pb_file_layout_1
            // 
            this.pb_file_layout_1.BorderShadowColor = System.Drawing.Color.Empty;
            this.pb_file_layout_1.Image = resources.GetObject("pb_file_layout_1.Image");
            this.pb_file_layout_1.Location = new System.Drawing.Point(20, 76);
            this.pb_file_layout_1.Name = "pb_file_layout_1";
            this.pb_file_layout_1.Size = new System.Drawing.Size(787, 85);
            this.pb_file_layout_1.TabIndex = 667;
            // 
            // pb_file_layout
            // 
            this.pb_file_layout.BorderShadowColor = System.Drawing.Color.Empty;
            this.pb_file_layout.Image = resources.GetObject("pb_file_layout.Image");
            this.pb_file_layout.Location = new System.Drawing.Point(841, 76);
            this.pb_file_layout.Name = "pb_file_layout";
            this.pb_file_layout.Size = new System.Drawing.Size(310, 85);
            this.pb_file_layout.TabIndex = 666;
            // 
            // bu_create_default_inven_sum_500
            // 
            appearance17.StyleLibraryName = "LandaroStyle";
            appearance17.StyleResourceName = "btn_blue_120_40";
            this.bu_create_default_inven_sum_500.Appearance = appearance17;
            this.bu_create_default_inven_sum_500.Location = new System.Drawing.Point(600, 30);
            this.bu_create_default_inven_sum_500.Name = "bu_create_default_inven_sum_500";
            this.bu_create_default_inven_sum_500.Padding = new System.Drawing.Size(3, 0);
            this.bu_create_default_inven_sum_500.ShowOutline = false;
            this.bu_create_default_inven_sum_500.Size = new System.Drawing.Size(120, 40);
            this.bu_create_default_inven_sum_500.TabIndex = 665;
            this.bu_create_default_inven_sum_500.Text = "Overskriv default lagersted";
            this.bu_create_default_inven_sum_500.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.bu_create_default_inven_sum_500.Click += new System.EventHandler(this.bu_create_default_inven_sum_500_Click);
            // 
            // tb_default_csv_file
            // 
            appearance18.BackColor = System.Drawing.Color.White;
            this.tb_default_csv_file.Appearance = appearance18;
            this.tb_default_csv_file.BackColor = System.Drawing.Color.White;
            this.tb_default_csv_file.Location = new System.Drawing.Point(74, 39);
            this.tb_default_csv_file.Name = "tb_default_csv_file";
            this.tb_default_csv_file.ReadOnly = true;
            this.tb_default_csv_file.Size = new System.Drawing.Size(358, 21);
            this.tb_default_csv_file.TabIndex = 662;
            // 
            // bu_bowse_default_csv_file
            // 
            appearance19.Image = resources.GetObject("appearance19.Image");
            this.bu_bowse_default_csv_file.Appearance = appearance19;
            this.bu_bowse_default_csv_file.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.bu_bowse_default_csv_file.Location = new System.Drawing.Point(438, 33);
            this.bu_bowse_default_csv_file.Name = "bu_bowse_default_csv_file";
            this.bu_bowse_default_csv_file.Padding = new System.Drawing.Size(3, 0);
            this.bu_bowse_default_csv_file.ShowOutline = false;
            this.bu_bowse_default_csv_file.Size = new System.Drawing.Size(30, 27);
            this.bu_bowse_default_csv_file.TabIndex = 663;
            this.bu_bowse_default_csv_file.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.bu_bowse_default_csv_file.Click += new System.EventHandler(this.bu_bowse_default_csv_file_Click);
            // 
            // bu_import_default_csv_file
            // 
            appearance20.StyleLibraryName = "LandaroStyle";
            appearance20.StyleResourceName = "btn_blue_120_40";
            this.bu_import_default_csv_file.Appearance = appearance20;
            this.bu_import_default_csv_file.Location = new System.Drawing.Point(474, 30);
            this.bu_import_default_csv_file.Name = "bu_import_default_csv_file";
            this.bu_import_default_csv_file.Padding = new System.Drawing.Size(3, 0);
            this.bu_import_default_csv_file.ShowOutline = false;
            this.bu_import_default_csv_file.Size = new System.Drawing.Size(120, 40);
            this.bu_import_default_csv_file.TabIndex = 599;
            this.bu_import_default_csv_file.Text = "Import default file";
            this.bu_import_default_csv_file.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.bu_import_default_csv_file.Click += new System.EventHandler(this.bu_import_default_csv_file_Click);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.cb_type);
            this.ultraTabPageControl2.Controls.Add(this.cb_inven_jour_entries_line_action);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1180, 761);
            // 
            // cb_type
            // 
            appearance21.BackColor = System.Drawing.Color.White;
            appearance21.BackColorDisabled = System.Drawing.Color.White;
            appearance21.ForeColor = System.Drawing.Color.Black;
            appearance21.ForeColorDisabled = System.Drawing.Color.Black;
            appearance21.TextHAlignAsString = "Center";
            this.cb_type.Appearance = appearance21;
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            appearance22.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_type.DisplayLayout.Appearance = appearance22;
            this.cb_type.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_type.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance23.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance23.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance23.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_type.DisplayLayout.GroupByBox.Appearance = appearance23;
            appearance24.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_type.DisplayLayout.GroupByBox.BandLabelAppearance = appearance24;
            this.cb_type.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance25.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance25.BackColor2 = System.Drawing.SystemColors.Control;
            appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance25.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_type.DisplayLayout.GroupByBox.PromptAppearance = appearance25;
            this.cb_type.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_type.DisplayLayout.MaxRowScrollRegions = 1;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_type.DisplayLayout.Override.ActiveCellAppearance = appearance26;
            appearance27.BackColor = System.Drawing.SystemColors.Highlight;
            appearance27.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_type.DisplayLayout.Override.ActiveRowAppearance = appearance27;
            this.cb_type.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_type.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance28.BackColor = System.Drawing.SystemColors.Window;
            this.cb_type.DisplayLayout.Override.CardAreaAppearance = appearance28;
            appearance29.BorderColor = System.Drawing.Color.Silver;
            appearance29.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_type.DisplayLayout.Override.CellAppearance = appearance29;
            this.cb_type.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.cb_type.DisplayLayout.Override.CellPadding = 0;
            appearance30.BackColor = System.Drawing.SystemColors.Control;
            appearance30.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance30.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance30.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_type.DisplayLayout.Override.GroupByRowAppearance = appearance30;
            appearance31.TextHAlignAsString = "Left";
            this.cb_type.DisplayLayout.Override.HeaderAppearance = appearance31;
            this.cb_type.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_type.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            appearance32.BorderColor = System.Drawing.Color.Silver;
            this.cb_type.DisplayLayout.Override.RowAppearance = appearance32;
            this.cb_type.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance33.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_type.DisplayLayout.Override.TemplateAddRowAppearance = appearance33;
            this.cb_type.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_type.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_type.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_type.LimitToList = true;
            this.cb_type.Location = new System.Drawing.Point(27, 78);
            this.cb_type.Name = "cb_type";
            this.cb_type.Size = new System.Drawing.Size(110, 22);
            this.cb_type.TabIndex = 1031;
            this.cb_type.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_type_InitializeLayout);
            // 
            // cb_inven_jour_entries_line_action
            // 
            appearance34.BackColor = System.Drawing.Color.White;
            appearance34.BackColorDisabled = System.Drawing.Color.White;
            appearance34.ForeColor = System.Drawing.Color.Black;
            appearance34.ForeColorDisabled = System.Drawing.Color.Black;
            appearance34.TextHAlignAsString = "Center";
            this.cb_inven_jour_entries_line_action.Appearance = appearance34;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            appearance35.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Appearance = appearance35;
            this.cb_inven_jour_entries_line_action.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_inven_jour_entries_line_action.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance36.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance36.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance36.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance36.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_inven_jour_entries_line_action.DisplayLayout.GroupByBox.Appearance = appearance36;
            appearance37.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_inven_jour_entries_line_action.DisplayLayout.GroupByBox.BandLabelAppearance = appearance37;
            this.cb_inven_jour_entries_line_action.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance38.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance38.BackColor2 = System.Drawing.SystemColors.Control;
            appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance38.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_inven_jour_entries_line_action.DisplayLayout.GroupByBox.PromptAppearance = appearance38;
            this.cb_inven_jour_entries_line_action.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_inven_jour_entries_line_action.DisplayLayout.MaxRowScrollRegions = 1;
            appearance39.BackColor = System.Drawing.SystemColors.Window;
            appearance39.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.ActiveCellAppearance = appearance39;
            appearance40.BackColor = System.Drawing.SystemColors.Highlight;
            appearance40.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.ActiveRowAppearance = appearance40;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance41.BackColor = System.Drawing.SystemColors.Window;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.CardAreaAppearance = appearance41;
            appearance42.BorderColor = System.Drawing.Color.Silver;
            appearance42.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.CellAppearance = appearance42;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.CellPadding = 0;
            appearance43.BackColor = System.Drawing.SystemColors.Control;
            appearance43.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance43.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance43.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance43.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.GroupByRowAppearance = appearance43;
            appearance44.TextHAlignAsString = "Left";
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.HeaderAppearance = appearance44;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance45.BackColor = System.Drawing.SystemColors.Window;
            appearance45.BorderColor = System.Drawing.Color.Silver;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.RowAppearance = appearance45;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance46.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.TemplateAddRowAppearance = appearance46;
            this.cb_inven_jour_entries_line_action.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_inven_jour_entries_line_action.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_inven_jour_entries_line_action.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_inven_jour_entries_line_action.LimitToList = true;
            this.cb_inven_jour_entries_line_action.Location = new System.Drawing.Point(27, 50);
            this.cb_inven_jour_entries_line_action.Name = "cb_inven_jour_entries_line_action";
            this.cb_inven_jour_entries_line_action.Size = new System.Drawing.Size(110, 22);
            this.cb_inven_jour_entries_line_action.TabIndex = 1030;
            this.cb_inven_jour_entries_line_action.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_inven_jour_entries_line_action_InitializeLayout);
            this.cb_inven_jour_entries_line_action.AfterCloseUp += new System.EventHandler(this.cb_inven_jour_entries_line_action_AfterCloseUp);
            // 
            // _KladdeOpretVaelg_Toolbars_Dock_Area_Top
            // 
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.Name = "_KladdeOpretVaelg_Toolbars_Dock_Area_Top";
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1200, 55);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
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
            // _KladdeOpretVaelg_Toolbars_Dock_Area_Bottom
            // 
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 842);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.Name = "_KladdeOpretVaelg_Toolbars_Dock_Area_Bottom";
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1200, 8);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _KladdeOpretVaelg_Toolbars_Dock_Area_Left
            // 
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.Name = "_KladdeOpretVaelg_Toolbars_Dock_Area_Left";
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 787);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _KladdeOpretVaelg_Toolbars_Dock_Area_Right
            // 
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1192, 55);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.Name = "_KladdeOpretVaelg_Toolbars_Dock_Area_Right";
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 787);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // InvenJourEntries_Fill_Panel
            // 
            // 
            // InvenJourEntries_Fill_Panel.ClientArea
            // 
            this.InvenJourEntries_Fill_Panel.ClientArea.Controls.Add(this.tcInvenJourEntries);
            this.InvenJourEntries_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.InvenJourEntries_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InvenJourEntries_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.InvenJourEntries_Fill_Panel.Name = "InvenJourEntries_Fill_Panel";
            this.InvenJourEntries_Fill_Panel.Size = new System.Drawing.Size(1184, 787);
            this.InvenJourEntries_Fill_Panel.TabIndex = 8;
            // 
            // tcInvenJourEntries
            // 
            this.tcInvenJourEntries.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcInvenJourEntries.Controls.Add(this.ultraTabPageControl1);
            this.tcInvenJourEntries.Controls.Add(this.ultraTabPageControl2);
            this.tcInvenJourEntries.Controls.Add(this.ultraTabPageControl3);
            this.tcInvenJourEntries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcInvenJourEntries.Location = new System.Drawing.Point(0, 0);
            this.tcInvenJourEntries.Name = "tcInvenJourEntries";
            this.tcInvenJourEntries.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcInvenJourEntries.Size = new System.Drawing.Size(1184, 787);
            this.tcInvenJourEntries.TabIndex = 16;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = this.ultraTabPageControl3;
            ultraTab2.Text = "Import fil";
            ultraTab3.TabPage = this.ultraTabPageControl2;
            ultraTab3.Text = "Vis ikke denne";
            ultraTab3.Visible = false;
            this.tcInvenJourEntries.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1180, 761);
            // 
            // InvenLocationDefault
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 850);
            this.Controls.Add(this.InvenJourEntries_Fill_Panel);
            this.Controls.Add(this._KladdeOpretVaelg_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._KladdeOpretVaelg_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._KladdeOpretVaelg_Toolbars_Dock_Area_Top);
            this.Name = "InvenLocationDefault";
            this.Text = "InvenLocationDefault";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InvenJourEntries_FormClosing);
            this.Load += new System.EventHandler(this.InvenJourEntries_Load);
            this.Shown += new System.EventHandler(this.InvenJourEntries_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InvenJourEntries_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_default_inven_sum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbIvenJornalEntries)).EndInit();
            this.gbIvenJornalEntries.ResumeLayout(false);
            this.gbIvenJornalEntries.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbIs_active)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_inven_locations)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_default_csv_file)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_default_csv_file)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_type)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_inven_jour_entries_line_action)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.InvenJourEntries_Fill_Panel.ClientArea.ResumeLayout(false);
            this.InvenJourEntries_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcInvenJourEntries)).EndInit();
            this.tcInvenJourEntries.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel InvenJourEntries_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _KladdeOpretVaelg_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _KladdeOpretVaelg_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _KladdeOpretVaelg_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _KladdeOpretVaelg_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcInvenJourEntries;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_default_inven_sum;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_inven_jour_entries_line_action;
        private Infragistics.Win.Misc.UltraGroupBox gbIvenJornalEntries;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraButton bu_create_default_inven_sum_500;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_default_csv_file;
        private Infragistics.Win.Misc.UltraButton bu_bowse_default_csv_file;
        private Infragistics.Win.Misc.UltraButton bu_import_default_csv_file;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_default_csv_file;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_type;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pb_file_layout_1;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pb_file_layout;
        private Infragistics.Win.Misc.UltraButton bu_create_inven_sum;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_inven_locations;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet rbIs_active;
        private Infragistics.Win.Misc.UltraButton bu_save_inven_sum_default_db;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
    }
}
