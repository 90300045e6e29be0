namespace Landaro.Shared_forms
{
    partial class PurchaseOrder
    {
        #region Windows Form Designer generated code

        private void InitializeComponentPart2()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement1 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement2 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement3 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            // 
            // PnlTopBarScroll.ClientArea
            // 
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.label51);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.tbFakLand);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.lDim);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.label38);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.tbFakAdr2);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.LblNote);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.tbFakAtt);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.cbBilagsType);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.tb_added_from);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.tbPDFMail_tmp);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.CbDimension);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.btn_change_kreditor);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.tbFakPostNr);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.cbOrdreStatus);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.tbFakNavn);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.tbValutaInvoice);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.label40);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.label47);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.cb_use_total_check);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.tbAlfa5);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.tbFakBy);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.label50);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.tbx_total_check_value);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.cbDanOCRLinje);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.tbAlfa1);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.lErrorText);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.LblStatus);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.tbBilagsnr);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.tbEksterntBilagsNr);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.label2);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.label53);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.label45);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.tbx_total_check_error);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.label30);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.label23);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.label49);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.cbBetaling);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.label3);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.tbFIK_ID);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.label56);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.tbx_scan_id);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.TbxRequisitionNumber);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.tbKundeRef);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.tbCreditorNoOCR);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.label4);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.label59);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.tbBankNavn);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.cbIndbetalArt);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.label41);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.label13);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.label5);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.label16);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.label55);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.Lbl_BookBy);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.label54);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.tbBankRegNr);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.label6);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.label11);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.tbBankkonto);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.tbOrdreReference);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.cb_vat_code);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.Tbx_BookBy);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.cbPrisKode);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.tbBankSWITFT);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.label8);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.label10);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.tbBankIBAN);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.label25);
            this.PnlTopBarScroll.ClientArea.Controls.Add(this.label60);
            this.PnlTopBarScroll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlTopBarScroll.Location = new System.Drawing.Point(3, 3);
            this.PnlTopBarScroll.Name = "PnlTopBarScroll";
            this.PnlTopBarScroll.Size = new System.Drawing.Size(1336, 195);
            this.PnlTopBarScroll.TabIndex = 5093;
            // 
            // cbLevDato
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.cbLevDato.Appearance = appearance1;
            this.cbLevDato.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.cbLevDato.BackColor = System.Drawing.Color.White;
            this.cbLevDato.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cbLevDato.Location = new System.Drawing.Point(577, 61);
            this.cbLevDato.Name = "cbLevDato";
            this.cbLevDato.NullText = "00-00-0000";
            this.cbLevDato.ReadOnly = true;
            this.cbLevDato.Size = new System.Drawing.Size(106, 21);
            dateTimeIncrement1.Days = 1;
            this.cbLevDato.SpinIncrement = dateTimeIncrement1;
            this.cbLevDato.TabIndex = 200;
            this.cbLevDato.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.cbLevDato.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cbLevDato.Leave += new System.EventHandler(this.Fill_rest_date);
            // 
            // cbForfald
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.cbForfald.Appearance = appearance2;
            this.cbForfald.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.cbForfald.BackColor = System.Drawing.Color.White;
            this.cbForfald.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cbForfald.Location = new System.Drawing.Point(577, 35);
            this.cbForfald.Name = "cbForfald";
            this.cbForfald.NullText = "00-00-0000";
            this.cbForfald.ReadOnly = true;
            this.cbForfald.Size = new System.Drawing.Size(106, 21);
            dateTimeIncrement2.Days = 1;
            this.cbForfald.SpinIncrement = dateTimeIncrement2;
            this.cbForfald.TabIndex = 190;
            this.cbForfald.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.cbForfald.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cbForfald.Leave += new System.EventHandler(this.Fill_rest_date);
            // 
            // cbBilagsDato
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            this.cbBilagsDato.Appearance = appearance3;
            this.cbBilagsDato.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.cbBilagsDato.BackColor = System.Drawing.Color.White;
            this.cbBilagsDato.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cbBilagsDato.Location = new System.Drawing.Point(577, 10);
            this.cbBilagsDato.Name = "cbBilagsDato";
            this.cbBilagsDato.NullText = "00-00-0000";
            this.cbBilagsDato.ReadOnly = true;
            this.cbBilagsDato.Size = new System.Drawing.Size(106, 21);
            dateTimeIncrement3.Days = 1;
            this.cbBilagsDato.SpinIncrement = dateTimeIncrement3;
            this.cbBilagsDato.TabIndex = 180;
            this.cbBilagsDato.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.cbBilagsDato.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cbBilagsDato.Leave += new System.EventHandler(this.Fill_rest_date);
            // 
            // cbFakKundeNr
            // 
            appearance4.ForeColor = System.Drawing.Color.Black;
            appearance4.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbFakKundeNr.Appearance = appearance4;
            this.cbFakKundeNr.AutoSize = false;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbFakKundeNr.DisplayLayout.Appearance = appearance5;
            this.cbFakKundeNr.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbFakKundeNr.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance6.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this.cbFakKundeNr.DisplayLayout.GroupByBox.Appearance = appearance6;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbFakKundeNr.DisplayLayout.GroupByBox.BandLabelAppearance = appearance7;
            this.cbFakKundeNr.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance8.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance8.BackColor2 = System.Drawing.SystemColors.Control;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance8.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbFakKundeNr.DisplayLayout.GroupByBox.PromptAppearance = appearance8;
            this.cbFakKundeNr.DisplayLayout.MaxColScrollRegions = 1;
            this.cbFakKundeNr.DisplayLayout.MaxRowScrollRegions = 1;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbFakKundeNr.DisplayLayout.Override.ActiveCellAppearance = appearance9;
            appearance10.BackColor = System.Drawing.SystemColors.Highlight;
            appearance10.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbFakKundeNr.DisplayLayout.Override.ActiveRowAppearance = appearance10;
            this.cbFakKundeNr.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbFakKundeNr.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            this.cbFakKundeNr.DisplayLayout.Override.CardAreaAppearance = appearance11;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            appearance12.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbFakKundeNr.DisplayLayout.Override.CellAppearance = appearance12;
            this.cbFakKundeNr.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbFakKundeNr.DisplayLayout.Override.CellPadding = 0;
            appearance13.BackColor = System.Drawing.SystemColors.Control;
            appearance13.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance13.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance13.BorderColor = System.Drawing.SystemColors.Window;
            this.cbFakKundeNr.DisplayLayout.Override.GroupByRowAppearance = appearance13;
            appearance14.TextHAlignAsString = "Left";
            this.cbFakKundeNr.DisplayLayout.Override.HeaderAppearance = appearance14;
            this.cbFakKundeNr.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbFakKundeNr.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.BorderColor = System.Drawing.Color.Silver;
            this.cbFakKundeNr.DisplayLayout.Override.RowAppearance = appearance15;
            this.cbFakKundeNr.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbFakKundeNr.DisplayLayout.Override.TemplateAddRowAppearance = appearance16;
            this.cbFakKundeNr.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbFakKundeNr.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbFakKundeNr.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbFakKundeNr.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.cbFakKundeNr.Location = new System.Drawing.Point(69, 10);
            this.cbFakKundeNr.Name = "cbFakKundeNr";
            this.cbFakKundeNr.ReadOnly = true;
            this.cbFakKundeNr.Size = new System.Drawing.Size(115, 21);
            this.cbFakKundeNr.TabIndex = 10;
            // 
            // CbProductsOnLines
            // 
            appearance17.BackColor = System.Drawing.Color.White;
            appearance17.BackColorDisabled = System.Drawing.Color.White;
            appearance17.ForeColor = System.Drawing.Color.Black;
            appearance17.ForeColorDisabled = System.Drawing.Color.Black;
            appearance17.TextHAlignAsString = "Center";
            this.CbProductsOnLines.Appearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbProductsOnLines.DisplayLayout.Appearance = appearance18;
            this.CbProductsOnLines.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbProductsOnLines.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance19.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance19.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance19.BorderColor = System.Drawing.SystemColors.Window;
            this.CbProductsOnLines.DisplayLayout.GroupByBox.Appearance = appearance19;
            appearance20.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbProductsOnLines.DisplayLayout.GroupByBox.BandLabelAppearance = appearance20;
            this.CbProductsOnLines.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance21.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance21.BackColor2 = System.Drawing.SystemColors.Control;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance21.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbProductsOnLines.DisplayLayout.GroupByBox.PromptAppearance = appearance21;
            this.CbProductsOnLines.DisplayLayout.MaxColScrollRegions = 1;
            this.CbProductsOnLines.DisplayLayout.MaxRowScrollRegions = 1;
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            appearance22.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbProductsOnLines.DisplayLayout.Override.ActiveCellAppearance = appearance22;
            appearance23.BackColor = System.Drawing.SystemColors.Highlight;
            appearance23.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbProductsOnLines.DisplayLayout.Override.ActiveRowAppearance = appearance23;
            this.CbProductsOnLines.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.CbProductsOnLines.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            this.CbProductsOnLines.DisplayLayout.Override.CardAreaAppearance = appearance24;
            appearance25.BorderColor = System.Drawing.Color.Silver;
            appearance25.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbProductsOnLines.DisplayLayout.Override.CellAppearance = appearance25;
            this.CbProductsOnLines.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.CbProductsOnLines.DisplayLayout.Override.CellPadding = 0;
            appearance26.BackColor = System.Drawing.SystemColors.Control;
            appearance26.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance26.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance26.BorderColor = System.Drawing.SystemColors.Window;
            this.CbProductsOnLines.DisplayLayout.Override.GroupByRowAppearance = appearance26;
            appearance27.TextHAlignAsString = "Left";
            this.CbProductsOnLines.DisplayLayout.Override.HeaderAppearance = appearance27;
            this.CbProductsOnLines.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbProductsOnLines.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance28.BackColor = System.Drawing.SystemColors.Window;
            appearance28.BorderColor = System.Drawing.Color.Silver;
            this.CbProductsOnLines.DisplayLayout.Override.RowAppearance = appearance28;
            this.CbProductsOnLines.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance29.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbProductsOnLines.DisplayLayout.Override.TemplateAddRowAppearance = appearance29;
            this.CbProductsOnLines.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbProductsOnLines.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbProductsOnLines.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbProductsOnLines.Location = new System.Drawing.Point(1345, 119);
            this.CbProductsOnLines.Name = "CbProductsOnLines";
            this.CbProductsOnLines.Size = new System.Drawing.Size(38, 22);
            this.CbProductsOnLines.TabIndex = 5029;
            this.CbProductsOnLines.Visible = false;
            this.CbProductsOnLines.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbProductsOnLines_InitializeLayout);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(8, 14);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(57, 13);
            this.label18.TabIndex = 46;
            this.label18.Text = "KreditorNr.";
            // 
            // tbFakAdr1
            // 
            this.tbFakAdr1.Location = new System.Drawing.Point(69, 85);
            this.tbFakAdr1.Name = "tbFakAdr1";
            this.tbFakAdr1.ReadOnly = true;
            this.tbFakAdr1.Size = new System.Drawing.Size(180, 21);
            this.tbFakAdr1.TabIndex = 50;
            // 
            // CbWorkOrderId
            // 
            this.CbWorkOrderId.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            this.CbWorkOrderId.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.CbWorkOrderId.CausesValidation = false;
            appearance30.BackColor = System.Drawing.SystemColors.Window;
            appearance30.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbWorkOrderId.DisplayLayout.Appearance = appearance30;
            this.CbWorkOrderId.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbWorkOrderId.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance31.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance31.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance31.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance31.BorderColor = System.Drawing.SystemColors.Window;
            this.CbWorkOrderId.DisplayLayout.GroupByBox.Appearance = appearance31;
            appearance32.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbWorkOrderId.DisplayLayout.GroupByBox.BandLabelAppearance = appearance32;
            this.CbWorkOrderId.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance33.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance33.BackColor2 = System.Drawing.SystemColors.Control;
            appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance33.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbWorkOrderId.DisplayLayout.GroupByBox.PromptAppearance = appearance33;
            this.CbWorkOrderId.DisplayLayout.MaxColScrollRegions = 1;
            this.CbWorkOrderId.DisplayLayout.MaxRowScrollRegions = 1;
            appearance34.BackColor = System.Drawing.SystemColors.Window;
            appearance34.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbWorkOrderId.DisplayLayout.Override.ActiveCellAppearance = appearance34;
            appearance35.BackColor = System.Drawing.SystemColors.Highlight;
            appearance35.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbWorkOrderId.DisplayLayout.Override.ActiveRowAppearance = appearance35;
            this.CbWorkOrderId.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.CbWorkOrderId.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance36.BackColor = System.Drawing.SystemColors.Window;
            this.CbWorkOrderId.DisplayLayout.Override.CardAreaAppearance = appearance36;
            appearance37.BorderColor = System.Drawing.Color.Silver;
            appearance37.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbWorkOrderId.DisplayLayout.Override.CellAppearance = appearance37;
            this.CbWorkOrderId.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.CbWorkOrderId.DisplayLayout.Override.CellPadding = 0;
            appearance38.BackColor = System.Drawing.SystemColors.Control;
            appearance38.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance38.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance38.BorderColor = System.Drawing.SystemColors.Window;
            this.CbWorkOrderId.DisplayLayout.Override.GroupByRowAppearance = appearance38;
            appearance39.TextHAlignAsString = "Left";
            this.CbWorkOrderId.DisplayLayout.Override.HeaderAppearance = appearance39;
            this.CbWorkOrderId.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbWorkOrderId.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance40.BackColor = System.Drawing.SystemColors.Window;
            appearance40.BorderColor = System.Drawing.Color.Silver;
            this.CbWorkOrderId.DisplayLayout.Override.RowAppearance = appearance40;
            this.CbWorkOrderId.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance41.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbWorkOrderId.DisplayLayout.Override.TemplateAddRowAppearance = appearance41;
            this.CbWorkOrderId.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbWorkOrderId.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbWorkOrderId.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbWorkOrderId.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDown;
            this.CbWorkOrderId.Location = new System.Drawing.Point(1345, 95);
            this.CbWorkOrderId.Name = "CbWorkOrderId";
            this.CbWorkOrderId.NullText = "0";
            this.CbWorkOrderId.Size = new System.Drawing.Size(38, 22);
            this.CbWorkOrderId.TabIndex = 5027;
            this.CbWorkOrderId.Visible = false;
            this.CbWorkOrderId.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbWorkOrderId_InitializeLayout);
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(689, 14);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(37, 13);
            this.label51.TabIndex = 5006;
            this.label51.Text = "Valuta";
            // 
            // tbFakLand
            // 
            this.tbFakLand.Location = new System.Drawing.Point(69, 160);
            this.tbFakLand.Name = "tbFakLand";
            this.tbFakLand.ReadOnly = true;
            this.tbFakLand.Size = new System.Drawing.Size(180, 21);
            this.tbFakLand.TabIndex = 90;
            // 
            // lDim
            // 
            this.lDim.AutoSize = true;
            this.lDim.Location = new System.Drawing.Point(255, 139);
            this.lDim.Name = "lDim";
            this.lDim.Size = new System.Drawing.Size(56, 13);
            this.lDim.TabIndex = 5014;
            this.lDim.Text = "Dimension";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(1344, 79);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(56, 13);
            this.label38.TabIndex = 94;
            this.label38.Text = "PDF Email";
            this.label38.Visible = false;
            // 
            // tbFakAdr2
            // 
            this.tbFakAdr2.Location = new System.Drawing.Point(69, 110);
            this.tbFakAdr2.Name = "tbFakAdr2";
            this.tbFakAdr2.ReadOnly = true;
            this.tbFakAdr2.Size = new System.Drawing.Size(180, 21);
            this.tbFakAdr2.TabIndex = 60;
            // 
            // LblNote
            // 
            this.LblNote.AutoSize = true;
            this.LblNote.BackColor = System.Drawing.Color.Transparent;
            this.LblNote.Location = new System.Drawing.Point(1138, 163);
            this.LblNote.Name = "LblNote";
            this.LblNote.Size = new System.Drawing.Size(30, 13);
            this.LblNote.TabIndex = 5092;
            this.LblNote.Text = "Note";
            // 
            // tbFakAtt
            // 
            this.tbFakAtt.Location = new System.Drawing.Point(69, 60);
            this.tbFakAtt.Name = "tbFakAtt";
            this.tbFakAtt.ReadOnly = true;
            this.tbFakAtt.Size = new System.Drawing.Size(180, 21);
            this.tbFakAtt.TabIndex = 40;
            // 
            // cbBilagsType
            // 
            appearance42.BackColor = System.Drawing.Color.White;
            appearance42.BackColorDisabled = System.Drawing.Color.White;
            appearance42.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance42.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance42.TextHAlignAsString = "Center";
            this.cbBilagsType.Appearance = appearance42;
            this.cbBilagsType.BackColor = System.Drawing.Color.White;
            this.cbBilagsType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cbBilagsType.Enabled = false;
            valueListItem1.DataValue = "0";
            valueListItem1.DisplayText = "Ingen type";
            valueListItem2.DataValue = ((short)(1));
            valueListItem2.DisplayText = "Tilbud";
            valueListItem3.DataValue = ((short)(2));
            valueListItem3.DisplayText = "Ordre";
            valueListItem4.DataValue = ((short)(3));
            valueListItem4.DisplayText = "Arbejdsordre";
            valueListItem5.DataValue = ((short)(4));
            valueListItem5.DisplayText = "Faktura";
            valueListItem6.DataValue = ((short)(5));
            valueListItem6.DisplayText = "Kreditnota";
            this.cbBilagsType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6});
            this.cbBilagsType.LimitToList = true;
            this.cbBilagsType.Location = new System.Drawing.Point(1345, 31);
            this.cbBilagsType.Name = "cbBilagsType";
            this.cbBilagsType.ReadOnly = true;
            this.cbBilagsType.Size = new System.Drawing.Size(38, 21);
            this.cbBilagsType.SyncWithCurrencyManager = true;
            this.cbBilagsType.TabIndex = 370;
            this.cbBilagsType.Visible = false;
            // 
            // tb_added_from
            // 
            this.tb_added_from.AccessibleDescription = "";
            this.tb_added_from.AccessibleName = "";
            this.tb_added_from.Location = new System.Drawing.Point(318, 60);
            this.tb_added_from.Name = "tb_added_from";
            this.tb_added_from.ReadOnly = true;
            this.tb_added_from.Size = new System.Drawing.Size(180, 21);
            this.tb_added_from.TabIndex = 120;
            // 
            // tbPDFMail_tmp
            // 
            this.tbPDFMail_tmp.AccessibleDescription = "";
            this.tbPDFMail_tmp.AccessibleName = "";
            appearance43.BackColor = System.Drawing.Color.White;
            appearance43.TextHAlignAsString = "Center";
            this.tbPDFMail_tmp.Appearance = appearance43;
            this.tbPDFMail_tmp.BackColor = System.Drawing.Color.White;
            this.tbPDFMail_tmp.Location = new System.Drawing.Point(1345, 53);
            this.tbPDFMail_tmp.Name = "tbPDFMail_tmp";
            this.tbPDFMail_tmp.ReadOnly = true;
            this.tbPDFMail_tmp.Size = new System.Drawing.Size(38, 21);
            this.tbPDFMail_tmp.TabIndex = 380;
            this.tbPDFMail_tmp.Visible = false;
            // 
            // CbDimension
            // 
            this.CbDimension.AutoSize = false;
            appearance44.BackColor = System.Drawing.SystemColors.Window;
            appearance44.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbDimension.DisplayLayout.Appearance = appearance44;
            this.CbDimension.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbDimension.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance45.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance45.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance45.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance45.BorderColor = System.Drawing.SystemColors.Window;
            this.CbDimension.DisplayLayout.GroupByBox.Appearance = appearance45;
            appearance46.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbDimension.DisplayLayout.GroupByBox.BandLabelAppearance = appearance46;
            this.CbDimension.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance47.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance47.BackColor2 = System.Drawing.SystemColors.Control;
            appearance47.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance47.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbDimension.DisplayLayout.GroupByBox.PromptAppearance = appearance47;
            this.CbDimension.DisplayLayout.MaxColScrollRegions = 1;
            this.CbDimension.DisplayLayout.MaxRowScrollRegions = 1;
            appearance48.BackColor = System.Drawing.SystemColors.Window;
            appearance48.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbDimension.DisplayLayout.Override.ActiveCellAppearance = appearance48;
            appearance49.BackColor = System.Drawing.SystemColors.Highlight;
            appearance49.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbDimension.DisplayLayout.Override.ActiveRowAppearance = appearance49;
            this.CbDimension.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.CbDimension.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance50.BackColor = System.Drawing.SystemColors.Window;
            this.CbDimension.DisplayLayout.Override.CardAreaAppearance = appearance50;
            appearance51.BorderColor = System.Drawing.Color.Silver;
            appearance51.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbDimension.DisplayLayout.Override.CellAppearance = appearance51;
            this.CbDimension.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.CbDimension.DisplayLayout.Override.CellPadding = 0;
            appearance52.BackColor = System.Drawing.SystemColors.Control;
            appearance52.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance52.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance52.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance52.BorderColor = System.Drawing.SystemColors.Window;
            this.CbDimension.DisplayLayout.Override.GroupByRowAppearance = appearance52;
            appearance53.TextHAlignAsString = "Left";
            this.CbDimension.DisplayLayout.Override.HeaderAppearance = appearance53;
            this.CbDimension.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbDimension.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance54.BackColor = System.Drawing.SystemColors.Window;
            appearance54.BorderColor = System.Drawing.Color.Silver;
            this.CbDimension.DisplayLayout.Override.RowAppearance = appearance54;
            this.CbDimension.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance55.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbDimension.DisplayLayout.Override.TemplateAddRowAppearance = appearance55;
            this.CbDimension.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbDimension.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbDimension.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbDimension.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDown;
            this.CbDimension.Enabled = false;
            this.CbDimension.Location = new System.Drawing.Point(318, 134);
            this.CbDimension.Name = "CbDimension";
            this.CbDimension.ReadOnly = true;
            this.CbDimension.Size = new System.Drawing.Size(180, 22);
            this.CbDimension.TabIndex = 150;
            this.CbDimension.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbDim_InitializeLayout);
            // 
            // btn_change_kreditor
            // 
            appearance56.Image = global::Landaro.Shared_forms.Properties.Resources.change;
            this.btn_change_kreditor.Appearance = appearance56;
            this.btn_change_kreditor.Location = new System.Drawing.Point(189, 9);
            this.btn_change_kreditor.Name = "btn_change_kreditor";
            this.btn_change_kreditor.Size = new System.Drawing.Size(60, 20);
            this.btn_change_kreditor.TabIndex = 20;
            this.btn_change_kreditor.Text = "skift";
            this.btn_change_kreditor.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btn_change_kreditor.Click += new System.EventHandler(this.btn_change_kreditor_Click);
            // 
            // tbFakPostNr
            // 
            this.tbFakPostNr.Location = new System.Drawing.Point(69, 135);
            this.tbFakPostNr.Name = "tbFakPostNr";
            this.tbFakPostNr.ReadOnly = true;
            this.tbFakPostNr.Size = new System.Drawing.Size(54, 21);
            this.tbFakPostNr.TabIndex = 70;
            this.tbFakPostNr.Leave += new System.EventHandler(this.tbFakPostNr_Leave);
            // 
            // cbOrdreStatus
            // 
            this.cbOrdreStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
        }

        #endregion
    }
}
