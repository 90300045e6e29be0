namespace Landaro.Salg
{
    /// <summary>
    /// Summary description for sales_order_form.
    /// </summary>
    public partial class sales_order_form : System.Windows.Forms.Form
    {
        private void InitializeComponentPart3()
        {
            Infragistics.Win.ValueListItem valueListItem31 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem32 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem33 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem34 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem35 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem36 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance129 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance130 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance131 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance132 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem37 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem38 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem39 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem40 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem41 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem42 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem43 = new Infragistics.Win.ValueListItem();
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
            Infragistics.Win.Appearance appearance144 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance183 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance184 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance185 = new Infragistics.Win.Appearance();

            // 
            // cbBilagsType
            // 
            valueListItem31.DataValue = "0";
            valueListItem31.DisplayText = "Ingen type";
            valueListItem32.DataValue = ((short)(1));
            valueListItem32.DisplayText = "Tilbud";
            valueListItem33.DataValue = ((short)(2));
            valueListItem33.DisplayText = "Ordre";
            valueListItem34.DataValue = ((short)(3));
            valueListItem34.DisplayText = "Arbejdsordre";
            valueListItem35.DataValue = ((short)(4));
            valueListItem35.DisplayText = "Faktura";
            valueListItem36.DataValue = ((short)(5));
            valueListItem36.DisplayText = "Kreditnota";
            this.cbBilagsType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
                    valueListItem31,
                    valueListItem32,
                    valueListItem33,
                    valueListItem34,
                    valueListItem35,
                    valueListItem36});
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
            appearance129.BackColor = System.Drawing.Color.White;
            this.cbGruppe.Appearance = appearance129;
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
            this.lErrorText.AutoSize = true;
            appearance130.BackColor = System.Drawing.Color.Transparent;
            appearance130.ForeColor = System.Drawing.Color.Red;
            appearance130.TextHAlignAsString = "Left";
            this.lErrorText.Appearance = appearance130;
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
            appearance131.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance131.TextHAlignAsString = "Center";
            this.tbValutaInvoice.Appearance = appearance131;
            this.tbValutaInvoice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tbValutaInvoice.Enabled = false;
            this.tbValutaInvoice.Location = new System.Drawing.Point(864, 146);
            this.tbValutaInvoice.Name = "tbValutaInvoice";
            this.tbValutaInvoice.ReadOnly = true;
            this.tbValutaInvoice.Size = new System.Drawing.Size(48, 21);
            this.tbValutaInvoice.TabIndex = 1014;
            this.tbValutaInvoice.TabStop = false;
            // 
            // btn_change_debitor
            // 
            appearance132.Image = Landaro.Salg.Properties.Resources.change;
            this.btn_change_debitor.Appearance = appearance132;
            this.btn_change_debitor.Location = new System.Drawing.Point(187, 20);
            this.btn_change_debitor.Name = "btn_change_debitor";
            this.btn_change_debitor.Size = new System.Drawing.Size(60, 20);
            this.btn_change_debitor.TabIndex = 1013;
            this.btn_change_debitor.Text = "skift";
            this.btn_change_debitor.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btn_change_debitor.Click += new System.EventHandler(this.btn_change_debitor_Click);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(10, 177);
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
            this.label45.Location = new System.Drawing.Point(259, 177);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(34, 13);
            this.label45.TabIndex = 211;
            this.label45.Text = "Tekst";
            // 
            // cbOrdreStatus
            // 
            this.cbOrdreStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbOrdreStatus.Enabled = false;
            this.cbOrdreStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem37.DataValue = "Oprettet";
            valueListItem37.DisplayText = "Oprettet";
            valueListItem38.DataValue = "Tilbud";
            valueListItem38.DisplayText = "Tilbud";
            valueListItem39.DataValue = "Bekræftet";
            valueListItem39.DisplayText = "Bekræftet";
            valueListItem40.DataValue = "Leveret";
            valueListItem40.DisplayText = "Leveret";
            valueListItem41.DataValue = "Restordre";
            valueListItem41.DisplayText = "Restordre";
            valueListItem42.DataValue = "Faktureret";
            valueListItem42.DisplayText = "Faktureret";
            valueListItem43.DataValue = "Spærret";
            valueListItem43.DisplayText = "Spærret";
            this.cbOrdreStatus.Items.AddRange(new Infragistics.Win.ValueListItem[] {
                    valueListItem37,
                    valueListItem38,
                    valueListItem39,
                    valueListItem40,
                    valueListItem41,
                    valueListItem42,
                    valueListItem43});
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
            this.label43.Size = new System.Drawing.Size(37, 13);
            this.label43.TabIndex = 116;
            this.label43.Text = "Status";
            // 
            // tbEanFinKonto
            // 
            this.tbEanFinKonto.AccessibleDescription = "";
            this.tbEanFinKonto.AccessibleName = "";
            appearance133.BackColor = System.Drawing.Color.White;
            appearance133.ForeColor = System.Drawing.SystemColors.GrayText;
            appearance133.ForeColorDisabled = System.Drawing.Color.Black;
            appearance133.TextHAlignAsString = "Center";
            this.tbEanFinKonto.Appearance = appearance133;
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
            this.tbKundeRef.AccessibleDescription = "";
            this.tbKundeRef.AccessibleName = "";
            appearance134.ForeColor = System.Drawing.SystemColors.GrayText;
            appearance134.ForeColorDisabled = System.Drawing.Color.Black;
            appearance134.TextHAlignAsString = "Center";
            this.tbKundeRef.Appearance = appearance134;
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
            // tbPDFMail_tmp
            // 
            this.tbPDFMail_tmp.AccessibleDescription = "";
            this.tbPDFMail_tmp.AccessibleName = "";
            this.tbPDFMail_tmp.Location = new System.Drawing.Point(607, 146);
            this.tbPDFMail_tmp.Name = "tbPDFMail_tmp";
            this.tbPDFMail_tmp.ReadOnly = true;
            this.tbPDFMail_tmp.Size = new System.Drawing.Size(180, 21);
            this.tbPDFMail_tmp.TabIndex = 210;
            this.tbPDFMail_tmp.Visible = false;
            // 
            // cbPrisKode
            // 
            appearance135.BackColor = System.Drawing.Color.White;
            appearance135.BackColorDisabled = System.Drawing.Color.White;
            appearance135.ForeColor = System.Drawing.Color.Black;
            appearance135.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbPrisKode.Appearance = appearance135;
            appearance136.BackColor = System.Drawing.SystemColors.Window;
            appearance136.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbPrisKode.DisplayLayout.Appearance = appearance136;
            this.cbPrisKode.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbPrisKode.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance137.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance137.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance137.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance137.BorderColor = System.Drawing.SystemColors.Window;
            this.cbPrisKode.DisplayLayout.GroupByBox.Appearance = appearance137;
            appearance138.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbPrisKode.DisplayLayout.GroupByBox.BandLabelAppearance = appearance138;
            this.cbPrisKode.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance139.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance139.BackColor2 = System.Drawing.SystemColors.Control;
            appearance139.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance139.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbPrisKode.DisplayLayout.GroupByBox.PromptAppearance = appearance139;
            this.cbPrisKode.DisplayLayout.MaxColScrollRegions = 1;
            this.cbPrisKode.DisplayLayout.MaxRowScrollRegions = 1;
            appearance140.BackColor = System.Drawing.SystemColors.Window;
            appearance140.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbPrisKode.DisplayLayout.Override.ActiveCellAppearance = appearance140;
            appearance141.BackColor = System.Drawing.SystemColors.Highlight;
            appearance141.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbPrisKode.DisplayLayout.Override.ActiveRowAppearance = appearance141;
            this.cbPrisKode.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbPrisKode.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance142.BackColor = System.Drawing.SystemColors.Window;
            this.cbPrisKode.DisplayLayout.Override.CardAreaAppearance = appearance142;
            appearance143.BorderColor = System.Drawing.Color.Silver;
            appearance143.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbPrisKode.DisplayLayout.Override.CellAppearance = appearance143;
            this.cbPrisKode.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbPrisKode.DisplayLayout.Override.CellPadding = 0;
            appearance144.BackColor = System.Drawing.SystemColors.Control;
            appearance144.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance144.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance144.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance144.BorderColor = System.Drawing.SystemColors.Window;
            this.cbPrisKode.DisplayLayout.Override.GroupByRowAppearance = appearance144;
            appearance145.TextHAlignAsString = "Left";
            this.cbPrisKode.DisplayLayout.Override.HeaderAppearance = appearance145;
            this.cbPrisKode.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbPrisKode.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance146.BackColor = System.Drawing.SystemColors.Window;
            appearance146.BorderColor = System.Drawing.Color.Silver;
            this.cbPrisKode.DisplayLayout.Override.RowAppearance = appearance146;
            this.cbPrisKode.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance147.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbPrisKode.DisplayLayout.Override.TemplateAddRowAppearance = appearance147;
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
            this.tbEankontakt.AccessibleDescription = "";
            this.tbEankontakt.AccessibleName = "";
            appearance148.BackColor = System.Drawing.Color.White;
            appearance148.TextHAlignAsString = "Center";
            this.tbEankontakt.Appearance = appearance148;
            this.tbEankontakt.BackColor = System.Drawing.Color.White;
            this.tbEankontakt.Location = new System.Drawing.Point(607, 71);
            this.tbEankontakt.Name = "tbEankontakt";
            this.tbEankontakt.ReadOnly = true;
            this.tbEankontakt.Size = new System.Drawing.Size(180, 21);
            this.tbEankontakt.TabIndex = 180;
            // 
            // tbEAN
            // 
            this.tbEAN.AccessibleDescription = "";
            this.tbEAN.AccessibleName = "";
            appearance149.BackColor = System.Drawing.Color.White;
            appearance149.TextHAlignAsString = "Center";
            this.tbEAN.Appearance = appearance149;
            this.tbEAN.BackColor = System.Drawing.Color.White;
            this.tbEAN.Location = new System.Drawing.Point(607, 46);
            this.tbEAN.Name = "tbEAN";
            this.tbEAN.ReadOnly = true;
            this.tbEAN.Size = new System.Drawing.Size(180, 21);
            this.tbEAN.TabIndex = 170;
            // 
            // tbOrdreReference
            // 
            this.tbOrdreReference.AccessibleDescription = "";
            this.tbOrdreReference.AccessibleName = "";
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
            this.label38.Size = new System.Drawing.Size(56, 13);
            this.label38.TabIndex = 94;
            this.label38.Text = "PDF Email";
            this.label38.Visible = false;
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
            appearance150.BackColor = System.Drawing.Color.White;
            appearance150.BackColorDisabled = System.Drawing.Color.White;
            appearance150.ForeColorDisabled = System.Drawing.Color.Black;
            appearance150.TextHAlignAsString = "Center";
            this.cbLevDato.Appearance = appearance150;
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
            appearance151.BackColor = System.Drawing.Color.White;
            appearance151.ForeColor = System.Drawing.Color.Black;
            appearance151.ForeColorDisabled = System.Drawing.Color.Black;
            appearance151.TextHAlignAsString = "Center";
            this.tbBilagsnr.Appearance = appearance151;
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
            appearance152.BackColor = System.Drawing.Color.White;
            this.tbFakBy.Appearance = appearance152;
            this.tbFakBy.BackColor = System.Drawing.Color.White;
            this.tbFakBy.Location = new System.Drawing.Point(127, 146);
            this.tbFakBy.Name = "tbFakBy";
            this.tbFakBy.ReadOnly = true;
            this.tbFakBy.Size = new System.Drawing.Size(120, 21);
            this.tbFakBy.TabIndex = 70;
            // 
            // tbFakPostNr
            // 
            appearance153.BackColor = System.Drawing.Color.White;
            this.tbFakPostNr.Appearance = appearance153;
            this.tbFakPostNr.BackColor = System.Drawing.Color.White;
            this.tbFakPostNr.Location = new System.Drawing.Point(67, 146);
            this.tbFakPostNr.Name = "tbFakPostNr";
            this.tbFakPostNr.ReadOnly = true;
            this.tbFakPostNr.Size = new System.Drawing.Size(54, 21);
            this.tbFakPostNr.TabIndex = 60;
            this.tbFakPostNr.Leave += new System.EventHandler(this.tbFakPostNr_Leave);
            // 
            // tbFakAdr2
            // 
            appearance154.BackColor = System.Drawing.Color.White;
            this.tbFakAdr2.Appearance = appearance154;
            this.tbFakAdr2.BackColor = System.Drawing.Color.White;
            this.tbFakAdr2.Location = new System.Drawing.Point(67, 121);
            this.tbFakAdr2.Name = "tbFakAdr2";
            this.tbFakAdr2.ReadOnly = true;
            this.tbFakAdr2.Size = new System.Drawing.Size(180, 21);
            this.tbFakAdr2.TabIndex = 50;
            // 
            // tbFakAdr1
            // 
            appearance155.BackColor = System.Drawing.Color.White;
            this.tbFakAdr1.Appearance = appearance155;
            this.tbFakAdr1.BackColor = System.Drawing.Color.White;
            this.tbFakAdr1.Location = new System.Drawing.Point(67, 96);
            this.tbFakAdr1.Name = "tbFakAdr1";
            this.tbFakAdr1.ReadOnly = true;
            this.tbFakAdr1.Size = new System.Drawing.Size(180, 21);
            this.tbFakAdr1.TabIndex = 40;
            // 
            // tbFakAtt
            // 
            appearance156.BackColor = System.Drawing.Color.White;
            this.tbFakAtt.Appearance = appearance156;
            this.tbFakAtt.BackColor = System.Drawing.Color.White;
            this.tbFakAtt.Location = new System.Drawing.Point(67, 71);
            this.tbFakAtt.Name = "tbFakAtt";
            this.tbFakAtt.ReadOnly = true;
            this.tbFakAtt.Size = new System.Drawing.Size(180, 21);
            this.tbFakAtt.TabIndex = 30;
            // 
            // tbFakNavn
            // 
            appearance157.BackColor = System.Drawing.Color.White;
            this.tbFakNavn.Appearance = appearance157;
            this.tbFakNavn.BackColor = System.Drawing.Color.White;
            this.tbFakNavn.Location = new System.Drawing.Point(67, 46);
            this.tbFakNavn.Name = "tbFakNavn";
            this.tbFakNavn.ReadOnly = true;
            this.tbFakNavn.Size = new System.Drawing.Size(180, 21);
            this.tbFakNavn.TabIndex = 20;
            // 
            // cbForfald
            // 
            appearance158.BackColor = System.Drawing.Color.White;
            appearance158.BackColorDisabled = System.Drawing.Color.White;
            appearance158.ForeColorDisabled = System.Drawing.Color.Black;
            appearance158.TextHAlignAsString = "Center";
            this.cbForfald.Appearance = appearance158;
            this.cbForfald.BackColor = System.Drawing.Color.White;
            this.cbForfald.Location = new System.Drawing.Point(864, 46);
            this.cbForfald.Name = "cbForfald";
            this.cbForfald.NonAutoSizeHeight = 21;
            this.cbForfald.ReadOnly = true;
            this.cbForfald.Size = new System.Drawing.Size(106, 21);
            this.cbForfald.TabIndex = 230;
            this.cbForfald.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);
            // 
            // cbBilagsDato
            // 
            appearance159.BackColor = System.Drawing.Color.White;
            appearance159.BackColorDisabled = System.Drawing.Color.White;
            appearance159.ForeColorDisabled = System.Drawing.Color.Black;
            appearance159.TextHAlignAsString = "Center";
            this.cbBilagsDato.Appearance = appearance159;
            this.cbBilagsDato.BackColor = System.Drawing.Color.White;
            this.cbBilagsDato.Location = new System.Drawing.Point(864, 22);
            this.cbBilagsDato.Name = "cbBilagsDato";
            this.cbBilagsDato.NonAutoSizeHeight = 21;
            this.cbBilagsDato.ReadOnly = true;
            this.cbBilagsDato.Size = new System.Drawing.Size(106, 21);
            this.cbBilagsDato.TabIndex = 220;
            this.cbBilagsDato.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);
            // 
            // cbBetaling
            // 
            appearance160.BackColor = System.Drawing.Color.White;
            appearance160.BackColorDisabled = System.Drawing.Color.White;
            appearance160.ForeColor = System.Drawing.Color.Black;
            appearance160.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbBetaling.Appearance = appearance160;
            appearance161.BackColor = System.Drawing.SystemColors.Window;
            appearance161.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbBetaling.DisplayLayout.Appearance = appearance161;
            this.cbBetaling.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbBetaling.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance162.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance162.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance162.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance162.BorderColor = System.Drawing.SystemColors.Window;
            this.cbBetaling.DisplayLayout.GroupByBox.Appearance = appearance162;
            appearance163.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbBetaling.DisplayLayout.GroupByBox.BandLabelAppearance = appearance163;
            this.cbBetaling.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance164.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance164.BackColor2 = System.Drawing.SystemColors.Control;
            appearance164.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance164.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbBetaling.DisplayLayout.GroupByBox.PromptAppearance = appearance164;
            this.cbBetaling.DisplayLayout.MaxColScrollRegions = 1;
            this.cbBetaling.DisplayLayout.MaxRowScrollRegions = 1;
            appearance165.BackColor = System.Drawing.SystemColors.Window;
            appearance165.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbBetaling.DisplayLayout.Override.ActiveCellAppearance = appearance165;
            appearance166.BackColor = System.Drawing.SystemColors.Highlight;
            appearance166.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbBetaling.DisplayLayout.Override.ActiveRowAppearance = appearance166;
            this.cbBetaling.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbBetaling.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance167.BackColor = System.Drawing.SystemColors.Window;
            this.cbBetaling.DisplayLayout.Override.CardAreaAppearance = appearance167;
            appearance168.BorderColor = System.Drawing.Color.Silver;
            appearance168.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbBetaling.DisplayLayout.Override.CellAppearance = appearance168;
            this.cbBetaling.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbBetaling.DisplayLayout.Override.CellPadding = 0;
            appearance169.BackColor = System.Drawing.SystemColors.Control;
            appearance169.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance169.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance169.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance169.BorderColor = System.Drawing.SystemColors.Window;
            this.cbBetaling.DisplayLayout.Override.GroupByRowAppearance = appearance169;
            appearance170.TextHAlignAsString = "Left";
            this.cbBetaling.DisplayLayout.Override.HeaderAppearance = appearance170;
            this.cbBetaling.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbBetaling.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance171.BackColor = System.Drawing.SystemColors.Window;
            appearance171.BorderColor = System.Drawing.Color.Silver;
            this.cbBetaling.DisplayLayout.Override.RowAppearance = appearance171;
            this.cbBetaling.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance172.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbBetaling.DisplayLayout.Override.TemplateAddRowAppearance = appearance172;
            this.cbBetaling.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbBetaling.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbBetaling.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbBetaling.Location = new System.Drawing.Point(339, 97);
            this.cbBetaling.Name = "cbBetaling";
            this.cbBetaling.ReadOnly = true;
            this.cbBetaling.Size = new System.Drawing.Size(180, 22);
            this.cbBetaling.TabIndex = 120;
            this.cbBetaling.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbBetaling_InitializeLayout);
            // 
            // cbFakKundeNr
            // 
            appearance173.BackColor = System.Drawing.Color.White;
            appearance173.BackColorDisabled = System.Drawing.Color.White;
            appearance173.ForeColor = System.Drawing.Color.Black;
            appearance173.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbFakKundeNr.Appearance = appearance173;
            appearance174.BackColor = System.Drawing.SystemColors.Window;
            appearance174.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbFakKundeNr.DisplayLayout.Appearance = appearance174;
            this.cbFakKundeNr.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbFakKundeNr.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance175.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance175.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance175.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance175.BorderColor = System.Drawing.SystemColors.Window;
            this.cbFakKundeNr.DisplayLayout.GroupByBox.Appearance = appearance175;
            appearance176.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbFakKundeNr.DisplayLayout.GroupByBox.BandLabelAppearance = appearance176;
            this.cbFakKundeNr.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance177.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance177.BackColor2 = System.Drawing.SystemColors.Control;
            appearance177.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance177.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbFakKundeNr.DisplayLayout.GroupByBox.PromptAppearance = appearance177;
            this.cbFakKundeNr.DisplayLayout.MaxColScrollRegions = 1;
            this.cbFakKundeNr.DisplayLayout.MaxRowScrollRegions = 1;
            appearance178.BackColor = System.Drawing.SystemColors.Window;
            appearance178.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbFakKundeNr.DisplayLayout.Override.ActiveCellAppearance = appearance178;
            appearance179.BackColor = System.Drawing.SystemColors.Highlight;
            appearance179.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbFakKundeNr.DisplayLayout.Override.ActiveRowAppearance = appearance179;
            this.cbFakKundeNr.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbFakKundeNr.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance180.BackColor = System.Drawing.SystemColors.Window;
            this.cbFakKundeNr.DisplayLayout.Override.CardAreaAppearance = appearance180;
            appearance181.BorderColor = System.Drawing.Color.Silver;
            appearance181.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbFakKundeNr.DisplayLayout.Override.CellAppearance = appearance181;
            this.cbFakKundeNr.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbFakKundeNr.DisplayLayout.Override.CellPadding = 0;
            appearance182.BackColor = System.Drawing.SystemColors.Control;
            appearance182.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance182.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance182.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance182.BorderColor = System.Drawing.SystemColors.Window;
            this.cbFakKundeNr.DisplayLayout.Override.GroupByRowAppearance = appearance182;
            appearance183.TextHAlignAsString = "Left";
            this.cbFakKundeNr.DisplayLayout.Override.HeaderAppearance = appearance183;
            this.cbFakKundeNr.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbFakKundeNr.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance184.BackColor = System.Drawing.SystemColors.Window;
            appearance184.BorderColor = System.Drawing.Color.Silver;
            this.cbFakKundeNr.DisplayLayout.Override.RowAppearance = appearance184;
            this.cbFakKundeNr.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance185.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbFakKundeNr.DisplayLayout.Override.TemplateAddRowAppearance = appearance185;
            this.cbFakKundeNr.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbFakKundeNr.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbFakKundeNr.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbFakKundeNr.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.cbFakKundeNr.Location = new System.Drawing.Point(67, 21);
            this.cbFakKundeNr.Name = "cbFakKundeNr";
            this.cbFakKundeNr.ReadOnly = true;
            this.cbFakKundeNr.Size = new System.Drawing.Size(115, 22);
            this.cbFakKundeNr.TabIndex = 10;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(259, 102);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(45, 13);
            this.label13.TabIndex = 56;
            this.label13.Text = "Betaling";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(795, 50);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(39, 13);
            this.label11.TabIndex = 55;
            this.label11.Text = "Forfald";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(795, 25);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(30, 13);
            this.label10.TabIndex = 54;
            this.label10.Text = "Dato";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(259, 51);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(71, 13);
            this.label8.TabIndex = 53;
            this.label8.Text = "Dokument nr.";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 150);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 13);
            this.label6.TabIndex = 52;
            this.label6.Text = "Postnr./by";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 125);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 13);
            this.label5.TabIndex = 51;
            this.label5.Text = "Adresse 2";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 13);
            this.label4.TabIndex = 50;
            this.label4.Text = "Adresse 1";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 13);
            this.label3.TabIndex = 48;
            this.label3.Text = "Att.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 47;
            this.label2.Text = "Navn";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 46;
            this.label1.Text = "Kundenr.";
            // 
            // splitter_line
            // 
            this.splitter_line.BackColor = System.Drawing.Color.White;
            this.splitter_line.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter_line.Location = new System.Drawing.Point(0, 613);
            this.splitter_line.Name = "splitter_line";
            this.splitter_line.RestoreExtent = 60;
            this.splitter_line.Size = new System.Drawing.Size(1430, 8);
            this.splitter_line.TabIndex = 573;
            // 
            // pLinjer
            // 
            this.pLinjer.BackColor = System.Drawing.Color.White;

        }
    }
}
