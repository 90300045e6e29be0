namespace Landaro.CRM
{
    partial class CRMActionTypes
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
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CRMActionTypes));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridCRMActionType = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbCRMActionType = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbDocumentType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label9 = new System.Windows.Forms.Label();
            this.gbIcon = new Infragistics.Win.Misc.UltraGroupBox();
            this.pbTypeIcon = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.buClearPicLogo = new Infragistics.Win.Misc.UltraButton();
            this.buLoadPicLogo = new Infragistics.Win.Misc.UltraButton();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbTypeDocYesNo = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tbActionType = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbActionTypeId = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.CRMActionTypes_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcCRMActionType = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.gridNavigator1 = new Landaro.Functions.GridNavigator();
            this._CRMActionTypes_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._CRMActionTypes_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CRMActionTypes_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CRMActionTypes_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCRMActionType)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbCRMActionType)).BeginInit();
            this.gbCRMActionType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDocumentType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbIcon)).BeginInit();
            this.gbIcon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbTypeDocYesNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbActionType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbActionTypeId)).BeginInit();
            this.CRMActionTypes_Fill_Panel.ClientArea.SuspendLayout();
            this.CRMActionTypes_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcCRMActionType)).BeginInit();
            this.tcCRMActionType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.gridCRMActionType);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(434, 307);
            // 
            // gridCRMActionType
            // 
            this.gridCRMActionType.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.gridCRMActionType.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridCRMActionType.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridCRMActionType.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridCRMActionType.DisplayLayout.GroupByBox.Hidden = true;
            this.gridCRMActionType.DisplayLayout.MaxColScrollRegions = 1;
            this.gridCRMActionType.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridCRMActionType.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridCRMActionType.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridCRMActionType.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridCRMActionType.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridCRMActionType.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridCRMActionType.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.gridCRMActionType.DisplayLayout.Override.CellPadding = 0;
            this.gridCRMActionType.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridCRMActionType.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridCRMActionType.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridCRMActionType.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            this.gridCRMActionType.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridCRMActionType.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridCRMActionType.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridCRMActionType.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridCRMActionType.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridCRMActionType.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridCRMActionType.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridCRMActionType.DisplayLayout.UseFixedHeaders = true;
            this.gridCRMActionType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCRMActionType.Location = new System.Drawing.Point(0, 0);
            this.gridCRMActionType.Name = "gridCRMActionType";
            this.gridCRMActionType.Size = new System.Drawing.Size(434, 307);
            this.gridCRMActionType.TabIndex = 6;
            this.gridCRMActionType.Text = "ultraGrid1";
            this.gridCRMActionType.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridCRMActionType_InitializeLayout);
            this.gridCRMActionType.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridCRMActionType_InitializeRow);
            this.gridCRMActionType.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridCRMActionType_DoubleClickRow);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.gbCRMActionType);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(434, 307);
            // 
            // gbCRMActionType
            // 
            this.gbCRMActionType.Controls.Add(this.cbDocumentType);
            this.gbCRMActionType.Controls.Add(this.label9);
            this.gbCRMActionType.Controls.Add(this.gbIcon);
            this.gbCRMActionType.Controls.Add(this.buClearPicLogo);
            this.gbCRMActionType.Controls.Add(this.buLoadPicLogo);
            this.gbCRMActionType.Controls.Add(this.label4);
            this.gbCRMActionType.Controls.Add(this.label3);
            this.gbCRMActionType.Controls.Add(this.cbTypeDocYesNo);
            this.gbCRMActionType.Controls.Add(this.tbActionType);
            this.gbCRMActionType.Controls.Add(this.tbActionTypeId);
            this.gbCRMActionType.Controls.Add(this.label1);
            this.gbCRMActionType.Controls.Add(this.label2);
            this.gbCRMActionType.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbCRMActionType.HeaderAppearance = appearance1;
            this.gbCRMActionType.Location = new System.Drawing.Point(0, 0);
            this.gbCRMActionType.Name = "gbCRMActionType";
            this.gbCRMActionType.Size = new System.Drawing.Size(434, 307);
            this.gbCRMActionType.TabIndex = 558;
            this.gbCRMActionType.Text = "Stamdata";
            // 
            // cbDocumentType
            // 
            this.cbDocumentType.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.cbDocumentType.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.cbDocumentType.Enabled = false;
            this.cbDocumentType.Location = new System.Drawing.Point(220, 153);
            this.cbDocumentType.Name = "cbDocumentType";
            this.cbDocumentType.Size = new System.Drawing.Size(192, 21);
            this.cbDocumentType.TabIndex = 60;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(138, 157);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(76, 13);
            this.label9.TabIndex = 626;
            this.label9.Text = "Dokumenttype";
            // 
            // gbIcon
            // 
            this.gbIcon.Controls.Add(this.pbTypeIcon);
            appearance2.FontData.SizeInPoints = 10F;
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbIcon.HeaderAppearance = appearance2;
            this.gbIcon.Location = new System.Drawing.Point(113, 79);
            this.gbIcon.Name = "gbIcon";
            this.gbIcon.Size = new System.Drawing.Size(80, 65);
            this.gbIcon.TabIndex = 624;
            this.gbIcon.Text = "Ikon";
            // 
            // pbTypeIcon
            // 
            appearance5.BorderColor = System.Drawing.Color.Black;
            appearance5.BorderColor2 = System.Drawing.Color.Black;
            this.pbTypeIcon.Appearance = appearance5;
            this.pbTypeIcon.BackColor = System.Drawing.Color.White;
            this.pbTypeIcon.BorderShadowColor = System.Drawing.Color.Empty;
            this.pbTypeIcon.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.pbTypeIcon.Location = new System.Drawing.Point(26, 22);
            this.pbTypeIcon.Name = "pbTypeIcon";
            this.pbTypeIcon.ScaleImage = Infragistics.Win.ScaleImage.OnlyWhenNeeded;
            this.pbTypeIcon.Size = new System.Drawing.Size(32, 32);
            this.pbTypeIcon.TabIndex = 89;
            // 
            // buClearPicLogo
            // 
            appearance3.Image = resources.GetObject("appearance3.Image");
            appearance3.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance3.ImageBackground")));
            this.buClearPicLogo.Appearance = appearance3;
            this.buClearPicLogo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.buClearPicLogo.Enabled = false;
            this.buClearPicLogo.Location = new System.Drawing.Point(235, 106);
            this.buClearPicLogo.Name = "buClearPicLogo";
            this.buClearPicLogo.Padding = new System.Drawing.Size(3, 0);
            this.buClearPicLogo.ShowOutline = false;
            this.buClearPicLogo.Size = new System.Drawing.Size(30, 27);
            this.buClearPicLogo.TabIndex = 40;
            this.buClearPicLogo.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buClearPicLogo.Click += new System.EventHandler(this.buClearPicLogo_Click);
            // 
            // buLoadPicLogo
            // 
            appearance4.Image = resources.GetObject("appearance4.Image");
            appearance4.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance4.ImageBackground")));
            this.buLoadPicLogo.Appearance = appearance4;
            this.buLoadPicLogo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.buLoadPicLogo.Enabled = false;
            this.buLoadPicLogo.Location = new System.Drawing.Point(199, 106);
            this.buLoadPicLogo.Name = "buLoadPicLogo";
            this.buLoadPicLogo.Padding = new System.Drawing.Size(3, 0);
            this.buLoadPicLogo.ShowOutline = false;
            this.buLoadPicLogo.Size = new System.Drawing.Size(30, 27);
            this.buLoadPicLogo.TabIndex = 30;
            this.buLoadPicLogo.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buLoadPicLogo.Click += new System.EventHandler(this.buLoadPicLogo_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 115);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 13);
            this.label4.TabIndex = 90;
            this.label4.Text = "Ikon (16x16)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 157);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 13);
            this.label3.TabIndex = 58;
            this.label3.Text = "Opret dokument";
            // 
            // cbTypeDocYesNo
            // 
            appearance6.TextVAlignAsString = "Bottom";
            this.cbTypeDocYesNo.Appearance = appearance6;
            this.cbTypeDocYesNo.AutoSize = true;
            this.cbTypeDocYesNo.Enabled = false;
            this.cbTypeDocYesNo.Location = new System.Drawing.Point(113, 157);
            this.cbTypeDocYesNo.Name = "cbTypeDocYesNo";
            this.cbTypeDocYesNo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbTypeDocYesNo.Size = new System.Drawing.Size(14, 13);
            this.cbTypeDocYesNo.TabIndex = 50;
            this.cbTypeDocYesNo.CheckedChanged += new System.EventHandler(this.cbTypeDocYesNo_CheckedChanged);
            // 
            // tbActionType
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            this.tbActionType.Appearance = appearance7;
            this.tbActionType.BackColor = System.Drawing.Color.White;
            this.tbActionType.Location = new System.Drawing.Point(113, 52);
            this.tbActionType.Name = "tbActionType";
            this.tbActionType.ReadOnly = true;
            this.tbActionType.Size = new System.Drawing.Size(299, 21);
            this.tbActionType.TabIndex = 20;
            // 
            // tbActionTypeId
            // 
            appearance8.BackColor = System.Drawing.Color.White;
            this.tbActionTypeId.Appearance = appearance8;
            this.tbActionTypeId.BackColor = System.Drawing.Color.White;
            this.tbActionTypeId.Location = new System.Drawing.Point(113, 25);
            this.tbActionTypeId.Name = "tbActionTypeId";
            this.tbActionTypeId.ReadOnly = true;
            this.tbActionTypeId.Size = new System.Drawing.Size(99, 21);
            this.tbActionTypeId.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = " ";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Id";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Aktivitetstype";
            // 
            // CRMActionTypes_Fill_Panel
            // 
            this.CRMActionTypes_Fill_Panel.ClientArea.Controls.Add(this.tcCRMActionType);
            this.CRMActionTypes_Fill_Panel.ClientArea.Controls.Add(this.gridNavigator1);
            this.CRMActionTypes_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.CRMActionTypes_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CRMActionTypes_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.CRMActionTypes_Fill_Panel.Name = "CRMActionTypes_Fill_Panel";
            this.CRMActionTypes_Fill_Panel.Size = new System.Drawing.Size(438, 365);
            this.CRMActionTypes_Fill_Panel.TabIndex = 0;
            // 
            // tcCRMActionType
            // 
            this.tcCRMActionType.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcCRMActionType.Controls.Add(this.ultraTabPageControl4);
            this.tcCRMActionType.Controls.Add(this.ultraTabPageControl6);
            this.tcCRMActionType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcCRMActionType.Location = new System.Drawing.Point(0, 0);
            this.tcCRMActionType.Name = "tcCRMActionType";
            this.tcCRMActionType.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcCRMActionType.Size = new System.Drawing.Size(438, 333);
            this.tcCRMActionType.TabIndex = 17;
            ultraTab1.TabPage = this.ultraTabPageControl6;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = this.ultraTabPageControl4;
            ultraTab2.Text = "Generelt";
            this.tcCRMActionType.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(434, 307);
            // 
            // gridNavigator1
            // 
            this.gridNavigator1._TitleColumnName = "Text";
            this.gridNavigator1._Ultragrid = this.gridCRMActionType;
            this.gridNavigator1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridNavigator1.Location = new System.Drawing.Point(0, 333);
            this.gridNavigator1.Name = "gridNavigator1";
            this.gridNavigator1.Size = new System.Drawing.Size(438, 32);
            this.gridNavigator1.TabIndex = 0;
            // 
            // _CRMActionTypes_Toolbars_Dock_Area_Left
            // 
            this._CRMActionTypes_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CRMActionTypes_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._CRMActionTypes_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._CRMActionTypes_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CRMActionTypes_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._CRMActionTypes_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._CRMActionTypes_Toolbars_Dock_Area_Left.Name = "_CRMActionTypes_Toolbars_Dock_Area_Left";
            this._CRMActionTypes_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 365);
            this._CRMActionTypes_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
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
            // _CRMActionTypes_Toolbars_Dock_Area_Right
            // 
            this._CRMActionTypes_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CRMActionTypes_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._CRMActionTypes_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._CRMActionTypes_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CRMActionTypes_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._CRMActionTypes_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(446, 55);
            this._CRMActionTypes_Toolbars_Dock_Area_Right.Name = "_CRMActionTypes_Toolbars_Dock_Area_Right";
            this._CRMActionTypes_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 365);
            this._CRMActionTypes_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CRMActionTypes_Toolbars_Dock_Area_Top
            // 
            this._CRMActionTypes_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CRMActionTypes_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._CRMActionTypes_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._CRMActionTypes_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CRMActionTypes_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._CRMActionTypes_Toolbars_Dock_Area_Top.Name = "_CRMActionTypes_Toolbars_Dock_Area_Top";
            this._CRMActionTypes_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(454, 55);
            this._CRMActionTypes_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CRMActionTypes_Toolbars_Dock_Area_Bottom
            // 
            this._CRMActionTypes_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CRMActionTypes_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._CRMActionTypes_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._CRMActionTypes_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CRMActionTypes_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._CRMActionTypes_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 420);
            this._CRMActionTypes_Toolbars_Dock_Area_Bottom.Name = "_CRMActionTypes_Toolbars_Dock_Area_Bottom";
            this._CRMActionTypes_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(454, 8);
            this._CRMActionTypes_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // CRMActionTypes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(454, 428);
            this.Controls.Add(this.CRMActionTypes_Fill_Panel);
            this.Controls.Add(this._CRMActionTypes_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._CRMActionTypes_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._CRMActionTypes_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._CRMActionTypes_Toolbars_Dock_Area_Top);
            this.Name = "CRMActionTypes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Handlingstyper";
            this.Load += new System.EventHandler(this.CRMActionTypes_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CRMActionTypes_KeyDown);
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCRMActionType)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbCRMActionType)).EndInit();
            this.gbCRMActionType.ResumeLayout(false);
            this.gbCRMActionType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDocumentType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbIcon)).EndInit();
            this.gbIcon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbTypeDocYesNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbActionType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbActionTypeId)).EndInit();
            this.CRMActionTypes_Fill_Panel.ClientArea.ResumeLayout(false);
            this.CRMActionTypes_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcCRMActionType)).EndInit();
            this.tcCRMActionType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel CRMActionTypes_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CRMActionTypes_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CRMActionTypes_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CRMActionTypes_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CRMActionTypes_Toolbars_Dock_Area_Top;
        private Landaro.Functions.GridNavigator gridNavigator1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcCRMActionType;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.Misc.UltraGroupBox gbCRMActionType;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbActionType;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbActionTypeId;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridCRMActionType;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbTypeDocYesNo;
        private System.Windows.Forms.Label label4;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pbTypeIcon;
        private Infragistics.Win.Misc.UltraButton buClearPicLogo;
        private Infragistics.Win.Misc.UltraButton buLoadPicLogo;
        private System.Windows.Forms.ImageList imageList1;
        private Infragistics.Win.Misc.UltraGroupBox gbIcon;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbDocumentType;
        private System.Windows.Forms.Label label9;
    }
}
