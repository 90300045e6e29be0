using Infragistics.Win.Misc;

namespace Landaro.Salg
{
  partial class sales_order_form_dev
  {
    private void InitializeComponentPart5()
    {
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
        Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
        Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
        Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
        Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
        Infragistics.Win.Appearance appearance130 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance131 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance132 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance133 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance134 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance135 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance136 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance137 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance138 = new Infragistics.Win.Appearance();
        // 
        // cb_vat_code
        // 
        this.cb_vat_code.DisplayLayout.MaxRowScrollRegions = 1;
        appearance113.BackColor = System.Drawing.SystemColors.Window;
        appearance113.ForeColor = System.Drawing.SystemColors.ControlText;
        this.cb_vat_code.DisplayLayout.Override.ActiveCellAppearance = appearance113;
        appearance114.BackColor = System.Drawing.SystemColors.Highlight;
        appearance114.ForeColor = System.Drawing.SystemColors.HighlightText;
        this.cb_vat_code.DisplayLayout.Override.ActiveRowAppearance = appearance114;
        this.cb_vat_code.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
        this.cb_vat_code.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
        appearance115.BackColor = System.Drawing.SystemColors.Window;
        this.cb_vat_code.DisplayLayout.Override.CardAreaAppearance = appearance115;
        appearance116.BorderColor = System.Drawing.Color.Silver;
        appearance116.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
        this.cb_vat_code.DisplayLayout.Override.CellAppearance = appearance116;
        this.cb_vat_code.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
        this.cb_vat_code.DisplayLayout.Override.CellPadding = 0;
        appearance117.BackColor = System.Drawing.SystemColors.Control;
        appearance117.BackColor2 = System.Drawing.SystemColors.ControlDark;
        appearance117.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
        appearance117.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
        appearance117.BorderColor = System.Drawing.SystemColors.Window;
        this.cb_vat_code.DisplayLayout.Override.GroupByRowAppearance = appearance117;
        appearance118.TextHAlignAsString = "Left";
        this.cb_vat_code.DisplayLayout.Override.HeaderAppearance = appearance118;
        this.cb_vat_code.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
        this.cb_vat_code.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
        appearance119.BackColor = System.Drawing.SystemColors.Window;
        appearance119.BorderColor = System.Drawing.Color.Silver;
        this.cb_vat_code.DisplayLayout.Override.RowAppearance = appearance119;
        this.cb_vat_code.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
        appearance120.BackColor = System.Drawing.SystemColors.ControlLight;
        this.cb_vat_code.DisplayLayout.Override.TemplateAddRowAppearance = appearance120;
        this.cb_vat_code.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
        this.cb_vat_code.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
        this.cb_vat_code.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
        this.cb_vat_code.Enabled = false;
        this.cb_vat_code.LimitToList = true;
        this.cb_vat_code.Location = new System.Drawing.Point(728, 98);
        this.cb_vat_code.Name = "cb_vat_code";
        this.cb_vat_code.ReadOnly = true;
        this.cb_vat_code.Size = new System.Drawing.Size(162, 22);
        this.cb_vat_code.TabIndex = 140;
        this.cb_vat_code.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_vat_code_InitializeLayout);
        this.cb_vat_code.AfterCloseUp += new System.EventHandler(this.cb_vat_code_AfterCloseUp);
        this.cb_vat_code.ValueChanged += new System.EventHandler(this.cb_vat_code_ValueChanged);
        // 
        // label63
        // 
        this.label63.AutoSize = true;
        this.label63.Location = new System.Drawing.Point(639, 103);
        this.label63.Name = "label63";
        this.label63.Size = new System.Drawing.Size(59, 13);
        this.label63.TabIndex = 696;
        this.label63.Text = "Momskode";
        // 
        // label58
        // 
        this.label58.AutoSize = true;
        this.label58.Location = new System.Drawing.Point(639, 158);
        this.label58.Name = "label58";
        this.label58.Size = new System.Drawing.Size(73, 13);
        this.label58.TabIndex = 694;
        this.label58.Text = "Ordre process";
        this.label58.Visible = false;
        // 
        // cb_order_processing
        // 
        appearance121.BackColor = System.Drawing.Color.White;
        appearance121.BackColorDisabled = System.Drawing.Color.White;
        appearance121.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
        appearance121.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
        appearance121.TextHAlignAsString = "Center";
        this.cb_order_processing.Appearance = appearance121;
        this.cb_order_processing.BackColor = System.Drawing.Color.White;
        this.cb_order_processing.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
        this.cb_order_processing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cb_order_processing.LimitToList = true;
        this.cb_order_processing.Location = new System.Drawing.Point(728, 154);
        this.cb_order_processing.Name = "cb_order_processing";
        this.cb_order_processing.ReadOnly = true;
        this.cb_order_processing.Size = new System.Drawing.Size(162, 21);
        this.cb_order_processing.SyncWithCurrencyManager = true;
        this.cb_order_processing.TabIndex = 160;
        this.cb_order_processing.Visible = false;
        // 
        // tbAlfa3
        // 
        this.tbAlfa3.Location = new System.Drawing.Point(728, 71);
        this.tbAlfa3.MaxLength = 40;
        this.tbAlfa3.Name = "tbAlfa3";
        this.tbAlfa3.ReadOnly = true;
        this.tbAlfa3.Size = new System.Drawing.Size(448, 21);
        this.tbAlfa3.TabIndex = 130;
        this.tbAlfa3.UseAppStyling = false;
        // 
        // label37
        // 
        this.label37.AutoSize = true;
        this.label37.Location = new System.Drawing.Point(639, 75);
        this.label37.Name = "label37";
        this.label37.Size = new System.Drawing.Size(46, 13);
        this.label37.TabIndex = 691;
        this.label37.Text = "Tekst(2)";
        // 
        // tbAlfa2
        // 
        this.tbAlfa2.Location = new System.Drawing.Point(728, 44);
        this.tbAlfa2.MaxLength = 40;
        this.tbAlfa2.Name = "tbAlfa2";
        this.tbAlfa2.ReadOnly = true;
        this.tbAlfa2.Size = new System.Drawing.Size(448, 21);
        this.tbAlfa2.TabIndex = 120;
        this.tbAlfa2.UseAppStyling = false;
        // 
        // label36
        // 
        this.label36.AutoSize = true;
        this.label36.Location = new System.Drawing.Point(639, 48);
        this.label36.Name = "label36";
        this.label36.Size = new System.Drawing.Size(46, 13);
        this.label36.TabIndex = 689;
        this.label36.Text = "Tekst(1)";
        // 
        // tbOpgInfoToThisInvoiceTxt
        // 
        this.tbOpgInfoToThisInvoiceTxt.AccessibleDescription = "";
        this.tbOpgInfoToThisInvoiceTxt.AccessibleName = "";
        this.tbOpgInfoToThisInvoiceTxt.AcceptsReturn = true;
        appearance122.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        appearance122.ForeColor = System.Drawing.Color.Red;
        appearance122.TextHAlignAsString = "Left";
        this.tbOpgInfoToThisInvoiceTxt.Appearance = appearance122;
        this.tbOpgInfoToThisInvoiceTxt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.tbOpgInfoToThisInvoiceTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tbOpgInfoToThisInvoiceTxt.Location = new System.Drawing.Point(309, 43);
        this.tbOpgInfoToThisInvoiceTxt.Multiline = true;
        this.tbOpgInfoToThisInvoiceTxt.Name = "tbOpgInfoToThisInvoiceTxt";
        this.tbOpgInfoToThisInvoiceTxt.ReadOnly = true;
        this.tbOpgInfoToThisInvoiceTxt.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
        this.tbOpgInfoToThisInvoiceTxt.Size = new System.Drawing.Size(312, 142);
        this.tbOpgInfoToThisInvoiceTxt.TabIndex = 110;
        this.tbOpgInfoToThisInvoiceTxt.UseAppStyling = false;
        // 
        // label14
        // 
        this.label14.AutoSize = true;
        this.label14.BackColor = System.Drawing.Color.Transparent;
        this.label14.Location = new System.Drawing.Point(306, 27);
        this.label14.Name = "label14";
        this.label14.Size = new System.Drawing.Size(148, 13);
        this.label14.TabIndex = 688;
        this.label14.Text = "Faktura besked (Popup vises)";
        // 
        // label78
        // 
        this.label78.AutoSize = true;
        this.label78.Location = new System.Drawing.Point(11, 27);
        this.label78.Name = "label78";
        this.label78.Size = new System.Drawing.Size(233, 13);
        this.label78.TabIndex = 686;
        this.label78.Text = "Vælg- Adresse = Ctrl+A / Vælg- Debitor = Ctrl+D";
        // 
        // tbLevBy
        // 
        this.tbLevBy.AccessibleDescription = "";
        this.tbLevBy.AccessibleName = "";
        appearance123.BackColor = System.Drawing.Color.White;
        this.tbLevBy.Appearance = appearance123;
        this.tbLevBy.BackColor = System.Drawing.Color.White;
        this.tbLevBy.Location = new System.Drawing.Point(140, 178);
        this.tbLevBy.Name = "tbLevBy";
        this.tbLevBy.ReadOnly = true;
        this.tbLevBy.Size = new System.Drawing.Size(147, 21);
        this.tbLevBy.TabIndex = 70;
        // 
        // tbLevPostNr
        // 
        appearance124.BackColor = System.Drawing.Color.White;
        this.tbLevPostNr.Appearance = appearance124;
        this.tbLevPostNr.BackColor = System.Drawing.Color.White;
        this.tbLevPostNr.Location = new System.Drawing.Point(67, 178);
        this.tbLevPostNr.Name = "tbLevPostNr";
        this.tbLevPostNr.ReadOnly = true;
        this.tbLevPostNr.Size = new System.Drawing.Size(67, 21);
        this.tbLevPostNr.TabIndex = 60;
        this.tbLevPostNr.Leave += new System.EventHandler(this.tbLevPostNr_Leave);
        // 
        // tbLevAdr2
        // 
        appearance125.BackColor = System.Drawing.Color.White;
        this.tbLevAdr2.Appearance = appearance125;
        this.tbLevAdr2.BackColor = System.Drawing.Color.White;
        this.tbLevAdr2.Location = new System.Drawing.Point(67, 151);
        this.tbLevAdr2.Name = "tbLevAdr2";
        this.tbLevAdr2.ReadOnly = true;
        this.tbLevAdr2.Size = new System.Drawing.Size(220, 21);
        this.tbLevAdr2.TabIndex = 50;
        // 
        // tbLevAdr1
        // 
        appearance126.BackColor = System.Drawing.Color.White;
        this.tbLevAdr1.Appearance = appearance126;
        this.tbLevAdr1.BackColor = System.Drawing.Color.White;
        this.tbLevAdr1.Location = new System.Drawing.Point(67, 124);
        this.tbLevAdr1.Name = "tbLevAdr1";
        this.tbLevAdr1.ReadOnly = true;
        this.tbLevAdr1.Size = new System.Drawing.Size(220, 21);
        this.tbLevAdr1.TabIndex = 40;
        // 
        // tbLevAtt
        // 
        appearance127.BackColor = System.Drawing.Color.White;
        this.tbLevAtt.Appearance = appearance127;
        this.tbLevAtt.BackColor = System.Drawing.Color.White;
        this.tbLevAtt.Location = new System.Drawing.Point(67, 97);
        this.tbLevAtt.Name = "tbLevAtt";
        this.tbLevAtt.ReadOnly = true;
        this.tbLevAtt.Size = new System.Drawing.Size(220, 21);
        this.tbLevAtt.TabIndex = 30;
        // 
        // tbLevNavn
        // 
        appearance128.BackColor = System.Drawing.Color.White;
        this.tbLevNavn.Appearance = appearance128;
        this.tbLevNavn.BackColor = System.Drawing.Color.White;
        this.tbLevNavn.Location = new System.Drawing.Point(67, 70);
        this.tbLevNavn.Name = "tbLevNavn";
        this.tbLevNavn.ReadOnly = true;
        this.tbLevNavn.Size = new System.Drawing.Size(220, 21);
        this.tbLevNavn.TabIndex = 20;
        // 
        // label18
        // 
        this.label18.AutoSize = true;
        this.label18.Location = new System.Drawing.Point(5, 182);
        this.label18.Name = "label18";
        this.label18.Size = new System.Drawing.Size(56, 13);
        this.label18.TabIndex = 92;
        this.label18.Text = "Postnr./by";
        // 
        // label19
        // 
        this.label19.AutoSize = true;
        this.label19.Location = new System.Drawing.Point(5, 155);
        this.label19.Name = "label19";
        this.label19.Size = new System.Drawing.Size(54, 13);
        this.label19.TabIndex = 91;
        this.label19.Text = "Adresse 2";
        // 
        // label20
        // 
        this.label20.AutoSize = true;
        this.label20.Location = new System.Drawing.Point(5, 128);
        this.label20.Name = "label20";
        this.label20.Size = new System.Drawing.Size(54, 13);
        this.label20.TabIndex = 90;
        this.label20.Text = "Adresse 1";
        // 
        // label22
        // 
        this.label22.AutoSize = true;
        this.label22.Location = new System.Drawing.Point(6, 101);
        this.label22.Name = "label22";
        this.label22.Size = new System.Drawing.Size(23, 13);
        this.label22.TabIndex = 89;
        this.label22.Text = "Att.";
        // 
        // label24
        // 
        this.label24.AutoSize = true;
        this.label24.Location = new System.Drawing.Point(6, 74);
        this.label24.Name = "label24";
        this.label24.Size = new System.Drawing.Size(33, 13);
        this.label24.TabIndex = 88;
        this.label24.Text = "Navn";
        // 
        // eCompany
        // 
        this.eCompany.Location = new System.Drawing.Point(434, 191);
        this.eCompany.Name = "eCompany";
        this.eCompany.Size = new System.Drawing.Size(106, 20);
        this.eCompany.TabIndex = 200;
        this.eCompany.Visible = false;
        // 
        // cbLevering
        // 
        this.cbLevering.Enabled = false;
        this.cbLevering.FormattingEnabled = true;
        this.cbLevering.Location = new System.Drawing.Point(434, 216);
        this.cbLevering.Name = "cbLevering";
        this.cbLevering.Size = new System.Drawing.Size(190, 21);
        this.cbLevering.TabIndex = 300;
        this.cbLevering.Visible = false;
        // 
        // label21
        // 
        this.label21.AutoSize = true;
        this.label21.Location = new System.Drawing.Point(380, 219);
        this.label21.Name = "label21";
        this.label21.Size = new System.Drawing.Size(48, 13);
        this.label21.TabIndex = 81;
        this.label21.Text = "Levering";
        this.label21.Visible = false;
        // 
        // ultraDesktopAlert1
        // 
        this.ultraDesktopAlert1.AnimationSpeed = Infragistics.Win.Misc.AnimationSpeed.Medium;
        this.ultraDesktopAlert1.AnimationStyleAutoClose = Infragistics.Win.Misc.AnimationStyle.FadeAndScroll;
        this.ultraDesktopAlert1.AnimationStyleShow = Infragistics.Win.Misc.AnimationStyle.FadeAndScroll;
        appearance129.BackColor = System.Drawing.Color.Yellow;
        this.ultraDesktopAlert1.Appearance = appearance129;
        this.ultraDesktopAlert1.AutoClose = Infragistics.Win.DefaultableBoolean.False;
        this.ultraDesktopAlert1.DropDownButtonVisible = Infragistics.Win.DefaultableBoolean.True;
        this.ultraDesktopAlert1.MultipleWindowDisplayStyle = Infragistics.Win.Misc.MultipleWindowDisplayStyle.Tiled;
        this.ultraDesktopAlert1.Style = Infragistics.Win.Misc.DesktopAlertStyle.Office2007;
        this.ultraDesktopAlert1.UseAppStyling = false;
        this.ultraDesktopAlert1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
        // 
        // _SalgsBilagNew_Toolbars_Dock_Area_Top
        // 
        this._SalgsBilagNew_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this._SalgsBilagNew_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
        this._SalgsBilagNew_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
        this._SalgsBilagNew_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
        this._SalgsBilagNew_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
        this._SalgsBilagNew_Toolbars_Dock_Area_Top.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Top";
        this._SalgsBilagNew_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1460, 55);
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
        this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 792);
        this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Bottom";
        this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1460, 8);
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
        this._SalgsBilagNew_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 737);
        this._SalgsBilagNew_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
        // 
        // _SalgsBilagNew_Toolbars_Dock_Area_Right
        // 
        this._SalgsBilagNew_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this._SalgsBilagNew_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
        this._SalgsBilagNew_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
        this._SalgsBilagNew_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
        this._SalgsBilagNew_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
        this._SalgsBilagNew_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1452, 55);
        this._SalgsBilagNew_Toolbars_Dock_Area_Right.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Right";
        this._SalgsBilagNew_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 737);
        this._SalgsBilagNew_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
        // 
        // sales_order_form_dev_Fill_Panel.ClientArea
        // 
        this.sales_order_form_dev_Fill_Panel.ClientArea.Controls.Add(this.mcTab);
        this.sales_order_form_dev_Fill_Panel.ClientArea.Controls.Add(this.panel1);
        this.sales_order_form_dev_Fill_Panel.ClientArea.Controls.Add(this.local_menu_splitter);
        this.sales_order_form_dev_Fill_Panel.ClientArea.Controls.Add(this.local_menu_pnl);
        this.sales_order_form_dev_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
        this.sales_order_form_dev_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.sales_order_form_dev_Fill_Panel.Location = new System.Drawing.Point(8, 55);
        this.sales_order_form_dev_Fill_Panel.Name = "sales_order_form_dev_Fill_Panel";
        this.sales_order_form_dev_Fill_Panel.Size = new System.Drawing.Size(1444, 737);
        this.sales_order_form_dev_Fill_Panel.TabIndex = 9;
        // 
        // mcTab
        // 
        this.mcTab.Controls.Add(this.ultraTabSharedControlsPage1);
        this.mcTab.Controls.Add(this.ultraTabPageControl1);
        this.mcTab.Controls.Add(this.ultraTabPageControl2);
        this.mcTab.Controls.Add(this.ultraTabPageControl4);
        this.mcTab.Controls.Add(this.ultraTabPageControl3);
        this.mcTab.Dock = System.Windows.Forms.DockStyle.Fill;
        this.mcTab.Location = new System.Drawing.Point(0, 0);
        this.mcTab.Name = "mcTab";
        this.mcTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
        this.mcTab.Size = new System.Drawing.Size(1434, 702);
        this.mcTab.TabIndex = 582;
        ultraTab1.TabPage = this.ultraTabPageControl1;
        ultraTab1.Text = "Liste";
        ultraTab2.TabPage = this.ultraTabPageControl2;
        ultraTab2.Text = "Bilag ( Salg )";
        ultraTab3.TabPage = this.ultraTabPageControl3;
        ultraTab3.Text = "Email-adr";
        ultraTab4.TabPage = this.ultraTabPageControl4;
        ultraTab4.Text = "Generelt";
        this.mcTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4});
        this.mcTab.TabStop = false;
        this.mcTab.SelectedTabChanging += new Infragistics.Win.UltraWinTabControl.SelectedTabChangingEventHandler(this.mcTab_SelectedTabChanging);
        this.mcTab.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.mcTab_SelectedTabChanged);
        // 
        // ultraTabSharedControlsPage1
        // 
        this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
        this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
        this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1430, 676);
        // 
        // panel1
        // 
        this.panel1.Controls.Add(this.gbTotaler);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.panel1.Location = new System.Drawing.Point(0, 702);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(1434, 35);
        this.panel1.TabIndex = 573;
        // 
        // gbTotaler
        // 
        this.gbTotaler.Controls.Add(this.tbAfgiftPrFaktura);
        this.gbTotaler.Controls.Add(this.label17);
        this.gbTotaler.Controls.Add(this.lTotalFakInklMomsFirst);
        this.gbTotaler.Controls.Add(this.tbSubtotal);
        this.gbTotaler.Controls.Add(this.tbTotal);
        this.gbTotaler.Controls.Add(this.label50);
        this.gbTotaler.Controls.Add(this.tbMoms);
        this.gbTotaler.Controls.Add(this.label51);
        this.gbTotaler.Controls.Add(this.tbMomsPct);
        this.gbTotaler.Controls.Add(this.label52);
        this.gbTotaler.Controls.Add(this.tbMomspligtigt);
        this.gbTotaler.Controls.Add(this.label53);
        this.gbTotaler.Controls.Add(this.tbFragt);
        this.gbTotaler.Controls.Add(this.lTotalFakInklMoms);
        this.gbTotaler.Controls.Add(this.tbBundRabatPct);
        this.gbTotaler.Controls.Add(this.label55);
        this.gbTotaler.Controls.Add(this.label56);
        this.gbTotaler.Dock = System.Windows.Forms.DockStyle.Fill;
        appearance130.FontData.SizeInPoints = 10F;
        appearance130.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
        this.gbTotaler.HeaderAppearance = appearance130;
        this.gbTotaler.Location = new System.Drawing.Point(0, 0);
        this.gbTotaler.Name = "gbTotaler";
        this.gbTotaler.Size = new System.Drawing.Size(1434, 35);
        this.gbTotaler.TabIndex = 566;
        // 
        // tbAfgiftPrFaktura
        // 
        appearance131.BackColor = System.Drawing.Color.White;
        appearance131.BackColorDisabled = System.Drawing.Color.White;
        appearance131.FontData.BoldAsString = "False";
        appearance131.ForeColorDisabled = System.Drawing.Color.Black;
        appearance131.TextHAlignAsString = "Right";
        this.tbAfgiftPrFaktura.Appearance = appearance131;
        this.tbAfgiftPrFaktura.BackColor = System.Drawing.Color.White;
        this.tbAfgiftPrFaktura.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
        this.tbAfgiftPrFaktura.Enabled = false;
        this.tbAfgiftPrFaktura.Location = new System.Drawing.Point(499, 6);
        this.tbAfgiftPrFaktura.Name = "tbAfgiftPrFaktura";
        this.tbAfgiftPrFaktura.Size = new System.Drawing.Size(86, 19);
        this.tbAfgiftPrFaktura.TabIndex = 24;
        this.tbAfgiftPrFaktura.TabStop = false;
        this.tbAfgiftPrFaktura.Text = "0.00";
        // 
        // label17
        // 
        this.label17.AutoSize = true;
        this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
        this.label17.Location = new System.Drawing.Point(462, 9);
        this.label17.Name = "label17";
        this.label17.Size = new System.Drawing.Size(31, 13);
        this.label17.TabIndex = 23;
        this.label17.Text = "Afgift";
        // 
        // lTotalFakInklMomsFirst
        // 
        this.lTotalFakInklMomsFirst.AutoSize = true;
        this.lTotalFakInklMomsFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lTotalFakInklMomsFirst.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
        this.lTotalFakInklMomsFirst.Location = new System.Drawing.Point(6, 9);
        this.lTotalFakInklMomsFirst.Name = "lTotalFakInklMomsFirst";
        this.lTotalFakInklMomsFirst.Size = new System.Drawing.Size(67, 13);
        this.lTotalFakInklMomsFirst.TabIndex = 22;
        this.lTotalFakInklMomsFirst.Text = "Valuta (XXX)";
        // 
        // tbSubtotal
        // 
        appearance132.BackColor = System.Drawing.Color.White;
        appearance132.BackColorDisabled = System.Drawing.Color.White;
        appearance132.FontData.BoldAsString = "False";
        appearance132.ForeColorDisabled = System.Drawing.Color.Black;
        appearance132.TextHAlignAsString = "Right";
        this.tbSubtotal.Appearance = appearance132;
        this.tbSubtotal.BackColor = System.Drawing.Color.White;
        this.tbSubtotal.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
        this.tbSubtotal.Enabled = false;
        this.tbSubtotal.Location = new System.Drawing.Point(121, 6);
        this.tbSubtotal.Name = "tbSubtotal";
        this.tbSubtotal.Size = new System.Drawing.Size(101, 19);
        this.tbSubtotal.TabIndex = 15;
        this.tbSubtotal.TabStop = false;
        this.tbSubtotal.Text = "0.00";
        // 
        // tbTotal
        // 
        appearance133.BackColor = System.Drawing.Color.White;
        appearance133.BackColorDisabled = System.Drawing.Color.White;
        appearance133.FontData.BoldAsString = "True";
        appearance133.ForeColorDisabled = System.Drawing.Color.Black;
        appearance133.TextHAlignAsString = "Right";
        this.tbTotal.Appearance = appearance133;
        this.tbTotal.BackColor = System.Drawing.Color.White;
        this.tbTotal.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
        this.tbTotal.Enabled = false;
        this.tbTotal.Location = new System.Drawing.Point(1063, 6);
        this.tbTotal.Name = "tbTotal";
        this.tbTotal.Size = new System.Drawing.Size(114, 19);
        this.tbTotal.TabIndex = 21;
        this.tbTotal.TabStop = false;
        this.tbTotal.Text = "0.00";
        // 
        // label50
        // 
        this.label50.AutoSize = true;
        this.label50.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label50.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
        this.label50.Location = new System.Drawing.Point(82, 9);
        this.label50.Name = "label50";
        this.label50.Size = new System.Drawing.Size(33, 13);
        this.label50.TabIndex = 6;
        this.label50.Text = "Netto";
        // 
        // tbMoms
        // 
        appearance134.BackColor = System.Drawing.Color.White;
        appearance134.BackColorDisabled = System.Drawing.Color.White;
        appearance134.FontData.BoldAsString = "False";
        appearance134.ForeColorDisabled = System.Drawing.Color.Black;
        appearance134.TextHAlignAsString = "Right";
        this.tbMoms.Appearance = appearance134;
        this.tbMoms.BackColor = System.Drawing.Color.White;
        this.tbMoms.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
        this.tbMoms.Enabled = false;
        this.tbMoms.Location = new System.Drawing.Point(906, 6);
        this.tbMoms.Name = "tbMoms";
        this.tbMoms.Size = new System.Drawing.Size(114, 19);
        this.tbMoms.TabIndex = 20;
        this.tbMoms.TabStop = false;
        this.tbMoms.Text = "0.00";
        // 
        // label51
        // 
        this.label51.AutoSize = true;
        this.label51.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label51.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
        this.label51.Location = new System.Drawing.Point(591, 9);
        this.label51.Name = "label51";
        this.label51.Size = new System.Drawing.Size(62, 13);
        this.label51.TabIndex = 7;
        this.label51.Text = "Momspligtig";
        // 
        // tbMomsPct
        // 
        appearance135.BackColor = System.Drawing.Color.White;
        appearance135.BackColorDisabled = System.Drawing.Color.White;
        appearance135.FontData.BoldAsString = "False";
        appearance135.ForeColorDisabled = System.Drawing.Color.Black;
        appearance135.TextHAlignAsString = "Center";
        this.tbMomsPct.Appearance = appearance135;
        this.tbMomsPct.BackColor = System.Drawing.Color.White;
        this.tbMomsPct.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
        this.tbMomsPct.Enabled = false;
        this.tbMomsPct.Location = new System.Drawing.Point(814, 6);
        this.tbMomsPct.Name = "tbMomsPct";
        this.tbMomsPct.Size = new System.Drawing.Size(45, 19);
        this.tbMomsPct.TabIndex = 19;
        this.tbMomsPct.TabStop = false;
        this.tbMomsPct.Text = "0.00";
        // 
        // label52
        // 
        this.label52.AutoSize = true;
        this.label52.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label52.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
        this.label52.Location = new System.Drawing.Point(762, 9);
        this.label52.Name = "label52";
        this.label52.Size = new System.Drawing.Size(46, 13);
        this.label52.TabIndex = 8;
        this.label52.Text = "Moms %";
        // 
        // tbMomspligtigt
        // 
        appearance136.BackColor = System.Drawing.Color.White;
        appearance136.BackColorDisabled = System.Drawing.Color.White;
        appearance136.FontData.BoldAsString = "False";
        appearance136.ForeColorDisabled = System.Drawing.Color.Black;
        appearance136.TextHAlignAsString = "Right";
        this.tbMomspligtigt.Appearance = appearance136;
        this.tbMomspligtigt.BackColor = System.Drawing.Color.White;
        this.tbMomspligtigt.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
        this.tbMomspligtigt.Enabled = false;
        this.tbMomspligtigt.Location = new System.Drawing.Point(659, 6);
        this.tbMomspligtigt.Name = "tbMomspligtigt";
        this.tbMomspligtigt.Size = new System.Drawing.Size(97, 19);
        this.tbMomspligtigt.TabIndex = 18;
        this.tbMomspligtigt.TabStop = false;
        this.tbMomspligtigt.Text = "0.00";
        // 
        // label53
        // 
        this.label53.AutoSize = true;
        this.label53.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label53.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
        this.label53.Location = new System.Drawing.Point(865, 9);
        this.label53.Name = "label53";
        this.label53.Size = new System.Drawing.Size(35, 13);
        this.label53.TabIndex = 9;
        this.label53.Text = "Moms";
        // 
        // tbFragt
        // 
        appearance137.BackColor = System.Drawing.Color.White;
        appearance137.BackColorDisabled = System.Drawing.Color.White;
        appearance137.FontData.BoldAsString = "False";
        appearance137.ForeColorDisabled = System.Drawing.Color.Black;
        appearance137.TextHAlignAsString = "Right";
        this.tbFragt.Appearance = appearance137;
        this.tbFragt.BackColor = System.Drawing.Color.White;
        this.tbFragt.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
        this.tbFragt.Enabled = false;
        this.tbFragt.Location = new System.Drawing.Point(407, 6);
        this.tbFragt.Name = "tbFragt";
        this.tbFragt.Size = new System.Drawing.Size(49, 19);
        this.tbFragt.TabIndex = 17;
        this.tbFragt.TabStop = false;
        this.tbFragt.Text = "0.00";
        // 
        // lTotalFakInklMoms
        // 
        this.lTotalFakInklMoms.AutoSize = true;
        this.lTotalFakInklMoms.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lTotalFakInklMoms.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
        this.lTotalFakInklMoms.Location = new System.Drawing.Point(1026, 9);
        this.lTotalFakInklMoms.Name = "lTotalFakInklMoms";
        this.lTotalFakInklMoms.Size = new System.Drawing.Size(24, 13);
        this.lTotalFakInklMoms.TabIndex = 10;
        this.lTotalFakInklMoms.Text = "I alt";
        // 
        // tbBundRabatPct
        // 
        appearance138.BackColor = System.Drawing.Color.White;
        appearance138.BackColorDisabled = System.Drawing.Color.White;
        appearance138.FontData.BoldAsString = "False";
        appearance138.ForeColorDisabled = System.Drawing.Color.Black;
        appearance138.TextHAlignAsString = "Right";
        this.tbBundRabatPct.Appearance = appearance138;
        this.tbBundRabatPct.BackColor = System.Drawing.Color.White;
        this.tbBundRabatPct.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
        this.tbBundRabatPct.Enabled = false;
        this.tbBundRabatPct.Location = new System.Drawing.Point(294, 6);
        this.tbBundRabatPct.Name = "tbBundRabatPct";
        this.tbBundRabatPct.Size = new System.Drawing.Size(44, 19);
        this.tbBundRabatPct.TabIndex = 16;
        this.tbBundRabatPct.TabStop = false;
        this.tbBundRabatPct.Text = "0.00";
        this.tbBundRabatPct.Enter += new System.EventHandler(this.tbBundRabatPct_Enter);
        this.tbBundRabatPct.Leave += new System.EventHandler(this.tbBundRabatPct_Leave);
        // 
        // label55
        // 
        this.label55.AutoSize = true;
        this.label55.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label55.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
        this.label55.Location = new System.Drawing.Point(228, 9);
        this.label55.Name = "label55";
        this.label55.Size = new System.Drawing.Size(60, 13);
        this.label55.TabIndex = 12;
        this.label55.Text = "Slutrabat %";
        // 
        // label56
        // 
        this.label56.AutoSize = true;
        this.label56.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label56.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
        this.label56.Location = new System.Drawing.Point(344, 9);
        this.label56.Name = "label56";
        this.label56.Size = new System.Drawing.Size(57, 13);
        this.label56.TabIndex = 14;
        this.label56.Text = "Gebyr u/m";
    }
  }
}
