namespace Landaro.Shared_forms
{
partial class work_order
{
    /// <summary>
    ///  Required method for Designer support - do not modify
    ///  the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponentPart2()
    {
            Infragistics.Win.Appearance appearance130 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance131 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance132 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance133 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance134 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance135 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance136 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance137 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance138 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance139 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance140 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance141 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance142 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance143 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance145 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance146 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance147 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance148 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance149 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance150 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance151 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance152 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance153 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance154 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance155 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance156 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance157 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance158 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance159 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance160 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance161 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance162 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance163 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance164 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance165 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance166 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance167 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance168 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance169 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance170 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance171 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance172 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance173 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance174 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance175 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance176 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance177 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance178 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance179 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance180 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance181 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance182 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement appearance129 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Shared.DateTimeIncrement appearance128 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance190 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance191 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance192 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance193 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance196 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance197 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance198 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance199 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance200 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance201 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance202 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance203 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance204 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance205 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance206 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance207 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance208 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance195 = new Infragistics.Win.Appearance();
            this.cbDimension.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbDimension_InitializeLayout);
            this.cbDimension.ValueChanged += new System.EventHandler(this.cbDimension_ValueChanged);
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(5, 149);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(56, 13);
            this.label72.TabIndex = 5018;
            this.label72.Text = "Dimension";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(1044, 149);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(53, 13);
            this.label61.TabIndex = 5028;
            this.label61.Text = "Bogført af";
            // 
            // cb_SalesPerson
            // 
            appearance130.BackColorDisabled = System.Drawing.Color.White;
            appearance130.ForeColor = System.Drawing.Color.Black;
            appearance130.ForeColorDisabled = System.Drawing.Color.Black;
            this.cb_SalesPerson.Appearance = appearance130;
            appearance131.BackColor = System.Drawing.SystemColors.Window;
            appearance131.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_SalesPerson.DisplayLayout.Appearance = appearance131;
            this.cb_SalesPerson.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_SalesPerson.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance132.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance132.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance132.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance132.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_SalesPerson.DisplayLayout.GroupByBox.Appearance = appearance132;
            appearance133.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_SalesPerson.DisplayLayout.GroupByBox.BandLabelAppearance = appearance133;
            this.cb_SalesPerson.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance134.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance134.BackColor2 = System.Drawing.SystemColors.Control;
            appearance134.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance134.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_SalesPerson.DisplayLayout.GroupByBox.PromptAppearance = appearance134;
            this.cb_SalesPerson.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_SalesPerson.DisplayLayout.MaxRowScrollRegions = 1;
            appearance135.BackColor = System.Drawing.SystemColors.Window;
            appearance135.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_SalesPerson.DisplayLayout.Override.ActiveCellAppearance = appearance135;
            appearance136.BackColor = System.Drawing.SystemColors.Highlight;
            appearance136.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_SalesPerson.DisplayLayout.Override.ActiveRowAppearance = appearance136;
            this.cb_SalesPerson.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_SalesPerson.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance137.BackColor = System.Drawing.SystemColors.Window;
            this.cb_SalesPerson.DisplayLayout.Override.CardAreaAppearance = appearance137;
            appearance138.BorderColor = System.Drawing.Color.Silver;
            appearance138.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_SalesPerson.DisplayLayout.Override.CellAppearance = appearance138;
            this.cb_SalesPerson.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_SalesPerson.DisplayLayout.Override.CellPadding = 0;
            appearance139.BackColor = System.Drawing.SystemColors.Control;
            appearance139.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance139.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance139.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance139.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_SalesPerson.DisplayLayout.Override.GroupByRowAppearance = appearance139;
            appearance140.TextHAlignAsString = "Left";
            this.cb_SalesPerson.DisplayLayout.Override.HeaderAppearance = appearance140;
            this.cb_SalesPerson.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_SalesPerson.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance141.BackColor = System.Drawing.SystemColors.Window;
            appearance141.BorderColor = System.Drawing.Color.Silver;
            this.cb_SalesPerson.DisplayLayout.Override.RowAppearance = appearance141;
            this.cb_SalesPerson.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance142.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_SalesPerson.DisplayLayout.Override.TemplateAddRowAppearance = appearance142;
            this.cb_SalesPerson.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_SalesPerson.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_SalesPerson.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_SalesPerson.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cb_SalesPerson.Location = new System.Drawing.Point(69, 170);
            this.cb_SalesPerson.Name = "cb_SalesPerson";
            this.cb_SalesPerson.ReadOnly = true;
            this.cb_SalesPerson.Size = new System.Drawing.Size(113, 22);
            this.cb_SalesPerson.TabIndex = 5025;
            this.cb_SalesPerson.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_SalesPerson_InitializeLayout);
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(4, 174);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(41, 13);
            this.label101.TabIndex = 5026;
            this.label101.Text = "Sælger";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(917, 7);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(116, 14);
            this.ultraLabel2.TabIndex = 1036;
            this.ultraLabel2.Text = "Ctrl+F for faste tekster";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(610, 9);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(116, 14);
            this.ultraLabel1.TabIndex = 1035;
            this.ultraLabel1.Text = "Ctrl+F for faste tekster";
            // 
            // tbKundeRef_fp
            // 
            this.tbKundeRef_fp.AccessibleDescription = "";
            this.tbKundeRef_fp.AccessibleName = "";
            appearance143.ForeColor = System.Drawing.SystemColors.GrayText;
            appearance143.ForeColorDisabled = System.Drawing.Color.Black;
            appearance143.TextHAlignAsString = "Center";
            this.tbKundeRef_fp.Appearance = appearance143;
            this.tbKundeRef_fp.Enabled = false;
            this.tbKundeRef_fp.Location = new System.Drawing.Point(267, 145);
            this.tbKundeRef_fp.Name = "tbKundeRef_fp";
            this.tbKundeRef_fp.ReadOnly = true;
            this.tbKundeRef_fp.Size = new System.Drawing.Size(153, 21);
            this.tbKundeRef_fp.TabIndex = 1033;
            this.tbKundeRef_fp.ValueChanged += new System.EventHandler(this.tbKundeRef_fp_ValueChanged);
            // 
            // cbDepartments
            // 
            appearance145.BackColor = System.Drawing.SystemColors.Window;
            appearance145.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbDepartments.DisplayLayout.Appearance = appearance145;
            this.cbDepartments.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbDepartments.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance146.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance146.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance146.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance146.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDepartments.DisplayLayout.GroupByBox.Appearance = appearance146;
            appearance147.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDepartments.DisplayLayout.GroupByBox.BandLabelAppearance = appearance147;
            this.cbDepartments.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance148.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance148.BackColor2 = System.Drawing.SystemColors.Control;
            appearance148.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance148.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDepartments.DisplayLayout.GroupByBox.PromptAppearance = appearance148;
            this.cbDepartments.DisplayLayout.MaxColScrollRegions = 1;
            this.cbDepartments.DisplayLayout.MaxRowScrollRegions = 1;
            appearance149.BackColor = System.Drawing.SystemColors.Window;
            appearance149.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbDepartments.DisplayLayout.Override.ActiveCellAppearance = appearance149;
            appearance150.BackColor = System.Drawing.SystemColors.Highlight;
            appearance150.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbDepartments.DisplayLayout.Override.ActiveRowAppearance = appearance150;
            this.cbDepartments.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbDepartments.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance151.BackColor = System.Drawing.SystemColors.Window;
            this.cbDepartments.DisplayLayout.Override.CardAreaAppearance = appearance151;
            appearance152.BorderColor = System.Drawing.Color.Silver;
            appearance152.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbDepartments.DisplayLayout.Override.CellAppearance = appearance152;
            this.cbDepartments.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbDepartments.DisplayLayout.Override.CellPadding = 0;
            appearance153.BackColor = System.Drawing.SystemColors.Control;
            appearance153.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance153.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance153.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance153.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDepartments.DisplayLayout.Override.GroupByRowAppearance = appearance153;
            appearance154.TextHAlignAsString = "Left";
            this.cbDepartments.DisplayLayout.Override.HeaderAppearance = appearance154;
            this.cbDepartments.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbDepartments.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance155.BackColor = System.Drawing.SystemColors.Window;
            appearance155.BorderColor = System.Drawing.Color.Silver;
            this.cbDepartments.DisplayLayout.Override.RowAppearance = appearance155;
            this.cbDepartments.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance156.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbDepartments.DisplayLayout.Override.TemplateAddRowAppearance = appearance156;
            this.cbDepartments.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbDepartments.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbDepartments.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbDepartments.Location = new System.Drawing.Point(69, 121);
            this.cbDepartments.Name = "cbDepartments";
            this.cbDepartments.ReadOnly = true;
            this.cbDepartments.Size = new System.Drawing.Size(113, 22);
            this.cbDepartments.TabIndex = 1032;
            this.cbDepartments.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbDepartments_InitializeLayout);
            // 
            // lblDepartments
            // 
            this.lblDepartments.AutoSize = true;
            this.lblDepartments.Location = new System.Drawing.Point(6, 126);
            this.lblDepartments.Name = "lblDepartments";
            this.lblDepartments.Size = new System.Drawing.Size(45, 13);
            this.lblDepartments.TabIndex = 1031;
            this.lblDepartments.Text = "Afdeling";
            // 
            // cbDim
            // 
            appearance157.BackColor = System.Drawing.Color.White;
            appearance157.BackColorDisabled = System.Drawing.Color.White;
            appearance157.ForeColor = System.Drawing.Color.Black;
            appearance157.ForeColorDisabled = System.Drawing.Color.Black;
            appearance157.TextHAlignAsString = "Center";
            this.cbDim.Appearance = appearance157;
            appearance158.BackColor = System.Drawing.SystemColors.Window;
            appearance158.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbDim.DisplayLayout.Appearance = appearance158;
            this.cbDim.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbDim.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance159.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance159.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance159.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance159.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDim.DisplayLayout.GroupByBox.Appearance = appearance159;
            appearance160.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDim.DisplayLayout.GroupByBox.BandLabelAppearance = appearance160;
            this.cbDim.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance161.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance161.BackColor2 = System.Drawing.SystemColors.Control;
            appearance161.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance161.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDim.DisplayLayout.GroupByBox.PromptAppearance = appearance161;
            this.cbDim.DisplayLayout.MaxColScrollRegions = 1;
            this.cbDim.DisplayLayout.MaxRowScrollRegions = 1;
            appearance162.BackColor = System.Drawing.SystemColors.Window;
            appearance162.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbDim.DisplayLayout.Override.ActiveCellAppearance = appearance162;
            appearance163.BackColor = System.Drawing.SystemColors.Highlight;
            appearance163.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbDim.DisplayLayout.Override.ActiveRowAppearance = appearance163;
            this.cbDim.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbDim.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance164.BackColor = System.Drawing.SystemColors.Window;
            this.cbDim.DisplayLayout.Override.CardAreaAppearance = appearance164;
            appearance165.BorderColor = System.Drawing.Color.Silver;
            appearance165.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbDim.DisplayLayout.Override.CellAppearance = appearance165;
            this.cbDim.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbDim.DisplayLayout.Override.CellPadding = 0;
            appearance166.BackColor = System.Drawing.SystemColors.Control;
            appearance166.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance166.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance166.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance166.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDim.DisplayLayout.Override.GroupByRowAppearance = appearance166;
            appearance167.TextHAlignAsString = "Left";
            this.cbDim.DisplayLayout.Override.HeaderAppearance = appearance167;
            this.cbDim.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbDim.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance168.BackColor = System.Drawing.SystemColors.Window;
            appearance168.BorderColor = System.Drawing.Color.Silver;
            this.cbDim.DisplayLayout.Override.RowAppearance = appearance168;
            this.cbDim.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance169.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbDim.DisplayLayout.Override.TemplateAddRowAppearance = appearance169;
            this.cbDim.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbDim.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbDim.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbDim.Location = new System.Drawing.Point(361, 1);
            this.cbDim.Name = "cbDim";
            this.cbDim.Size = new System.Drawing.Size(19, 22);
            this.cbDim.TabIndex = 1029;
            this.cbDim.Visible = false;
            this.cbDim.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbDim_InitializeLayout);
            // 
            // cb_inven_locations
            // 
            appearance170.BackColor = System.Drawing.Color.White;
            appearance170.BackColorDisabled = System.Drawing.Color.White;
            appearance170.ForeColor = System.Drawing.Color.Black;
            appearance170.ForeColorDisabled = System.Drawing.Color.Black;
            appearance170.TextHAlignAsString = "Center";
            this.cb_inven_locations.Appearance = appearance170;
            appearance171.BackColor = System.Drawing.SystemColors.Window;
            appearance171.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_inven_locations.DisplayLayout.Appearance = appearance171;
            this.cb_inven_locations.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_inven_locations.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance172.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance172.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance172.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance172.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_inven_locations.DisplayLayout.GroupByBox.Appearance = appearance172;
            appearance173.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_inven_locations.DisplayLayout.GroupByBox.BandLabelAppearance = appearance173;
            this.cb_inven_locations.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance174.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance174.BackColor2 = System.Drawing.SystemColors.Control;
            appearance174.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance174.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_inven_locations.DisplayLayout.GroupByBox.PromptAppearance = appearance174;
            this.cb_inven_locations.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_inven_locations.DisplayLayout.MaxRowScrollRegions = 1;
            appearance175.BackColor = System.Drawing.SystemColors.Window;
            appearance175.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_inven_locations.DisplayLayout.Override.ActiveCellAppearance = appearance175;
            appearance176.BackColor = System.Drawing.SystemColors.Highlight;
            appearance176.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_inven_locations.DisplayLayout.Override.ActiveRowAppearance = appearance176;
            this.cb_inven_locations.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_inven_locations.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance177.BackColor = System.Drawing.SystemColors.Window;
            this.cb_inven_locations.DisplayLayout.Override.CardAreaAppearance = appearance177;
            appearance178.BorderColor = System.Drawing.Color.Silver;
            appearance178.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_inven_locations.DisplayLayout.Override.CellAppearance = appearance178;
            this.cb_inven_locations.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_inven_locations.DisplayLayout.Override.CellPadding = 0;
            appearance179.BackColor = System.Drawing.SystemColors.Control;
            appearance179.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance179.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance179.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance179.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_inven_locations.DisplayLayout.Override.GroupByRowAppearance = appearance179;
            appearance180.TextHAlignAsString = "Left";
            this.cb_inven_locations.DisplayLayout.Override.HeaderAppearance = appearance180;
            this.cb_inven_locations.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_inven_locations.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance181.BackColor = System.Drawing.SystemColors.Window;
            appearance181.BorderColor = System.Drawing.Color.Silver;
            this.cb_inven_locations.DisplayLayout.Override.RowAppearance = appearance181;
            this.cb_inven_locations.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance182.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_inven_locations.DisplayLayout.Override.TemplateAddRowAppearance = appearance182;
            this.cb_inven_locations.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_inven_locations.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_inven_locations.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_inven_locations.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.cb_inven_locations.Location = new System.Drawing.Point(386, 2);
            this.cb_inven_locations.Name = "cb_inven_locations";
            this.cb_inven_locations.Size = new System.Drawing.Size(19, 22);
            this.cb_inven_locations.TabIndex = 1028;
            this.cb_inven_locations.Visible = false;
            this.cb_inven_locations.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_inven_locations_InitializeLayout);
            // 
            // cbPlanlagtSlut_time
            // 
            this.cbPlanlagtSlut_time.DateTime = new System.DateTime(2017, 4, 9, 16, 0, 0, 0);
            this.cbPlanlagtSlut_time.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.cbPlanlagtSlut_time.Location = new System.Drawing.Point(361, 74);
            this.cbPlanlagtSlut_time.MaskInput = "{LOC}hh:mm";
            this.cbPlanlagtSlut_time.Name = "cbPlanlagtSlut_time";
            this.cbPlanlagtSlut_time.ReadOnly = true;
            this.cbPlanlagtSlut_time.Size = new System.Drawing.Size(59, 21);
            this.cbPlanlagtSlut_time.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            appearance129.Minutes = 15;
            this.cbPlanlagtSlut_time.SpinIncrement = appearance129;
            this.cbPlanlagtSlut_time.TabIndex = 1027;
            this.cbPlanlagtSlut_time.Value = new System.DateTime(2017, 4, 9, 16, 0, 0, 0);
            this.cbPlanlagtSlut_time.ValueChanged += new System.EventHandler(this.start_stop_date_ValueChanged);
            // 
            // cbPlanlagtStart_time
            // 
            this.cbPlanlagtStart_time.DateTime = new System.DateTime(2017, 4, 9, 8, 0, 0, 0);
            this.cbPlanlagtStart_time.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.cbPlanlagtStart_time.Location = new System.Drawing.Point(361, 50);
            this.cbPlanlagtStart_time.MaskInput = "{LOC}hh:mm";
            this.cbPlanlagtStart_time.Name = "cbPlanlagtStart_time";
            this.cbPlanlagtStart_time.ReadOnly = true;
            this.cbPlanlagtStart_time.Size = new System.Drawing.Size(59, 21);
            this.cbPlanlagtStart_time.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            appearance128.Minutes = 15;
            this.cbPlanlagtStart_time.SpinIncrement = appearance128;
            this.cbPlanlagtStart_time.TabIndex = 1026;
            this.cbPlanlagtStart_time.Value = new System.DateTime(2017, 4, 9, 8, 0, 0, 0);
            this.cbPlanlagtStart_time.ValueChanged += new System.EventHandler(this.start_stop_date_ValueChanged);
            // 
            // cb_is_fixed_price
            // 
            this.cb_is_fixed_price.AutoSize = true;
            this.cb_is_fixed_price.Location = new System.Drawing.Point(317, 173);
            this.cb_is_fixed_price.Name = "cb_is_fixed_price";
            this.cb_is_fixed_price.Size = new System.Drawing.Size(15, 14);
            this.cb_is_fixed_price.TabIndex = 1022;
            this.cb_is_fixed_price.UseVisualStyleBackColor = true;
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(186, 174);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(104, 13);
            this.label78.TabIndex = 1023;
            this.label78.Text = "Fastpris arbejdsordre";
            // 
            // tbx_opg_title
            // 
            this.tbx_opg_title.Enabled = false;
            this.tbx_opg_title.Location = new System.Drawing.Point(69, 23);
            this.tbx_opg_title.Name = "tbx_opg_title";
            this.tbx_opg_title.ReadOnly = true;
            this.tbx_opg_title.Size = new System.Drawing.Size(351, 21);
            this.tbx_opg_title.TabIndex = 10;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(6, 27);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(27, 13);
            this.label65.TabIndex = 1021;
            this.label65.Text = "Titel";
            // 
            // tbAlfa5
            // 
            appearance190.BackColor = System.Drawing.Color.White;
            appearance190.BackColorDisabled = System.Drawing.Color.White;
            this.tbAlfa5.Appearance = appearance190;
            this.tbAlfa5.BackColor = System.Drawing.Color.White;
            this.tbAlfa5.Enabled = false;
            this.tbAlfa5.Location = new System.Drawing.Point(785, 168);
            this.tbAlfa5.MaxLength = 40;
            this.tbAlfa5.Name = "tbAlfa5";
            this.tbAlfa5.ReadOnly = true;
            this.tbAlfa5.Size = new System.Drawing.Size(247, 21);
            this.tbAlfa5.TabIndex = 180;
            // 
            // LblAlfa5
            // 
            this.LblAlfa5.AutoSize = true;
            this.LblAlfa5.Location = new System.Drawing.Point(733, 172);
            this.LblAlfa5.Name = "LblAlfa5";
            this.LblAlfa5.Size = new System.Drawing.Size(46, 13);
            this.LblAlfa5.TabIndex = 1019;
            this.LblAlfa5.Text = "Tekst(4)";
            // 
            // tbAlfa4
            // 
            appearance191.BackColor = System.Drawing.Color.White;
            appearance191.BackColorDisabled = System.Drawing.Color.White;
            this.tbAlfa4.Appearance = appearance191;
            this.tbAlfa4.BackColor = System.Drawing.Color.White;
            this.tbAlfa4.Enabled = false;
            this.tbAlfa4.Location = new System.Drawing.Point(785, 145);
            this.tbAlfa4.MaxLength = 40;
            this.tbAlfa4.Name = "tbAlfa4";
            this.tbAlfa4.ReadOnly = true;
            this.tbAlfa4.Size = new System.Drawing.Size(247, 21);
            this.tbAlfa4.TabIndex = 170;
            // 
            // LblAlfa4
            // 
            this.LblAlfa4.AutoSize = true;
            this.LblAlfa4.Location = new System.Drawing.Point(733, 149);
            this.LblAlfa4.Name = "LblAlfa4";
            this.LblAlfa4.Size = new System.Drawing.Size(46, 13);
            this.LblAlfa4.TabIndex = 1017;
            this.LblAlfa4.Text = "Tekst(3)";
            // 
            // tbAlfa3
            // 
            appearance192.BackColor = System.Drawing.Color.White;
            appearance192.BackColorDisabled = System.Drawing.Color.White;
            this.tbAlfa3.Appearance = appearance192;
            this.tbAlfa3.BackColor = System.Drawing.Color.White;
            this.tbAlfa3.Enabled = false;
            this.tbAlfa3.Location = new System.Drawing.Point(476, 168);
            this.tbAlfa3.MaxLength = 40;
            this.tbAlfa3.Name = "tbAlfa3";
            this.tbAlfa3.ReadOnly = true;
            this.tbAlfa3.Size = new System.Drawing.Size(247, 21);
            this.tbAlfa3.TabIndex = 160;
            // 
            // LblAlfa3
            // 
            this.LblAlfa3.AutoSize = true;
            this.LblAlfa3.Location = new System.Drawing.Point(424, 172);
            this.LblAlfa3.Name = "LblAlfa3";
            this.LblAlfa3.Size = new System.Drawing.Size(46, 13);
            this.LblAlfa3.TabIndex = 1015;
            this.LblAlfa3.Text = "Tekst(2)";
            // 
            // tbAlfa2
            // 
            appearance193.BackColor = System.Drawing.Color.White;
            appearance193.BackColorDisabled = System.Drawing.Color.White;
            this.tbAlfa2.Appearance = appearance193;
            this.tbAlfa2.BackColor = System.Drawing.Color.White;
            this.tbAlfa2.Enabled = false;
            this.tbAlfa2.Location = new System.Drawing.Point(476, 145);
            this.tbAlfa2.MaxLength = 40;
            this.tbAlfa2.Name = "tbAlfa2";
            this.tbAlfa2.ReadOnly = true;
            this.tbAlfa2.Size = new System.Drawing.Size(247, 21);
            this.tbAlfa2.TabIndex = 150;
            // 
            // LblAlfa2
            // 
            this.LblAlfa2.AutoSize = true;
            this.LblAlfa2.Location = new System.Drawing.Point(424, 149);
            this.LblAlfa2.Name = "LblAlfa2";
            this.LblAlfa2.Size = new System.Drawing.Size(46, 13);
            this.LblAlfa2.TabIndex = 1013;
            this.LblAlfa2.Text = "Tekst(1)";
            // 
            // cb_sync_to_mobil
            // 
            this.cb_sync_to_mobil.AutoSize = true;
            this.cb_sync_to_mobil.Location = new System.Drawing.Point(317, 194);
            this.cb_sync_to_mobil.Name = "cb_sync_to_mobil";
            this.cb_sync_to_mobil.Size = new System.Drawing.Size(15, 14);
            this.cb_sync_to_mobil.TabIndex = 120;
            this.cb_sync_to_mobil.UseVisualStyleBackColor = true;
            this.cb_sync_to_mobil.CheckedChanged += new System.EventHandler(this.cb_sync_to_mobil_CheckedChanged);
            // 
            // cbProjArterLinjer
            // 
            appearance196.BackColor = System.Drawing.Color.White;
            appearance196.BackColorDisabled = System.Drawing.Color.White;
            appearance196.ForeColor = System.Drawing.Color.Black;
            appearance196.ForeColorDisabled = System.Drawing.Color.Black;
            appearance196.TextHAlignAsString = "Center";
            this.cbProjArterLinjer.Appearance = appearance196;
            appearance197.BackColor = System.Drawing.SystemColors.Window;
            appearance197.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbProjArterLinjer.DisplayLayout.Appearance = appearance197;
            this.cbProjArterLinjer.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbProjArterLinjer.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance198.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance198.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance198.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance198.BorderColor = System.Drawing.SystemColors.Window;
            this.cbProjArterLinjer.DisplayLayout.GroupByBox.Appearance = appearance198;
            appearance199.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbProjArterLinjer.DisplayLayout.GroupByBox.BandLabelAppearance = appearance199;
            this.cbProjArterLinjer.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance200.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance200.BackColor2 = System.Drawing.SystemColors.Control;
            appearance200.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance200.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbProjArterLinjer.DisplayLayout.GroupByBox.PromptAppearance = appearance200;
            this.cbProjArterLinjer.DisplayLayout.MaxColScrollRegions = 1;
            this.cbProjArterLinjer.DisplayLayout.MaxRowScrollRegions = 1;
            appearance201.BackColor = System.Drawing.SystemColors.Window;
            appearance201.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbProjArterLinjer.DisplayLayout.Override.ActiveCellAppearance = appearance201;
            appearance202.BackColor = System.Drawing.SystemColors.Highlight;
            appearance202.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbProjArterLinjer.DisplayLayout.Override.ActiveRowAppearance = appearance202;
            this.cbProjArterLinjer.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbProjArterLinjer.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance203.BackColor = System.Drawing.SystemColors.Window;
            this.cbProjArterLinjer.DisplayLayout.Override.CardAreaAppearance = appearance203;
            appearance204.BorderColor = System.Drawing.Color.Silver;
            appearance204.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbProjArterLinjer.DisplayLayout.Override.CellAppearance = appearance204;
            this.cbProjArterLinjer.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbProjArterLinjer.DisplayLayout.Override.CellPadding = 0;
            appearance205.BackColor = System.Drawing.SystemColors.Control;
            appearance205.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance205.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance205.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance205.BorderColor = System.Drawing.SystemColors.Window;
            this.cbProjArterLinjer.DisplayLayout.Override.GroupByRowAppearance = appearance205;
            appearance206.TextHAlignAsString = "Left";
            this.cbProjArterLinjer.DisplayLayout.Override.HeaderAppearance = appearance206;
            this.cbProjArterLinjer.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbProjArterLinjer.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance207.BackColor = System.Drawing.SystemColors.Window;
            appearance207.BorderColor = System.Drawing.Color.Silver;
            this.cbProjArterLinjer.DisplayLayout.Override.RowAppearance = appearance207;
            this.cbProjArterLinjer.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance208.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbProjArterLinjer.DisplayLayout.Override.TemplateAddRowAppearance = appearance208;
            this.cbProjArterLinjer.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbProjArterLinjer.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbProjArterLinjer.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbProjArterLinjer.Location = new System.Drawing.Point(1353, 174);
            this.cbProjArterLinjer.Name = "cbProjArterLinjer";
            this.cbProjArterLinjer.Size = new System.Drawing.Size(19, 22);
            this.cbProjArterLinjer.TabIndex = 626;
            this.cbProjArterLinjer.Visible = false;
            this.cbProjArterLinjer.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbProjArterLinjer_InitializeLayout);
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(1254, 46);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(20, 13);
            this.label58.TabIndex = 624;
            this.label58.Text = "Art";
            this.label58.Visible = false;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(1254, 23);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(55, 13);
            this.label57.TabIndex = 623;
            this.label57.Text = "Projekt nr.";
            this.label57.Visible = false;
            // 
            // tbProjektNummer
            // 
            appearance195.BackColor = System.Drawing.Color.White;
            appearance195.BackColorDisabled = System.Drawing.Color.White;
            appearance195.TextHAlignAsString = "Center";
            this.tbProjektNummer.Appearance = appearance195;
            this.tbProjektNummer.BackColor = System.Drawing.Color.White;
            this.tbProjektNummer.Enabled = false;
            this.tbProjektNummer.Location = new System.Drawing.Point(1317, 19);
            this.tbProjektNummer.Name = "tbProjektNummer";
            this.tbProjektNummer.ReadOnly = true;
    }
}
}
