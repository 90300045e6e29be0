namespace Landaro.Shared_forms
{
    public partial class Work_order_2021
    {
        private void InitializeComponentPart5()
        {
            Infragistics.Win.Appearance appearance126 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance127 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance128 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance129 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance144 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance145 = new Infragistics.Win.Appearance();
            appearance126.BackColor = System.Drawing.SystemColors.Window;
            appearance126.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbFakKundeNr.DisplayLayout.Override.ActiveCellAppearance = appearance126;
            appearance127.BackColor = System.Drawing.SystemColors.Highlight;
            appearance127.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbFakKundeNr.DisplayLayout.Override.ActiveRowAppearance = appearance127;
            this.cbFakKundeNr.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbFakKundeNr.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance128.BackColor = System.Drawing.SystemColors.Window;
            this.cbFakKundeNr.DisplayLayout.Override.CardAreaAppearance = appearance128;
            appearance129.BorderColor = System.Drawing.Color.Silver;
            appearance129.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbFakKundeNr.DisplayLayout.Override.CellAppearance = appearance129;
            this.cbFakKundeNr.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.cbFakKundeNr.DisplayLayout.Override.CellPadding = 0;
            appearance130.BackColor = System.Drawing.SystemColors.Control;
            appearance130.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance130.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance130.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance130.BorderColor = System.Drawing.SystemColors.Window;
            this.cbFakKundeNr.DisplayLayout.Override.GroupByRowAppearance = appearance130;
            appearance131.TextHAlignAsString = "Left";
            this.cbFakKundeNr.DisplayLayout.Override.HeaderAppearance = appearance131;
            this.cbFakKundeNr.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbFakKundeNr.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance132.BackColor = System.Drawing.SystemColors.Window;
            appearance132.BorderColor = System.Drawing.Color.Silver;
            this.cbFakKundeNr.DisplayLayout.Override.RowAppearance = appearance132;
            this.cbFakKundeNr.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance133.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbFakKundeNr.DisplayLayout.Override.TemplateAddRowAppearance = appearance133;
            this.cbFakKundeNr.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbFakKundeNr.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbFakKundeNr.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbFakKundeNr.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.cbFakKundeNr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbFakKundeNr.Location = new System.Drawing.Point(67, 25);
            this.cbFakKundeNr.Name = "cbFakKundeNr";
            this.cbFakKundeNr.ReadOnly = true;
            this.cbFakKundeNr.Size = new System.Drawing.Size(115, 22);
            this.cbFakKundeNr.TabIndex = 10;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(255, 129);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(45, 13);
            this.label13.TabIndex = 56;
            this.label13.Text = "Betaling";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(785, 55);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(39, 13);
            this.label11.TabIndex = 55;
            this.label11.Text = "Forfald";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(255, 79);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(47, 13);
            this.label8.TabIndex = 53;
            this.label8.Text = "Bilagsnr.";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(10, 154);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 13);
            this.label6.TabIndex = 52;
            this.label6.Text = "Postnr./by";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(10, 129);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 13);
            this.label5.TabIndex = 51;
            this.label5.Text = "Adresse 2";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(10, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 13);
            this.label4.TabIndex = 50;
            this.label4.Text = "Adresse 1";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(10, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 13);
            this.label3.TabIndex = 48;
            this.label3.Text = "Att.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(10, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 47;
            this.label2.Text = "Navn";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(10, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 46;
            this.label1.Text = "Kundenr.";
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.gbDebinfoLev);
            this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(1534, 228);
            // 
            // gbDebinfoLev
            // 
            this.gbDebinfoLev.Controls.Add(this.cb_delivery);
            this.gbDebinfoLev.Controls.Add(this.l_delivery);
            this.gbDebinfoLev.Controls.Add(this.tbLevLand);
            this.gbDebinfoLev.Controls.Add(this.tbLevVAT);
            this.gbDebinfoLev.Controls.Add(this.label62);
            this.gbDebinfoLev.Controls.Add(this.label61);
            this.gbDebinfoLev.Controls.Add(this.Tbx_LevEmail);
            this.gbDebinfoLev.Controls.Add(this.label103);
            this.gbDebinfoLev.Controls.Add(this.Tbx_LevMobil);
            this.gbDebinfoLev.Controls.Add(this.label102);
            this.gbDebinfoLev.Controls.Add(this.Tbx_LevTlf);
            this.gbDebinfoLev.Controls.Add(this.label101);
            this.gbDebinfoLev.Controls.Add(this.Tbx_LevKundeNr);
            this.gbDebinfoLev.Controls.Add(this.label49);
            this.gbDebinfoLev.Controls.Add(this.tbLevBy);
            this.gbDebinfoLev.Controls.Add(this.tbLevPostNr);
            this.gbDebinfoLev.Controls.Add(this.tbLevAdr2);
            this.gbDebinfoLev.Controls.Add(this.tbLevAdr1);
            this.gbDebinfoLev.Controls.Add(this.tbLevAtt);
            this.gbDebinfoLev.Controls.Add(this.tbLevNavn);
            this.gbDebinfoLev.Controls.Add(this.label42);
            this.gbDebinfoLev.Controls.Add(this.label43);
            this.gbDebinfoLev.Controls.Add(this.label44);
            this.gbDebinfoLev.Controls.Add(this.label45);
            this.gbDebinfoLev.Controls.Add(this.label46);
            this.gbDebinfoLev.Controls.Add(this.label47);
            this.gbDebinfoLev.Controls.Add(this.eCompany);
            this.gbDebinfoLev.Controls.Add(this.cbLevering);
            this.gbDebinfoLev.Controls.Add(this.label48);
            this.gbDebinfoLev.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDebinfoLev.Location = new System.Drawing.Point(0, 0);
            this.gbDebinfoLev.Name = "gbDebinfoLev";
            this.gbDebinfoLev.Size = new System.Drawing.Size(1534, 228);
            this.gbDebinfoLev.TabIndex = 566;
            this.gbDebinfoLev.Text = "Leveringskunde indstillinger";
            this.gbDebinfoLev.Click += new System.EventHandler(this.GbDebinfoLev_Click);
            // 
            // cb_delivery
            // 
            this.cb_delivery.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            this.cb_delivery.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cb_delivery.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance134.BackColor = System.Drawing.SystemColors.Window;
            appearance134.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_delivery.DisplayLayout.Appearance = appearance134;
            this.cb_delivery.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_delivery.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance135.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance135.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance135.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance135.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_delivery.DisplayLayout.GroupByBox.Appearance = appearance135;
            appearance136.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_delivery.DisplayLayout.GroupByBox.BandLabelAppearance = appearance136;
            this.cb_delivery.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance137.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance137.BackColor2 = System.Drawing.SystemColors.Control;
            appearance137.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance137.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_delivery.DisplayLayout.GroupByBox.PromptAppearance = appearance137;
            this.cb_delivery.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_delivery.DisplayLayout.MaxRowScrollRegions = 1;
            appearance138.BackColor = System.Drawing.SystemColors.Window;
            appearance138.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_delivery.DisplayLayout.Override.ActiveCellAppearance = appearance138;
            appearance139.BackColor = System.Drawing.SystemColors.Highlight;
            appearance139.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_delivery.DisplayLayout.Override.ActiveRowAppearance = appearance139;
            this.cb_delivery.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_delivery.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance140.BackColor = System.Drawing.SystemColors.Window;
            this.cb_delivery.DisplayLayout.Override.CardAreaAppearance = appearance140;
            appearance141.BorderColor = System.Drawing.Color.Silver;
            appearance141.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_delivery.DisplayLayout.Override.CellAppearance = appearance141;
            this.cb_delivery.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.cb_delivery.DisplayLayout.Override.CellPadding = 0;
            appearance142.BackColor = System.Drawing.SystemColors.Control;
            appearance142.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance142.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance142.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance142.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_delivery.DisplayLayout.Override.GroupByRowAppearance = appearance142;
            appearance143.TextHAlignAsString = "Left";
            this.cb_delivery.DisplayLayout.Override.HeaderAppearance = appearance143;
            this.cb_delivery.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_delivery.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance144.BackColor = System.Drawing.SystemColors.Window;
            appearance144.BorderColor = System.Drawing.Color.Silver;
            this.cb_delivery.DisplayLayout.Override.RowAppearance = appearance144;
            this.cb_delivery.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance145.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_delivery.DisplayLayout.Override.TemplateAddRowAppearance = appearance145;
            this.cb_delivery.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_delivery.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_delivery.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_delivery.Enabled = false;
            this.cb_delivery.Location = new System.Drawing.Point(724, 43);
            this.cb_delivery.Name = "cb_delivery";
            this.cb_delivery.ReadOnly = true;
            this.cb_delivery.Size = new System.Drawing.Size(162, 22);
            this.cb_delivery.TabIndex = 130;
            this.cb_delivery.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.Cb_delivery_InitializeLayout);
            // 
            // l_delivery
            // 
            this.l_delivery.AutoSize = true;
            this.l_delivery.Location = new System.Drawing.Point(624, 49);
            this.l_delivery.Name = "l_delivery";
            this.l_delivery.Size = new System.Drawing.Size(79, 13);
            this.l_delivery.TabIndex = 1038;
            this.l_delivery.Text = "Leveringsmåde";
            // 
            // tbLevLand
            // 
            this.tbLevLand.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.tbLevLand.Location = new System.Drawing.Point(74, 170);
            this.tbLevLand.Name = "tbLevLand";
            this.tbLevLand.ReadOnly = true;
            this.tbLevLand.Size = new System.Drawing.Size(220, 21);
            this.tbLevLand.TabIndex = 70;
            this.tbLevLand.Tag = "Generalt - Land";
            // 
            // tbLevVAT
            // 
            this.tbLevVAT.Location = new System.Drawing.Point(374, 70);
            this.tbLevVAT.Name = "tbLevVAT";
            this.tbLevVAT.ReadOnly = true;
            this.tbLevVAT.Size = new System.Drawing.Size(220, 21);
            this.tbLevVAT.TabIndex = 90;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(318, 74);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(43, 13);
            this.label62.TabIndex = 1009;
            this.label62.Text = "CVR-Nr";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(12, 174);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(31, 13);
            this.label61.TabIndex = 1007;
            this.label61.Text = "Land";
            // 
            // Tbx_LevEmail
            // 
            this.Tbx_LevEmail.Location = new System.Drawing.Point(374, 145);
            this.Tbx_LevEmail.Name = "Tbx_LevEmail";
            this.Tbx_LevEmail.ReadOnly = true;
            this.Tbx_LevEmail.Size = new System.Drawing.Size(220, 21);
            this.Tbx_LevEmail.TabIndex = 120;
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(318, 149);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(32, 13);
            this.label103.TabIndex = 689;
            this.label103.Text = "Email";
            // 
            // Tbx_LevMobil
            // 
            this.Tbx_LevMobil.Location = new System.Drawing.Point(374, 120);
            this.Tbx_LevMobil.Name = "Tbx_LevMobil";
            this.Tbx_LevMobil.ReadOnly = true;
            this.Tbx_LevMobil.Size = new System.Drawing.Size(220, 21);
            this.Tbx_LevMobil.TabIndex = 110;
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(318, 124);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(32, 13);
            this.label102.TabIndex = 687;
            this.label102.Text = "Mobil";
            // 
            // Tbx_LevTlf
            // 
            this.Tbx_LevTlf.Location = new System.Drawing.Point(374, 95);
            this.Tbx_LevTlf.Name = "Tbx_LevTlf";
            this.Tbx_LevTlf.ReadOnly = true;
            this.Tbx_LevTlf.Size = new System.Drawing.Size(220, 21);
            this.Tbx_LevTlf.TabIndex = 100;
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(318, 99);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(43, 13);
            this.label101.TabIndex = 685;
            this.label101.Text = "Telefon";
            // 
            // Tbx_LevKundeNr
            // 
            this.Tbx_LevKundeNr.Location = new System.Drawing.Point(374, 45);
            this.Tbx_LevKundeNr.Name = "Tbx_LevKundeNr";
            this.Tbx_LevKundeNr.ReadOnly = true;
            this.Tbx_LevKundeNr.Size = new System.Drawing.Size(220, 21);
            this.Tbx_LevKundeNr.TabIndex = 80;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(13, 28);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(233, 13);
            this.label49.TabIndex = 683;
            this.label49.Text = "Vælg- Adresse = Ctrl+A / Vælg- Debitor = Ctrl+D";
            // 
            // tbLevBy
            // 
            this.tbLevBy.AccessibleDescription = "";
            this.tbLevBy.AccessibleName = "";
            this.tbLevBy.Location = new System.Drawing.Point(147, 145);
            this.tbLevBy.Name = "tbLevBy";
            this.tbLevBy.ReadOnly = true;
            this.tbLevBy.Size = new System.Drawing.Size(147, 21);
            this.tbLevBy.TabIndex = 60;
            // 
            // tbLevPostNr
            // 
            this.tbLevPostNr.Location = new System.Drawing.Point(74, 145);
            this.tbLevPostNr.Name = "tbLevPostNr";
            this.tbLevPostNr.ReadOnly = true;
            this.tbLevPostNr.Size = new System.Drawing.Size(67, 21);
            this.tbLevPostNr.TabIndex = 50;
            this.tbLevPostNr.Leave += new System.EventHandler(this.TbLevPostNr_Leave);
            // 
            // tbLevAdr2
            // 
            this.tbLevAdr2.Location = new System.Drawing.Point(74, 120);
            this.tbLevAdr2.Name = "tbLevAdr2";
            this.tbLevAdr2.ReadOnly = true;
            this.tbLevAdr2.Size = new System.Drawing.Size(220, 21);
            this.tbLevAdr2.TabIndex = 40;
            // 
            // tbLevAdr1
            // 
            this.tbLevAdr1.Location = new System.Drawing.Point(74, 95);
            this.tbLevAdr1.Name = "tbLevAdr1";
            this.tbLevAdr1.ReadOnly = true;
            this.tbLevAdr1.Size = new System.Drawing.Size(220, 21);
            this.tbLevAdr1.TabIndex = 30;
            // 
            // tbLevAtt
            // 
            this.tbLevAtt.Location = new System.Drawing.Point(74, 70);
            this.tbLevAtt.Name = "tbLevAtt";
            this.tbLevAtt.ReadOnly = true;
            this.tbLevAtt.Size = new System.Drawing.Size(220, 21);
            this.tbLevAtt.TabIndex = 20;
            // 
            // tbLevNavn
            // 
            this.tbLevNavn.Location = new System.Drawing.Point(74, 45);
            this.tbLevNavn.Name = "tbLevNavn";
            this.tbLevNavn.ReadOnly = true;
            this.tbLevNavn.Size = new System.Drawing.Size(220, 21);
            this.tbLevNavn.TabIndex = 10;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(12, 151);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(56, 13);
            this.label42.TabIndex = 92;
            this.label42.Text = "Postnr./by";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(12, 126);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(54, 13);
            this.label43.TabIndex = 91;
            this.label43.Text = "Adresse 2";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(12, 101);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(54, 13);
            this.label44.TabIndex = 90;
            this.label44.Text = "Adresse 1";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(13, 74);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(23, 13);
            this.label45.TabIndex = 89;
            this.label45.Text = "Att.";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(13, 49);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(33, 13);
            this.label46.TabIndex = 88;
            this.label46.Text = "Navn";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(318, 49);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(55, 13);
            this.label47.TabIndex = 87;
            this.label47.Text = "DebitorNr.";
            // 
            // eCompany
            // 
            this.eCompany.Location = new System.Drawing.Point(678, 120);
            this.eCompany.Name = "eCompany";
            this.eCompany.Size = new System.Drawing.Size(106, 20);
            this.eCompany.TabIndex = 140;
            this.eCompany.Visible = false;
            // 
            // cbLevering
            // 
            this.cbLevering.Enabled = false;
            this.cbLevering.FormattingEnabled = true;
            this.cbLevering.Location = new System.Drawing.Point(678, 145);
            this.cbLevering.Name = "cbLevering";
            this.cbLevering.Size = new System.Drawing.Size(190, 21);
            this.cbLevering.TabIndex = 150;
            this.cbLevering.Visible = false;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(624, 148);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(48, 13);
            this.label48.TabIndex = 81;
            this.label48.Text = "Levering";
            this.label48.Visible = false;
            //
            // ultraTabPageControl11
            // 
            this.ultraTabPageControl11.Controls.Add(this.ultraGroupBox3);
            this.ultraTabPageControl11.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl11.Name = "ultraTabPageControl11";
            this.ultraTabPageControl11.Size = new System.Drawing.Size(1534, 228);
            //
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Controls.Add(this.gridInvoices);
            this.ultraGroupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox3.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(1534, 228);
            this.ultraGroupBox3.TabIndex = 566;
            this.ultraGroupBox3.Text = "Fakturaer tilhørende denne arbejdsordre";
            // 
            // gridInvoices
            // 
            this.gridInvoices.AllowDrop = true;
            this.gridInvoices.ContextMenuStrip = this.context_realiseret_fak;
            this.gridInvoices.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridInvoices.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridInvoices.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridInvoices.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridInvoices.DisplayLayout.GroupByBox.Hidden = true;
            this.gridInvoices.DisplayLayout.MaxColScrollRegions = 1;
            this.gridInvoices.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridInvoices.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gridInvoices.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridInvoices.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridInvoices.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridInvoices.DisplayLayout.Override.CellPadding = 0;
            this.gridInvoices.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridInvoices.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridInvoices.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.VisibleRowNumber;
            this.gridInvoices.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridInvoices.DisplayLayout.Override.RowSelectorWidth = 45;
            this.gridInvoices.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridInvoices.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridInvoices.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridInvoices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridInvoices.Location = new System.Drawing.Point(3, 16);
            this.gridInvoices.Name = "gridInvoices";
            this.gridInvoices.Size = new System.Drawing.Size(1528, 209);
            this.gridInvoices.TabIndex = 568;
            this.gridInvoices.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridInvoices_InitializeLayout);
            this.gridInvoices.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridInvoices_InitializeRow);
            this.gridInvoices.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GridInvoices_MouseClick);
            this.gridInvoices.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GridInvoices_MouseClick);
            //
            // context_realiseret_fak
            this.context_realiseret_fak.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Goto_invoice});
            this.context_realiseret_fak.Name = "context_realiseret_fak";
            this.context_realiseret_fak.Size = new System.Drawing.Size(142, 26);
            // 
            // Goto_invoice
            this.Goto_invoice.Name = "Goto_invoice";
            this.Goto_invoice.Size = new System.Drawing.Size(141, 22);
            this.Goto_invoice.Text = "Gå til faktura";
            this.Goto_invoice.Click += new System.EventHandler(this.Goto_invoice_Click);
            //
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.Grid_list);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1538, 711);
            //
            // Grid_list
            // 
            this.Grid_list.ContextMenuStrip = this.context_menu_list;
            this.Grid_list.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.Grid_list.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.Grid_list.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.Grid_list.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.Grid_list.DisplayLayout.GroupByBox.Hidden = true;
            this.Grid_list.DisplayLayout.MaxColScrollRegions = 1;
            this.Grid_list.DisplayLayout.MaxRowScrollRegions = 1;
            this.Grid_list.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.Grid_list.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.Grid_list.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.Grid_list.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.Grid_list.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.Grid_list.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            this.Grid_list.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.Grid_list.DisplayLayout.Override.CellPadding = 0;
            this.Grid_list.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.Grid_list.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.Grid_list.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.Grid_list.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.Grid_list.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.Grid_list.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.Grid_list.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.Grid_list.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid_list.Location = new System.Drawing.Point(0, 0);
            this.Grid_list.Name = "Grid_list";
            this.Grid_list.Size = new System.Drawing.Size(1538, 711);
            this.Grid_list.TabIndex = 0;
            this.Grid_list.Text = "ultraGrid1";
            this.Grid_list.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.Grid_list_InitializeLayout);
            this.Grid_list.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.Grid_list_InitializeRow);
            this.Grid_list.AfterRowActivate += new System.EventHandler(this.Grid_list_AfterRowActivate);
            this.Grid_list.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.Grid_list_DoubleClickCell);
            this.Grid_list.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.Grid_list_DoubleClickRow);
            this.Grid_list.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.Grid_list_BeforeColumnChooserDisplayed);
            this.Grid_list.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Grid_list_KeyDown);
            this.Grid_list.Leave += new System.EventHandler(this.Grid_list_Leave);
            this.Grid_list.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Grid_list_MouseDoubleClick);
            this.Grid_list.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Grid_list_MouseDown);
            // 
            // context_menu_list
            // 
            this.context_menu_list.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.context_menu_list.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SelectParentWorkOrder, this.ChangeToParentWorkOrder, this.AddSubWorkorder });
            this.context_menu_list.Name = "contextMenuStrip1";
            this.context_menu_list.Size = new System.Drawing.Size(230, 70);
            // 
            // SelectParentWorkOrder
            // 
            this.SelectParentWorkOrder.Name = "SelectParentWorkOrder";
            this.SelectParentWorkOrder.Size = new System.Drawing.Size(229, 22);
            this.SelectParentWorkOrder.Text = "Vælg hovedarbejdsordre";
            this.SelectParentWorkOrder.Click += new System.EventHandler(this.SelectParentWorkOrder_Click);
            // ChangeToParentWorkOrder
            // 
            this.ChangeToParentWorkOrder.Name = "ChangeToParentWorkOrder";
            this.ChangeToParentWorkOrder.Size = new System.Drawing.Size(229, 22);
            this.ChangeToParentWorkOrder.Text = "Ændre til hovedearbejdsordre";
            this.ChangeToParentWorkOrder.Click += new System.EventHandler(this.ChangeToParentWorkOrder_Click);
            // AddSubWorkorder
            // 
            this.AddSubWorkorder.Name = "AddSubWorkorder";
            this.AddSubWorkorder.Size = new System.Drawing.Size(229, 22);
            this.AddSubWorkorder.Text = "Opret underarbejdsordre";
            this.AddSubWorkorder.Click += new System.EventHandler(this.AddSubWorkorder_Click);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.GridLines);
            this.ultraTabPageControl2.Controls.Add(this.ultraSplitter1);
            this.ultraTabPageControl2.Controls.Add(this.tcThisBilag);
            this.ultraTabPageControl2.Controls.Add(this.pLinjer02);
            this.ultraTabPageControl2.Controls.Add(this.pBund);
            this.ultraTabPageControl2.Enabled = false;
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1538, 711);
            //
            // GridLines
            //
            this.GridLines.AllowDrop = true;
            this.GridLines.ContextMenuStrip = this.context_menu_lines;
            this.GridLines.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridLines.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridLines.DisplayLayout.GroupByBox.Hidden = true;
            this.GridLines.DisplayLayout.MaxColScrollRegions = 1;
            this.GridLines.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridLines.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.GridLines.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Synchronized;
            this.GridLines.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.GridLines.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.GridLines.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridLines.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridLines.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.GridLines.DisplayLayout.Override.CellPadding = 0;
            this.GridLines.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridLines.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridLines.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.VisibleRowNumber;
            this.GridLines.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.GridLines.DisplayLayout.Override.RowSelectorWidth = 45;
            this.GridLines.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridLines.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridLines.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.GridLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridLines.Enabled = false;
            this.GridLines.Location = new System.Drawing.Point(0, 254);
            this.GridLines.Name = "GridLines";
            this.GridLines.Size = new System.Drawing.Size(1538, 346);
            this.GridLines.TabIndex = 567;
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
            this.GridLines.Leave += new System.EventHandler(this.GridLines_Leave);
            this.GridLines.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GridLines_MouseDoubleClick);
            this.GridLines.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GridLines_MouseDown);
            // 
            // context_menu_lines
            // 
            this.context_menu_lines.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.context_menu_lines.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insert_line_under, this.insert_line_at_bottom, this.delete_line, this.Separator1, this.sort_lines_date, this.sort_lines_type_01, this.sort_lines_type_02, this.Separator1_1, this.change_value_on_field, this.Separator2, this.collect_lines, this.Separator3, this.show_or_noshow_invoiced_lines, this.Separator4, this.move_line_to_another_wo, this.Separator5, this.change_location, this.Separator6, this.create_mps, this.show_batch_serie, this.Separator7, this.open_purchase_order, this.Separator8, this.JumpToProduct});
            this.context_menu_lines.Name = "contextMenuStrip1";
            this.context_menu_lines.Size = new System.Drawing.Size(302, 388);
            this.context_menu_lines.Opening += new System.ComponentModel.CancelEventHandler(this.Context_menu_lines_Opening);
            // 
            // insert_line_under
            // 
            this.insert_line_under.Name = "insert_line_under";
            this.insert_line_under.Size = new System.Drawing.Size(301, 22);
            this.insert_line_under.Text = "Indsæt linje";
            this.insert_line_under.Click += new System.EventHandler(this.Insert_line_under_Click);
            // insert_line_at_bottom
            // 
            this.insert_line_at_bottom.Name = "insert_line_at_bottom";
            this.insert_line_at_bottom.Size = new System.Drawing.Size(301, 22);
            this.insert_line_at_bottom.Text = "Indsæt linje i bunden (Ctrl + L)";
            this.insert_line_at_bottom.Click += new System.EventHandler(this.Insert_line_at_bottom_Click);
            // 
            // delete_line
            // 
            this.delete_line.Name = "delete_line";
            this.delete_line.Size = new System.Drawing.Size(301, 22);
            this.delete_line.Text = "Slet linje (Ctrl + Del)";
            this.delete_line.Click += new System.EventHandler(this.Delete_line_Click);
            // 
            // Separator1
            // 
            this.Separator1.Name = "Separator1";
            this.Separator1.Size = new System.Drawing.Size(298, 6);
            // sort_lines_date
            // 
            this.sort_lines_date.Name = "sort_lines_date";
            this.sort_lines_date.Size = new System.Drawing.Size(301, 22);
            this.sort_lines_date.Text = "Sorter linjer efter dato";
            this.sort_lines_date.Click += new System.EventHandler(this.Sort_lines_date_Click);
            // sort_lines_type_01
            // 
            this.sort_lines_type_01.Name = "sort_lines_type_01";
            this.sort_lines_type_01.Size = new System.Drawing.Size(301, 22);
            this.sort_lines_type_01.Text = "Sorter linjer efter tekst/vare/ydelse";
            this.sort_lines_type_01.Click += new System.EventHandler(this.Sort_lines_type_01_Click);
            // sort_lines_type_02
            // 
            this.sort_lines_type_02.Name = "sort_lines_type_02";
            this.sort_lines_type_02.Size = new System.Drawing.Size(301, 22);
            this.sort_lines_type_02.Text = "Sorter linjer efter tekst/ydelse/vare";
            this.sort_lines_type_02.Click += new System.EventHandler(this.Sort_lines_type_02_Click);
            // 
            // Separator1_1
            // 
            this.Separator1_1.Name = "Separator1_1";
            this.Separator1_1.Size = new System.Drawing.Size(298, 6);
            // change_value_on_field
            // 
            this.change_value_on_field.Name = "change_value_on_field";
            this.change_value_on_field.Size = new System.Drawing.Size(301, 22);
            this.change_value_on_field.Text = "Skift værdi på felt";
            this.change_value_on_field.Click += new System.EventHandler(this.Change_value_on_field_Click);
            // 
            // Separator2
            // 
            this.Separator2.Name = "Separator2";
            this.Separator2.Size = new System.Drawing.Size(298, 6);
            // collect_lines
            // 
            this.collect_lines.Name = "collect_lines";
            this.collect_lines.Size = new System.Drawing.Size(301, 22);
            this.collect_lines.Text = "Sammenlæg linjer";
            this.collect_lines.Click += new System.EventHandler(this.Collect_lines_Click);
            // 
            // Separator3
            // 
            this.Separator3.Name = "Separator3";
            this.Separator3.Size = new System.Drawing.Size(298, 6);
            // show_or_noshow_invoiced_lines
            // 
            this.show_or_noshow_invoiced_lines.Name = "show_or_noshow_invoiced_lines";
            this.show_or_noshow_invoiced_lines.Size = new System.Drawing.Size(301, 22);
            this.show_or_noshow_invoiced_lines.Text = "Vis/Vis ikke fakturerede linjer";
            this.show_or_noshow_invoiced_lines.Click += new System.EventHandler(this.Show_or_noshow_invoiced_lines_Click);
            // 
            // Separator4
            // 
            this.Separator4.Name = "Separator4";
            this.Separator4.Size = new System.Drawing.Size(298, 6);
            // move_line_to_another_wo
            // 
            this.move_line_to_another_wo.Name = "move_line_to_another_wo";
            this.move_line_to_another_wo.Size = new System.Drawing.Size(301, 22);
            this.move_line_to_another_wo.Text = "Kopier/Flyt linjer til en anden arbejdsordre. ";
            this.move_line_to_another_wo.Click += new System.EventHandler(this.Move_line_to_another_wo_Click);
            // 
            // Separator5
            // 
            this.Separator5.Name = "Separator5";
            this.Separator5.Size = new System.Drawing.Size(298, 6);
            // change_location
            // 
            this.change_location.Name = "change_location";
            this.change_location.Size = new System.Drawing.Size(301, 22);
            this.change_location.Text = "Skift/Sæt Lagersted";
            this.change_location.Click += new System.EventHandler(this.Change_location_Click);
            // 
            // Separator6
            // 
            this.Separator6.Name = "Separator6";
            this.Separator6.Size = new System.Drawing.Size(298, 6);
            // 
            // create_mps
            // 
            this.create_mps.Name = "create_mps";
            this.create_mps.Size = new System.Drawing.Size(301, 22);
            this.create_mps.Text = "Opret produktion";
            this.create_mps.Click += new System.EventHandler(this.Create_mps_Click);
            // 
            // show_batch_serie
            // 
            this.show_batch_serie.Name = "show_batch_serie";
            this.show_batch_serie.ShowShortcutKeys = false;
            this.show_batch_serie.Size = new System.Drawing.Size(301, 22);
            this.show_batch_serie.Text = "Vis/angiv batch/serie -nr.";
            this.show_batch_serie.ToolTipText = "Vis/angiv batch/serie -nr.";
            this.show_batch_serie.Click += new System.EventHandler(this.Show_batch_serie_Click);
            // 
            // Separator7
            // 
            this.Separator7.Name = "Separator7";
            this.Separator7.Size = new System.Drawing.Size(298, 6);
            // 
            // open_purchase_order
            // 
            this.open_purchase_order.Name = "open_purchase_order";
            this.open_purchase_order.ShowShortcutKeys = false;
            this.open_purchase_order.Size = new System.Drawing.Size(301, 22);
            this.open_purchase_order.Text = "Købsordre dokumenter";
            this.open_purchase_order.ToolTipText = "Åben købsordre dokumenter";
            this.open_purchase_order.Click += new System.EventHandler(this.Open_purchase_order_Click);
            // 
            // Separator8
            // 
            this.Separator8.Name = "Separator8";
            this.Separator8.Size = new System.Drawing.Size(298, 6);
            //
            // JumpToProduct
            this.JumpToProduct.Name = "JumpToProduct";
            this.JumpToProduct.Size = new System.Drawing.Size(301, 22);
            this.JumpToProduct.Text = "Åben produktkartotek";
            this.JumpToProduct.Click += new System.EventHandler(this.JumpToProduct_Click);
        }
    }
}
