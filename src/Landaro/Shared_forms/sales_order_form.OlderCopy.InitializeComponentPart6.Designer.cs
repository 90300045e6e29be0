namespace Landaro.Shared_forms
{
    partial class sales_order_form
    {
        private void InitializeComponentPart6()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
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
            appearance1.BackColor = System.Drawing.Color.White;
            this.cb_delivery.Appearance = appearance1;
            this.cb_delivery.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.cb_delivery.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;

            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_delivery.DisplayLayout.Appearance = appearance2;
            this.cb_delivery.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_delivery.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_delivery.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_delivery.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.cb_delivery.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_delivery.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.cb_delivery.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_delivery.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_delivery.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = System.Drawing.SystemColors.Highlight;
            appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_delivery.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this.cb_delivery.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.cb_delivery.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            this.cb_delivery.DisplayLayout.Override.CardAreaAppearance = appearance8;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_delivery.DisplayLayout.Override.CellAppearance = appearance9;
            this.cb_delivery.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_delivery.DisplayLayout.Override.CellPadding = 0;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_delivery.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            appearance11.TextHAlignAsString = "Left";
            this.cb_delivery.DisplayLayout.Override.HeaderAppearance = appearance11;
            this.cb_delivery.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_delivery.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            this.cb_delivery.DisplayLayout.Override.RowAppearance = appearance12;
            this.cb_delivery.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_delivery.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.cb_delivery.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_delivery.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_delivery.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_delivery.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cb_delivery.Enabled = false;
            this.cb_delivery.Location = new System.Drawing.Point(410, 259);
            this.cb_delivery.Name = "cb_delivery";
            this.cb_delivery.ReadOnly = true;
            this.cb_delivery.Size = new System.Drawing.Size(162, 22);
            this.cb_delivery.TabIndex = 150;
            this.cb_delivery.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_delivery_InitializeLayout);
            // 
            // cb_vat_code
            // 
            this.cb_vat_code.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            appearance14.BackColor = System.Drawing.Color.White;
            this.cb_vat_code.Appearance = appearance14;
            this.cb_vat_code.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.cb_vat_code.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_vat_code.DisplayLayout.Appearance = appearance15;
            this.cb_vat_code.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_vat_code.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance16.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance16.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_vat_code.DisplayLayout.GroupByBox.Appearance = appearance16;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_vat_code.DisplayLayout.GroupByBox.BandLabelAppearance = appearance17;
            this.cb_vat_code.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance18.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance18.BackColor2 = System.Drawing.SystemColors.Control;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance18.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_vat_code.DisplayLayout.GroupByBox.PromptAppearance = appearance18;
            this.cb_vat_code.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_vat_code.DisplayLayout.MaxRowScrollRegions = 1;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            appearance19.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_vat_code.DisplayLayout.Override.ActiveCellAppearance = appearance19;
            appearance20.BackColor = System.Drawing.SystemColors.Highlight;
            appearance20.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_vat_code.DisplayLayout.Override.ActiveRowAppearance = appearance20;
            this.cb_vat_code.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.cb_vat_code.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            this.cb_vat_code.DisplayLayout.Override.CardAreaAppearance = appearance21;
            appearance22.BorderColor = System.Drawing.Color.Silver;
            appearance22.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_vat_code.DisplayLayout.Override.CellAppearance = appearance22;
            this.cb_vat_code.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_vat_code.DisplayLayout.Override.CellPadding = 0;
            appearance23.BackColor = System.Drawing.SystemColors.Control;
            appearance23.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance23.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance23.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_vat_code.DisplayLayout.Override.GroupByRowAppearance = appearance23;
            appearance24.TextHAlignAsString = "Left";
            this.cb_vat_code.DisplayLayout.Override.HeaderAppearance = appearance24;
            this.cb_vat_code.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_vat_code.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.BorderColor = System.Drawing.Color.Silver;
            this.cb_vat_code.DisplayLayout.Override.RowAppearance = appearance25;
            this.cb_vat_code.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance26.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_vat_code.DisplayLayout.Override.TemplateAddRowAppearance = appearance26;
            this.cb_vat_code.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_vat_code.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_vat_code.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_vat_code.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cb_vat_code.Enabled = false;
            this.cb_vat_code.LimitToList = true;
            this.cb_vat_code.Location = new System.Drawing.Point(410, 231);
            this.cb_vat_code.Name = "cb_vat_code";
            this.cb_vat_code.ReadOnly = true;
            this.cb_vat_code.Size = new System.Drawing.Size(162, 22);
            this.cb_vat_code.TabIndex = 140;
            this.cb_vat_code.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_vat_code_InitializeLayout);
            this.cb_vat_code.AfterCloseUp += new System.EventHandler(this.cb_vat_code_AfterCloseUp);
            this.cb_vat_code.ValueChanged += new System.EventHandler(this.cb_vat_code_ValueChanged);
            // 
            // cb_order_processing
            // 
            appearance27.BackColor = System.Drawing.Color.White;
            appearance27.BackColorDisabled = System.Drawing.Color.White;
            appearance27.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance27.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance27.TextHAlignAsString = "Center";
            this.cb_order_processing.Appearance = appearance27;
            this.cb_order_processing.BackColor = System.Drawing.Color.White;
            this.cb_order_processing.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cb_order_processing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_order_processing.LimitToList = true;
            this.cb_order_processing.Location = new System.Drawing.Point(410, 314);
            this.cb_order_processing.Name = "cb_order_processing";
            this.cb_order_processing.ReadOnly = true;
            this.cb_order_processing.Size = new System.Drawing.Size(162, 21);
            this.cb_order_processing.SyncWithCurrencyManager = true;
            this.cb_order_processing.TabIndex = 160;
            this.cb_order_processing.Visible = false;
            // 
            // tbOpgInfoToThisInvoiceTxt
            // 
            this.tbOpgInfoToThisInvoiceTxt.AcceptsReturn = true;
            this.tbOpgInfoToThisInvoiceTxt.AccessibleDescription = "";
            this.tbOpgInfoToThisInvoiceTxt.AccessibleName = "";
            appearance28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            appearance28.ForeColor = System.Drawing.Color.Red;
            appearance28.TextHAlignAsString = "Left";
            this.tbOpgInfoToThisInvoiceTxt.Appearance = appearance28;
            this.tbOpgInfoToThisInvoiceTxt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.tbOpgInfoToThisInvoiceTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbOpgInfoToThisInvoiceTxt.Location = new System.Drawing.Point(309, 43);
            this.tbOpgInfoToThisInvoiceTxt.Multiline = true;
            this.tbOpgInfoToThisInvoiceTxt.Name = "tbOpgInfoToThisInvoiceTxt";
            this.tbOpgInfoToThisInvoiceTxt.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbOpgInfoToThisInvoiceTxt.Size = new System.Drawing.Size(312, 142);
            this.tbOpgInfoToThisInvoiceTxt.TabIndex = 110;
            // 
            // ultraLabel42
            // 
            this.ultraLabel42.AutoSize = true;
            this.ultraLabel42.Location = new System.Drawing.Point(11, 27);
            this.ultraLabel42.Name = "ultraLabel42";
            this.ultraLabel42.Size = new System.Drawing.Size(248, 14);
            this.ultraLabel42.TabIndex = 5035;
            this.ultraLabel42.Text = "Vælg- Adresse = Ctrl+A / Vælg- Debitor = Ctrl+D";
            // 
            // tbLevBy
            // 
            this.tbLevBy.AccessibleDescription = "";
            this.tbLevBy.AccessibleName = "";
            appearance29.BackColor = System.Drawing.Color.White;
            this.tbLevBy.Appearance = appearance29;
            this.tbLevBy.BackColor = System.Drawing.Color.White;
            this.tbLevBy.Location = new System.Drawing.Point(140, 178);
            this.tbLevBy.Name = "tbLevBy";
            this.tbLevBy.ReadOnly = true;
            this.tbLevBy.Size = new System.Drawing.Size(147, 21);
            this.tbLevBy.TabIndex = 70;
            // 
            // tbLevPostNr
            // 
            appearance30.BackColor = System.Drawing.Color.White;
            this.tbLevPostNr.Appearance = appearance30;
            this.tbLevPostNr.BackColor = System.Drawing.Color.White;
            this.tbLevPostNr.Location = new System.Drawing.Point(67, 178);
            this.tbLevPostNr.Name = "tbLevPostNr";
            this.tbLevPostNr.ReadOnly = true;
            this.tbLevPostNr.Size = new System.Drawing.Size(67, 21);
            this.tbLevPostNr.TabIndex = 60;
            this.tbLevPostNr.Leave += new System.EventHandler(this.tbLevPostNr_Leave);
            // 
            // tbLevAdr2
            // 
            appearance31.BackColor = System.Drawing.Color.White;
            this.tbLevAdr2.Appearance = appearance31;
            this.tbLevAdr2.BackColor = System.Drawing.Color.White;
            this.tbLevAdr2.Location = new System.Drawing.Point(67, 151);
            this.tbLevAdr2.Name = "tbLevAdr2";
            this.tbLevAdr2.ReadOnly = true;
            this.tbLevAdr2.Size = new System.Drawing.Size(220, 21);
            this.tbLevAdr2.TabIndex = 50;
            // 
            // tbLevAdr1
            // 
            appearance32.BackColor = System.Drawing.Color.White;
            this.tbLevAdr1.Appearance = appearance32;
            this.tbLevAdr1.BackColor = System.Drawing.Color.White;
            this.tbLevAdr1.Location = new System.Drawing.Point(67, 124);
            this.tbLevAdr1.Name = "tbLevAdr1";
            this.tbLevAdr1.ReadOnly = true;
            this.tbLevAdr1.Size = new System.Drawing.Size(220, 21);
            this.tbLevAdr1.TabIndex = 40;
            // 
            // tbLevAtt
            // 
            appearance33.BackColor = System.Drawing.Color.White;
            this.tbLevAtt.Appearance = appearance33;
            this.tbLevAtt.BackColor = System.Drawing.Color.White;
            this.tbLevAtt.Location = new System.Drawing.Point(67, 97);
            this.tbLevAtt.Name = "tbLevAtt";
            this.tbLevAtt.ReadOnly = true;
            this.tbLevAtt.Size = new System.Drawing.Size(220, 21);
            this.tbLevAtt.TabIndex = 30;
            // 
            // tbLevNavn
            // 
            appearance34.BackColor = System.Drawing.Color.White;
            this.tbLevNavn.Appearance = appearance34;
            this.tbLevNavn.BackColor = System.Drawing.Color.White;
            this.tbLevNavn.Location = new System.Drawing.Point(67, 70);
            this.tbLevNavn.Name = "tbLevNavn";
            this.tbLevNavn.ReadOnly = true;
            this.tbLevNavn.Size = new System.Drawing.Size(220, 21);
            this.tbLevNavn.TabIndex = 20;
            // 
            // ultraLabel64
            // 
            this.ultraLabel64.AutoSize = true;
            this.ultraLabel64.Location = new System.Drawing.Point(5, 128);
            this.ultraLabel64.Name = "ultraLabel64";
            this.ultraLabel64.Size = new System.Drawing.Size(55, 14);
            this.ultraLabel64.TabIndex = 5055;
            this.ultraLabel64.Text = "Adresse 1";
            // 
            // Head
            // 
            this.Head.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Head.Location = new System.Drawing.Point(0, 442);
            this.Head.Name = "Head";
            this.Head.Size = new System.Drawing.Size(1476, 116);
            this.Head.TabIndex = 698;
            this.Head.Text = "Head";
            this.Head.Visible = false;
            this.Head.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.Head_InitializeLayout);
            // 
            // samle_items
            // 
            this.samle_items.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.samle_items.Location = new System.Drawing.Point(0, 558);
            this.samle_items.Name = "samle_items";
            this.samle_items.Size = new System.Drawing.Size(1476, 118);
            this.samle_items.TabIndex = 699;
            this.samle_items.Text = "samle_items";
            this.samle_items.Visible = false;
            this.samle_items.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.samle_items_InitializeLayout);
            // 
            // PnlTotals
            // 
            // 
            // PnlTotals.ClientArea
            // 
            this.PnlTotals.ClientArea.Controls.Add(this.GbTotaler);
            this.PnlTotals.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PnlTotals.Location = new System.Drawing.Point(0, 702);
            this.PnlTotals.Name = "PnlTotals";
            this.PnlTotals.Size = new System.Drawing.Size(1480, 35);
            this.PnlTotals.TabIndex = 5033;
            // 
            // GbTotaler
            // 
            this.GbTotaler.Controls.Add(this.lTotalFakInklMomsFirst);
            this.GbTotaler.Controls.Add(this.ultraLabel44);
            this.GbTotaler.Controls.Add(this.ultraLabel43);
            this.GbTotaler.Controls.Add(this.ultraLabel41);
            this.GbTotaler.Controls.Add(this.ultraLabel39);
            this.GbTotaler.Controls.Add(this.lTotalFakInklMoms);
            this.GbTotaler.Controls.Add(this.ultraLabel37);
            this.GbTotaler.Controls.Add(this.ultraLabel36);
            this.GbTotaler.Controls.Add(this.tbAfgiftPrFaktura);
            this.GbTotaler.Controls.Add(this.tbSubtotal);
            this.GbTotaler.Controls.Add(this.tbTotal);
            this.GbTotaler.Controls.Add(this.tbMoms);
            this.GbTotaler.Controls.Add(this.tbMomsPct);
            this.GbTotaler.Controls.Add(this.tbMomspligtigt);
            this.GbTotaler.Controls.Add(this.tbFragt);
            this.GbTotaler.Controls.Add(this.tbBundRabatPct);
            this.GbTotaler.Controls.Add(this.ultraLabel40);
            this.GbTotaler.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance35.FontData.SizeInPoints = 10F;
            appearance35.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.GbTotaler.HeaderAppearance = appearance35;
            this.GbTotaler.Location = new System.Drawing.Point(0, 0);
            this.GbTotaler.Name = "GbTotaler";
            this.GbTotaler.Size = new System.Drawing.Size(1480, 35);
            this.GbTotaler.TabIndex = 566;
            // 
            // lTotalFakInklMomsFirst
            // 
            appearance36.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.lTotalFakInklMomsFirst.Appearance = appearance36;
            this.lTotalFakInklMomsFirst.AutoSize = true;
            this.lTotalFakInklMomsFirst.Location = new System.Drawing.Point(13, 12);
            this.lTotalFakInklMomsFirst.Name = "lTotalFakInklMomsFirst";
            this.lTotalFakInklMomsFirst.Size = new System.Drawing.Size(70, 14);
            this.lTotalFakInklMomsFirst.TabIndex = 5043;
            this.lTotalFakInklMomsFirst.Text = "Valuta (XXX)";
            // 
            // ultraLabel44
            // 
            appearance37.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraLabel44.Appearance = appearance37;
            this.ultraLabel44.AutoSize = true;
            this.ultraLabel44.Location = new System.Drawing.Point(94, 12);
            this.ultraLabel44.Name = "ultraLabel44";
            this.ultraLabel44.Size = new System.Drawing.Size(31, 14);
            this.ultraLabel44.TabIndex = 5042;
            this.ultraLabel44.Text = "Netto";
            // 
            // ultraLabel43
            // 
            appearance38.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraLabel43.Appearance = appearance38;
            this.ultraLabel43.AutoSize = true;
            this.ultraLabel43.Location = new System.Drawing.Point(240, 12);
            this.ultraLabel43.Name = "ultraLabel43";
            this.ultraLabel43.Size = new System.Drawing.Size(63, 14);
            this.ultraLabel43.TabIndex = 5041;
            this.ultraLabel43.Text = "Slutrabat %";
            // 
            // ultraLabel41
            // 
            appearance39.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraLabel41.Appearance = appearance39;
            this.ultraLabel41.AutoSize = true;
            this.ultraLabel41.Location = new System.Drawing.Point(372, 12);
            this.ultraLabel41.Name = "ultraLabel41";
            this.ultraLabel41.Size = new System.Drawing.Size(57, 14);
            this.ultraLabel41.TabIndex = 5039;
            this.ultraLabel41.Text = "Gebyr u/m";
            // 
            // ultraLabel39
            // 
            appearance40.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraLabel39.Appearance = appearance40;
            this.ultraLabel39.AutoSize = true;
            this.ultraLabel39.Location = new System.Drawing.Point(900, 12);
            this.ultraLabel39.Name = "ultraLabel39";
            this.ultraLabel39.Size = new System.Drawing.Size(35, 14);
            this.ultraLabel39.TabIndex = 5037;
            this.ultraLabel39.Text = "Moms";
            // 
            // lTotalFakInklMoms
            // 
            appearance41.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.lTotalFakInklMoms.Appearance = appearance41;
            this.lTotalFakInklMoms.AutoSize = true;
            this.lTotalFakInklMoms.Location = new System.Drawing.Point(1068, 12);
            this.lTotalFakInklMoms.Name = "lTotalFakInklMoms";
            this.lTotalFakInklMoms.Size = new System.Drawing.Size(22, 14);
            this.lTotalFakInklMoms.TabIndex = 5036;
            this.lTotalFakInklMoms.Text = "I alt";
            // 
            // ultraLabel37
            // 
            appearance42.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraLabel37.Appearance = appearance42;
            this.ultraLabel37.AutoSize = true;
            this.ultraLabel37.Location = new System.Drawing.Point(793, 12);
            this.ultraLabel37.Name = "ultraLabel37";
            this.ultraLabel37.Size = new System.Drawing.Size(48, 14);
            this.ultraLabel37.TabIndex = 5035;
            this.ultraLabel37.Text = "Moms %";
            // 
            // ultraLabel36
            // 
            appearance43.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraLabel36.Appearance = appearance43;
            this.ultraLabel36.AutoSize = true;
            this.ultraLabel36.Location = new System.Drawing.Point(617, 12);
            this.ultraLabel36.Name = "ultraLabel36";
            this.ultraLabel36.Size = new System.Drawing.Size(65, 14);
            this.ultraLabel36.TabIndex = 5034;
            this.ultraLabel36.Text = "Momspligtig";
            // 
            // tbAfgiftPrFaktura
            // 
            appearance44.FontData.BoldAsString = "False";
            appearance44.ForeColorDisabled = System.Drawing.Color.Black;
            appearance44.TextHAlignAsString = "Right";
            this.tbAfgiftPrFaktura.Appearance = appearance44;
            this.tbAfgiftPrFaktura.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbAfgiftPrFaktura.Location = new System.Drawing.Point(519, 10);
            this.tbAfgiftPrFaktura.Name = "tbAfgiftPrFaktura";
            this.tbAfgiftPrFaktura.ReadOnly = true;
            this.tbAfgiftPrFaktura.Size = new System.Drawing.Size(86, 19);
            this.tbAfgiftPrFaktura.TabIndex = 24;
            this.tbAfgiftPrFaktura.TabStop = false;
            this.tbAfgiftPrFaktura.Text = "0.00";
            // 
            // tbSubtotal
            // 
            appearance45.FontData.BoldAsString = "False";
            appearance45.ForeColorDisabled = System.Drawing.Color.Black;
            appearance45.TextHAlignAsString = "Right";
            this.tbSubtotal.Appearance = appearance45;
            this.tbSubtotal.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbSubtotal.Location = new System.Drawing.Point(127, 10);
            this.tbSubtotal.Name = "tbSubtotal";
            this.tbSubtotal.ReadOnly = true;
            this.tbSubtotal.Size = new System.Drawing.Size(101, 19);
            this.tbSubtotal.TabIndex = 15;
            this.tbSubtotal.TabStop = false;
            this.tbSubtotal.Text = "0.00";
            // 
            // tbTotal
            // 
            appearance46.FontData.BoldAsString = "True";
            appearance46.ForeColorDisabled = System.Drawing.Color.Black;
            appearance46.TextHAlignAsString = "Right";
            this.tbTotal.Appearance = appearance46;
            this.tbTotal.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbTotal.Location = new System.Drawing.Point(1092, 10);
            this.tbTotal.Name = "tbTotal";
            this.tbTotal.ReadOnly = true;
            this.tbTotal.Size = new System.Drawing.Size(114, 19);
            this.tbTotal.TabIndex = 21;
            this.tbTotal.TabStop = false;
            this.tbTotal.Text = "0.00";
            // 
            // tbMoms
            // 
            appearance47.FontData.BoldAsString = "False";
            appearance47.ForeColorDisabled = System.Drawing.Color.Black;
            appearance47.TextHAlignAsString = "Right";
            this.tbMoms.Appearance = appearance47;
            this.tbMoms.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbMoms.Location = new System.Drawing.Point(937, 10);
            this.tbMoms.Name = "tbMoms";
            this.tbMoms.ReadOnly = true;
            this.tbMoms.Size = new System.Drawing.Size(114, 19);
            this.tbMoms.TabIndex = 20;
            this.tbMoms.TabStop = false;
            this.tbMoms.Text = "0.00";
            // 
            // tbMomsPct
            // 
            appearance48.FontData.BoldAsString = "False";
            appearance48.ForeColorDisabled = System.Drawing.Color.Black;
            appearance48.TextHAlignAsString = "Center";
            this.tbMomsPct.Appearance = appearance48;
            this.tbMomsPct.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbMomsPct.Location = new System.Drawing.Point(843, 10);
            this.tbMomsPct.Name = "tbMomsPct";
            this.tbMomsPct.ReadOnly = true;
            this.tbMomsPct.Size = new System.Drawing.Size(45, 19);
            this.tbMomsPct.TabIndex = 19;
            this.tbMomsPct.TabStop = false;
            this.tbMomsPct.Text = "0.00";
            // 
            // tbMomspligtigt
            // 
            appearance49.FontData.BoldAsString = "False";
            appearance49.ForeColorDisabled = System.Drawing.Color.Black;
            appearance49.TextHAlignAsString = "Right";
            this.tbMomspligtigt.Appearance = appearance49;
            this.tbMomspligtigt.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbMomspligtigt.Location = new System.Drawing.Point(684, 10);
            this.tbMomspligtigt.Name = "tbMomspligtigt";
            this.tbMomspligtigt.ReadOnly = true;
            this.tbMomspligtigt.Size = new System.Drawing.Size(97, 19);
            this.tbMomspligtigt.TabIndex = 18;
            this.tbMomspligtigt.TabStop = false;
            this.tbMomspligtigt.Text = "0.00";
            // 
            // tbFragt
            // 
            appearance50.FontData.BoldAsString = "False";
            appearance50.ForeColorDisabled = System.Drawing.Color.Black;
            appearance50.TextHAlignAsString = "Right";
            this.tbFragt.Appearance = appearance50;
            this.tbFragt.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbFragt.Location = new System.Drawing.Point(431, 10);
            this.tbFragt.Name = "tbFragt";
            this.tbFragt.ReadOnly = true;
            this.tbFragt.Size = new System.Drawing.Size(49, 19);
            this.tbFragt.TabIndex = 17;
            this.tbFragt.TabStop = false;
            this.tbFragt.Text = "0.00";
            // 
            // tbBundRabatPct
            // 
            appearance51.FontData.BoldAsString = "False";
            appearance51.ForeColorDisabled = System.Drawing.Color.Black;
            appearance51.TextHAlignAsString = "Right";
            this.tbBundRabatPct.Appearance = appearance51;
            this.tbBundRabatPct.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbBundRabatPct.Location = new System.Drawing.Point(305, 10);
            this.tbBundRabatPct.Name = "tbBundRabatPct";
            this.tbBundRabatPct.ReadOnly = true;
            this.tbBundRabatPct.Size = new System.Drawing.Size(55, 19);
            this.tbBundRabatPct.TabIndex = 16;
            this.tbBundRabatPct.TabStop = false;
            this.tbBundRabatPct.Text = "0.00";
            this.tbBundRabatPct.Enter += new System.EventHandler(this.tbBundRabatPct_Enter);
            this.tbBundRabatPct.Leave += new System.EventHandler(this.tbBundRabatPct_Leave);
            // 
            // ultraLabel40
            // 
            appearance52.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraLabel40.Appearance = appearance52;
            this.ultraLabel40.AutoSize = true;
            this.ultraLabel40.Location = new System.Drawing.Point(487, 12);
            this.ultraLabel40.Name = "ultraLabel40";
            this.ultraLabel40.Size = new System.Drawing.Size(30, 14);
            this.ultraLabel40.TabIndex = 5038;
            this.ultraLabel40.Text = "Afgift";
            // 
            // ultraTabSharedControlsPage3
            // 
            this.ultraTabSharedControlsPage3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage3.Name = "ultraTabSharedControlsPage3";
            this.ultraTabSharedControlsPage3.Size = new System.Drawing.Size(1629, 229);
            // 
            // _SalgsBilagNew_Toolbars_Dock_Area_Top
            // 
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Top";
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1700, 55);
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MaxWidth = 1;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MinWidth = 1;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.BeforeShortcutKeyProcessed += new Infragistics.Win.UltraWinToolbars.BeforeShortcutKeyProcessedEventHandler(this.ultraToolbarsManager1_BeforeShortcutKeyProcessed);
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            this.ultraToolbarsManager1.ToolKeyDown += new Infragistics.Win.UltraWinToolbars.ToolKeyEventHandler(this.ultraToolbarsManager1_ToolKeyDown);
            // 
            // _SalgsBilagNew_Toolbars_Dock_Area_Bottom
            // 
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 792);
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Bottom";
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1700, 8);
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _SalgsBilagNew_Toolbars_Dock_Area_Left
            // 
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Left";
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 737);
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _SalgsBilagNew_Toolbars_Dock_Area_Right
            // 
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1692, 55);
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Right";
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 737);
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // sales_order_form_Fill_Panel
            // 
            // 
            // sales_order_form_Fill_Panel.ClientArea
            // 
            this.sales_order_form_Fill_Panel.ClientArea.Controls.Add(this.mcTabMain);
            this.sales_order_form_Fill_Panel.ClientArea.Controls.Add(this.PnlTotals);
            this.sales_order_form_Fill_Panel.ClientArea.Controls.Add(this.local_menu_splitter);
            this.sales_order_form_Fill_Panel.ClientArea.Controls.Add(this.local_menu_pnl);
            this.sales_order_form_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.sales_order_form_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sales_order_form_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.sales_order_form_Fill_Panel.Name = "sales_order_form_Fill_Panel";
            this.sales_order_form_Fill_Panel.Size = new System.Drawing.Size(1684, 737);
            this.sales_order_form_Fill_Panel.TabIndex = 9;
            // 
            // mcTabMain
            // 
            this.mcTabMain.Controls.Add(this.ultraTabSharedControlsPage1);
            this.mcTabMain.Controls.Add(this.ultraTabPageControl1);
            this.mcTabMain.Controls.Add(this.ultraTabPageControl2);
            this.mcTabMain.Controls.Add(this.ultraTabPageControl4);
            this.mcTabMain.Controls.Add(this.ultraTabPageControl3);
            this.mcTabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcTabMain.Location = new System.Drawing.Point(0, 0);
            this.mcTabMain.Name = "mcTabMain";
            this.mcTabMain.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.mcTabMain.Size = new System.Drawing.Size(1480, 702);
            this.mcTabMain.TabIndex = 582;
        }
    }
}
