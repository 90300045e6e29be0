using System.Drawing;
using System.Windows.Forms;

namespace Landaro.Salg {
    public partial class sales_order_form : System.Windows.Forms.Form {
        private void InitializeComponentPart2() {
            //
            // tb_invoice_amount
            //
            Infragistics.Win.Appearance appearance165 = new Infragistics.Win.Appearance();
            appearance165.BackColor = Color.White;
            tb_invoice_amount.Appearance = appearance165;
            tb_invoice_amount.BackColor = Color.White;
            tb_invoice_amount.Enabled = false;
            tb_invoice_amount.Location = new Point(15, 88);
            tb_invoice_amount.MaskInput = "{double:-8.2}";
            tb_invoice_amount.Name = "tb_invoice_amount";
            tb_invoice_amount.Nullable = true;
            tb_invoice_amount.NullText = "0";
            tb_invoice_amount.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            tb_invoice_amount.PromptChar = ' ';
            tb_invoice_amount.Size = new Size(190, 21);
            tb_invoice_amount.TabIndex = 3000;
            tb_invoice_amount.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            tb_invoice_amount.UseAppStyling = false;
            //
            // tb_invoice_text
            //
            tb_invoice_text.AcceptsReturn = true;
            tb_invoice_text.AccessibleDescription = "";
            tb_invoice_text.AccessibleName = "";
            Infragistics.Win.Appearance appearance166 = new Infragistics.Win.Appearance();
            appearance166.BackColor = Color.White;
            appearance166.TextHAlignAsString = "Left";
            tb_invoice_text.Appearance = appearance166;
            tb_invoice_text.BackColor = Color.White;
            tb_invoice_text.Enabled = false;
            tb_invoice_text.Location = new Point(15, 115);
            tb_invoice_text.Multiline = true;
            tb_invoice_text.Name = "tb_invoice_text";
            tb_invoice_text.Scrollbars = ScrollBars.Vertical;
            tb_invoice_text.ShowOverflowIndicator = true;
            tb_invoice_text.Size = new Size(190, 57);
            tb_invoice_text.TabIndex = 3001;
            //
            // rbNotDetailInvoice
            //
            Infragistics.Win.Appearance appearance167 = new Infragistics.Win.Appearance();
            appearance167.TextVAlignAsString = "Bottom";
            rbNotDetailInvoice.Appearance = appearance167;
            rbNotDetailInvoice.AutoSize = true;
            rbNotDetailInvoice.Location = new Point(15, 55);
            rbNotDetailInvoice.Name = "rbNotDetailInvoice";
            rbNotDetailInvoice.RightToLeft = System.Windows.Forms.RightToLeft.No;
            rbNotDetailInvoice.Size = new Size(167, 17);
            rbNotDetailInvoice.TabIndex = 5007;
            rbNotDetailInvoice.Tag = "Faktura på kun en linje.";
            rbNotDetailInvoice.Text = "Faktura med kun denne linje.";
            rbNotDetailInvoice.CheckStateChanged += new System.EventHandler(this.rbNotDetailInvoice_CheckStateChanged);
            //
            // l_invoice_amount
            //
            l_invoice_amount.AutoSize = true;
            l_invoice_amount.Location = new Point(12, 75);
            l_invoice_amount.Name = "l_invoice_amount";
            l_invoice_amount.Size = new Size(113, 13);
            l_invoice_amount.TabIndex = 5009;
            l_invoice_amount.Text = "Faktura beløb og tekst";
            //
            // gbDebinfo
            //
            gbDebinfo.Controls.Add(cb_inven_locations);
            gbDebinfo.Controls.Add(cb_land);
            gbDebinfo.Controls.Add(lvaluta);
            gbDebinfo.Controls.Add(cbDepartments);
            gbDebinfo.Controls.Add(lblDepartments);
            gbDebinfo.Controls.Add(cbDimension);
            gbDebinfo.Controls.Add(label39);
            gbDebinfo.Controls.Add(lKeyPressed);
            gbDebinfo.Controls.Add(tbLinjeLeveret);
            gbDebinfo.Controls.Add(tbLinjeFaktureret);
            gbDebinfo.Controls.Add(ultraButton1);
            gbDebinfo.Controls.Add(tbRabatblb);
            gbDebinfo.Controls.Add(cb_invoice_type);
            gbDebinfo.Controls.Add(cbBilagsType);
            gbDebinfo.Controls.Add(label12);
            gbDebinfo.Controls.Add(cbGruppe);
            gbDebinfo.Controls.Add(label7);
            gbDebinfo.Controls.Add(lErrorText);
            gbDebinfo.Controls.Add(label49);
            gbDebinfo.Controls.Add(tbValutaInvoice);
            gbDebinfo.Controls.Add(btn_change_debitor);
            gbDebinfo.Controls.Add(label47);
            gbDebinfo.Controls.Add(label42);
            gbDebinfo.Controls.Add(tbAlfa1);
            gbDebinfo.Controls.Add(label46);
            gbDebinfo.Controls.Add(cb_PrintFak);
            gbDebinfo.Controls.Add(label40);
            gbDebinfo.Controls.Add(cb_EFak);
            gbDebinfo.Controls.Add(label45);
            gbDebinfo.Controls.Add(cbOrdreStatus);
            gbDebinfo.Controls.Add(label43);
            gbDebinfo.Controls.Add(tbEanFinKonto);
            gbDebinfo.Controls.Add(tbKundeRef);
            gbDebinfo.Controls.Add(label41);
            gbDebinfo.Controls.Add(tbPDFMail_tmp);
            gbDebinfo.Controls.Add(cbPrisKode);
            gbDebinfo.Controls.Add(label25);
            gbDebinfo.Controls.Add(tbEankontakt);
            gbDebinfo.Controls.Add(tbEAN);
            gbDebinfo.Controls.Add(tbOrdreReference);
            gbDebinfo.Controls.Add(label16);
            gbDebinfo.Controls.Add(label38);
            gbDebinfo.Controls.Add(label9);
            gbDebinfo.Controls.Add(cb_PDFFak);
            gbDebinfo.Controls.Add(label34);
            gbDebinfo.Controls.Add(label33);
            gbDebinfo.Controls.Add(cbLevDato);
            gbDebinfo.Controls.Add(label23);
            gbDebinfo.Controls.Add(tbBilagsnr);
            gbDebinfo.Controls.Add(tbFakBy);
            gbDebinfo.Controls.Add(tbFakPostNr);
            gbDebinfo.Controls.Add(tbFakAdr2);
            gbDebinfo.Controls.Add(tbFakAdr1);
            gbDebinfo.Controls.Add(tbFakAtt);
            gbDebinfo.Controls.Add(tbFakNavn);
            gbDebinfo.Controls.Add(cbForfald);
            gbDebinfo.Controls.Add(cbBilagsDato);
            gbDebinfo.Controls.Add(cbBetaling);
            gbDebinfo.Controls.Add(cbFakKundeNr);
            gbDebinfo.Controls.Add(label13);
            gbDebinfo.Controls.Add(label11);
            gbDebinfo.Controls.Add(label10);
            gbDebinfo.Controls.Add(label8);
            gbDebinfo.Controls.Add(label6);
            gbDebinfo.Controls.Add(label5);
            gbDebinfo.Controls.Add(label4);
            gbDebinfo.Controls.Add(label3);
            gbDebinfo.Controls.Add(label2);
            gbDebinfo.Controls.Add(label1);
            gbDebinfo.Dock = DockStyle.Left;
            gbDebinfo.Location = new Point(0, 0);
            gbDebinfo.Name = "gbDebinfo";
            gbDebinfo.Size = new Size(997, 205);
            gbDebinfo.TabIndex = 570;
            gbDebinfo.Text = "Faktureringskunde indstillinger";
            //
            // cb_inven_locations
            //
            Infragistics.Win.Appearance appearance168 = new Infragistics.Win.Appearance();
            appearance168.BackColor = Color.White;
            appearance168.BackColorDisabled = Color.White;
            appearance168.ForeColor = Color.Black;
            appearance168.ForeColorDisabled = Color.Black;
            appearance168.TextHAlignAsString = "Center";
            cb_inven_locations.Appearance = appearance168;
            //
            // Appearance for DisplayLayout - appearance169
            //
            Infragistics.Win.Appearance appearance169 = new Infragistics.Win.Appearance();
            appearance169.BackColor = SystemColors.Window;
            appearance169.BorderColor = SystemColors.InactiveCaption;
            cb_inven_locations.DisplayLayout.Appearance = appearance169;
            cb_inven_locations.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            cb_inven_locations.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            //
            // Appearance for GroupByBox - appearance170
            //
            Infragistics.Win.Appearance appearance170 = new Infragistics.Win.Appearance();
            appearance170.BackColor = SystemColors.ActiveBorder;
            appearance170.BackColor2 = SystemColors.ControlDark;
            appearance170.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance170.BorderColor = SystemColors.Window;
            cb_inven_locations.DisplayLayout.GroupByBox.Appearance = appearance170;
            Infragistics.Win.Appearance appearance170a = new Infragistics.Win.Appearance();
            appearance170a.ForeColor = SystemColors.GrayText;
            cb_inven_locations.DisplayLayout.GroupByBox.BandLabelAppearance = appearance170a;
            cb_inven_locations.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            //
            // Add appearance for GroupByBox prompt - appearance171
            //
            Infragistics.Win.Appearance appearance171 = new Infragistics.Win.Appearance();
            appearance171.BackColor = SystemColors.ControlLightLight;
            appearance171.BackColor2 = SystemColors.Control;
            appearance171.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance171.ForeColor = SystemColors.GrayText;
            cb_inven_locations.DisplayLayout.GroupByBox.PromptAppearance = appearance171;
            cb_inven_locations.DisplayLayout.MaxColScrollRegions = 1;
            cb_inven_locations.DisplayLayout.MaxRowScrollRegions = 1;
            //
            // Appearance for Override level overrides - appearance172
            //
            Infragistics.Win.Appearance appearance172 = new Infragistics.Win.Appearance();
            appearance172.BackColor = SystemColors.Window;
            appearance172.ForeColor = SystemColors.ControlText;
            cb_inven_locations.DisplayLayout.Override.ActiveCellAppearance = appearance172;
            //
            // Appearance for Override level overrides - appearance173
            //
            Infragistics.Win.Appearance appearance173 = new Infragistics.Win.Appearance();
            appearance173.BackColor = SystemColors.Highlight;
            appearance173.ForeColor = SystemColors.HighlightText;
            cb_inven_locations.DisplayLayout.Override.ActiveRowAppearance = appearance173;
            cb_inven_locations.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            cb_inven_locations.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            //
            // Appearance for Override level overrides - appearance174
            //
            Infragistics.Win.Appearance appearance174 = new Infragistics.Win.Appearance();
            appearance174.BackColor = SystemColors.Window;
            cb_inven_locations.DisplayLayout.Override.CardAreaAppearance = appearance174;
            //
            // Appearance for Override level overrides - appearance175
            //
            Infragistics.Win.Appearance appearance175 = new Infragistics.Win.Appearance();
            appearance175.BorderColor = Color.Silver;
            appearance175.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            cb_inven_locations.DisplayLayout.Override.CellAppearance = appearance175;
            cb_inven_locations.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            cb_inven_locations.DisplayLayout.Override.CellPadding = 0;
            //
            // Appearance for Override level overrides - appearance176
            //
            Infragistics.Win.Appearance appearance176 = new Infragistics.Win.Appearance();
            appearance176.BackColor = SystemColors.Control;
            appearance176.BackColor2 = SystemColors.ControlDark;
            appearance176.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance176.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance176.BorderColor = SystemColors.Window;
            cb_inven_locations.DisplayLayout.Override.GroupByRowAppearance = appearance176;
            //
            // Appearance for Override level overrides - appearance177
            //
            Infragistics.Win.Appearance appearance177 = new Infragistics.Win.Appearance();
            appearance177.TextHAlignAsString = "Left";
            cb_inven_locations.DisplayLayout.Override.HeaderAppearance = appearance177;
            cb_inven_locations.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            cb_inven_locations.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            //
            // Appearance for Override level overrides - appearance178
            //
            Infragistics.Win.Appearance appearance178 = new Infragistics.Win.Appearance();
            appearance178.BackColor = SystemColors.Window;
            appearance178.BorderColor = Color.Silver;
            cb_inven_locations.DisplayLayout.Override.RowAppearance = appearance178;
            cb_inven_locations.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            //
            // Appearance for Override level overrides - appearance179
            //
            Infragistics.Win.Appearance appearance179 = new Infragistics.Win.Appearance();
            appearance179.BackColor = SystemColors.ControlLight;
            cb_inven_locations.DisplayLayout.Override.TemplateAddRowAppearance = appearance179;
            cb_inven_locations.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            cb_inven_locations.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            cb_inven_locations.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            cb_inven_locations.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            cb_inven_locations.Location = new Point(972, 173);
            cb_inven_locations.Name = "cb_inven_locations";
            cb_inven_locations.Size = new Size(19, 22);
            cb_inven_locations.TabIndex = 5012;
            cb_inven_locations.Visible = false;
            cb_inven_locations.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_inven_locations_InitializeLayout);
            //
            // cb_land
            //
            cb_land.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            Infragistics.Win.Appearance appearance180 = new Infragistics.Win.Appearance();
            appearance180.BackColor = Color.White;
            appearance180.BackColorDisabled = Color.White;
            appearance180.ForeColor = Color.Black;
            appearance180.ForeColorDisabled = Color.Black;
            cb_land.Appearance = appearance180;
            cb_land.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            cb_land.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            //
            // Appearance for DisplayLayout - appearance181
            //
            Infragistics.Win.Appearance appearance181 = new Infragistics.Win.Appearance();
            appearance181.BackColor = SystemColors.Window;
            appearance181.BorderColor = SystemColors.InactiveCaption;
            cb_land.DisplayLayout.Appearance = appearance181;
            cb_land.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            cb_land.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            //
            // Appearance for GroupByBox - appearance182
            //
            Infragistics.Win.Appearance appearance182 = new Infragistics.Win.Appearance();
            appearance182.BackColor = SystemColors.ActiveBorder;
            appearance182.BackColor2 = SystemColors.ControlDark;
            appearance182.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance182.BorderColor = SystemColors.Window;
            cb_land.DisplayLayout.GroupByBox.Appearance = appearance182;
            Infragistics.Win.Appearance appearance182a = new Infragistics.Win.Appearance();
            appearance182a.ForeColor = SystemColors.GrayText;
            cb_land.DisplayLayout.GroupByBox.BandLabelAppearance = appearance182a;
            cb_land.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            //
            // Add appearance for GroupByBox prompt - appearance183
            //
            Infragistics.Win.Appearance appearance183 = new Infragistics.Win.Appearance();
            appearance183.BackColor = SystemColors.ControlLightLight;
            appearance183.BackColor2 = SystemColors.Control;
            appearance183.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance183.ForeColor = SystemColors.GrayText;
            cb_land.DisplayLayout.GroupByBox.PromptAppearance = appearance183;
            cb_land.DisplayLayout.MaxColScrollRegions = 1;
            cb_land.DisplayLayout.MaxRowScrollRegions = 1;
            //
            // Appearance for Override level overrides - appearance184
            //
            Infragistics.Win.Appearance appearance184 = new Infragistics.Win.Appearance();
            appearance184.BackColor = SystemColors.Window;
            appearance184.ForeColor = SystemColors.ControlText;
            cb_land.DisplayLayout.Override.ActiveCellAppearance = appearance184;
            //
            // Appearance for Override level overrides - appearance185
            //
            Infragistics.Win.Appearance appearance185 = new Infragistics.Win.Appearance();
            appearance185.BackColor = SystemColors.Highlight;
            appearance185.ForeColor = SystemColors.HighlightText;
            cb_land.DisplayLayout.Override.ActiveRowAppearance = appearance185;
            cb_land.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            cb_land.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            //
            // Appearance for Override level overrides - appearance186
            //
            Infragistics.Win.Appearance appearance186 = new Infragistics.Win.Appearance();
            appearance186.BackColor = SystemColors.Window;
            cb_land.DisplayLayout.Override.CardAreaAppearance = appearance186;
            //
            // Appearance for Override level overrides - appearance187
            //
            Infragistics.Win.Appearance appearance187 = new Infragistics.Win.Appearance();
            appearance187.BorderColor = Color.Silver;
            appearance187.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            cb_land.DisplayLayout.Override.CellAppearance = appearance187;
            cb_land.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            cb_land.DisplayLayout.Override.CellPadding = 0;
            //
            // Appearance for Override level overrides - appearance188
            //
            Infragistics.Win.Appearance appearance188 = new Infragistics.Win.Appearance();
            appearance188.BackColor = SystemColors.Control;
            appearance188.BackColor2 = SystemColors.ControlDark;
            appearance188.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance188.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance188.BorderColor = SystemColors.Window;
            cb_land.DisplayLayout.Override.GroupByRowAppearance = appearance188;
            //
            // Appearance for Override level overrides - appearance189
            //
            Infragistics.Win.Appearance appearance189 = new Infragistics.Win.Appearance();
            appearance189.TextHAlignAsString = "Left";
            cb_land.DisplayLayout.Override.HeaderAppearance = appearance189;
            cb_land.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            cb_land.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            //
            // Appearance for Override level overrides - appearance190
            //
            Infragistics.Win.Appearance appearance190 = new Infragistics.Win.Appearance();
            appearance190.BackColor = SystemColors.Window;
            appearance190.BorderColor = Color.Silver;
            cb_land.DisplayLayout.Override.RowAppearance = appearance190;
            cb_land.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            //
            // Appearance for Override level overrides - appearance191
            //
            Infragistics.Win.Appearance appearance191 = new Infragistics.Win.Appearance();
            appearance191.BackColor = SystemColors.ControlLight;
            cb_land.DisplayLayout.Override.TemplateAddRowAppearance = appearance191;
            cb_land.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            cb_land.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            cb_land.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            cb_land.LimitToList = true;
            cb_land.Location = new Point(67, 173);
            cb_land.Name = "cb_land";
            cb_land.ReadOnly = true;
            cb_land.Size = new Size(180, 22);
            cb_land.TabIndex = 75;
            cb_land.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_land_InitializeLayout);
            //
            // lvaluta
            //
            lvaluta.AutoSize = true;
            lvaluta.Location = new Point(918, 150);
            lvaluta.Name = "lvaluta";
            lvaluta.Size = new Size(52, 13);
            lvaluta.TabIndex = 5020;
            lvaluta.Text = "100,0000";
            //
            // cbDepartments
            //
            cbDepartments.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            Infragistics.Win.Appearance appearance192 = new Infragistics.Win.Appearance();
            appearance192.BackColor = Color.White;
            appearance192.BackColorDisabled = Color.White;
            appearance192.ForeColor = Color.Black;
            appearance192.ForeColorDisabled = Color.Black;
            appearance192.TextHAlignAsString = "Left";
            cbDepartments.Appearance = appearance192;
            //
            // Appearance for DisplayLayout - appearance193
            //
            Infragistics.Win.Appearance appearance193 = new Infragistics.Win.Appearance();
            appearance193.BackColor = SystemColors.Window;
            appearance193.BorderColor = SystemColors.InactiveCaption;
            cbDepartments.DisplayLayout.Appearance = appearance193;
            cbDepartments.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            cbDepartments.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            //
            // Appearance for GroupByBox - appearance194
            //
            Infragistics.Win.Appearance appearance194 = new Infragistics.Win.Appearance();
            appearance194.BackColor = SystemColors.ActiveBorder;
            appearance194.BackColor2 = SystemColors.ControlDark;
            appearance194.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance194.BorderColor = SystemColors.Window;
            cbDepartments.DisplayLayout.GroupByBox.Appearance = appearance194;
            Infragistics.Win.Appearance appearance194a = new Infragistics.Win.Appearance();
            appearance194a.ForeColor = SystemColors.GrayText;
            cbDepartments.DisplayLayout.GroupByBox.BandLabelAppearance = appearance194a;
            cbDepartments.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            //
            // Add appearance for GroupByBox prompt - appearance195
            //
            Infragistics.Win.Appearance appearance195 = new Infragistics.Win.Appearance();
            appearance195.BackColor = SystemColors.ControlLightLight;
            appearance195.BackColor2 = SystemColors.Control;
            appearance195.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance195.ForeColor = SystemColors.GrayText;
            cbDepartments.DisplayLayout.GroupByBox.PromptAppearance = appearance195;
            cbDepartments.DisplayLayout.MaxColScrollRegions = 1;
            cbDepartments.DisplayLayout.MaxRowScrollRegions = 1;
            //
            // Appearance for Override level overrides - appearance196
            //
            Infragistics.Win.Appearance appearance196 = new Infragistics.Win.Appearance();
            appearance196.BackColor = SystemColors.Window;
            appearance196.ForeColor = SystemColors.ControlText;
            cbDepartments.DisplayLayout.Override.ActiveCellAppearance = appearance196;
            //
            // Appearance for Override level overrides - appearance197
            //
            Infragistics.Win.Appearance appearance197 = new Infragistics.Win.Appearance();
            appearance197.BackColor = SystemColors.Highlight;
            appearance197.ForeColor = SystemColors.HighlightText;
            cbDepartments.DisplayLayout.Override.ActiveRowAppearance = appearance197;
            cbDepartments.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            cbDepartments.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            //
            // Appearance for Override level overrides - appearance198
            //
            Infragistics.Win.Appearance appearance198 = new Infragistics.Win.Appearance();
            appearance198.BackColor = SystemColors.Window;
            cbDepartments.DisplayLayout.Override.CardAreaAppearance = appearance198;
            //
            // Appearance for Override level overrides - appearance199
            //
            Infragistics.Win.Appearance appearance199 = new Infragistics.Win.Appearance();
            appearance199.BorderColor = Color.Silver;
            appearance199.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            cbDepartments.DisplayLayout.Override.CellAppearance = appearance199;
            cbDepartments.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            cbDepartments.DisplayLayout.Override.CellPadding = 0;
            //
            // Appearance for Override level overrides - appearance200
            //
            Infragistics.Win.Appearance appearance200 = new Infragistics.Win.Appearance();
            appearance200.BackColor = SystemColors.Control;
            appearance200.BackColor2 = SystemColors.ControlDark;
            appearance200.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance200.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance200.BorderColor = SystemColors.Window;
            cbDepartments.DisplayLayout.Override.GroupByRowAppearance = appearance200;
            //
            // Appearance for Override level overrides - appearance201
            //
            Infragistics.Win.Appearance appearance201 = new Infragistics.Win.Appearance();
            appearance201.TextHAlignAsString = "Left";
            cbDepartments.DisplayLayout.Override.HeaderAppearance = appearance201;
            cbDepartments.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            cbDepartments.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            //
            // Appearance for Override level overrides - appearance202
            //
            Infragistics.Win.Appearance appearance202 = new Infragistics.Win.Appearance();
            appearance202.BackColor = SystemColors.Window;
            appearance202.BorderColor = Color.Silver;
            cbDepartments.DisplayLayout.Override.RowAppearance = appearance202;
            cbDepartments.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            //
            // Appearance for Override level overrides - appearance203
            //
            Infragistics.Win.Appearance appearance203 = new Infragistics.Win.Appearance();
            appearance203.BackColor = SystemColors.ControlLight;
            cbDepartments.DisplayLayout.Override.TemplateAddRowAppearance = appearance203;
            cbDepartments.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            cbDepartments.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            cbDepartments.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            cbDepartments.Location = new Point(864, 173);
            cbDepartments.Name = "cbDepartments";
            cbDepartments.ReadOnly = true;
            cbDepartments.Size = new Size(106, 22);
            cbDepartments.TabIndex = 5019;
            cbDepartments.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbDepartments_InitializeLayout);
            //
            // lblDepartments
            //
            lblDepartments.AutoSize = true;
            lblDepartments.Location = new Point(795, 177);
            lblDepartments.Name = "lblDepartments";
            lblDepartments.Size = new Size(45, 13);
            lblDepartments.TabIndex = 5018;
            lblDepartments.Text = "Afdeling";
            //
            // cbDimension
            //
            Infragistics.Win.Appearance appearance204 = new Infragistics.Win.Appearance();
            appearance204.BackColor = Color.White;
            appearance204.BackColorDisabled = Color.White;
            appearance204.ForeColor = Color.Black;
            appearance204.ForeColorDisabled = Color.Black;
            cbDimension.Appearance = appearance204;
            //
            // Appearance for DisplayLayout - appearance205
            //
            Infragistics.Win.Appearance appearance205 = new Infragistics.Win.Appearance();
            appearance205.BackColor = SystemColors.Window;
            appearance205.BorderColor = SystemColors.InactiveCaption;
            cbDimension.DisplayLayout.Appearance = appearance205;
            cbDimension.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            cbDimension.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            //
            // Appearance for GroupByBox - appearance206
            //
            Infragistics.Win.Appearance appearance206 = new Infragistics.Win.Appearance();
            appearance206.BackColor = SystemColors.ActiveBorder;
            appearance206.BackColor2 = SystemColors.ControlDark;
            appearance206.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance206.BorderColor = SystemColors.Window;
            cbDimension.DisplayLayout.GroupByBox.Appearance = appearance206;
            Infragistics.Win.Appearance appearance206a = new Infragistics.Win.Appearance();
            appearance206a.ForeColor = SystemColors.GrayText;
            cbDimension.DisplayLayout.GroupByBox.BandLabelAppearance = appearance206a;
            cbDimension.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            //
            // Add appearance for GroupByBox prompt - appearance207
            //
            Infragistics.Win.Appearance appearance207 = new Infragistics.Win.Appearance();
            appearance207.BackColor = SystemColors.ControlLightLight;
            appearance207.BackColor2 = SystemColors.Control;
            appearance207.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance207.ForeColor = SystemColors.GrayText;
            cbDimension.DisplayLayout.GroupByBox.PromptAppearance = appearance207;
            cbDimension.DisplayLayout.MaxColScrollRegions = 1;
            cbDimension.DisplayLayout.MaxRowScrollRegions = 1;
            //
            // Appearance for Override level overrides - appearance208
            //
            Infragistics.Win.Appearance appearance208 = new Infragistics.Win.Appearance();
            appearance208.BackColor = SystemColors.Window;
            appearance208.ForeColor = SystemColors.ControlText;
            cbDimension.DisplayLayout.Override.ActiveCellAppearance = appearance208;
            //
            // Appearance for Override level overrides - appearance209
            //
            Infragistics.Win.Appearance appearance209 = new Infragistics.Win.Appearance();
            appearance209.BackColor = SystemColors.Highlight;
            appearance209.ForeColor = SystemColors.HighlightText;
            cbDimension.DisplayLayout.Override.ActiveRowAppearance = appearance209;
            cbDimension.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            cbDimension.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            //
            // Appearance for Override level overrides - appearance210
            //
            Infragistics.Win.Appearance appearance210 = new Infragistics.Win.Appearance();
            appearance210.BackColor = SystemColors.Window;
            cbDimension.DisplayLayout.Override.CardAreaAppearance = appearance210;
            //
            // Appearance for Override level overrides - appearance211
            //
            Infragistics.Win.Appearance appearance211 = new Infragistics.Win.Appearance();
            appearance211.BorderColor = Color.Silver;
            appearance211.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            cbDimension.DisplayLayout.Override.CellAppearance = appearance211;
            cbDimension.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            cbDimension.DisplayLayout.Override.CellPadding = 0;
            //
            // Appearance for Override level overrides - appearance212
            //
            Infragistics.Win.Appearance appearance212 = new Infragistics.Win.Appearance();
            appearance212.BackColor = SystemColors.Control;
            appearance212.BackColor2 = SystemColors.ControlDark;
            appearance212.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance212.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance212.BorderColor = SystemColors.Window;
            cbDimension.DisplayLayout.Override.GroupByRowAppearance = appearance212;
            //
            // Appearance for Override level overrides - appearance213
            //
            Infragistics.Win.Appearance appearance213 = new Infragistics.Win.Appearance();
            appearance213.TextHAlignAsString = "Left";
            cbDimension.DisplayLayout.Override.HeaderAppearance = appearance213;
            cbDimension.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            cbDimension.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            //
            // Appearance for Override level overrides - appearance214
            //
            Infragistics.Win.Appearance appearance214 = new Infragistics.Win.Appearance();
            appearance214.BackColor = SystemColors.Window;
            appearance214.BorderColor = Color.Silver;
            cbDimension.DisplayLayout.Override.RowAppearance = appearance214;
            cbDimension.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            //
            // Appearance for Override level overrides - appearance215
            //
            Infragistics.Win.Appearance appearance215 = new Infragistics.Win.Appearance();
            appearance215.BackColor = SystemColors.ControlLight;
            cbDimension.DisplayLayout.Override.TemplateAddRowAppearance = appearance215;
            cbDimension.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            cbDimension.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            cbDimension.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            cbDimension.Location = new Point(339, 149);
            cbDimension.Name = "cbDimension";
            cbDimension.ReadOnly = true;
            cbDimension.Size = new Size(180, 22);
            cbDimension.TabIndex = 5017;
            cbDimension.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbDimension_InitializeLayout);
            //
            // label39
            //
            label39.AutoSize = true;
            label39.Location = new Point(259, 150);
            label39.Name = "label39";
            label39.Size = new Size(56, 13);
            label39.TabIndex = 5016;
            label39.Text = "Dimension";
            //
            // lKeyPressed
            //
            lKeyPressed.AutoSize = true;
            lKeyPressed.Location = new Point(976, 24);
            lKeyPressed.Name = "lKeyPressed";
            lKeyPressed.Size = new Size(13, 13);
            lKeyPressed.TabIndex = 5015;
            lKeyPressed.Text = "_";
            lKeyPressed.Visible = false;
            //
            // tbLinjeLeveret
            //
            Infragistics.Win.Appearance appearance216 = new Infragistics.Win.Appearance();
            appearance216.BackColorDisabled = Color.White;
            appearance216.FontData.BoldAsString = "False";
            appearance216.FontData.ItalicAsString = "True";
            appearance216.ForeColorDisabled = Color.Black;
            appearance216.TextHAlignAsString = "Right";
            appearance216.TextVAlignAsString = "Middle";
            appearance216.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            tbLinjeLeveret.Appearance = appearance216;
            tbLinjeLeveret.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            tbLinjeLeveret.Enabled = false;
            tbLinjeLeveret.Location = new Point(974, 63);
            tbLinjeLeveret.Name = "tbLinjeLeveret";
            tbLinjeLeveret.Size = new Size(15, 17);
            tbLinjeLeveret.TabIndex = 5012;
            tbLinjeLeveret.TabStop = false;
            tbLinjeLeveret.Text = "0.00";
            tbLinjeLeveret.Visible = false;
            //
            // tbLinjeFaktureret
            //
            Infragistics.Win.Appearance appearance217 = new Infragistics.Win.Appearance();
            appearance217.BackColorDisabled = Color.White;
            appearance217.FontData.BoldAsString = "False";
            appearance217.FontData.ItalicAsString = "True";
            appearance217.ForeColorDisabled = Color.Black;
            appearance217.TextHAlignAsString = "Right";
            appearance217.TextVAlignAsString = "Middle";
            appearance217.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            tbLinjeFaktureret.Appearance = appearance217;
            tbLinjeFaktureret.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            tbLinjeFaktureret.Enabled = false;
            tbLinjeFaktureret.Location = new Point(974, 40);
            tbLinjeFaktureret.Name = "tbLinjeFaktureret";
            tbLinjeFaktureret.Size = new Size(15, 17);
            tbLinjeFaktureret.TabIndex = 5011;
            tbLinjeFaktureret.TabStop = false;
            tbLinjeFaktureret.Text = "0.00";
            tbLinjeFaktureret.Visible = false;
            //
            // ultraButton1
            //
            ultraButton1.Location = new Point(974, 86);
            ultraButton1.Name = "ultraButton1";
            ultraButton1.Size = new Size(15, 23);
            ultraButton1.TabIndex = 5014;
            ultraButton1.Text = "ultraButton1";
            ultraButton1.Visible = false;
            //
            // tbRabatblb
            //
            Infragistics.Win.Appearance appearance218 = new Infragistics.Win.Appearance();
            appearance218.BackColor = SystemColors.Window;
            appearance218.BackColorDisabled = Color.White;
            appearance218.FontData.BoldAsString = "False";
            appearance218.ForeColor = SystemColors.ControlText;
            appearance218.ForeColorDisabled = Color.Black;
            appearance218.TextHAlignAsString = "Right";
            tbRabatblb.Appearance = appearance218;
            tbRabatblb.BackColor = SystemColors.Window;
            tbRabatblb.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            tbRabatblb.Enabled = false;
            tbRabatblb.Location = new Point(974, 115);
            tbRabatblb.Name = "tbRabatblb";
            tbRabatblb.Size = new Size(15, 19);
            tbRabatblb.TabIndex = 5013;
            tbRabatblb.TabStop = false;
            tbRabatblb.Text = "0.00";
            tbRabatblb.Visible = false;
            //
            // cb_invoice_type
            //
            Infragistics.Win.Appearance appearance219 = new Infragistics.Win.Appearance();
            appearance219.TextHAlignAsString = "Center";
            cb_invoice_type.Appearance = appearance219;
            cb_invoice_type.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            cb_invoice_type.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            cb_invoice_type.Enabled = false;
            cb_invoice_type.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Infragistics.Win.ValueListItem valueListItem33 = new Infragistics.Win.ValueListItem();
            valueListItem33.DataValue = "Oprettet";
            valueListItem33.DisplayText = "Oprettet";
            Infragistics.Win.ValueListItem valueListItem34 = new Infragistics.Win.ValueListItem();
            valueListItem34.DataValue = "Tilbud";
            valueListItem34.DisplayText = "Tilbud";
            Infragistics.Win.ValueListItem valueListItem35 = new Infragistics.Win.ValueListItem();
            valueListItem35.DataValue = "Bekræftet";
            valueListItem35.DisplayText = "Bekræftet";
            Infragistics.Win.ValueListItem valueListItem36 = new Infragistics.Win.ValueListItem();
            valueListItem36.DataValue = "Leveret";
            valueListItem36.DisplayText = "Leveret";
            Infragistics.Win.ValueListItem valueListItem37 = new Infragistics.Win.ValueListItem();
            valueListItem37.DataValue = "Restordre";
            valueListItem37.DisplayText = "Restordre";
            Infragistics.Win.ValueListItem valueListItem38 = new Infragistics.Win.ValueListItem();
            valueListItem38.DataValue = "Faktureret";
            valueListItem38.DisplayText = "Faktureret";
            Infragistics.Win.ValueListItem valueListItem39 = new Infragistics.Win.ValueListItem();
            valueListItem39.DataValue = "Spærret";
            valueListItem39.DisplayText = "Spærret";
            cb_invoice_type.Items.Add(valueListItem33);
            cb_invoice_type.Items.Add(valueListItem34);
            cb_invoice_type.Items.Add(valueListItem35);
            cb_invoice_type.Items.Add(valueListItem36);
            cb_invoice_type.Items.Add(valueListItem37);
            cb_invoice_type.Items.Add(valueListItem38);
            cb_invoice_type.Items.Add(valueListItem39);
            cb_invoice_type.Location = new Point(864, 121);
            cb_invoice_type.Name = "cb_invoice_type";
            cb_invoice_type.ReadOnly = true;
            cb_invoice_type.Size = new Size(106, 21);
            cb_invoice_type.TabIndex = 5005;
            //
            // cbBilagsType
            //
            Infragistics.Win.Appearance appearance220 = new Infragistics.Win.Appearance();
            appearance220.BackColor = Color.White;
            appearance220.BackColorDisabled = Color.White;
            appearance220.ForeColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance220.ForeColorDisabled = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance220.TextHAlignAsString = "Center";
            cbBilagsType.Appearance = appearance220;
            cbBilagsType.BackColor = Color.White;
            cbBilagsType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            cbBilagsType.Enabled = false;
            cbBilagsType.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        }
    }
}
