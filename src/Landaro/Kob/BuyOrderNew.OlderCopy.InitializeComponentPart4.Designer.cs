namespace Landaro.Kob
{
    partial class BuyOrderNew
    {
        private void InitializeComponentPart4()
        {
            Infragistics.Win.Appearance appearance193 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance194 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance195 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance196 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance197 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance198 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance199 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance200 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance201 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance202 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance203 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance204 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance205 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance206 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance207 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance208 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance209 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance210 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance211 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance212 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance213 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance214 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance215 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance216 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance242 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance243 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance244 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance245 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance246 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance247 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance248 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance249 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance250 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance251 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance252 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance253 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance254 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance255 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance256 = new Infragistics.Win.Appearance();
            appearance193.FontData.SizeInPoints = 10F;
            appearance193.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.gbPage2.HeaderAppearance = appearance193;
            this.gbPage2.Location = new System.Drawing.Point(0, 0);
            this.gbPage2.Name = "gbPage2";
            this.gbPage2.Size = new System.Drawing.Size(1320, 576);
            this.gbPage2.TabIndex = 569;
            appearance194.BackColor = System.Drawing.Color.White;
            this.tbx_ship_to_id.Appearance = appearance194;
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
            appearance195.BackColor = System.Drawing.Color.White;
            appearance195.BackColorDisabled = System.Drawing.Color.White;
            appearance195.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            appearance195.ForeColorDisabled = System.Drawing.Color.FromArgb(0, 132, 200);
            appearance195.TextHAlignAsString = "Center";
            this.cb_order_processing.Appearance = appearance195;
            this.cb_order_processing.BackColor = System.Drawing.Color.White;
            this.cb_order_processing.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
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
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            appearance196.BackColor = System.Drawing.Color.White;
            this.tbLevBy.Appearance = appearance196;
            this.tbLevBy.BackColor = System.Drawing.Color.White;
            this.tbLevBy.Location = new System.Drawing.Point(153, 158);
            this.tbLevBy.Name = "tbLevBy";
            this.tbLevBy.ReadOnly = true;
            this.tbLevBy.Size = new System.Drawing.Size(147, 21);
            this.tbLevBy.TabIndex = 206;
            // 
            // tbLevPostNr
            // 
            appearance197.BackColor = System.Drawing.Color.White;
            this.tbLevPostNr.Appearance = appearance197;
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
            appearance198.BackColor = System.Drawing.Color.White;
            this.tbLevAdr2.Appearance = appearance198;
            this.tbLevAdr2.BackColor = System.Drawing.Color.White;
            this.tbLevAdr2.Location = new System.Drawing.Point(79, 133);
            this.tbLevAdr2.Name = "tbLevAdr2";
            this.tbLevAdr2.ReadOnly = true;
            this.tbLevAdr2.Size = new System.Drawing.Size(221, 21);
            this.tbLevAdr2.TabIndex = 204;
            // 
            // tbLevAdr1
            // 
            appearance199.BackColor = System.Drawing.Color.White;
            this.tbLevAdr1.Appearance = appearance199;
            this.tbLevAdr1.BackColor = System.Drawing.Color.White;
            this.tbLevAdr1.Location = new System.Drawing.Point(79, 108);
            this.tbLevAdr1.Name = "tbLevAdr1";
            this.tbLevAdr1.ReadOnly = true;
            this.tbLevAdr1.Size = new System.Drawing.Size(221, 21);
            this.tbLevAdr1.TabIndex = 203;
            // 
            // tbLevAtt
            // 
            appearance200.BackColor = System.Drawing.Color.White;
            this.tbLevAtt.Appearance = appearance200;
            this.tbLevAtt.BackColor = System.Drawing.Color.White;
            this.tbLevAtt.Location = new System.Drawing.Point(79, 83);
            this.tbLevAtt.Name = "tbLevAtt";
            this.tbLevAtt.ReadOnly = true;
            this.tbLevAtt.Size = new System.Drawing.Size(221, 21);
            this.tbLevAtt.TabIndex = 201;
            // 
            // tbLevNavn
            // 
            appearance201.BackColor = System.Drawing.Color.White;
            this.tbLevNavn.Appearance = appearance201;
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
            this.ultraTabPageControl4.Size = new System.Drawing.Size(1320, 576);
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
            appearance202.BackColor = System.Drawing.Color.White;
            appearance202.BackColorDisabled = System.Drawing.Color.White;
            appearance202.ForeColor = System.Drawing.Color.Black;
            appearance202.ForeColorDisabled = System.Drawing.Color.Black;
            appearance202.TextHAlignAsString = "Center";
            this.cb_proj_table.Appearance = appearance202;
            appearance203.BackColor = System.Drawing.SystemColors.Window;
            appearance203.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_proj_table.DisplayLayout.Appearance = appearance203;
            this.cb_proj_table.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_proj_table.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance204.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance204.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance204.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance204.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_proj_table.DisplayLayout.GroupByBox.Appearance = appearance204;
            appearance205.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_proj_table.DisplayLayout.GroupByBox.BandLabelAppearance = appearance205;
            this.cb_proj_table.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance206.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance206.BackColor2 = System.Drawing.SystemColors.Control;
            appearance206.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance206.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_proj_table.DisplayLayout.GroupByBox.PromptAppearance = appearance206;
            this.cb_proj_table.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_proj_table.DisplayLayout.MaxRowScrollRegions = 1;
            appearance207.BackColor = System.Drawing.SystemColors.Window;
            appearance207.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_proj_table.DisplayLayout.Override.ActiveCellAppearance = appearance207;
            appearance208.BackColor = System.Drawing.SystemColors.Highlight;
            appearance208.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_proj_table.DisplayLayout.Override.ActiveRowAppearance = appearance208;
            this.cb_proj_table.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_proj_table.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance209.BackColor = System.Drawing.SystemColors.Window;
            this.cb_proj_table.DisplayLayout.Override.CardAreaAppearance = appearance209;
            appearance210.BorderColor = System.Drawing.Color.Silver;
            appearance210.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_proj_table.DisplayLayout.Override.CellAppearance = appearance210;
            this.cb_proj_table.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_proj_table.DisplayLayout.Override.CellPadding = 0;
            appearance211.BackColor = System.Drawing.SystemColors.Control;
            appearance211.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance211.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance211.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance211.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_proj_table.DisplayLayout.Override.GroupByRowAppearance = appearance211;
            appearance212.TextHAlignAsString = "Left";
            this.cb_proj_table.DisplayLayout.Override.HeaderAppearance = appearance212;
            this.cb_proj_table.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_proj_table.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance213.BackColor = System.Drawing.SystemColors.Window;
            appearance213.BorderColor = System.Drawing.Color.Silver;
            this.cb_proj_table.DisplayLayout.Override.RowAppearance = appearance213;
            this.cb_proj_table.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance214.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_proj_table.DisplayLayout.Override.TemplateAddRowAppearance = appearance214;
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
            appearance215.BackColor = System.Drawing.Color.White;
            appearance215.BackColorDisabled = System.Drawing.Color.White;
            appearance215.ForeColor = System.Drawing.Color.Black;
            appearance215.ForeColorDisabled = System.Drawing.Color.Black;
            appearance215.TextHAlignAsString = "Center";
            this.cb_proj_LinjeArter.Appearance = appearance215;
            appearance216.BackColor = System.Drawing.SystemColors.Window;
            appearance216.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_proj_LinjeArter.DisplayLayout.Appearance = appearance216;
            this.cb_proj_LinjeArter.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_proj_LinjeArter.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance217.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance217.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance217.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance217.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_proj_LinjeArter.DisplayLayout.GroupByBox.Appearance = appearance217;
            appearance218.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_proj_LinjeArter.DisplayLayout.GroupByBox.BandLabelAppearance = appearance218;
            this.cb_proj_LinjeArter.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance219.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance219.BackColor2 = System.Drawing.SystemColors.Control;
            appearance219.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance219.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_proj_LinjeArter.DisplayLayout.GroupByBox.PromptAppearance = appearance219;
            this.cb_proj_LinjeArter.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_proj_LinjeArter.DisplayLayout.MaxRowScrollRegions = 1;
            appearance220.BackColor = System.Drawing.SystemColors.Window;
            appearance220.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_proj_LinjeArter.DisplayLayout.Override.ActiveCellAppearance = appearance220;
            appearance221.BackColor = System.Drawing.SystemColors.Highlight;
            appearance221.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_proj_LinjeArter.DisplayLayout.Override.ActiveRowAppearance = appearance221;
            this.cb_proj_LinjeArter.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_proj_LinjeArter.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance222.BackColor = System.Drawing.SystemColors.Window;
            this.cb_proj_LinjeArter.DisplayLayout.Override.CardAreaAppearance = appearance222;
            appearance223.BorderColor = System.Drawing.Color.Silver;
            appearance223.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_proj_LinjeArter.DisplayLayout.Override.CellAppearance = appearance223;
            this.cb_proj_LinjeArter.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_proj_LinjeArter.DisplayLayout.Override.CellPadding = 0;
            appearance224.BackColor = System.Drawing.SystemColors.Control;
            appearance224.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance224.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance224.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance224.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_proj_LinjeArter.DisplayLayout.Override.GroupByRowAppearance = appearance224;
            appearance225.TextHAlignAsString = "Left";
            this.cb_proj_LinjeArter.DisplayLayout.Override.HeaderAppearance = appearance225;
            this.cb_proj_LinjeArter.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_proj_LinjeArter.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance226.BackColor = System.Drawing.SystemColors.Window;
            appearance226.BorderColor = System.Drawing.Color.Silver;
            this.cb_proj_LinjeArter.DisplayLayout.Override.RowAppearance = appearance226;
            this.cb_proj_LinjeArter.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance227.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_proj_LinjeArter.DisplayLayout.Override.TemplateAddRowAppearance = appearance227;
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
            appearance228.BackColor = System.Drawing.Color.White;
            appearance228.BackColorDisabled = System.Drawing.Color.White;
            appearance228.ForeColor = System.Drawing.Color.Black;
            appearance228.ForeColorDisabled = System.Drawing.Color.Black;
            appearance228.TextHAlignAsString = "Center";
            this.cb_proj_Linje_Meda.Appearance = appearance228;
            appearance229.BackColor = System.Drawing.SystemColors.Window;
            appearance229.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_proj_Linje_Meda.DisplayLayout.Appearance = appearance229;
            this.cb_proj_Linje_Meda.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_proj_Linje_Meda.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance230.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance230.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance230.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance230.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_proj_Linje_Meda.DisplayLayout.GroupByBox.Appearance = appearance230;
            appearance231.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_proj_Linje_Meda.DisplayLayout.GroupByBox.BandLabelAppearance = appearance231;
            this.cb_proj_Linje_Meda.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance232.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance232.BackColor2 = System.Drawing.SystemColors.Control;
            appearance232.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance232.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_proj_Linje_Meda.DisplayLayout.GroupByBox.PromptAppearance = appearance232;
            this.cb_proj_Linje_Meda.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_proj_Linje_Meda.DisplayLayout.MaxRowScrollRegions = 1;
            appearance233.BackColor = System.Drawing.SystemColors.Window;
            appearance233.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.ActiveCellAppearance = appearance233;
            appearance234.BackColor = System.Drawing.SystemColors.Highlight;
            appearance234.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.ActiveRowAppearance = appearance234;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance235.BackColor = System.Drawing.SystemColors.Window;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.CardAreaAppearance = appearance235;
            appearance236.BorderColor = System.Drawing.Color.Silver;
            appearance236.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.CellAppearance = appearance236;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.CellPadding = 0;
            appearance237.BackColor = System.Drawing.SystemColors.Control;
            appearance237.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance237.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance237.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance237.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.GroupByRowAppearance = appearance237;
            appearance238.TextHAlignAsString = "Left";
            this.cb_proj_Linje_Meda.DisplayLayout.Override.HeaderAppearance = appearance238;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance239.BackColor = System.Drawing.SystemColors.Window;
            appearance239.BorderColor = System.Drawing.Color.Silver;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.RowAppearance = appearance239;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance240.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.TemplateAddRowAppearance = appearance240;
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
            appearance241.BackColor = System.Drawing.Color.White;
            appearance241.ForeColor = System.Drawing.SystemColors.GrayText;
            appearance241.ForeColorDisabled = System.Drawing.Color.Black;
            appearance241.TextHAlignAsString = "Center";
            this.tbEanFinKonto.Appearance = appearance241;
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
            appearance242.BackColor = System.Drawing.SystemColors.Window;
            appearance242.BackColorDisabled = System.Drawing.Color.White;
            appearance242.FontData.BoldAsString = "False";
            appearance242.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance242.ForeColorDisabled = System.Drawing.Color.Black;
            appearance242.TextHAlignAsString = "Right";
            this.tbRabatblb.Appearance = appearance242;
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
            appearance243.BackColor = System.Drawing.Color.White;
            appearance243.TextHAlignAsString = "Center";
            this.tbEankontakt.Appearance = appearance243;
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
            appearance244.BackColor = System.Drawing.Color.White;
            appearance244.TextHAlignAsString = "Center";
            this.tbEAN.Appearance = appearance244;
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
            appearance245.BackColor = System.Drawing.Color.White;
            appearance245.BackColorDisabled = System.Drawing.Color.White;
            appearance245.ForeColor = System.Drawing.Color.Black;
            appearance245.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbLevNr.Appearance = appearance245;
            appearance246.BackColor = System.Drawing.SystemColors.Window;
            appearance246.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbLevNr.DisplayLayout.Appearance = appearance246;
            this.cbLevNr.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbLevNr.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance247.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance247.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance247.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance247.BorderColor = System.Drawing.SystemColors.Window;
            this.cbLevNr.DisplayLayout.GroupByBox.Appearance = appearance247;
            appearance248.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbLevNr.DisplayLayout.GroupByBox.BandLabelAppearance = appearance248;
            this.cbLevNr.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance249.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance249.BackColor2 = System.Drawing.SystemColors.Control;
            appearance249.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance249.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbLevNr.DisplayLayout.GroupByBox.PromptAppearance = appearance249;
            this.cbLevNr.DisplayLayout.MaxColScrollRegions = 1;
            this.cbLevNr.DisplayLayout.MaxRowScrollRegions = 1;
            appearance250.BackColor = System.Drawing.SystemColors.Window;
            appearance250.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbLevNr.DisplayLayout.Override.ActiveCellAppearance = appearance250;
            appearance251.BackColor = System.Drawing.SystemColors.Highlight;
            appearance251.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbLevNr.DisplayLayout.Override.ActiveRowAppearance = appearance251;
            this.cbLevNr.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbLevNr.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance252.BackColor = System.Drawing.SystemColors.Window;
            this.cbLevNr.DisplayLayout.Override.CardAreaAppearance = appearance252;
            appearance253.BorderColor = System.Drawing.Color.Silver;
            appearance253.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbLevNr.DisplayLayout.Override.CellAppearance = appearance253;
            this.cbLevNr.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbLevNr.DisplayLayout.Override.CellPadding = 0;
            appearance254.BackColor = System.Drawing.SystemColors.Control;
            appearance254.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance254.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance254.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance254.BorderColor = System.Drawing.SystemColors.Window;
            this.cbLevNr.DisplayLayout.Override.GroupByRowAppearance = appearance254;
            appearance255.TextHAlignAsString = "Left";
            this.cbLevNr.DisplayLayout.Override.HeaderAppearance = appearance255;
            this.cbLevNr.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbLevNr.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance256.BackColor = System.Drawing.SystemColors.Window;
            appearance256.BorderColor = System.Drawing.Color.Silver;
            this.cbLevNr.DisplayLayout.Override.RowAppearance = appearance256;
            this.cbLevNr.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
        }
    }
}
