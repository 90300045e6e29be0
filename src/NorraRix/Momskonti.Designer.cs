namespace NorraRix
{
    partial class Momskonti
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
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Tryk F5 for søgefunktion", Infragistics.Win.ToolTipImage.Default, "Søgefunktion", Infragistics.Win.DefaultableBoolean.Default);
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
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Tryk F5 for søgefunktion", Infragistics.Win.ToolTipImage.Default, "Søgefunktion", Infragistics.Win.DefaultableBoolean.Default);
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
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Tryk F5 for søgefunktion", Infragistics.Win.ToolTipImage.Default, "Søgefunktion", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo4 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Tryk F5 for søgefunktion", Infragistics.Win.ToolTipImage.Default, "Søgefunktion", Infragistics.Win.DefaultableBoolean.Default);
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._Varekartotek_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Varekartotek_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Varekartotek_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Varekartotek_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.gridMomskonti = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.gbTimeSag = new Infragistics.Win.Misc.UltraGroupBox();
            this.eUdgFinansNavn = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.eIndgFinansNavn = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.eUdgFinansKonto = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.eIndgFinansKonto = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.eValuta = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.eMomsPct = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.eNr = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.eTekst = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ToolTips = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMomskonti)).BeginInit();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbTimeSag)).BeginInit();
            this.gbTimeSag.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eUdgFinansNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eIndgFinansNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eUdgFinansKonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eIndgFinansKonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eValuta)).BeginInit();
            this.SuspendLayout();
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
            // _Varekartotek_Toolbars_Dock_Area_Top
            // 
            this._Varekartotek_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Varekartotek_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._Varekartotek_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._Varekartotek_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Varekartotek_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._Varekartotek_Toolbars_Dock_Area_Top.Name = "_Varekartotek_Toolbars_Dock_Area_Top";
            this._Varekartotek_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(574, 55);
            this._Varekartotek_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Varekartotek_Toolbars_Dock_Area_Bottom
            // 
            this._Varekartotek_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Varekartotek_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._Varekartotek_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._Varekartotek_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Varekartotek_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._Varekartotek_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 440);
            this._Varekartotek_Toolbars_Dock_Area_Bottom.Name = "_Varekartotek_Toolbars_Dock_Area_Bottom";
            this._Varekartotek_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(574, 8);
            this._Varekartotek_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Varekartotek_Toolbars_Dock_Area_Left
            // 
            this._Varekartotek_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Varekartotek_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._Varekartotek_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._Varekartotek_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Varekartotek_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._Varekartotek_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._Varekartotek_Toolbars_Dock_Area_Left.Name = "_Varekartotek_Toolbars_Dock_Area_Left";
            this._Varekartotek_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 385);
            this._Varekartotek_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Varekartotek_Toolbars_Dock_Area_Right
            // 
            this._Varekartotek_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Varekartotek_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._Varekartotek_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._Varekartotek_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Varekartotek_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._Varekartotek_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(566, 55);
            this._Varekartotek_Toolbars_Dock_Area_Right.Name = "_Varekartotek_Toolbars_Dock_Area_Right";
            this._Varekartotek_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 385);
            this._Varekartotek_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(8, 55);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(558, 385);
            this.tabControl1.TabIndex = 5;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.gridMomskonti);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(550, 359);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Liste";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // gridMomskonti
            // 
            this.gridMomskonti.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridMomskonti.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridMomskonti.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridMomskonti.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridMomskonti.DisplayLayout.GroupByBox.Hidden = true;
            this.gridMomskonti.DisplayLayout.MaxColScrollRegions = 1;
            this.gridMomskonti.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridMomskonti.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridMomskonti.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridMomskonti.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridMomskonti.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridMomskonti.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridMomskonti.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridMomskonti.DisplayLayout.Override.CellPadding = 0;
            this.gridMomskonti.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridMomskonti.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridMomskonti.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridMomskonti.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            this.gridMomskonti.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridMomskonti.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridMomskonti.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridMomskonti.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridMomskonti.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridMomskonti.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridMomskonti.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridMomskonti.DisplayLayout.UseFixedHeaders = true;
            this.gridMomskonti.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMomskonti.Location = new System.Drawing.Point(0, 0);
            this.gridMomskonti.Name = "gridMomskonti";
            this.gridMomskonti.Size = new System.Drawing.Size(550, 359);
            this.gridMomskonti.TabIndex = 6;
            this.gridMomskonti.Text = "ultraGrid1";
            this.gridMomskonti.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridMomskonti_InitializeLayout);
            this.gridMomskonti.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridMomskonti_DoubleClickRow);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gbTimeSag);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(550, 359);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Generelt";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // gbTimeSag
            // 
            this.gbTimeSag.Controls.Add(this.eUdgFinansNavn);
            this.gbTimeSag.Controls.Add(this.eIndgFinansNavn);
            this.gbTimeSag.Controls.Add(this.eUdgFinansKonto);
            this.gbTimeSag.Controls.Add(this.eIndgFinansKonto);
            this.gbTimeSag.Controls.Add(this.eValuta);
            this.gbTimeSag.Controls.Add(this.label6);
            this.gbTimeSag.Controls.Add(this.eMomsPct);
            this.gbTimeSag.Controls.Add(this.label5);
            this.gbTimeSag.Controls.Add(this.label4);
            this.gbTimeSag.Controls.Add(this.label3);
            this.gbTimeSag.Controls.Add(this.eNr);
            this.gbTimeSag.Controls.Add(this.label1);
            this.gbTimeSag.Controls.Add(this.eTekst);
            this.gbTimeSag.Controls.Add(this.label2);
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.gbTimeSag.HeaderAppearance = appearance1;
            this.gbTimeSag.Location = new System.Drawing.Point(6, 6);
            this.gbTimeSag.Name = "gbTimeSag";
            this.gbTimeSag.Size = new System.Drawing.Size(527, 242);
            this.gbTimeSag.TabIndex = 558;
            this.gbTimeSag.Text = "Stamdata";
            // 
            // eUdgFinansNavn
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.eUdgFinansNavn.Appearance = appearance2;
            this.eUdgFinansNavn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.eUdgFinansNavn.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            appearance3.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.eUdgFinansNavn.DisplayLayout.Appearance = appearance3;
            this.eUdgFinansNavn.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.eUdgFinansNavn.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance4.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance4.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance4.BorderColor = System.Drawing.SystemColors.Window;
            this.eUdgFinansNavn.DisplayLayout.GroupByBox.Appearance = appearance4;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.eUdgFinansNavn.DisplayLayout.GroupByBox.BandLabelAppearance = appearance5;
            this.eUdgFinansNavn.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance6.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance6.BackColor2 = System.Drawing.SystemColors.Control;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.eUdgFinansNavn.DisplayLayout.GroupByBox.PromptAppearance = appearance6;
            this.eUdgFinansNavn.DisplayLayout.MaxColScrollRegions = 1;
            this.eUdgFinansNavn.DisplayLayout.MaxRowScrollRegions = 1;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.eUdgFinansNavn.DisplayLayout.Override.ActiveCellAppearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.Highlight;
            appearance8.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.eUdgFinansNavn.DisplayLayout.Override.ActiveRowAppearance = appearance8;
            this.eUdgFinansNavn.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.eUdgFinansNavn.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            this.eUdgFinansNavn.DisplayLayout.Override.CardAreaAppearance = appearance9;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.eUdgFinansNavn.DisplayLayout.Override.CellAppearance = appearance10;
            this.eUdgFinansNavn.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.eUdgFinansNavn.DisplayLayout.Override.CellPadding = 0;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.eUdgFinansNavn.DisplayLayout.Override.GroupByRowAppearance = appearance11;
            appearance12.TextHAlignAsString = "Left";
            this.eUdgFinansNavn.DisplayLayout.Override.HeaderAppearance = appearance12;
            this.eUdgFinansNavn.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.eUdgFinansNavn.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            this.eUdgFinansNavn.DisplayLayout.Override.RowAppearance = appearance13;
            this.eUdgFinansNavn.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLight;
            this.eUdgFinansNavn.DisplayLayout.Override.TemplateAddRowAppearance = appearance14;
            this.eUdgFinansNavn.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.eUdgFinansNavn.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.eUdgFinansNavn.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.eUdgFinansNavn.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.eUdgFinansNavn.Location = new System.Drawing.Point(246, 172);
            this.eUdgFinansNavn.Name = "eUdgFinansNavn";
            this.eUdgFinansNavn.ReadOnly = true;
            this.eUdgFinansNavn.Size = new System.Drawing.Size(204, 22);
            this.eUdgFinansNavn.TabIndex = 62;
            ultraToolTipInfo1.ToolTipText = "Tryk F5 for søgefunktion";
            ultraToolTipInfo1.ToolTipTitle = "Søgefunktion";
            this.ToolTips.SetUltraToolTip(this.eUdgFinansNavn, ultraToolTipInfo1);
            this.eUdgFinansNavn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_text_KeyDown);
            // 
            // eIndgFinansNavn
            // 
            appearance15.BackColor = System.Drawing.Color.White;
            this.eIndgFinansNavn.Appearance = appearance15;
            this.eIndgFinansNavn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.eIndgFinansNavn.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            appearance16.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.eIndgFinansNavn.DisplayLayout.Appearance = appearance16;
            this.eIndgFinansNavn.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.eIndgFinansNavn.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance17.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance17.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance17.BorderColor = System.Drawing.SystemColors.Window;
            this.eIndgFinansNavn.DisplayLayout.GroupByBox.Appearance = appearance17;
            appearance18.ForeColor = System.Drawing.SystemColors.GrayText;
            this.eIndgFinansNavn.DisplayLayout.GroupByBox.BandLabelAppearance = appearance18;
            this.eIndgFinansNavn.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance19.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance19.BackColor2 = System.Drawing.SystemColors.Control;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance19.ForeColor = System.Drawing.SystemColors.GrayText;
            this.eIndgFinansNavn.DisplayLayout.GroupByBox.PromptAppearance = appearance19;
            this.eIndgFinansNavn.DisplayLayout.MaxColScrollRegions = 1;
            this.eIndgFinansNavn.DisplayLayout.MaxRowScrollRegions = 1;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.eIndgFinansNavn.DisplayLayout.Override.ActiveCellAppearance = appearance20;
            appearance21.BackColor = System.Drawing.SystemColors.Highlight;
            appearance21.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.eIndgFinansNavn.DisplayLayout.Override.ActiveRowAppearance = appearance21;
            this.eIndgFinansNavn.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.eIndgFinansNavn.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            this.eIndgFinansNavn.DisplayLayout.Override.CardAreaAppearance = appearance22;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            appearance23.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.eIndgFinansNavn.DisplayLayout.Override.CellAppearance = appearance23;
            this.eIndgFinansNavn.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.eIndgFinansNavn.DisplayLayout.Override.CellPadding = 0;
            appearance24.BackColor = System.Drawing.SystemColors.Control;
            appearance24.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance24.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance24.BorderColor = System.Drawing.SystemColors.Window;
            this.eIndgFinansNavn.DisplayLayout.Override.GroupByRowAppearance = appearance24;
            appearance25.TextHAlignAsString = "Left";
            this.eIndgFinansNavn.DisplayLayout.Override.HeaderAppearance = appearance25;
            this.eIndgFinansNavn.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.eIndgFinansNavn.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.BorderColor = System.Drawing.Color.Silver;
            this.eIndgFinansNavn.DisplayLayout.Override.RowAppearance = appearance26;
            this.eIndgFinansNavn.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance27.BackColor = System.Drawing.SystemColors.ControlLight;
            this.eIndgFinansNavn.DisplayLayout.Override.TemplateAddRowAppearance = appearance27;
            this.eIndgFinansNavn.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.eIndgFinansNavn.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.eIndgFinansNavn.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.eIndgFinansNavn.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.eIndgFinansNavn.Location = new System.Drawing.Point(246, 140);
            this.eIndgFinansNavn.Name = "eIndgFinansNavn";
            this.eIndgFinansNavn.ReadOnly = true;
            this.eIndgFinansNavn.Size = new System.Drawing.Size(204, 22);
            this.eIndgFinansNavn.TabIndex = 61;
            ultraToolTipInfo2.ToolTipText = "Tryk F5 for søgefunktion";
            ultraToolTipInfo2.ToolTipTitle = "Søgefunktion";
            this.ToolTips.SetUltraToolTip(this.eIndgFinansNavn, ultraToolTipInfo2);
            this.eIndgFinansNavn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_text_KeyDown);
            // 
            // eUdgFinansKonto
            // 
            appearance28.BackColor = System.Drawing.SystemColors.Window;
            appearance28.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.eUdgFinansKonto.DisplayLayout.Appearance = appearance28;
            this.eUdgFinansKonto.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.eUdgFinansKonto.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance29.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance29.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance29.BorderColor = System.Drawing.SystemColors.Window;
            this.eUdgFinansKonto.DisplayLayout.GroupByBox.Appearance = appearance29;
            appearance30.ForeColor = System.Drawing.SystemColors.GrayText;
            this.eUdgFinansKonto.DisplayLayout.GroupByBox.BandLabelAppearance = appearance30;
            this.eUdgFinansKonto.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance31.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance31.BackColor2 = System.Drawing.SystemColors.Control;
            appearance31.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance31.ForeColor = System.Drawing.SystemColors.GrayText;
            this.eUdgFinansKonto.DisplayLayout.GroupByBox.PromptAppearance = appearance31;
            this.eUdgFinansKonto.DisplayLayout.MaxColScrollRegions = 1;
            this.eUdgFinansKonto.DisplayLayout.MaxRowScrollRegions = 1;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            appearance32.ForeColor = System.Drawing.SystemColors.ControlText;
            this.eUdgFinansKonto.DisplayLayout.Override.ActiveCellAppearance = appearance32;
            appearance33.BackColor = System.Drawing.SystemColors.Highlight;
            appearance33.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.eUdgFinansKonto.DisplayLayout.Override.ActiveRowAppearance = appearance33;
            this.eUdgFinansKonto.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.eUdgFinansKonto.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance34.BackColor = System.Drawing.SystemColors.Window;
            this.eUdgFinansKonto.DisplayLayout.Override.CardAreaAppearance = appearance34;
            appearance35.BorderColor = System.Drawing.Color.Silver;
            appearance35.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.eUdgFinansKonto.DisplayLayout.Override.CellAppearance = appearance35;
            this.eUdgFinansKonto.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.eUdgFinansKonto.DisplayLayout.Override.CellPadding = 0;
            appearance36.BackColor = System.Drawing.SystemColors.Control;
            appearance36.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance36.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance36.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance36.BorderColor = System.Drawing.SystemColors.Window;
            this.eUdgFinansKonto.DisplayLayout.Override.GroupByRowAppearance = appearance36;
            appearance37.TextHAlignAsString = "Left";
            this.eUdgFinansKonto.DisplayLayout.Override.HeaderAppearance = appearance37;
            this.eUdgFinansKonto.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.eUdgFinansKonto.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            appearance38.BorderColor = System.Drawing.Color.Silver;
            this.eUdgFinansKonto.DisplayLayout.Override.RowAppearance = appearance38;
            this.eUdgFinansKonto.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance39.BackColor = System.Drawing.SystemColors.ControlLight;
            this.eUdgFinansKonto.DisplayLayout.Override.TemplateAddRowAppearance = appearance39;
            this.eUdgFinansKonto.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.eUdgFinansKonto.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.eUdgFinansKonto.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.eUdgFinansKonto.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.eUdgFinansKonto.Location = new System.Drawing.Point(140, 172);
            this.eUdgFinansKonto.Name = "eUdgFinansKonto";
            this.eUdgFinansKonto.ReadOnly = true;
            this.eUdgFinansKonto.Size = new System.Drawing.Size(100, 22);
            this.eUdgFinansKonto.TabIndex = 60;
            ultraToolTipInfo3.ToolTipText = "Tryk F5 for søgefunktion";
            ultraToolTipInfo3.ToolTipTitle = "Søgefunktion";
            this.ToolTips.SetUltraToolTip(this.eUdgFinansKonto, ultraToolTipInfo3);
            this.eUdgFinansKonto.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.eUdgFinansNr_InitializeLayout);
            this.eUdgFinansKonto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_KeyDown);
            // 
            // eIndgFinansKonto
            // 
            appearance40.BackColor = System.Drawing.SystemColors.Window;
            appearance40.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.eIndgFinansKonto.DisplayLayout.Appearance = appearance40;
            this.eIndgFinansKonto.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.eIndgFinansKonto.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance41.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance41.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance41.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance41.BorderColor = System.Drawing.SystemColors.Window;
            this.eIndgFinansKonto.DisplayLayout.GroupByBox.Appearance = appearance41;
            appearance42.ForeColor = System.Drawing.SystemColors.GrayText;
            this.eIndgFinansKonto.DisplayLayout.GroupByBox.BandLabelAppearance = appearance42;
            this.eIndgFinansKonto.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance43.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance43.BackColor2 = System.Drawing.SystemColors.Control;
            appearance43.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance43.ForeColor = System.Drawing.SystemColors.GrayText;
            this.eIndgFinansKonto.DisplayLayout.GroupByBox.PromptAppearance = appearance43;
            this.eIndgFinansKonto.DisplayLayout.MaxColScrollRegions = 1;
            this.eIndgFinansKonto.DisplayLayout.MaxRowScrollRegions = 1;
            appearance44.BackColor = System.Drawing.SystemColors.Window;
            appearance44.ForeColor = System.Drawing.SystemColors.ControlText;
            this.eIndgFinansKonto.DisplayLayout.Override.ActiveCellAppearance = appearance44;
            appearance45.BackColor = System.Drawing.SystemColors.Highlight;
            appearance45.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.eIndgFinansKonto.DisplayLayout.Override.ActiveRowAppearance = appearance45;
            this.eIndgFinansKonto.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.eIndgFinansKonto.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance46.BackColor = System.Drawing.SystemColors.Window;
            this.eIndgFinansKonto.DisplayLayout.Override.CardAreaAppearance = appearance46;
            appearance47.BorderColor = System.Drawing.Color.Silver;
            appearance47.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.eIndgFinansKonto.DisplayLayout.Override.CellAppearance = appearance47;
            this.eIndgFinansKonto.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.eIndgFinansKonto.DisplayLayout.Override.CellPadding = 0;
            appearance48.BackColor = System.Drawing.SystemColors.Control;
            appearance48.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance48.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance48.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance48.BorderColor = System.Drawing.SystemColors.Window;
            this.eIndgFinansKonto.DisplayLayout.Override.GroupByRowAppearance = appearance48;
            appearance49.TextHAlignAsString = "Left";
            this.eIndgFinansKonto.DisplayLayout.Override.HeaderAppearance = appearance49;
            this.eIndgFinansKonto.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.eIndgFinansKonto.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance50.BackColor = System.Drawing.SystemColors.Window;
            appearance50.BorderColor = System.Drawing.Color.Silver;
            this.eIndgFinansKonto.DisplayLayout.Override.RowAppearance = appearance50;
            this.eIndgFinansKonto.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance51.BackColor = System.Drawing.SystemColors.ControlLight;
            this.eIndgFinansKonto.DisplayLayout.Override.TemplateAddRowAppearance = appearance51;
            this.eIndgFinansKonto.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.eIndgFinansKonto.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.eIndgFinansKonto.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.eIndgFinansKonto.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.eIndgFinansKonto.Location = new System.Drawing.Point(140, 140);
            this.eIndgFinansKonto.Name = "eIndgFinansKonto";
            this.eIndgFinansKonto.ReadOnly = true;
            this.eIndgFinansKonto.Size = new System.Drawing.Size(100, 22);
            this.eIndgFinansKonto.TabIndex = 50;
            ultraToolTipInfo4.ToolTipText = "Tryk F5 for søgefunktion";
            ultraToolTipInfo4.ToolTipTitle = "Søgefunktion";
            this.ToolTips.SetUltraToolTip(this.eIndgFinansKonto, ultraToolTipInfo4);
            this.eIndgFinansKonto.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.eIndgFinansNr_InitializeLayout);
            this.eIndgFinansKonto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_KeyDown);
            // 
            // eValuta
            // 
            this.eValuta.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.eValuta.Location = new System.Drawing.Point(83, 54);
            this.eValuta.Name = "eValuta";
            this.eValuta.ReadOnly = true;
            this.eValuta.Size = new System.Drawing.Size(100, 21);
            this.eValuta.TabIndex = 20;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 58);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "Valuta";
            // 
            // eMomsPct
            // 
            this.eMomsPct.Location = new System.Drawing.Point(83, 111);
            this.eMomsPct.Name = "eMomsPct";
            this.eMomsPct.ReadOnly = true;
            this.eMomsPct.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.eMomsPct.Size = new System.Drawing.Size(100, 20);
            this.eMomsPct.TabIndex = 40;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 176);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(126, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Konto til udgående moms";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 144);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(128, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Konto til indgående moms";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 114);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Moms %";
            // 
            // eNr
            // 
            this.eNr.Location = new System.Drawing.Point(83, 25);
            this.eNr.Name = "eNr";
            this.eNr.ReadOnly = true;
            this.eNr.Size = new System.Drawing.Size(65, 20);
            this.eNr.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Nr.";
            // 
            // eTekst
            // 
            this.eTekst.Location = new System.Drawing.Point(83, 81);
            this.eTekst.Name = "eTekst";
            this.eTekst.ReadOnly = true;
            this.eTekst.Size = new System.Drawing.Size(355, 20);
            this.eTekst.TabIndex = 30;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 84);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Tekst";
            // 
            // ToolTips
            // 
            this.ToolTips.ContainingControl = this;
            // 
            // Momskonti
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(574, 448);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this._Varekartotek_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._Varekartotek_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._Varekartotek_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._Varekartotek_Toolbars_Dock_Area_Top);
            this.Name = "Momskonti";
            this.Text = "Momskonti";
            this.Load += new System.EventHandler(this.Momskonti_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Momskonti_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridMomskonti)).EndInit();
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbTimeSag)).EndInit();
            this.gbTimeSag.ResumeLayout(false);
            this.gbTimeSag.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eUdgFinansNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eIndgFinansNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eUdgFinansKonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eIndgFinansKonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eValuta)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage4;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridMomskonti;
        private System.Windows.Forms.TabPage tabPage1;
        private Infragistics.Win.Misc.UltraGroupBox gbTimeSag;
        private System.Windows.Forms.TextBox eNr;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox eTekst;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Varekartotek_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Varekartotek_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Varekartotek_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Varekartotek_Toolbars_Dock_Area_Top;
        private System.Windows.Forms.TextBox eMomsPct;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor eValuta;
        private System.Windows.Forms.Label label6;
        private Infragistics.Win.UltraWinGrid.UltraCombo eIndgFinansKonto;
        private Infragistics.Win.UltraWinGrid.UltraCombo eUdgFinansKonto;
        private Infragistics.Win.UltraWinGrid.UltraCombo eUdgFinansNavn;
        private Infragistics.Win.UltraWinGrid.UltraCombo eIndgFinansNavn;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ToolTips;
    }
}
