#pragma warning disable 1591

namespace NorraRix
{
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FinansFasteKonti : Form
    {

        private void InitializeComponentPart4()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _ultraDropDownButton_AppearancesLarge27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _UltraLabelLarge13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _ultraDropDownButton_AppearancesLarge28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _ultraDropDownButton_AppearancesLarge29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _UltraLabelLarge12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _ultraDropDownButton_AppearancesLarge30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _ultraDropDownButton_AppearancesLarge24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _UltraLabelLarge11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _ultraDropDownButton_AppearancesLarge25 = new Infragistics.Win.Appearance();

            // 
            // cbMedlemSamleKonto
            // 
            appearance1.TextHAlignAsString = "Left";
            this.cbMedlemSamleKonto.DisplayLayout.Override.HeaderAppearance = appearance1;
            this.cbMedlemSamleKonto.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
            this.cbMedlemSamleKonto.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.Color.Silver;
            this.cbMedlemSamleKonto.DisplayLayout.Override.RowAppearance = appearance2;
            this.cbMedlemSamleKonto.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbMedlemSamleKonto.DisplayLayout.Override.TemplateAddRowAppearance = appearance4;
            this.cbMedlemSamleKonto.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.cbMedlemSamleKonto.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.cbMedlemSamleKonto.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.cbMedlemSamleKonto.LimitToList = true;
            this.cbMedlemSamleKonto.Location = new Point(611, 390);
            this.cbMedlemSamleKonto.Name = "cbMedlemSamleKonto";
            this.cbMedlemSamleKonto.ReadOnly = true;
            this.cbMedlemSamleKonto.Size = new Size(98, 22);
            this.cbMedlemSamleKonto.TabIndex = 420;
            ToolTips.SetUltraToolTip(this.cbMedlemSamleKonto, new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Tryk F5 for søgefunktion", ToolTipImage.Default, "Søgefunktion", DefaultableBoolean.Default));
            this.cbMedlemSamleKonto.Visible = false;
            this.cbMedlemSamleKonto.KeyDown += new KeyEventHandler(this.account_KeyDown);

            // 
            // ultraLabel16
            // 
            appearance5.FontData.BoldAsString = "True";
            appearance5.FontData.UnderlineAsString = "True";
            appearance5.TextVAlignAsString = "Middle";
            ultraLabel16.Appearance = appearance5;
            ultraLabel16.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            ultraLabel16.Location = new Point(16, 22);
            ultraLabel16.Name = "ultraLabel16";
            ultraLabel16.Size = new Size(198, 22);
            ultraLabel16.TabIndex = 93;
            ultraLabel16.Text = "Primæreopsætnings konti";
            // 
            // ultraLabel15
            // 
            appearance10.FontData.BoldAsString = "True";
            appearance10.FontData.UnderlineAsString = "True";
            appearance10.TextVAlignAsString = "Middle";
            ultraLabel15.Appearance = appearance10;
            ultraLabel15.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            ultraLabel15.Location = new Point(439, 22);
            ultraLabel15.Name = "ultraLabel15";
            ultraLabel15.Size = new Size(198, 22);
            ultraLabel15.TabIndex = 92;
            ultraLabel15.Text = "Salgsopsætnings konti";
            // 
            // ultraLabel14
            // 
            appearance11.FontData.BoldAsString = "True";
            appearance11.FontData.UnderlineAsString = "True";
            appearance11.TextVAlignAsString = "Middle";
            ultraLabel14.Appearance = appearance11;
            ultraLabel14.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            ultraLabel14.Location = new Point(439, 134);
            ultraLabel14.Name = "ultraLabel14";
            ultraLabel14.Size = new Size(198, 22);
            ultraLabel14.TabIndex = 91;
            ultraLabel14.Text = "Købsopsætnings konti";
            // 
            // cbLRabatKobNavn
            // 
            appearance13.BackColor = Color.White;
            this.cbLRabatKobNavn.Appearance = appearance13;
            this.cbLRabatKobNavn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbLRabatKobNavn.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            _ultraDropDownButton_AppearancesLarge27.BackColor = System.Drawing.SystemColors.Window;
            _ultraDropDownButton_AppearancesLarge27.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbLRabatKobNavn.DisplayLayout.Appearance = _ultraDropDownButton_AppearancesLarge27;
            this.cbLRabatKobNavn.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.cbLRabatKobNavn.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            appearance7.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance7.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance7.BackGradientStyle = GradientStyle.Vertical;
            appearance7.BorderColor = System.Drawing.SystemColors.Window;
            this.cbLRabatKobNavn.DisplayLayout.GroupByBox.Appearance = appearance7;
            appearance8.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbLRabatKobNavn.DisplayLayout.GroupByBox.BandLabelAppearance = appearance8;
            this.cbLRabatKobNavn.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            appearance9.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance9.BackColor2 = System.Drawing.SystemColors.Control;
            appearance9.BackGradientStyle = GradientStyle.Horizontal;
            appearance9.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbLRabatKobNavn.DisplayLayout.GroupByBox.PromptAppearance = appearance9;
            this.cbLRabatKobNavn.DisplayLayout.MaxColScrollRegions = 1;
            this.cbLRabatKobNavn.DisplayLayout.MaxRowScrollRegions = 1;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbLRabatKobNavn.DisplayLayout.Override.ActiveCellAppearance = appearance12;
            appearance14.BackColor = System.Drawing.SystemColors.Highlight;
            appearance14.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbLRabatKobNavn.DisplayLayout.Override.ActiveRowAppearance = appearance14;
            this.cbLRabatKobNavn.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.cbLRabatKobNavn.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            this.cbLRabatKobNavn.DisplayLayout.Override.CardAreaAppearance = appearance16;
            appearance18.BorderColor = System.Drawing.Color.Silver;
            appearance18.TextTrimming = TextTrimming.EllipsisCharacter;
            this.cbLRabatKobNavn.DisplayLayout.Override.CellAppearance = appearance18;
            this.cbLRabatKobNavn.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.cbLRabatKobNavn.DisplayLayout.Override.CellPadding = 0;
            appearance20.BackColor = System.Drawing.SystemColors.Control;
            appearance20.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance20.BackGradientAlignment = GradientAlignment.Element;
            appearance20.BackGradientStyle = GradientStyle.Horizontal;
            appearance20.BorderColor = System.Drawing.SystemColors.Window;
            this.cbLRabatKobNavn.DisplayLayout.Override.GroupByRowAppearance = appearance20;
            appearance3.TextHAlignAsString = "Left";
            this.cbLRabatKobNavn.DisplayLayout.Override.HeaderAppearance = appearance3;
            this.cbLRabatKobNavn.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
            this.cbLRabatKobNavn.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            appearance22.BorderColor = System.Drawing.Color.Silver;
            this.cbLRabatKobNavn.DisplayLayout.Override.RowAppearance = appearance22;
            this.cbLRabatKobNavn.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            appearance6.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbLRabatKobNavn.DisplayLayout.Override.TemplateAddRowAppearance = appearance6;
            this.cbLRabatKobNavn.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.cbLRabatKobNavn.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.cbLRabatKobNavn.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.cbLRabatKobNavn.DropDownStyle = UltraComboStyle.DropDownList;
            this.cbLRabatKobNavn.Location = new Point(715, 214);
            this.cbLRabatKobNavn.Name = "cbLRabatKobNavn";
            this.cbLRabatKobNavn.ReadOnly = true;
            this.cbLRabatKobNavn.Size = new Size(163, 22);
            this.cbLRabatKobNavn.TabIndex = 330;
            ToolTips.SetUltraToolTip(this.cbLRabatKobNavn, new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Tryk F5 for søgefunktion", ToolTipImage.Default, "Søgefunktion", DefaultableBoolean.Default));
            this.cbLRabatKobNavn.KeyDown += new KeyEventHandler(this.account_text_KeyDown);

            // 
            // ultraLabel13
            // 
            _UltraLabelLarge13.TextVAlignAsString = "Middle";
            this.ultraLabel13.Appearance = _UltraLabelLarge13;
            this.ultraLabel13.Location = new Point(439, 214);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new Size(166, 22);
            this.ultraLabel13.TabIndex = 89;
            this.ultraLabel13.Text = "Linjerabat køb";
            // 
            // cbLRabatKobKonto
            // 
            this.cbLRabatKobKonto.AllowNull = DefaultableBoolean.True;
            appearance15.BackColor = Color.White;
            this.cbLRabatKobKonto.Appearance = appearance15;
            this.cbLRabatKobKonto.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbLRabatKobKonto.AutoSuggestFilterMode = AutoSuggestFilterMode.StartsWith;
            _ultraDropDownButton_AppearancesLarge28.BackColor = System.Drawing.SystemColors.Window;
            _ultraDropDownButton_AppearancesLarge28.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbLRabatKobKonto.DisplayLayout.Appearance = _ultraDropDownButton_AppearancesLarge28;
            this.cbLRabatKobKonto.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.cbLRabatKobKonto.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            appearance24.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance24.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance24.BackGradientStyle = GradientStyle.Vertical;
            appearance24.BorderColor = System.Drawing.SystemColors.Window;
            this.cbLRabatKobKonto.DisplayLayout.GroupByBox.Appearance = appearance24;
            appearance25.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbLRabatKobKonto.DisplayLayout.GroupByBox.BandLabelAppearance = appearance25;
            this.cbLRabatKobKonto.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            appearance26.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance26.BackColor2 = System.Drawing.SystemColors.Control;
            appearance26.BackGradientStyle = GradientStyle.Horizontal;
            appearance26.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbLRabatKobKonto.DisplayLayout.GroupByBox.PromptAppearance = appearance26;
            this.cbLRabatKobKonto.DisplayLayout.MaxColScrollRegions = 1;
            this.cbLRabatKobKonto.DisplayLayout.MaxRowScrollRegions = 1;
            appearance27.BackColor = System.Drawing.SystemColors.Window;
            appearance27.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbLRabatKobKonto.DisplayLayout.Override.ActiveCellAppearance = appearance27;
            appearance28.BackColor = System.Drawing.SystemColors.Highlight;
            appearance28.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbLRabatKobKonto.DisplayLayout.Override.ActiveRowAppearance = appearance28;
            this.cbLRabatKobKonto.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.cbLRabatKobKonto.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            this.cbLRabatKobKonto.DisplayLayout.Override.CardAreaAppearance = appearance29;
            appearance30.BorderColor = System.Drawing.Color.Silver;
            appearance30.TextTrimming = TextTrimming.EllipsisCharacter;
            this.cbLRabatKobKonto.DisplayLayout.Override.CellAppearance = appearance30;
            this.cbLRabatKobKonto.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.cbLRabatKobKonto.DisplayLayout.Override.CellPadding = 0;
            appearance31.BackColor = System.Drawing.SystemColors.Control;
            appearance31.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance31.BackGradientAlignment = GradientAlignment.Element;
            appearance31.BackGradientStyle = GradientStyle.Horizontal;
            appearance31.BorderColor = System.Drawing.SystemColors.Window;
            this.cbLRabatKobKonto.DisplayLayout.Override.GroupByRowAppearance = appearance31;
            appearance33.TextHAlignAsString = "Left";
            this.cbLRabatKobKonto.DisplayLayout.Override.HeaderAppearance = appearance33;
            this.cbLRabatKobKonto.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
            this.cbLRabatKobKonto.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            appearance35.BorderColor = System.Drawing.Color.Silver;
            this.cbLRabatKobKonto.DisplayLayout.Override.RowAppearance = appearance35;
            this.cbLRabatKobKonto.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            appearance23.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbLRabatKobKonto.DisplayLayout.Override.TemplateAddRowAppearance = appearance23;
            this.cbLRabatKobKonto.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.cbLRabatKobKonto.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.cbLRabatKobKonto.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.cbLRabatKobKonto.LimitToList = true;
            this.cbLRabatKobKonto.Location = new Point(611, 214);
            this.cbLRabatKobKonto.Name = "cbLRabatKobKonto";
            this.cbLRabatKobKonto.ReadOnly = true;
            this.cbLRabatKobKonto.Size = new Size(98, 22);
            this.cbLRabatKobKonto.TabIndex = 320;
            ToolTips.SetUltraToolTip(this.cbLRabatKobKonto, new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Tryk F5 for søgefunktion", ToolTipImage.Default, "Søgefunktion", DefaultableBoolean.Default));
            this.cbLRabatKobKonto.KeyDown += new KeyEventHandler(this.account_KeyDown);

            // 
            // cbBRabatKobNavn
            // 
            appearance17.BackColor = Color.White;
            this.cbBRabatKobNavn.Appearance = appearance17;
            this.cbBRabatKobNavn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbBRabatKobNavn.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            _ultraDropDownButton_AppearancesLarge29.BackColor = System.Drawing.SystemColors.Window;
            _ultraDropDownButton_AppearancesLarge29.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbBRabatKobNavn.DisplayLayout.Appearance = _ultraDropDownButton_AppearancesLarge29;
            this.cbBRabatKobNavn.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.cbBRabatKobNavn.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            appearance37.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance37.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance37.BackGradientStyle = GradientStyle.Vertical;
            appearance37.BorderColor = System.Drawing.SystemColors.Window;
            this.cbBRabatKobNavn.DisplayLayout.GroupByBox.Appearance = appearance37;
            appearance38.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbBRabatKobNavn.DisplayLayout.GroupByBox.BandLabelAppearance = appearance38;
            this.cbBRabatKobNavn.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            appearance39.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance39.BackColor2 = System.Drawing.SystemColors.Control;
            appearance39.BackGradientStyle = GradientStyle.Horizontal;
            appearance39.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbBRabatKobNavn.DisplayLayout.GroupByBox.PromptAppearance = appearance39;
            this.cbBRabatKobNavn.DisplayLayout.MaxColScrollRegions = 1;
            this.cbBRabatKobNavn.DisplayLayout.MaxRowScrollRegions = 1;
            appearance40.BackColor = System.Drawing.SystemColors.Window;
            appearance40.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbBRabatKobNavn.DisplayLayout.Override.ActiveCellAppearance = appearance40;
            appearance41.BackColor = System.Drawing.SystemColors.Highlight;
            appearance41.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbBRabatKobNavn.DisplayLayout.Override.ActiveRowAppearance = appearance41;
            this.cbBRabatKobNavn.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.cbBRabatKobNavn.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance42.BackColor = System.Drawing.SystemColors.Window;
            this.cbBRabatKobNavn.DisplayLayout.Override.CardAreaAppearance = appearance42;
            appearance43.BorderColor = System.Drawing.Color.Silver;
            appearance43.TextTrimming = TextTrimming.EllipsisCharacter;
            this.cbBRabatKobNavn.DisplayLayout.Override.CellAppearance = appearance43;
            this.cbBRabatKobNavn.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.cbBRabatKobNavn.DisplayLayout.Override.CellPadding = 0;
            appearance45.BackColor = System.Drawing.SystemColors.Control;
            appearance45.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance45.BackGradientAlignment = GradientAlignment.Element;
            appearance45.BackGradientStyle = GradientStyle.Horizontal;
            appearance45.BorderColor = System.Drawing.SystemColors.Window;
            this.cbBRabatKobNavn.DisplayLayout.Override.GroupByRowAppearance = appearance45;
            appearance46.TextHAlignAsString = "Left";
            this.cbBRabatKobNavn.DisplayLayout.Override.HeaderAppearance = appearance46;
            this.cbBRabatKobNavn.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
            this.cbBRabatKobNavn.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance48.BackColor = System.Drawing.SystemColors.Window;
            appearance48.BorderColor = System.Drawing.Color.Silver;
            this.cbBRabatKobNavn.DisplayLayout.Override.RowAppearance = appearance48;
            this.cbBRabatKobNavn.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            appearance36.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbBRabatKobNavn.DisplayLayout.Override.TemplateAddRowAppearance = appearance36;
            this.cbBRabatKobNavn.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.cbBRabatKobNavn.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.cbBRabatKobNavn.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.cbBRabatKobNavn.DropDownStyle = UltraComboStyle.DropDownList;
            this.cbBRabatKobNavn.Location = new Point(715, 186);
            this.cbBRabatKobNavn.Name = "cbBRabatKobNavn";
            this.cbBRabatKobNavn.ReadOnly = true;
            this.cbBRabatKobNavn.Size = new Size(163, 22);
            this.cbBRabatKobNavn.TabIndex = 310;
            ToolTips.SetUltraToolTip(this.cbBRabatKobNavn, new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Tryk F5 for søgefunktion", ToolTipImage.Default, "Søgefunktion", DefaultableBoolean.Default));
            this.cbBRabatKobNavn.KeyDown += new KeyEventHandler(this.account_text_KeyDown);

            // 
            // ultraLabel12
            // 
            _UltraLabelLarge12.TextVAlignAsString = "Middle";
            this.ultraLabel12.Appearance = _UltraLabelLarge12;
            this.ultraLabel12.Location = new Point(439, 186);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new Size(166, 22);
            this.ultraLabel12.TabIndex = 86;
            this.ultraLabel12.Text = "Bundrabat køb";
            // 
            // cbBRabatKobKonto
            // 
            this.cbBRabatKobKonto.AllowNull = DefaultableBoolean.True;
            appearance19.BackColor = Color.White;
            this.cbBRabatKobKonto.Appearance = appearance19;
            this.cbBRabatKobKonto.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbBRabatKobKonto.AutoSuggestFilterMode = AutoSuggestFilterMode.StartsWith;
            _ultraDropDownButton_AppearancesLarge30.BackColor = System.Drawing.SystemColors.Window;
            _ultraDropDownButton_AppearancesLarge30.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbBRabatKobKonto.DisplayLayout.Appearance = _ultraDropDownButton_AppearancesLarge30;
            this.cbBRabatKobKonto.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.cbBRabatKobKonto.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            appearance50.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance50.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance50.BackGradientStyle = GradientStyle.Vertical;
            appearance50.BorderColor = System.Drawing.SystemColors.Window;
            this.cbBRabatKobKonto.DisplayLayout.GroupByBox.Appearance = appearance50;
            appearance51.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbBRabatKobKonto.DisplayLayout.GroupByBox.BandLabelAppearance = appearance51;
            this.cbBRabatKobKonto.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            appearance52.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance52.BackColor2 = System.Drawing.SystemColors.Control;
            appearance52.BackGradientStyle = GradientStyle.Horizontal;
            appearance52.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbBRabatKobKonto.DisplayLayout.GroupByBox.PromptAppearance = appearance52;
            this.cbBRabatKobKonto.DisplayLayout.MaxColScrollRegions = 1;
            this.cbBRabatKobKonto.DisplayLayout.MaxRowScrollRegions = 1;
            appearance53.BackColor = System.Drawing.SystemColors.Window;
            appearance53.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbBRabatKobKonto.DisplayLayout.Override.ActiveCellAppearance = appearance53;
            appearance54.BackColor = System.Drawing.SystemColors.Highlight;
            appearance54.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbBRabatKobKonto.DisplayLayout.Override.ActiveRowAppearance = appearance54;
            this.cbBRabatKobKonto.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.cbBRabatKobKonto.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance55.BackColor = System.Drawing.SystemColors.Window;
            this.cbBRabatKobKonto.DisplayLayout.Override.CardAreaAppearance = appearance55;
            appearance56.BorderColor = System.Drawing.Color.Silver;
            appearance56.TextTrimming = TextTrimming.EllipsisCharacter;
            this.cbBRabatKobKonto.DisplayLayout.Override.CellAppearance = appearance56;
            this.cbBRabatKobKonto.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.cbBRabatKobKonto.DisplayLayout.Override.CellPadding = 0;
            appearance57.BackColor = System.Drawing.SystemColors.Control;
            appearance57.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance57.BackGradientAlignment = GradientAlignment.Element;
            appearance57.BackGradientStyle = GradientStyle.Horizontal;
            appearance57.BorderColor = System.Drawing.SystemColors.Window;
            this.cbBRabatKobKonto.DisplayLayout.Override.GroupByRowAppearance = appearance57;
            appearance59.TextHAlignAsString = "Left";
            this.cbBRabatKobKonto.DisplayLayout.Override.HeaderAppearance = appearance59;
            this.cbBRabatKobKonto.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
            this.cbBRabatKobKonto.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance61.BackColor = System.Drawing.SystemColors.Window;
            appearance61.BorderColor = System.Drawing.Color.Silver;
            this.cbBRabatKobKonto.DisplayLayout.Override.RowAppearance = appearance61;
            this.cbBRabatKobKonto.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            appearance49.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbBRabatKobKonto.DisplayLayout.Override.TemplateAddRowAppearance = appearance49;
            this.cbBRabatKobKonto.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.cbBRabatKobKonto.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.cbBRabatKobKonto.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.cbBRabatKobKonto.LimitToList = true;
            this.cbBRabatKobKonto.Location = new Point(611, 186);
            this.cbBRabatKobKonto.Name = "cbBRabatKobKonto";
            this.cbBRabatKobKonto.ReadOnly = true;
            this.cbBRabatKobKonto.Size = new Size(98, 22);
            this.cbBRabatKobKonto.TabIndex = 300;
            ToolTips.SetUltraToolTip(this.cbBRabatKobKonto, new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Tryk F5 for søgefunktion", ToolTipImage.Default, "Søgefunktion", DefaultableBoolean.Default));
            this.cbBRabatKobKonto.KeyDown += new KeyEventHandler(this.account_KeyDown);

            // 
            // cbGebyrKobNavn
            // 
            appearance21.BackColor = Color.White;
            this.cbGebyrKobNavn.Appearance = appearance21;
            this.cbGebyrKobNavn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbGebyrKobNavn.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            _ultraDropDownButton_AppearancesLarge24.BackColor = System.Drawing.SystemColors.Window;
            _ultraDropDownButton_AppearancesLarge24.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbGebyrKobNavn.DisplayLayout.Appearance = _ultraDropDownButton_AppearancesLarge24;
            this.cbGebyrKobNavn.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.cbGebyrKobNavn.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            appearance63.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance63.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance63.BackGradientStyle = GradientStyle.Vertical;
            appearance63.BorderColor = System.Drawing.SystemColors.Window;
            this.cbGebyrKobNavn.DisplayLayout.GroupByBox.Appearance = appearance63;
            appearance64.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbGebyrKobNavn.DisplayLayout.GroupByBox.BandLabelAppearance = appearance64;
            this.cbGebyrKobNavn.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            appearance65.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance65.BackColor2 = System.Drawing.SystemColors.Control;
            appearance65.BackGradientStyle = GradientStyle.Horizontal;
            appearance65.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbGebyrKobNavn.DisplayLayout.GroupByBox.PromptAppearance = appearance65;
            this.cbGebyrKobNavn.DisplayLayout.MaxColScrollRegions = 1;
            this.cbGebyrKobNavn.DisplayLayout.MaxRowScrollRegions = 1;
            appearance66.BackColor = System.Drawing.SystemColors.Window;
            appearance66.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbGebyrKobNavn.DisplayLayout.Override.ActiveCellAppearance = appearance66;
            appearance67.BackColor = System.Drawing.SystemColors.Highlight;
            appearance67.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbGebyrKobNavn.DisplayLayout.Override.ActiveRowAppearance = appearance67;
            this.cbGebyrKobNavn.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.cbGebyrKobNavn.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance68.BackColor = System.Drawing.SystemColors.Window;
            this.cbGebyrKobNavn.DisplayLayout.Override.CardAreaAppearance = appearance68;
            appearance69.BorderColor = System.Drawing.Color.Silver;
            appearance69.TextTrimming = TextTrimming.EllipsisCharacter;
            this.cbGebyrKobNavn.DisplayLayout.Override.CellAppearance = appearance69;
            this.cbGebyrKobNavn.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.cbGebyrKobNavn.DisplayLayout.Override.CellPadding = 0;
            appearance70.BackColor = System.Drawing.SystemColors.Control;
            appearance70.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance70.BackGradientAlignment = GradientAlignment.Element;
            appearance70.BackGradientStyle = GradientStyle.Horizontal;
            appearance70.BorderColor = System.Drawing.SystemColors.Window;
            this.cbGebyrKobNavn.DisplayLayout.Override.GroupByRowAppearance = appearance70;
            appearance72.TextHAlignAsString = "Left";
            this.cbGebyrKobNavn.DisplayLayout.Override.HeaderAppearance = appearance72;
            this.cbGebyrKobNavn.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
            this.cbGebyrKobNavn.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance74.BackColor = System.Drawing.SystemColors.Window;
            appearance74.BorderColor = System.Drawing.Color.Silver;
            this.cbGebyrKobNavn.DisplayLayout.Override.RowAppearance = appearance74;
            this.cbGebyrKobNavn.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            appearance62.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbGebyrKobNavn.DisplayLayout.Override.TemplateAddRowAppearance = appearance62;
            this.cbGebyrKobNavn.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.cbGebyrKobNavn.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.cbGebyrKobNavn.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.cbGebyrKobNavn.DropDownStyle = UltraComboStyle.DropDownList;
            this.cbGebyrKobNavn.Location = new Point(715, 158);
            this.cbGebyrKobNavn.Name = "cbGebyrKobNavn";
            this.cbGebyrKobNavn.ReadOnly = true;
            this.cbGebyrKobNavn.Size = new Size(163, 22);
            this.cbGebyrKobNavn.TabIndex = 290;
            ToolTips.SetUltraToolTip(this.cbGebyrKobNavn, new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Tryk F5 for søgefunktion", ToolTipImage.Default, "Søgefunktion", DefaultableBoolean.Default));
            this.cbGebyrKobNavn.KeyDown += new KeyEventHandler(this.account_text_KeyDown);

            // 
            // ultraLabel11
            // 
            _UltraLabelLarge11.TextVAlignAsString = "Middle";
            this.ultraLabel11.Appearance = _UltraLabelLarge11;
            this.ultraLabel11.Location = new Point(439, 158);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new Size(166, 22);
            this.ultraLabel11.TabIndex = 83;
            this.ultraLabel11.Text = "Gebyr og renter køb";
            // 
            // cbGebyrKobKonto
            // 
            this.cbGebyrKobKonto.AllowNull = DefaultableBoolean.True;
            appearance32.BackColor = Color.White;
            this.cbGebyrKobKonto.Appearance = appearance32;
            this.cbGebyrKobKonto.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbGebyrKobKonto.AutoSuggestFilterMode = AutoSuggestFilterMode.StartsWith;
            _ultraDropDownButton_AppearancesLarge25.BackColor = System.Drawing.SystemColors.Window;
            _ultraDropDownButton_AppearancesLarge25.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbGebyrKobKonto.DisplayLayout.Appearance = _ultraDropDownButton_AppearancesLarge25;
        }
    }
}

#pragma warning restore 1591
