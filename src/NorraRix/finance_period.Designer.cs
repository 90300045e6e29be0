namespace NorraRix
{
    partial class finance_period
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
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(finance_period));
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridFinansPrimoPerioder = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbFinansPerioder = new Infragistics.Win.Misc.UltraGroupBox();
            this.lStatusText = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.cb_periode_status_value_list = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbPeriodeStatus = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._FinansCreateYear_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FinansCreateYear_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FinansCreateYear_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FinansCreateYear_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.finance_period_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcFinansPerioder = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.gbNewYear = new Infragistics.Win.Misc.UltraGroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.buNewYearCreate = new Infragistics.Win.Misc.UltraButton();
            this.label2 = new System.Windows.Forms.Label();
            this.dtmSidsteUltimoDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label5 = new System.Windows.Forms.Label();
            this.dtmEndNewYear = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label7 = new System.Windows.Forms.Label();
            this.dtmStartNewYear = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFinansPrimoPerioder)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbFinansPerioder)).BeginInit();
            this.gbFinansPerioder.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_periode_status_value_list)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPeriodeStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.finance_period_Fill_Panel.ClientArea.SuspendLayout();
            this.finance_period_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcFinansPerioder)).BeginInit();
            this.tcFinansPerioder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbNewYear)).BeginInit();
            this.gbNewYear.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtmSidsteUltimoDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtmEndNewYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtmStartNewYear)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.gridFinansPrimoPerioder);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1248, 695);
            // 
            // gridFinansPrimoPerioder
            // 
            this.gridFinansPrimoPerioder.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.gridFinansPrimoPerioder.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridFinansPrimoPerioder.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.gridFinansPrimoPerioder.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            this.gridFinansPrimoPerioder.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridFinansPrimoPerioder.DisplayLayout.GroupByBox.Hidden = true;
            this.gridFinansPrimoPerioder.DisplayLayout.MaxColScrollRegions = 1;
            this.gridFinansPrimoPerioder.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridFinansPrimoPerioder.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridFinansPrimoPerioder.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.gridFinansPrimoPerioder.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridFinansPrimoPerioder.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridFinansPrimoPerioder.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gridFinansPrimoPerioder.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridFinansPrimoPerioder.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridFinansPrimoPerioder.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridFinansPrimoPerioder.DisplayLayout.Override.CellPadding = 0;
            this.gridFinansPrimoPerioder.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridFinansPrimoPerioder.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridFinansPrimoPerioder.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridFinansPrimoPerioder.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gridFinansPrimoPerioder.DisplayLayout.Override.FixedRowStyle = Infragistics.Win.UltraWinGrid.FixedRowStyle.Top;
            this.gridFinansPrimoPerioder.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.gridFinansPrimoPerioder.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridFinansPrimoPerioder.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridFinansPrimoPerioder.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridFinansPrimoPerioder.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridFinansPrimoPerioder.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.gridFinansPrimoPerioder.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridFinansPrimoPerioder.DisplayLayout.UseFixedHeaders = true;
            this.gridFinansPrimoPerioder.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridFinansPrimoPerioder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFinansPrimoPerioder.Location = new System.Drawing.Point(0, 0);
            this.gridFinansPrimoPerioder.Name = "gridFinansPrimoPerioder";
            this.gridFinansPrimoPerioder.Size = new System.Drawing.Size(1248, 695);
            this.gridFinansPrimoPerioder.TabIndex = 7;
            this.gridFinansPrimoPerioder.Text = "ultraGrid1";
            this.gridFinansPrimoPerioder.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridFinansPrimoPerioder_InitializeLayout);
            this.gridFinansPrimoPerioder.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridFinansPrimoPerioder_InitializeRow);
            this.gridFinansPrimoPerioder.AfterRowActivate += new System.EventHandler(this.gridFinansPrimoPerioder_AfterRowActivate);
            this.gridFinansPrimoPerioder.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridFinansPrimoPerioder_DoubleClickRow);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.gbFinansPerioder);
            this.ultraTabPageControl2.Enabled = false;
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1248, 695);
            // 
            // gbFinansPerioder
            // 
            this.gbFinansPerioder.Controls.Add(this.lStatusText);
            this.gbFinansPerioder.Controls.Add(this.ultraPanel1);
            this.gbFinansPerioder.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.gbFinansPerioder.HeaderAppearance = appearance1;
            this.gbFinansPerioder.Location = new System.Drawing.Point(0, 0);
            this.gbFinansPerioder.Name = "gbFinansPerioder";
            this.gbFinansPerioder.Size = new System.Drawing.Size(1248, 695);
            this.gbFinansPerioder.TabIndex = 559;
            this.gbFinansPerioder.Text = "Periode rettelse";
            // 
            // lStatusText
            // 
            appearance2.FontData.SizeInPoints = 12F;
            appearance2.TextHAlignAsString = "Left";
            this.lStatusText.Appearance = appearance2;
            this.lStatusText.AutoSize = true;
            this.lStatusText.Dock = System.Windows.Forms.DockStyle.Top;
            this.lStatusText.Location = new System.Drawing.Point(3, 119);
            this.lStatusText.Name = "lStatusText";
            this.lStatusText.Padding = new System.Drawing.Size(10, 0);
            this.lStatusText.Size = new System.Drawing.Size(1242, 21);
            this.lStatusText.TabIndex = 633;
            this.lStatusText.Text = "BEMÆRK:";
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.cb_periode_status_value_list);
            this.ultraPanel1.ClientArea.Controls.Add(this.cbPeriodeStatus);
            this.ultraPanel1.ClientArea.Controls.Add(this.label6);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(3, 19);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(1242, 100);
            this.ultraPanel1.TabIndex = 632;
            // 
            // cb_periode_status_value_list
            // 
            this.cb_periode_status_value_list.Location = new System.Drawing.Point(570, 33);
            this.cb_periode_status_value_list.Name = "cb_periode_status_value_list";
            this.cb_periode_status_value_list.Size = new System.Drawing.Size(100, 22);
            this.cb_periode_status_value_list.TabIndex = 630;
            this.cb_periode_status_value_list.Visible = false;
            // 
            // cbPeriodeStatus
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.FontData.SizeInPoints = 14F;
            this.cbPeriodeStatus.Appearance = appearance3;
            this.cbPeriodeStatus.BackColor = System.Drawing.Color.White;
            this.cbPeriodeStatus.LimitToList = true;
            this.cbPeriodeStatus.Location = new System.Drawing.Point(284, 34);
            this.cbPeriodeStatus.Name = "cbPeriodeStatus";
            this.cbPeriodeStatus.ReadOnly = true;
            this.cbPeriodeStatus.Size = new System.Drawing.Size(205, 31);
            this.cbPeriodeStatus.TabIndex = 629;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(155, 38);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(123, 24);
            this.label6.TabIndex = 608;
            this.label6.Text = "Periodestatus";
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
            // _FinansCreateYear_Toolbars_Dock_Area_Top
            // 
            this._FinansCreateYear_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FinansCreateYear_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._FinansCreateYear_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FinansCreateYear_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FinansCreateYear_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FinansCreateYear_Toolbars_Dock_Area_Top.Name = "_FinansCreateYear_Toolbars_Dock_Area_Top";
            this._FinansCreateYear_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1268, 55);
            this._FinansCreateYear_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _FinansCreateYear_Toolbars_Dock_Area_Bottom
            // 
            this._FinansCreateYear_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FinansCreateYear_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._FinansCreateYear_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FinansCreateYear_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FinansCreateYear_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._FinansCreateYear_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 840);
            this._FinansCreateYear_Toolbars_Dock_Area_Bottom.Name = "_FinansCreateYear_Toolbars_Dock_Area_Bottom";
            this._FinansCreateYear_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1268, 8);
            this._FinansCreateYear_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _FinansCreateYear_Toolbars_Dock_Area_Left
            // 
            this._FinansCreateYear_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FinansCreateYear_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._FinansCreateYear_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FinansCreateYear_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FinansCreateYear_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._FinansCreateYear_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._FinansCreateYear_Toolbars_Dock_Area_Left.Name = "_FinansCreateYear_Toolbars_Dock_Area_Left";
            this._FinansCreateYear_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 785);
            this._FinansCreateYear_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _FinansCreateYear_Toolbars_Dock_Area_Right
            // 
            this._FinansCreateYear_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FinansCreateYear_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._FinansCreateYear_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FinansCreateYear_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FinansCreateYear_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._FinansCreateYear_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1260, 55);
            this._FinansCreateYear_Toolbars_Dock_Area_Right.Name = "_FinansCreateYear_Toolbars_Dock_Area_Right";
            this._FinansCreateYear_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 785);
            this._FinansCreateYear_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // finance_period_Fill_Panel
            // 
            this.finance_period_Fill_Panel.ClientArea.Controls.Add(this.tcFinansPerioder);
            this.finance_period_Fill_Panel.ClientArea.Controls.Add(this.gbNewYear);
            this.finance_period_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.finance_period_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.finance_period_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.finance_period_Fill_Panel.Name = "finance_period_Fill_Panel";
            this.finance_period_Fill_Panel.Size = new System.Drawing.Size(1252, 785);
            this.finance_period_Fill_Panel.TabIndex = 8;
            // 
            // tcFinansPerioder
            // 
            this.tcFinansPerioder.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcFinansPerioder.Controls.Add(this.ultraTabPageControl1);
            this.tcFinansPerioder.Controls.Add(this.ultraTabPageControl2);
            this.tcFinansPerioder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcFinansPerioder.Location = new System.Drawing.Point(0, 64);
            this.tcFinansPerioder.Name = "tcFinansPerioder";
            this.tcFinansPerioder.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcFinansPerioder.Size = new System.Drawing.Size(1252, 721);
            this.tcFinansPerioder.TabIndex = 561;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Generelt";
            this.tcFinansPerioder.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1248, 695);
            // 
            // gbNewYear
            // 
            this.gbNewYear.Controls.Add(this.label11);
            this.gbNewYear.Controls.Add(this.buNewYearCreate);
            this.gbNewYear.Controls.Add(this.label2);
            this.gbNewYear.Controls.Add(this.dtmSidsteUltimoDate);
            this.gbNewYear.Controls.Add(this.label5);
            this.gbNewYear.Controls.Add(this.dtmEndNewYear);
            this.gbNewYear.Controls.Add(this.label7);
            this.gbNewYear.Controls.Add(this.dtmStartNewYear);
            this.gbNewYear.Dock = System.Windows.Forms.DockStyle.Top;
            appearance5.FontData.SizeInPoints = 10F;
            appearance5.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.gbNewYear.HeaderAppearance = appearance5;
            this.gbNewYear.Location = new System.Drawing.Point(0, 0);
            this.gbNewYear.Name = "gbNewYear";
            this.gbNewYear.Size = new System.Drawing.Size(1252, 64);
            this.gbNewYear.TabIndex = 562;
            this.gbNewYear.Text = "Finansperiode Start / Slut";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label11.Location = new System.Drawing.Point(708, 28);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(111, 20);
            this.label11.TabIndex = 683;
            this.label11.Text = "Nye Perioder";
            this.label11.Visible = false;
            // 
            // buNewYearCreate
            // 
            appearance4.Image = resources.GetObject("appearance4.Image");
            appearance4.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance4.ImageBackground")));
            this.buNewYearCreate.Appearance = appearance4;
            this.buNewYearCreate.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.buNewYearCreate.Location = new System.Drawing.Point(8, 29);
            this.buNewYearCreate.Name = "buNewYearCreate";
            this.buNewYearCreate.Padding = new System.Drawing.Size(3, 0);
            this.buNewYearCreate.ShowOutline = false;
            this.buNewYearCreate.Size = new System.Drawing.Size(74, 27);
            this.buNewYearCreate.TabIndex = 661;
            this.buNewYearCreate.Text = "Nyt ÅR";
            this.buNewYearCreate.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buNewYearCreate.Click += new System.EventHandler(this.buNewYearCreate_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(441, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(147, 13);
            this.label2.TabIndex = 660;
            this.label2.Text = "Nuværende sidste Ultimodato";
            // 
            // dtmSidsteUltimoDate
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            appearance6.BackColorDisabled = System.Drawing.Color.White;
            appearance6.ForeColor = System.Drawing.Color.Black;
            appearance6.ForeColorDisabled = System.Drawing.Color.Black;
            this.dtmSidsteUltimoDate.Appearance = appearance6;
            this.dtmSidsteUltimoDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Year;
            this.dtmSidsteUltimoDate.BackColor = System.Drawing.Color.White;
            this.dtmSidsteUltimoDate.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtmSidsteUltimoDate.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.dtmSidsteUltimoDate.Location = new System.Drawing.Point(594, 31);
            this.dtmSidsteUltimoDate.Name = "dtmSidsteUltimoDate";
            this.dtmSidsteUltimoDate.NullText = "00-00-0000";
            this.dtmSidsteUltimoDate.ReadOnly = true;
            this.dtmSidsteUltimoDate.Size = new System.Drawing.Size(83, 21);
            this.dtmSidsteUltimoDate.TabIndex = 659;
            this.dtmSidsteUltimoDate.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.dtmSidsteUltimoDate.TabStop = false;
            this.dtmSidsteUltimoDate.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(266, 36);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 13);
            this.label5.TabIndex = 658;
            this.label5.Text = "Ultimodato";
            // 
            // dtmEndNewYear
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.BackColorDisabled = System.Drawing.Color.White;
            appearance7.ForeColor = System.Drawing.Color.Black;
            appearance7.ForeColorDisabled = System.Drawing.Color.Black;
            this.dtmEndNewYear.Appearance = appearance7;
            this.dtmEndNewYear.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.dtmEndNewYear.BackColor = System.Drawing.Color.White;
            this.dtmEndNewYear.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtmEndNewYear.Location = new System.Drawing.Point(326, 32);
            this.dtmEndNewYear.Name = "dtmEndNewYear";
            this.dtmEndNewYear.NullText = "00-00-0000";
            this.dtmEndNewYear.Size = new System.Drawing.Size(100, 21);
            this.dtmEndNewYear.TabIndex = 2;
            this.dtmEndNewYear.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.dtmEndNewYear.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(100, 36);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 13);
            this.label7.TabIndex = 603;
            this.label7.Text = "Primodato";
            // 
            // dtmStartNewYear
            // 
            appearance8.BackColor = System.Drawing.Color.White;
            appearance8.BackColorDisabled = System.Drawing.Color.White;
            appearance8.ForeColor = System.Drawing.Color.Black;
            appearance8.ForeColorDisabled = System.Drawing.Color.Black;
            this.dtmStartNewYear.Appearance = appearance8;
            this.dtmStartNewYear.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.dtmStartNewYear.BackColor = System.Drawing.Color.White;
            this.dtmStartNewYear.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtmStartNewYear.Location = new System.Drawing.Point(160, 33);
            this.dtmStartNewYear.Name = "dtmStartNewYear";
            this.dtmStartNewYear.NullText = "00-00-0000";
            this.dtmStartNewYear.Size = new System.Drawing.Size(100, 21);
            this.dtmStartNewYear.TabIndex = 1;
            this.dtmStartNewYear.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.dtmStartNewYear.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            // 
            // finance_period
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1268, 848);
            this.Controls.Add(this.finance_period_Fill_Panel);
            this.Controls.Add(this._FinansCreateYear_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FinansCreateYear_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FinansCreateYear_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._FinansCreateYear_Toolbars_Dock_Area_Top);
            this.Name = "finance_period";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Landaro Buiness+ Finansperioder";
            this.Load += new System.EventHandler(this.finance_period_Load);
            this.Shown += new System.EventHandler(this.finance_period_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.finance_period_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridFinansPrimoPerioder)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbFinansPerioder)).EndInit();
            this.gbFinansPerioder.ResumeLayout(false);
            this.gbFinansPerioder.PerformLayout();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_periode_status_value_list)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPeriodeStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.finance_period_Fill_Panel.ClientArea.ResumeLayout(false);
            this.finance_period_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcFinansPerioder)).EndInit();
            this.tcFinansPerioder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbNewYear)).EndInit();
            this.gbNewYear.ResumeLayout(false);
            this.gbNewYear.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtmSidsteUltimoDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtmEndNewYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtmStartNewYear)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FinansCreateYear_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FinansCreateYear_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FinansCreateYear_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FinansCreateYear_Toolbars_Dock_Area_Right;
        private Infragistics.Win.Misc.UltraPanel finance_period_Fill_Panel;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcFinansPerioder;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridFinansPrimoPerioder;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraGroupBox gbFinansPerioder;
        private Infragistics.Win.Misc.UltraLabel lStatusText;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbPeriodeStatus;
        private System.Windows.Forms.Label label6;
        private Infragistics.Win.Misc.UltraGroupBox gbNewYear;
        private Infragistics.Win.Misc.UltraButton buNewYearCreate;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtmSidsteUltimoDate;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtmEndNewYear;
        private System.Windows.Forms.Label label7;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtmStartNewYear;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_periode_status_value_list;
        private System.Windows.Forms.Label label11;
    }
}
