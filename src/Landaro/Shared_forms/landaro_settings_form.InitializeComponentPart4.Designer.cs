namespace Landaro.Shared_forms
{
    public partial class landaro_settings_form
    {
        private void InitializeComponentPart4()
        {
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
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Felter der skal opdateres hvis man ændre vare-/finansnummer", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(landaro_settings_form));
            this.cb_finance_default_sales_vat.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_finance_default_sales_vat.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance71.BackColor = System.Drawing.SystemColors.Window;
            appearance71.BorderColor = System.Drawing.Color.Silver;
            this.cb_finance_default_sales_vat.DisplayLayout.Override.RowAppearance = appearance71;
            this.cb_finance_default_sales_vat.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance72.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_finance_default_sales_vat.DisplayLayout.Override.TemplateAddRowAppearance = appearance72;
            this.cb_finance_default_sales_vat.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_finance_default_sales_vat.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_finance_default_sales_vat.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.Horizontal;
            this.cb_finance_default_sales_vat.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cb_finance_default_sales_vat.Location = new System.Drawing.Point(246, 38);
            this.cb_finance_default_sales_vat.Name = "cb_finance_default_sales_vat";
            this.cb_finance_default_sales_vat.Size = new System.Drawing.Size(151, 22);
            this.cb_finance_default_sales_vat.TabIndex = 707;
            this.cb_finance_default_sales_vat.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_finance_default_sales_vat_InitializeLayout);
            // 
            // label144
            // 
            this.label144.AutoSize = true;
            this.label144.Location = new System.Drawing.Point(5, 43);
            this.label144.Name = "label144";
            this.label144.Size = new System.Drawing.Size(104, 13);
            this.label144.TabIndex = 706;
            this.label144.Text = "Standard salgsmoms";
            // 
            // cb_finance_default_no_vat
            // 
            appearance73.BackColor = System.Drawing.SystemColors.Window;
            appearance73.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_finance_default_no_vat.DisplayLayout.Appearance = appearance73;
            this.cb_finance_default_no_vat.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_finance_default_no_vat.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance74.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance74.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance74.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance74.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_finance_default_no_vat.DisplayLayout.GroupByBox.Appearance = appearance74;
            appearance75.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_finance_default_no_vat.DisplayLayout.GroupByBox.BandLabelAppearance = appearance75;
            this.cb_finance_default_no_vat.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance76.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance76.BackColor2 = System.Drawing.SystemColors.Control;
            appearance76.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance76.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_finance_default_no_vat.DisplayLayout.GroupByBox.PromptAppearance = appearance76;
            this.cb_finance_default_no_vat.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_finance_default_no_vat.DisplayLayout.MaxRowScrollRegions = 1;
            appearance77.BackColor = System.Drawing.SystemColors.Window;
            appearance77.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_finance_default_no_vat.DisplayLayout.Override.ActiveCellAppearance = appearance77;
            appearance78.BackColor = System.Drawing.SystemColors.Highlight;
            appearance78.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_finance_default_no_vat.DisplayLayout.Override.ActiveRowAppearance = appearance78;
            this.cb_finance_default_no_vat.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_finance_default_no_vat.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance79.BackColor = System.Drawing.SystemColors.Window;
            this.cb_finance_default_no_vat.DisplayLayout.Override.CardAreaAppearance = appearance79;
            appearance80.BorderColor = System.Drawing.Color.Silver;
            appearance80.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_finance_default_no_vat.DisplayLayout.Override.CellAppearance = appearance80;
            this.cb_finance_default_no_vat.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_finance_default_no_vat.DisplayLayout.Override.CellPadding = 0;
            appearance81.BackColor = System.Drawing.SystemColors.Control;
            appearance81.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance81.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance81.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance81.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_finance_default_no_vat.DisplayLayout.Override.GroupByRowAppearance = appearance81;
            appearance82.TextHAlignAsString = "Left";
            this.cb_finance_default_no_vat.DisplayLayout.Override.HeaderAppearance = appearance82;
            this.cb_finance_default_no_vat.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_finance_default_no_vat.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance83.BackColor = System.Drawing.SystemColors.Window;
            appearance83.BorderColor = System.Drawing.Color.Silver;
            this.cb_finance_default_no_vat.DisplayLayout.Override.RowAppearance = appearance83;
            this.cb_finance_default_no_vat.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance84.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_finance_default_no_vat.DisplayLayout.Override.TemplateAddRowAppearance = appearance84;
            this.cb_finance_default_no_vat.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_finance_default_no_vat.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_finance_default_no_vat.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.Horizontal;
            this.cb_finance_default_no_vat.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cb_finance_default_no_vat.Location = new System.Drawing.Point(246, 10);
            this.cb_finance_default_no_vat.Name = "cb_finance_default_no_vat";
            this.cb_finance_default_no_vat.Size = new System.Drawing.Size(151, 22);
            this.cb_finance_default_no_vat.TabIndex = 705;
            this.cb_finance_default_no_vat.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_finance_default_no_vat_InitializeLayout);
            // 
            // label179
            // 
            this.label179.AutoSize = true;
            this.label179.Location = new System.Drawing.Point(5, 15);
            this.label179.Name = "label179";
            this.label179.Size = new System.Drawing.Size(88, 13);
            this.label179.TabIndex = 703;
            this.label179.Text = "Standard momsfri";
            // 
            // ultraExpandableGroupBox2
            // 
            this.ultraExpandableGroupBox2.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            this.ultraExpandableGroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraExpandableGroupBox2.ExpandedSize = new System.Drawing.Size(777, 72);
            this.ultraExpandableGroupBox2.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this.ultraExpandableGroupBox2.Location = new System.Drawing.Point(0, 102);
            this.ultraExpandableGroupBox2.Name = "ultraExpandableGroupBox2";
            this.ultraExpandableGroupBox2.Size = new System.Drawing.Size(777, 72);
            this.ultraExpandableGroupBox2.TabIndex = 712;
            this.ultraExpandableGroupBox2.Text = "Kontogrupper";
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.Cbx_finance_account_groups_on_repports);
            this.ultraExpandableGroupBoxPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel2.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            this.ultraExpandableGroupBoxPanel2.Size = new System.Drawing.Size(771, 50);
            this.ultraExpandableGroupBoxPanel2.TabIndex = 0;
            // 
            // Cbx_finance_account_groups_on_repports
            // 
            this.Cbx_finance_account_groups_on_repports.AutoSize = true;
            this.Cbx_finance_account_groups_on_repports.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Cbx_finance_account_groups_on_repports.Location = new System.Drawing.Point(15, 10);
            this.Cbx_finance_account_groups_on_repports.Name = "Cbx_finance_account_groups_on_repports";
            this.Cbx_finance_account_groups_on_repports.Size = new System.Drawing.Size(538, 17);
            this.Cbx_finance_account_groups_on_repports.TabIndex = 113;
            this.Cbx_finance_account_groups_on_repports.Text = "På udskrifer skal den tag højde for om sammentællinger og overskrifter er med i de" +
                " valgte kontogrupper";
            // 
            // ultraExpandableGroupBox1
            // 
            this.ultraExpandableGroupBox1.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.ultraExpandableGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraExpandableGroupBox1.ExpandedSize = new System.Drawing.Size(777, 102);
            this.ultraExpandableGroupBox1.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this.ultraExpandableGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraExpandableGroupBox1.Name = "ultraExpandableGroupBox1";
            this.ultraExpandableGroupBox1.Size = new System.Drawing.Size(777, 102);
            this.ultraExpandableGroupBox1.TabIndex = 711;
            this.ultraExpandableGroupBox1.Text = "Valuta afrunding";
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.label93);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.label92);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.label19);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tb_max_amount_to_round);
            this.ultraExpandableGroupBoxPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(771, 80);
            this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(13, 50);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(267, 13);
            this.label93.TabIndex = 1033;
            this.label93.Text = "For andre valuta, tjek opsætning under valuta kartotek.";
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(13, 14);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(178, 13);
            this.label92.TabIndex = 1031;
            this.label92.Text = "Beløb max. afrunding regional valuta";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(13, 33);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(268, 13);
            this.label19.TabIndex = 1032;
            this.label19.Text = "Bemærk: Beløbet tastes i +, men gælder for både + og -";
            // 
            // tb_max_amount_to_round
            // 
            appearance85.BackColor = System.Drawing.Color.White;
            this.tb_max_amount_to_round.Appearance = appearance85;
            this.tb_max_amount_to_round.BackColor = System.Drawing.Color.White;
            this.tb_max_amount_to_round.Location = new System.Drawing.Point(320, 10);
            this.tb_max_amount_to_round.MaskInput = "{double:9.2}";
            this.tb_max_amount_to_round.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tb_max_amount_to_round.Name = "tb_max_amount_to_round";
            this.tb_max_amount_to_round.Nullable = true;
            this.tb_max_amount_to_round.NullText = "0";
            this.tb_max_amount_to_round.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tb_max_amount_to_round.PromptChar = ' ';
            this.tb_max_amount_to_round.Size = new System.Drawing.Size(77, 21);
            this.tb_max_amount_to_round.TabIndex = 1030;
            this.tb_max_amount_to_round.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // ultraTabPageControl13
            // 
            this.ultraTabPageControl13.Controls.Add(this.PnlSaleGenereltScroll);
            this.ultraTabPageControl13.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl13.Name = "ultraTabPageControl13";
            this.ultraTabPageControl13.Size = new System.Drawing.Size(777, 679);
            // 
            // PnlSaleGenereltScroll
            // 
            this.PnlSaleGenereltScroll.AutoScroll = true;
            this.PnlSaleGenereltScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox12);
            this.PnlSaleGenereltScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox10);
            this.PnlSaleGenereltScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox9);
            this.PnlSaleGenereltScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox8);
            this.PnlSaleGenereltScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox59);
            this.PnlSaleGenereltScroll.ClientArea.Controls.Add(this.Gb_EstimatedWorkHoursPct);
            this.PnlSaleGenereltScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox7);
            this.PnlSaleGenereltScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox5);
            this.PnlSaleGenereltScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox4);
            this.PnlSaleGenereltScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox6);
            this.PnlSaleGenereltScroll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlSaleGenereltScroll.Location = new System.Drawing.Point(0, 0);
            this.PnlSaleGenereltScroll.Name = "PnlSaleGenereltScroll";
            this.PnlSaleGenereltScroll.Size = new System.Drawing.Size(777, 679);
            this.PnlSaleGenereltScroll.TabIndex = 565;
            // 
            // ultraExpandableGroupBox12
            // 
            this.ultraExpandableGroupBox12.Controls.Add(this.ultraExpandableGroupBoxPanel12);
            this.ultraExpandableGroupBox12.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraExpandableGroupBox12.ExpandedSize = new System.Drawing.Size(777, 633);
            this.ultraExpandableGroupBox12.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this.ultraExpandableGroupBox12.Location = new System.Drawing.Point(0, 1068);
            this.ultraExpandableGroupBox12.Name = "ultraExpandableGroupBox12";
            this.ultraExpandableGroupBox12.Size = new System.Drawing.Size(777, 633);
            this.ultraExpandableGroupBox12.TabIndex = 573;
            this.ultraExpandableGroupBox12.Text = "Indtastning af linjer";
            // 
            // ultraExpandableGroupBoxPanel12
            // 
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.Cbx_so_EstWorkHoursPct_col_upd);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.Cbx_so_EstWorkHoursPct_col_tab);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.Cbx_so_EstWorkHoursPct_col);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.Lbl_so_EstWorkHoursPct_col);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.label170);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_tax_code);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_tax_code_tab);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.label137);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cb_sales_default_linetype);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_serie_no_tab);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_serie_no);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.label132);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_batch_no_tab);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_batch_no);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.label133);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cb_sales_product_lines_auto_complete);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_delivery_now_upd);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.lbl_sale_header_col);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_quantity_upd);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_internal_note_upd);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.label38);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_description_upd);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_avance);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.ultraPictureBox6);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.label2);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_location_upd);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_cost_price);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_discount_upd);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.label22);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_unit_upd);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_list_price);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_price_upd);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.label23);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_list_price_upd);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cb_SO_cal_avance_from);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_cost_price_upd);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_avance_tab);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.label177);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_cost_price_tab);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_dimensions_tab);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_list_price_tab);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_dimensions);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.label39);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.label90);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_unit);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_linetype_tab);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.label37);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.label86);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_internal_note);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_linedate_tab);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_unit_tab);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.label87);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_internal_note_tab);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_price_tab);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.label30);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_price);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_location);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.label25);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_location_tab);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_discount_tab);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.label52);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_discount);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.lbl_sale_header_visible);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.label27);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.lbl_sale_header_tabstop);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_delivery_now_tab);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.label69);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_delivery_now);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_description);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.label70);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_description_tab);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_quantity_tab);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.label68);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.cbx_SO_quantity);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.label67);
            this.ultraExpandableGroupBoxPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel12.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel12.Name = "ultraExpandableGroupBoxPanel12";
            this.ultraExpandableGroupBoxPanel12.Size = new System.Drawing.Size(771, 611);
            this.ultraExpandableGroupBoxPanel12.TabIndex = 0;
            // 
            // Cbx_so_EstWorkHoursPct_col_upd
            // 
            this.Cbx_so_EstWorkHoursPct_col_upd.Location = new System.Drawing.Point(277, 431);
            this.Cbx_so_EstWorkHoursPct_col_upd.Name = "Cbx_so_EstWorkHoursPct_col_upd";
            this.Cbx_so_EstWorkHoursPct_col_upd.Size = new System.Drawing.Size(17, 20);
            this.Cbx_so_EstWorkHoursPct_col_upd.TabIndex = 792;
            this.Cbx_so_EstWorkHoursPct_col_upd.Visible = false;
            // 
            // Cbx_so_EstWorkHoursPct_col_tab
            // 
            this.Cbx_so_EstWorkHoursPct_col_tab.Location = new System.Drawing.Point(202, 431);
            this.Cbx_so_EstWorkHoursPct_col_tab.Name = "Cbx_so_EstWorkHoursPct_col_tab";
            this.Cbx_so_EstWorkHoursPct_col_tab.Size = new System.Drawing.Size(17, 20);
            this.Cbx_so_EstWorkHoursPct_col_tab.TabIndex = 791;
            // 
            // Cbx_so_EstWorkHoursPct_col
            // 
            this.Cbx_so_EstWorkHoursPct_col.Location = new System.Drawing.Point(129, 431);
            this.Cbx_so_EstWorkHoursPct_col.Name = "Cbx_so_EstWorkHoursPct_col";
            this.Cbx_so_EstWorkHoursPct_col.Size = new System.Drawing.Size(17, 20);
            this.Cbx_so_EstWorkHoursPct_col.TabIndex = 790;
            // 
            // Lbl_so_EstWorkHoursPct_col
            // 
            this.Lbl_so_EstWorkHoursPct_col.AutoSize = true;
            this.Lbl_so_EstWorkHoursPct_col.Location = new System.Drawing.Point(8, 435);
            this.Lbl_so_EstWorkHoursPct_col.Name = "Lbl_so_EstWorkHoursPct_col";
            this.Lbl_so_EstWorkHoursPct_col.Size = new System.Drawing.Size(44, 13);
            this.Lbl_so_EstWorkHoursPct_col.TabIndex = 789;
            this.Lbl_so_EstWorkHoursPct_col.Text = "P-Andel";
            // 
            // label170
            // 
            this.label170.AutoSize = true;
            this.label170.Location = new System.Drawing.Point(8, 459);
            this.label170.Name = "label170";
            this.label170.Size = new System.Drawing.Size(59, 13);
            this.label170.TabIndex = 786;
            this.label170.Text = "Momskode";
            // 
            // cbx_SO_tax_code
            // 
            this.cbx_SO_tax_code.Location = new System.Drawing.Point(129, 457);
            this.cbx_SO_tax_code.Name = "cbx_SO_tax_code";
            this.cbx_SO_tax_code.Size = new System.Drawing.Size(17, 22);
            this.cbx_SO_tax_code.TabIndex = 787;
            // 
            // cbx_SO_tax_code_tab
            // 
            this.cbx_SO_tax_code_tab.Location = new System.Drawing.Point(202, 457);
            this.cbx_SO_tax_code_tab.Name = "cbx_SO_tax_code_tab";
            this.cbx_SO_tax_code_tab.Size = new System.Drawing.Size(17, 22);
            this.cbx_SO_tax_code_tab.TabIndex = 788;
            // 
            // label137
            // 
            this.label137.AutoSize = true;
            this.label137.Location = new System.Drawing.Point(8, 40);
            this.label137.Name = "label137";
            this.label137.Size = new System.Drawing.Size(91, 13);
            this.label137.TabIndex = 784;
            this.label137.Text = "Standard linjetype";
            // 
            // cb_sales_default_linetype
            // 
            this.cb_sales_default_linetype.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = ((short)(1));
            valueListItem1.DisplayText = "Vare";
            valueListItem2.DataValue = ((short)(2));
            valueListItem2.DisplayText = "Finans";
            this.cb_sales_default_linetype.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.cb_sales_default_linetype.Location = new System.Drawing.Point(291, 36);
            this.cb_sales_default_linetype.Name = "cb_sales_default_linetype";
            this.cb_sales_default_linetype.Size = new System.Drawing.Size(91, 21);
            this.cb_sales_default_linetype.TabIndex = 785;
            // 
            // cbx_SO_serie_no_tab
            // 
            this.cbx_SO_serie_no_tab.Location = new System.Drawing.Point(202, 559);
            this.cbx_SO_serie_no_tab.Name = "cbx_SO_serie_no_tab";
            this.cbx_SO_serie_no_tab.Size = new System.Drawing.Size(17, 20);
            this.cbx_SO_serie_no_tab.TabIndex = 783;
            // 
            // cbx_SO_serie_no
            // 
            this.cbx_SO_serie_no.Location = new System.Drawing.Point(129, 559);
            this.cbx_SO_serie_no.Name = "cbx_SO_serie_no";
            this.cbx_SO_serie_no.Size = new System.Drawing.Size(17, 20);
            this.cbx_SO_serie_no.TabIndex = 782;
            // 
            // label132
            // 
            this.label132.AutoSize = true;
            this.label132.Location = new System.Drawing.Point(8, 563);
            this.label132.Name = "label132";
            this.label132.Size = new System.Drawing.Size(46, 13);
            this.label132.TabIndex = 781;
            this.label132.Text = "Serie nr.";
            // 
            // cbx_SO_batch_no_tab
            // 
            this.cbx_SO_batch_no_tab.Location = new System.Drawing.Point(202, 534);
            this.cbx_SO_batch_no_tab.Name = "cbx_SO_batch_no_tab";
            this.cbx_SO_batch_no_tab.Size = new System.Drawing.Size(17, 20);
            this.cbx_SO_batch_no_tab.TabIndex = 780;
            // 
            // cbx_SO_batch_no
            // 
            this.cbx_SO_batch_no.Location = new System.Drawing.Point(129, 534);
            this.cbx_SO_batch_no.Name = "cbx_SO_batch_no";
            this.cbx_SO_batch_no.Size = new System.Drawing.Size(17, 20);
            this.cbx_SO_batch_no.TabIndex = 779;
            // 
            // label133
            // 
            this.label133.AutoSize = true;
            this.label133.Location = new System.Drawing.Point(8, 538);
            this.label133.Name = "label133";
            this.label133.Size = new System.Drawing.Size(50, 13);
            this.label133.TabIndex = 778;
            this.label133.Text = "Batch nr.";
            // 
            // cb_sales_product_lines_auto_complete
            // 
            this.cb_sales_product_lines_auto_complete.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_sales_product_lines_auto_complete.Location = new System.Drawing.Point(8, 10);
            this.cb_sales_product_lines_auto_complete.Name = "cb_sales_product_lines_auto_complete";
            this.cb_sales_product_lines_auto_complete.Size = new System.Drawing.Size(374, 20);
            this.cb_sales_product_lines_auto_complete.TabIndex = 113;
            this.cb_sales_product_lines_auto_complete.Text = "Auto udfyld ved indtasting  af vare på linjer";
            // 
            // cbx_SO_delivery_now_upd
            // 
            this.cbx_SO_delivery_now_upd.Location = new System.Drawing.Point(277, 198);
            this.cbx_SO_delivery_now_upd.Name = "cbx_SO_delivery_now_upd";
            this.cbx_SO_delivery_now_upd.Size = new System.Drawing.Size(17, 22);
            this.cbx_SO_delivery_now_upd.TabIndex = 754;
            // 
            // lbl_sale_header_col
            // 
            this.lbl_sale_header_col.AutoSize = true;
            this.lbl_sale_header_col.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_sale_header_col.Location = new System.Drawing.Point(8, 69);
            this.lbl_sale_header_col.Name = "lbl_sale_header_col";
            this.lbl_sale_header_col.Size = new System.Drawing.Size(89, 13);
            this.lbl_sale_header_col.TabIndex = 699;
            this.lbl_sale_header_col.Text = "Kolonne navn:";
            // 
            // cbx_SO_quantity_upd
            // 
            this.cbx_SO_quantity_upd.Location = new System.Drawing.Point(277, 172);
            this.cbx_SO_quantity_upd.Name = "cbx_SO_quantity_upd";
            this.cbx_SO_quantity_upd.Size = new System.Drawing.Size(17, 22);
            this.cbx_SO_quantity_upd.TabIndex = 753;
            // 
            // cbx_SO_internal_note_upd
            // 
            this.cbx_SO_internal_note_upd.Location = new System.Drawing.Point(277, 509);
            this.cbx_SO_internal_note_upd.Name = "cbx_SO_internal_note_upd";
            this.cbx_SO_internal_note_upd.Size = new System.Drawing.Size(17, 22);
            this.cbx_SO_internal_note_upd.TabIndex = 752;
            this.cbx_SO_internal_note_upd.Visible = false;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(8, 330);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(44, 13);
            this.label38.TabIndex = 0;
            this.label38.Text = "Avance";
            // 
            // cbx_SO_description_upd
            // 
            this.cbx_SO_description_upd.Location = new System.Drawing.Point(277, 146);
            this.cbx_SO_description_upd.Name = "cbx_SO_description_upd";
            this.cbx_SO_description_upd.Size = new System.Drawing.Size(17, 22);
            this.cbx_SO_description_upd.TabIndex = 751;
            // 
            // cbx_SO_avance
            // 
            this.cbx_SO_avance.Location = new System.Drawing.Point(129, 328);
            this.cbx_SO_avance.Name = "cbx_SO_avance";
            this.cbx_SO_avance.Size = new System.Drawing.Size(17, 22);
            this.cbx_SO_avance.TabIndex = 1;
            // 
            // ultraPictureBox6
            // 
            this.ultraPictureBox6.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox6.Image = ((object)(resources.GetObject("ultraPictureBox6.Image")));
            this.ultraPictureBox6.Location = new System.Drawing.Point(305, 69);
            this.ultraPictureBox6.Name = "ultraPictureBox6";
            this.ultraPictureBox6.Size = new System.Drawing.Size(12, 14);
            this.ultraPictureBox6.TabIndex = 750;
            ultraToolTipInfo3.ToolTipText = "Felter der skal opdateres hvis man ændre vare-/finansnummer";
            this.ToolTips.SetUltraToolTip(this.ultraPictureBox6, ultraToolTipInfo3);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 278);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Kostpris";
            // 
            // cbx_SO_location_upd
            // 
            this.cbx_SO_location_upd.Location = new System.Drawing.Point(277, 224);
            this.cbx_SO_location_upd.Name = "cbx_SO_location_upd";
            this.cbx_SO_location_upd.Size = new System.Drawing.Size(17, 22);
            this.cbx_SO_location_upd.TabIndex = 749;
            // 
            // cbx_SO_cost_price
            // 
            this.cbx_SO_cost_price.Location = new System.Drawing.Point(129, 276);
            this.cbx_SO_cost_price.Name = "cbx_SO_cost_price";
            this.cbx_SO_cost_price.Size = new System.Drawing.Size(17, 22);
            this.cbx_SO_cost_price.TabIndex = 3;
            // 
            // cbx_SO_discount_upd
            // 
            this.cbx_SO_discount_upd.Location = new System.Drawing.Point(277, 405);
            this.cbx_SO_discount_upd.Name = "cbx_SO_discount_upd";
            this.cbx_SO_discount_upd.Size = new System.Drawing.Size(17, 22);
            this.cbx_SO_discount_upd.TabIndex = 748;
            this.cbx_SO_discount_upd.Visible = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(8, 304);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(45, 13);
            this.label22.TabIndex = 4;
            this.label22.Text = "Listepris";
            // 
            // cbx_SO_unit_upd
            // 
            this.cbx_SO_unit_upd.Location = new System.Drawing.Point(277, 483);
            this.cbx_SO_unit_upd.Name = "cbx_SO_unit_upd";
            this.cbx_SO_unit_upd.Size = new System.Drawing.Size(17, 22);
            this.cbx_SO_unit_upd.TabIndex = 747;
            // 
            // cbx_SO_list_price
            // 
            this.cbx_SO_list_price.Location = new System.Drawing.Point(129, 302);
            this.cbx_SO_list_price.Name = "cbx_SO_list_price";
            this.cbx_SO_list_price.Size = new System.Drawing.Size(17, 22);
            this.cbx_SO_list_price.TabIndex = 5;
            // 
            // cbx_SO_price_upd
            // 
            this.cbx_SO_price_upd.Location = new System.Drawing.Point(277, 379);
            this.cbx_SO_price_upd.Name = "cbx_SO_price_upd";
            this.cbx_SO_price_upd.Size = new System.Drawing.Size(17, 22);
            this.cbx_SO_price_upd.TabIndex = 746;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(8, 356);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(103, 13);
            this.label23.TabIndex = 6;
            this.label23.Text = "Avance beregnes af";
            // 
            // cbx_SO_list_price_upd
            // 
            this.cbx_SO_list_price_upd.Location = new System.Drawing.Point(277, 302);
            this.cbx_SO_list_price_upd.Name = "cbx_SO_list_price_upd";
            this.cbx_SO_list_price_upd.Size = new System.Drawing.Size(17, 22);
            this.cbx_SO_list_price_upd.TabIndex = 745;
            // 
            // cb_SO_cal_avance_from
            // 
            this.cb_SO_cal_avance_from.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem3.DataValue = "cost_price";
            valueListItem3.DisplayText = "Kostpris";
            valueListItem4.DataValue = "list_price";
            valueListItem4.DisplayText = "Listepris";
            this.cb_SO_cal_avance_from.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
            this.cb_SO_cal_avance_from.Location = new System.Drawing.Point(129, 352);
            this.cb_SO_cal_avance_from.Name = "cb_SO_cal_avance_from";
            this.cb_SO_cal_avance_from.Size = new System.Drawing.Size(91, 21);
            this.cb_SO_cal_avance_from.TabIndex = 114;
            // 
            // cbx_SO_cost_price_upd
            // 
            this.cbx_SO_cost_price_upd.Location = new System.Drawing.Point(277, 276);
            this.cbx_SO_cost_price_upd.Name = "cbx_SO_cost_price_upd";
            this.cbx_SO_cost_price_upd.Size = new System.Drawing.Size(17, 22);
            this.cbx_SO_cost_price_upd.TabIndex = 744;
            // 
            // cbx_SO_avance_tab
            // 
            this.cbx_SO_avance_tab.Location = new System.Drawing.Point(202, 328);
            this.cbx_SO_avance_tab.Name = "cbx_SO_avance_tab";
            this.cbx_SO_avance_tab.Size = new System.Drawing.Size(17, 22);
            this.cbx_SO_avance_tab.TabIndex = 115;
            // 
            // label177
            // 
            this.label177.AutoSize = true;
            this.label177.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label177.Location = new System.Drawing.Point(247, 69);
            this.label177.Name = "label177";
            this.label177.Size = new System.Drawing.Size(52, 13);
            this.label177.TabIndex = 743;
            this.label177.Text = "Opdater";
            // 
            // cbx_SO_cost_price_tab
            // 
            this.cbx_SO_cost_price_tab.Location = new System.Drawing.Point(202, 276);
            this.cbx_SO_cost_price_tab.Name = "cbx_SO_cost_price_tab";
            this.cbx_SO_cost_price_tab.Size = new System.Drawing.Size(17, 22);
            this.cbx_SO_cost_price_tab.TabIndex = 116;
            // 
            // cbx_SO_dimensions_tab
            // 
            this.cbx_SO_dimensions_tab.Location = new System.Drawing.Point(202, 250);
            this.cbx_SO_dimensions_tab.Name = "cbx_SO_dimensions_tab";
            this.cbx_SO_dimensions_tab.Size = new System.Drawing.Size(17, 22);
            this.cbx_SO_dimensions_tab.TabIndex = 742;
            // 
            // cbx_SO_list_price_tab
            // 
            this.cbx_SO_list_price_tab.Location = new System.Drawing.Point(202, 302);
            this.cbx_SO_list_price_tab.Name = "cbx_SO_list_price_tab";
            this.cbx_SO_list_price_tab.Size = new System.Drawing.Size(17, 22);
            this.cbx_SO_list_price_tab.TabIndex = 117;
            // 
            // cbx_SO_dimensions
            // 
            this.cbx_SO_dimensions.Location = new System.Drawing.Point(129, 250);
            this.cbx_SO_dimensions.Name = "cbx_SO_dimensions";
            this.cbx_SO_dimensions.Size = new System.Drawing.Size(17, 22);
            this.cbx_SO_dimensions.TabIndex = 741;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(8, 485);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(38, 13);
            this.label39.TabIndex = 121;
            this.label39.Text = "Enhed";
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(8, 252);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(56, 13);
            this.label90.TabIndex = 740;
            this.label90.Text = "Dimension";
            // 
            // cbx_SO_unit
            // 
            this.cbx_SO_unit.Location = new System.Drawing.Point(129, 483);
            this.cbx_SO_unit.Name = "cbx_SO_unit";
            this.cbx_SO_unit.Size = new System.Drawing.Size(17, 22);
            this.cbx_SO_unit.TabIndex = 122;
            // 
            // cbx_SO_linetype_tab
            // 
            this.cbx_SO_linetype_tab.Location = new System.Drawing.Point(202, 120);
            this.cbx_SO_linetype_tab.Name = "cbx_SO_linetype_tab";
            this.cbx_SO_linetype_tab.Size = new System.Drawing.Size(17, 22);
            this.cbx_SO_linetype_tab.TabIndex = 739;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(8, 511);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(58, 13);
            this.label37.TabIndex = 123;
            this.label37.Text = "Intern note";
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(8, 120);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(49, 13);
            this.label86.TabIndex = 738;
            this.label86.Text = "Linjetype";
            // 
            // cbx_SO_internal_note
            // 
            this.cbx_SO_internal_note.Location = new System.Drawing.Point(129, 509);
            this.cbx_SO_internal_note.Name = "cbx_SO_internal_note";
            this.cbx_SO_internal_note.Size = new System.Drawing.Size(17, 22);
            this.cbx_SO_internal_note.TabIndex = 124;
            // 
            // cbx_SO_linedate_tab
            // 
            this.cbx_SO_linedate_tab.Location = new System.Drawing.Point(202, 94);
            this.cbx_SO_linedate_tab.Name = "cbx_SO_linedate_tab";
            this.cbx_SO_linedate_tab.Size = new System.Drawing.Size(17, 22);
            this.cbx_SO_linedate_tab.TabIndex = 737;
            // 
            // cbx_SO_unit_tab
            // 
            this.cbx_SO_unit_tab.Location = new System.Drawing.Point(202, 483);
            this.cbx_SO_unit_tab.Name = "cbx_SO_unit_tab";
            this.cbx_SO_unit_tab.Size = new System.Drawing.Size(17, 22);
            this.cbx_SO_unit_tab.TabIndex = 125;
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(8, 94);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(74, 13);
            this.label87.TabIndex = 736;
            this.label87.Text = "Leveringsdato";
            // 
            // cbx_SO_internal_note_tab
            // 
            this.cbx_SO_internal_note_tab.Location = new System.Drawing.Point(202, 509);
            this.cbx_SO_internal_note_tab.Name = "cbx_SO_internal_note_tab";
            this.cbx_SO_internal_note_tab.Size = new System.Drawing.Size(17, 22);
            this.cbx_SO_internal_note_tab.TabIndex = 126;
            // 
            // cbx_SO_price_tab
            // 
            this.cbx_SO_price_tab.Location = new System.Drawing.Point(202, 379);
            this.cbx_SO_price_tab.Name = "cbx_SO_price_tab";
            this.cbx_SO_price_tab.Size = new System.Drawing.Size(17, 22);
            this.cbx_SO_price_tab.TabIndex = 717;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(8, 226);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(54, 13);
            this.label30.TabIndex = 129;
            this.label30.Text = "Lagersted";
            // 
            // cbx_SO_price
            // 
            this.cbx_SO_price.Location = new System.Drawing.Point(129, 379);
            this.cbx_SO_price.Name = "cbx_SO_price";
            this.cbx_SO_price.Size = new System.Drawing.Size(17, 22);
            this.cbx_SO_price.TabIndex = 716;
            this.cbx_SO_price.Visible = false;
            // 
            // cbx_SO_location
            // 
            this.cbx_SO_location.Location = new System.Drawing.Point(129, 224);
            this.cbx_SO_location.Name = "cbx_SO_location";
            this.cbx_SO_location.Size = new System.Drawing.Size(17, 22);
            this.cbx_SO_location.TabIndex = 130;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(8, 379);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(24, 13);
            this.label25.TabIndex = 715;
            this.label25.Text = "Pris";
            // 
            // cbx_SO_location_tab
            // 
            this.cbx_SO_location_tab.Location = new System.Drawing.Point(202, 224);
            this.cbx_SO_location_tab.Name = "cbx_SO_location_tab";
            this.cbx_SO_location_tab.Size = new System.Drawing.Size(17, 22);
            this.cbx_SO_location_tab.TabIndex = 131;
            // 
            // cbx_SO_discount_tab
            // 
            this.cbx_SO_discount_tab.Location = new System.Drawing.Point(202, 405);
            this.cbx_SO_discount_tab.Name = "cbx_SO_discount_tab";
            this.cbx_SO_discount_tab.Size = new System.Drawing.Size(17, 22);
            this.cbx_SO_discount_tab.TabIndex = 714;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label52.Location = new System.Drawing.Point(9, 586);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(166, 13);
            this.label52.TabIndex = 698;
            this.label52.Text = "(Se også arbejdsordreopsætning!)";
            // 
            // cbx_SO_discount
            // 
            this.cbx_SO_discount.Location = new System.Drawing.Point(129, 405);
            this.cbx_SO_discount.Name = "cbx_SO_discount";
            this.cbx_SO_discount.Size = new System.Drawing.Size(17, 22);
            this.cbx_SO_discount.TabIndex = 713;
            this.cbx_SO_discount.Visible = false;
            // 
            // lbl_sale_header_visible
            // 
            this.lbl_sale_header_visible.AutoSize = true;
            this.lbl_sale_header_visible.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_sale_header_visible.Location = new System.Drawing.Point(117, 69);
            this.lbl_sale_header_visible.Name = "lbl_sale_header_visible";
            this.lbl_sale_header_visible.Size = new System.Drawing.Size(41, 13);
            this.lbl_sale_header_visible.TabIndex = 700;
            this.lbl_sale_header_visible.Text = "Synlig";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(8, 405);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(47, 13);
            this.label27.TabIndex = 712;
            this.label27.Text = "Rabat %";
            // 
            // lbl_sale_header_tabstop
            // 
            this.lbl_sale_header_tabstop.AutoSize = true;
            this.lbl_sale_header_tabstop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_sale_header_tabstop.Location = new System.Drawing.Point(187, 69);
            this.lbl_sale_header_tabstop.Name = "lbl_sale_header_tabstop";
            this.lbl_sale_header_tabstop.Size = new System.Drawing.Size(53, 13);
            this.lbl_sale_header_tabstop.TabIndex = 701;
            this.lbl_sale_header_tabstop.Text = "Tabstop";
            // 
            // cbx_SO_delivery_now_tab
            // 
            this.cbx_SO_delivery_now_tab.Location = new System.Drawing.Point(202, 198);
            this.cbx_SO_delivery_now_tab.Name = "cbx_SO_delivery_now_tab";
            this.cbx_SO_delivery_now_tab.Size = new System.Drawing.Size(17, 22);
            this.cbx_SO_delivery_now_tab.TabIndex = 711;
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(8, 148);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(60, 13);
            this.label69.TabIndex = 703;
            this.label69.Text = "Betegnelse";
            // 
            // cbx_SO_delivery_now
            // 
            this.cbx_SO_delivery_now.Location = new System.Drawing.Point(129, 198);
            this.cbx_SO_delivery_now.Name = "cbx_SO_delivery_now";
        }
    }
}
