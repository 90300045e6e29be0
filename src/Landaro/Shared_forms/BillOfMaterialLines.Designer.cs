namespace Landaro.Shared_forms
{
    public partial class BillOfMaterialLines : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance224 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance150 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance142 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance148 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance143 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance147 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance146 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance145 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance144 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance227 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Landaro.Shared_forms.BillOfMaterialLines));
            Infragistics.Win.Appearance appearance149 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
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
            this.pBund = new Infragistics.Win.Misc.UltraPanel();
            this.CbProductsOnLines = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cb_inven_locations = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbDim = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this._BillOfMaterials_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._BillOfMaterials_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._BillOfMaterials_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._BillOfMaterials_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this.GridLines = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.context_menu_lines = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.BillOfMaterials = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.DesktopAlert_header = new Infragistics.Win.Misc.UltraDesktopAlert(this.components);
            this.PnlTotal = new Infragistics.Win.Misc.UltraPanel();
            this.TbxEstWorkHours = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.TbxEstWorkHoursPct = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.TbxCostPrice = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.LblCostPrice = new Infragistics.Win.Misc.UltraLabel();
            this.TbxListPrice = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.LblListPrice = new Infragistics.Win.Misc.UltraLabel();
            this.TbxContributionMargin = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxContributionRatio = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbAfgiftPrFaktura = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbSubtotal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbTotal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbMoms = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbMomsPct = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbMomspligtigt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel44 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel39 = new Infragistics.Win.Misc.UltraLabel();
            this.lTotalFakInklMoms = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel37 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel36 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel40 = new Infragistics.Win.Misc.UltraLabel();
            this.PnlTop = new Infragistics.Win.Misc.UltraPanel();
            this.btn_name_popup = new Infragistics.Win.Misc.UltraButton();
            this.TbxLinetext = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.pBund.ClientArea.SuspendLayout();
            this.pBund.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbProductsOnLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_inven_locations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridLines)).BeginInit();
            this.context_menu_lines.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DesktopAlert_header)).BeginInit();
            this.PnlTotal.ClientArea.SuspendLayout();
            this.PnlTotal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxEstWorkHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxEstWorkHoursPct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxCostPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxListPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxContributionMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxContributionRatio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAfgiftPrFaktura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSubtotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMoms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomsPct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomspligtigt)).BeginInit();
            this.PnlTop.ClientArea.SuspendLayout();
            this.PnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxLinetext)).BeginInit();
            this.SuspendLayout();
            // 
            // pBund
            // 
            this.pBund.ClientArea.Controls.Add(this.CbProductsOnLines);
            this.pBund.ClientArea.Controls.Add(this.cb_inven_locations);
            this.pBund.ClientArea.Controls.Add(this.cbDim);
            this.pBund.ClientArea.Controls.Add(this.buCancel);
            this.pBund.ClientArea.Controls.Add(this.buOk);
            this.pBund.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pBund.Location = new System.Drawing.Point(8, 469);
            this.pBund.Name = "pBund";
            this.pBund.Size = new System.Drawing.Size(1134, 73);
            this.pBund.TabIndex = 1;
            // 
            // CbProductsOnLines
            // 
            appearance94.BackColor = System.Drawing.Color.White;
            appearance94.BackColorDisabled = System.Drawing.Color.White;
            appearance94.ForeColor = System.Drawing.Color.Black;
            appearance94.ForeColorDisabled = System.Drawing.Color.Black;
            appearance94.TextHAlignAsString = "Center";
            this.CbProductsOnLines.Appearance = appearance94;
            appearance85.BackColor = System.Drawing.SystemColors.Window;
            appearance85.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbProductsOnLines.DisplayLayout.Appearance = appearance85;
            this.CbProductsOnLines.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbProductsOnLines.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance91.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance91.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance91.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance91.BorderColor = System.Drawing.SystemColors.Window;
            this.CbProductsOnLines.DisplayLayout.GroupByBox.Appearance = appearance91;
            appearance93.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbProductsOnLines.DisplayLayout.GroupByBox.BandLabelAppearance = appearance93;
            this.CbProductsOnLines.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance224.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance224.BackColor2 = System.Drawing.SystemColors.Control;
            appearance224.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance224.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbProductsOnLines.DisplayLayout.GroupByBox.PromptAppearance = appearance224;
            this.CbProductsOnLines.DisplayLayout.MaxColScrollRegions = 1;
            this.CbProductsOnLines.DisplayLayout.MaxRowScrollRegions = 1;
            appearance82.BackColor = System.Drawing.SystemColors.Window;
            appearance82.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbProductsOnLines.DisplayLayout.Override.ActiveCellAppearance = appearance82;
            appearance71.BackColor = System.Drawing.SystemColors.Highlight;
            appearance71.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbProductsOnLines.DisplayLayout.Override.ActiveRowAppearance = appearance71;
            this.CbProductsOnLines.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.CbProductsOnLines.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance77.BackColor = System.Drawing.SystemColors.Window;
            this.CbProductsOnLines.DisplayLayout.Override.CardAreaAppearance = appearance77;
            appearance73.BorderColor = System.Drawing.Color.Silver;
            appearance73.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbProductsOnLines.DisplayLayout.Override.CellAppearance = appearance73;
            this.CbProductsOnLines.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.CbProductsOnLines.DisplayLayout.Override.CellPadding = 0;
            appearance81.BackColor = System.Drawing.SystemColors.Control;
            appearance81.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance81.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance81.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance81.BorderColor = System.Drawing.SystemColors.Window;
            this.CbProductsOnLines.DisplayLayout.Override.GroupByRowAppearance = appearance81;
            appearance80.TextHAlignAsString = "Left";
            this.CbProductsOnLines.DisplayLayout.Override.HeaderAppearance = appearance80;
            this.CbProductsOnLines.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbProductsOnLines.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance79.BackColor = System.Drawing.SystemColors.Window;
            appearance79.BorderColor = System.Drawing.Color.Silver;
            this.CbProductsOnLines.DisplayLayout.Override.RowAppearance = appearance79;
            this.CbProductsOnLines.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance76.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbProductsOnLines.DisplayLayout.Override.TemplateAddRowAppearance = appearance76;
            this.CbProductsOnLines.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbProductsOnLines.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbProductsOnLines.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbProductsOnLines.Location = new System.Drawing.Point(20, 6);
            this.CbProductsOnLines.Name = "CbProductsOnLines";
            this.CbProductsOnLines.Size = new System.Drawing.Size(53, 22);
            this.CbProductsOnLines.TabIndex = 5031;
            this.CbProductsOnLines.Visible = false;
            this.CbProductsOnLines.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbProductsOnLines_InitializeLayout);
            // 
            // cb_inven_locations
            // 
            appearance72.BackColor = System.Drawing.Color.White;
            appearance72.BackColorDisabled = System.Drawing.Color.White;
            appearance72.ForeColor = System.Drawing.Color.Black;
            appearance72.ForeColorDisabled = System.Drawing.Color.Black;
            appearance72.TextHAlignAsString = "Center";
            this.cb_inven_locations.Appearance = appearance72;
            appearance90.BackColor = System.Drawing.SystemColors.Window;
            appearance90.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_inven_locations.DisplayLayout.Appearance = appearance90;
            this.cb_inven_locations.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_inven_locations.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance92.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance92.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance92.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance92.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_inven_locations.DisplayLayout.GroupByBox.Appearance = appearance92;
            appearance96.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_inven_locations.DisplayLayout.GroupByBox.BandLabelAppearance = appearance96;
            this.cb_inven_locations.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance95.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance95.BackColor2 = System.Drawing.SystemColors.Control;
            appearance95.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance95.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_inven_locations.DisplayLayout.GroupByBox.PromptAppearance = appearance95;
            this.cb_inven_locations.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_inven_locations.DisplayLayout.MaxRowScrollRegions = 1;
            appearance150.BackColor = System.Drawing.SystemColors.Window;
            appearance150.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_inven_locations.DisplayLayout.Override.ActiveCellAppearance = appearance150;
            appearance142.BackColor = System.Drawing.SystemColors.Highlight;
            appearance142.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_inven_locations.DisplayLayout.Override.ActiveRowAppearance = appearance142;
            this.cb_inven_locations.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_inven_locations.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance148.BackColor = System.Drawing.SystemColors.Window;
            this.cb_inven_locations.DisplayLayout.Override.CardAreaAppearance = appearance148;
            appearance143.BorderColor = System.Drawing.Color.Silver;
            appearance143.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_inven_locations.DisplayLayout.Override.CellAppearance = appearance143;
            this.cb_inven_locations.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_inven_locations.DisplayLayout.Override.CellPadding = 0;
            appearance147.BackColor = System.Drawing.SystemColors.Control;
            appearance147.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance147.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance147.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance147.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_inven_locations.DisplayLayout.Override.GroupByRowAppearance = appearance147;
            appearance146.TextHAlignAsString = "Left";
            this.cb_inven_locations.DisplayLayout.Override.HeaderAppearance = appearance146;
            this.cb_inven_locations.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_inven_locations.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance145.BackColor = System.Drawing.SystemColors.Window;
            appearance145.BorderColor = System.Drawing.Color.Silver;
            this.cb_inven_locations.DisplayLayout.Override.RowAppearance = appearance145;
            this.cb_inven_locations.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance144.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_inven_locations.DisplayLayout.Override.TemplateAddRowAppearance = appearance144;
            this.cb_inven_locations.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_inven_locations.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_inven_locations.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_inven_locations.Location = new System.Drawing.Point(20, 36);
            this.cb_inven_locations.Name = "cb_inven_locations";
            this.cb_inven_locations.Size = new System.Drawing.Size(53, 22);
            this.cb_inven_locations.TabIndex = 5030;
            this.cb_inven_locations.Visible = false;
            this.cb_inven_locations.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_inven_locations_InitializeLayout);
            // 
            // cbDim
            // 
            appearance101.BackColor = System.Drawing.Color.White;
            appearance101.BackColorDisabled = System.Drawing.Color.White;
            appearance101.ForeColor = System.Drawing.Color.Black;
            appearance101.ForeColorDisabled = System.Drawing.Color.Black;
            appearance101.TextHAlignAsString = "Center";
            this.cbDim.Appearance = appearance101;
            appearance102.BackColor = System.Drawing.SystemColors.Window;
            appearance102.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbDim.DisplayLayout.Appearance = appearance102;
            this.cbDim.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbDim.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance103.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance103.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance103.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance103.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDim.DisplayLayout.GroupByBox.Appearance = appearance103;
            appearance104.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDim.DisplayLayout.GroupByBox.BandLabelAppearance = appearance104;
            this.cbDim.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance105.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance105.BackColor2 = System.Drawing.SystemColors.Control;
            appearance105.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance105.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDim.DisplayLayout.GroupByBox.PromptAppearance = appearance105;
            this.cbDim.DisplayLayout.MaxColScrollRegions = 1;
            this.cbDim.DisplayLayout.MaxRowScrollRegions = 1;
            appearance106.BackColor = System.Drawing.SystemColors.Window;
            appearance106.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbDim.DisplayLayout.Override.ActiveCellAppearance = appearance106;
            appearance107.BackColor = System.Drawing.SystemColors.Highlight;
            appearance107.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbDim.DisplayLayout.Override.ActiveRowAppearance = appearance107;
            this.cbDim.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbDim.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance108.BackColor = System.Drawing.SystemColors.Window;
            this.cbDim.DisplayLayout.Override.CardAreaAppearance = appearance108;
            appearance109.BorderColor = System.Drawing.Color.Silver;
            appearance109.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbDim.DisplayLayout.Override.CellAppearance = appearance109;
            this.cbDim.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbDim.DisplayLayout.Override.CellPadding = 0;
            appearance110.BackColor = System.Drawing.SystemColors.Control;
            appearance110.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance110.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance110.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance110.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDim.DisplayLayout.Override.GroupByRowAppearance = appearance110;
            appearance111.TextHAlignAsString = "Left";
            this.cbDim.DisplayLayout.Override.HeaderAppearance = appearance111;
            this.cbDim.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbDim.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance112.BackColor = System.Drawing.SystemColors.Window;
            appearance112.BorderColor = System.Drawing.Color.Silver;
            this.cbDim.DisplayLayout.Override.RowAppearance = appearance112;
            this.cbDim.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance113.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbDim.DisplayLayout.Override.TemplateAddRowAppearance = appearance113;
            this.cbDim.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbDim.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbDim.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbDim.Location = new System.Drawing.Point(96, 35);
            this.cbDim.Name = "cbDim";
            this.cbDim.Size = new System.Drawing.Size(53, 22);
            this.cbDim.TabIndex = 5029;
            this.cbDim.Visible = false;
            this.cbDim.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbDim_InitializeLayout);
            // 
            // buCancel
            // 
            this.buCancel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance227.Image = ((object)(resources.GetObject("appearance40.Image")));
            this.buCancel.Appearance = appearance227;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(190, 16);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.ShowOutline = false;
            this.buCancel.Size = new System.Drawing.Size(100, 40);
            this.buCancel.TabIndex = 635;
            this.buCancel.Text = "Fortryd (F7)";
            this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buCancel.Visible = false;
            this.buCancel.Click += new System.EventHandler(this.buCancel_Click);
            // 
            // buOk
            // 
            this.buOk.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance149.Image = ((object)(resources.GetObject("appearance41.Image")));
            this.buOk.Appearance = appearance149;
            this.buOk.Location = new System.Drawing.Point(459, 16);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(215, 40);
            this.buOk.TabIndex = 634;
            this.buOk.Text = "Ok (F6)";
            this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buOk.Click += new System.EventHandler(this.buOk_Click);
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // _BillOfMaterials_UltraFormManager_Dock_Area_Left
            // 
            this._BillOfMaterials_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BillOfMaterials_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._BillOfMaterials_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._BillOfMaterials_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BillOfMaterials_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._BillOfMaterials_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._BillOfMaterials_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._BillOfMaterials_UltraFormManager_Dock_Area_Left.Name = "_BillOfMaterials_UltraFormManager_Dock_Area_Left";
            this._BillOfMaterials_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 510);
            // 
            // _BillOfMaterials_UltraFormManager_Dock_Area_Right
            // 
            this._BillOfMaterials_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BillOfMaterials_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._BillOfMaterials_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._BillOfMaterials_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BillOfMaterials_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._BillOfMaterials_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._BillOfMaterials_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(1142, 32);
            this._BillOfMaterials_UltraFormManager_Dock_Area_Right.Name = "_BillOfMaterials_UltraFormManager_Dock_Area_Right";
            this._BillOfMaterials_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 510);
            // 
            // _BillOfMaterials_UltraFormManager_Dock_Area_Top
            // 
            this._BillOfMaterials_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BillOfMaterials_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._BillOfMaterials_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._BillOfMaterials_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BillOfMaterials_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._BillOfMaterials_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._BillOfMaterials_UltraFormManager_Dock_Area_Top.Name = "_BillOfMaterials_UltraFormManager_Dock_Area_Top";
            this._BillOfMaterials_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(1150, 32);
            // 
            // _BillOfMaterials_UltraFormManager_Dock_Area_Bottom
            // 
            this._BillOfMaterials_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BillOfMaterials_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._BillOfMaterials_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._BillOfMaterials_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BillOfMaterials_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._BillOfMaterials_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._BillOfMaterials_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 542);
            this._BillOfMaterials_UltraFormManager_Dock_Area_Bottom.Name = "_BillOfMaterials_UltraFormManager_Dock_Area_Bottom";
            this._BillOfMaterials_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(1150, 8);
            // 
            // GridLines
            // 
            this.GridLines.AllowDrop = true;
            this.GridLines.ContextMenuStrip = this.context_menu_lines;
            this.GridLines.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridLines.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridLines.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridLines.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridLines.DisplayLayout.GroupByBox.Hidden = true;
            this.GridLines.DisplayLayout.MaxColScrollRegions = 1;
            this.GridLines.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridLines.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.GridLines.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.GridLines.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.GridLines.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridLines.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridLines.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.GridLines.DisplayLayout.Override.CellPadding = 0;
            this.GridLines.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridLines.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridLines.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.GridLines.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.GridLines.DisplayLayout.Override.RowSelectorWidth = 45;
            this.GridLines.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridLines.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridLines.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.GridLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridLines.Location = new System.Drawing.Point(8, 72);
            this.GridLines.Name = "GridLines";
            this.GridLines.Size = new System.Drawing.Size(1134, 352);
            this.GridLines.TabIndex = 661;
            this.GridLines.AfterCellActivate += new System.EventHandler(this.GridLines_AfterCellActivate);
            this.GridLines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.GridLines_AfterCellUpdate);
            this.GridLines.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridLines_InitializeLayout);
            this.GridLines.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridLines_InitializeRow);
            this.GridLines.AfterRowActivate += new System.EventHandler(this.GridLines_AfterRowActivate);
            this.GridLines.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.GridLines_AfterRowUpdate);
            this.GridLines.BeforeRowUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.GridLines_BeforeRowUpdate);
            this.GridLines.AfterCellCancelUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.GridLines_AfterCellCancelUpdate);
            this.GridLines.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.GridLines_ClickCellButton);
            this.GridLines.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.GridLines_AfterSelectChange);
            this.GridLines.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.GridLines_BeforeCellDeactivate);
            this.GridLines.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.GridLines_BeforeRowDeactivate);
            this.GridLines.SelectionDrag += new System.ComponentModel.CancelEventHandler(this.GridLines_SelectionDrag);
            this.GridLines.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.GridLines_BeforeCellUpdate);
            this.GridLines.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.GridLines_CellDataError);
            this.GridLines.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.GridLines_ClickCell);
            this.GridLines.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.GridLines_DoubleClickCell);
            this.GridLines.DoubleClickHeader += new Infragistics.Win.UltraWinGrid.DoubleClickHeaderEventHandler(this.GridLines_DoubleClickHeader);
            this.GridLines.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.GridLines_DoubleClickRow);
            this.GridLines.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.GridLines_BeforeColumnChooserDisplayed);
            this.GridLines.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.GridLines_MouseEnterElement);
            this.GridLines.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.GridLines_MouseLeaveElement);
            this.GridLines.DragDrop += new System.Windows.Forms.DragEventHandler(this.GridLines_DragDrop);
            this.GridLines.DragOver += new System.Windows.Forms.DragEventHandler(this.GridLines_DragOver);
            this.GridLines.DoubleClick += new System.EventHandler(this.GridLines_DoubleClick);
            this.GridLines.Enter += new System.EventHandler(this.GridLines_Enter);
            this.GridLines.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GridLines_KeyDown);
            this.GridLines.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GridLines_KeyPress);
            this.GridLines.Leave += new System.EventHandler(this.GridLines_Leave);
            this.GridLines.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GridLines_MouseClick);
            this.GridLines.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GridLines_MouseDoubleClick);
            this.GridLines.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GridLines_MouseDown);
            // 
            // context_menu_lines
            // 
            this.context_menu_lines.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.context_menu_lines.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BillOfMaterials});
            this.context_menu_lines.Name = "contextMenuStrip1";
            this.context_menu_lines.Size = new System.Drawing.Size(160, 26);
            // 
            // BillOfMaterials
            // 
            this.BillOfMaterials.Name = "BillOfMaterials";
            this.BillOfMaterials.Size = new System.Drawing.Size(159, 22);
            this.BillOfMaterials.Text = "Rediger stykliste";
            this.BillOfMaterials.Click += new System.EventHandler(this.BillOfMaterials_Click);
            // 
            // ToolTipManager
            // 
            this.ToolTipManager.ContainingControl = this;
            // 
            // PnlTotal
            // 
            // 
            // PnlTotal.ClientArea
            // 
            this.PnlTotal.ClientArea.Controls.Add(this.TbxEstWorkHours);
            this.PnlTotal.ClientArea.Controls.Add(this.ultraLabel4);
            this.PnlTotal.ClientArea.Controls.Add(this.TbxEstWorkHoursPct);
            this.PnlTotal.ClientArea.Controls.Add(this.ultraLabel3);
            this.PnlTotal.ClientArea.Controls.Add(this.TbxCostPrice);
            this.PnlTotal.ClientArea.Controls.Add(this.LblCostPrice);
            this.PnlTotal.ClientArea.Controls.Add(this.TbxListPrice);
            this.PnlTotal.ClientArea.Controls.Add(this.LblListPrice);
            this.PnlTotal.ClientArea.Controls.Add(this.TbxContributionMargin);
            this.PnlTotal.ClientArea.Controls.Add(this.TbxContributionRatio);
            this.PnlTotal.ClientArea.Controls.Add(this.tbAfgiftPrFaktura);
            this.PnlTotal.ClientArea.Controls.Add(this.tbSubtotal);
            this.PnlTotal.ClientArea.Controls.Add(this.tbTotal);
            this.PnlTotal.ClientArea.Controls.Add(this.tbMoms);
            this.PnlTotal.ClientArea.Controls.Add(this.tbMomsPct);
            this.PnlTotal.ClientArea.Controls.Add(this.tbMomspligtigt);
            this.PnlTotal.ClientArea.Controls.Add(this.ultraLabel2);
            this.PnlTotal.ClientArea.Controls.Add(this.ultraLabel1);
            this.PnlTotal.ClientArea.Controls.Add(this.ultraLabel44);
            this.PnlTotal.ClientArea.Controls.Add(this.ultraLabel39);
            this.PnlTotal.ClientArea.Controls.Add(this.lTotalFakInklMoms);
            this.PnlTotal.ClientArea.Controls.Add(this.ultraLabel37);
            this.PnlTotal.ClientArea.Controls.Add(this.ultraLabel36);
            this.PnlTotal.ClientArea.Controls.Add(this.ultraLabel40);
            this.PnlTotal.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PnlTotal.Location = new System.Drawing.Point(8, 424);
            this.PnlTotal.Name = "PnlTotal";
            this.PnlTotal.Size = new System.Drawing.Size(1134, 45);
            this.PnlTotal.TabIndex = 666;
            // 
            // TbxEstWorkHours
            // 
            appearance14.FontData.BoldAsString = "False";
            appearance14.ForeColorDisabled = System.Drawing.Color.Black;
            appearance14.TextHAlignAsString = "Right";
            this.TbxEstWorkHours.Appearance = appearance14;
            this.TbxEstWorkHours.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.TbxEstWorkHours.Location = new System.Drawing.Point(208, 23);
            this.TbxEstWorkHours.Name = "TbxEstWorkHours";
            this.TbxEstWorkHours.ReadOnly = true;
            this.TbxEstWorkHours.Size = new System.Drawing.Size(50, 19);
            this.TbxEstWorkHours.TabIndex = 5070;
            this.TbxEstWorkHours.TabStop = false;
            this.TbxEstWorkHours.Text = "0.00";
            // 
            // ultraLabel4
            // 
            appearance15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraLabel4.Appearance = appearance15;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(208, 6);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(45, 14);
            this.ultraLabel4.TabIndex = 5071;
            this.ultraLabel4.Text = "P-Timer";
            // 
            // TbxEstWorkHoursPct
            // 
            appearance16.FontData.BoldAsString = "False";
            appearance16.ForeColorDisabled = System.Drawing.Color.Black;
            appearance16.TextHAlignAsString = "Right";
            this.TbxEstWorkHoursPct.Appearance = appearance16;
            this.TbxEstWorkHoursPct.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.TbxEstWorkHoursPct.Location = new System.Drawing.Point(152, 23);
            this.TbxEstWorkHoursPct.Name = "TbxEstWorkHoursPct";
            this.TbxEstWorkHoursPct.ReadOnly = true;
            this.TbxEstWorkHoursPct.Size = new System.Drawing.Size(50, 19);
            this.TbxEstWorkHoursPct.TabIndex = 5068;
            this.TbxEstWorkHoursPct.TabStop = false;
            this.TbxEstWorkHoursPct.Text = "0.00";
            // 
            // ultraLabel3
            // 
            appearance17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraLabel3.Appearance = appearance17;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(152, 6);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(45, 14);
            this.ultraLabel3.TabIndex = 5069;
            this.ultraLabel3.Text = "P-Andel";
            // 
            // TbxCostPrice
            // 
            appearance18.FontData.BoldAsString = "False";
            appearance18.ForeColorDisabled = System.Drawing.Color.Black;
            appearance18.TextHAlignAsString = "Right";
            this.TbxCostPrice.Appearance = appearance18;
            this.TbxCostPrice.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.TbxCostPrice.Location = new System.Drawing.Point(429, 23);
            this.TbxCostPrice.Name = "TbxCostPrice";
            this.TbxCostPrice.ReadOnly = true;
            this.TbxCostPrice.Size = new System.Drawing.Size(75, 19);
            this.TbxCostPrice.TabIndex = 5066;
            this.TbxCostPrice.TabStop = false;
            this.TbxCostPrice.Text = "0.00";
            // 
            // LblCostPrice
            // 
            appearance19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.LblCostPrice.Appearance = appearance19;
            this.LblCostPrice.AutoSize = true;
            this.LblCostPrice.Location = new System.Drawing.Point(429, 6);
            this.LblCostPrice.Name = "LblCostPrice";
            this.LblCostPrice.Size = new System.Drawing.Size(45, 14);
            this.LblCostPrice.TabIndex = 5067;
            this.LblCostPrice.Text = "Kostpris";
            // 
            // TbxListPrice
            // 
            appearance20.FontData.BoldAsString = "False";
            appearance20.ForeColorDisabled = System.Drawing.Color.Black;
            appearance20.TextHAlignAsString = "Right";
            this.TbxListPrice.Appearance = appearance20;
            this.TbxListPrice.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.TbxListPrice.Location = new System.Drawing.Point(510, 23);
            this.TbxListPrice.Name = "TbxListPrice";
            this.TbxListPrice.ReadOnly = true;
            this.TbxListPrice.Size = new System.Drawing.Size(75, 19);
            this.TbxListPrice.TabIndex = 5064;
            this.TbxListPrice.TabStop = false;
            this.TbxListPrice.Text = "0.00";
            // 
            // LblListPrice
            // 
            appearance21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.LblListPrice.Appearance = appearance21;
            this.LblListPrice.AutoSize = true;
            this.LblListPrice.Location = new System.Drawing.Point(510, 6);
            this.LblListPrice.Name = "LblListPrice";
            this.LblListPrice.Size = new System.Drawing.Size(46, 14);
            this.LblListPrice.TabIndex = 5065;
            this.LblListPrice.Text = "Listepris";
            // 
            // TbxContributionMargin
            // 
            appearance22.FontData.BoldAsString = "False";
            appearance22.ForeColorDisabled = System.Drawing.Color.Black;
            appearance22.TextHAlignAsString = "Right";
            this.TbxContributionMargin.Appearance = appearance22;
            this.TbxContributionMargin.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.TbxContributionMargin.Location = new System.Drawing.Point(67, 23);
            this.TbxContributionMargin.Name = "TbxContributionMargin";
            this.TbxContributionMargin.ReadOnly = true;
            this.TbxContributionMargin.Size = new System.Drawing.Size(75, 19);
            this.TbxContributionMargin.TabIndex = 5062;
            this.TbxContributionMargin.TabStop = false;
            this.TbxContributionMargin.Text = "0.00";
            // 
            // TbxContributionRatio
            // 
            appearance13.FontData.BoldAsString = "False";
            appearance13.ForeColorDisabled = System.Drawing.Color.Black;
            appearance13.TextHAlignAsString = "Right";
            this.TbxContributionRatio.Appearance = appearance13;
            this.TbxContributionRatio.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.TbxContributionRatio.Location = new System.Drawing.Point(11, 23);
            this.TbxContributionRatio.Name = "TbxContributionRatio";
            this.TbxContributionRatio.ReadOnly = true;
            this.TbxContributionRatio.Size = new System.Drawing.Size(50, 19);
            this.TbxContributionRatio.TabIndex = 5060;
            this.TbxContributionRatio.TabStop = false;
            this.TbxContributionRatio.Text = "0.00";
            // 
            // tbAfgiftPrFaktura
            // 
            appearance12.FontData.BoldAsString = "False";
            appearance12.ForeColorDisabled = System.Drawing.Color.Black;
            appearance12.TextHAlignAsString = "Right";
            this.tbAfgiftPrFaktura.Appearance = appearance12;
            this.tbAfgiftPrFaktura.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbAfgiftPrFaktura.Location = new System.Drawing.Point(672, 23);
            this.tbAfgiftPrFaktura.Name = "tbAfgiftPrFaktura";
            this.tbAfgiftPrFaktura.ReadOnly = true;
            this.tbAfgiftPrFaktura.Size = new System.Drawing.Size(75, 19);
            this.tbAfgiftPrFaktura.TabIndex = 5051;
            this.tbAfgiftPrFaktura.TabStop = false;
            this.tbAfgiftPrFaktura.Text = "0.00";
            // 
            // tbSubtotal
            // 
            appearance11.FontData.BoldAsString = "False";
            appearance11.ForeColorDisabled = System.Drawing.Color.Black;
            appearance11.TextHAlignAsString = "Right";
            this.tbSubtotal.Appearance = appearance11;
            this.tbSubtotal.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbSubtotal.Location = new System.Drawing.Point(591, 23);
            this.tbSubtotal.Name = "tbSubtotal";
            this.tbSubtotal.ReadOnly = true;
            this.tbSubtotal.Size = new System.Drawing.Size(75, 19);
            this.tbSubtotal.TabIndex = 5044;
            this.tbSubtotal.TabStop = false;
            this.tbSubtotal.Text = "0.00";
            // 
            // tbTotal
            // 
            appearance10.FontData.BoldAsString = "True";
            appearance10.ForeColorDisabled = System.Drawing.Color.Black;
            appearance10.TextHAlignAsString = "Right";
            this.tbTotal.Appearance = appearance10;
            this.tbTotal.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbTotal.Location = new System.Drawing.Point(975, 23);
            this.tbTotal.Name = "tbTotal";
            this.tbTotal.ReadOnly = true;
            this.tbTotal.Size = new System.Drawing.Size(75, 19);
            this.tbTotal.TabIndex = 5050;
            this.tbTotal.TabStop = false;
            this.tbTotal.Text = "0.00";
            // 
            // tbMoms
            // 
            appearance9.FontData.BoldAsString = "False";
            appearance9.ForeColorDisabled = System.Drawing.Color.Black;
            appearance9.TextHAlignAsString = "Right";
            this.tbMoms.Appearance = appearance9;
            this.tbMoms.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbMoms.Location = new System.Drawing.Point(890, 23);
            this.tbMoms.Name = "tbMoms";
            this.tbMoms.ReadOnly = true;
            this.tbMoms.Size = new System.Drawing.Size(75, 19);
            this.tbMoms.TabIndex = 5049;
            this.tbMoms.TabStop = false;
            this.tbMoms.Text = "0.00";
            // 
            // tbMomsPct
            // 
            appearance8.FontData.BoldAsString = "False";
            appearance8.ForeColorDisabled = System.Drawing.Color.Black;
            appearance8.TextHAlignAsString = "Right";
            this.tbMomsPct.Appearance = appearance8;
            this.tbMomsPct.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbMomsPct.Location = new System.Drawing.Point(834, 23);
            this.tbMomsPct.Name = "tbMomsPct";
            this.tbMomsPct.ReadOnly = true;
            this.tbMomsPct.Size = new System.Drawing.Size(50, 19);
            this.tbMomsPct.TabIndex = 5048;
            this.tbMomsPct.TabStop = false;
            this.tbMomsPct.Text = "0.00";
            // 
            // tbMomspligtigt
            // 
            appearance7.FontData.BoldAsString = "False";
            appearance7.ForeColorDisabled = System.Drawing.Color.Black;
            appearance7.TextHAlignAsString = "Right";
            this.tbMomspligtigt.Appearance = appearance7;
            this.tbMomspligtigt.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbMomspligtigt.Location = new System.Drawing.Point(753, 23);
            this.tbMomspligtigt.Name = "tbMomspligtigt";
            this.tbMomspligtigt.ReadOnly = true;
            this.tbMomspligtigt.Size = new System.Drawing.Size(75, 19);
            this.tbMomspligtigt.TabIndex = 5047;
            this.tbMomspligtigt.TabStop = false;
            this.tbMomspligtigt.Text = "0.00";
            // 
            // ultraLabel2
            // 
            appearance23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraLabel2.Appearance = appearance23;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(67, 6);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(20, 14);
            this.ultraLabel2.TabIndex = 5063;
            this.ultraLabel2.Text = "DB";
            // 
            // ultraLabel1
            // 
            appearance24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraLabel1.Appearance = appearance24;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(11, 6);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(21, 14);
            this.ultraLabel1.TabIndex = 5061;
            this.ultraLabel1.Text = "DG";
            // 
            // ultraLabel44
            // 
            appearance25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraLabel44.Appearance = appearance25;
            this.ultraLabel44.AutoSize = true;
            this.ultraLabel44.Location = new System.Drawing.Point(591, 6);
            this.ultraLabel44.Name = "ultraLabel44";
            this.ultraLabel44.Size = new System.Drawing.Size(31, 14);
            this.ultraLabel44.TabIndex = 5059;
            this.ultraLabel44.Text = "Netto";
            // 
            // ultraLabel39
            // 
            appearance26.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraLabel39.Appearance = appearance26;
            this.ultraLabel39.AutoSize = true;
            this.ultraLabel39.Location = new System.Drawing.Point(890, 6);
            this.ultraLabel39.Name = "ultraLabel39";
            this.ultraLabel39.Size = new System.Drawing.Size(35, 14);
            this.ultraLabel39.TabIndex = 5055;
            this.ultraLabel39.Text = "Moms";
            // 
            // lTotalFakInklMoms
            // 
            appearance27.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.lTotalFakInklMoms.Appearance = appearance27;
            this.lTotalFakInklMoms.AutoSize = true;
            this.lTotalFakInklMoms.Location = new System.Drawing.Point(975, 6);
            this.lTotalFakInklMoms.Name = "lTotalFakInklMoms";
            this.lTotalFakInklMoms.Size = new System.Drawing.Size(22, 14);
            this.lTotalFakInklMoms.TabIndex = 5054;
            this.lTotalFakInklMoms.Text = "I alt";
            // 
            // ultraLabel37
            // 
            appearance28.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraLabel37.Appearance = appearance28;
            this.ultraLabel37.AutoSize = true;
            this.ultraLabel37.Location = new System.Drawing.Point(834, 6);
            this.ultraLabel37.Name = "ultraLabel37";
            this.ultraLabel37.Size = new System.Drawing.Size(48, 14);
            this.ultraLabel37.TabIndex = 5053;
            this.ultraLabel37.Text = "Moms %";
            // 
            // ultraLabel36
            // 
            appearance29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraLabel36.Appearance = appearance29;
            this.ultraLabel36.AutoSize = true;
            this.ultraLabel36.Location = new System.Drawing.Point(753, 6);
            this.ultraLabel36.Name = "ultraLabel36";
            this.ultraLabel36.Size = new System.Drawing.Size(65, 14);
            this.ultraLabel36.TabIndex = 5052;
            this.ultraLabel36.Text = "Momspligtig";
            // 
            // ultraLabel40
            // 
            appearance30.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraLabel40.Appearance = appearance30;
            this.ultraLabel40.AutoSize = true;
            this.ultraLabel40.Location = new System.Drawing.Point(672, 6);
            this.ultraLabel40.Name = "ultraLabel40";
            this.ultraLabel40.Size = new System.Drawing.Size(30, 14);
            this.ultraLabel40.TabIndex = 5056;
            this.ultraLabel40.Text = "Afgift";
            // 
            // PnlTop
            // 
            // 
            // PnlTop.ClientArea
            // 
            this.PnlTop.ClientArea.Controls.Add(this.btn_name_popup);
            this.PnlTop.ClientArea.Controls.Add(this.TbxLinetext);
            this.PnlTop.ClientArea.Controls.Add(this.label2);
            this.PnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlTop.Location = new System.Drawing.Point(8, 32);
            this.PnlTop.Name = "PnlTop";
            this.PnlTop.Size = new System.Drawing.Size(1134, 40);
            this.PnlTop.TabIndex = 671;
            // 
            // btn_name_popup
            // 
            appearance31.Image = global::Landaro.Shared_forms.Properties.Resources.popup_dialog;
            appearance31.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.btn_name_popup.Appearance = appearance31;
            this.btn_name_popup.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btn_name_popup.Location = new System.Drawing.Point(498, 11);
            this.btn_name_popup.Margin = new System.Windows.Forms.Padding(0);
            this.btn_name_popup.Name = "btn_name_popup";
            this.btn_name_popup.Size = new System.Drawing.Size(25, 21);
            this.btn_name_popup.TabIndex = 36;
            this.btn_name_popup.Click += new System.EventHandler(this.btn_name_popup_Click);
            // 
            // TbxLinetext
            // 
            appearance32.BackColor = System.Drawing.Color.White;
            this.TbxLinetext.Appearance = appearance32;
            this.TbxLinetext.BackColor = System.Drawing.Color.White;
            this.TbxLinetext.Location = new System.Drawing.Point(108, 11);
            this.TbxLinetext.MaxLength = 100;
            this.TbxLinetext.Name = "TbxLinetext";
            this.TbxLinetext.Size = new System.Drawing.Size(381, 21);
            this.TbxLinetext.TabIndex = 35;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 34;
            this.label2.Text = "Betegnelse";
            // 
            // BillOfMaterialLines
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1150, 550);
            this.Controls.Add(this.GridLines);
            this.Controls.Add(this.PnlTop);
            this.Controls.Add(this.PnlTotal);
            this.Controls.Add(this.pBund);
            this.Controls.Add(this._BillOfMaterials_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._BillOfMaterials_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._BillOfMaterials_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._BillOfMaterials_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BillOfMaterialLines";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Stykliste";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BillOfMaterials_FormClosing);
            this.Load += new System.EventHandler(this.BillOfMaterials_Load);
            this.Shown += new System.EventHandler(this.BillOfMaterials_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BillOfMaterials_KeyDown);
            this.pBund.ClientArea.ResumeLayout(false);
            this.pBund.ClientArea.PerformLayout();
            this.pBund.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CbProductsOnLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_inven_locations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridLines)).EndInit();
            this.context_menu_lines.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DesktopAlert_header)).EndInit();
            this.PnlTotal.ClientArea.ResumeLayout(false);
            this.PnlTotal.ClientArea.PerformLayout();
            this.PnlTotal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TbxEstWorkHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxEstWorkHoursPct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxCostPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxListPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxContributionMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxContributionRatio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAfgiftPrFaktura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSubtotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMoms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomsPct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomspligtigt)).EndInit();
            this.PnlTop.ClientArea.ResumeLayout(false);
            this.PnlTop.ClientArea.PerformLayout();
            this.PnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TbxLinetext)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraPanel pBund;
        private Infragistics.Win.UltraWinGrid.UltraCombo CbProductsOnLines;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_inven_locations;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbDim;
        private Infragistics.Win.Misc.UltraButton buCancel;
        private Infragistics.Win.Misc.UltraButton buOk;
        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _BillOfMaterials_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _BillOfMaterials_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _BillOfMaterials_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _BillOfMaterials_UltraFormManager_Dock_Area_Bottom;
        private System.Windows.Forms.ContextMenuStrip context_menu_lines;
        private System.Windows.Forms.ToolStripMenuItem BillOfMaterials;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ToolTipManager;
        private Infragistics.Win.Misc.UltraPanel PnlTotal;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor TbxEstWorkHours;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor TbxEstWorkHoursPct;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxCostPrice;
        private Infragistics.Win.Misc.UltraLabel LblCostPrice;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxListPrice;
        private Infragistics.Win.Misc.UltraLabel LblListPrice;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxContributionMargin;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxContributionRatio;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAfgiftPrFaktura;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbSubtotal;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbTotal;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbMoms;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbMomsPct;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbMomspligtigt;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel44;
        private Infragistics.Win.Misc.UltraLabel ultraLabel39;
        private Infragistics.Win.Misc.UltraLabel lTotalFakInklMoms;
        private Infragistics.Win.Misc.UltraLabel ultraLabel37;
        private Infragistics.Win.Misc.UltraLabel ultraLabel36;
        private Infragistics.Win.Misc.UltraLabel ultraLabel40;
        private Infragistics.Win.Misc.UltraPanel PnlTop;
        private Infragistics.Win.Misc.UltraButton btn_name_popup;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor TbxLinetext;
        private System.Windows.Forms.Label label2;

        int _row_index;
        long _identification_id;
        bool line_price_with_VAT = false;
        bool _change_vare = false;
        bool below_lines_clicked = true;
        bool TabEnterReturn_pressed;
        bool LineCellClicked;
        bool ShowTextPopup;
        public bool AllowBOMlines = true;
        string _form_type = "BillOfMaterialLines";
        string last_line_col = "RabatPct";
        string current_cell_key = "";
        string current_cell_value = "";
        string current_cell_text = "";
        string _valuta_label = Landaro.Utilities.GlobalVar.ActiveStdValuta;
        decimal _valuta_kurs = 100.00m;
        decimal _valuta_kurs_decimal = 1.00m;
        byte[] grid_display_lines = new byte[0];
        byte[] df_grid_display_lines = new byte[0];
        System.Data.DataTable _dt_head = new System.Data.DataTable();
        System.Data.DataTable _dt_lines = new System.Data.DataTable();
        System.Data.DataTable _dt_inven_transact = new System.Data.DataTable();
        System.Collections.Generic.List<Landaro.Utilities.Enities.sales_line_class.sales_line_data> _line_list_samle_list;
        System.Collections.Generic.List<Landaro.Utilities.Enities.sales_line_class.sales_line_data> _line_list_insert_in_list;
        Landaro.Utilities.order_processing this_order_processing;
        Landaro.Utilities.LagerBatch_SerieNrkoder _item_batch_no_code;
        Landaro.Utilities.LagerBatch_SerieNrkoder _item_serie_no_code;
        Landaro.Utilities.Loader.WaitFormSmall _runWaitForm = null;
        Landaro.Functions.TypeAssistant Product_assistant;
        Infragistics.Win.UltraWinToolTip.UltraToolTipInfo infoRow;
        Infragistics.Win.UltraWinGrid.CellUIElement currentCell;
    }
}
