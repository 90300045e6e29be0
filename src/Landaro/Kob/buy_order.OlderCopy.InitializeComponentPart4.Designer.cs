namespace Landaro.Kob
{
    partial class buy_order
    {
        private void InitializeComponentPart4()
        {
            Infragistics.Win.Appearance appearance239 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance240 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance244 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance243 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance237 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance260 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance249 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance234 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance235 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance236 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance256 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance186 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance185 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn154_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance179 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn155_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn156_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance182 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn157_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance180 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance181 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn158_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn159_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn160_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance183 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn161_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn162_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn163_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn164_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn165_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance184 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn166_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn167_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn168_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn169_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn170_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn171_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance145 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(buy_order));
            Infragistics.Win.Appearance dropdownstyle_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn180_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn181_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn182_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn183_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn184_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn185_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn186_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn187_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn188_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn189_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn190_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn191_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn192_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn193_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn194_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn195_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn196_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn197_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn198_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn199_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn200_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn201_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn202_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn203_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn204_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn106_appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGridColumn242_appearance = new Infragistics.Win.Appearance();
            appearance239.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance239.BackColor2 = System.Drawing.SystemColors.Control;
            appearance239.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance239.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_proj_table.DisplayLayout.GroupByBox.PromptAppearance = appearance239;
            this.cb_proj_table.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_proj_table.DisplayLayout.MaxRowScrollRegions = 1;
            appearance240.BackColor = System.Drawing.SystemColors.Window;
            appearance240.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_proj_table.DisplayLayout.Override.ActiveCellAppearance = appearance240;
            appearance244.BackColor = System.Drawing.SystemColors.Highlight;
            appearance244.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_proj_table.DisplayLayout.Override.ActiveRowAppearance = appearance244;
            this.cb_proj_table.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_proj_table.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance243.BackColor = System.Drawing.SystemColors.Window;
            this.cb_proj_table.DisplayLayout.Override.CardAreaAppearance = appearance243;
            appearance237.BorderColor = System.Drawing.Color.Silver;
            appearance237.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_proj_table.DisplayLayout.Override.CellAppearance = appearance237;
            this.cb_proj_table.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_proj_table.DisplayLayout.Override.CellPadding = 0;
            appearance260.BackColor = System.Drawing.SystemColors.Control;
            appearance260.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance260.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance260.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance260.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_proj_table.DisplayLayout.Override.GroupByRowAppearance = appearance260;
            appearance249.TextHAlignAsString = "Left";
            this.cb_proj_table.DisplayLayout.Override.HeaderAppearance = appearance249;
            this.cb_proj_table.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_proj_table.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance234.BackColor = System.Drawing.SystemColors.Window;
            appearance234.BorderColor = System.Drawing.Color.Silver;
            this.cb_proj_table.DisplayLayout.Override.RowAppearance = appearance234;
            this.cb_proj_table.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance235.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_proj_table.DisplayLayout.Override.TemplateAddRowAppearance = appearance235;
            this.cb_proj_table.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_proj_table.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_proj_table.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_proj_table.Location = new System.Drawing.Point(378, 49);
            this.cb_proj_table.Name = "cb_proj_table";
            this.cb_proj_table.ReadOnly = true;
            this.cb_proj_table.Size = new System.Drawing.Size(88, 22);
            this.cb_proj_table.TabIndex = 1051;
            this.cb_proj_table.Visible = false;
            // 
            // cb_proj_LinjeArter
            // 
            appearance236.BackColor = System.Drawing.Color.White;
            appearance236.BackColorDisabled = System.Drawing.Color.White;
            appearance236.ForeColor = System.Drawing.Color.Black;
            appearance236.ForeColorDisabled = System.Drawing.Color.Black;
            appearance236.TextHAlignAsString = "Center";
            this.cb_proj_LinjeArter.Appearance = appearance236;
            appearance256.BackColor = System.Drawing.SystemColors.Window;
            appearance256.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_proj_LinjeArter.DisplayLayout.Appearance = appearance256;
            this.cb_proj_LinjeArter.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_proj_LinjeArter.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance186.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance186.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance186.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance186.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_proj_LinjeArter.DisplayLayout.GroupByBox.Appearance = appearance186;
            appearance185.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_proj_LinjeArter.DisplayLayout.GroupByBox.BandLabelAppearance = appearance185;
            this.cb_proj_LinjeArter.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ultraGridColumn154_appearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            ultraGridColumn154_appearance.BackColor2 = System.Drawing.SystemColors.Control;
            ultraGridColumn154_appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            ultraGridColumn154_appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_proj_LinjeArter.DisplayLayout.GroupByBox.PromptAppearance = ultraGridColumn154_appearance;
            this.cb_proj_LinjeArter.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_proj_LinjeArter.DisplayLayout.MaxRowScrollRegions = 1;
            appearance179.BackColor = System.Drawing.SystemColors.Window;
            appearance179.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_proj_LinjeArter.DisplayLayout.Override.ActiveCellAppearance = appearance179;
            ultraGridColumn155_appearance.BackColor = System.Drawing.SystemColors.Highlight;
            ultraGridColumn155_appearance.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_proj_LinjeArter.DisplayLayout.Override.ActiveRowAppearance = ultraGridColumn155_appearance;
            this.cb_proj_LinjeArter.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_proj_LinjeArter.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            ultraGridColumn156_appearance.BackColor = System.Drawing.SystemColors.Window;
            this.cb_proj_LinjeArter.DisplayLayout.Override.CardAreaAppearance = ultraGridColumn156_appearance;
            appearance182.BorderColor = System.Drawing.Color.Silver;
            appearance182.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_proj_LinjeArter.DisplayLayout.Override.CellAppearance = appearance182;
            this.cb_proj_LinjeArter.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_proj_LinjeArter.DisplayLayout.Override.CellPadding = 0;
            ultraGridColumn157_appearance.BackColor = System.Drawing.SystemColors.Control;
            ultraGridColumn157_appearance.BackColor2 = System.Drawing.SystemColors.ControlDark;
            ultraGridColumn157_appearance.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            ultraGridColumn157_appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            ultraGridColumn157_appearance.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_proj_LinjeArter.DisplayLayout.Override.GroupByRowAppearance = ultraGridColumn157_appearance;
            appearance180.TextHAlignAsString = "Left";
            this.cb_proj_LinjeArter.DisplayLayout.Override.HeaderAppearance = appearance180;
            this.cb_proj_LinjeArter.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_proj_LinjeArter.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance181.BackColor = System.Drawing.SystemColors.Window;
            appearance181.BorderColor = System.Drawing.Color.Silver;
            this.cb_proj_LinjeArter.DisplayLayout.Override.RowAppearance = appearance181;
            this.cb_proj_LinjeArter.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn158_appearance.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_proj_LinjeArter.DisplayLayout.Override.TemplateAddRowAppearance = ultraGridColumn158_appearance;
            this.cb_proj_LinjeArter.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_proj_LinjeArter.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_proj_LinjeArter.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_proj_LinjeArter.Location = new System.Drawing.Point(284, 77);
            this.cb_proj_LinjeArter.Name = "cb_proj_LinjeArter";
            this.cb_proj_LinjeArter.ReadOnly = true;
            this.cb_proj_LinjeArter.Size = new System.Drawing.Size(88, 22);
            this.cb_proj_LinjeArter.TabIndex = 1050;
            this.cb_proj_LinjeArter.Visible = false;
            this.cb_proj_LinjeArter.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_proj_LinjeArter_InitializeLayout);
            // 
            // cb_proj_Linje_Meda
            // 
            ultraGridColumn159_appearance.BackColor = System.Drawing.Color.White;
            ultraGridColumn159_appearance.BackColorDisabled = System.Drawing.Color.White;
            ultraGridColumn159_appearance.ForeColor = System.Drawing.Color.Black;
            ultraGridColumn159_appearance.ForeColorDisabled = System.Drawing.Color.Black;
            ultraGridColumn159_appearance.TextHAlignAsString = "Center";
            this.cb_proj_Linje_Meda.Appearance = ultraGridColumn159_appearance;
            ultraGridColumn160_appearance.BackColor = System.Drawing.SystemColors.Window;
            ultraGridColumn160_appearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_proj_Linje_Meda.DisplayLayout.Appearance = ultraGridColumn160_appearance;
            this.cb_proj_Linje_Meda.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_proj_Linje_Meda.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance183.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance183.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance183.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance183.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_proj_Linje_Meda.DisplayLayout.GroupByBox.Appearance = appearance183;
            ultraGridColumn161_appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_proj_Linje_Meda.DisplayLayout.GroupByBox.BandLabelAppearance = ultraGridColumn161_appearance;
            this.cb_proj_Linje_Meda.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ultraGridColumn162_appearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            ultraGridColumn162_appearance.BackColor2 = System.Drawing.SystemColors.Control;
            ultraGridColumn162_appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            ultraGridColumn162_appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_proj_Linje_Meda.DisplayLayout.GroupByBox.PromptAppearance = ultraGridColumn162_appearance;
            this.cb_proj_Linje_Meda.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_proj_Linje_Meda.DisplayLayout.MaxRowScrollRegions = 1;
            ultraGridColumn163_appearance.BackColor = System.Drawing.SystemColors.Window;
            ultraGridColumn163_appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.ActiveCellAppearance = ultraGridColumn163_appearance;
            ultraGridColumn164_appearance.BackColor = System.Drawing.SystemColors.Highlight;
            ultraGridColumn164_appearance.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.ActiveRowAppearance = ultraGridColumn164_appearance;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            ultraGridColumn165_appearance.BackColor = System.Drawing.SystemColors.Window;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.CardAreaAppearance = ultraGridColumn165_appearance;
            appearance184.BorderColor = System.Drawing.Color.Silver;
            appearance184.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.CellAppearance = appearance184;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.CellPadding = 0;
            ultraGridColumn166_appearance.BackColor = System.Drawing.SystemColors.Control;
            ultraGridColumn166_appearance.BackColor2 = System.Drawing.SystemColors.ControlDark;
            ultraGridColumn166_appearance.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            ultraGridColumn166_appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            ultraGridColumn166_appearance.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.GroupByRowAppearance = ultraGridColumn166_appearance;
            ultraGridColumn167_appearance.TextHAlignAsString = "Left";
            this.cb_proj_Linje_Meda.DisplayLayout.Override.HeaderAppearance = ultraGridColumn167_appearance;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            ultraGridColumn168_appearance.BackColor = System.Drawing.SystemColors.Window;
            ultraGridColumn168_appearance.BorderColor = System.Drawing.Color.Silver;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.RowAppearance = ultraGridColumn168_appearance;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn169_appearance.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.TemplateAddRowAppearance = ultraGridColumn169_appearance;
            this.cb_proj_Linje_Meda.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_proj_Linje_Meda.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_proj_Linje_Meda.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_proj_Linje_Meda.Location = new System.Drawing.Point(284, 49);
            this.cb_proj_Linje_Meda.Name = "cb_proj_Linje_Meda";
            this.cb_proj_Linje_Meda.ReadOnly = true;
            this.cb_proj_Linje_Meda.Size = new System.Drawing.Size(88, 22);
            this.cb_proj_Linje_Meda.TabIndex = 1049;
            this.cb_proj_Linje_Meda.Visible = false;
            this.cb_proj_Linje_Meda.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_proj_Linje_Meda_InitializeLayout_1);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(482, 77);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(65, 13);
            this.label42.TabIndex = 1048;
            this.label42.Text = "Finanskonto";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(281, 102);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(67, 13);
            this.label46.TabIndex = 1047;
            this.label46.Text = "Print faktura:";
            // 
            // cb_PrintFak
            // 
            this.cb_PrintFak.AutoSize = true;
            this.cb_PrintFak.Location = new System.Drawing.Point(348, 103);
            this.cb_PrintFak.Name = "cb_PrintFak";
            this.cb_PrintFak.Size = new System.Drawing.Size(15, 14);
            this.cb_PrintFak.TabIndex = 1040;
            this.cb_PrintFak.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(374, 102);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 1046;
            this.label1.Text = "E - faktura:";
            // 
            // cb_EFak
            // 
            this.cb_EFak.AutoSize = true;
            this.cb_EFak.Location = new System.Drawing.Point(433, 103);
            this.cb_EFak.Name = "cb_EFak";
            this.cb_EFak.Size = new System.Drawing.Size(15, 14);
            this.cb_EFak.TabIndex = 1041;
            this.cb_EFak.UseVisualStyleBackColor = true;
            // 
            // tbEanFinKonto
            // 
            this.tbEanFinKonto.AccessibleDescription = "";
            this.tbEanFinKonto.AccessibleName = "";
            appearance145.BackColor = System.Drawing.Color.White;
            appearance145.ForeColor = System.Drawing.SystemColors.GrayText;
            appearance145.ForeColorDisabled = System.Drawing.Color.Black;
            appearance145.TextHAlignAsString = "Center";
            this.tbEanFinKonto.Appearance = appearance145;
            this.tbEanFinKonto.BackColor = System.Drawing.Color.White;
            this.tbEanFinKonto.Enabled = false;
            this.tbEanFinKonto.Location = new System.Drawing.Point(558, 72);
            this.tbEanFinKonto.Name = "tbEanFinKonto";
            this.tbEanFinKonto.ReadOnly = true;
            this.tbEanFinKonto.Size = new System.Drawing.Size(37, 21);
            this.tbEanFinKonto.TabIndex = 1045;
            // 
            // ultraButton1
            // 
            this.ultraButton1.Location = new System.Drawing.Point(318, 22);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(72, 23);
            this.ultraButton1.TabIndex = 1039;
            this.ultraButton1.Text = "ultraButton1";
            this.ultraButton1.Visible = false;
            dropdownstyle_appearance.BackColor = System.Drawing.SystemColors.Window;
            dropdownstyle_appearance.BackColorDisabled = System.Drawing.Color.White;
            dropdownstyle_appearance.FontData.BoldAsString = "False";
            dropdownstyle_appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            dropdownstyle_appearance.ForeColorDisabled = System.Drawing.Color.Black;
            dropdownstyle_appearance.TextHAlignAsString = "Right";
            this.tbRabatblb.Appearance = dropdownstyle_appearance;
            this.tbRabatblb.BackColor = System.Drawing.SystemColors.Window;
            this.tbRabatblb.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbRabatblb.Enabled = false;
            this.tbRabatblb.Location = new System.Drawing.Point(284, 24);
            this.tbRabatblb.Name = "tbRabatblb";
            this.tbRabatblb.Size = new System.Drawing.Size(28, 19);
            this.tbRabatblb.TabIndex = 1038;
            this.tbRabatblb.TabStop = false;
            this.tbRabatblb.Text = "0.00";
            this.tbRabatblb.Visible = false;
            // 
            // tbEankontakt
            // 
            this.tbEankontakt.AccessibleDescription = "";
            this.tbEankontakt.AccessibleName = "";
            ultraGridColumn170_appearance.BackColor = System.Drawing.Color.White;
            ultraGridColumn170_appearance.TextHAlignAsString = "Center";
            this.tbEankontakt.Appearance = ultraGridColumn170_appearance;
            this.tbEankontakt.BackColor = System.Drawing.Color.White;
            this.tbEankontakt.Location = new System.Drawing.Point(558, 47);
            this.tbEankontakt.Name = "tbEankontakt";
            this.tbEankontakt.ReadOnly = true;
            this.tbEankontakt.Size = new System.Drawing.Size(37, 21);
            this.tbEankontakt.TabIndex = 1044;
            // 
            // tbEAN
            // 
            this.tbEAN.AccessibleDescription = "";
            this.tbEAN.AccessibleName = "";
            ultraGridColumn171_appearance.BackColor = System.Drawing.Color.White;
            ultraGridColumn171_appearance.TextHAlignAsString = "Center";
            this.tbEAN.Appearance = ultraGridColumn171_appearance;
            this.tbEAN.BackColor = System.Drawing.Color.White;
            this.tbEAN.Location = new System.Drawing.Point(558, 22);
            this.tbEAN.Name = "tbEAN";
            this.tbEAN.ReadOnly = true;
            this.tbEAN.Size = new System.Drawing.Size(37, 21);
            this.tbEAN.TabIndex = 1043;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(457, 103);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(67, 13);
            this.label9.TabIndex = 1037;
            this.label9.Text = "PDF faktura:";
            // 
            // cb_PDFFak
            // 
            this.cb_PDFFak.AutoSize = true;
            this.cb_PDFFak.Location = new System.Drawing.Point(524, 103);
            this.cb_PDFFak.Name = "cb_PDFFak";
            this.cb_PDFFak.Size = new System.Drawing.Size(15, 14);
            this.cb_PDFFak.TabIndex = 1042;
            this.cb_PDFFak.UseVisualStyleBackColor = true;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(482, 51);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(69, 13);
            this.label34.TabIndex = 1036;
            this.label34.Text = "EAN Kontakt";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(482, 26);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(71, 13);
            this.label33.TabIndex = 1035;
            this.label33.Text = "EAN Nummer";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(17, 90);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(50, 13);
            this.label31.TabIndex = 87;
            this.label31.Text = "Kundenr.";
            this.label31.Visible = false;
            // 
            // eCompany
            // 
            this.eCompany.Location = new System.Drawing.Point(78, 31);
            this.eCompany.Name = "eCompany";
            this.eCompany.Size = new System.Drawing.Size(106, 20);
            this.eCompany.TabIndex = 86;
            this.eCompany.Visible = false;
            // 
            // cbLevNr
            // 
            ultraGridColumn180_appearance.BackColor = System.Drawing.Color.White;
            ultraGridColumn180_appearance.BackColorDisabled = System.Drawing.Color.White;
            ultraGridColumn180_appearance.ForeColor = System.Drawing.Color.Black;
            ultraGridColumn180_appearance.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbLevNr.Appearance = ultraGridColumn180_appearance;
            ultraGridColumn181_appearance.BackColor = System.Drawing.SystemColors.Window;
            ultraGridColumn181_appearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbLevNr.DisplayLayout.Appearance = ultraGridColumn181_appearance;
            this.cbLevNr.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbLevNr.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn182_appearance.BackColor = System.Drawing.SystemColors.ActiveBorder;
            ultraGridColumn182_appearance.BackColor2 = System.Drawing.SystemColors.ControlDark;
            ultraGridColumn182_appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            ultraGridColumn182_appearance.BorderColor = System.Drawing.SystemColors.Window;
            this.cbLevNr.DisplayLayout.GroupByBox.Appearance = ultraGridColumn182_appearance;
            ultraGridColumn183_appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbLevNr.DisplayLayout.GroupByBox.BandLabelAppearance = ultraGridColumn183_appearance;
            this.cbLevNr.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ultraGridColumn184_appearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            ultraGridColumn184_appearance.BackColor2 = System.Drawing.SystemColors.Control;
            ultraGridColumn184_appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            ultraGridColumn184_appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbLevNr.DisplayLayout.GroupByBox.PromptAppearance = ultraGridColumn184_appearance;
            this.cbLevNr.DisplayLayout.MaxColScrollRegions = 1;
            this.cbLevNr.DisplayLayout.MaxRowScrollRegions = 1;
            ultraGridColumn185_appearance.BackColor = System.Drawing.SystemColors.Window;
            ultraGridColumn185_appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbLevNr.DisplayLayout.Override.ActiveCellAppearance = ultraGridColumn185_appearance;
            ultraGridColumn186_appearance.BackColor = System.Drawing.SystemColors.Highlight;
            ultraGridColumn186_appearance.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbLevNr.DisplayLayout.Override.ActiveRowAppearance = ultraGridColumn186_appearance;
            this.cbLevNr.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbLevNr.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            ultraGridColumn187_appearance.BackColor = System.Drawing.SystemColors.Window;
            this.cbLevNr.DisplayLayout.Override.CardAreaAppearance = ultraGridColumn187_appearance;
            ultraGridColumn188_appearance.BorderColor = System.Drawing.Color.Silver;
            ultraGridColumn188_appearance.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbLevNr.DisplayLayout.Override.CellAppearance = ultraGridColumn188_appearance;
            this.cbLevNr.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbLevNr.DisplayLayout.Override.CellPadding = 0;
            ultraGridColumn189_appearance.BackColor = System.Drawing.SystemColors.Control;
            ultraGridColumn189_appearance.BackColor2 = System.Drawing.SystemColors.ControlDark;
            ultraGridColumn189_appearance.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            ultraGridColumn189_appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            ultraGridColumn189_appearance.BorderColor = System.Drawing.SystemColors.Window;
            this.cbLevNr.DisplayLayout.Override.GroupByRowAppearance = ultraGridColumn189_appearance;
            ultraGridColumn190_appearance.TextHAlignAsString = "Left";
            this.cbLevNr.DisplayLayout.Override.HeaderAppearance = ultraGridColumn190_appearance;
            this.cbLevNr.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbLevNr.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            ultraGridColumn191_appearance.BackColor = System.Drawing.SystemColors.Window;
            ultraGridColumn191_appearance.BorderColor = System.Drawing.Color.Silver;
            this.cbLevNr.DisplayLayout.Override.RowAppearance = ultraGridColumn191_appearance;
            this.cbLevNr.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn192_appearance.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbLevNr.DisplayLayout.Override.TemplateAddRowAppearance = ultraGridColumn192_appearance;
            this.cbLevNr.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbLevNr.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbLevNr.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbLevNr.Location = new System.Drawing.Point(78, 85);
            this.cbLevNr.Name = "cbLevNr";
            this.cbLevNr.ReadOnly = true;
            this.cbLevNr.Size = new System.Drawing.Size(169, 22);
            this.cbLevNr.TabIndex = 84;
            this.cbLevNr.Visible = false;
            // 
            // cbLevering
            // 
            this.cbLevering.Enabled = false;
            this.cbLevering.FormattingEnabled = true;
            this.cbLevering.Location = new System.Drawing.Point(78, 56);
            this.cbLevering.Name = "cbLevering";
            this.cbLevering.Size = new System.Drawing.Size(190, 21);
            this.cbLevering.TabIndex = 83;
            this.cbLevering.Visible = false;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(24, 59);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(48, 13);
            this.label39.TabIndex = 81;
            this.label39.Text = "Levering";
            this.label39.Visible = false;
            // 
            // rowEditTemplateLine
            // 
            ultraGridColumn106_appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.rowEditTemplateLine.Appearance = ultraGridColumn106_appearance;
            this.rowEditTemplateLine.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.rowEditTemplateLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.rowEditTemplateLine.Controls.Add(this.cbDimension);
            this.rowEditTemplateLine.Controls.Add(this.tbDimension);
            this.rowEditTemplateLine.Controls.Add(this.cbLokation);
            this.rowEditTemplateLine.Controls.Add(this.tbLokation);
            this.rowEditTemplateLine.Controls.Add(this.tb_sales_price);
            this.rowEditTemplateLine.Controls.Add(this.tbLevDato_line);
            this.rowEditTemplateLine.Controls.Add(this.tb_arbj_proj_type);
            this.rowEditTemplateLine.Controls.Add(this.tblistprice_line);
            this.rowEditTemplateLine.Controls.Add(this.cbMedarIni_line);
            this.rowEditTemplateLine.Controls.Add(this.tbIalt_line);
            this.rowEditTemplateLine.Controls.Add(this.tbRabatPct_line);
            this.rowEditTemplateLine.Controls.Add(this.tbPris_line);
            this.rowEditTemplateLine.Controls.Add(this.tbBetegnelse_line);
            this.rowEditTemplateLine.Controls.Add(this.tb_sales_price_line);
            this.rowEditTemplateLine.Controls.Add(this.cb_arbj_proj_type_line);
            this.rowEditTemplateLine.Controls.Add(this.tbAntal_line);
            this.rowEditTemplateLine.Controls.Add(this.tbLineType);
            this.rowEditTemplateLine.Controls.Add(this.cbLinjeType);
            this.rowEditTemplateLine.Controls.Add(this.cbart_id);
            this.rowEditTemplateLine.Controls.Add(this.tbProjectId);
            this.rowEditTemplateLine.Controls.Add(this.cbProj_hvd_id);
            this.rowEditTemplateLine.Controls.Add(this.tbPris);
            this.rowEditTemplateLine.Controls.Add(this.tblist_price);
            this.rowEditTemplateLine.Controls.Add(this.tbLinieMedarIni);
            this.rowEditTemplateLine.Controls.Add(this.tbVarreNr);
            this.rowEditTemplateLine.Controls.Add(this.tbVareNrEdit);
            this.rowEditTemplateLine.Controls.Add(this.ultraLabel3);
            this.rowEditTemplateLine.Controls.Add(this.ultraLabel2);
            this.rowEditTemplateLine.Controls.Add(this.ultraLabel1);
            this.rowEditTemplateLine.Controls.Add(this.tbAntal);
            this.rowEditTemplateLine.Controls.Add(this.tbRabatPct);
            this.rowEditTemplateLine.Controls.Add(this.tbIalt);
            this.rowEditTemplateLine.Controls.Add(this.buSave);
            this.rowEditTemplateLine.Controls.Add(this.buCancel);
            this.rowEditTemplateLine.Controls.Add(this.tbart_id);
            this.rowEditTemplateLine.Controls.Add(this.tbLeveringsDato);
            this.rowEditTemplateLine.Controls.Add(this.tbBetegnelse);
            this.rowEditTemplateLine.Controls.Add(this.ultraLabel5);
            this.rowEditTemplateLine.DialogSettings.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.rowEditTemplateLine.DialogSettings.CancelButton = this.buCancel;
            this.rowEditTemplateLine.DialogSettings.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.rowEditTemplateLine.DialogSettings.Icon = ((System.Drawing.Icon)(resources.GetObject("rowEditTemplateLine.DialogSettings.Icon")));
            this.rowEditTemplateLine.DisplayMode = Infragistics.Win.UltraWinGrid.RowEditTemplateDisplayMode.Modeless;
            this.rowEditTemplateLine.Location = new System.Drawing.Point(6, 42);
            this.rowEditTemplateLine.Name = "rowEditTemplateLine";
            this.rowEditTemplateLine.Size = new System.Drawing.Size(1415, 77);
            this.rowEditTemplateLine.TabIndex = 5000;
            this.rowEditTemplateLine.UseAppStyling = false;
            this.rowEditTemplateLine.Visible = false;
            // 
            // cbDimension
            // 
            ultraGridColumn193_appearance.BackColor = System.Drawing.Color.White;
            ultraGridColumn193_appearance.BackColorDisabled = System.Drawing.Color.White;
            ultraGridColumn193_appearance.ForeColor = System.Drawing.Color.Black;
            ultraGridColumn193_appearance.ForeColorDisabled = System.Drawing.Color.Black;
            ultraGridColumn193_appearance.TextHAlignAsString = "Left";
            this.cbDimension.Appearance = ultraGridColumn193_appearance;
            this.cbDimension.AutoSize = false;
            this.cbDimension.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            ultraGridColumn194_appearance.BackColor = System.Drawing.SystemColors.Window;
            ultraGridColumn194_appearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbDimension.DisplayLayout.Appearance = ultraGridColumn194_appearance;
            this.cbDimension.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbDimension.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn195_appearance.BackColor = System.Drawing.SystemColors.ActiveBorder;
            ultraGridColumn195_appearance.BackColor2 = System.Drawing.SystemColors.ControlDark;
            ultraGridColumn195_appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            ultraGridColumn195_appearance.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDimension.DisplayLayout.GroupByBox.Appearance = ultraGridColumn195_appearance;
            ultraGridColumn196_appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDimension.DisplayLayout.GroupByBox.BandLabelAppearance = ultraGridColumn196_appearance;
            this.cbDimension.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ultraGridColumn197_appearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            ultraGridColumn197_appearance.BackColor2 = System.Drawing.SystemColors.Control;
            ultraGridColumn197_appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            ultraGridColumn197_appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDimension.DisplayLayout.GroupByBox.PromptAppearance = ultraGridColumn197_appearance;
            this.cbDimension.DisplayLayout.MaxColScrollRegions = 1;
            this.cbDimension.DisplayLayout.MaxRowScrollRegions = 1;
            ultraGridColumn198_appearance.BackColor = System.Drawing.SystemColors.Window;
            ultraGridColumn198_appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbDimension.DisplayLayout.Override.ActiveCellAppearance = ultraGridColumn198_appearance;
            ultraGridColumn199_appearance.BackColor = System.Drawing.SystemColors.Highlight;
            ultraGridColumn199_appearance.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbDimension.DisplayLayout.Override.ActiveRowAppearance = ultraGridColumn199_appearance;
            this.cbDimension.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbDimension.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            ultraGridColumn200_appearance.BackColor = System.Drawing.SystemColors.Window;
            this.cbDimension.DisplayLayout.Override.CardAreaAppearance = ultraGridColumn200_appearance;
            ultraGridColumn201_appearance.BorderColor = System.Drawing.Color.Silver;
            ultraGridColumn201_appearance.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbDimension.DisplayLayout.Override.CellAppearance = ultraGridColumn201_appearance;
            this.cbDimension.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbDimension.DisplayLayout.Override.CellPadding = 0;
            ultraGridColumn202_appearance.BackColor = System.Drawing.SystemColors.Control;
            ultraGridColumn202_appearance.BackColor2 = System.Drawing.SystemColors.ControlDark;
            ultraGridColumn202_appearance.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            ultraGridColumn202_appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            ultraGridColumn202_appearance.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDimension.DisplayLayout.Override.GroupByRowAppearance = ultraGridColumn202_appearance;
            ultraGridColumn203_appearance.TextHAlignAsString = "Left";
            this.cbDimension.DisplayLayout.Override.HeaderAppearance = ultraGridColumn203_appearance;
            this.cbDimension.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbDimension.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            ultraGridColumn204_appearance.BackColor = System.Drawing.SystemColors.Window;
            ultraGridColumn204_appearance.BorderColor = System.Drawing.Color.Silver;
            this.cbDimension.DisplayLayout.Override.RowAppearance = ultraGridColumn204_appearance;
            this.cbDimension.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn242_appearance.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbDimension.DisplayLayout.Override.TemplateAddRowAppearance = ultraGridColumn242_appearance;
            this.cbDimension.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbDimension.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbDimension.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbDimension.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbDimension.Location = new System.Drawing.Point(635, 0);
            this.cbDimension.Name = "cbDimension";
            this.cbDimension.Size = new System.Drawing.Size(80, 23);
            this.cbDimension.TabIndex = 7;
            this.cbDimension.UseAppStyling = false;
            this.cbDimension.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbDimension_InitializeLayout);
            this.cbDimension.Enter += new System.EventHandler(this.cbDimension_Enter);
            this.cbDimension.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbDimension_KeyDown);
            this.cbDimension.Leave += new System.EventHandler(this.cbDimension_Leave);
        }
    }
}
