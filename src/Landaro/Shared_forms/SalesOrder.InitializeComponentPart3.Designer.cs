namespace Landaro.Shared_forms
{
    partial class SalesOrder
    {
        
        private void InitializeComponentPart3()
        {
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
            Infragistics.Win.Appearance appearance183 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance184 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance185 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance186 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance187 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance188 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance189 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance190 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance191 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance192 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance193 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance194 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance195 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance209 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance210 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance211 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance212 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance213 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance214 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance215 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance216 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance217 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance218 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance219 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance220 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance221 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance222 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance223 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance224 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance225 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance226 = new Infragistics.Win.Appearance();
            // 
            // GbDebinfo
            // 
            this.GbDebinfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.GbDebinfo.Location = new System.Drawing.Point(0, 0);
            this.GbDebinfo.Name = "GbDebinfo";
            this.GbDebinfo.Size = new System.Drawing.Size(1190, 244);
            this.GbDebinfo.TabIndex = 570;
            this.GbDebinfo.Text = "Faktureringskunde indstillinger";
            // 
            // TbxSecondWoNo
            // 
            this.TbxSecondWoNo.Enabled = false;
            this.TbxSecondWoNo.Location = new System.Drawing.Point(1091, 102);
            this.TbxSecondWoNo.Name = "TbxSecondWoNo";
            this.TbxSecondWoNo.ReadOnly = true;
            this.TbxSecondWoNo.Size = new System.Drawing.Size(91, 21);
            this.TbxSecondWoNo.TabIndex = 5095;
            // 
            // ultraLabel70
            // 
            this.ultraLabel70.AutoSize = true;
            this.ultraLabel70.Location = new System.Drawing.Point(1015, 105);
            this.ultraLabel70.Name = "ultraLabel70";
            this.ultraLabel70.Size = new System.Drawing.Size(43, 14);
            this.ultraLabel70.TabIndex = 5096;
            this.ultraLabel70.Text = "Sagsnr.";
            // 
            // BtnCrmContacts
            // 
            this.BtnCrmContacts.Location = new System.Drawing.Point(1009, 176);
            this.BtnCrmContacts.Name = "BtnCrmContacts";
            this.BtnCrmContacts.Size = new System.Drawing.Size(163, 30);
            this.BtnCrmContacts.TabIndex = 50;
            this.BtnCrmContacts.Text = "Kontakter";
            this.BtnCrmContacts.Click += new System.EventHandler(this.BtnCrmContacts_Click);
            // 
            // Tbx_BookBy
            // 
            this.Tbx_BookBy.AccessibleDescription = "";
            this.Tbx_BookBy.AccessibleName = "";
            this.Tbx_BookBy.Location = new System.Drawing.Point(1091, 23);
            this.Tbx_BookBy.Name = "Tbx_BookBy";
            this.Tbx_BookBy.ReadOnly = true;
            this.Tbx_BookBy.Size = new System.Drawing.Size(91, 21);
            this.Tbx_BookBy.TabIndex = 40;
            this.Tbx_BookBy.Visible = false;
            // 
            // TbxProForma
            // 
            this.TbxProForma.Enabled = false;
            this.TbxProForma.Location = new System.Drawing.Point(1091, 75);
            this.TbxProForma.Name = "TbxProForma";
            this.TbxProForma.ReadOnly = true;
            this.TbxProForma.Size = new System.Drawing.Size(91, 21);
            this.TbxProForma.TabIndex = 39;
            // 
            // CbTaskType
            // 
            appearance163.BackColor = System.Drawing.SystemColors.Window;
            appearance163.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbTaskType.DisplayLayout.Appearance = appearance163;
            this.CbTaskType.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbTaskType.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance164.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance164.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance164.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance164.BorderColor = System.Drawing.SystemColors.Window;
            this.CbTaskType.DisplayLayout.GroupByBox.Appearance = appearance164;
            appearance165.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbTaskType.DisplayLayout.GroupByBox.BandLabelAppearance = appearance165;
            this.CbTaskType.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance166.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance166.BackColor2 = System.Drawing.SystemColors.Control;
            appearance166.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance166.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbTaskType.DisplayLayout.GroupByBox.PromptAppearance = appearance166;
            this.CbTaskType.DisplayLayout.MaxColScrollRegions = 1;
            this.CbTaskType.DisplayLayout.MaxRowScrollRegions = 1;
            appearance167.BackColor = System.Drawing.SystemColors.Window;
            appearance167.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbTaskType.DisplayLayout.Override.ActiveCellAppearance = appearance167;
            appearance168.BackColor = System.Drawing.SystemColors.Highlight;
            appearance168.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbTaskType.DisplayLayout.Override.ActiveRowAppearance = appearance168;
            this.CbTaskType.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.CbTaskType.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance169.BackColor = System.Drawing.SystemColors.Window;
            this.CbTaskType.DisplayLayout.Override.CardAreaAppearance = appearance169;
            appearance170.BorderColor = System.Drawing.Color.Silver;
            appearance170.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbTaskType.DisplayLayout.Override.CellAppearance = appearance170;
            this.CbTaskType.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.CbTaskType.DisplayLayout.Override.CellPadding = 0;
            appearance171.BackColor = System.Drawing.SystemColors.Control;
            appearance171.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance171.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance171.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance171.BorderColor = System.Drawing.SystemColors.Window;
            this.CbTaskType.DisplayLayout.Override.GroupByRowAppearance = appearance171;
            appearance172.TextHAlignAsString = "Left";
            this.CbTaskType.DisplayLayout.Override.HeaderAppearance = appearance172;
            this.CbTaskType.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbTaskType.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance173.BackColor = System.Drawing.SystemColors.Window;
            appearance173.BorderColor = System.Drawing.Color.Silver;
            this.CbTaskType.DisplayLayout.Override.RowAppearance = appearance173;
            this.CbTaskType.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance174.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbTaskType.DisplayLayout.Override.TemplateAddRowAppearance = appearance174;
            this.CbTaskType.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbTaskType.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbTaskType.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbTaskType.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.CbTaskType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CbTaskType.Location = new System.Drawing.Point(890, 198);
            this.CbTaskType.Name = "CbTaskType";
            this.CbTaskType.ReadOnly = true;
            this.CbTaskType.Size = new System.Drawing.Size(113, 24);
            this.CbTaskType.TabIndex = 37;
            this.CbTaskType.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbTaskType_InitializeLayout);
            // 
            // tbAlfa5
            // 
            this.tbAlfa5.Location = new System.Drawing.Point(627, 198);
            this.tbAlfa5.MaxLength = 40;
            this.tbAlfa5.Name = "tbAlfa5";
            this.tbAlfa5.ReadOnly = true;
            this.tbAlfa5.Size = new System.Drawing.Size(180, 21);
            this.tbAlfa5.TabIndex = 29;
            // 
            // tbValutaInvoice
            // 
            this.tbValutaInvoice.Enabled = false;
            this.tbValutaInvoice.Location = new System.Drawing.Point(1091, 50);
            this.tbValutaInvoice.Name = "tbValutaInvoice";
            this.tbValutaInvoice.ReadOnly = true;
            this.tbValutaInvoice.Size = new System.Drawing.Size(91, 21);
            this.tbValutaInvoice.TabIndex = 38;
            this.tbValutaInvoice.TabStop = false;
            // 
            // tbAlfa4
            // 
            this.tbAlfa4.Location = new System.Drawing.Point(627, 173);
            this.tbAlfa4.MaxLength = 40;
            this.tbAlfa4.Name = "tbAlfa4";
            this.tbAlfa4.ReadOnly = true;
            this.tbAlfa4.Size = new System.Drawing.Size(180, 21);
            this.tbAlfa4.TabIndex = 28;
            // 
            // cb_SalesPerson
            // 
            appearance175.BackColor = System.Drawing.SystemColors.Window;
            appearance175.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_SalesPerson.DisplayLayout.Appearance = appearance175;
            this.cb_SalesPerson.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_SalesPerson.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance176.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance176.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance176.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance176.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_SalesPerson.DisplayLayout.GroupByBox.Appearance = appearance176;
            appearance177.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_SalesPerson.DisplayLayout.GroupByBox.BandLabelAppearance = appearance177;
            this.cb_SalesPerson.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance178.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance178.BackColor2 = System.Drawing.SystemColors.Control;
            appearance178.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance178.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_SalesPerson.DisplayLayout.GroupByBox.PromptAppearance = appearance178;
            this.cb_SalesPerson.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_SalesPerson.DisplayLayout.MaxRowScrollRegions = 1;
            appearance179.BackColor = System.Drawing.SystemColors.Window;
            appearance179.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_SalesPerson.DisplayLayout.Override.ActiveCellAppearance = appearance179;
            appearance180.BackColor = System.Drawing.SystemColors.Highlight;
            appearance180.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_SalesPerson.DisplayLayout.Override.ActiveRowAppearance = appearance180;
            this.cb_SalesPerson.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.cb_SalesPerson.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance181.BackColor = System.Drawing.SystemColors.Window;
            this.cb_SalesPerson.DisplayLayout.Override.CardAreaAppearance = appearance181;
            appearance182.BorderColor = System.Drawing.Color.Silver;
            appearance182.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_SalesPerson.DisplayLayout.Override.CellAppearance = appearance182;
            this.cb_SalesPerson.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.cb_SalesPerson.DisplayLayout.Override.CellPadding = 0;
            appearance183.BackColor = System.Drawing.SystemColors.Control;
            appearance183.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance183.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance183.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance183.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_SalesPerson.DisplayLayout.Override.GroupByRowAppearance = appearance183;
            appearance184.TextHAlignAsString = "Left";
            this.cb_SalesPerson.DisplayLayout.Override.HeaderAppearance = appearance184;
            this.cb_SalesPerson.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_SalesPerson.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance185.BackColor = System.Drawing.SystemColors.Window;
            appearance185.BorderColor = System.Drawing.Color.Silver;
            this.cb_SalesPerson.DisplayLayout.Override.RowAppearance = appearance185;
            this.cb_SalesPerson.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance186.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_SalesPerson.DisplayLayout.Override.TemplateAddRowAppearance = appearance186;
            this.cb_SalesPerson.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_SalesPerson.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_SalesPerson.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_SalesPerson.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cb_SalesPerson.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_SalesPerson.Location = new System.Drawing.Point(890, 173);
            this.cb_SalesPerson.Name = "cb_SalesPerson";
            this.cb_SalesPerson.ReadOnly = true;
            this.cb_SalesPerson.Size = new System.Drawing.Size(113, 24);
            this.cb_SalesPerson.TabIndex = 36;
            this.cb_SalesPerson.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_SalesPerson_InitializeLayout);
            // 
            // cb_land
            // 
            this.cb_land.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            this.cb_land.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.cb_land.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance187.BackColor = System.Drawing.SystemColors.Window;
            appearance187.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_land.DisplayLayout.Appearance = appearance187;
            this.cb_land.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_land.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance188.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance188.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance188.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance188.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_land.DisplayLayout.GroupByBox.Appearance = appearance188;
            appearance189.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_land.DisplayLayout.GroupByBox.BandLabelAppearance = appearance189;
            this.cb_land.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance190.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance190.BackColor2 = System.Drawing.SystemColors.Control;
            appearance190.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance190.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_land.DisplayLayout.GroupByBox.PromptAppearance = appearance190;
            this.cb_land.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_land.DisplayLayout.MaxRowScrollRegions = 1;
            appearance191.BackColor = System.Drawing.SystemColors.Window;
            appearance191.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_land.DisplayLayout.Override.ActiveCellAppearance = appearance191;
            appearance192.BackColor = System.Drawing.SystemColors.Highlight;
            appearance192.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_land.DisplayLayout.Override.ActiveRowAppearance = appearance192;
            this.cb_land.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.cb_land.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance193.BackColor = System.Drawing.SystemColors.Window;
            this.cb_land.DisplayLayout.Override.CardAreaAppearance = appearance193;
            appearance194.BorderColor = System.Drawing.Color.Silver;
            appearance194.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_land.DisplayLayout.Override.CellAppearance = appearance194;
            this.cb_land.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.cb_land.DisplayLayout.Override.CellPadding = 0;
            appearance195.BackColor = System.Drawing.SystemColors.Control;
            appearance195.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance195.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance195.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance195.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_land.DisplayLayout.Override.GroupByRowAppearance = appearance195;
            appearance196.TextHAlignAsString = "Left";
            this.cb_land.DisplayLayout.Override.HeaderAppearance = appearance196;
            this.cb_land.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_land.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance197.BackColor = System.Drawing.SystemColors.Window;
            appearance197.BorderColor = System.Drawing.Color.Silver;
            this.cb_land.DisplayLayout.Override.RowAppearance = appearance197;
            this.cb_land.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance198.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_land.DisplayLayout.Override.TemplateAddRowAppearance = appearance198;
            this.cb_land.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_land.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_land.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_land.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cb_land.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_land.LimitToList = true;
            this.cb_land.Location = new System.Drawing.Point(76, 172);
            this.cb_land.Name = "cb_land";
            this.cb_land.ReadOnly = true;
            this.cb_land.Size = new System.Drawing.Size(180, 24);
            this.cb_land.TabIndex = 11;
            this.cb_land.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_land_InitializeLayout);
            // 
            // cbDepartments
            // 
            this.cbDepartments.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            appearance199.BackColor = System.Drawing.SystemColors.Window;
            appearance199.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbDepartments.DisplayLayout.Appearance = appearance199;
            this.cbDepartments.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbDepartments.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance200.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance200.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance200.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance200.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDepartments.DisplayLayout.GroupByBox.Appearance = appearance200;
            appearance201.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDepartments.DisplayLayout.GroupByBox.BandLabelAppearance = appearance201;
            this.cbDepartments.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance202.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance202.BackColor2 = System.Drawing.SystemColors.Control;
            appearance202.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance202.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDepartments.DisplayLayout.GroupByBox.PromptAppearance = appearance202;
            this.cbDepartments.DisplayLayout.MaxColScrollRegions = 1;
            this.cbDepartments.DisplayLayout.MaxRowScrollRegions = 1;
            appearance203.BackColor = System.Drawing.SystemColors.Window;
            appearance203.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbDepartments.DisplayLayout.Override.ActiveCellAppearance = appearance203;
            appearance204.BackColor = System.Drawing.SystemColors.Highlight;
            appearance204.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbDepartments.DisplayLayout.Override.ActiveRowAppearance = appearance204;
            this.cbDepartments.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.cbDepartments.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance205.BackColor = System.Drawing.SystemColors.Window;
            this.cbDepartments.DisplayLayout.Override.CardAreaAppearance = appearance205;
            appearance206.BorderColor = System.Drawing.Color.Silver;
            appearance206.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbDepartments.DisplayLayout.Override.CellAppearance = appearance206;
            this.cbDepartments.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.cbDepartments.DisplayLayout.Override.CellPadding = 0;
            appearance207.BackColor = System.Drawing.SystemColors.Control;
            appearance207.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance207.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance207.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance207.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDepartments.DisplayLayout.Override.GroupByRowAppearance = appearance207;
            appearance208.TextHAlignAsString = "Left";
            this.cbDepartments.DisplayLayout.Override.HeaderAppearance = appearance208;
            this.cbDepartments.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbDepartments.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance209.BackColor = System.Drawing.SystemColors.Window;
            appearance209.BorderColor = System.Drawing.Color.Silver;
            this.cbDepartments.DisplayLayout.Override.RowAppearance = appearance209;
            this.cbDepartments.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance210.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbDepartments.DisplayLayout.Override.TemplateAddRowAppearance = appearance210;
            this.cbDepartments.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbDepartments.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbDepartments.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbDepartments.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbDepartments.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDepartments.Location = new System.Drawing.Point(890, 148);
            this.cbDepartments.Name = "cbDepartments";
            this.cbDepartments.ReadOnly = true;
            this.cbDepartments.Size = new System.Drawing.Size(113, 24);
            this.cbDepartments.TabIndex = 35;
            this.cbDepartments.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbDepartments_InitializeLayout);
            // 
            // cb_invoice_type
            // 
            this.cb_invoice_type.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.cb_invoice_type.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cb_invoice_type.Enabled = false;
            this.cb_invoice_type.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem1.DataValue = "Oprettet";
            valueListItem1.DisplayText = "Oprettet";
            valueListItem2.DataValue = "Tilbud";
            valueListItem2.DisplayText = "Tilbud";
            valueListItem3.DataValue = "Bekræftet";
            valueListItem3.DisplayText = "Bekræftet";
            valueListItem4.DataValue = "Leveret";
            valueListItem4.DisplayText = "Leveret";
            valueListItem5.DataValue = "Restordre";
            valueListItem5.DisplayText = "Restordre";
            valueListItem6.DataValue = "Faktureret";
            valueListItem6.DisplayText = "Faktureret";
            valueListItem7.DataValue = "Spærret";
            valueListItem7.DisplayText = "Spærret";
            this.cb_invoice_type.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7});
            this.cb_invoice_type.Location = new System.Drawing.Point(76, 198);
            this.cb_invoice_type.Name = "cb_invoice_type";
            this.cb_invoice_type.ReadOnly = true;
            this.cb_invoice_type.Size = new System.Drawing.Size(180, 21);
            this.cb_invoice_type.TabIndex = 12;
            // 
            // tbAlfa3
            // 
            this.tbAlfa3.Location = new System.Drawing.Point(351, 198);
            this.tbAlfa3.MaxLength = 40;
            this.tbAlfa3.Name = "tbAlfa3";
            this.tbAlfa3.ReadOnly = true;
            this.tbAlfa3.Size = new System.Drawing.Size(180, 21);
            this.tbAlfa3.TabIndex = 20;
            // 
            // cbDimension
            // 
            appearance211.BackColor = System.Drawing.SystemColors.Window;
            appearance211.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbDimension.DisplayLayout.Appearance = appearance211;
            this.cbDimension.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbDimension.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance212.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance212.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance212.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance212.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDimension.DisplayLayout.GroupByBox.Appearance = appearance212;
            appearance213.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDimension.DisplayLayout.GroupByBox.BandLabelAppearance = appearance213;
            this.cbDimension.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance214.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance214.BackColor2 = System.Drawing.SystemColors.Control;
            appearance214.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance214.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDimension.DisplayLayout.GroupByBox.PromptAppearance = appearance214;
            this.cbDimension.DisplayLayout.MaxColScrollRegions = 1;
            this.cbDimension.DisplayLayout.MaxRowScrollRegions = 1;
            appearance215.BackColor = System.Drawing.SystemColors.Window;
            appearance215.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbDimension.DisplayLayout.Override.ActiveCellAppearance = appearance215;
            appearance216.BackColor = System.Drawing.SystemColors.Highlight;
            appearance216.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbDimension.DisplayLayout.Override.ActiveRowAppearance = appearance216;
            this.cbDimension.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.cbDimension.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance217.BackColor = System.Drawing.SystemColors.Window;
            this.cbDimension.DisplayLayout.Override.CardAreaAppearance = appearance217;
            appearance218.BorderColor = System.Drawing.Color.Silver;
            appearance218.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbDimension.DisplayLayout.Override.CellAppearance = appearance218;
            this.cbDimension.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.cbDimension.DisplayLayout.Override.CellPadding = 0;
            appearance219.BackColor = System.Drawing.SystemColors.Control;
            appearance219.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance219.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance219.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance219.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDimension.DisplayLayout.Override.GroupByRowAppearance = appearance219;
            appearance220.TextHAlignAsString = "Left";
            this.cbDimension.DisplayLayout.Override.HeaderAppearance = appearance220;
            this.cbDimension.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbDimension.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance221.BackColor = System.Drawing.SystemColors.Window;
            appearance221.BorderColor = System.Drawing.Color.Silver;
            this.cbDimension.DisplayLayout.Override.RowAppearance = appearance221;
            this.cbDimension.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance222.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbDimension.DisplayLayout.Override.TemplateAddRowAppearance = appearance222;
            this.cbDimension.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbDimension.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbDimension.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbDimension.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbDimension.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDimension.Location = new System.Drawing.Point(890, 122);
            this.cbDimension.Name = "cbDimension";
            this.cbDimension.ReadOnly = true;
            this.cbDimension.Size = new System.Drawing.Size(113, 24);
            this.cbDimension.TabIndex = 34;
            this.cbDimension.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbDimension_InitializeLayout);
            // 
            // tbAlfa2
            // 
            this.tbAlfa2.Location = new System.Drawing.Point(351, 173);
            this.tbAlfa2.MaxLength = 40;
            this.tbAlfa2.Name = "tbAlfa2";
            this.tbAlfa2.ReadOnly = true;
            this.tbAlfa2.Size = new System.Drawing.Size(180, 21);
            this.tbAlfa2.TabIndex = 19;
            // 
            // cbGruppe
            // 
            this.cbGruppe.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cbGruppe.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbGruppe.Location = new System.Drawing.Point(890, 98);
            this.cbGruppe.Name = "cbGruppe";
            this.cbGruppe.Size = new System.Drawing.Size(113, 23);
            this.cbGruppe.TabIndex = 33;
            this.cbGruppe.Tag = "Generalt - Gruppe";
            // 
            // btn_change_debitor
            // 
            appearance223.Image = global::Landaro.Shared_forms.Properties.Resources.change;
            this.btn_change_debitor.Appearance = appearance223;
            this.btn_change_debitor.Location = new System.Drawing.Point(196, 23);
            this.btn_change_debitor.Name = "btn_change_debitor";
            this.btn_change_debitor.Size = new System.Drawing.Size(60, 20);
            this.btn_change_debitor.TabIndex = 1013;
            this.btn_change_debitor.Text = "skift";
            this.btn_change_debitor.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btn_change_debitor.Click += new System.EventHandler(this.btn_change_debitor_Click);
            // 
            // cbBilagsDato
            // 
            this.cbBilagsDato.Location = new System.Drawing.Point(890, 23);
            this.cbBilagsDato.Name = "cbBilagsDato";
            this.cbBilagsDato.NonAutoSizeHeight = 21;
            this.cbBilagsDato.ReadOnly = true;
            this.cbBilagsDato.Size = new System.Drawing.Size(113, 21);
            this.cbBilagsDato.TabIndex = 30;
            this.cbBilagsDato.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);
            // 
            // cbForfald
            // 
            this.cbForfald.Location = new System.Drawing.Point(890, 48);
            this.cbForfald.Name = "cbForfald";
            this.cbForfald.NonAutoSizeHeight = 21;
            this.cbForfald.ReadOnly = true;
            this.cbForfald.Size = new System.Drawing.Size(113, 21);
            this.cbForfald.TabIndex = 31;
            this.cbForfald.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);
            // 
            // cbLevDato
            // 
            this.cbLevDato.Location = new System.Drawing.Point(890, 73);
            this.cbLevDato.Name = "cbLevDato";
            this.cbLevDato.NonAutoSizeHeight = 21;
            this.cbLevDato.ReadOnly = true;
            this.cbLevDato.Size = new System.Drawing.Size(113, 21);
            this.cbLevDato.TabIndex = 32;
            this.cbLevDato.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);
            // 
            // tbAlfa1
            // 
            this.tbAlfa1.Location = new System.Drawing.Point(351, 148);
            this.tbAlfa1.Name = "tbAlfa1";
            this.tbAlfa1.ReadOnly = true;
            this.tbAlfa1.Size = new System.Drawing.Size(456, 21);
            this.tbAlfa1.TabIndex = 18;
            // 
            // tbEanFinKonto
            // 
            this.tbEanFinKonto.AccessibleDescription = "";
            this.tbEanFinKonto.AccessibleName = "";
            this.tbEanFinKonto.Enabled = false;
            this.tbEanFinKonto.Location = new System.Drawing.Point(627, 98);
            this.tbEanFinKonto.Name = "tbEanFinKonto";
            this.tbEanFinKonto.ReadOnly = true;
            this.tbEanFinKonto.Size = new System.Drawing.Size(180, 21);
            this.tbEanFinKonto.TabIndex = 26;
            // 
            // TbCustomerRef
            // 
            this.TbCustomerRef.AccessibleDescription = "";
            this.TbCustomerRef.AccessibleName = "";
            this.TbCustomerRef.Enabled = false;
            this.TbCustomerRef.Location = new System.Drawing.Point(627, 123);
            this.TbCustomerRef.MaxLength = 300;
            this.TbCustomerRef.Name = "TbCustomerRef";
            this.TbCustomerRef.ReadOnly = true;
            this.TbCustomerRef.Size = new System.Drawing.Size(180, 21);
            this.TbCustomerRef.TabIndex = 27;
            // 
            // cbPrisKode
            // 
            appearance224.BackColor = System.Drawing.SystemColors.Window;
            appearance224.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbPrisKode.DisplayLayout.Appearance = appearance224;
            this.cbPrisKode.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbPrisKode.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance225.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance225.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance225.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance225.BorderColor = System.Drawing.SystemColors.Window;
            this.cbPrisKode.DisplayLayout.GroupByBox.Appearance = appearance225;
            appearance226.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbPrisKode.DisplayLayout.GroupByBox.BandLabelAppearance = appearance226;
            this.cbPrisKode.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        }


    }
}
