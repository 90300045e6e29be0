namespace Landaro.Vare
{
    partial class VareImportLevDef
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
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VareImportLevDef));
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridImportDef = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbVareGruppe = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.tbDefaultVareNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.cbFileType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.cbType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lKasse = new Infragistics.Win.Misc.UltraLabel();
            this.tbText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbId = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.VareImportLevDef_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcVareGruppe = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.gridNavigator1 = new Landaro.Functions.GridNavigator();
            this._VareImportLevDef_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._VareImportLevDef_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._VareImportLevDef_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._VareImportLevDef_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridImportDef)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbVareGruppe)).BeginInit();
            this.gbVareGruppe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbDefaultVareNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFileType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbId)).BeginInit();
            this.VareImportLevDef_Fill_Panel.ClientArea.SuspendLayout();
            this.VareImportLevDef_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcVareGruppe)).BeginInit();
            this.tcVareGruppe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.gridImportDef);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(608, 475);
            // 
            // gridImportDef
            // 
            this.gridImportDef.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.gridImportDef.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridImportDef.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridImportDef.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridImportDef.DisplayLayout.GroupByBox.Hidden = true;
            this.gridImportDef.DisplayLayout.MaxColScrollRegions = 1;
            this.gridImportDef.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridImportDef.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridImportDef.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridImportDef.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridImportDef.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridImportDef.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridImportDef.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridImportDef.DisplayLayout.Override.CellPadding = 0;
            this.gridImportDef.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridImportDef.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridImportDef.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridImportDef.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            this.gridImportDef.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridImportDef.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridImportDef.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridImportDef.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridImportDef.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridImportDef.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridImportDef.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridImportDef.DisplayLayout.UseFixedHeaders = true;
            this.gridImportDef.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridImportDef.Location = new System.Drawing.Point(0, 0);
            this.gridImportDef.Name = "gridImportDef";
            this.gridImportDef.Size = new System.Drawing.Size(608, 475);
            this.gridImportDef.TabIndex = 6;
            this.gridImportDef.Text = "ultraGrid1";
            this.gridImportDef.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridImportDef_InitializeLayout);
            this.gridImportDef.AfterRowActivate += new System.EventHandler(this.gridImportDef_AfterRowActivate);
            this.gridImportDef.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridImportDef_DoubleClickRow);
            this.gridImportDef.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridImportDef_KeyDown);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.gbVareGruppe);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(603, 475);
            // 
            // gbVareGruppe
            // 
            this.gbVareGruppe.Controls.Add(this.ultraLabel4);
            this.gbVareGruppe.Controls.Add(this.tbDefaultVareNr);
            this.gbVareGruppe.Controls.Add(this.ultraLabel3);
            this.gbVareGruppe.Controls.Add(this.ultraLabel2);
            this.gbVareGruppe.Controls.Add(this.cbFileType);
            this.gbVareGruppe.Controls.Add(this.ultraLabel1);
            this.gbVareGruppe.Controls.Add(this.cbType);
            this.gbVareGruppe.Controls.Add(this.lKasse);
            this.gbVareGruppe.Controls.Add(this.tbText);
            this.gbVareGruppe.Controls.Add(this.tbNavn);
            this.gbVareGruppe.Controls.Add(this.tbId);
            this.gbVareGruppe.Controls.Add(this.label1);
            this.gbVareGruppe.Controls.Add(this.label2);
            this.gbVareGruppe.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.gbVareGruppe.HeaderAppearance = appearance1;
            this.gbVareGruppe.Location = new System.Drawing.Point(0, 0);
            this.gbVareGruppe.Name = "gbVareGruppe";
            this.gbVareGruppe.Size = new System.Drawing.Size(603, 475);
            this.gbVareGruppe.TabIndex = 558;
            this.gbVareGruppe.Text = "Stamdata";
            // 
            // ultraLabel4
            // 
            appearance2.TextVAlignAsString = "Middle";
            this.ultraLabel4.Appearance = appearance2;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(130, 158);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(228, 14);
            this.ultraLabel4.TabIndex = 101;
            this.ultraLabel4.Text = "Tryk F5, for at indsætte default varenummer.";
            // 
            // tbDefaultVareNr
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            this.tbDefaultVareNr.Appearance = appearance3;
            this.tbDefaultVareNr.BackColor = System.Drawing.Color.White;
            this.tbDefaultVareNr.Location = new System.Drawing.Point(130, 133);
            this.tbDefaultVareNr.Name = "tbDefaultVareNr";
            this.tbDefaultVareNr.ReadOnly = true;
            this.tbDefaultVareNr.Size = new System.Drawing.Size(267, 21);
            this.tbDefaultVareNr.TabIndex = 4;
            this.tbDefaultVareNr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbDefaultVareNr_KeyDown);
            // 
            // ultraLabel3
            // 
            appearance4.TextVAlignAsString = "Middle";
            this.ultraLabel3.Appearance = appearance4;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(9, 137);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(78, 14);
            this.ultraLabel3.TabIndex = 61;
            this.ultraLabel3.Text = "Default varenr.";
            // 
            // ultraLabel2
            // 
            appearance5.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance5;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(9, 181);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(79, 14);
            this.ultraLabel2.TabIndex = 60;
            this.ultraLabel2.Text = "Bemærkninger";
            // 
            // cbFileType
            // 
            appearance6.BackColorDisabled = System.Drawing.Color.White;
            appearance6.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbFileType.Appearance = appearance6;
            this.cbFileType.Enabled = false;
            this.cbFileType.LimitToList = true;
            this.cbFileType.Location = new System.Drawing.Point(130, 106);
            this.cbFileType.Name = "cbFileType";
            this.cbFileType.Size = new System.Drawing.Size(267, 21);
            this.cbFileType.TabIndex = 3;
            // 
            // ultraLabel1
            // 
            appearance7.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance7;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(9, 110);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(41, 14);
            this.ultraLabel1.TabIndex = 58;
            this.ultraLabel1.Text = "Fil type";
            // 
            // cbType
            // 
            appearance8.BackColorDisabled = System.Drawing.Color.White;
            appearance8.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbType.Appearance = appearance8;
            this.cbType.Enabled = false;
            this.cbType.LimitToList = true;
            this.cbType.Location = new System.Drawing.Point(130, 79);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(267, 21);
            this.cbType.TabIndex = 2;
            // 
            // lKasse
            // 
            appearance9.TextVAlignAsString = "Middle";
            this.lKasse.Appearance = appearance9;
            this.lKasse.AutoSize = true;
            this.lKasse.Location = new System.Drawing.Point(9, 83);
            this.lKasse.Name = "lKasse";
            this.lKasse.Size = new System.Drawing.Size(61, 14);
            this.lKasse.TabIndex = 56;
            this.lKasse.Text = "Import type";
            // 
            // tbText
            // 
            appearance10.BackColor = System.Drawing.Color.White;
            this.tbText.Appearance = appearance10;
            this.tbText.BackColor = System.Drawing.Color.White;
            this.tbText.Location = new System.Drawing.Point(130, 178);
            this.tbText.Multiline = true;
            this.tbText.Name = "tbText";
            this.tbText.ReadOnly = true;
            this.tbText.Size = new System.Drawing.Size(267, 161);
            this.tbText.TabIndex = 5;
            // 
            // tbNavn
            // 
            appearance11.BackColor = System.Drawing.Color.White;
            this.tbNavn.Appearance = appearance11;
            this.tbNavn.BackColor = System.Drawing.Color.White;
            this.tbNavn.Location = new System.Drawing.Point(130, 52);
            this.tbNavn.Name = "tbNavn";
            this.tbNavn.ReadOnly = true;
            this.tbNavn.Size = new System.Drawing.Size(267, 21);
            this.tbNavn.TabIndex = 1;
            // 
            // tbId
            // 
            appearance12.BackColor = System.Drawing.Color.White;
            this.tbId.Appearance = appearance12;
            this.tbId.BackColor = System.Drawing.Color.White;
            this.tbId.Location = new System.Drawing.Point(130, 25);
            this.tbId.Name = "tbId";
            this.tbId.ReadOnly = true;
            this.tbId.Size = new System.Drawing.Size(65, 21);
            this.tbId.TabIndex = 100;
            this.tbId.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Id";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Navn";
            // 
            // VareImportLevDef_Fill_Panel
            // 
            this.VareImportLevDef_Fill_Panel.ClientArea.Controls.Add(this.tcVareGruppe);
            this.VareImportLevDef_Fill_Panel.ClientArea.Controls.Add(this.gridNavigator1);
            this.VareImportLevDef_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.VareImportLevDef_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VareImportLevDef_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.VareImportLevDef_Fill_Panel.Name = "VareImportLevDef_Fill_Panel";
            this.VareImportLevDef_Fill_Panel.Size = new System.Drawing.Size(612, 533);
            this.VareImportLevDef_Fill_Panel.TabIndex = 0;
            // 
            // tcVareGruppe
            // 
            this.tcVareGruppe.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcVareGruppe.Controls.Add(this.ultraTabPageControl4);
            this.tcVareGruppe.Controls.Add(this.ultraTabPageControl6);
            this.tcVareGruppe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcVareGruppe.Location = new System.Drawing.Point(0, 0);
            this.tcVareGruppe.Name = "tcVareGruppe";
            this.tcVareGruppe.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcVareGruppe.Size = new System.Drawing.Size(612, 501);
            this.tcVareGruppe.TabIndex = 14;
            ultraTab1.TabPage = this.ultraTabPageControl6;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = this.ultraTabPageControl4;
            ultraTab2.Text = "Generelt";
            this.tcVareGruppe.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(608, 475);
            // 
            // gridNavigator1
            // 
            this.gridNavigator1._TitleColumnName = "Name";
            this.gridNavigator1._Ultragrid = this.gridImportDef;
            this.gridNavigator1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridNavigator1.Location = new System.Drawing.Point(0, 501);
            this.gridNavigator1.Name = "gridNavigator1";
            this.gridNavigator1.Size = new System.Drawing.Size(612, 32);
            this.gridNavigator1.TabIndex = 0;
            // 
            // _VareImportLevDef_Toolbars_Dock_Area_Left
            // 
            this._VareImportLevDef_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._VareImportLevDef_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._VareImportLevDef_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._VareImportLevDef_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._VareImportLevDef_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._VareImportLevDef_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._VareImportLevDef_Toolbars_Dock_Area_Left.Name = "_VareImportLevDef_Toolbars_Dock_Area_Left";
            this._VareImportLevDef_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 533);
            this._VareImportLevDef_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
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
            // _VareImportLevDef_Toolbars_Dock_Area_Right
            // 
            this._VareImportLevDef_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._VareImportLevDef_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._VareImportLevDef_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._VareImportLevDef_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._VareImportLevDef_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._VareImportLevDef_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(620, 55);
            this._VareImportLevDef_Toolbars_Dock_Area_Right.Name = "_VareImportLevDef_Toolbars_Dock_Area_Right";
            this._VareImportLevDef_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 533);
            this._VareImportLevDef_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _VareImportLevDef_Toolbars_Dock_Area_Top
            // 
            this._VareImportLevDef_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._VareImportLevDef_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._VareImportLevDef_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._VareImportLevDef_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._VareImportLevDef_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._VareImportLevDef_Toolbars_Dock_Area_Top.Name = "_VareImportLevDef_Toolbars_Dock_Area_Top";
            this._VareImportLevDef_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(628, 55);
            this._VareImportLevDef_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _VareImportLevDef_Toolbars_Dock_Area_Bottom
            // 
            this._VareImportLevDef_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._VareImportLevDef_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._VareImportLevDef_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._VareImportLevDef_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._VareImportLevDef_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._VareImportLevDef_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 588);
            this._VareImportLevDef_Toolbars_Dock_Area_Bottom.Name = "_VareImportLevDef_Toolbars_Dock_Area_Bottom";
            this._VareImportLevDef_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(628, 8);
            this._VareImportLevDef_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // VareImportLevDef
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(628, 596);
            this.Controls.Add(this.VareImportLevDef_Fill_Panel);
            this.Controls.Add(this._VareImportLevDef_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._VareImportLevDef_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._VareImportLevDef_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._VareImportLevDef_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VareImportLevDef";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "VareImportLevDef";
            this.Load += new System.EventHandler(this.VareImportLevDef_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VareImportLevDef_KeyDown);
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridImportDef)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbVareGruppe)).EndInit();
            this.gbVareGruppe.ResumeLayout(false);
            this.gbVareGruppe.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbDefaultVareNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFileType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbId)).EndInit();
            this.VareImportLevDef_Fill_Panel.ClientArea.ResumeLayout(false);
            this.VareImportLevDef_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcVareGruppe)).EndInit();
            this.tcVareGruppe.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel VareImportLevDef_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _VareImportLevDef_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _VareImportLevDef_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _VareImportLevDef_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _VareImportLevDef_Toolbars_Dock_Area_Top;
        private Landaro.Functions.GridNavigator gridNavigator1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcVareGruppe;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.Misc.UltraGroupBox gbVareGruppe;
        private Infragistics.Win.Misc.UltraLabel lKasse;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbText;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbNavn;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbId;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridImportDef;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbFileType;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbDefaultVareNr;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
    }
}
