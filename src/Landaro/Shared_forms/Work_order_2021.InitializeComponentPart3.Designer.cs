using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2021
    {
        private void InitializeComponentPart3()
        {
        Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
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
        Infragistics.Win.Appearance appearance190 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance191 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance192 = new Infragistics.Win.Appearance();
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
        Infragistics.Win.Appearance appearance455 = new Infragistics.Win.Appearance();
        Infragistics.Shared.DateTimeIncrement dateTimeIncrement1 = new Infragistics.Shared.DateTimeIncrement();
        Infragistics.Win.Appearance appearance456 = new Infragistics.Win.Appearance();
        Infragistics.Shared.DateTimeIncrement dateTimeIncrement2 = new Infragistics.Shared.DateTimeIncrement();
        Infragistics.Win.Appearance appearance462 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance463 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance464 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance465 = new Infragistics.Win.Appearance();

        //
        // CbDimension
        //
        this.CbDimension.DisplayLayout.Override.CellPadding = 0;
        appearance27.BackColor = System.Drawing.SystemColors.Control;
        appearance27.BackColor2 = System.Drawing.SystemColors.ControlDark;
        appearance27.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
        appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
        appearance27.BorderColor = System.Drawing.SystemColors.Window;
        this.CbDimension.DisplayLayout.Override.GroupByRowAppearance = appearance27;
        appearance28.TextHAlignAsString = "Left";
        this.CbDimension.DisplayLayout.Override.HeaderAppearance = appearance28;
        this.CbDimension.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
        this.CbDimension.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
        appearance29.BackColor = System.Drawing.SystemColors.Window;
        appearance29.BorderColor = System.Drawing.Color.Silver;
        this.CbDimension.DisplayLayout.Override.RowAppearance = appearance29;
        this.CbDimension.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
        appearance166.BackColor = System.Drawing.SystemColors.ControlLight;
        this.CbDimension.DisplayLayout.Override.TemplateAddRowAppearance = appearance166;
        this.CbDimension.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
        this.CbDimension.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
        this.CbDimension.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
        this.CbDimension.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
        this.CbDimension.Location = new System.Drawing.Point(65, 129);
        this.CbDimension.Name = "CbDimension";
        this.CbDimension.ReadOnly = true;
        this.CbDimension.Size = new System.Drawing.Size(113, 22);
        this.CbDimension.TabIndex = 60;
        this.CbDimension.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbDimension_InitializeLayout);


        //
        // Cb_type
        //
        appearance167.BackColor = System.Drawing.SystemColors.Window;
        appearance167.BorderColor = System.Drawing.SystemColors.InactiveCaption;
        this.Cb_type.DisplayLayout.Appearance = appearance167;
        this.Cb_type.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        this.Cb_type.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
        appearance168.BackColor = System.Drawing.SystemColors.ActiveBorder;
        appearance168.BackColor2 = System.Drawing.SystemColors.ControlDark;
        appearance168.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
        appearance168.BorderColor = System.Drawing.SystemColors.Window;
        this.Cb_type.DisplayLayout.GroupByBox.Appearance = appearance168;
        appearance169.ForeColor = System.Drawing.SystemColors.GrayText;
        this.Cb_type.DisplayLayout.GroupByBox.BandLabelAppearance = appearance169;
        this.Cb_type.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        appearance170.BackColor = System.Drawing.SystemColors.ControlLightLight;
        appearance170.BackColor2 = System.Drawing.SystemColors.Control;
        appearance170.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
        appearance170.ForeColor = System.Drawing.SystemColors.GrayText;
        this.Cb_type.DisplayLayout.GroupByBox.PromptAppearance = appearance170;
        this.Cb_type.DisplayLayout.MaxColScrollRegions = 1;
        this.Cb_type.DisplayLayout.MaxRowScrollRegions = 1;
        appearance171.BackColor = System.Drawing.SystemColors.Window;
        appearance171.ForeColor = System.Drawing.SystemColors.ControlText;
        this.Cb_type.DisplayLayout.Override.ActiveCellAppearance = appearance171;
        appearance172.BackColor = System.Drawing.SystemColors.Highlight;
        appearance172.ForeColor = System.Drawing.SystemColors.HighlightText;
        this.Cb_type.DisplayLayout.Override.ActiveRowAppearance = appearance172;
        this.Cb_type.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
        this.Cb_type.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
        appearance173.BackColor = System.Drawing.SystemColors.Window;
        this.Cb_type.DisplayLayout.Override.CardAreaAppearance = appearance173;
        appearance174.BorderColor = System.Drawing.Color.Silver;
        appearance174.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
        this.Cb_type.DisplayLayout.Override.CellAppearance = appearance174;
        this.Cb_type.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
        this.Cb_type.DisplayLayout.Override.CellPadding = 0;
        appearance175.BackColor = System.Drawing.SystemColors.Control;
        appearance175.BackColor2 = System.Drawing.SystemColors.ControlDark;
        appearance175.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
        appearance175.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
        appearance175.BorderColor = System.Drawing.SystemColors.Window;
        this.Cb_type.DisplayLayout.Override.GroupByRowAppearance = appearance175;
        appearance176.TextHAlignAsString = "Left";
        this.Cb_type.DisplayLayout.Override.HeaderAppearance = appearance176;
        this.Cb_type.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
        this.Cb_type.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
        appearance177.BackColor = System.Drawing.SystemColors.Window;
        appearance177.BorderColor = System.Drawing.Color.Silver;
        this.Cb_type.DisplayLayout.Override.RowAppearance = appearance177;
        this.Cb_type.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
        appearance178.BackColor = System.Drawing.SystemColors.ControlLight;
        this.Cb_type.DisplayLayout.Override.TemplateAddRowAppearance = appearance178;
        this.Cb_type.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
        this.Cb_type.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
        this.Cb_type.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
        this.Cb_type.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
        this.Cb_type.Location = new System.Drawing.Point(65, 79);
        this.Cb_type.Name = "Cb_type";
        this.Cb_type.ReadOnly = true;
        this.Cb_type.Size = new System.Drawing.Size(113, 22);
        this.Cb_type.TabIndex = 40;
        this.Cb_type.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.Cb_type_InitializeLayout);
        this.Cb_type.AfterCloseUp += new System.EventHandler(this.Cb_type_AfterCloseUp);
        //
        // LblDimension
        //
        this.LblDimension.AutoSize = true;
        this.LblDimension.Location = new System.Drawing.Point(7, 132);
        this.LblDimension.Name = "LblDimension";
        this.LblDimension.Size = new System.Drawing.Size(56, 13);
        this.LblDimension.TabIndex = 5018;
        this.LblDimension.Text = "Dimension";
        //
        // label50
        //
        this.label50.AutoSize = true;
        this.label50.Location = new System.Drawing.Point(7, 83);
        this.label50.Name = "label50";
        this.label50.Size = new System.Drawing.Size(44, 13);
        this.label50.TabIndex = 619;
        this.label50.Text = "Jobtype";
        //
        // ultraLabel2
        //
        appearance179.TextHAlignAsString = "Right";
        this.ultraLabel2.Appearance = appearance179;
        this.ultraLabel2.AutoSize = true;
        this.ultraLabel2.Location = new System.Drawing.Point(986, 10);
        this.ultraLabel2.Name = "ultraLabel2";
        this.ultraLabel2.Size = new System.Drawing.Size(116, 14);
        this.ultraLabel2.TabIndex = 1036;
        this.ultraLabel2.Text = "Ctrl+F for faste tekster";
        //
        // label56
        //
        this.label56.AutoSize = true;
        this.label56.Location = new System.Drawing.Point(182, 83);
        this.label56.Name = "label56";
        this.label56.Size = new System.Drawing.Size(56, 13);
        this.label56.TabIndex = 621;
        this.label56.Text = "Bilagsdato";
        //
        // cbBilagsDato_info
        //
        this.cbBilagsDato_info.Location = new System.Drawing.Point(264, 80);
        this.cbBilagsDato_info.Name = "cbBilagsDato_info";
        this.cbBilagsDato_info.NonAutoSizeHeight = 21;
        this.cbBilagsDato_info.ReadOnly = true;
        this.cbBilagsDato_info.Size = new System.Drawing.Size(88, 21);
        this.cbBilagsDato_info.TabIndex = 100;
        this.cbBilagsDato_info.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);
        this.cbBilagsDato_info.WeekNumbersVisible = true;
        this.cbBilagsDato_info.ValueChanged += new System.EventHandler(this.CbBilagsDato_ValueChanged);
        //
        // label100
        //
        this.label100.AutoSize = true;
        this.label100.Location = new System.Drawing.Point(181, 158);
        this.label100.Name = "label100";
        this.label100.Size = new System.Drawing.Size(83, 13);
        this.label100.TabIndex = 1034;
        this.label100.Text = "Kundereference";
        //
        // tbProjektNummer
        //
        appearance180.TextHAlignAsString = "Center";
        this.tbProjektNummer.Appearance = appearance180;
        this.tbProjektNummer.Enabled = false;
        this.tbProjektNummer.Location = new System.Drawing.Point(1462, 35);
        this.tbProjektNummer.Name = "tbProjektNummer";
        this.tbProjektNummer.ReadOnly = true;
        this.tbProjektNummer.Size = new System.Drawing.Size(61, 21);
        this.tbProjektNummer.TabIndex = 60;
        this.tbProjektNummer.Visible = false;
        //
        // tbKundeRef_fp
        //
        this.tbKundeRef_fp.AccessibleDescription = "";
        this.tbKundeRef_fp.AccessibleName = "";
        this.tbKundeRef_fp.Enabled = false;
        this.tbKundeRef_fp.Location = new System.Drawing.Point(264, 154);
        this.tbKundeRef_fp.MaxLength = 300;
        this.tbKundeRef_fp.Name = "tbKundeRef_fp";
        this.tbKundeRef_fp.ReadOnly = true;
        this.tbKundeRef_fp.Size = new System.Drawing.Size(148, 21);
        this.tbKundeRef_fp.TabIndex = 140;
        this.tbKundeRef_fp.ValueChanged += new System.EventHandler(this.TbKundeRef_fp_ValueChanged);
        //
        // label57
        //
        this.label57.AutoSize = true;
        this.label57.Location = new System.Drawing.Point(1470, 19);
        this.label57.Name = "label57";
        this.label57.Size = new System.Drawing.Size(55, 13);
        this.label57.TabIndex = 623;
        this.label57.Text = "Projekt nr.";
        this.label57.Visible = false;
        //
        // Cb_departments
        //
        appearance181.BackColor = System.Drawing.SystemColors.Window;
        appearance181.BorderColor = System.Drawing.SystemColors.InactiveCaption;
        this.Cb_departments.DisplayLayout.Appearance = appearance181;
        this.Cb_departments.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        this.Cb_departments.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
        appearance182.BackColor = System.Drawing.SystemColors.ActiveBorder;
        appearance182.BackColor2 = System.Drawing.SystemColors.ControlDark;
        appearance182.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
        appearance182.BorderColor = System.Drawing.SystemColors.Window;
        this.Cb_departments.DisplayLayout.GroupByBox.Appearance = appearance182;
        appearance183.ForeColor = System.Drawing.SystemColors.GrayText;
        this.Cb_departments.DisplayLayout.GroupByBox.BandLabelAppearance = appearance183;
        this.Cb_departments.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        appearance184.BackColor = System.Drawing.SystemColors.ControlLightLight;
        appearance184.BackColor2 = System.Drawing.SystemColors.Control;
        appearance184.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
        appearance184.ForeColor = System.Drawing.SystemColors.GrayText;
        this.Cb_departments.DisplayLayout.GroupByBox.PromptAppearance = appearance184;
        this.Cb_departments.DisplayLayout.MaxColScrollRegions = 1;
        this.Cb_departments.DisplayLayout.MaxRowScrollRegions = 1;
        appearance185.BackColor = System.Drawing.SystemColors.Window;
        appearance185.ForeColor = System.Drawing.SystemColors.ControlText;
        this.Cb_departments.DisplayLayout.Override.ActiveCellAppearance = appearance185;
        appearance186.BackColor = System.Drawing.SystemColors.Highlight;
        appearance186.ForeColor = System.Drawing.SystemColors.HighlightText;
        this.Cb_departments.DisplayLayout.Override.ActiveRowAppearance = appearance186;
        this.Cb_departments.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
        this.Cb_departments.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
        appearance187.BackColor = System.Drawing.SystemColors.Window;
        this.Cb_departments.DisplayLayout.Override.CardAreaAppearance = appearance187;
        appearance188.BorderColor = System.Drawing.Color.Silver;
        appearance188.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
        this.Cb_departments.DisplayLayout.Override.CellAppearance = appearance188;
        this.Cb_departments.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
        this.Cb_departments.DisplayLayout.Override.CellPadding = 0;
        appearance189.BackColor = System.Drawing.SystemColors.Control;
        appearance189.BackColor2 = System.Drawing.SystemColors.ControlDark;
        appearance189.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
        appearance189.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
        appearance189.BorderColor = System.Drawing.SystemColors.Window;
        this.Cb_departments.DisplayLayout.Override.GroupByRowAppearance = appearance189;
        appearance190.TextHAlignAsString = "Left";
        this.Cb_departments.DisplayLayout.Override.HeaderAppearance = appearance190;
        this.Cb_departments.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
        this.Cb_departments.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
        appearance191.BackColor = System.Drawing.SystemColors.Window;
        appearance191.BorderColor = System.Drawing.Color.Silver;
        this.Cb_departments.DisplayLayout.Override.RowAppearance = appearance191;
        this.Cb_departments.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
        appearance192.BackColor = System.Drawing.SystemColors.ControlLight;
        this.Cb_departments.DisplayLayout.Override.TemplateAddRowAppearance = appearance192;
        this.Cb_departments.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
        this.Cb_departments.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
        this.Cb_departments.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
        this.Cb_departments.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
        this.Cb_departments.Location = new System.Drawing.Point(65, 104);
        this.Cb_departments.Name = "Cb_departments";
        this.Cb_departments.ReadOnly = true;
        this.Cb_departments.Size = new System.Drawing.Size(113, 22);
        this.Cb_departments.TabIndex = 50;
        this.Cb_departments.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.Cb_departments_InitializeLayout);

        //
        // lblDepartments
        //
        this.lblDepartments.AutoSize = true;
        this.lblDepartments.Location = new System.Drawing.Point(7, 108);
        this.lblDepartments.Name = "lblDepartments";
        this.lblDepartments.Size = new System.Drawing.Size(45, 13);
        this.lblDepartments.TabIndex = 1031;
        this.lblDepartments.Text = "Afdeling";
        //
        // LblAlfa2
        //
        this.LblAlfa2.AutoSize = true;
        this.LblAlfa2.Location = new System.Drawing.Point(416, 86);
        this.LblAlfa2.Name = "LblAlfa2";
        this.LblAlfa2.Size = new System.Drawing.Size(46, 13);
        this.LblAlfa2.TabIndex = 1013;
        this.LblAlfa2.Text = "Tekst(1)";
        //
        // cbDim
        //
        appearance193.TextHAlignAsString = "Center";
        this.cbDim.Appearance = appearance193;
        appearance194.BackColor = System.Drawing.SystemColors.Window;
        appearance194.BorderColor = System.Drawing.SystemColors.InactiveCaption;
        this.cbDim.DisplayLayout.Appearance = appearance194;
        this.cbDim.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        this.cbDim.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
        appearance195.BackColor = System.Drawing.SystemColors.ActiveBorder;
        appearance195.BackColor2 = System.Drawing.SystemColors.ControlDark;
        appearance195.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
        appearance195.BorderColor = System.Drawing.SystemColors.Window;
        this.cbDim.DisplayLayout.GroupByBox.Appearance = appearance195;
        appearance196.ForeColor = System.Drawing.SystemColors.GrayText;
        this.cbDim.DisplayLayout.GroupByBox.BandLabelAppearance = appearance196;
        this.cbDim.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        appearance197.BackColor = System.Drawing.SystemColors.ControlLightLight;
        appearance197.BackColor2 = System.Drawing.SystemColors.Control;
        appearance197.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
        appearance197.ForeColor = System.Drawing.SystemColors.GrayText;
        this.cbDim.DisplayLayout.GroupByBox.PromptAppearance = appearance197;
        this.cbDim.DisplayLayout.MaxColScrollRegions = 1;
        this.cbDim.DisplayLayout.MaxRowScrollRegions = 1;
        appearance198.BackColor = System.Drawing.SystemColors.Window;
        appearance198.ForeColor = System.Drawing.SystemColors.ControlText;
        this.cbDim.DisplayLayout.Override.ActiveCellAppearance = appearance198;
        appearance199.BackColor = System.Drawing.SystemColors.Highlight;
        appearance199.ForeColor = System.Drawing.SystemColors.HighlightText;
        this.cbDim.DisplayLayout.Override.ActiveRowAppearance = appearance199;
        this.cbDim.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
        this.cbDim.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
        appearance200.BackColor = System.Drawing.SystemColors.Window;
        this.cbDim.DisplayLayout.Override.CardAreaAppearance = appearance200;
        appearance201.BorderColor = System.Drawing.Color.Silver;
        appearance201.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
        this.cbDim.DisplayLayout.Override.CellAppearance = appearance201;
        this.cbDim.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
        this.cbDim.DisplayLayout.Override.CellPadding = 0;
        appearance202.BackColor = System.Drawing.SystemColors.Control;
        appearance202.BackColor2 = System.Drawing.SystemColors.ControlDark;
        appearance202.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
        appearance202.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
        appearance202.BorderColor = System.Drawing.SystemColors.Window;
        this.cbDim.DisplayLayout.Override.GroupByRowAppearance = appearance202;
        appearance203.TextHAlignAsString = "Left";
        this.cbDim.DisplayLayout.Override.HeaderAppearance = appearance203;
        this.cbDim.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
        this.cbDim.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
        appearance204.BackColor = System.Drawing.SystemColors.Window;
        appearance204.BorderColor = System.Drawing.Color.Silver;
        this.cbDim.DisplayLayout.Override.RowAppearance = appearance204;
        this.cbDim.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
        appearance205.BackColor = System.Drawing.SystemColors.ControlLight;
        this.cbDim.DisplayLayout.Override.TemplateAddRowAppearance = appearance205;
        this.cbDim.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
        this.cbDim.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
        this.cbDim.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
        this.cbDim.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
        this.cbDim.Location = new System.Drawing.Point(1487, 67);
        this.cbDim.Name = "cbDim";
        this.cbDim.Size = new System.Drawing.Size(19, 22);
        this.cbDim.TabIndex = 1029;
        this.cbDim.Visible = false;
        this.cbDim.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbDim_InitializeLayout);

        //
        // tbAlfa2
        //
        this.tbAlfa2.Enabled = false;
        this.tbAlfa2.Location = new System.Drawing.Point(484, 82);
        this.tbAlfa2.MaxLength = 40;
        this.tbAlfa2.Name = "tbAlfa2";
        this.tbAlfa2.ReadOnly = true;
        this.tbAlfa2.Size = new System.Drawing.Size(175, 21);
        this.tbAlfa2.TabIndex = 170;
        //
        // cb_inven_locations
        //
        appearance206.TextHAlignAsString = "Center";
        this.cb_inven_locations.Appearance = appearance206;
        appearance207.BackColor = System.Drawing.SystemColors.Window;
        appearance207.BorderColor = System.Drawing.SystemColors.InactiveCaption;
        this.cb_inven_locations.DisplayLayout.Appearance = appearance207;
        this.cb_inven_locations.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        this.cb_inven_locations.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
        appearance208.BackColor = System.Drawing.SystemColors.ActiveBorder;
        appearance208.BackColor2 = System.Drawing.SystemColors.ControlDark;
        appearance208.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
        appearance208.BorderColor = System.Drawing.SystemColors.Window;
        this.cb_inven_locations.DisplayLayout.GroupByBox.Appearance = appearance208;
        appearance209.ForeColor = System.Drawing.SystemColors.GrayText;
        this.cb_inven_locations.DisplayLayout.GroupByBox.BandLabelAppearance = appearance209;
        this.cb_inven_locations.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        appearance210.BackColor = System.Drawing.SystemColors.ControlLightLight;
        appearance210.BackColor2 = System.Drawing.SystemColors.Control;
        appearance210.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
        appearance210.ForeColor = System.Drawing.SystemColors.GrayText;
        this.cb_inven_locations.DisplayLayout.GroupByBox.PromptAppearance = appearance210;
        this.cb_inven_locations.DisplayLayout.MaxColScrollRegions = 1;
        this.cb_inven_locations.DisplayLayout.MaxRowScrollRegions = 1;
        appearance211.BackColor = System.Drawing.SystemColors.Window;
        appearance211.ForeColor = System.Drawing.SystemColors.ControlText;
        this.cb_inven_locations.DisplayLayout.Override.ActiveCellAppearance = appearance211;
        appearance212.BackColor = System.Drawing.SystemColors.Highlight;
        appearance212.ForeColor = System.Drawing.SystemColors.HighlightText;
        this.cb_inven_locations.DisplayLayout.Override.ActiveRowAppearance = appearance212;
        this.cb_inven_locations.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
        this.cb_inven_locations.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
        appearance213.BackColor = System.Drawing.SystemColors.Window;
        this.cb_inven_locations.DisplayLayout.Override.CardAreaAppearance = appearance213;
        appearance214.BorderColor = System.Drawing.Color.Silver;
        appearance214.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
        this.cb_inven_locations.DisplayLayout.Override.CellAppearance = appearance214;
        this.cb_inven_locations.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
        this.cb_inven_locations.DisplayLayout.Override.CellPadding = 0;
        appearance215.BackColor = System.Drawing.SystemColors.Control;
        appearance215.BackColor2 = System.Drawing.SystemColors.ControlDark;
        appearance215.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
        appearance215.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
        appearance215.BorderColor = System.Drawing.SystemColors.Window;
        this.cb_inven_locations.DisplayLayout.Override.GroupByRowAppearance = appearance215;
        appearance216.TextHAlignAsString = "Left";
        this.cb_inven_locations.DisplayLayout.Override.HeaderAppearance = appearance216;
        this.cb_inven_locations.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
        this.cb_inven_locations.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
        appearance217.BackColor = System.Drawing.SystemColors.Window;
        appearance217.BorderColor = System.Drawing.Color.Silver;
        this.cb_inven_locations.DisplayLayout.Override.RowAppearance = appearance217;
        this.cb_inven_locations.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
        appearance218.BackColor = System.Drawing.SystemColors.ControlLight;
        this.cb_inven_locations.DisplayLayout.Override.TemplateAddRowAppearance = appearance218;
        this.cb_inven_locations.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
        this.cb_inven_locations.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
        this.cb_inven_locations.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
        this.cb_inven_locations.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
        this.cb_inven_locations.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
        this.cb_inven_locations.Location = new System.Drawing.Point(1462, 95);
        this.cb_inven_locations.Name = "cb_inven_locations";
        this.cb_inven_locations.Size = new System.Drawing.Size(19, 22);
        this.cb_inven_locations.TabIndex = 1028;
        this.cb_inven_locations.Visible = false;
        this.cb_inven_locations.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.Cb_inven_locations_InitializeLayout);

        //
        // LblAlfa3
        //
        this.LblAlfa3.AutoSize = true;
        this.LblAlfa3.Location = new System.Drawing.Point(416, 110);
        this.LblAlfa3.Name = "LblAlfa3";
        this.LblAlfa3.Size = new System.Drawing.Size(46, 13);
        this.LblAlfa3.TabIndex = 1015;
        this.LblAlfa3.Text = "Tekst(2)";
        //
        // Cb_planned_end_time
        //
        appearance455.ImageHAlign = Infragistics.Win.HAlign.Center;
        appearance455.ImageVAlign = Infragistics.Win.VAlign.Middle;
        this.Cb_planned_end_time.Appearance = appearance455;
        this.Cb_planned_end_time.DateTime = new System.DateTime(2017, 4, 9, 16, 0, 0, 0);
        this.Cb_planned_end_time.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
        this.Cb_planned_end_time.Location = new System.Drawing.Point(357, 55);
        this.Cb_planned_end_time.MaskInput = "{LOC}hh:mm";
        this.Cb_planned_end_time.Name = "Cb_planned_end_time";
        this.Cb_planned_end_time.ReadOnly = true;
        this.Cb_planned_end_time.Size = new System.Drawing.Size(55, 21);
        this.Cb_planned_end_time.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
        dateTimeIncrement1.Minutes = 15;
        this.Cb_planned_end_time.SpinIncrement = dateTimeIncrement1;
        this.Cb_planned_end_time.TabIndex = 95;
        this.Cb_planned_end_time.Value = new System.DateTime(2017, 4, 9, 16, 0, 0, 0);
        this.Cb_planned_end_time.ValueChanged += new System.EventHandler(this.Cb_planned_end_time_ValueChanged);

        //
        // tbAlfa3
        //
        this.tbAlfa3.Enabled = false;
        this.tbAlfa3.Location = new System.Drawing.Point(484, 106);
        this.tbAlfa3.MaxLength = 40;
        this.tbAlfa3.Name = "tbAlfa3";
        this.tbAlfa3.ReadOnly = true;
        this.tbAlfa3.Size = new System.Drawing.Size(175, 21);
        this.tbAlfa3.TabIndex = 180;
            //
            // Cb_planned_start_time
            //
            appearance456.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance456.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.Cb_planned_start_time.Appearance = appearance456;
            this.Cb_planned_start_time.DateTime = new System.DateTime(2017, 4, 9, 8, 0, 0, 0);
            this.Cb_planned_start_time.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.Cb_planned_start_time.Location = new System.Drawing.Point(357, 30);
            this.Cb_planned_start_time.MaskInput = "{LOC}hh:mm";
            this.Cb_planned_start_time.Name = "Cb_planned_start_time";
            this.Cb_planned_start_time.ReadOnly = true;
            this.Cb_planned_start_time.Size = new System.Drawing.Size(55, 21);
            this.Cb_planned_start_time.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement2.Minutes = 15;
            this.Cb_planned_start_time.SpinIncrement = dateTimeIncrement2;
            this.Cb_planned_start_time.TabIndex = 80;
            this.Cb_planned_start_time.Value = new System.DateTime(2017, 4, 9, 8, 0, 0, 0);
            this.Cb_planned_start_time.ValueChanged += new System.EventHandler(this.Cb_planned_start_time_ValueChanged);
            //
            // LblAlfa4
            //
            this.LblAlfa4.AutoSize = true;
            this.LblAlfa4.Location = new System.Drawing.Point(416, 134);
            this.LblAlfa4.Name = "LblAlfa4";
            this.LblAlfa4.Size = new System.Drawing.Size(46, 13);
            this.LblAlfa4.TabIndex = 1017;
            this.LblAlfa4.Text = "Tekst(3)";
            //
            // checkbox_is_fixed_price
            //
            this.checkbox_is_fixed_price.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkbox_is_fixed_price.Location = new System.Drawing.Point(1459, 152);
            this.checkbox_is_fixed_price.Name = "checkbox_is_fixed_price";
            this.checkbox_is_fixed_price.Size = new System.Drawing.Size(64, 17);
            this.checkbox_is_fixed_price.TabIndex = 220;
            this.checkbox_is_fixed_price.Text = "Fastpris arbejdsordre";
            this.checkbox_is_fixed_price.UseVisualStyleBackColor = true;
            this.checkbox_is_fixed_price.Visible = false;
            //
            // tbAlfa4
            //
            this.tbAlfa4.Enabled = false;
            this.tbAlfa4.Location = new System.Drawing.Point(484, 130);
            this.tbAlfa4.MaxLength = 40;
            this.tbAlfa4.Name = "tbAlfa4";
            this.tbAlfa4.ReadOnly = true;
            this.tbAlfa4.Size = new System.Drawing.Size(175, 21);
            this.tbAlfa4.TabIndex = 190;
            //
            // tbx_opg_title
            //
            this.tbx_opg_title.Enabled = false;
            this.tbx_opg_title.Location = new System.Drawing.Point(65, 6);
            this.tbx_opg_title.Name = "tbx_opg_title";
            this.tbx_opg_title.ReadOnly = true;
            this.tbx_opg_title.Size = new System.Drawing.Size(347, 21);
            this.tbx_opg_title.TabIndex = 10;
            this.tbx_opg_title.ValueChanged += new System.EventHandler(this.Tbx_opg_title_ValueChanged);
            this.tbx_opg_title.Leave += new System.EventHandler(this.Tbx_opg_title_Leave);
            //
            // LblAlfa5
            //
            this.LblAlfa5.AutoSize = true;
            this.LblAlfa5.Location = new System.Drawing.Point(416, 159);
            this.LblAlfa5.Name = "LblAlfa5";
            this.LblAlfa5.Size = new System.Drawing.Size(46, 13);
            this.LblAlfa5.TabIndex = 1019;
            this.LblAlfa5.Text = "Tekst(4)";
            //
            // tbAlfa5
            //
            this.tbAlfa5.Enabled = false;
            this.tbAlfa5.Location = new System.Drawing.Point(484, 155);
            this.tbAlfa5.MaxLength = 40;
            this.tbAlfa5.Name = "tbAlfa5";
            this.tbAlfa5.ReadOnly = true;
            this.tbAlfa5.Size = new System.Drawing.Size(175, 21);
            this.tbAlfa5.TabIndex = 200;
            //
            // tbOpgBeskrivelse
            //
            appearance462.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.tbOpgBeskrivelse.Appearance = appearance462;
            this.tbOpgBeskrivelse.Location = new System.Drawing.Point(665, 26);
            this.tbOpgBeskrivelse.Name = "tbOpgBeskrivelse";
            this.tbOpgBeskrivelse.Size = new System.Drawing.Size(235, 173);
            this.tbOpgBeskrivelse.TabIndex = 220;
            this.tbOpgBeskrivelse.Value = "";
            this.tbOpgBeskrivelse.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbOpgBeskrivelse_KeyDown);
            //
            // tbOpgInternTxt
            //
            appearance463.ForeColor = System.Drawing.Color.Red;
            this.tbOpgInternTxt.Appearance = appearance463;
            this.tbOpgInternTxt.Location = new System.Drawing.Point(905, 26);
            this.tbOpgInternTxt.Name = "tbOpgInternTxt";
            this.tbOpgInternTxt.Size = new System.Drawing.Size(200, 173);
            this.tbOpgInternTxt.TabIndex = 230;
            this.tbOpgInternTxt.Value = "";
            this.tbOpgInternTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbOpgInternTxt_KeyDown);
            //
            // tbOpgLoesning
            //
            appearance464.ForeColor = System.Drawing.Color.Green;
            this.tbOpgLoesning.Appearance = appearance464;
            this.tbOpgLoesning.Location = new System.Drawing.Point(1110, 26);
            this.tbOpgLoesning.Name = "tbOpgLoesning";
            this.tbOpgLoesning.Size = new System.Drawing.Size(200, 100);
            this.tbOpgLoesning.TabIndex = 240;
            this.tbOpgLoesning.Value = "";
            this.tbOpgLoesning.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbOpgLoesning_KeyDown);
            //
            // ultraLabel1
            //
            appearance465.TextHAlignAsString = "Right";
            this.ultraLabel1.Appearance = appearance465;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(781, 10);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(116, 14);
            this.ultraLabel1.TabIndex = 1035;
            this.ultraLabel1.Text = "Ctrl+F for faste tekster";
            //
            // checkbox_sync_to_mobil
            //
            this.checkbox_sync_to_mobil.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkbox_sync_to_mobil.Location = new System.Drawing.Point(417, 11);
            this.checkbox_sync_to_mobil.Name = "checkbox_sync_to_mobil";
            this.checkbox_sync_to_mobil.Size = new System.Drawing.Size(208, 17);
            this.checkbox_sync_to_mobil.TabIndex = 150;
            this.checkbox_sync_to_mobil.Text = "Mobil app - synkronisering";
            this.checkbox_sync_to_mobil.UseVisualStyleBackColor = true;
            this.checkbox_sync_to_mobil.CheckedChanged += new System.EventHandler(this.Checkbox_sync_to_mobil_CheckedChanged);
            //
            // CbxIsCritical
            //
            this.CbxIsCritical.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxIsCritical.Location = new System.Drawing.Point(417, 59);
            this.CbxIsCritical.Name = "CbxIsCritical";
            this.CbxIsCritical.Size = new System.Drawing.Size(208, 17);
            this.CbxIsCritical.TabIndex = 160;
            this.CbxIsCritical.Text = "Kritisk";
            this.CbxIsCritical.UseVisualStyleBackColor = true;
            //
            // ultraTabPageControl9
            //
            this.ultraTabPageControl9.Controls.Add(this.ultraGroupBox2);
            this.ultraTabPageControl9.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl9.Name = "ultraTabPageControl9";
            this.ultraTabPageControl9.Size = new System.Drawing.Size(1534, 228);
            //
            // ultraGroupBox2
            //
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(1534, 228);
            this.ultraGroupBox2.TabIndex = 566;
            //
            // ultraTabPageControl6
            //
            this.ultraTabPageControl6.Controls.Add(this.gbAndreOpgaver);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(1534, 228);
            //
            // gbAndreOpgaver
            //
            this.gbAndreOpgaver.Controls.Add(this.gridAndreOpgaver);
            this.gbAndreOpgaver.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbAndreOpgaver.Location = new System.Drawing.Point(0, 0);
            this.gbAndreOpgaver.Name = "gbAndreOpgaver";
            this.gbAndreOpgaver.Size = new System.Drawing.Size(1534, 228);
            this.gbAndreOpgaver.TabIndex = 565;
            this.gbAndreOpgaver.Text = "Andre opgaver samme kunde";
            //
            // gridAndreOpgaver
            //
            this.gridAndreOpgaver.AllowDrop = true;
            this.gridAndreOpgaver.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            this.gridAndreOpgaver.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.gridAndreOpgaver.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            this.gridAndreOpgaver.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            this.gridAndreOpgaver.DisplayLayout.GroupByBox.Hidden = true;
            this.gridAndreOpgaver.DisplayLayout.MaxColScrollRegions = 1;
            this.gridAndreOpgaver.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridAndreOpgaver.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
            this.gridAndreOpgaver.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.gridAndreOpgaver.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            this.gridAndreOpgaver.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.gridAndreOpgaver.DisplayLayout.Override.CellPadding = 0;
        }
    }
}
