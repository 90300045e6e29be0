namespace Landaro.Kob
{
#pragma warning disable 108
#pragma warning restore 108

    public partial class BuyOrderNew_Dev
    {
        private void InitializeComponentPart4()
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

            //
            // gbPage2
            // 
            this.gbPage2.Controls.Add(this.tbLevPostNr);
            this.gbPage2.Controls.Add(this.tbLevAdr2);
            this.gbPage2.Controls.Add(this.tbLevAdr1);
            this.gbPage2.Controls.Add(this.tbLevAtt);
            this.gbPage2.Controls.Add(this.tbLevNavn);
            this.gbPage2.Controls.Add(this.label19);
            this.gbPage2.Controls.Add(this.label20);
            this.gbPage2.Controls.Add(this.label21);
            this.gbPage2.Controls.Add(this.label22);
            this.gbPage2.Controls.Add(this.label24);
            this.gbPage2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbPage2.HeaderAppearance.FontData.SizeInPoints = 10F;
            this.gbPage2.HeaderAppearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbPage2.Location = new System.Drawing.Point(0, 0);
            this.gbPage2.Name = "gbPage2";
            this.gbPage2.Size = new System.Drawing.Size(1520, 576);
            this.gbPage2.TabIndex = 569;
            // 
            // tbx_ship_to_id
            // 
            this.tbx_ship_to_id.Appearance.BackColor = System.Drawing.Color.White;
            this.tbx_ship_to_id.BackColor = System.Drawing.Color.White;
            this.tbx_ship_to_id.Location = new System.Drawing.Point(79, 185);
            this.tbx_ship_to_id.MaxLength = 100;
            this.tbx_ship_to_id.Name = "tbx_ship_to_id";
            this.tbx_ship_to_id.ReadOnly = true;
            this.tbx_ship_to_id.Size = new System.Drawing.Size(68, 21);
            this.tbx_ship_to_id.TabIndex = 1087;
            this.tbx_ship_to_id.Visible = false;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(7, 189);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(67, 13);
            this.label35.TabIndex = 1086;
            this.label35.Text = "Leverings id:";
            this.label35.Visible = false;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(313, 62);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(73, 13);
            this.label58.TabIndex = 1085;
            this.label58.Text = "Ordre process";
            this.label58.Visible = false;
            // 
            // cb_order_processing
            // 
            this.cb_order_processing.Appearance.BackColor = System.Drawing.Color.White;
            this.cb_order_processing.Appearance.BackColorDisabled = System.Drawing.Color.White;
            this.cb_order_processing.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.cb_order_processing.Appearance.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.cb_order_processing.Appearance.TextHAlignAsString = "Center";
            this.cb_order_processing.BackColor = System.Drawing.Color.White;
            this.cb_order_processing.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cb_order_processing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_order_processing.LimitToList = true;
            this.cb_order_processing.Location = new System.Drawing.Point(392, 58);
            this.cb_order_processing.Name = "cb_order_processing";
            this.cb_order_processing.ReadOnly = true;
            this.cb_order_processing.Size = new System.Drawing.Size(162, 21);
            this.cb_order_processing.SyncWithCurrencyManager = true;
            this.cb_order_processing.TabIndex = 1084;
            this.cb_order_processing.Visible = false;
            this.cb_order_processing.ValueChanged += new System.EventHandler(this.cb_order_processing_ValueChanged);
            this.cb_order_processing.Enter += new System.EventHandler(this.cb_order_processing_Enter);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new System.Drawing.Point(7, 12);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(139, 13);
            this.label32.TabIndex = 1083;
            this.label32.Text = "Leverings informationer";
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label78.Location = new System.Drawing.Point(6, 37);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(228, 13);
            this.label78.TabIndex = 1082;
            this.label78.Text = "Adresse=Ctrl+A/Debitor=Ctrl+D/Kreditor=Ctrl+K";
            // 
            // tbLevBy
            //
            this.tbLevBy.AccessibleDescription = "";
            this.tbLevBy.AccessibleName = "";
            this.tbLevBy.Appearance.BackColor = System.Drawing.Color.White;
            this.tbLevBy.BackColor = System.Drawing.Color.White;
            this.tbLevBy.Location = new System.Drawing.Point(153, 158);
            this.tbLevBy.Name = "tbLevBy";
            this.tbLevBy.ReadOnly = true;
            this.tbLevBy.Size = new System.Drawing.Size(147, 21);
            this.tbLevBy.TabIndex = 206;
            // 
            // tbLevPostNr
            // 
            this.tbLevPostNr.Appearance.BackColor = System.Drawing.Color.White;
            this.tbLevPostNr.BackColor = System.Drawing.Color.White;
            this.tbLevPostNr.Location = new System.Drawing.Point(79, 158);
            this.tbLevPostNr.Name = "tbLevPostNr";
            this.tbLevPostNr.ReadOnly = true;
            this.tbLevPostNr.Size = new System.Drawing.Size(68, 21);
            this.tbLevPostNr.TabIndex = 205;
            this.tbLevPostNr.Leave += new System.EventHandler(this.tbLevPostNr_Leave);
            // 
            // tbLevAdr2
            // 
            this.tbLevAdr2.Appearance.BackColor = System.Drawing.Color.White;
            this.tbLevAdr2.BackColor = System.Drawing.Color.White;
            this.tbLevAdr2.Location = new System.Drawing.Point(79, 133);
            this.tbLevAdr2.Name = "tbLevAdr2";
            this.tbLevAdr2.ReadOnly = true;
            this.tbLevAdr2.Size = new System.Drawing.Size(221, 21);
            this.tbLevAdr2.TabIndex = 204;
            // 
            // tbLevAdr1
            // 
            this.tbLevAdr1.Appearance.BackColor = System.Drawing.Color.White;
            this.tbLevAdr1.BackColor = System.Drawing.Color.White;
            this.tbLevAdr1.Location = new System.Drawing.Point(79, 108);
            this.tbLevAdr1.Name = "tbLevAdr1";
            this.tbLevAdr1.ReadOnly = true;
            this.tbLevAdr1.Size = new System.Drawing.Size(221, 21);
            this.tbLevAdr1.TabIndex = 203;
            // 
            // tbLevAtt
            // 
            this.tbLevAtt.Appearance.BackColor = System.Drawing.Color.White;
            this.tbLevAtt.BackColor = System.Drawing.Color.White;
            this.tbLevAtt.Location = new System.Drawing.Point(79, 83);
            this.tbLevAtt.Name = "tbLevAtt";
            this.tbLevAtt.ReadOnly = true;
            this.tbLevAtt.Size = new System.Drawing.Size(221, 21);
            this.tbLevAtt.TabIndex = 201;
            // 
            // tbLevNavn
            // 
            this.tbLevNavn.Appearance.BackColor = System.Drawing.Color.White;
            this.tbLevNavn.BackColor = System.Drawing.Color.White;
            this.tbLevNavn.Location = new System.Drawing.Point(79, 58);
            this.tbLevNavn.Name = "tbLevNavn";
            this.tbLevNavn.ReadOnly = true;
            this.tbLevNavn.Size = new System.Drawing.Size(221, 21);
            this.tbLevNavn.TabIndex = 200;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(7, 162);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(56, 13);
            this.label19.TabIndex = 1075;
            this.label19.Text = "Postnr./by";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(7, 137);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(45, 13);
            this.label20.TabIndex = 1074;
            this.label20.Text = "Adresse";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(7, 112);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(45, 13);
            this.label21.TabIndex = 1073;
            this.label21.Text = "Adresse";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(7, 86);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(23, 13);
            this.label22.TabIndex = 1072;
            this.label22.Text = "Att.";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(6, 62);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(33, 13);
            this.label24.TabIndex = 1071;
            this.label24.Text = "Navn";
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.gbDebinfoLev);
            this.ultraTabPageControl4.Controls.Add(this.rowEditTemplateLine);
            this.ultraTabPageControl4.Controls.Add(this.ultraCalculator1);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(1520, 576);
            // 
            // gbDebinfoLev
            // 
            this.gbDebinfoLev.Controls.Add(this.cb_proj_table);
            this.gbDebinfoLev.Controls.Add(this.cb_proj_LinjeArter);
            this.gbDebinfoLev.Controls.Add(this.cb_proj_Linje_Meda);
            this.gbDebinfoLev.Controls.Add(this.label42);
            this.gbDebinfoLev.Controls.Add(this.label46);
            this.gbDebinfoLev.Controls.Add(this.cb_PrintFak);
            this.gbDebinfoLev.Controls.Add(this.label1);
            this.gbDebinfoLev.Controls.Add(this.cb_EFak);
            this.gbDebinfoLev.Controls.Add(this.tbEanFinKonto);
            this.gbDebinfoLev.Controls.Add(this.ultraButton1);
            this.gbDebinfoLev.Controls.Add(this.tbRabatblb);
            this.gbDebinfoLev.Controls.Add(this.tbEankontakt);
            this.gbDebinfoLev.Controls.Add(this.tbEAN);
            this.gbDebinfoLev.Controls.Add(this.label9);
            this.gbDebinfoLev.Controls.Add(this.cb_PDFFak);
            this.gbDebinfoLev.Controls.Add(this.label34);
            this.gbDebinfoLev.Controls.Add(this.label33);
            this.gbDebinfoLev.Controls.Add(this.label31);
            this.gbDebinfoLev.Controls.Add(this.eCompany);
            this.gbDebinfoLev.Controls.Add(this.cbLevNr);
            this.gbDebinfoLev.Controls.Add(this.cbLevering);
            this.gbDebinfoLev.Controls.Add(this.label39);
            this.gbDebinfoLev.Location = new System.Drawing.Point(318, 225);
            this.gbDebinfoLev.Name = "gbDebinfoLev";
            this.gbDebinfoLev.Size = new System.Drawing.Size(642, 125);
            this.gbDebinfoLev.TabIndex = 645;
            this.gbDebinfoLev.Text = "Leveringskunde indstillinger";
            this.gbDebinfoLev.Visible = false;
            // 
            // cb_proj_table
            // 
            this.cb_proj_table.Appearance.BackColor = System.Drawing.Color.White;
            this.cb_proj_table.Appearance.BackColorDisabled = System.Drawing.Color.White;
            this.cb_proj_table.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cb_proj_table.Appearance.ForeColorDisabled = System.Drawing.Color.Black;
            this.cb_proj_table.Appearance.TextHAlignAsString = "Center";
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_proj_table.DisplayLayout.Appearance = appearance1;
            this.cb_proj_table.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_proj_table.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_proj_table.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_proj_table.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.cb_proj_table.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_proj_table.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.cb_proj_table.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_proj_table.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_proj_table.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_proj_table.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.cb_proj_table.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_proj_table.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.cb_proj_table.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_proj_table.DisplayLayout.Override.CellAppearance = appearance8;
            this.cb_proj_table.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_proj_table.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.TopRight;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_proj_table.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.cb_proj_table.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.cb_proj_table.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.cb_proj_table.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.cb_proj_table.DisplayLayout.Override.RowAppearance = appearance11;
            this.cb_proj_table.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_proj_table.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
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
            this.cb_proj_LinjeArter.Appearance.BackColor = System.Drawing.Color.White;
            this.cb_proj_LinjeArter.Appearance.BackColorDisabled = System.Drawing.Color.White;
            this.cb_proj_LinjeArter.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cb_proj_LinjeArter.Appearance.ForeColorDisabled = System.Drawing.Color.Black;
            this.cb_proj_LinjeArter.Appearance.TextHAlignAsString = "Center";
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_proj_LinjeArter.DisplayLayout.Appearance = appearance13;
            this.cb_proj_LinjeArter.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_proj_LinjeArter.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_proj_LinjeArter.DisplayLayout.GroupByBox.Appearance = appearance14;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_proj_LinjeArter.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
            this.cb_proj_LinjeArter.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_proj_LinjeArter.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            this.cb_proj_LinjeArter.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_proj_LinjeArter.DisplayLayout.MaxRowScrollRegions = 1;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_proj_LinjeArter.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_proj_LinjeArter.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.cb_proj_LinjeArter.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_proj_LinjeArter.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            this.cb_proj_LinjeArter.DisplayLayout.Override.CardAreaAppearance = appearance19;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_proj_LinjeArter.DisplayLayout.Override.CellAppearance = appearance20;
            this.cb_proj_LinjeArter.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_proj_LinjeArter.DisplayLayout.Override.CellPadding = 0;
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.TopRight;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_proj_LinjeArter.DisplayLayout.Override.GroupByRowAppearance = appearance21;
            appearance22.TextHAlignAsString = "Left";
            this.cb_proj_LinjeArter.DisplayLayout.Override.HeaderAppearance = appearance22;
            this.cb_proj_LinjeArter.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.cb_proj_LinjeArter.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            this.cb_proj_LinjeArter.DisplayLayout.Override.RowAppearance = appearance23;
            this.cb_proj_LinjeArter.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_proj_LinjeArter.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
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
            this.cb_proj_Linje_Meda.Appearance.BackColor = System.Drawing.Color.White;
            this.cb_proj_Linje_Meda.Appearance.BackColorDisabled = System.Drawing.Color.White;
            this.cb_proj_Linje_Meda.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cb_proj_Linje_Meda.Appearance.ForeColorDisabled = System.Drawing.Color.Black;
            this.cb_proj_Linje_Meda.Appearance.TextHAlignAsString = "Center";
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_proj_Linje_Meda.DisplayLayout.Appearance = appearance25;
            this.cb_proj_Linje_Meda.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_proj_Linje_Meda.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance26.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance26.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance26.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_proj_Linje_Meda.DisplayLayout.GroupByBox.Appearance = appearance26;
            appearance27.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_proj_Linje_Meda.DisplayLayout.GroupByBox.BandLabelAppearance = appearance27;
            this.cb_proj_Linje_Meda.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance28.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance28.BackColor2 = System.Drawing.SystemColors.Control;
            appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance28.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_proj_Linje_Meda.DisplayLayout.GroupByBox.PromptAppearance = appearance28;
            this.cb_proj_Linje_Meda.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_proj_Linje_Meda.DisplayLayout.MaxRowScrollRegions = 1;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            appearance29.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.ActiveCellAppearance = appearance29;
            appearance30.BackColor = System.Drawing.SystemColors.Highlight;
            appearance30.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.ActiveRowAppearance = appearance30;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.CardAreaAppearance = appearance31;
            appearance32.BorderColor = System.Drawing.Color.Silver;
            appearance32.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.CellAppearance = appearance32;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.CellPadding = 0;
            appearance33.BackColor = System.Drawing.SystemColors.Control;
            appearance33.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance33.BackGradientAlignment = Infragistics.Win.GradientAlignment.TopRight;
            appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance33.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.GroupByRowAppearance = appearance33;
            appearance34.TextHAlignAsString = "Left";
            this.cb_proj_Linje_Meda.DisplayLayout.Override.HeaderAppearance = appearance34;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            appearance35.BorderColor = System.Drawing.Color.Silver;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.RowAppearance = appearance35;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance36.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.TemplateAddRowAppearance = appearance36;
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
            this.tbEanFinKonto.Appearance.BackColor = System.Drawing.Color.White;
            this.tbEanFinKonto.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.tbEanFinKonto.Appearance.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbEanFinKonto.Appearance.TextHAlignAsString = "Center";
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
            // 
            // tbRabatblb
            // 
            this.tbRabatblb.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.tbRabatblb.Appearance.BackColorDisabled = System.Drawing.Color.White;
            this.tbRabatblb.Appearance.FontData.BoldAsString = "False";
            this.tbRabatblb.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tbRabatblb.Appearance.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbRabatblb.Appearance.TextHAlignAsString = "Right";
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
            this.tbEankontakt.Appearance.BackColor = System.Drawing.Color.White;
            this.tbEankontakt.Appearance.TextHAlignAsString = "Center";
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
            this.tbEAN.Appearance.BackColor = System.Drawing.Color.White;
            this.tbEAN.Appearance.TextHAlignAsString = "Center";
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
            this.cbLevNr.Appearance.BackColor = System.Drawing.Color.White;
            this.cbLevNr.Appearance.BackColorDisabled = System.Drawing.Color.White;
            this.cbLevNr.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cbLevNr.Appearance.ForeColorDisabled = System.Drawing.Color.Black;
            appearance37.BackColor = System.Drawing.SystemColors.Window;
            appearance37.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbLevNr.DisplayLayout.Appearance = appearance37;
            this.cbLevNr.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbLevNr.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance38.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance38.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance38.BorderColor = System.Drawing.SystemColors.Window;
            this.cbLevNr.DisplayLayout.GroupByBox.Appearance = appearance38;
            appearance39.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbLevNr.DisplayLayout.GroupByBox.BandLabelAppearance = appearance39;
            this.cbLevNr.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance40.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance40.BackColor2 = System.Drawing.SystemColors.Control;
            appearance40.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance40.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbLevNr.DisplayLayout.GroupByBox.PromptAppearance = appearance40;
            this.cbLevNr.DisplayLayout.MaxColScrollRegions = 1;
            this.cbLevNr.DisplayLayout.MaxRowScrollRegions = 1;
            appearance41.BackColor = System.Drawing.SystemColors.Window;
            appearance41.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbLevNr.DisplayLayout.Override.ActiveCellAppearance = appearance41;
            appearance42.BackColor = System.Drawing.SystemColors.Highlight;
            appearance42.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbLevNr.DisplayLayout.Override.ActiveRowAppearance = appearance42;
            this.cbLevNr.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbLevNr.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance43.BackColor = System.Drawing.SystemColors.Window;
            this.cbLevNr.DisplayLayout.Override.CardAreaAppearance = appearance43;
            appearance44.BorderColor = System.Drawing.Color.Silver;
            appearance44.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbLevNr.DisplayLayout.Override.CellAppearance = appearance44;
            this.cbLevNr.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbLevNr.DisplayLayout.Override.CellPadding = 0;
            appearance45.BackColor = System.Drawing.SystemColors.Control;
            appearance45.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance45.BackGradientAlignment = Infragistics.Win.GradientAlignment.TopRight;
            appearance45.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance45.BorderColor = System.Drawing.SystemColors.Window;
            this.cbLevNr.DisplayLayout.Override.GroupByRowAppearance = appearance45;
        }
    }
}
