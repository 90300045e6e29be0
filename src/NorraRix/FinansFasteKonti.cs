/*
 * Sets up read-only account-number and account-name combo boxes with grid styling, F5 search
 * tooltips and key handlers.
 */
#region Using Directives



using System.ComponentModel;

using System.Drawing;


using System.Windows.Forms;

using Infragistics.Win.Misc;

using Infragistics.Win.UltraWinGrid;

using Infragistics.Win;

using Infragistics.Win.UltraWinEditors;

using Infragistics.Win.UltraWinToolTip;


using Appearance = Infragistics.Win.Appearance;

#endregion

namespace NorraRix
{
    public partial class FinansFasteKonti : Form
    {


        /// <summary>
        /// A new Appearance object is created before each assignment, so no two properties share
        /// one instance.
        /// </summary>
        private void InitializeComponentPart2()
        {
            Appearance appearance;
            UltraToolTipInfo toolTipInfo;
            this.ultraLabel40.Name = "ultraLabel40";
            this.ultraLabel40.Size = new System.Drawing.Size(166, 22);
            this.ultraLabel40.TabIndex = 117;
            this.ultraLabel40.Text = "Værdiafgang lager reg. (DRIFT)";
            // 
            // cbRegVaerdiAfgangKonto
            // 
            this.cbRegVaerdiAfgangKonto.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            appearance = new Appearance();
            appearance.BackColor = Color.White;
            this.cbRegVaerdiAfgangKonto.Appearance = appearance;
            this.cbRegVaerdiAfgangKonto.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbRegVaerdiAfgangKonto.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.Window;
            appearance.BorderColor = SystemColors.InactiveCaption;
            this.cbRegVaerdiAfgangKonto.DisplayLayout.Appearance = appearance;
            this.cbRegVaerdiAfgangKonto.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.cbRegVaerdiAfgangKonto.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.ActiveBorder;
            appearance.BackColor2 = SystemColors.ControlDark;
            appearance.BackGradientStyle = GradientStyle.Vertical;
            appearance.BorderColor = SystemColors.Window;
            this.cbRegVaerdiAfgangKonto.DisplayLayout.GroupByBox.Appearance = appearance;
            appearance = new Appearance();
            appearance.ForeColor = SystemColors.GrayText;
            this.cbRegVaerdiAfgangKonto.DisplayLayout.GroupByBox.BandLabelAppearance = appearance;
            this.cbRegVaerdiAfgangKonto.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.ControlLightLight;
            appearance.BackColor2 = SystemColors.Control;
            appearance.BackGradientStyle = GradientStyle.Elliptical;
            appearance.ForeColor = SystemColors.GrayText;
            this.cbRegVaerdiAfgangKonto.DisplayLayout.GroupByBox.PromptAppearance = appearance;
            this.cbRegVaerdiAfgangKonto.DisplayLayout.MaxColScrollRegions = 1;
            this.cbRegVaerdiAfgangKonto.DisplayLayout.MaxRowScrollRegions = 1;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.Window;
            appearance.ForeColor = SystemColors.ControlText;
            this.cbRegVaerdiAfgangKonto.DisplayLayout.Override.ActiveCellAppearance = appearance;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.Highlight;
            appearance.ForeColor = SystemColors.HighlightText;
            this.cbRegVaerdiAfgangKonto.DisplayLayout.Override.ActiveRowAppearance = appearance;
            this.cbRegVaerdiAfgangKonto.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.cbRegVaerdiAfgangKonto.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.Window;
            this.cbRegVaerdiAfgangKonto.DisplayLayout.Override.CardAreaAppearance = appearance;
            appearance = new Appearance();
            appearance.BorderColor = Color.Silver;
            appearance.TextTrimming = TextTrimming.EllipsisCharacter;
            this.cbRegVaerdiAfgangKonto.DisplayLayout.Override.CellAppearance = appearance;
            this.cbRegVaerdiAfgangKonto.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.cbRegVaerdiAfgangKonto.DisplayLayout.Override.CellPadding = 0;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.Control;
            appearance.BackColor2 = SystemColors.ControlDark;
            appearance.BackGradientAlignment = GradientAlignment.Element;
            appearance.BackGradientStyle = GradientStyle.Elliptical;
            appearance.BorderColor = SystemColors.Window;
            this.cbRegVaerdiAfgangKonto.DisplayLayout.Override.GroupByRowAppearance = appearance;
            appearance = new Appearance();
            appearance.TextHAlignAsString = "Left";
            this.cbRegVaerdiAfgangKonto.DisplayLayout.Override.HeaderAppearance = appearance;
            this.cbRegVaerdiAfgangKonto.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.cbRegVaerdiAfgangKonto.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.Window;
            appearance.BorderColor = Color.Silver;
            this.cbRegVaerdiAfgangKonto.DisplayLayout.Override.RowAppearance = appearance;
            this.cbRegVaerdiAfgangKonto.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.ControlLight;
            this.cbRegVaerdiAfgangKonto.DisplayLayout.Override.TemplateAddRowAppearance = appearance;
            this.cbRegVaerdiAfgangKonto.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.cbRegVaerdiAfgangKonto.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.cbRegVaerdiAfgangKonto.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.cbRegVaerdiAfgangKonto.LimitToList = true;
            this.cbRegVaerdiAfgangKonto.Location = new System.Drawing.Point(611, 302);
            this.cbRegVaerdiAfgangKonto.Name = "cbRegVaerdiAfgangKonto";
            this.cbRegVaerdiAfgangKonto.ReadOnly = true;
            this.cbRegVaerdiAfgangKonto.Size = new System.Drawing.Size(98, 22);
            this.cbRegVaerdiAfgangKonto.TabIndex = 360;
            toolTipInfo = new UltraToolTipInfo("Tryk F5 for søgefunktion", Infragistics.Win.ToolTipImage.Default, "Søgefunktion", Infragistics.Win.DefaultableBoolean.Default);
            this.ToolTips.SetUltraToolTip(this.cbRegVaerdiAfgangKonto, toolTipInfo);
            this.cbRegVaerdiAfgangKonto.KeyDown += new KeyEventHandler(this.account_KeyDown);
            // 
            // cbVaerdiAfgangNavn
            // 
            appearance = new Appearance();
            appearance.BackColor = Color.White;
            this.cbVaerdiAfgangNavn.Appearance = appearance;
            this.cbVaerdiAfgangNavn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbVaerdiAfgangNavn.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.Window;
            appearance.BorderColor = SystemColors.InactiveCaption;
            this.cbVaerdiAfgangNavn.DisplayLayout.Appearance = appearance;
            this.cbVaerdiAfgangNavn.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.cbVaerdiAfgangNavn.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.ActiveBorder;
            appearance.BackColor2 = SystemColors.ControlDark;
            appearance.BackGradientStyle = GradientStyle.Vertical;
            appearance.BorderColor = SystemColors.Window;
            this.cbVaerdiAfgangNavn.DisplayLayout.GroupByBox.Appearance = appearance;
            appearance = new Appearance();
            appearance.ForeColor = SystemColors.GrayText;
            this.cbVaerdiAfgangNavn.DisplayLayout.GroupByBox.BandLabelAppearance = appearance;
            this.cbVaerdiAfgangNavn.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.ControlLightLight;
            appearance.BackColor2 = SystemColors.Control;
            appearance.BackGradientStyle = GradientStyle.Elliptical;
            appearance.ForeColor = SystemColors.GrayText;
            this.cbVaerdiAfgangNavn.DisplayLayout.GroupByBox.PromptAppearance = appearance;
            this.cbVaerdiAfgangNavn.DisplayLayout.MaxColScrollRegions = 1;
            this.cbVaerdiAfgangNavn.DisplayLayout.MaxRowScrollRegions = 1;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.Window;
            appearance.ForeColor = SystemColors.ControlText;
            this.cbVaerdiAfgangNavn.DisplayLayout.Override.ActiveCellAppearance = appearance;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.Highlight;
            appearance.ForeColor = SystemColors.HighlightText;
            this.cbVaerdiAfgangNavn.DisplayLayout.Override.ActiveRowAppearance = appearance;
            this.cbVaerdiAfgangNavn.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.cbVaerdiAfgangNavn.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.Window;
            this.cbVaerdiAfgangNavn.DisplayLayout.Override.CardAreaAppearance = appearance;
            appearance = new Appearance();
            appearance.BorderColor = Color.Silver;
            appearance.TextTrimming = TextTrimming.EllipsisCharacter;
            this.cbVaerdiAfgangNavn.DisplayLayout.Override.CellAppearance = appearance;
            this.cbVaerdiAfgangNavn.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.cbVaerdiAfgangNavn.DisplayLayout.Override.CellPadding = 0;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.Control;
            appearance.BackColor2 = SystemColors.ControlDark;
            appearance.BackGradientAlignment = GradientAlignment.Element;
            appearance.BackGradientStyle = GradientStyle.Elliptical;
            appearance.BorderColor = SystemColors.Window;
            this.cbVaerdiAfgangNavn.DisplayLayout.Override.GroupByRowAppearance = appearance;
            appearance = new Appearance();
            appearance.TextHAlignAsString = "Left";
            this.cbVaerdiAfgangNavn.DisplayLayout.Override.HeaderAppearance = appearance;
            this.cbVaerdiAfgangNavn.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.cbVaerdiAfgangNavn.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.Window;
            appearance.BorderColor = Color.Silver;
            this.cbVaerdiAfgangNavn.DisplayLayout.Override.RowAppearance = appearance;
            this.cbVaerdiAfgangNavn.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.ControlLight;
            this.cbVaerdiAfgangNavn.DisplayLayout.Override.TemplateAddRowAppearance = appearance;
            this.cbVaerdiAfgangNavn.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.cbVaerdiAfgangNavn.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.cbVaerdiAfgangNavn.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.cbVaerdiAfgangNavn.DropDownStyle = UltraComboStyle.DropDownList;
            this.cbVaerdiAfgangNavn.Location = new System.Drawing.Point(715, 358);
            this.cbVaerdiAfgangNavn.Name = "cbVaerdiAfgangNavn";
            this.cbVaerdiAfgangNavn.ReadOnly = true;
            this.cbVaerdiAfgangNavn.Size = new System.Drawing.Size(163, 22);
            this.cbVaerdiAfgangNavn.TabIndex = 410;
            toolTipInfo = new UltraToolTipInfo("Tryk F5 for søgefunktion", Infragistics.Win.ToolTipImage.Default, "Søgefunktion", Infragistics.Win.DefaultableBoolean.Default);
            this.ToolTips.SetUltraToolTip(this.cbVaerdiAfgangNavn, toolTipInfo);
            this.cbVaerdiAfgangNavn.KeyDown += new KeyEventHandler(this.account_text_KeyDown);
            // 
            // ultraLabel41
            // 
            appearance = new Appearance();
            appearance.TextVAlign = VAlign.Middle;
            this.ultraLabel41.Appearance = appearance;
            this.ultraLabel41.Location = new System.Drawing.Point(439, 358);
            this.ultraLabel41.Name = "ultraLabel41";
            this.ultraLabel41.Size = new System.Drawing.Size(166, 22);
            this.ultraLabel41.TabIndex = 114;
            this.ultraLabel41.Text = "Værdiafgang lager (STATUS)";
            // 
            // cbVaerdiAfgangKonto
            // 
            this.cbVaerdiAfgangKonto.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            appearance = new Appearance();
            appearance.BackColor = Color.White;
            this.cbVaerdiAfgangKonto.Appearance = appearance;
            this.cbVaerdiAfgangKonto.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbVaerdiAfgangKonto.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.Window;
            appearance.BorderColor = SystemColors.InactiveCaption;
            this.cbVaerdiAfgangKonto.DisplayLayout.Appearance = appearance;
            this.cbVaerdiAfgangKonto.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.cbVaerdiAfgangKonto.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.ActiveBorder;
            appearance.BackColor2 = SystemColors.ControlDark;
            appearance.BackGradientStyle = GradientStyle.Vertical;
            appearance.BorderColor = SystemColors.Window;
            this.cbVaerdiAfgangKonto.DisplayLayout.GroupByBox.Appearance = appearance;
            appearance = new Appearance();
            appearance.ForeColor = SystemColors.GrayText;
            this.cbVaerdiAfgangKonto.DisplayLayout.GroupByBox.BandLabelAppearance = appearance;
            this.cbVaerdiAfgangKonto.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.ControlLightLight;
            appearance.BackColor2 = SystemColors.Control;
            appearance.BackGradientStyle = GradientStyle.Elliptical;
            appearance.ForeColor = SystemColors.GrayText;
            this.cbVaerdiAfgangKonto.DisplayLayout.GroupByBox.PromptAppearance = appearance;
            this.cbVaerdiAfgangKonto.DisplayLayout.MaxColScrollRegions = 1;
            this.cbVaerdiAfgangKonto.DisplayLayout.MaxRowScrollRegions = 1;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.Window;
            appearance.ForeColor = SystemColors.ControlText;
            this.cbVaerdiAfgangKonto.DisplayLayout.Override.ActiveCellAppearance = appearance;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.Highlight;
            appearance.ForeColor = SystemColors.HighlightText;
            this.cbVaerdiAfgangKonto.DisplayLayout.Override.ActiveRowAppearance = appearance;
            this.cbVaerdiAfgangKonto.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.cbVaerdiAfgangKonto.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.Window;
            this.cbVaerdiAfgangKonto.DisplayLayout.Override.CardAreaAppearance = appearance;
            appearance = new Appearance();
            appearance.BorderColor = Color.Silver;
            appearance.TextTrimming = TextTrimming.EllipsisCharacter;
            this.cbVaerdiAfgangKonto.DisplayLayout.Override.CellAppearance = appearance;
            this.cbVaerdiAfgangKonto.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.cbVaerdiAfgangKonto.DisplayLayout.Override.CellPadding = 0;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.Control;
            appearance.BackColor2 = SystemColors.ControlDark;
            appearance.BackGradientAlignment = GradientAlignment.Element;
            appearance.BackGradientStyle = GradientStyle.Elliptical;
            appearance.BorderColor = SystemColors.Window;
            this.cbVaerdiAfgangKonto.DisplayLayout.Override.GroupByRowAppearance = appearance;
            appearance = new Appearance();
            appearance.TextHAlignAsString = "Left";
            this.cbVaerdiAfgangKonto.DisplayLayout.Override.HeaderAppearance = appearance;
            this.cbVaerdiAfgangKonto.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.cbVaerdiAfgangKonto.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.Window;
            appearance.BorderColor = Color.Silver;
            this.cbVaerdiAfgangKonto.DisplayLayout.Override.RowAppearance = appearance;
            this.cbVaerdiAfgangKonto.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.ControlLight;
            this.cbVaerdiAfgangKonto.DisplayLayout.Override.TemplateAddRowAppearance = appearance;
            this.cbVaerdiAfgangKonto.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.cbVaerdiAfgangKonto.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.cbVaerdiAfgangKonto.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.cbVaerdiAfgangKonto.LimitToList = true;
            this.cbVaerdiAfgangKonto.Location = new System.Drawing.Point(611, 358);
            this.cbVaerdiAfgangKonto.Name = "cbVaerdiAfgangKonto";
            this.cbVaerdiAfgangKonto.ReadOnly = true;
            this.cbVaerdiAfgangKonto.Size = new System.Drawing.Size(98, 22);
            this.cbVaerdiAfgangKonto.TabIndex = 400;
            toolTipInfo = new UltraToolTipInfo("Tryk F5 for søgefunktion", Infragistics.Win.ToolTipImage.Default, "Søgefunktion", Infragistics.Win.DefaultableBoolean.Default);
            this.ToolTips.SetUltraToolTip(this.cbVaerdiAfgangKonto, toolTipInfo);
            this.cbVaerdiAfgangKonto.KeyDown += new KeyEventHandler(this.account_KeyDown);
            // 
            // cbRegVaerdiTilgangNavn
            // 
            appearance = new Appearance();
            appearance.BackColor = Color.White;
            this.cbRegVaerdiTilgangNavn.Appearance = appearance;
            this.cbRegVaerdiTilgangNavn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbRegVaerdiTilgangNavn.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.Window;
            appearance.BorderColor = SystemColors.InactiveCaption;
            this.cbRegVaerdiTilgangNavn.DisplayLayout.Appearance = appearance;
            this.cbRegVaerdiTilgangNavn.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.cbRegVaerdiTilgangNavn.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.ActiveBorder;
            appearance.BackColor2 = SystemColors.ControlDark;
            appearance.BackGradientStyle = GradientStyle.Vertical;
            appearance.BorderColor = SystemColors.Window;
            this.cbRegVaerdiTilgangNavn.DisplayLayout.GroupByBox.Appearance = appearance;
            appearance = new Appearance();
            appearance.ForeColor = SystemColors.GrayText;
            this.cbRegVaerdiTilgangNavn.DisplayLayout.GroupByBox.BandLabelAppearance = appearance;
            this.cbRegVaerdiTilgangNavn.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.ControlLightLight;
            appearance.BackColor2 = SystemColors.Control;
            appearance.BackGradientStyle = GradientStyle.Elliptical;
            appearance.ForeColor = SystemColors.GrayText;
            this.cbRegVaerdiTilgangNavn.DisplayLayout.GroupByBox.PromptAppearance = appearance;
            this.cbRegVaerdiTilgangNavn.DisplayLayout.MaxColScrollRegions = 1;
            this.cbRegVaerdiTilgangNavn.DisplayLayout.MaxRowScrollRegions = 1;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.Window;
            appearance.ForeColor = SystemColors.ControlText;
            this.cbRegVaerdiTilgangNavn.DisplayLayout.Override.ActiveCellAppearance = appearance;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.Highlight;
            appearance.ForeColor = SystemColors.HighlightText;
            this.cbRegVaerdiTilgangNavn.DisplayLayout.Override.ActiveRowAppearance = appearance;
            this.cbRegVaerdiTilgangNavn.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.cbRegVaerdiTilgangNavn.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.Window;
            this.cbRegVaerdiTilgangNavn.DisplayLayout.Override.CardAreaAppearance = appearance;
            appearance = new Appearance();
            appearance.BorderColor = Color.Silver;
            appearance.TextTrimming = TextTrimming.EllipsisCharacter;
            this.cbRegVaerdiTilgangNavn.DisplayLayout.Override.CellAppearance = appearance;
            this.cbRegVaerdiTilgangNavn.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.cbRegVaerdiTilgangNavn.DisplayLayout.Override.CellPadding = 0;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.Control;
            appearance.BackColor2 = SystemColors.ControlDark;
            appearance.BackGradientAlignment = GradientAlignment.Element;
            appearance.BackGradientStyle = GradientStyle.Elliptical;
            appearance.BorderColor = SystemColors.Window;
            this.cbRegVaerdiTilgangNavn.DisplayLayout.Override.GroupByRowAppearance = appearance;
            appearance = new Appearance();
            appearance.TextHAlignAsString = "Left";
            this.cbRegVaerdiTilgangNavn.DisplayLayout.Override.HeaderAppearance = appearance;
            this.cbRegVaerdiTilgangNavn.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.cbRegVaerdiTilgangNavn.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.Window;
            appearance.BorderColor = Color.Silver;
            this.cbRegVaerdiTilgangNavn.DisplayLayout.Override.RowAppearance = appearance;
            this.cbRegVaerdiTilgangNavn.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.ControlLight;
            this.cbRegVaerdiTilgangNavn.DisplayLayout.Override.TemplateAddRowAppearance = appearance;
            this.cbRegVaerdiTilgangNavn.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.cbRegVaerdiTilgangNavn.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.cbRegVaerdiTilgangNavn.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.cbRegVaerdiTilgangNavn.DropDownStyle = UltraComboStyle.DropDownList;
            this.cbRegVaerdiTilgangNavn.Location = new System.Drawing.Point(715, 274);
            this.cbRegVaerdiTilgangNavn.Name = "cbRegVaerdiTilgangNavn";
            this.cbRegVaerdiTilgangNavn.ReadOnly = true;
            this.cbRegVaerdiTilgangNavn.Size = new System.Drawing.Size(163, 22);
            this.cbRegVaerdiTilgangNavn.TabIndex = 350;
            toolTipInfo = new UltraToolTipInfo("Tryk F5 for søgefunktion", Infragistics.Win.ToolTipImage.Default, "Søgefunktion", Infragistics.Win.DefaultableBoolean.Default);
            this.ToolTips.SetUltraToolTip(this.cbRegVaerdiTilgangNavn, toolTipInfo);
            this.cbRegVaerdiTilgangNavn.KeyDown += new KeyEventHandler(this.account_text_KeyDown);
            // 
            // ultraLabel38
            // 
            appearance = new Appearance();
            appearance.TextVAlign = VAlign.Middle;
            this.ultraLabel38.Appearance = appearance;
            this.ultraLabel38.Location = new System.Drawing.Point(439, 274);
            this.ultraLabel38.Name = "ultraLabel38";
            this.ultraLabel38.Size = new System.Drawing.Size(166, 22);
            this.ultraLabel38.TabIndex = 111;
            this.ultraLabel38.Text = "Værditilgang lager reg. (DRIFT)";
            // 
            // cbRegVaerdiTilgangKonto
            // 
            this.cbRegVaerdiTilgangKonto.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            appearance = new Appearance();
            appearance.BackColor = Color.White;
            this.cbRegVaerdiTilgangKonto.Appearance = appearance;
            this.cbRegVaerdiTilgangKonto.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbRegVaerdiTilgangKonto.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.Window;
            appearance.BorderColor = SystemColors.InactiveCaption;
            this.cbRegVaerdiTilgangKonto.DisplayLayout.Appearance = appearance;
            this.cbRegVaerdiTilgangKonto.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.cbRegVaerdiTilgangKonto.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.ActiveBorder;
            appearance.BackColor2 = SystemColors.ControlDark;
            appearance.BackGradientStyle = GradientStyle.Vertical;
            appearance.BorderColor = SystemColors.Window;
            this.cbRegVaerdiTilgangKonto.DisplayLayout.GroupByBox.Appearance = appearance;
            appearance = new Appearance();
            appearance.ForeColor = SystemColors.GrayText;
            this.cbRegVaerdiTilgangKonto.DisplayLayout.GroupByBox.BandLabelAppearance = appearance;
            this.cbRegVaerdiTilgangKonto.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.ControlLightLight;
            appearance.BackColor2 = SystemColors.Control;
            appearance.BackGradientStyle = GradientStyle.Elliptical;
            appearance.ForeColor = SystemColors.GrayText;
            this.cbRegVaerdiTilgangKonto.DisplayLayout.GroupByBox.PromptAppearance = appearance;
            this.cbRegVaerdiTilgangKonto.DisplayLayout.MaxColScrollRegions = 1;
            this.cbRegVaerdiTilgangKonto.DisplayLayout.MaxRowScrollRegions = 1;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.Window;
            appearance.ForeColor = SystemColors.ControlText;
            this.cbRegVaerdiTilgangKonto.DisplayLayout.Override.ActiveCellAppearance = appearance;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.Highlight;
            appearance.ForeColor = SystemColors.HighlightText;
            this.cbRegVaerdiTilgangKonto.DisplayLayout.Override.ActiveRowAppearance = appearance;
            this.cbRegVaerdiTilgangKonto.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.cbRegVaerdiTilgangKonto.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.Window;
            this.cbRegVaerdiTilgangKonto.DisplayLayout.Override.CardAreaAppearance = appearance;
            appearance = new Appearance();
            appearance.BorderColor = Color.Silver;
            appearance.TextTrimming = TextTrimming.EllipsisCharacter;
            this.cbRegVaerdiTilgangKonto.DisplayLayout.Override.CellAppearance = appearance;
            this.cbRegVaerdiTilgangKonto.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.cbRegVaerdiTilgangKonto.DisplayLayout.Override.CellPadding = 0;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.Control;
            appearance.BackColor2 = SystemColors.ControlDark;
            appearance.BackGradientAlignment = GradientAlignment.Element;
            appearance.BackGradientStyle = GradientStyle.Elliptical;
            appearance.BorderColor = SystemColors.Window;
            this.cbRegVaerdiTilgangKonto.DisplayLayout.Override.GroupByRowAppearance = appearance;
            appearance = new Appearance();
            appearance.TextHAlignAsString = "Left";
            this.cbRegVaerdiTilgangKonto.DisplayLayout.Override.HeaderAppearance = appearance;
            this.cbRegVaerdiTilgangKonto.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.cbRegVaerdiTilgangKonto.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.Window;
            appearance.BorderColor = Color.Silver;
            this.cbRegVaerdiTilgangKonto.DisplayLayout.Override.RowAppearance = appearance;
            this.cbRegVaerdiTilgangKonto.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.ControlLight;
            this.cbRegVaerdiTilgangKonto.DisplayLayout.Override.TemplateAddRowAppearance = appearance;
            this.cbRegVaerdiTilgangKonto.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.cbRegVaerdiTilgangKonto.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.cbRegVaerdiTilgangKonto.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.cbRegVaerdiTilgangKonto.LimitToList = true;
            this.cbRegVaerdiTilgangKonto.Location = new System.Drawing.Point(611, 274);
            this.cbRegVaerdiTilgangKonto.Name = "cbRegVaerdiTilgangKonto";
            this.cbRegVaerdiTilgangKonto.ReadOnly = true;
            this.cbRegVaerdiTilgangKonto.Size = new System.Drawing.Size(98, 22);
            this.cbRegVaerdiTilgangKonto.TabIndex = 340;
            toolTipInfo = new UltraToolTipInfo("Tryk F5 for søgefunktion", Infragistics.Win.ToolTipImage.Default, "Søgefunktion", Infragistics.Win.DefaultableBoolean.Default);
            this.ToolTips.SetUltraToolTip(this.cbRegVaerdiTilgangKonto, toolTipInfo);
            this.cbRegVaerdiTilgangKonto.KeyDown += new KeyEventHandler(this.account_KeyDown);
            // 
            // cbVaerdiTilgangNavn
            // 
            appearance = new Appearance();
            appearance.BackColor = Color.White;
            this.cbVaerdiTilgangNavn.Appearance = appearance;
            this.cbVaerdiTilgangNavn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbVaerdiTilgangNavn.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.Window;
            appearance.BorderColor = SystemColors.InactiveCaption;
            this.cbVaerdiTilgangNavn.DisplayLayout.Appearance = appearance;
            this.cbVaerdiTilgangNavn.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.cbVaerdiTilgangNavn.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.ActiveBorder;
            appearance.BackColor2 = SystemColors.ControlDark;
            appearance.BackGradientStyle = GradientStyle.Vertical;
            appearance.BorderColor = SystemColors.Window;
            this.cbVaerdiTilgangNavn.DisplayLayout.GroupByBox.Appearance = appearance;
            appearance = new Appearance();
            appearance.ForeColor = SystemColors.GrayText;
            this.cbVaerdiTilgangNavn.DisplayLayout.GroupByBox.BandLabelAppearance = appearance;
            this.cbVaerdiTilgangNavn.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.ControlLightLight;
            appearance.BackColor2 = SystemColors.Control;
            appearance.BackGradientStyle = GradientStyle.Elliptical;
            appearance.ForeColor = SystemColors.GrayText;
            this.cbVaerdiTilgangNavn.DisplayLayout.GroupByBox.PromptAppearance = appearance;
            this.cbVaerdiTilgangNavn.DisplayLayout.MaxColScrollRegions = 1;
            this.cbVaerdiTilgangNavn.DisplayLayout.MaxRowScrollRegions = 1;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.Window;
            appearance.ForeColor = SystemColors.ControlText;
            this.cbVaerdiTilgangNavn.DisplayLayout.Override.ActiveCellAppearance = appearance;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.Highlight;
            appearance.ForeColor = SystemColors.HighlightText;
            this.cbVaerdiTilgangNavn.DisplayLayout.Override.ActiveRowAppearance = appearance;
            this.cbVaerdiTilgangNavn.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.cbVaerdiTilgangNavn.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.Window;
            this.cbVaerdiTilgangNavn.DisplayLayout.Override.CardAreaAppearance = appearance;
            appearance = new Appearance();
            appearance.BorderColor = Color.Silver;
            appearance.TextTrimming = TextTrimming.EllipsisCharacter;
            this.cbVaerdiTilgangNavn.DisplayLayout.Override.CellAppearance = appearance;
            this.cbVaerdiTilgangNavn.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.cbVaerdiTilgangNavn.DisplayLayout.Override.CellPadding = 0;
            appearance = new Appearance();
            appearance.BackColor = SystemColors.Control;
            appearance.BackColor2 = SystemColors.ControlDark;
            appearance.BackGradientAlignment = GradientAlignment.Element;
            appearance.BackGradientStyle = GradientStyle.Elliptical;
            appearance.BorderColor = SystemColors.Window;
            this.cbVaerdiTilgangNavn.DisplayLayout.Override.GroupByRowAppearance = appearance;
        }

    }
}
