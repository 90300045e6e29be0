namespace Landaro.Salg
{
    partial class SalesOrderNew
    {
        private void InitializeComponentPart2()
        {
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
            Infragistics.Win.Appearance appearance227 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance228 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance229 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance230 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance231 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance232 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance233 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance234 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance235 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance236 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance237 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance238 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance239 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance240 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance241 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance242 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance243 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance244 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance245 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance246 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance247 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance248 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance249 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance250 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance251 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance252 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance253 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance254 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance255 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance256 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance257 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance258 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance259 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance260 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance261 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance262 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance263 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance264 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance265 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance266 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance267 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance268 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance269 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance270 = new Infragistics.Win.Appearance();
            appearance217.BackColor = System.Drawing.SystemColors.Window;
            appearance217.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbDepartments.DisplayLayout.Override.ActiveCellAppearance = appearance217;
            appearance218.BackColor = System.Drawing.SystemColors.Highlight;
            appearance218.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbDepartments.DisplayLayout.Override.ActiveRowAppearance = appearance218;
            this.cbDepartments.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbDepartments.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance219.BackColor = System.Drawing.SystemColors.Window;
            this.cbDepartments.DisplayLayout.Override.CardAreaAppearance = appearance219;
            appearance220.BorderColor = System.Drawing.Color.Silver;
            appearance220.TextTrimming = Infragistics.Win.TextTrimming.Ellipsis;
            this.cbDepartments.DisplayLayout.Override.CellAppearance = appearance220;
            this.cbDepartments.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.cbDepartments.DisplayLayout.Override.CellPadding = 0;
            appearance221.BackColor = System.Drawing.SystemColors.Control;
            appearance221.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance221.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance221.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance221.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDepartments.DisplayLayout.Override.GroupByRowAppearance = appearance221;
            appearance222.TextHAlignAsString = "Left";
            this.cbDepartments.DisplayLayout.Override.HeaderAppearance = appearance222;
            this.cbDepartments.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.cbDepartments.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance223.BackColor = System.Drawing.SystemColors.Window;
            appearance223.BorderColor = System.Drawing.Color.Silver;
            this.cbDepartments.DisplayLayout.Override.RowAppearance = appearance223;
            this.cbDepartments.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance224.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbDepartments.DisplayLayout.Override.TemplateAddRowAppearance = appearance224;
            this.cbDepartments.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbDepartments.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbDepartments.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbDepartments.Location = new System.Drawing.Point(864, 173);
            this.cbDepartments.Name = "cbDepartments";
            this.cbDepartments.ReadOnly = true;
            this.cbDepartments.Size = new System.Drawing.Size(106, 22);
            this.cbDepartments.TabIndex = 5021;
            this.cbDepartments.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbDepartments_InitializeLayout);
            // 
            // lblDepartments
            // 
            this.lblDepartments.AutoSize = true;
            this.lblDepartments.Location = new System.Drawing.Point(795, 177);
            this.lblDepartments.Name = "lblDepartments";
            this.lblDepartments.Size = new System.Drawing.Size(45, 13);
            this.lblDepartments.TabIndex = 5020;
            this.lblDepartments.Text = "Afdeling";

            appearance225.BackColor = System.Drawing.Color.White;
            appearance225.BackColorDisabled = System.Drawing.Color.White;
            appearance225.ForeColor = System.Drawing.Color.Black;
            appearance225.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbDimension.Appearance = appearance225;
            appearance226.BackColor = System.Drawing.SystemColors.Window;
            appearance226.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbDimension.DisplayLayout.Appearance = appearance226;
            this.cbDimension.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbDimension.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance227.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance227.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance227.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance227.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDimension.DisplayLayout.GroupByBox.Appearance = appearance227;
            appearance228.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDimension.DisplayLayout.GroupByBox.BandLabelAppearance = appearance228;
            this.cbDimension.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance229.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance229.BackColor2 = System.Drawing.SystemColors.Control;
            appearance229.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance229.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDimension.DisplayLayout.GroupByBox.PromptAppearance = appearance229;
            this.cbDimension.DisplayLayout.MaxColScrollRegions = 1;
            this.cbDimension.DisplayLayout.MaxRowScrollRegions = 1;
            appearance230.BackColor = System.Drawing.SystemColors.Window;
            appearance230.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbDimension.DisplayLayout.Override.ActiveCellAppearance = appearance230;
            appearance231.BackColor = System.Drawing.SystemColors.Highlight;
            appearance231.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbDimension.DisplayLayout.Override.ActiveRowAppearance = appearance231;
            this.cbDimension.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbDimension.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance232.BackColor = System.Drawing.SystemColors.Window;
            this.cbDimension.DisplayLayout.Override.CardAreaAppearance = appearance232;
            appearance233.BorderColor = System.Drawing.Color.Silver;
            appearance233.TextTrimming = Infragistics.Win.TextTrimming.Ellipsis;
            this.cbDimension.DisplayLayout.Override.CellAppearance = appearance233;
            this.cbDimension.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.cbDimension.DisplayLayout.Override.CellPadding = 0;
            appearance234.BackColor = System.Drawing.SystemColors.Control;
            appearance234.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance234.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance234.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance234.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDimension.DisplayLayout.Override.GroupByRowAppearance = appearance234;
            appearance235.TextHAlignAsString = "Left";
            this.cbDimension.DisplayLayout.Override.HeaderAppearance = appearance235;
            this.cbDimension.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.cbDimension.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance236.BackColor = System.Drawing.SystemColors.Window;
            appearance236.BorderColor = System.Drawing.Color.Silver;
            this.cbDimension.DisplayLayout.Override.RowAppearance = appearance236;
            this.cbDimension.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance237.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbDimension.DisplayLayout.Override.TemplateAddRowAppearance = appearance237;
            this.cbDimension.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbDimension.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbDimension.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbDimension.Location = new System.Drawing.Point(339, 149);
            this.cbDimension.Name = "cbDimension";
            this.cbDimension.ReadOnly = true;
            this.cbDimension.Size = new System.Drawing.Size(180, 22);
            this.cbDimension.TabIndex = 5017;
            this.cbDimension.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbDimension_InitializeLayout);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(259, 150);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(56, 13);
            this.label39.TabIndex = 5016;
            this.label39.Text = "Dimension";
            // 
            // lKeyPressed
            // 
            this.lKeyPressed.AutoSize = true;
            this.lKeyPressed.Location = new System.Drawing.Point(976, 24);
            this.lKeyPressed.Name = "lKeyPressed";
            this.lKeyPressed.Size = new System.Drawing.Size(13, 13);
            this.lKeyPressed.TabIndex = 5015;
            this.lKeyPressed.Text = "_";
            this.lKeyPressed.Visible = false;
            // 
            // ultraButton1
            // 
            this.ultraButton1.Location = new System.Drawing.Point(974, 86);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(15, 23);
            this.ultraButton1.TabIndex = 5014;
            this.ultraButton1.Text = "ultraButton1";
            this.ultraButton1.Visible = false;
            // 
            // tbLinjeLeveret
            // 
            appearance238.BackColorDisabled = System.Drawing.Color.White;
            appearance238.FontData.BoldAsString = "False";
            appearance238.FontData.ItalicAsString = "True";
            appearance238.ForeColorDisabled = System.Drawing.Color.Black;
            appearance238.TextHAlignAsString = "Right";
            appearance238.TextVAlignAsString = "Middle";
            appearance238.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeLeveret.Appearance = appearance238;
            this.tbLinjeLeveret.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLinjeLeveret.Enabled = false;
            this.tbLinjeLeveret.Location = new System.Drawing.Point(974, 63);
            this.tbLinjeLeveret.Name = "tbLinjeLeveret";
            this.tbLinjeLeveret.Size = new System.Drawing.Size(15, 17);
            this.tbLinjeLeveret.TabIndex = 5012;
            this.tbLinjeLeveret.TabStop = false;
            this.tbLinjeLeveret.Text = "0.00";
            this.tbLinjeLeveret.Visible = false;
            // 
            // tbLinjeFaktureret
            // 
            appearance239.BackColorDisabled = System.Drawing.Color.White;
            appearance239.FontData.BoldAsString = "False";
            appearance239.FontData.ItalicAsString = "True";
            appearance239.ForeColorDisabled = System.Drawing.Color.Black;
            appearance239.TextHAlignAsString = "Right";
            appearance239.TextVAlignAsString = "Middle";
            appearance239.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeFaktureret.Appearance = appearance239;
            this.tbLinjeFaktureret.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLinjeFaktureret.Enabled = false;
            this.tbLinjeFaktureret.Location = new System.Drawing.Point(974, 40);
            this.tbLinjeFaktureret.Name = "tbLinjeFaktureret";
            this.tbLinjeFaktureret.Size = new System.Drawing.Size(15, 17);
            this.tbLinjeFaktureret.TabIndex = 5011;
            this.tbLinjeFaktureret.TabStop = false;
            this.tbLinjeFaktureret.Text = "0.00";
            this.tbLinjeFaktureret.Visible = false;
            // 
            // tbRabatblb
            // 
            appearance240.BackColor = System.Drawing.SystemColors.Window;
            appearance240.BackColorDisabled = System.Drawing.Color.White;
            appearance240.FontData.BoldAsString = "False";
            appearance240.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance240.ForeColorDisabled = System.Drawing.Color.Black;
            appearance240.TextHAlignAsString = "Right";
            this.tbRabatblb.Appearance = appearance240;
            this.tbRabatblb.BackColor = System.Drawing.SystemColors.Window;
            this.tbRabatblb.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbRabatblb.Enabled = false;
            this.tbRabatblb.Location = new System.Drawing.Point(974, 115);
            this.tbRabatblb.Name = "tbRabatblb";
            this.tbRabatblb.Size = new System.Drawing.Size(15, 19);
            this.tbRabatblb.TabIndex = 5013;
            this.tbRabatblb.TabStop = false;
            this.tbRabatblb.Text = "0.00";
            this.tbRabatblb.Visible = false;
            // 
            // cb_invoice_type
            // 
            appearance241.TextHAlignAsString = "Center";
            this.cb_invoice_type.Appearance = appearance241;
            this.cb_invoice_type.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.cb_invoice_type.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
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
            this.cb_invoice_type.Location = new System.Drawing.Point(864, 121);
            this.cb_invoice_type.Name = "cb_invoice_type";
            this.cb_invoice_type.ReadOnly = true;
            this.cb_invoice_type.Size = new System.Drawing.Size(106, 21);
            this.cb_invoice_type.TabIndex = 5005;
            // 
            // cbBilagsType
            // 
            appearance242.BackColor = System.Drawing.Color.White;
            appearance242.BackColorDisabled = System.Drawing.Color.White;
            appearance242.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance242.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance242.TextHAlignAsString = "Center";
            this.cbBilagsType.Appearance = appearance242;
            this.cbBilagsType.BackColor = System.Drawing.Color.White;
            this.cbBilagsType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbBilagsType.Enabled = false;
            this.cbBilagsType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem8.DataValue = "0";
            valueListItem8.DisplayText = "Ingen type";
            valueListItem9.DataValue = ((short)(1));
            valueListItem9.DisplayText = "Tilbud";
            valueListItem10.DataValue = ((short)(2));
            valueListItem10.DisplayText = "Ordre";
            valueListItem11.DataValue = ((short)(3));
            valueListItem11.DisplayText = "Arbejdsordre";
            valueListItem12.DataValue = ((short)(4));
            valueListItem12.DisplayText = "Faktura";
            valueListItem13.DataValue = ((short)(5));
            valueListItem13.DisplayText = "Kreditnota";
            this.cbBilagsType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
                                                 valueListItem8,
                                                 valueListItem9,
                                                 valueListItem10,
                                                 valueListItem11,
                                                 valueListItem12,
                                                 valueListItem13});
            this.cbBilagsType.LimitToList = true;
            this.cbBilagsType.Location = new System.Drawing.Point(976, 140);
            this.cbBilagsType.Name = "cbBilagsType";
            this.cbBilagsType.ReadOnly = true;
            this.cbBilagsType.Size = new System.Drawing.Size(15, 21);
            this.cbBilagsType.SyncWithCurrencyManager = true;
            this.cbBilagsType.TabIndex = 90;
            this.cbBilagsType.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(795, 126);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(63, 13);
            this.label12.TabIndex = 5006;
            this.label12.Text = "Fakturatype";
            // 
            // cbGruppe
            // 
            appearance243.BackColor = System.Drawing.Color.White;
            this.cbGruppe.Appearance = appearance243;
            this.cbGruppe.BackColor = System.Drawing.Color.White;
            this.cbGruppe.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbGruppe.Location = new System.Drawing.Point(864, 96);
            this.cbGruppe.Name = "cbGruppe";
            this.cbGruppe.Size = new System.Drawing.Size(106, 21);
            this.cbGruppe.TabIndex = 5004;
            this.cbGruppe.Tag = "Generalt - Gruppe";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(795, 100);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(45, 13);
            this.label7.TabIndex = 5003;
            this.label7.Text = "Gruppe:";
            // 
            // lErrorText
            // 
            appearance244.BackColor = System.Drawing.Color.Transparent;
            appearance244.ForeColor = System.Drawing.Color.Red;
            appearance244.TextHAlignAsString = "Left";
            this.lErrorText.Appearance = appearance244;
            this.lErrorText.AutoSize = true;
            this.lErrorText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lErrorText.Location = new System.Drawing.Point(608, 178);
            this.lErrorText.Name = "lErrorText";
            this.lErrorText.Size = new System.Drawing.Size(75, 14);
            this.lErrorText.TabIndex = 5002;
            this.lErrorText.Tag = "F5";
            this.lErrorText.Text = "Fejlinfomation";
            this.lErrorText.UseAppStyling = false;
            this.lErrorText.Visible = false;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(795, 150);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(37, 13);
            this.label49.TabIndex = 1015;
            this.label49.Text = "Valuta";
            // 
            // tbValutaInvoice
            // 
            appearance245.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance245.TextHAlignAsString = "Center";
            this.tbValutaInvoice.Appearance = appearance245;
            this.tbValutaInvoice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tbValutaInvoice.Enabled = false;
            this.tbValutaInvoice.Location = new System.Drawing.Point(864, 146);
            this.tbValutaInvoice.Name = "tbValutaInvoice";
            this.tbValutaInvoice.ReadOnly = true;
            this.tbValutaInvoice.Size = new System.Drawing.Size(106, 21);
            this.tbValutaInvoice.TabIndex = 1014;
            this.tbValutaInvoice.TabStop = false;
            // 
            // btn_change_debitor
            // 
            appearance246.Image = Salg.Properties.Resources.change;
            this.btn_change_debitor.Appearance = appearance246;
            this.btn_change_debitor.Location = new System.Drawing.Point(187, 20);
            this.btn_change_debitor.Name = "btn_change_debitor";
            this.btn_change_debitor.Size = new System.Drawing.Size(60, 20);
            this.btn_change_debitor.TabIndex = 1013;
            this.btn_change_debitor.Text = "skift";
            this.btn_change_debitor.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btn_change_debitor.Click += new System.EventHandler(this.btn_change_debitor_Click);
            // 
            // tbFakLand
            // 
            appearance247.BackColor = System.Drawing.Color.White;
            this.tbFakLand.Appearance = appearance247;
            this.tbFakLand.BackColor = System.Drawing.Color.White;
            this.tbFakLand.Location = new System.Drawing.Point(67, 171);
            this.tbFakLand.Name = "tbFakLand";
            this.tbFakLand.ReadOnly = true;
            this.tbFakLand.Size = new System.Drawing.Size(180, 21);
            this.tbFakLand.TabIndex = 75;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(10, 175);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(31, 13);
            this.label47.TabIndex = 252;
            this.label47.Text = "Land";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(531, 101);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(65, 13);
            this.label42.TabIndex = 219;
            this.label42.Text = "Finanskonto";
            // 
            // tbAlfa1
            // 
            this.tbAlfa1.Location = new System.Drawing.Point(339, 175);
            this.tbAlfa1.Name = "tbAlfa1";
            this.tbAlfa1.ReadOnly = true;
            this.tbAlfa1.Size = new System.Drawing.Size(263, 21);
            this.tbAlfa1.TabIndex = 250;
            this.tbAlfa1.UseAppStyling = false;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(531, 23);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(67, 13);
            this.label46.TabIndex = 217;
            this.label46.Text = "Print faktura:";
            // 
            // cb_PrintFak
            // 
            this.cb_PrintFak.AutoSize = true;
            this.cb_PrintFak.Location = new System.Drawing.Point(598, 24);
            this.cb_PrintFak.Name = "cb_PrintFak";
            this.cb_PrintFak.Size = new System.Drawing.Size(15, 14);
            this.cb_PrintFak.TabIndex = 140;
            this.cb_PrintFak.UseVisualStyleBackColor = true;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(624, 23);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(59, 13);
            this.label40.TabIndex = 215;
            this.label40.Text = "E - faktura:";
            // 
            // cb_EFak
            // 
            this.cb_EFak.AutoSize = true;
            this.cb_EFak.Location = new System.Drawing.Point(683, 24);
            this.cb_EFak.Name = "cb_EFak";
            this.cb_EFak.Size = new System.Drawing.Size(15, 14);
            this.cb_EFak.TabIndex = 150;
            this.cb_EFak.UseVisualStyleBackColor = true;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(259, 175);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(56, 13);
            this.label45.TabIndex = 211;
            this.label45.Text = "Ordretekst";
            // 
            // cbOrdreStatus
            // 
            
            this.cbOrdreStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbOrdreStatus.Enabled = false;
            this.cbOrdreStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem14.DataValue = "Oprettet";
            valueListItem14.DisplayText = "Oprettet";
            valueListItem15.DataValue = "Tilbud";
            valueListItem15.DisplayText = "Tilbud";
            valueListItem16.DataValue = "Bekræftet";
            valueListItem16.DisplayText = "Bekræftet";
            valueListItem17.DataValue = "Leveret";
            valueListItem17.DisplayText = "Leveret";
            valueListItem18.DataValue = "Restordre";
            valueListItem18.DisplayText = "Restordre";
            valueListItem19.DataValue = "Faktureret";
            valueListItem19.DisplayText = "Faktureret";
            valueListItem20.DataValue = "Spærret";
            valueListItem20.DisplayText = "Spærret";
            this.cbOrdreStatus.Items.AddRange(new Infragistics.Win.ValueListItem[] {
                                                  valueListItem14,
                                                  valueListItem15,
                                                  valueListItem16,
                                                  valueListItem17,
                                                  valueListItem18,
                                                  valueListItem19,
                                                  valueListItem20});
            this.cbOrdreStatus.Location = new System.Drawing.Point(339, 20);
            this.cbOrdreStatus.Name = "cbOrdreStatus";
            this.cbOrdreStatus.ReadOnly = true;
            this.cbOrdreStatus.Size = new System.Drawing.Size(180, 21);
            this.cbOrdreStatus.TabIndex = 80;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(259, 24);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(61, 13);
            this.label43.TabIndex = 116;
            this.label43.Text = "Ordrestatus";
            // 
            // tbEanFinKonto
            // 
            this.tbEanFinKonto.AccessibleDescription = string.Empty;
            this.tbEanFinKonto.AccessibleName = string.Empty;
            appearance249.BackColor = System.Drawing.Color.White;
            appearance249.ForeColor = System.Drawing.SystemColors.GrayText;
            appearance249.ForeColorDisabled = System.Drawing.Color.Black;
            appearance249.TextHAlignAsString = "Center";
            this.tbEanFinKonto.Appearance = appearance249;
            this.tbEanFinKonto.BackColor = System.Drawing.Color.White;
            this.tbEanFinKonto.Enabled = false;
            this.tbEanFinKonto.Location = new System.Drawing.Point(607, 96);
            this.tbEanFinKonto.Name = "tbEanFinKonto";
            this.tbEanFinKonto.ReadOnly = true;
            this.tbEanFinKonto.Size = new System.Drawing.Size(180, 21);
            this.tbEanFinKonto.TabIndex = 190;
            // 
            // tbKundeRef
            // 
            this.tbKundeRef.AccessibleDescription = string.Empty;
            this.tbKundeRef.AccessibleName = string.Empty;
            appearance250.ForeColor = System.Drawing.SystemColors.GrayText;
            appearance250.ForeColorDisabled = System.Drawing.Color.Black;
            appearance250.TextHAlignAsString = "Center";
            this.tbKundeRef.Appearance = appearance250;
            this.tbKundeRef.Enabled = false;
            this.tbKundeRef.Location = new System.Drawing.Point(607, 121);
            this.tbKundeRef.Name = "tbKundeRef";
            this.tbKundeRef.ReadOnly = true;
            this.tbKundeRef.Size = new System.Drawing.Size(180, 21);
            this.tbKundeRef.TabIndex = 200;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(531, 126);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(53, 13);
            this.label41.TabIndex = 112;
            this.label41.Text = "Kunderef.";
            // 
            // tbPDFMail
            // 
            this.tbPDFMail.AccessibleDescription = string.Empty;
            this.tbPDFMail.AccessibleName = string.Empty;
            appearance251.BackColor = System.Drawing.Color.White;
            appearance251.TextHAlignAsString = "Center";
            this.tbPDFMail.Appearance = appearance251;
            this.tbPDFMail.BackColor = System.Drawing.Color.White;
            this.tbPDFMail.Location = new System.Drawing.Point(607, 146);
            this.tbPDFMail.Name = "tbPDFMail";
            this.tbPDFMail.ReadOnly = true;
            this.tbPDFMail.Size = new System.Drawing.Size(180, 21);
            this.tbPDFMail.TabIndex = 210;
            // 
            // cbPrisKode
            // 
            appearance252.BackColor = System.Drawing.Color.White;
            appearance252.BackColorDisabled = System.Drawing.Color.White;
            appearance252.ForeColor = System.Drawing.Color.Black;
            appearance252.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbPrisKode.Appearance = appearance252;
            appearance253.BackColor = System.Drawing.SystemColors.Window;
            appearance253.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbPrisKode.DisplayLayout.Appearance = appearance253;
            this.cbPrisKode.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbPrisKode.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance254.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance254.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance254.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance254.BorderColor = System.Drawing.SystemColors.Window;
            this.cbPrisKode.DisplayLayout.GroupByBox.Appearance = appearance254;
            appearance255.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbPrisKode.DisplayLayout.GroupByBox.BandLabelAppearance = appearance255;
            this.cbPrisKode.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance256.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance256.BackColor2 = System.Drawing.SystemColors.Control;
            appearance256.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance256.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbPrisKode.DisplayLayout.GroupByBox.PromptAppearance = appearance256;
            this.cbPrisKode.DisplayLayout.MaxColScrollRegions = 1;
            this.cbPrisKode.DisplayLayout.MaxRowScrollRegions = 1;
            appearance257.BackColor = System.Drawing.SystemColors.Window;
            appearance257.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbPrisKode.DisplayLayout.Override.ActiveCellAppearance = appearance257;
            appearance258.BackColor = System.Drawing.SystemColors.Highlight;
            appearance258.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbPrisKode.DisplayLayout.Override.ActiveRowAppearance = appearance258;
            this.cbPrisKode.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbPrisKode.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance259.BackColor = System.Drawing.SystemColors.Window;
            this.cbPrisKode.DisplayLayout.Override.CardAreaAppearance = appearance259;
            appearance260.BorderColor = System.Drawing.Color.Silver;
            appearance260.TextTrimming = Infragistics.Win.TextTrimming.Ellipsis;
            this.cbPrisKode.DisplayLayout.Override.CellAppearance = appearance260;
            this.cbPrisKode.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.cbPrisKode.DisplayLayout.Override.CellPadding = 0;
            appearance261.BackColor = System.Drawing.SystemColors.Control;
            appearance261.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance261.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance261.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance261.BorderColor = System.Drawing.SystemColors.Window;
            this.cbPrisKode.DisplayLayout.Override.GroupByRowAppearance = appearance261;
            appearance262.TextHAlignAsString = "Left";
            this.cbPrisKode.DisplayLayout.Override.HeaderAppearance = appearance262;
            this.cbPrisKode.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.cbPrisKode.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance263.BackColor = System.Drawing.SystemColors.Window;
            appearance263.BorderColor = System.Drawing.Color.Silver;
            this.cbPrisKode.DisplayLayout.Override.RowAppearance = appearance263;
            this.cbPrisKode.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance264.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbPrisKode.DisplayLayout.Override.TemplateAddRowAppearance = appearance264;
            this.cbPrisKode.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbPrisKode.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbPrisKode.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbPrisKode.Location = new System.Drawing.Point(339, 122);
            this.cbPrisKode.Name = "cbPrisKode";
            this.cbPrisKode.ReadOnly = true;
            this.cbPrisKode.Size = new System.Drawing.Size(180, 22);
            this.cbPrisKode.TabIndex = 130;
            this.cbPrisKode.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbPrisKode_InitializeLayout);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(259, 126);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(78, 13);
            this.label25.TabIndex = 105;
            this.label25.Text = "Priskode (Salg)";
            // 
            // tbEankontakt
            // 
            this.tbEankontakt.AccessibleDescription = string.Empty;
            this.tbEankontakt.AccessibleName = string.Empty;
            appearance265.BackColor = System.Drawing.Color.White;
            appearance265.TextHAlignAsString = "Center";
            this.tbEankontakt.Appearance = appearance265;
            this.tbEankontakt.BackColor = System.Drawing.Color.White;
            this.tbEankontakt.Location = new System.Drawing.Point(607, 71);
            this.tbEankontakt.Name = "tbEankontakt";
            this.tbEankontakt.ReadOnly = true;
            this.tbEankontakt.Size = new System.Drawing.Size(180, 21);
            this.tbEankontakt.TabIndex = 180;
            // 
            // tbEAN
            // 
            this.tbEAN.AccessibleDescription = string.Empty;
            this.tbEAN.AccessibleName = string.Empty;
            appearance266.BackColor = System.Drawing.Color.White;
            appearance266.TextHAlignAsString = "Center";
            this.tbEAN.Appearance = appearance266;
            this.tbEAN.BackColor = System.Drawing.Color.White;
            this.tbEAN.Location = new System.Drawing.Point(607, 46);
            this.tbEAN.Name = "tbEAN";
            this.tbEAN.ReadOnly = true;
            this.tbEAN.Size = new System.Drawing.Size(180, 21);
            this.tbEAN.TabIndex = 170;
            // 
            // tbOrdreReference
            // 
            this.tbOrdreReference.AccessibleDescription = string.Empty;
            this.tbOrdreReference.AccessibleName = string.Empty;
            appearance267.BackColor = System.Drawing.Color.White;
            appearance267.ForeColor = System.Drawing.Color.Black;
            appearance267.ForeColorDisabled = System.Drawing.Color.Black;
            appearance267.TextHAlignAsString = "Center";
            this.tbOrdreReference.Appearance = appearance267;
            this.tbOrdreReference.BackColor = System.Drawing.Color.White;
            this.tbOrdreReference.Enabled = false;
            this.tbOrdreReference.Location = new System.Drawing.Point(339, 72);
            this.tbOrdreReference.Name = "tbOrdreReference";
            this.tbOrdreReference.ReadOnly = true;
            this.tbOrdreReference.Size = new System.Drawing.Size(180, 21);
            this.tbOrdreReference.TabIndex = 110;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(259, 76);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(52, 13);
            this.label16.TabIndex = 100;
            this.label16.Text = "Vores ref.";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(531, 149);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(32, 13);
            this.label38.TabIndex = 94;
            this.label38.Text = "Email";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(707, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(67, 13);
            this.label9.TabIndex = 93;
            this.label9.Text = "PDF faktura:";
            // 
            // cb_PDFFak
            // 
            this.cb_PDFFak.AutoSize = true;
            this.cb_PDFFak.Location = new System.Drawing.Point(774, 24);
            this.cb_PDFFak.Name = "cb_PDFFak";
            this.cb_PDFFak.Size = new System.Drawing.Size(15, 14);
            this.cb_PDFFak.TabIndex = 160;
            this.cb_PDFFak.UseVisualStyleBackColor = true;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(531, 75);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(69, 13);
            this.label34.TabIndex = 89;
            this.label34.Text = "EAN Kontakt";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(531, 50);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(71, 13);
            this.label33.TabIndex = 88;
            this.label33.Text = "EAN Nummer";
            // 
            // cbLevDato
            // 
            appearance268.BackColor = System.Drawing.Color.White;
            appearance268.BackColorDisabled = System.Drawing.Color.White;
            appearance268.ForeColorDisabled = System.Drawing.Color.Black;
            appearance268.TextHAlignAsString = "Center";
            this.cbLevDato.Appearance = appearance268;
            this.cbLevDato.BackColor = System.Drawing.Color.White;
            this.cbLevDato.Location = new System.Drawing.Point(864, 71);
            this.cbLevDato.Name = "cbLevDato";
            this.cbLevDato.NonAutoSizeHeight = 21;
            this.cbLevDato.ReadOnly = true;
            this.cbLevDato.Size = new System.Drawing.Size(106, 21);
            this.cbLevDato.TabIndex = 240;
            this.cbLevDato.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(795, 74);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(48, 13);
            this.label23.TabIndex = 86;
            this.label23.Text = "Levering";
            // 
            // tbBilagsnr
            // 
            this.tbBilagsnr.AccessibleDescription = string.Empty;
            this.tbBilagsnr.AccessibleName = string.Empty;
            appearance269.BackColor = System.Drawing.Color.White;
            appearance269.ForeColor = System.Drawing.Color.Black;
            appearance269.ForeColorDisabled = System.Drawing.Color.Black;
            appearance269.TextHAlignAsString = "Center";
            this.tbBilagsnr.Appearance = appearance269;
            this.tbBilagsnr.BackColor = System.Drawing.Color.White;
            this.tbBilagsnr.Enabled = false;
            this.tbBilagsnr.Location = new System.Drawing.Point(339, 47);
            this.tbBilagsnr.Name = "tbBilagsnr";
            this.tbBilagsnr.ReadOnly = true;
            this.tbBilagsnr.Size = new System.Drawing.Size(180, 21);
            this.tbBilagsnr.TabIndex = 100;
            // 
            // tbFakBy
            // 
            this.tbFakBy.AccessibleDescription = string.Empty;
            this.tbFakBy.AccessibleName = string.Empty;
            appearance270.BackColor = System.Drawing.Color.White;
            this.tbFakBy.Appearance = appearance270;
            this.tbFakBy.BackColor = System.Drawing.Color.White;
            this.tbFakBy.Location = new System.Drawing.Point(127, 146);
            this.tbFakBy.Name = "tbFakBy";
            this.tbFakBy.ReadOnly = true;
            this.tbFakBy.Size = new System.Drawing.Size(120, 21);
            this.tbFakBy.TabIndex = 70;
            // 
            // tbFakPostNr
            // 
            this.tbFakPostNr.AccessibleDescription = string.Empty;
            this.tbFakPostNr.AccessibleName = string.Empty;
            appearance248.BackColor = System.Drawing.Color.White;
            this.tbFakPostNr.Appearance = appearance248;
            this.tbFakPostNr.BackColor = System.Drawing.Color.White;
            this.tbFakPostNr.Location = new System.Drawing.Point(67, 146);
            this.tbFakPostNr.Name = "tbFakPostNr";
            this.tbFakPostNr.ReadOnly = true;
            this.tbFakPostNr.Size = new System.Drawing.Size(54, 21);
            this.tbFakPostNr.TabIndex = 60;
            }
	}
}
