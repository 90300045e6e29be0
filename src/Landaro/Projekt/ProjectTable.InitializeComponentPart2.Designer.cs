namespace Landaro.Projekt
{
    partial class ProjectTable
    {
        private void InitializeComponentPart2()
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
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            //
            // tb_proj_LevAdr2
            //
            this.tb_proj_LevAdr2.Appearance.BackColor = System.Drawing.Color.White;
            this.tb_proj_LevAdr2.BackColor = System.Drawing.Color.White;
            this.tb_proj_LevAdr2.Location = new System.Drawing.Point(320, 78);
            this.tb_proj_LevAdr2.Name = "tb_proj_LevAdr2";
            this.tb_proj_LevAdr2.ReadOnly = true;
            this.tb_proj_LevAdr2.Size = new System.Drawing.Size(220, 21);
            this.tb_proj_LevAdr2.TabIndex = 96;
            //
            // tb_proj_LevAdr1
            //
            this.tb_proj_LevAdr1.Appearance.BackColor = System.Drawing.Color.White;
            this.tb_proj_LevAdr1.BackColor = System.Drawing.Color.White;
            this.tb_proj_LevAdr1.Location = new System.Drawing.Point(320, 51);
            this.tb_proj_LevAdr1.Name = "tb_proj_LevAdr1";
            this.tb_proj_LevAdr1.ReadOnly = true;
            this.tb_proj_LevAdr1.Size = new System.Drawing.Size(220, 21);
            this.tb_proj_LevAdr1.TabIndex = 95;
            //
            // tb_proj_LevAtt
            //
            this.tb_proj_LevAtt.Appearance.BackColor = System.Drawing.Color.White;
            this.tb_proj_LevAtt.BackColor = System.Drawing.Color.White;
            this.tb_proj_LevAtt.Location = new System.Drawing.Point(320, 24);
            this.tb_proj_LevAtt.Name = "tb_proj_LevAtt";
            this.tb_proj_LevAtt.ReadOnly = true;
            this.tb_proj_LevAtt.Size = new System.Drawing.Size(220, 21);
            this.tb_proj_LevAtt.TabIndex = 94;
            //
            // tb_proj_LevNavn
            //
            this.tb_proj_LevNavn.Appearance.BackColor = System.Drawing.Color.White;
            this.tb_proj_LevNavn.BackColor = System.Drawing.Color.White;
            this.tb_proj_LevNavn.Location = new System.Drawing.Point(67, 51);
            this.tb_proj_LevNavn.Name = "tb_proj_LevNavn";
            this.tb_proj_LevNavn.ReadOnly = true;
            this.tb_proj_LevNavn.Size = new System.Drawing.Size(169, 21);
            this.tb_proj_LevNavn.TabIndex = 93;
            //
            // label42
            //
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(258, 109);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(56, 13);
            this.label42.TabIndex = 92;
            this.label42.Text = "Postnr./by";
            //
            // label43
            //
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(258, 82);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(54, 13);
            this.label43.TabIndex = 91;
            this.label43.Text = "Adresse 2";
            //
            // label44
            //
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(258, 55);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(54, 13);
            this.label44.TabIndex = 90;
            this.label44.Text = "Adresse 1";
            //
            // label45
            //
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(259, 28);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(23, 13);
            this.label45.TabIndex = 89;
            this.label45.Text = "Att.";
            //
            // label46
            //
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(6, 55);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(33, 13);
            this.label46.TabIndex = 88;
            this.label46.Text = "Navn";
            //
            // label47
            //
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(6, 87);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(50, 13);
            this.label47.TabIndex = 87;
            this.label47.Text = "Kundenr.";
            this.label47.Visible = false;
            //
            // e_proj_Company
            //
            this.e_proj_Company.Location = new System.Drawing.Point(616, 27);
            this.e_proj_Company.Name = "e_proj_Company";
            this.e_proj_Company.Size = new System.Drawing.Size(106, 20);
            this.e_proj_Company.TabIndex = 86;
            this.e_proj_Company.Visible = false;
            //
            // cb_proj_LevNr
            //
            this.cb_proj_LevNr.Appearance.BackColor = System.Drawing.Color.White;
            this.cb_proj_LevNr.Appearance.BackColorDisabled = System.Drawing.Color.White;
            this.cb_proj_LevNr.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cb_proj_LevNr.Appearance.ForeColorDisabled = System.Drawing.Color.Black;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_proj_LevNr.DisplayLayout.Appearance = appearance1;
            this.cb_proj_LevNr.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_proj_LevNr.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_proj_LevNr.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_proj_LevNr.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.cb_proj_LevNr.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_proj_LevNr.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.cb_proj_LevNr.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_proj_LevNr.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_proj_LevNr.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_proj_LevNr.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.cb_proj_LevNr.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_proj_LevNr.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.cb_proj_LevNr.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_proj_LevNr.DisplayLayout.Override.CellAppearance = appearance8;
            this.cb_proj_LevNr.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_proj_LevNr.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_proj_LevNr.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.cb_proj_LevNr.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.cb_proj_LevNr.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_proj_LevNr.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.cb_proj_LevNr.DisplayLayout.Override.RowAppearance = appearance11;
            this.cb_proj_LevNr.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_proj_LevNr.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.cb_proj_LevNr.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_proj_LevNr.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_proj_LevNr.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_proj_LevNr.Location = new System.Drawing.Point(67, 82);
            this.cb_proj_LevNr.Name = "cb_proj_LevNr";
            this.cb_proj_LevNr.ReadOnly = true;
            this.cb_proj_LevNr.Size = new System.Drawing.Size(169, 22);
            this.cb_proj_LevNr.TabIndex = 84;
            this.cb_proj_LevNr.Visible = false;
            //
            // cb_proj_Levering
            //
            this.cb_proj_Levering.Enabled = false;
            this.cb_proj_Levering.FormattingEnabled = true;
            this.cb_proj_Levering.Location = new System.Drawing.Point(616, 52);
            this.cb_proj_Levering.Name = "cb_proj_Levering";
            this.cb_proj_Levering.Size = new System.Drawing.Size(190, 21);
            this.cb_proj_Levering.TabIndex = 83;
            this.cb_proj_Levering.Visible = false;
            //
            // label48
            //
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(562, 55);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(48, 13);
            this.label48.TabIndex = 81;
            this.label48.Text = "Levering";
            this.label48.Visible = false;
            //
            // gb_proj_invoice
            //
            appearance61.BackColor = System.Drawing.Color.LightGray;
            appearance61.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gb_proj_invoice.Appearance = appearance61;
            this.gb_proj_invoice.Controls.Add(this.cb_proj_arter_invoice);
            this.gb_proj_invoice.Controls.Add(this.cb_proj_arter);
            this.gb_proj_invoice.Controls.Add(this.cb_proj_Linje_Meda);
            this.gb_proj_invoice.Controls.Add(this.cb_proj_LinjeArter);
            this.gb_proj_invoice.Controls.Add(this.label62);
            this.gb_proj_invoice.Controls.Add(this.tbProjTotalAmount);
            this.gb_proj_invoice.Controls.Add(this.btn_change_debitor);
            this.gb_proj_invoice.Controls.Add(this.cb_proj_BilagsDato);
            this.gb_proj_invoice.Controls.Add(this.label85);
            this.gb_proj_invoice.Controls.Add(this.cb_proj_LevDato);
            this.gb_proj_invoice.Controls.Add(this.label86);
            this.gb_proj_invoice.Controls.Add(this.cb_proj_Forfald);
            this.gb_proj_invoice.Controls.Add(this.label87);
            this.gb_proj_invoice.Controls.Add(this.label83);
            this.gb_proj_invoice.Controls.Add(this.cb_proj_PrintFak);
            this.gb_proj_invoice.Controls.Add(this.label84);
            this.gb_proj_invoice.Controls.Add(this.cb_proj_EFak);
            this.gb_proj_invoice.Controls.Add(this.label81);
            this.gb_proj_invoice.Controls.Add(this.tb_proj_EanFinKonto);
            this.gb_proj_invoice.Controls.Add(this.label82);
            this.gb_proj_invoice.Controls.Add(this.tb_proj_KundeRef);
            this.gb_proj_invoice.Controls.Add(this.tb_proj_OrdreReference);
            this.gb_proj_invoice.Controls.Add(this.label80);
            this.gb_proj_invoice.Controls.Add(this.tb_proj_FakLand);
            this.gb_proj_invoice.Controls.Add(this.label79);
            this.gb_proj_invoice.Controls.Add(this.cb_proj_BilagsType);
            this.gb_proj_invoice.Controls.Add(this.label10);
            this.gb_proj_invoice.Controls.Add(this.label8);
            this.gb_proj_invoice.Controls.Add(this.tb_proj_BilagsNr);
            this.gb_proj_invoice.Controls.Add(this.label41);
            this.gb_proj_invoice.Controls.Add(this.tb_proj_Alfa1);
            this.gb_proj_invoice.Controls.Add(this.label39);
            this.gb_proj_invoice.Controls.Add(this.tb_proj_Rabatblb);
            this.gb_proj_invoice.Controls.Add(this.tb_proj_PDFMail);
            this.gb_proj_invoice.Controls.Add(this.tb_proj_LockedBy);
            this.gb_proj_invoice.Controls.Add(this.cb_proj_PrisKode);
            this.gb_proj_invoice.Controls.Add(this.label25);
            this.gb_proj_invoice.Controls.Add(this.tb_proj_Eankontakt);
            this.gb_proj_invoice.Controls.Add(this.tb_proj_EAN);
            this.gb_proj_invoice.Controls.Add(this.label38);
            this.gb_proj_invoice.Controls.Add(this.label9);
            this.gb_proj_invoice.Controls.Add(this.cb_proj_PDFFak);
            this.gb_proj_invoice.Controls.Add(this.label34);
            this.gb_proj_invoice.Controls.Add(this.label33);
            this.gb_proj_invoice.Controls.Add(this.tb_proj_FakBy);
            this.gb_proj_invoice.Controls.Add(this.tb_proj_FakPostNr);
            this.gb_proj_invoice.Controls.Add(this.tb_proj_FakAdr2);
            this.gb_proj_invoice.Controls.Add(this.tb_proj_FakAdr1);
            this.gb_proj_invoice.Controls.Add(this.tb_proj_FakAtt);
            this.gb_proj_invoice.Controls.Add(this.tb_proj_FakNavn);
            this.gb_proj_invoice.Controls.Add(this.cb_proj_Locked);
            this.gb_proj_invoice.Controls.Add(this.cb_proj_Betaling);
            this.gb_proj_invoice.Controls.Add(this.cb_proj_FakKundeNr);
            this.gb_proj_invoice.Controls.Add(this.label13);
            this.gb_proj_invoice.Controls.Add(this.label6);
            this.gb_proj_invoice.Controls.Add(this.label5);
            this.gb_proj_invoice.Controls.Add(this.label4);
            this.gb_proj_invoice.Controls.Add(this.label3);
            this.gb_proj_invoice.Controls.Add(this.label2);
            this.gb_proj_invoice.Controls.Add(this.label1);
            this.gb_proj_invoice.Dock = System.Windows.Forms.DockStyle.Top;
            appearance62.FontData.SizeInPoints = 10F;
            appearance62.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gb_proj_invoice.HeaderAppearance = appearance62;
            this.gb_proj_invoice.Location = new System.Drawing.Point(0, 158);
            this.gb_proj_invoice.Name = "gb_proj_invoice";
            this.gb_proj_invoice.Size = new System.Drawing.Size(1310, 207);
            this.gb_proj_invoice.TabIndex = 565;
            this.gb_proj_invoice.Text = "Projekt faktureringskunde";
            //
            // cb_proj_arter_invoice
            //
            this.cb_proj_arter_invoice.Appearance.BackColor = System.Drawing.Color.White;
            this.cb_proj_arter_invoice.Appearance.BackColorDisabled = System.Drawing.Color.White;
            this.cb_proj_arter_invoice.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cb_proj_arter_invoice.Appearance.ForeColorDisabled = System.Drawing.Color.Black;
            this.cb_proj_arter_invoice.Appearance.TextHAlignAsString = "Center";
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_proj_arter_invoice.DisplayLayout.Appearance = appearance13;
            this.cb_proj_arter_invoice.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_proj_arter_invoice.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_proj_arter_invoice.DisplayLayout.GroupByBox.Appearance = appearance14;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_proj_arter_invoice.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
            this.cb_proj_arter_invoice.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_proj_arter_invoice.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            this.cb_proj_arter_invoice.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_proj_arter_invoice.DisplayLayout.MaxRowScrollRegions = 1;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_proj_arter_invoice.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_proj_arter_invoice.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.cb_proj_arter_invoice.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_proj_arter_invoice.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            this.cb_proj_arter_invoice.DisplayLayout.Override.CardAreaAppearance = appearance19;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_proj_arter_invoice.DisplayLayout.Override.CellAppearance = appearance20;
            this.cb_proj_arter_invoice.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_proj_arter_invoice.DisplayLayout.Override.CellPadding = 0;
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_proj_arter_invoice.DisplayLayout.Override.GroupByRowAppearance = appearance21;
            appearance22.TextHAlignAsString = "Left";
            this.cb_proj_arter_invoice.DisplayLayout.Override.HeaderAppearance = appearance22;
            this.cb_proj_arter_invoice.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_proj_arter_invoice.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            this.cb_proj_arter_invoice.DisplayLayout.Override.RowAppearance = appearance23;
            this.cb_proj_arter_invoice.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_proj_arter_invoice.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
            this.cb_proj_arter_invoice.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_proj_arter_invoice.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_proj_arter_invoice.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_proj_arter_invoice.Location = new System.Drawing.Point(1044, 152);
            this.cb_proj_arter_invoice.Name = "cb_proj_arter_invoice";
            this.cb_proj_arter_invoice.ReadOnly = true;
            this.cb_proj_arter_invoice.Size = new System.Drawing.Size(88, 22);
            this.cb_proj_arter_invoice.TabIndex = 1033;
            this.cb_proj_arter_invoice.Visible = false;
            this.cb_proj_arter_invoice.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_proj_arter_invoice_InitializeLayout);
            //
            // cb_proj_arter
            //
            this.cb_proj_arter.Appearance.BackColor = System.Drawing.Color.White;
            this.cb_proj_arter.Appearance.BackColorDisabled = System.Drawing.Color.White;
            this.cb_proj_arter.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cb_proj_arter.Appearance.ForeColorDisabled = System.Drawing.Color.Black;
            this.cb_proj_arter.Appearance.TextHAlignAsString = "Center";
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_proj_arter.DisplayLayout.Appearance = appearance25;
            this.cb_proj_arter.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_proj_arter.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance26.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance26.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance26.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_proj_arter.DisplayLayout.GroupByBox.Appearance = appearance26;
            appearance27.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_proj_arter.DisplayLayout.GroupByBox.BandLabelAppearance = appearance27;
            this.cb_proj_arter.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance28.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance28.BackColor2 = System.Drawing.SystemColors.Control;
            appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance28.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_proj_arter.DisplayLayout.GroupByBox.PromptAppearance = appearance28;
            this.cb_proj_arter.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_proj_arter.DisplayLayout.MaxRowScrollRegions = 1;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            appearance29.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_proj_arter.DisplayLayout.Override.ActiveCellAppearance = appearance29;
            appearance30.BackColor = System.Drawing.SystemColors.Highlight;
            appearance30.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_proj_arter.DisplayLayout.Override.ActiveRowAppearance = appearance30;
            this.cb_proj_arter.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_proj_arter.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            this.cb_proj_arter.DisplayLayout.Override.CardAreaAppearance = appearance31;
            appearance32.BorderColor = System.Drawing.Color.Silver;
            appearance32.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_proj_arter.DisplayLayout.Override.CellAppearance = appearance32;
            this.cb_proj_arter.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_proj_arter.DisplayLayout.Override.CellPadding = 0;
            appearance33.BackColor = System.Drawing.SystemColors.Control;
            appearance33.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance33.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance33.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_proj_arter.DisplayLayout.Override.GroupByRowAppearance = appearance33;
            appearance34.TextHAlignAsString = "Left";
            this.cb_proj_arter.DisplayLayout.Override.HeaderAppearance = appearance34;
            this.cb_proj_arter.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_proj_arter.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            appearance35.BorderColor = System.Drawing.Color.Silver;
            this.cb_proj_arter.DisplayLayout.Override.RowAppearance = appearance35;
            this.cb_proj_arter.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance36.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_proj_arter.DisplayLayout.Override.TemplateAddRowAppearance = appearance36;
            this.cb_proj_arter.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_proj_arter.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_proj_arter.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_proj_arter.Location = new System.Drawing.Point(950, 152);
            this.cb_proj_arter.Name = "cb_proj_arter";
            this.cb_proj_arter.ReadOnly = true;
            this.cb_proj_arter.Size = new System.Drawing.Size(88, 22);
            this.cb_proj_arter.TabIndex = 1032;
            this.cb_proj_arter.Visible = false;
            this.cb_proj_arter.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_proj_arter_InitializeLayout);
            //
            // cb_proj_Linje_Meda
            //
            this.cb_proj_Linje_Meda.Appearance.BackColor = System.Drawing.Color.White;
            this.cb_proj_Linje_Meda.Appearance.BackColorDisabled = System.Drawing.Color.White;
            this.cb_proj_Linje_Meda.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cb_proj_Linje_Meda.Appearance.ForeColorDisabled = System.Drawing.Color.Black;
            this.cb_proj_Linje_Meda.Appearance.TextHAlignAsString = "Center";
            appearance37.BackColor = System.Drawing.SystemColors.Window;
            appearance37.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_proj_Linje_Meda.DisplayLayout.Appearance = appearance37;
            this.cb_proj_Linje_Meda.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_proj_Linje_Meda.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance38.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance38.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance38.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_proj_Linje_Meda.DisplayLayout.GroupByBox.Appearance = appearance38;
            appearance39.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_proj_Linje_Meda.DisplayLayout.GroupByBox.BandLabelAppearance = appearance39;
            this.cb_proj_Linje_Meda.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance40.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance40.BackColor2 = System.Drawing.SystemColors.Control;
            appearance40.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance40.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_proj_Linje_Meda.DisplayLayout.GroupByBox.PromptAppearance = appearance40;
            this.cb_proj_Linje_Meda.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_proj_Linje_Meda.DisplayLayout.MaxRowScrollRegions = 1;
            appearance41.BackColor = System.Drawing.SystemColors.Window;
            appearance41.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.ActiveCellAppearance = appearance41;
            appearance42.BackColor = System.Drawing.SystemColors.Highlight;
            appearance42.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.ActiveRowAppearance = appearance42;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance43.BackColor = System.Drawing.SystemColors.Window;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.CardAreaAppearance = appearance43;
            appearance44.BorderColor = System.Drawing.Color.Silver;
            appearance44.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.CellAppearance = appearance44;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.CellPadding = 0;
            appearance45.BackColor = System.Drawing.SystemColors.Control;
            appearance45.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance45.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance45.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance45.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.GroupByRowAppearance = appearance45;
            appearance46.TextHAlignAsString = "Left";
            this.cb_proj_Linje_Meda.DisplayLayout.Override.HeaderAppearance = appearance46;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance47.BackColor = System.Drawing.SystemColors.Window;
            appearance47.BorderColor = System.Drawing.Color.Silver;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.RowAppearance = appearance47;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance48.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.TemplateAddRowAppearance = appearance48;
            this.cb_proj_Linje_Meda.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_proj_Linje_Meda.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_proj_Linje_Meda.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_proj_Linje_Meda.Location = new System.Drawing.Point(856, 177);
            this.cb_proj_Linje_Meda.Name = "cb_proj_Linje_Meda";
            this.cb_proj_Linje_Meda.ReadOnly = true;
            this.cb_proj_Linje_Meda.Size = new System.Drawing.Size(88, 22);
            this.cb_proj_Linje_Meda.TabIndex = 1031;
            this.cb_proj_Linje_Meda.Visible = false;
            this.cb_proj_Linje_Meda.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_proj_Linje_Meda_InitializeLayout);
            //
            // cb_proj_LinjeArter
            //
            this.cb_proj_LinjeArter.Appearance.BackColor = System.Drawing.Color.White;
            this.cb_proj_LinjeArter.Appearance.BackColorDisabled = System.Drawing.Color.White;
            this.cb_proj_LinjeArter.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cb_proj_LinjeArter.Appearance.ForeColorDisabled = System.Drawing.Color.Black;
            this.cb_proj_LinjeArter.Appearance.TextHAlignAsString = "Center";
            appearance49.BackColor = System.Drawing.SystemColors.Window;
            appearance49.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_proj_LinjeArter.DisplayLayout.Appearance = appearance49;
            this.cb_proj_LinjeArter.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_proj_LinjeArter.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance50.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance50.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance50.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance50.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_proj_LinjeArter.DisplayLayout.GroupByBox.Appearance = appearance50;
            appearance51.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_proj_LinjeArter.DisplayLayout.GroupByBox.BandLabelAppearance = appearance51;
            this.cb_proj_LinjeArter.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance52.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance52.BackColor2 = System.Drawing.SystemColors.Control;
            appearance52.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance52.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_proj_LinjeArter.DisplayLayout.GroupByBox.PromptAppearance = appearance52;
            this.cb_proj_LinjeArter.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_proj_LinjeArter.DisplayLayout.MaxRowScrollRegions = 1;
            appearance53.BackColor = System.Drawing.SystemColors.Window;
            appearance53.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_proj_LinjeArter.DisplayLayout.Override.ActiveCellAppearance = appearance53;
            appearance54.BackColor = System.Drawing.SystemColors.Highlight;
            appearance54.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_proj_LinjeArter.DisplayLayout.Override.ActiveRowAppearance = appearance54;
            this.cb_proj_LinjeArter.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_proj_LinjeArter.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance55.BackColor = System.Drawing.SystemColors.Window;
            this.cb_proj_LinjeArter.DisplayLayout.Override.CardAreaAppearance = appearance55;
            appearance56.BorderColor = System.Drawing.Color.Silver;
            appearance56.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_proj_LinjeArter.DisplayLayout.Override.CellAppearance = appearance56;
            this.cb_proj_LinjeArter.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_proj_LinjeArter.DisplayLayout.Override.CellPadding = 0;
            appearance57.BackColor = System.Drawing.SystemColors.Control;
            appearance57.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance57.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance57.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance57.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_proj_LinjeArter.DisplayLayout.Override.GroupByRowAppearance = appearance57;
            appearance58.TextHAlignAsString = "Left";
            this.cb_proj_LinjeArter.DisplayLayout.Override.HeaderAppearance = appearance58;
            this.cb_proj_LinjeArter.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_proj_LinjeArter.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance59.BackColor = System.Drawing.SystemColors.Window;
            appearance59.BorderColor = System.Drawing.Color.Silver;
            this.cb_proj_LinjeArter.DisplayLayout.Override.RowAppearance = appearance59;
            this.cb_proj_LinjeArter.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance60.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_proj_LinjeArter.DisplayLayout.Override.TemplateAddRowAppearance = appearance60;
            this.cb_proj_LinjeArter.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_proj_LinjeArter.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_proj_LinjeArter.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
        }
    }
}
