using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using MenuToolLib;
using Landaro.Functions;
using System.Drawing;
using Landaro.DAL;
using System.Net.Mail;
using System.IO.Compression;

namespace Landaro.Kob
{
    public partial class BuyOrderNew_Dev : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponentPart6() {
            Infragistics.Win.Appearance appearance123 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance124 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance186 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance187 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance188 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance189 = new Infragistics.Win.Appearance();
            this.tb_sales_price_line.AutoSize = false;
            this.tb_sales_price_line.BackColor = System.Drawing.Color.White;
            this.tb_sales_price_line.BorderStyle = Infragistics.Win.UIElementBorderStyle.RoundedSolid;
            this.tb_sales_price_line.Location = new System.Drawing.Point(1190, 0);
            this.tb_sales_price_line.MaskInput = "{double:9.2}";
            this.tb_sales_price_line.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tb_sales_price_line.Name = "tb_sales_price_line";
            this.tb_sales_price_line.Nullable = true;
            this.tb_sales_price_line.NullText = "0";
            this.tb_sales_price_line.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tb_sales_price_line.PromptChar = ' ';
            this.tb_sales_price_line.Size = new System.Drawing.Size(85, 23);
            this.tb_sales_price_line.TabIndex = 14;
            this.tb_sales_price_line.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.Field;
            this.tb_sales_price_line.UseAppStyling = false;
            this.tb_sales_price_line.Enter += new System.EventHandler(this.tb_enter);
            this.tb_sales_price_line.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_sales_price_line_KeyDown);
            this.tb_sales_price_line.Leave += new System.EventHandler(this.tb_sales_price_line_Leave);
            // 
            // cb_arbj_proj_type_line
            // 
            appearance123.BackColor = System.Drawing.Color.White;
            appearance123.BackColorDisabled = System.Drawing.Color.White;
            appearance123.ForeColor = System.Drawing.Color.Black;
            appearance123.ForeColorDisabled = System.Drawing.Color.Black;
            appearance123.TextHAlignAsString = "Left";
            this.cb_arbj_proj_type_line.Appearance = appearance123;
            this.cb_arbj_proj_type_line.AutoSize = false;
            this.cb_arbj_proj_type_line.BorderStyle = Infragistics.Win.UIElementBorderStyle.RoundedSolid;
            appearance124.BackColor = System.Drawing.SystemColors.Window;
            appearance124.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_arbj_proj_type_line.DisplayLayout.Appearance = appearance124;
            this.cb_arbj_proj_type_line.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_arbj_proj_type_line.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance127.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance127.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance127.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance127.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_arbj_proj_type_line.DisplayLayout.GroupByBox.Appearance = appearance127;
            appearance128.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_arbj_proj_type_line.DisplayLayout.GroupByBox.BandLabelAppearance = appearance128;
            this.cb_arbj_proj_type_line.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance129.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance129.BackColor2 = System.Drawing.SystemColors.Control;
            appearance129.BackGradientStyle = Infragistics.Win.GradientStyle.PlatformGlassVertical;
            appearance129.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_arbj_proj_type_line.DisplayLayout.GroupByBox.PromptAppearance = appearance129;
            this.cb_arbj_proj_type_line.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_arbj_proj_type_line.DisplayLayout.MaxRowScrollRegions = 1;
            appearance130.BackColor = System.Drawing.SystemColors.Window;
            appearance130.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_arbj_proj_type_line.DisplayLayout.Override.ActiveCellAppearance = appearance130;
            appearance131.BackColor = System.Drawing.SystemColors.Highlight;
            appearance131.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_arbj_proj_type_line.DisplayLayout.Override.ActiveRowAppearance = appearance131;
            this.cb_arbj_proj_type_line.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_arbj_proj_type_line.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance132.BackColor = System.Drawing.SystemColors.Window;
            this.cb_arbj_proj_type_line.DisplayLayout.Override.CardAreaAppearance = appearance132;
            appearance133.BorderColor = System.Drawing.Color.Silver;
            appearance133.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_arbj_proj_type_line.DisplayLayout.Override.CellAppearance = appearance133;
            this.cb_arbj_proj_type_line.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_arbj_proj_type_line.DisplayLayout.Override.CellPadding = 0;
            appearance134.BackColor = System.Drawing.SystemColors.Control;
            appearance134.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance134.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance134.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance134.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_arbj_proj_type_line.DisplayLayout.Override.GroupByRowAppearance = appearance134;
            appearance135.TextHAlignAsString = "Left";
            this.cb_arbj_proj_type_line.DisplayLayout.Override.HeaderAppearance = appearance135;
            this.cb_arbj_proj_type_line.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.cb_arbj_proj_type_line.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPExplorerBar;
            appearance136.BackColor = System.Drawing.SystemColors.Window;
            appearance136.BorderColor = System.Drawing.Color.Silver;
            this.cb_arbj_proj_type_line.DisplayLayout.Override.RowAppearance = appearance136;
            this.cb_arbj_proj_type_line.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            appearance137.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_arbj_proj_type_line.DisplayLayout.Override.TemplateAddRowAppearance = appearance137;
            this.cb_arbj_proj_type_line.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_arbj_proj_type_line.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_arbj_proj_type_line.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.ClassicAlwaysExpanded;
            this.cb_arbj_proj_type_line.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.cb_arbj_proj_type_line.Location = new System.Drawing.Point(970, 0);
            this.cb_arbj_proj_type_line.Name = "cb_arbj_proj_type_line";
            this.cb_arbj_proj_type_line.Size = new System.Drawing.Size(50, 23);
            this.cb_arbj_proj_type_line.TabIndex = 11;
            this.cb_arbj_proj_type_line.UseAppStyling = false;
            this.cb_arbj_proj_type_line.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_arbj_proj_type_line_InitializeLayout);
            this.cb_arbj_proj_type_line.Enter += new System.EventHandler(this.tb_enter);
            this.cb_arbj_proj_type_line.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_arbj_proj_type_line_KeyDown);
            this.cb_arbj_proj_type_line.Leave += new System.EventHandler(this.cb_arbj_proj_type_line_Leave);
            // 
            // tbAntal_line
            // 
            appearance138.BackColor = System.Drawing.Color.White;
            this.tbAntal_line.Appearance = appearance138;
            this.tbAntal_line.AutoSize = false;
            this.tbAntal_line.BackColor = System.Drawing.Color.White;
            this.tbAntal_line.BorderStyle = Infragistics.Win.UIElementBorderStyle.RoundedSolid;
            this.tbAntal_line.Location = new System.Drawing.Point(475, 0);
            this.tbAntal_line.MaskInput = "{double:-9.2}";
            this.tbAntal_line.Name = "tbAntal_line";
            this.tbAntal_line.Nullable = true;
            this.tbAntal_line.NullText = "0";
            this.tbAntal_line.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbAntal_line.PromptChar = ' ';
            this.tbAntal_line.Size = new System.Drawing.Size(80, 23);
            this.tbAntal_line.TabIndex = 5;
            this.tbAntal_line.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.Field;
            this.tbAntal_line.UseAppStyling = false;
            this.tbAntal_line.Enter += new System.EventHandler(this.tbAntal_line_Enter);
            this.tbAntal_line.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbAntal_line_KeyDown);
            this.tbAntal_line.Leave += new System.EventHandler(this.tbAntal_line_Leave);
            // 
            // tbLineType
            // 
            appearance139.BackColor = System.Drawing.Color.White;
            appearance139.BackColor2 = System.Drawing.Color.White;
            appearance139.BackColorDisabled = System.Drawing.Color.White;
            appearance139.BackColorDisabled2 = System.Drawing.Color.White;
            appearance139.TextHAlignAsString = "Left";
            this.tbLineType.Appearance = appearance139;
            this.tbLineType.BackColor = System.Drawing.Color.White;
            this.tbLineType.BorderStyle = Infragistics.Win.UIElementBorderStyle.RoundedSolid;
            this.tbLineType.ColumnKey = "LinieType";
            this.tbLineType.Location = new System.Drawing.Point(85, 40);
            this.tbLineType.Name = "tbLineType";
            this.tbLineType.Size = new System.Drawing.Size(60, 12);
            this.tbLineType.TabIndex = 5001;
            this.tbLineType.TabStop = false;
            this.tbLineType.Text = "Band or column does not exist.";
            this.tbLineType.UseAppStyling = false;
            this.tbLineType.Visible = false;
            // 
            // cbLinjeType
            // 
            appearance140.BackColor = System.Drawing.Color.White;
            appearance140.BackColorDisabled = System.Drawing.Color.White;
            appearance140.ForeColor = System.Drawing.Color.Black;
            appearance140.ForeColorDisabled = System.Drawing.Color.Black;
            appearance140.TextHAlignAsString = "Left";
            this.cbLinjeType.Appearance = appearance140;
            this.cbLinjeType.AutoSize = false;
            this.cbLinjeType.BorderStyle = Infragistics.Win.UIElementBorderStyle.RoundedSolid;
            appearance141.BackColor = System.Drawing.SystemColors.Window;
            appearance141.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbLinjeType.DisplayLayout.Appearance = appearance141;
            this.cbLinjeType.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbLinjeType.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance142.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance142.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance142.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance142.BorderColor = System.Drawing.SystemColors.Window;
            this.cbLinjeType.DisplayLayout.GroupByBox.Appearance = appearance142;
            appearance143.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbLinjeType.DisplayLayout.GroupByBox.BandLabelAppearance = appearance143;
            this.cbLinjeType.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance144.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance144.BackColor2 = System.Drawing.SystemColors.Control;
            appearance144.BackGradientStyle = Infragistics.Win.GradientStyle.PlatformGlassVertical;
            appearance144.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbLinjeType.DisplayLayout.GroupByBox.PromptAppearance = appearance144;
            this.cbLinjeType.DisplayLayout.MaxColScrollRegions = 1;
            this.cbLinjeType.DisplayLayout.MaxRowScrollRegions = 1;
            appearance145.BackColor = System.Drawing.SystemColors.Window;
            appearance145.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbLinjeType.DisplayLayout.Override.ActiveCellAppearance = appearance145;
            appearance146.BackColor = System.Drawing.SystemColors.Highlight;
            appearance146.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbLinjeType.DisplayLayout.Override.ActiveRowAppearance = appearance146;
            this.cbLinjeType.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbLinjeType.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance147.BackColor = System.Drawing.SystemColors.Window;
            this.cbLinjeType.DisplayLayout.Override.CardAreaAppearance = appearance147;
            appearance148.BorderColor = System.Drawing.Color.Silver;
            appearance148.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbLinjeType.DisplayLayout.Override.CellAppearance = appearance148;
            this.cbLinjeType.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbLinjeType.DisplayLayout.Override.CellPadding = 0;
            appearance149.BackColor = System.Drawing.SystemColors.Control;
            appearance149.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance149.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance149.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance149.BorderColor = System.Drawing.SystemColors.Window;
            this.cbLinjeType.DisplayLayout.Override.GroupByRowAppearance = appearance149;
            appearance150.TextHAlignAsString = "Left";
            this.cbLinjeType.DisplayLayout.Override.HeaderAppearance = appearance150;
            this.cbLinjeType.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.cbLinjeType.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPExplorerBar;
            appearance151.BackColor = System.Drawing.SystemColors.Window;
            appearance151.BorderColor = System.Drawing.Color.Silver;
            this.cbLinjeType.DisplayLayout.Override.RowAppearance = appearance151;
            this.cbLinjeType.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            appearance152.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbLinjeType.DisplayLayout.Override.TemplateAddRowAppearance = appearance152;
            this.cbLinjeType.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbLinjeType.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbLinjeType.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.ClassicAlwaysExpanded;
            this.cbLinjeType.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbLinjeType.Location = new System.Drawing.Point(85, 0);
            this.cbLinjeType.Name = "cbLinjeType";
            this.cbLinjeType.Size = new System.Drawing.Size(60, 23);
            this.cbLinjeType.TabIndex = 2;
            this.cbLinjeType.UseAppStyling = false;
            this.cbLinjeType.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbLinjeType_InitializeLayout);
            this.cbLinjeType.ValueChanged += new System.EventHandler(this.cbLinjeType_ValueChanged);
            this.cbLinjeType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbLinjeType_KeyDown);
            this.cbLinjeType.Leave += new System.EventHandler(this.cbLinjeType_Leave);
            // 
            // cbart_id
            // 
            appearance153.BackColor = System.Drawing.Color.White;
            appearance153.BackColorDisabled = System.Drawing.Color.White;
            appearance153.ForeColor = System.Drawing.Color.Black;
            appearance153.ForeColorDisabled = System.Drawing.Color.Black;
            appearance153.TextHAlignAsString = "Left";
            this.cbart_id.Appearance = appearance153;
            this.cbart_id.AutoSize = false;
            this.cbart_id.BorderStyle = Infragistics.Win.UIElementBorderStyle.RoundedSolid;
            appearance154.BackColor = System.Drawing.SystemColors.Window;
            appearance154.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbart_id.DisplayLayout.Appearance = appearance154;
            this.cbart_id.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbart_id.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance155.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance155.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance155.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance155.BorderColor = System.Drawing.SystemColors.Window;
            this.cbart_id.DisplayLayout.GroupByBox.Appearance = appearance155;
            appearance156.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbart_id.DisplayLayout.GroupByBox.BandLabelAppearance = appearance156;
            this.cbart_id.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance157.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance157.BackColor2 = System.Drawing.SystemColors.Control;
            appearance157.BackGradientStyle = Infragistics.Win.GradientStyle.PlatformGlassVertical;
            appearance157.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbart_id.DisplayLayout.GroupByBox.PromptAppearance = appearance157;
            this.cbart_id.DisplayLayout.MaxColScrollRegions = 1;
            this.cbart_id.DisplayLayout.MaxRowScrollRegions = 1;
            appearance158.BackColor = System.Drawing.SystemColors.Window;
            appearance158.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbart_id.DisplayLayout.Override.ActiveCellAppearance = appearance158;
            appearance159.BackColor = System.Drawing.SystemColors.Highlight;
            appearance159.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbart_id.DisplayLayout.Override.ActiveRowAppearance = appearance159;
            this.cbart_id.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbart_id.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance160.BackColor = System.Drawing.SystemColors.Window;
            this.cbart_id.DisplayLayout.Override.CardAreaAppearance = appearance160;
            appearance161.BorderColor = System.Drawing.Color.Silver;
            appearance161.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbart_id.DisplayLayout.Override.CellAppearance = appearance161;
            this.cbart_id.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbart_id.DisplayLayout.Override.CellPadding = 0;
            appearance162.BackColor = System.Drawing.SystemColors.Control;
            appearance162.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance162.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance162.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance162.BorderColor = System.Drawing.SystemColors.Window;
            this.cbart_id.DisplayLayout.Override.GroupByRowAppearance = appearance162;
            appearance163.TextHAlignAsString = "Left";
            this.cbart_id.DisplayLayout.Override.HeaderAppearance = appearance163;
            this.cbart_id.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.cbart_id.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPExplorerBar;
            appearance164.BackColor = System.Drawing.SystemColors.Window;
            appearance164.BorderColor = System.Drawing.Color.Silver;
            this.cbart_id.DisplayLayout.Override.RowAppearance = appearance164;
            this.cbart_id.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            appearance165.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbart_id.DisplayLayout.Override.TemplateAddRowAppearance = appearance165;
            this.cbart_id.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbart_id.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbart_id.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.ClassicAlwaysExpanded;
            this.cbart_id.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.cbart_id.Location = new System.Drawing.Point(1100, 0);
            this.cbart_id.Name = "cbart_id";
            this.cbart_id.Size = new System.Drawing.Size(90, 23);
            this.cbart_id.TabIndex = 13;
            this.cbart_id.UseAppStyling = false;
            this.cbart_id.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbart_id_InitializeLayout);
            this.cbart_id.Enter += new System.EventHandler(this.tb_enter);
            this.cbart_id.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbart_id_KeyDown);
            // 
            // tbProjectId
            // 
            appearance166.BackColor = System.Drawing.Color.White;
            appearance166.BackColor2 = System.Drawing.Color.White;
            appearance166.BackColorDisabled = System.Drawing.Color.White;
            appearance166.BackColorDisabled2 = System.Drawing.Color.White;
            appearance166.TextHAlignAsString = "Left";
            this.tbProjectId.Appearance = appearance166;
            this.tbProjectId.BackColor = System.Drawing.Color.White;
            this.tbProjectId.BorderStyle = Infragistics.Win.UIElementBorderStyle.RoundedSolid;
            this.tbProjectId.ColumnKey = "Proj_hvd_id";
            this.tbProjectId.Location = new System.Drawing.Point(1020, 40);
            this.tbProjectId.Name = "tbProjectId";
            this.tbProjectId.Size = new System.Drawing.Size(80, 12);
            this.tbProjectId.TabIndex = 5000;
            this.tbProjectId.TabStop = false;
            this.tbProjectId.Text = "Band or column does not exist.";
            this.tbProjectId.UseAppStyling = false;
            this.tbProjectId.Visible = false;
            // 
            // cbProj_hvd_id
            // 
            appearance167.BackColor = System.Drawing.Color.White;
            appearance167.BackColorDisabled = System.Drawing.Color.White;
            appearance167.ForeColor = System.Drawing.Color.Black;
            appearance167.ForeColorDisabled = System.Drawing.Color.Black;
            appearance167.TextHAlignAsString = "Left";
            this.cbProj_hvd_id.Appearance = appearance167;
            this.cbProj_hvd_id.AutoSize = false;
            this.cbProj_hvd_id.BorderStyle = Infragistics.Win.UIElementBorderStyle.RoundedSolid;
            appearance168.BackColor = System.Drawing.SystemColors.Window;
            appearance168.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbProj_hvd_id.DisplayLayout.Appearance = appearance168;
            this.cbProj_hvd_id.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbProj_hvd_id.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance169.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance169.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance169.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance169.BorderColor = System.Drawing.SystemColors.Window;
            this.cbProj_hvd_id.DisplayLayout.GroupByBox.Appearance = appearance169;
            appearance170.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbProj_hvd_id.DisplayLayout.GroupByBox.BandLabelAppearance = appearance170;
            this.cbProj_hvd_id.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance171.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance171.BackColor2 = System.Drawing.SystemColors.Control;
            appearance171.BackGradientStyle = Infragistics.Win.GradientStyle.PlatformGlassVertical;
            appearance171.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbProj_hvd_id.DisplayLayout.GroupByBox.PromptAppearance = appearance171;
            this.cbProj_hvd_id.DisplayLayout.MaxColScrollRegions = 1;
            this.cbProj_hvd_id.DisplayLayout.MaxRowScrollRegions = 1;
            appearance172.BackColor = System.Drawing.SystemColors.Window;
            appearance172.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbProj_hvd_id.DisplayLayout.Override.ActiveCellAppearance = appearance172;
            appearance173.BackColor = System.Drawing.SystemColors.Highlight;
            appearance173.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbProj_hvd_id.DisplayLayout.Override.ActiveRowAppearance = appearance173;
            this.cbProj_hvd_id.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbProj_hvd_id.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance174.BackColor = System.Drawing.SystemColors.Window;
            this.cbProj_hvd_id.DisplayLayout.Override.CardAreaAppearance = appearance174;
            appearance175.BorderColor = System.Drawing.Color.Silver;
            appearance175.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbProj_hvd_id.DisplayLayout.Override.CellAppearance = appearance175;
            this.cbProj_hvd_id.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbProj_hvd_id.DisplayLayout.Override.CellPadding = 0;
            appearance176.BackColor = System.Drawing.SystemColors.Control;
            appearance176.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance176.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance176.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance176.BorderColor = System.Drawing.SystemColors.Window;
            this.cbProj_hvd_id.DisplayLayout.Override.GroupByRowAppearance = appearance176;
            appearance177.TextHAlignAsString = "Left";
            this.cbProj_hvd_id.DisplayLayout.Override.HeaderAppearance = appearance177;
            this.cbProj_hvd_id.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.cbProj_hvd_id.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPExplorerBar;
            appearance178.BackColor = System.Drawing.SystemColors.Window;
            appearance178.BorderColor = System.Drawing.Color.Silver;
            this.cbProj_hvd_id.DisplayLayout.Override.RowAppearance = appearance178;
            this.cbProj_hvd_id.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            appearance179.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbProj_hvd_id.DisplayLayout.Override.TemplateAddRowAppearance = appearance179;
            this.cbProj_hvd_id.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbProj_hvd_id.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbProj_hvd_id.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.ClassicAlwaysExpanded;
            this.cbProj_hvd_id.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.cbProj_hvd_id.Location = new System.Drawing.Point(1020, 0);
            this.cbProj_hvd_id.Name = "cbProj_hvd_id";
            this.cbProj_hvd_id.Size = new System.Drawing.Size(80, 23);
            this.cbProj_hvd_id.TabIndex = 12;
            this.cbProj_hvd_id.UseAppStyling = false;
            this.cbProj_hvd_id.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbProj_hvd_id_InitializeLayout);
            this.cbProj_hvd_id.Enter += new System.EventHandler(this.cbProj_hvd_id_Enter);
            this.cbProj_hvd_id.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbProj_hvd_id_KeyDown);
            this.cbProj_hvd_id.Leave += new System.EventHandler(this.cbProj_hvd_id_Leave);
            // 
            // tbPris
            // 
            appearance180.BackColor = System.Drawing.Color.White;
            appearance180.BackColor2 = System.Drawing.Color.White;
            appearance180.BackColorDisabled = System.Drawing.Color.White;
            appearance180.BackColorDisabled2 = System.Drawing.Color.White;
            appearance180.TextHAlignAsString = "Right";
            this.tbPris.Appearance = appearance180;
            this.tbPris.BackColor = System.Drawing.Color.White;
            this.tbPris.BorderStyle = Infragistics.Win.UIElementBorderStyle.RoundedSolid;
            this.tbPris.ColumnKey = "Pris";
            this.tbPris.Location = new System.Drawing.Point(715, 40);
            this.tbPris.Name = "tbPris";
            this.tbPris.Size = new System.Drawing.Size(85, 12);
            this.tbPris.TabIndex = 5000;
            this.tbPris.TabStop = false;
            this.tbPris.Text = "Band or column does not exist.";
            this.tbPris.UseAppStyling = false;
            this.tbPris.Visible = false;
            // 
            // tblist_price
            // 
            appearance181.BackColor = System.Drawing.Color.White;
            appearance181.BackColor2 = System.Drawing.Color.White;
            appearance181.BackColorDisabled = System.Drawing.Color.White;
            appearance181.BackColorDisabled2 = System.Drawing.Color.White;
            appearance181.TextHAlignAsString = "Right";
            this.tblist_price.Appearance = appearance181;
            this.tblist_price.BackColor = System.Drawing.Color.White;
            this.tblist_price.BorderStyle = Infragistics.Win.UIElementBorderStyle.RoundedSolid;
            this.tblist_price.ColumnKey = "list_price";
            this.tblist_price.Location = new System.Drawing.Point(1335, 40);
            this.tblist_price.Name = "tblist_price";
            this.tblist_price.Size = new System.Drawing.Size(80, 12);
            this.tblist_price.TabIndex = 5000;
            this.tblist_price.TabStop = false;
            this.tblist_price.Text = "Band or column does not exist.";
            this.tblist_price.UseAppStyling = false;
            this.tblist_price.Visible = false;
            this.tblist_price.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tblist_price_KeyDown);
            this.tblist_price.Leave += new System.EventHandler(this.tblist_price_Leave);
            // 
            // tbLinieMedarIni
            // 
            appearance182.BackColor = System.Drawing.Color.White;
            appearance182.BackColor2 = System.Drawing.Color.White;
            appearance182.BackColorDisabled = System.Drawing.Color.White;
            appearance182.BackColorDisabled2 = System.Drawing.Color.White;
            appearance182.TextHAlignAsString = "Left";
            this.tbLinieMedarIni.Appearance = appearance182;
            this.tbLinieMedarIni.BackColor = System.Drawing.Color.White;
            this.tbLinieMedarIni.BorderStyle = Infragistics.Win.UIElementBorderStyle.RoundedSolid;
            this.tbLinieMedarIni.ColumnKey = "Employee_id";
            this.tbLinieMedarIni.Location = new System.Drawing.Point(1276, 40);
            this.tbLinieMedarIni.Name = "tbLinieMedarIni";
            this.tbLinieMedarIni.Size = new System.Drawing.Size(60, 12);
            this.tbLinieMedarIni.TabIndex = 5000;
            this.tbLinieMedarIni.TabStop = false;
            this.tbLinieMedarIni.Text = "Band or column does not exist.";
            this.tbLinieMedarIni.UseAppStyling = false;
            this.tbLinieMedarIni.Visible = false;
            // 
            // tbVarreNr
            // 
            appearance183.BackColor = System.Drawing.Color.White;
            appearance183.BackColor2 = System.Drawing.Color.White;
            appearance183.BackColorDisabled = System.Drawing.Color.White;
            appearance183.BackColorDisabled2 = System.Drawing.Color.White;
            appearance183.TextHAlignAsString = "Left";
            this.tbVarreNr.Appearance = appearance183;
            this.tbVarreNr.BackColor = System.Drawing.Color.White;
            this.tbVarreNr.BorderStyle = Infragistics.Win.UIElementBorderStyle.RoundedSolid;
            this.tbVarreNr.ColumnKey = "VareNr";
            this.tbVarreNr.Location = new System.Drawing.Point(145, 40);
            this.tbVarreNr.Name = "tbVarreNr";
            this.tbVarreNr.Size = new System.Drawing.Size(120, 12);
            this.tbVarreNr.TabIndex = 5000;
            this.tbVarreNr.TabStop = false;
            this.tbVarreNr.Text = "Band or column does not exist.";
            this.tbVarreNr.UseAppStyling = false;
            this.tbVarreNr.Visible = false;
            // 
            // tbVareNrEdit
            // 
            appearance184.BackColor = System.Drawing.Color.White;
            this.tbVareNrEdit.Appearance = appearance184;
            this.tbVareNrEdit.AutoSize = false;
            this.tbVareNrEdit.BackColor = System.Drawing.Color.White;
            this.tbVareNrEdit.BorderStyle = Infragistics.Win.UIElementBorderStyle.RoundedSolid;
            this.tbVareNrEdit.Location = new System.Drawing.Point(145, 0);
            this.tbVareNrEdit.Name = "tbVareNrEdit";
            this.tbVareNrEdit.Size = new System.Drawing.Size(120, 23);
            this.tbVareNrEdit.TabIndex = 3;
            this.tbVareNrEdit.UseAppStyling = false;
            this.tbVareNrEdit.Enter += new System.EventHandler(this.tbVareNrEdit_Enter);
            this.tbVareNrEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbVareNrEdit_KeyDown);
            this.tbVareNrEdit.Leave += new System.EventHandler(this.tbVareNrEdit_Leave);
            // 
            // ultraLabel3
            // 
            appearance185.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel3.Appearance = appearance185;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel3.Location = new System.Drawing.Point(265, 25);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(107, 12);
            this.ultraLabel3.TabIndex = 5000;
            this.ultraLabel3.Tag = "F5";
            this.ultraLabel3.Text = "Tryk Ctrl+N = Multi notat";
            this.ultraLabel3.UseAppStyling = false;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance186.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Appearance = appearance186;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel2.Location = new System.Drawing.Point(1426, 25);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(136, 12);
            this.ultraLabel2.TabIndex = 5000;
            this.ultraLabel2.Tag = "";
            this.ultraLabel2.Text = "Tryk F3 = Gem, ESC  = Fortryd";
            this.ultraLabel2.UseAppStyling = false;
            // 
            // ultraLabel1
            // 
            appearance187.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Appearance = appearance187;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel1.Location = new System.Drawing.Point(0, 25);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(136, 12);
            this.ultraLabel1.TabIndex = 5000;
            this.ultraLabel1.Tag = "";
            this.ultraLabel1.Text = "Tryk F3 = Gem, ESC  = Fortryd";
            this.ultraLabel1.UseAppStyling = false;
            // 
            // tbAntal
            // 
            appearance188.BackColor = System.Drawing.Color.White;
            appearance188.BackColor2 = System.Drawing.Color.White;
            appearance188.BackColorDisabled = System.Drawing.Color.White;
            appearance188.BackColorDisabled2 = System.Drawing.Color.White;
            appearance188.TextHAlignAsString = "Right";
            this.tbAntal.Appearance = appearance188;
            this.tbAntal.BackColor = System.Drawing.Color.White;
            this.tbAntal.BorderStyle = Infragistics.Win.UIElementBorderStyle.RoundedSolid;
            this.tbAntal.ColumnKey = "Antal";
            this.tbAntal.Location = new System.Drawing.Point(475, 40);
            this.tbAntal.Name = "tbAntal";
            this.tbAntal.Size = new System.Drawing.Size(80, 12);
            this.tbAntal.TabIndex = 5;
            this.tbAntal.Text = "Band or column does not exist.";
            this.tbAntal.UseAppStyling = false;
            this.tbAntal.Visible = false;
            // 
            // tbRabatPct
            // 
            appearance189.BackColor = System.Drawing.Color.White;
            appearance189.BackColor2 = System.Drawing.Color.White;
            appearance189.BackColorDisabled = System.Drawing.Color.White;
            appearance189.BackColorDisabled2 = System.Drawing.Color.White;
            appearance189.TextHAlignAsString = "Right";
            this.tbRabatPct.Appearance = appearance189;
            this.tbRabatPct.BackColor = System.Drawing.Color.White;
            this.tbRabatPct.BorderStyle = Infragistics.Win.UIElementBorderStyle.RoundedSolid;
            this.tbRabatPct.ColumnKey = "RabatPct";
            this.tbRabatPct.Location = new System.Drawing.Point(800, 40);
            this.tbRabatPct.Name = "tbRabatPct";
            this.tbRabatPct.Size = new System.Drawing.Size(70, 12);
            this.tbRabatPct.TabIndex = 5000;
            this.tbRabatPct.Text = "Band or column does not exist.";
        }

        #endregion Windows Form Designer generated code
    }
}
