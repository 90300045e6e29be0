namespace Landaro.Shared_forms
{
    partial class KreditorGrupper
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
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Tryk F5 for søgefunktion", Infragistics.Win.ToolTipImage.Default, "Søgefunktion", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GridGroups = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GbGroup = new Infragistics.Win.Misc.UltraGroupBox();
            this.lSamlekonto = new Infragistics.Win.Misc.UltraLabel();
            this.eSamlekonto = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.eNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eBemærkning = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ToolTips = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.ValidatorGroup = new Infragistics.Win.Misc.UltraValidator(this.components);
            this.MainTabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridGroups)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbGroup)).BeginInit();
            this.GbGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eSamlekonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eBemærkning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ValidatorGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainTabControl)).BeginInit();
            this.MainTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.GridGroups);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1169, 690);
            // 
            // GridGroups
            // 
            this.GridGroups.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridGroups.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridGroups.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridGroups.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridGroups.DisplayLayout.GroupByBox.Hidden = true;
            this.GridGroups.DisplayLayout.MaxColScrollRegions = 1;
            this.GridGroups.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridGroups.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.GridGroups.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.GridGroups.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridGroups.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.GridGroups.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.GridGroups.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.GridGroups.DisplayLayout.Override.CellPadding = 0;
            this.GridGroups.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.GridGroups.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.GridGroups.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridGroups.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.GridGroups.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridGroups.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridGroups.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.GridGroups.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.GridGroups.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.GridGroups.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridGroups.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridGroups.DisplayLayout.UseFixedHeaders = true;
            this.GridGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridGroups.Location = new System.Drawing.Point(0, 0);
            this.GridGroups.Name = "GridGroups";
            this.GridGroups.Size = new System.Drawing.Size(1169, 690);
            this.GridGroups.TabIndex = 6;
            this.GridGroups.Text = "ultraGrid1";
            this.GridGroups.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridGroups_InitializeLayout);
            this.GridGroups.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.GridGroups_DoubleClickRow);
            this.GridGroups.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GridGroups_KeyDown);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.GbGroup);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1169, 690);
            // 
            // GbGroup
            // 
            this.GbGroup.Controls.Add(this.lSamlekonto);
            this.GbGroup.Controls.Add(this.eSamlekonto);
            this.GbGroup.Controls.Add(this.label3);
            this.GbGroup.Controls.Add(this.label1);
            this.GbGroup.Controls.Add(this.label15);
            this.GbGroup.Controls.Add(this.label2);
            this.GbGroup.Controls.Add(this.eNr);
            this.GbGroup.Controls.Add(this.eNavn);
            this.GbGroup.Controls.Add(this.eBemærkning);
            this.GbGroup.Location = new System.Drawing.Point(2, 3);
            this.GbGroup.Name = "GbGroup";
            this.GbGroup.Size = new System.Drawing.Size(527, 241);
            this.GbGroup.TabIndex = 558;
            this.GbGroup.Text = "Kreditor gruppe";
            // 
            // lSamlekonto
            // 
            appearance1.TextVAlignAsString = "Middle";
            this.lSamlekonto.Appearance = appearance1;
            this.lSamlekonto.Location = new System.Drawing.Point(188, 81);
            this.lSamlekonto.Name = "lSamlekonto";
            this.lSamlekonto.Size = new System.Drawing.Size(243, 23);
            this.lSamlekonto.TabIndex = 33;
            this.lSamlekonto.Text = "Ingen valgt";
            // 
            // eSamlekonto
            // 
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.eSamlekonto.DisplayLayout.Appearance = appearance2;
            this.eSamlekonto.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.eSamlekonto.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.eSamlekonto.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.eSamlekonto.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.eSamlekonto.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.eSamlekonto.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.eSamlekonto.DisplayLayout.MaxColScrollRegions = 1;
            this.eSamlekonto.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.eSamlekonto.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = System.Drawing.SystemColors.Highlight;
            appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.eSamlekonto.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this.eSamlekonto.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.eSamlekonto.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            this.eSamlekonto.DisplayLayout.Override.CardAreaAppearance = appearance8;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.eSamlekonto.DisplayLayout.Override.CellAppearance = appearance9;
            this.eSamlekonto.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.eSamlekonto.DisplayLayout.Override.CellPadding = 0;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.eSamlekonto.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            appearance11.TextHAlignAsString = "Left";
            this.eSamlekonto.DisplayLayout.Override.HeaderAppearance = appearance11;
            this.eSamlekonto.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.eSamlekonto.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            this.eSamlekonto.DisplayLayout.Override.RowAppearance = appearance12;
            this.eSamlekonto.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this.eSamlekonto.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.eSamlekonto.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.eSamlekonto.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.eSamlekonto.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.eSamlekonto.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.eSamlekonto.Location = new System.Drawing.Point(83, 82);
            this.eSamlekonto.Name = "eSamlekonto";
            this.eSamlekonto.ReadOnly = true;
            this.eSamlekonto.Size = new System.Drawing.Size(99, 22);
            this.eSamlekonto.TabIndex = 30;
            ultraToolTipInfo1.ToolTipText = "Tryk F5 for søgefunktion";
            ultraToolTipInfo1.ToolTipTitle = "Søgefunktion";
            this.ToolTips.SetUltraToolTip(this.eSamlekonto, ultraToolTipInfo1);
            this.eSamlekonto.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.eSamlekonto_InitializeLayout);
            this.eSamlekonto.AfterCloseUp += new System.EventHandler(this.eSamlekonto_AfterCloseUp);
            this.eSamlekonto.ValueChanged += new System.EventHandler(this.eSamlekonto_ValueChanged);
            this.eSamlekonto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.eSamlekonto_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 86);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 13);
            this.label3.TabIndex = 23;
            this.label3.Text = "Samlekonto";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Gruppe nr.";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 112);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(67, 13);
            this.label15.TabIndex = 21;
            this.label15.Text = "Bemærkning";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Navn";
            // 
            // eNr
            // 
            this.eNr.Location = new System.Drawing.Point(83, 24);
            this.eNr.Name = "eNr";
            this.eNr.ReadOnly = true;
            this.eNr.Size = new System.Drawing.Size(65, 21);
            this.eNr.TabIndex = 41;
            // 
            // eNavn
            // 
            this.eNavn.Location = new System.Drawing.Point(83, 51);
            this.eNavn.Name = "eNavn";
            this.eNavn.ReadOnly = true;
            this.eNavn.Size = new System.Drawing.Size(234, 21);
            this.eNavn.TabIndex = 42;
            // 
            // eBemærkning
            // 
            this.eBemærkning.Location = new System.Drawing.Point(6, 128);
            this.eBemærkning.Multiline = true;
            this.eBemærkning.Name = "eBemærkning";
            this.eBemærkning.ReadOnly = true;
            this.eBemærkning.Size = new System.Drawing.Size(514, 107);
            this.eBemærkning.TabIndex = 43;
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
            // _Toolbars_Dock_Area_Top
            // 
            this._Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._Toolbars_Dock_Area_Top.Name = "_Toolbars_Dock_Area_Top";
            this._Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1189, 55);
            this._Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Toolbars_Dock_Area_Bottom
            // 
            this._Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 771);
            this._Toolbars_Dock_Area_Bottom.Name = "_Toolbars_Dock_Area_Bottom";
            this._Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1189, 8);
            this._Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Toolbars_Dock_Area_Left
            // 
            this._Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._Toolbars_Dock_Area_Left.Name = "_Toolbars_Dock_Area_Left";
            this._Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 716);
            this._Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Toolbars_Dock_Area_Right
            // 
            this._Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1181, 55);
            this._Toolbars_Dock_Area_Right.Name = "_Toolbars_Dock_Area_Right";
            this._Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 716);
            this._Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ToolTips
            // 
            this.ToolTips.ContainingControl = this;
            // 
            // ValidatorGroup
            // 
            this.ValidatorGroup.Validating += new Infragistics.Win.Misc.ValidatingHandler(this.ValidatorGroup_Validating);
            // 
            // MainTabControl
            // 
            this.MainTabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.MainTabControl.Controls.Add(this.ultraTabPageControl1);
            this.MainTabControl.Controls.Add(this.ultraTabPageControl2);
            this.MainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainTabControl.Location = new System.Drawing.Point(8, 55);
            this.MainTabControl.Name = "MainTabControl";
            this.MainTabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.MainTabControl.Size = new System.Drawing.Size(1173, 716);
            this.MainTabControl.TabIndex = 10;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Indstillinger";
            this.MainTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.MainTabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.MainTabControl_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1169, 690);
            // 
            // KreditorGrupper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1189, 779);
            this.Controls.Add(this.MainTabControl);
            this.Controls.Add(this._Toolbars_Dock_Area_Left);
            this.Controls.Add(this._Toolbars_Dock_Area_Right);
            this.Controls.Add(this._Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._Toolbars_Dock_Area_Top);
            this.Name = "KreditorGrupper";
            this.Text = "Kreditor Grupper";
            this.Load += new System.EventHandler(this.KreditorGrupper_Load);
            this.Shown += new System.EventHandler(this.KreditorGrupper_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KreditorGrupper_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridGroups)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbGroup)).EndInit();
            this.GbGroup.ResumeLayout(false);
            this.GbGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eSamlekonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eBemærkning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ValidatorGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainTabControl)).EndInit();
            this.MainTabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinGrid.UltraGrid GridGroups;
        private Infragistics.Win.Misc.UltraGroupBox GbGroup;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Toolbars_Dock_Area_Top;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.Misc.UltraLabel lSamlekonto;
        private Infragistics.Win.UltraWinGrid.UltraCombo eSamlekonto;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ToolTips;
        private Infragistics.Win.Misc.UltraValidator ValidatorGroup;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eNavn;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eBemærkning;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl MainTabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
    }
}
