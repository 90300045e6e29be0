namespace Landaro.Shared_forms
{
    using Landaro.Utilities;
    using Landaro.Functions;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinTabs;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using ToolLib;
    using Infragistics.Documents.Excel;


    
    // ReSharper disable InconsistentNaming
    public partial class Work_order_2024
    {

        private void InitializeComponentPart3()
        {
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement7 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement8 = new Infragistics.Shared.DateTimeIncrement();
            appearance7.BorderColor = System.Drawing.Color.Silver;
            appearance7.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.Cb_responsible.DisplayLayout.Override.CellAppearance = appearance7;
            this.Cb_responsible.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.Cb_responsible.DisplayLayout.Override.CellPadding = 0;
            appearance69.BackColor = System.Drawing.SystemColors.Control;
            appearance69.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance69.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance69.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance69.BorderColor = System.Drawing.SystemColors.Window;
            this.Cb_responsible.DisplayLayout.Override.GroupByRowAppearance = appearance69;
            appearance70.TextHAlignAsString = "Left";
            this.Cb_responsible.DisplayLayout.Override.HeaderAppearance = appearance70;
            this.Cb_responsible.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.Cb_responsible.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance68.BackColor = System.Drawing.SystemColors.Window;
            appearance68.BorderColor = System.Drawing.Color.Silver;
            this.Cb_responsible.DisplayLayout.Override.RowAppearance = appearance68;
            this.Cb_responsible.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance71.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Cb_responsible.DisplayLayout.Override.TemplateAddRowAppearance = appearance71;
            this.Cb_responsible.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.Cb_responsible.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.Cb_responsible.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.Cb_responsible.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.Cb_responsible.Location = new System.Drawing.Point(65, 54);
            this.Cb_responsible.Name = "Cb_responsible";
            this.Cb_responsible.ReadOnly = true;
            this.Cb_responsible.Size = new System.Drawing.Size(113, 22);
            this.Cb_responsible.TabIndex = 30;
            this.Cb_responsible.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.Cb_responsible_InitializeLayout);
            this.Cb_responsible.AfterCloseUp += new EventHandler(Cb_responsible_AfterCloseUp);
            this.Cb_responsible.ValueChanged += new System.EventHandler(this.Cb_responsible_ValueChanged);

            //
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(663, 10);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(61, 13);
            this.label104.TabIndex = 5021;
            this.label104.Text = "Beskrivelse";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(7, 58);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(50, 13);
            this.label22.TabIndex = 610;
            this.label22.Text = "Ansvarlig";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(182, 33);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(68, 13);
            this.label24.TabIndex = 611;
            this.label24.Text = "Planlagt start";
            // 
            // ultraLabel3
            // 
            appearance72.TextHAlignAsString = "Right";
            this.ultraLabel3.Appearance = appearance72;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(1191, 10);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(116, 14);
            this.ultraLabel3.TabIndex = 5020;
            this.ultraLabel3.Text = "Ctrl+F for faste tekster";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(182, 58);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(64, 13);
            this.label31.TabIndex = 613;
            this.label31.Text = "Planlagt slut";
            // 
            // label72
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(1108, 10);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(44, 13);
            this.label72.TabIndex = 5019;
            this.label72.Text = "Løsning";
            // 
            // ultraButton2
            // 
            this.ultraButton2.Location = new System.Drawing.Point(1462, 66);
            this.ultraButton2.Name = "ultraButton2";
            this.ultraButton2.Size = new System.Drawing.Size(19, 23);
            this.ultraButton2.TabIndex = 617;
            this.ultraButton2.Text = "ultraButton2";
            this.ultraButton2.Visible = false;
            // 
            // CbDimension
            // 
            appearance73.BackColor = System.Drawing.SystemColors.Window;
            appearance73.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbDimension.DisplayLayout.Appearance = appearance73;
            this.CbDimension.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbDimension.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance10.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.CbDimension.DisplayLayout.GroupByBox.Appearance = appearance10;
            appearance11.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbDimension.DisplayLayout.GroupByBox.BandLabelAppearance = appearance11;
            this.CbDimension.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance12.BackColor2 = System.Drawing.SystemColors.Control;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance12.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbDimension.DisplayLayout.GroupByBox.PromptAppearance = appearance12;
            this.CbDimension.DisplayLayout.MaxColScrollRegions = 1;
            this.CbDimension.DisplayLayout.MaxRowScrollRegions = 1;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbDimension.DisplayLayout.Override.ActiveCellAppearance = appearance13;
            appearance14.BackColor = System.Drawing.SystemColors.Highlight;
            appearance14.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbDimension.DisplayLayout.Override.ActiveRowAppearance = appearance14;
            this.CbDimension.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.CbDimension.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            this.CbDimension.DisplayLayout.Override.CardAreaAppearance = appearance15;
            appearance16.BorderColor = System.Drawing.Color.Silver;
            appearance16.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbDimension.DisplayLayout.Override.CellAppearance = appearance16;
            this.CbDimension.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.CbDimension.DisplayLayout.Override.CellPadding = 0;
            appearance17.BackColor = System.Drawing.SystemColors.Control;
            appearance17.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance17.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance17.BorderColor = System.Drawing.SystemColors.Window;
            this.CbDimension.DisplayLayout.Override.GroupByRowAppearance = appearance17;
            appearance18.TextHAlignAsString = "Left";
            this.CbDimension.DisplayLayout.Override.HeaderAppearance = appearance18;
            this.CbDimension.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbDimension.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            appearance19.BorderColor = System.Drawing.Color.Silver;
            this.CbDimension.DisplayLayout.Override.RowAppearance = appearance19;
            this.CbDimension.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance20.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbDimension.DisplayLayout.Override.TemplateAddRowAppearance = appearance20;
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

            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.Cb_type.DisplayLayout.Appearance = appearance9;
            this.Cb_type.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.Cb_type.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance21.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.Cb_type.DisplayLayout.GroupByBox.Appearance = appearance21;
            appearance22.ForeColor = System.Drawing.SystemColors.GrayText;
            this.Cb_type.DisplayLayout.GroupByBox.BandLabelAppearance = appearance22;
            this.Cb_type.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance23.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance23.BackColor2 = System.Drawing.SystemColors.Control;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance23.ForeColor = System.Drawing.SystemColors.GrayText;
            this.Cb_type.DisplayLayout.GroupByBox.PromptAppearance = appearance23;
            this.Cb_type.DisplayLayout.MaxColScrollRegions = 1;
            this.Cb_type.DisplayLayout.MaxRowScrollRegions = 1;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            appearance24.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Cb_type.DisplayLayout.Override.ActiveCellAppearance = appearance24;
            appearance25.BackColor = System.Drawing.SystemColors.Highlight;
            appearance25.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.Cb_type.DisplayLayout.Override.ActiveRowAppearance = appearance25;
            this.Cb_type.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.Cb_type.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            this.Cb_type.DisplayLayout.Override.CardAreaAppearance = appearance4;
            appearance1.BorderColor = System.Drawing.Color.Silver;
            appearance1.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.Cb_type.DisplayLayout.Override.CellAppearance = appearance1;
            this.Cb_type.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.Cb_type.DisplayLayout.Override.CellPadding = 0;
            appearance2.BackColor = System.Drawing.SystemColors.Control;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.Cb_type.DisplayLayout.Override.GroupByRowAppearance = appearance2;
            appearance3.TextHAlignAsString = "Left";
            this.Cb_type.DisplayLayout.Override.HeaderAppearance = appearance3;
            this.Cb_type.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.Cb_type.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.BorderColor = System.Drawing.Color.Silver;
            this.Cb_type.DisplayLayout.Override.RowAppearance = appearance5;
            this.Cb_type.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance26.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Cb_type.DisplayLayout.Override.TemplateAddRowAppearance = appearance26;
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
            this.Cb_type.AfterCloseUp += new EventHandler(Cb_type_AfterCloseUp);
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
            appearance104.TextHAlignAsString = "Right";
            this.ultraLabel2.Appearance = appearance104;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(986, 10);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(116, 14);
            this.ultraLabel2.TabIndex = 1036;
            this.ultraLabel2.Text = "Ctrl+F for faste tekster";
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
            appearance57.TextHAlignAsString = "Center";

            this.tbProjektNummer.Appearance = appearance57;
            this.tbProjektNummer.Enabled = false;
            this.tbProjektNummer.Location = new System.Drawing.Point(1462, 35);
            this.tbProjektNummer.Name = "tbProjektNummer";
            this.tbProjektNummer.ReadOnly = true;
            this.tbProjektNummer.Size = new System.Drawing.Size(44, 21);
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
            this.label57.Location = new System.Drawing.Point(1462, 19);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(55, 13);
            this.label57.TabIndex = 623;
            this.label57.Text = "Projekt nr.";
            this.label57.Visible = false;
            // 
            // Cb_departments
            // 
            appearance52.BackColor = System.Drawing.SystemColors.Window;
            appearance52.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.Cb_departments.DisplayLayout.Appearance = appearance52;
            this.Cb_departments.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.Cb_departments.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance27.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance27.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance27.BorderColor = System.Drawing.SystemColors.Window;
            this.Cb_departments.DisplayLayout.GroupByBox.Appearance = appearance27;
            appearance28.ForeColor = System.Drawing.SystemColors.GrayText;
            this.Cb_departments.DisplayLayout.GroupByBox.BandLabelAppearance = appearance28;
            this.Cb_departments.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance29.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance29.BackColor2 = System.Drawing.SystemColors.Control;
            appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance29.ForeColor = System.Drawing.SystemColors.GrayText;
            this.Cb_departments.DisplayLayout.GroupByBox.PromptAppearance = appearance29;
            this.Cb_departments.DisplayLayout.MaxColScrollRegions = 1;
            this.Cb_departments.DisplayLayout.MaxRowScrollRegions = 1;
            appearance30.BackColor = System.Drawing.SystemColors.Window;
            appearance30.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Cb_departments.DisplayLayout.Override.ActiveCellAppearance = appearance30;
            appearance31.BackColor = System.Drawing.SystemColors.Highlight;
            appearance31.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.Cb_departments.DisplayLayout.Override.ActiveRowAppearance = appearance31;
            this.Cb_departments.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.Cb_departments.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            this.Cb_departments.DisplayLayout.Override.CardAreaAppearance = appearance32;
            appearance33.BorderColor = System.Drawing.Color.Silver;
            appearance33.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.Cb_departments.DisplayLayout.Override.CellAppearance = appearance33;
            this.Cb_departments.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.Cb_departments.DisplayLayout.Override.CellPadding = 0;
            appearance34.BackColor = System.Drawing.SystemColors.Control;
            appearance34.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance34.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance34.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance34.BorderColor = System.Drawing.SystemColors.Window;
            this.Cb_departments.DisplayLayout.Override.GroupByRowAppearance = appearance34;
            appearance35.TextHAlignAsString = "Left";
            this.Cb_departments.DisplayLayout.Override.HeaderAppearance = appearance35;
            this.Cb_departments.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.Cb_departments.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance36.BackColor = System.Drawing.SystemColors.Window;
            appearance36.BorderColor = System.Drawing.Color.Silver;
            this.Cb_departments.DisplayLayout.Override.RowAppearance = appearance36;
            this.Cb_departments.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance37.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Cb_departments.DisplayLayout.Override.TemplateAddRowAppearance = appearance37;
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
            appearance53.TextHAlignAsString = "Center";
            this.cbDim.Appearance = appearance53;
            appearance101.BackColor = System.Drawing.SystemColors.Window;
            appearance101.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbDim.DisplayLayout.Appearance = appearance101;
            this.cbDim.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbDim.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance38.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance38.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance38.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDim.DisplayLayout.GroupByBox.Appearance = appearance38;
            appearance39.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDim.DisplayLayout.GroupByBox.BandLabelAppearance = appearance39;
            this.cbDim.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance40.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance40.BackColor2 = System.Drawing.SystemColors.Control;
            appearance40.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance40.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDim.DisplayLayout.GroupByBox.PromptAppearance = appearance40;
            this.cbDim.DisplayLayout.MaxColScrollRegions = 1;
            this.cbDim.DisplayLayout.MaxRowScrollRegions = 1;
            appearance41.BackColor = System.Drawing.SystemColors.Window;
            appearance41.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbDim.DisplayLayout.Override.ActiveCellAppearance = appearance41;
            appearance42.BackColor = System.Drawing.SystemColors.Highlight;
            appearance42.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbDim.DisplayLayout.Override.ActiveRowAppearance = appearance42;
            this.cbDim.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbDim.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance43.BackColor = System.Drawing.SystemColors.Window;
            this.cbDim.DisplayLayout.Override.CardAreaAppearance = appearance43;
            appearance44.BorderColor = System.Drawing.Color.Silver;
            appearance44.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbDim.DisplayLayout.Override.CellAppearance = appearance44;
            this.cbDim.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.cbDim.DisplayLayout.Override.CellPadding = 0;
            appearance45.BackColor = System.Drawing.SystemColors.Control;
            appearance45.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance45.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance45.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance45.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDim.DisplayLayout.Override.GroupByRowAppearance = appearance45;
            appearance46.TextHAlignAsString = "Left";
            this.cbDim.DisplayLayout.Override.HeaderAppearance = appearance46;
            this.cbDim.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbDim.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance47.BackColor = System.Drawing.SystemColors.Window;
            appearance47.BorderColor = System.Drawing.Color.Silver;
            this.cbDim.DisplayLayout.Override.RowAppearance = appearance47;
            this.cbDim.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance48.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbDim.DisplayLayout.Override.TemplateAddRowAppearance = appearance48;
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
            appearance54.TextHAlignAsString = "Center";
            this.cb_inven_locations.Appearance = appearance54;
            appearance50.BackColor = System.Drawing.SystemColors.Window;
            appearance50.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_inven_locations.DisplayLayout.Appearance = appearance50;
            this.cb_inven_locations.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_inven_locations.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance82.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance82.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance82.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance82.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_inven_locations.DisplayLayout.GroupByBox.Appearance = appearance82;
            appearance49.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_inven_locations.DisplayLayout.GroupByBox.BandLabelAppearance = appearance49;
            this.cb_inven_locations.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance51.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance51.BackColor2 = System.Drawing.SystemColors.Control;
            appearance51.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance51.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_inven_locations.DisplayLayout.GroupByBox.PromptAppearance = appearance51;
            this.cb_inven_locations.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_inven_locations.DisplayLayout.MaxRowScrollRegions = 1;
            appearance76.BackColor = System.Drawing.SystemColors.Window;
            appearance76.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_inven_locations.DisplayLayout.Override.ActiveCellAppearance = appearance76;
            appearance77.BackColor = System.Drawing.SystemColors.Highlight;
            appearance77.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_inven_locations.DisplayLayout.Override.ActiveRowAppearance = appearance77;
            this.cb_inven_locations.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_inven_locations.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance55.BackColor = System.Drawing.SystemColors.Window;
            this.cb_inven_locations.DisplayLayout.Override.CardAreaAppearance = appearance55;
            appearance56.BorderColor = System.Drawing.Color.Silver;
            appearance56.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_inven_locations.DisplayLayout.Override.CellAppearance = appearance56;
            this.cb_inven_locations.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.cb_inven_locations.DisplayLayout.Override.CellPadding = 0;
            appearance59.BackColor = System.Drawing.SystemColors.Control;
            appearance59.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance59.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance59.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance59.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_inven_locations.DisplayLayout.Override.GroupByRowAppearance = appearance59;
            appearance60.TextHAlignAsString = "Left";
            this.cb_inven_locations.DisplayLayout.Override.HeaderAppearance = appearance60;
            this.cb_inven_locations.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_inven_locations.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance61.BackColor = System.Drawing.SystemColors.Window;
            appearance61.BorderColor = System.Drawing.Color.Silver;
            this.cb_inven_locations.DisplayLayout.Override.RowAppearance = appearance61;
            this.cb_inven_locations.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance62.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_inven_locations.DisplayLayout.Override.TemplateAddRowAppearance = appearance62;
            this.cb_inven_locations.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_inven_locations.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_inven_locations.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_inven_locations.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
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
            appearance80.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance80.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.Cb_planned_end_time.Appearance = appearance80;
            this.Cb_planned_end_time.DateTime = new System.DateTime(2017, 4, 9, 16, 0, 0, 0);
            this.Cb_planned_end_time.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.Cb_planned_end_time.Location = new System.Drawing.Point(357, 55);
            this.Cb_planned_end_time.MaskInput = "{LOC}hh:mm";
            this.Cb_planned_end_time.Name = "Cb_planned_end_time";
            this.Cb_planned_end_time.ReadOnly = true;
            this.Cb_planned_end_time.Size = new System.Drawing.Size(55, 21);
            this.Cb_planned_end_time.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            dateTimeIncrement7.Minutes = 15;
            this.Cb_planned_end_time.SpinIncrement = dateTimeIncrement7;
            this.Cb_planned_end_time.TabIndex = 95;
            this.Cb_planned_end_time.Value = new System.DateTime(2017, 4, 9, 16, 0, 0, 0);
            this.Cb_planned_end_time.ValueChanged += new System.EventHandler(this.Cb_planned_end_time_ValueChanged);
            this.Cb_planned_end_time.Enter += new System.EventHandler(this.Cb_planned_end_time_Enter);
            this.Cb_planned_end_time.Leave += new System.EventHandler(this.Cb_planned_end_time_Leave);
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
            appearance78.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance78.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.Cb_planned_start_time.Appearance = appearance78;
            this.Cb_planned_start_time.DateTime = new System.DateTime(2017, 4, 9, 8, 0, 0, 0);
            this.Cb_planned_start_time.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.Cb_planned_start_time.Location = new System.Drawing.Point(357, 30);
            this.Cb_planned_start_time.MaskInput = "{LOC}hh:mm";
            this.Cb_planned_start_time.Name = "Cb_planned_start_time";
            this.Cb_planned_start_time.ReadOnly = true;
            this.Cb_planned_start_time.Size = new System.Drawing.Size(55, 21);
            this.Cb_planned_start_time.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            dateTimeIncrement8.Minutes = 15;
            this.Cb_planned_start_time.SpinIncrement = dateTimeIncrement8;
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
            this.checkbox_is_fixed_price.Location = new System.Drawing.Point(1459, 121);
            this.checkbox_is_fixed_price.Name = "checkbox_is_fixed_price";
            this.checkbox_is_fixed_price.Size = new System.Drawing.Size(47, 17);
            this.checkbox_is_fixed_price.TabIndex = 220;
            this.checkbox_is_fixed_price.Text = "Fastpris arbejdsordre";
        }
    }
}
