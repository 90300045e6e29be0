namespace Landaro.Salg
{
    partial class sales_order_form_dev
    {
        private void InitializeComponentPart2()
        {
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance113 = new Infragistics.Win.Appearance();
            //
            // tb_invoice_amount
            //
            appearance54.BackColor = System.Drawing.Color.White;
            this.tb_invoice_amount.Appearance = appearance54;
            this.tb_invoice_amount.BackColor = System.Drawing.Color.White;
            this.tb_invoice_amount.Enabled = false;
            this.tb_invoice_amount.Location = new System.Drawing.Point(15, 88);
            this.tb_invoice_amount.MaskInput = "{double:-8.2}";
            this.tb_invoice_amount.Name = "tb_invoice_amount";
            this.tb_invoice_amount.Nullable = true;
            this.tb_invoice_amount.NullText = "0";
            this.tb_invoice_amount.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tb_invoice_amount.PromptChar = ' ';
            this.tb_invoice_amount.Size = new System.Drawing.Size(190, 21);
            this.tb_invoice_amount.TabIndex = 3000;
            this.tb_invoice_amount.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.tb_invoice_amount.UseAppStyling = false;
            // 
            // tb_invoice_text
            // 
            this.tb_invoice_text.AcceptsReturn = true;
            this.tb_invoice_text.AccessibleDescription = "";
            this.tb_invoice_text.AccessibleName = "";
            appearance55.BackColor = System.Drawing.Color.White;
            appearance55.TextHAlignAsString = "Left";
            this.tb_invoice_text.Appearance = appearance55;
            this.tb_invoice_text.BackColor = System.Drawing.Color.White;
            this.tb_invoice_text.Enabled = false;
            this.tb_invoice_text.Location = new System.Drawing.Point(15, 115);
            this.tb_invoice_text.Multiline = true;
            this.tb_invoice_text.Name = "tb_invoice_text";
            this.tb_invoice_text.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_invoice_text.ShowOverflowIndicator = true;
            this.tb_invoice_text.Size = new System.Drawing.Size(190, 57);
            this.tb_invoice_text.TabIndex = 3001;
            // 
            // rbNotDetailInvoice
            // 
            appearance56.TextVAlignAsString = "Bottom";
            this.rbNotDetailInvoice.Appearance = appearance56;
            this.rbNotDetailInvoice.AutoSize = true;
            this.rbNotDetailInvoice.Location = new System.Drawing.Point(15, 55);
            this.rbNotDetailInvoice.Name = "rbNotDetailInvoice";
            this.rbNotDetailInvoice.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rbNotDetailInvoice.Size = new System.Drawing.Size(167, 17);
            this.rbNotDetailInvoice.TabIndex = 5007;
            this.rbNotDetailInvoice.Tag = "Faktura på kun en linje.";
            this.rbNotDetailInvoice.Text = "Faktura med kun denne linje.";
            this.rbNotDetailInvoice.CheckStateChanged += new System.EventHandler(this.rbNotDetailInvoice_CheckStateChanged);
            // 
            // l_invoice_amount
            // 
            this.l_invoice_amount.AutoSize = true;
            this.l_invoice_amount.Location = new System.Drawing.Point(12, 75);
            this.l_invoice_amount.Name = "l_invoice_amount";
            this.l_invoice_amount.Size = new System.Drawing.Size(113, 13);
            this.l_invoice_amount.TabIndex = 5009;
            this.l_invoice_amount.Text = "Faktura beløb og tekst";
            // 
            // gbDebinfo
            // 
            this.gbDebinfo.Controls.Add(this.cb_inven_locations);
            this.gbDebinfo.Controls.Add(this.cb_land);
            this.gbDebinfo.Controls.Add(this.lvaluta);
            this.gbDebinfo.Controls.Add(this.cbDepartments);
            this.gbDebinfo.Controls.Add(this.lblDepartments);
            this.gbDebinfo.Controls.Add(this.cbDimension);
            this.gbDebinfo.Controls.Add(this.label39);
            this.gbDebinfo.Controls.Add(this.lKeyPressed);
            this.gbDebinfo.Controls.Add(this.tbLinjeLeveret);
            this.gbDebinfo.Controls.Add(this.tbLinjeFaktureret);
            this.gbDebinfo.Controls.Add(this.ultraButton1);
            this.gbDebinfo.Controls.Add(this.tbRabatblb);
            this.gbDebinfo.Controls.Add(this.cb_invoice_type);
            this.gbDebinfo.Controls.Add(this.cbBilagsType);
            this.gbDebinfo.Controls.Add(this.label12);
            this.gbDebinfo.Controls.Add(this.cbGruppe);
            this.gbDebinfo.Controls.Add(this.label7);
            this.gbDebinfo.Controls.Add(this.lErrorText);
            this.gbDebinfo.Controls.Add(this.label49);
            this.gbDebinfo.Controls.Add(this.tbValutaInvoice);
            this.gbDebinfo.Controls.Add(this.btn_change_debitor);
            this.gbDebinfo.Controls.Add(this.label47);
            this.gbDebinfo.Controls.Add(this.label42);
            this.gbDebinfo.Controls.Add(this.tbAlfa1);
            this.gbDebinfo.Controls.Add(this.label46);
            this.gbDebinfo.Controls.Add(this.cb_PrintFak);
            this.gbDebinfo.Controls.Add(this.label40);
            this.gbDebinfo.Controls.Add(this.cb_EFak);
            this.gbDebinfo.Controls.Add(this.label45);
            this.gbDebinfo.Controls.Add(this.cbOrdreStatus);
            this.gbDebinfo.Controls.Add(this.label43);
            this.gbDebinfo.Controls.Add(this.tbEanFinKonto);
            this.gbDebinfo.Controls.Add(this.tbKundeRef);
            this.gbDebinfo.Controls.Add(this.label41);
            this.gbDebinfo.Controls.Add(this.tbPDFMail_tmp);
            this.gbDebinfo.Controls.Add(this.cbPrisKode);
            this.gbDebinfo.Controls.Add(this.label25);
            this.gbDebinfo.Controls.Add(this.tbEankontakt);
            this.gbDebinfo.Controls.Add(this.tbEAN);
            this.gbDebinfo.Controls.Add(this.tbOrdreReference);
            this.gbDebinfo.Controls.Add(this.label16);
            this.gbDebinfo.Controls.Add(this.label38);
            this.gbDebinfo.Controls.Add(this.label9);
            this.gbDebinfo.Controls.Add(this.cb_PDFFak);
            this.gbDebinfo.Controls.Add(this.label34);
            this.gbDebinfo.Controls.Add(this.label33);
            this.gbDebinfo.Controls.Add(this.cbLevDato);
            this.gbDebinfo.Controls.Add(this.label23);
            this.gbDebinfo.Controls.Add(this.tbBilagsnr);
            this.gbDebinfo.Controls.Add(this.tbFakBy);
            this.gbDebinfo.Controls.Add(this.tbFakPostNr);
            this.gbDebinfo.Controls.Add(this.tbFakAdr2);
            this.gbDebinfo.Controls.Add(this.tbFakAdr1);
            this.gbDebinfo.Controls.Add(this.tbFakAtt);
            this.gbDebinfo.Controls.Add(this.tbFakNavn);
            this.gbDebinfo.Controls.Add(this.cbForfald);
            this.gbDebinfo.Controls.Add(this.cbBilagsDato);
            this.gbDebinfo.Controls.Add(this.cbBetaling);
            this.gbDebinfo.Controls.Add(this.cbFakKundeNr);
            this.gbDebinfo.Controls.Add(this.label13);
            this.gbDebinfo.Controls.Add(this.label11);
            this.gbDebinfo.Controls.Add(this.label10);
            this.gbDebinfo.Controls.Add(this.label8);
            this.gbDebinfo.Controls.Add(this.label6);
            this.gbDebinfo.Controls.Add(this.label5);
            this.gbDebinfo.Controls.Add(this.label4);
            this.gbDebinfo.Controls.Add(this.label3);
            this.gbDebinfo.Controls.Add(this.label2);
            this.gbDebinfo.Controls.Add(this.label1);
            this.gbDebinfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbDebinfo.Location = new System.Drawing.Point(0, 0);
            this.gbDebinfo.Name = "gbDebinfo";
            this.gbDebinfo.Size = new System.Drawing.Size(997, 205);
            this.gbDebinfo.TabIndex = 570;
            this.gbDebinfo.Text = "Faktureringskunde indstillinger";
            // 
            // cb_inven_locations
            // 
            appearance57.BackColor = System.Drawing.Color.White;
            appearance57.BackColorDisabled = System.Drawing.Color.White;
            appearance57.ForeColor = System.Drawing.Color.Black;
            appearance57.ForeColorDisabled = System.Drawing.Color.Black;
            appearance57.TextHAlignAsString = "Center";
            this.cb_inven_locations.Appearance = appearance57;
            appearance58.BackColor = System.Drawing.SystemColors.Window;
            appearance58.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_inven_locations.DisplayLayout.Appearance = appearance58;
            this.cb_inven_locations.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_inven_locations.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance59.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance59.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance59.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance59.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_inven_locations.DisplayLayout.GroupByBox.Appearance = appearance59;
            appearance60.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_inven_locations.DisplayLayout.GroupByBox.BandLabelAppearance = appearance60;
            this.cb_inven_locations.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance61.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance61.BackColor2 = System.Drawing.SystemColors.Control;
            appearance61.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance61.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_inven_locations.DisplayLayout.GroupByBox.PromptAppearance = appearance61;
            this.cb_inven_locations.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_inven_locations.DisplayLayout.MaxRowScrollRegions = 1;
            appearance62.BackColor = System.Drawing.SystemColors.Window;
            appearance62.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_inven_locations.DisplayLayout.Override.ActiveCellAppearance = appearance62;
            appearance63.BackColor = System.Drawing.SystemColors.Highlight;
            appearance63.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_inven_locations.DisplayLayout.Override.ActiveRowAppearance = appearance63;
            this.cb_inven_locations.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_inven_locations.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance64.BackColor = System.Drawing.SystemColors.Window;
            this.cb_inven_locations.DisplayLayout.Override.CardAreaAppearance = appearance64;
            appearance65.BorderColor = System.Drawing.Color.Silver;
            appearance65.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_inven_locations.DisplayLayout.Override.CellAppearance = appearance65;
            this.cb_inven_locations.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_inven_locations.DisplayLayout.Override.CellPadding = 0;
            appearance66.BackColor = System.Drawing.SystemColors.Control;
            appearance66.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance66.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance66.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance66.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_inven_locations.DisplayLayout.Override.GroupByRowAppearance = appearance66;
            appearance67.TextHAlignAsString = "Left";
            this.cb_inven_locations.DisplayLayout.Override.HeaderAppearance = appearance67;
            this.cb_inven_locations.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.cb_inven_locations.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance68.BackColor = System.Drawing.SystemColors.Window;
            appearance68.BorderColor = System.Drawing.Color.Silver;
            this.cb_inven_locations.DisplayLayout.Override.RowAppearance = appearance68;
            this.cb_inven_locations.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance69.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_inven_locations.DisplayLayout.Override.TemplateAddRowAppearance = appearance69;
            this.cb_inven_locations.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_inven_locations.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_inven_locations.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_inven_locations.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.cb_inven_locations.Location = new System.Drawing.Point(972, 173);
            this.cb_inven_locations.Name = "cb_inven_locations";
            this.cb_inven_locations.Size = new System.Drawing.Size(19, 22);
            this.cb_inven_locations.TabIndex = 5012;
            this.cb_inven_locations.Visible = false;
            this.cb_inven_locations.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_inven_locations_InitializeLayout);
            // 
            // cb_land
            // 
            this.cb_land.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            appearance70.BackColor = System.Drawing.Color.White;
            appearance70.BackColorDisabled = System.Drawing.Color.White;
            appearance70.ForeColor = System.Drawing.Color.Black;
            appearance70.ForeColorDisabled = System.Drawing.Color.Black;
            this.cb_land.Appearance = appearance70;
            this.cb_land.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.cb_land.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance71.BackColor = System.Drawing.SystemColors.Window;
            appearance71.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_land.DisplayLayout.Appearance = appearance71;
            this.cb_land.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_land.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance72.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance72.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance72.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance72.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_land.DisplayLayout.GroupByBox.Appearance = appearance72;
            appearance73.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_land.DisplayLayout.GroupByBox.BandLabelAppearance = appearance73;
            this.cb_land.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance74.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance74.BackColor2 = System.Drawing.SystemColors.Control;
            appearance74.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance74.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_land.DisplayLayout.GroupByBox.PromptAppearance = appearance74;
            this.cb_land.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_land.DisplayLayout.MaxRowScrollRegions = 1;
            appearance75.BackColor = System.Drawing.SystemColors.Window;
            appearance75.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_land.DisplayLayout.Override.ActiveCellAppearance = appearance75;
            appearance76.BackColor = System.Drawing.SystemColors.Highlight;
            appearance76.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_land.DisplayLayout.Override.ActiveRowAppearance = appearance76;
            this.cb_land.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_land.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance77.BackColor = System.Drawing.SystemColors.Window;
            this.cb_land.DisplayLayout.Override.CardAreaAppearance = appearance77;
            appearance78.BorderColor = System.Drawing.Color.Silver;
            appearance78.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_land.DisplayLayout.Override.CellAppearance = appearance78;
            this.cb_land.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_land.DisplayLayout.Override.CellPadding = 0;
            appearance79.BackColor = System.Drawing.SystemColors.Control;
            appearance79.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance79.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance79.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance79.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_land.DisplayLayout.Override.GroupByRowAppearance = appearance79;
            appearance80.TextHAlignAsString = "Left";
            this.cb_land.DisplayLayout.Override.HeaderAppearance = appearance80;
            this.cb_land.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.cb_land.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance81.BackColor = System.Drawing.SystemColors.Window;
            appearance81.BorderColor = System.Drawing.Color.Silver;
            this.cb_land.DisplayLayout.Override.RowAppearance = appearance81;
            this.cb_land.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance82.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_land.DisplayLayout.Override.TemplateAddRowAppearance = appearance82;
            this.cb_land.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_land.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_land.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_land.LimitToList = true;
            this.cb_land.Location = new System.Drawing.Point(67, 173);
            this.cb_land.Name = "cb_land";
            this.cb_land.ReadOnly = true;
            this.cb_land.Size = new System.Drawing.Size(180, 22);
            this.cb_land.TabIndex = 75;
            this.cb_land.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_land_InitializeLayout);
            // 
            // lvaluta
            // 
            this.lvaluta.AutoSize = true;
            this.lvaluta.Location = new System.Drawing.Point(918, 150);
            this.lvaluta.Name = "lvaluta";
            this.lvaluta.Size = new System.Drawing.Size(52, 13);
            this.lvaluta.TabIndex = 5020;
            this.lvaluta.Text = "100,0000";
            // 
            // cbDepartments
            // 
            this.cbDepartments.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            appearance83.BackColor = System.Drawing.Color.White;
            appearance83.BackColorDisabled = System.Drawing.Color.White;
            appearance83.ForeColor = System.Drawing.Color.Black;
            appearance83.ForeColorDisabled = System.Drawing.Color.Black;
            appearance83.TextHAlignAsString = "Left";
            this.cbDepartments.Appearance = appearance83;
            appearance84.BackColor = System.Drawing.SystemColors.Window;
            appearance84.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbDepartments.DisplayLayout.Appearance = appearance84;
            this.cbDepartments.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbDepartments.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance85.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance85.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance85.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance85.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDepartments.DisplayLayout.GroupByBox.Appearance = appearance85;
            appearance86.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDepartments.DisplayLayout.GroupByBox.BandLabelAppearance = appearance86;
            this.cbDepartments.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance87.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance87.BackColor2 = System.Drawing.SystemColors.Control;
            appearance87.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance87.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDepartments.DisplayLayout.GroupByBox.PromptAppearance = appearance87;
            this.cbDepartments.DisplayLayout.MaxColScrollRegions = 1;
            this.cbDepartments.DisplayLayout.MaxRowScrollRegions = 1;
            appearance88.BackColor = System.Drawing.SystemColors.Window;
            appearance88.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbDepartments.DisplayLayout.Override.ActiveCellAppearance = appearance88;
            appearance89.BackColor = System.Drawing.SystemColors.Highlight;
            appearance89.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbDepartments.DisplayLayout.Override.ActiveRowAppearance = appearance89;
            this.cbDepartments.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbDepartments.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance90.BackColor = System.Drawing.SystemColors.Window;
            this.cbDepartments.DisplayLayout.Override.CardAreaAppearance = appearance90;
            appearance91.BorderColor = System.Drawing.Color.Silver;
            appearance91.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbDepartments.DisplayLayout.Override.CellAppearance = appearance91;
            this.cbDepartments.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbDepartments.DisplayLayout.Override.CellPadding = 0;
            appearance92.BackColor = System.Drawing.SystemColors.Control;
            appearance92.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance92.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance92.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance92.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDepartments.DisplayLayout.Override.GroupByRowAppearance = appearance92;
            appearance93.TextHAlignAsString = "Left";
            this.cbDepartments.DisplayLayout.Override.HeaderAppearance = appearance93;
            this.cbDepartments.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.cbDepartments.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance94.BackColor = System.Drawing.SystemColors.Window;
            appearance94.BorderColor = System.Drawing.Color.Silver;
            this.cbDepartments.DisplayLayout.Override.RowAppearance = appearance94;
            this.cbDepartments.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance95.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbDepartments.DisplayLayout.Override.TemplateAddRowAppearance = appearance95;
            this.cbDepartments.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbDepartments.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbDepartments.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbDepartments.Location = new System.Drawing.Point(864, 173);
            this.cbDepartments.Name = "cbDepartments";
            this.cbDepartments.ReadOnly = true;
            this.cbDepartments.Size = new System.Drawing.Size(106, 22);
            this.cbDepartments.TabIndex = 5019;
            this.cbDepartments.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbDepartments_InitializeLayout);
            // 
            // lblDepartments
            // 
            this.lblDepartments.AutoSize = true;
            this.lblDepartments.Location = new System.Drawing.Point(795, 177);
            this.lblDepartments.Name = "lblDepartments";
            this.lblDepartments.Size = new System.Drawing.Size(45, 13);
            this.lblDepartments.TabIndex = 5018;
            this.lblDepartments.Text = "Afdeling";
            // 
            // cbDimension
            // 
            appearance96.BackColor = System.Drawing.Color.White;
            appearance96.BackColorDisabled = System.Drawing.Color.White;
            appearance96.ForeColor = System.Drawing.Color.Black;
            appearance96.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbDimension.Appearance = appearance96;
            appearance97.BackColor = System.Drawing.SystemColors.Window;
            appearance97.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbDimension.DisplayLayout.Appearance = appearance97;
            this.cbDimension.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbDimension.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance98.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance98.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance98.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance98.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDimension.DisplayLayout.GroupByBox.Appearance = appearance98;
            appearance99.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDimension.DisplayLayout.GroupByBox.BandLabelAppearance = appearance99;
            this.cbDimension.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance100.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance100.BackColor2 = System.Drawing.SystemColors.Control;
            appearance100.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance100.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDimension.DisplayLayout.GroupByBox.PromptAppearance = appearance100;
            this.cbDimension.DisplayLayout.MaxColScrollRegions = 1;
            this.cbDimension.DisplayLayout.MaxRowScrollRegions = 1;
            appearance101.BackColor = System.Drawing.SystemColors.Window;
            appearance101.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbDimension.DisplayLayout.Override.ActiveCellAppearance = appearance101;
            appearance102.BackColor = System.Drawing.SystemColors.Highlight;
            appearance102.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbDimension.DisplayLayout.Override.ActiveRowAppearance = appearance102;
            this.cbDimension.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbDimension.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance103.BackColor = System.Drawing.SystemColors.Window;
            this.cbDimension.DisplayLayout.Override.CardAreaAppearance = appearance103;
            appearance104.BorderColor = System.Drawing.Color.Silver;
            appearance104.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbDimension.DisplayLayout.Override.CellAppearance = appearance104;
            this.cbDimension.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbDimension.DisplayLayout.Override.CellPadding = 0;
            appearance105.BackColor = System.Drawing.SystemColors.Control;
            appearance105.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance105.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance105.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance105.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDimension.DisplayLayout.Override.GroupByRowAppearance = appearance105;
            appearance106.TextHAlignAsString = "Left";
            this.cbDimension.DisplayLayout.Override.HeaderAppearance = appearance106;
            this.cbDimension.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.cbDimension.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance107.BackColor = System.Drawing.SystemColors.Window;
            appearance107.BorderColor = System.Drawing.Color.Silver;
            this.cbDimension.DisplayLayout.Override.RowAppearance = appearance107;
            this.cbDimension.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance108.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbDimension.DisplayLayout.Override.TemplateAddRowAppearance = appearance108;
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
            // tbLinjeLeveret
            // 
            appearance109.BackColorDisabled = System.Drawing.Color.White;
            appearance109.FontData.BoldAsString = "False";
            appearance109.FontData.ItalicAsString = "True";
            appearance109.ForeColorDisabled = System.Drawing.Color.Black;
            appearance109.TextHAlignAsString = "Right";
            appearance109.TextVAlignAsString = "Middle";
            appearance109.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.tbLinjeLeveret.Appearance = appearance109;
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
            appearance110.BackColorDisabled = System.Drawing.Color.White;
            appearance110.FontData.BoldAsString = "False";
            appearance110.FontData.ItalicAsString = "True";
            appearance110.ForeColorDisabled = System.Drawing.Color.Black;
            appearance110.TextHAlignAsString = "Right";
            appearance110.TextVAlignAsString = "Middle";
            appearance110.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.tbLinjeFaktureret.Appearance = appearance110;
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
            // ultraButton1
            // 
            this.ultraButton1.Location = new System.Drawing.Point(974, 86);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(15, 23);
            this.ultraButton1.TabIndex = 5014;
            this.ultraButton1.Text = "ultraButton1";
            this.ultraButton1.Visible = false;
            // 
            // tbRabatblb
            // 
            appearance111.BackColor = System.Drawing.SystemColors.Window;
            appearance111.BackColorDisabled = System.Drawing.Color.White;
            appearance111.FontData.BoldAsString = "False";
            appearance111.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance111.ForeColorDisabled = System.Drawing.Color.Black;
            appearance111.TextHAlignAsString = "Right";
            this.tbRabatblb.Appearance = appearance111;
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
            appearance112.TextHAlignAsString = "Center";
            this.cb_invoice_type.Appearance = appearance112;
            this.cb_invoice_type.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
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
            appearance113.BackColor = System.Drawing.Color.White;
            appearance113.BackColorDisabled = System.Drawing.Color.White;
            appearance113.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance113.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance113.TextHAlignAsString = "Center";
            this.cbBilagsType.Appearance = appearance113;
            this.cbBilagsType.BackColor = System.Drawing.Color.White;
            this.cbBilagsType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbBilagsType.Enabled = false;
            this.cbBilagsType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        }
    }
}
