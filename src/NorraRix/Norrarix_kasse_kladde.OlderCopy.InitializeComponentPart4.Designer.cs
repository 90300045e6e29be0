namespace NorraRix 
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using Infragistics.Win;
	using Infragistics.Win.AppStyling;
	using Infragistics.Win.AppStyling.Runtime;
	using Infragistics.Win.Misc;
	using Infragistics.Win.UltraWinEditors;
	using Infragistics.Win.UltraWinGrid;
	using Infragistics.Win.UltraWinToolbars;
	using Infragistics.Win.UltraWinTabControl;
	using Infragistics.Win.UltraWinSchedule;
	using Infragistics.Win.UltraWinExplorerBar;
	using Infragistics.Win.UltraWinPrintPreviewDialog;
	using Infragistics;

	partial class Norrarix_kasse_kladde
	{
		

		private void InitializeComponentPart4()
		{
			 	Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
			 	Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			 	Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			 	Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			 	Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
			 	Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
			 	Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
			 	Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
			 	Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
			 	Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
			 	Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
			 	Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
			 	Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
			 	Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
			 	Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
			 	Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
			 	Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
			 	Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
			 	Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
			 	Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
			 	Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
			 	Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
			 	Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
			 	Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
			 	Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
			 	Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
			 	Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
			 	Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
			 	Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
			 	Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
			 	Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
			 	Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
			 	Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
			 	Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
			 	Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
			 	Infragistics.Win.Appearance appearance103 = new Infragistics.Win.Appearance();
			 	Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton3 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();


            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_art.DisplayLayout.Appearance = appearance1;
            this.cb_art.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_art.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_art.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_art.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.cb_art.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_art.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.cb_art.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_art.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_art.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_art.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.cb_art.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_art.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.cb_art.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_art.DisplayLayout.Override.CellAppearance = appearance8;
            this.cb_art.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_art.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_art.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance35.TextHAlignAsString = "Left";
            this.cb_art.DisplayLayout.Override.HeaderAppearance = appearance35;
            this.cb_art.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_art.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance36.BackColor = System.Drawing.SystemColors.Window;
            appearance36.BorderColor = System.Drawing.Color.Silver;
            this.cb_art.DisplayLayout.Override.RowAppearance = appearance36;
            this.cb_art.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance103.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_art.DisplayLayout.Override.TemplateAddRowAppearance = appearance103;
            this.cb_art.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_art.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_art.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_art.LimitToList = true;
            this.cb_art.Location = new System.Drawing.Point(26, 134);
            this.cb_art.Name = "cb_art";
            this.cb_art.Size = new System.Drawing.Size(110, 22);
            this.cb_art.TabIndex = 1034;
            this.cb_art.Text = "cb_art";
            this.cb_art.Visible = false;
            this.cb_art.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_art_InitializeLayout);


            appearance27.BackColor = System.Drawing.SystemColors.Window;
            appearance27.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_proj.DisplayLayout.Appearance = appearance27;
            this.cb_proj.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_proj.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance28.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance28.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance28.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_proj.DisplayLayout.GroupByBox.Appearance = appearance28;
            appearance29.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_proj.DisplayLayout.GroupByBox.BandLabelAppearance = appearance29;
            this.cb_proj.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance69.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance69.BackColor2 = System.Drawing.SystemColors.Control;
            appearance69.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance69.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_proj.DisplayLayout.GroupByBox.PromptAppearance = appearance69;
            this.cb_proj.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_proj.DisplayLayout.MaxRowScrollRegions = 1;
            appearance70.BackColor = System.Drawing.SystemColors.Window;
            appearance70.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_proj.DisplayLayout.Override.ActiveCellAppearance = appearance70;
            appearance71.BackColor = System.Drawing.SystemColors.Highlight;
            appearance71.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_proj.DisplayLayout.Override.ActiveRowAppearance = appearance71;
            this.cb_proj.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_proj.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance72.BackColor = System.Drawing.SystemColors.Window;
            this.cb_proj.DisplayLayout.Override.CardAreaAppearance = appearance72;
            appearance73.BorderColor = System.Drawing.Color.Silver;
            appearance73.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_proj.DisplayLayout.Override.CellAppearance = appearance73;
            this.cb_proj.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_proj.DisplayLayout.Override.CellPadding = 0;
            appearance74.BackColor = System.Drawing.SystemColors.Control;
            appearance74.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance74.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance74.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance74.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_proj.DisplayLayout.Override.GroupByRowAppearance = appearance74;
            appearance75.TextHAlignAsString = "Left";
            this.cb_proj.DisplayLayout.Override.HeaderAppearance = appearance75;
            this.cb_proj.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_proj.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance76.BackColor = System.Drawing.SystemColors.Window;
            appearance76.BorderColor = System.Drawing.Color.Silver;
            this.cb_proj.DisplayLayout.Override.RowAppearance = appearance76;
            this.cb_proj.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance77.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_proj.DisplayLayout.Override.TemplateAddRowAppearance = appearance77;
            this.cb_proj.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_proj.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_proj.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_proj.LimitToList = true;
            this.cb_proj.Location = new System.Drawing.Point(26, 106);
            this.cb_proj.Name = "cb_proj";
            this.cb_proj.Size = new System.Drawing.Size(109, 22);
            this.cb_proj.TabIndex = 1033;
            this.cb_proj.Text = "cb_proj";
            this.cb_proj.Visible = false;


            appearance78.BackColor = System.Drawing.SystemColors.Window;
            appearance78.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbTextArchiv.DisplayLayout.Appearance = appearance78;
            this.cbTextArchiv.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbTextArchiv.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance79.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance79.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance79.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance79.BorderColor = System.Drawing.SystemColors.Window;
            this.cbTextArchiv.DisplayLayout.GroupByBox.Appearance = appearance79;
            appearance80.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbTextArchiv.DisplayLayout.GroupByBox.BandLabelAppearance = appearance80;
            this.cbTextArchiv.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance81.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance81.BackColor2 = System.Drawing.SystemColors.Control;
            appearance81.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance81.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbTextArchiv.DisplayLayout.GroupByBox.PromptAppearance = appearance81;
            this.cbTextArchiv.DisplayLayout.MaxColScrollRegions = 1;
            this.cbTextArchiv.DisplayLayout.MaxRowScrollRegions = 1;
            appearance82.BackColor = System.Drawing.SystemColors.Window;
            appearance82.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbTextArchiv.DisplayLayout.Override.ActiveCellAppearance = appearance82;
            appearance83.BackColor = System.Drawing.SystemColors.Highlight;
            appearance83.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbTextArchiv.DisplayLayout.Override.ActiveRowAppearance = appearance83;
            this.cbTextArchiv.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbTextArchiv.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance84.BackColor = System.Drawing.SystemColors.Window;
            this.cbTextArchiv.DisplayLayout.Override.CardAreaAppearance = appearance84;
            appearance85.BorderColor = System.Drawing.Color.Silver;
            appearance85.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbTextArchiv.DisplayLayout.Override.CellAppearance = appearance85;
            this.cbTextArchiv.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbTextArchiv.DisplayLayout.Override.CellPadding = 0;
            appearance86.BackColor = System.Drawing.SystemColors.Control;
            appearance86.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance86.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance86.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance86.BorderColor = System.Drawing.SystemColors.Window;
            this.cbTextArchiv.DisplayLayout.Override.GroupByRowAppearance = appearance86;
            appearance87.TextHAlignAsString = "Left";
            this.cbTextArchiv.DisplayLayout.Override.HeaderAppearance = appearance87;
            this.cbTextArchiv.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbTextArchiv.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance88.BackColor = System.Drawing.SystemColors.Window;
            appearance88.BorderColor = System.Drawing.Color.Silver;
            this.cbTextArchiv.DisplayLayout.Override.RowAppearance = appearance88;
            this.cbTextArchiv.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance89.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbTextArchiv.DisplayLayout.Override.TemplateAddRowAppearance = appearance89;
            this.cbTextArchiv.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbTextArchiv.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbTextArchiv.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbTextArchiv.LimitToList = true;
            this.cbTextArchiv.Location = new System.Drawing.Point(26, 50);
            this.cbTextArchiv.Name = "cbTextArchiv";
            this.cbTextArchiv.Size = new System.Drawing.Size(110, 22);
            this.cbTextArchiv.TabIndex = 1032;
            this.cbTextArchiv.Text = "cbTextArchiv";
            this.cbTextArchiv.Visible = false;


            appearance90.BackColor = System.Drawing.SystemColors.Window;
            appearance90.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbDimension.DisplayLayout.Appearance = appearance90;
            this.cbDimension.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbDimension.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance91.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance91.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance91.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance91.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDimension.DisplayLayout.GroupByBox.Appearance = appearance91;
            appearance92.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDimension.DisplayLayout.GroupByBox.BandLabelAppearance = appearance92;
            this.cbDimension.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance93.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance93.BackColor2 = System.Drawing.SystemColors.Control;
            appearance93.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance93.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDimension.DisplayLayout.GroupByBox.PromptAppearance = appearance93;
            this.cbDimension.DisplayLayout.MaxColScrollRegions = 1;
            this.cbDimension.DisplayLayout.MaxRowScrollRegions = 1;
            appearance94.BackColor = System.Drawing.SystemColors.Window;
            appearance94.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbDimension.DisplayLayout.Override.ActiveCellAppearance = appearance94;
            appearance95.BackColor = System.Drawing.SystemColors.Highlight;
            appearance95.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbDimension.DisplayLayout.Override.ActiveRowAppearance = appearance95;
            this.cbDimension.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbDimension.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance96.BackColor = System.Drawing.SystemColors.Window;
            this.cbDimension.DisplayLayout.Override.CardAreaAppearance = appearance96;
            appearance97.BorderColor = System.Drawing.Color.Silver;
            appearance97.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbDimension.DisplayLayout.Override.CellAppearance = appearance97;
            this.cbDimension.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbDimension.DisplayLayout.Override.CellPadding = 0;
            appearance98.BackColor = System.Drawing.SystemColors.Control;
            appearance98.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance98.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance98.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance98.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDimension.DisplayLayout.Override.GroupByRowAppearance = appearance98;
            appearance99.TextHAlignAsString = "Left";
            this.cbDimension.DisplayLayout.Override.HeaderAppearance = appearance99;
            this.cbDimension.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbDimension.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance104.BackColor = System.Drawing.SystemColors.Window;
            appearance104.BorderColor = System.Drawing.Color.Silver;
            this.cbDimension.DisplayLayout.Override.RowAppearance = appearance104;
            this.cbDimension.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance68.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbDimension.DisplayLayout.Override.TemplateAddRowAppearance = appearance68;
            this.cbDimension.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbDimension.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbDimension.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbDimension.LimitToList = true;
            this.cbDimension.Location = new System.Drawing.Point(26, 22);
            this.cbDimension.Name = "cbDimension";
            this.cbDimension.Size = new System.Drawing.Size(110, 22);
            this.cbDimension.TabIndex = 1031;
            this.cbDimension.Text = "cbDimension";


            this._FinansKassekladde_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FinansKassekladde_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FinansKassekladde_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FinansKassekladde_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FinansKassekladde_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FinansKassekladde_Toolbars_Dock_Area_Top.Name = "_FinansKassekladde_Toolbars_Dock_Area_Top";
            this._FinansKassekladde_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1191, 55);
            this._FinansKassekladde_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.Visible = true;


            this._FinansKassekladde_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FinansKassekladde_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FinansKassekladde_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FinansKassekladde_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FinansKassekladde_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._FinansKassekladde_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 794);
            this._FinansKassekladde_Toolbars_Dock_Area_Bottom.Name = "_FinansKassekladde_Toolbars_Dock_Area_Bottom";
            this._FinansKassekladde_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1191, 8);
            this._FinansKassekladde_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            //
            // _FinansKassekladde_Toolbars_Dock_Area_Left
            //
            this._FinansKassekladde_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FinansKassekladde_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FinansKassekladde_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FinansKassekladde_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FinansKassekladde_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._FinansKassekladde_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._FinansKassekladde_Toolbars_Dock_Area_Left.Name = "_FinansKassekladde_Toolbars_Dock_Area_Left";
            this._FinansKassekladde_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 739);
            this._FinansKassekladde_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            //
            // _FinansKassekladde_Toolbars_Dock_Area_Right
            //
            this._FinansKassekladde_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FinansKassekladde_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FinansKassekladde_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FinansKassekladde_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FinansKassekladde_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._FinansKassekladde_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1183, 55);
            this._FinansKassekladde_Toolbars_Dock_Area_Right.Name = "_FinansKassekladde_Toolbars_Dock_Area_Right";
            this._FinansKassekladde_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 739);
            this._FinansKassekladde_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            ///
            // Norrarix_kasse_kladde_Fill_Panel
            ///
            this.Norrarix_kasse_kladde_Fill_Panel.ClientArea.Controls.Add(this.tcInvenJourEntries);
            this.Norrarix_kasse_kladde_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.Norrarix_kasse_kladde_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Norrarix_kasse_kladde_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.Norrarix_kasse_kladde_Fill_Panel.Name = "Norrarix_kasse_kladde_Fill_Panel";
            this.Norrarix_kasse_kladde_Fill_Panel.Size = new System.Drawing.Size(1175, 739);
            this.Norrarix_kasse_kladde_Fill_Panel.TabIndex = 8;
            ///
            // tcInvenJourEntries
            ///
            this.tcInvenJourEntries.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcInvenJourEntries.Controls.Add(this.ultraTabPageControl1);
            this.tcInvenJourEntries.Controls.Add(this.ultraTabPageControl2);
            this.tcInvenJourEntries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcInvenJourEntries.Location = new System.Drawing.Point(0, 0);
            this.tcInvenJourEntries.Name = "tcInvenJourEntries";
            this.tcInvenJourEntries.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcInvenJourEntries.Size = new System.Drawing.Size(1175, 739);
            this.tcInvenJourEntries.TabIndex = 35;
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Kassekladde";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Vis ikke denne";
            ultraTab2.Visible = false;
            this.tcInvenJourEntries.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            ///
            // ultraTabSharedControlsPage1
            ///
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1171, 713);
            ///
            // gbTotaler
            ///
            this.gbTotaler.Controls.Add(this.label13);
            this.gbTotaler.Controls.Add(this.lbl_belobRV);
            this.gbTotaler.Controls.Add(this.tbNettoBelobRV);
            this.gbTotaler.Controls.Add(this.lbl_line_note);
            this.gbTotaler.Controls.Add(this.label17);
            this.gbTotaler.Controls.Add(this.tb_identifikation);
            this.gbTotaler.Controls.Add(this.label18);
            this.gbTotaler.Controls.Add(this.tb_eksternt_bilagsnr);
            this.gbTotaler.Controls.Add(this.label16);
            this.gbTotaler.Controls.Add(this.tbNettoBelob_modkonto);
            this.gbTotaler.Controls.Add(this.cal_due_date);
            this.gbTotaler.Controls.Add(this.cb_post_type);
            this.gbTotaler.Controls.Add(this.lbl_posttype_old);
            this.gbTotaler.Controls.Add(this.label15);
            this.gbTotaler.Controls.Add(this.tbDkontoNavn);
            this.gbTotaler.Controls.Add(this.label14);
            this.gbTotaler.Controls.Add(this.label2);
            this.gbTotaler.Controls.Add(this.tbMomsBelob);
            this.gbTotaler.Controls.Add(this.tbMkontoNavn);
            this.gbTotaler.Controls.Add(this.label8);
            this.gbTotaler.Controls.Add(this.label3);
            this.gbTotaler.Controls.Add(this.tbMomsProcent);
            this.gbTotaler.Controls.Add(this.label6);
            this.gbTotaler.Controls.Add(this.label5);
            this.gbTotaler.Controls.Add(this.tbKurs);
            this.gbTotaler.Controls.Add(this.tbNettoBelob);
            this.gbTotaler.Controls.Add(this.label7);
            this.gbTotaler.Controls.Add(this.cbValuta);
            this.gbTotaler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbTotaler.Location = new System.Drawing.Point(8, 55);
            this.gbTotaler.Name = "gbTotaler";
            this.gbTotaler.Size = new System.Drawing.Size(1175, 739);
            this.gbTotaler.TabIndex = 31;
            this.gbTotaler.Text = "Linje informationer";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(512, 19 + 38);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 13);
            this.label13.TabIndex = 101;
            this.label13.Text = "Linje note";
            // 
            // lbl_belobRV
            // 
            this.lbl_belobRV.AutoSize = true;
            this.lbl_belobRV.Location = new System.Drawing.Point(658, 17);
            this.lbl_belobRV.Name = "lbl_belobRV";
            this.lbl_belobRV.Size = new System.Drawing.Size(65, 13);
            this.lbl_belobRV.TabIndex = 100;
            this.lbl_belobRV.Text = "Beløb (DKK)";
            // 
            // tbNettoBelobRV
            // 
            appearance1 = new Infragistics.Win.Appearance();
            appearance1.BackColor = System.Drawing.Color.Silver;
            appearance1.BackColorDisabled = System.Drawing.Color.Silver;
            appearance1.TextHAlignAsString = "Right";
            this.tbNettoBelobRV.Appearance = appearance1;
            this.tbNettoBelobRV.BackColor = System.Drawing.Color.Silver;
            this.tbNettoBelobRV.Location = new System.Drawing.Point(661, 16 + 17);
            this.tbNettoBelobRV.Name = "tbNettoBelobRV";
            this.tbNettoBelobRV.ReadOnly = true;
            this.tbNettoBelobRV.Size = new System.Drawing.Size(105, 19);
            this.tbNettoBelobRV.TabIndex = 99;
            this.tbNettoBelobRV.TabStop = false;
            this.tbNettoBelobRV.UseAppStyling = false;
            this.tbNettoBelobRV.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // lbl_line_note
            // 
            appearance103 = new Infragistics.Win.Appearance();
            appearance103.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance103.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance103.TextVAlignAsString = "Middle";
            this.lbl_line_note.Appearance = appearance103;
            this.lbl_line_note.Location = new System.Drawing.Point(515, 72);
            this.lbl_line_note.Multiline = true;
            this.lbl_line_note.Name = "lbl_line_note";
            this.lbl_line_note.Size = new System.Drawing.Size(251, 20);
            this.lbl_line_note.TabIndex = 98;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(125, 19 + 38);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(67, 13);
            this.label17.TabIndex = 58;
            this.label17.Text = "Identifikation";
            this.label17.Visible = false;
            // 
            // tb_identifikation
            // 
            appearance2 = new Infragistics.Win.Appearance();
            appearance2.BackColor = System.Drawing.Color.Silver;
            appearance2.BackColorDisabled = System.Drawing.Color.Silver;
            appearance2.TextHAlignAsString = "Right";
            this.tb_identifikation.Appearance = appearance2;
            this.tb_identifikation.BackColor = System.Drawing.Color.Silver;
            this.tb_identifikation.Location = new System.Drawing.Point(128, 36 + 37);
            this.tb_identifikation.Name = "tb_identifikation";
            this.tb_identifikation.ReadOnly = true;
            this.tb_identifikation.Size = new System.Drawing.Size(106, 19);
            this.tb_identifikation.TabIndex = 57;
            this.tb_identifikation.TabStop = false;
            this.tb_identifikation.UseAppStyling = false;
            this.tb_identifikation.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tb_identifikation.Visible = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(126, 17);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(85, 13);
            this.label18.TabIndex = 56;
            this.label18.Text = "Eksternt bilagsnr";
            // 
            // tb_eksternt_bilagsnr
            // 
            this.tb_eksternt_bilagsnr.Location = new System.Drawing.Point(129, 16 + 17);
            this.tb_eksternt_bilagsnr.Name = "tb_eksternt_bilagsnr";
            this.tb_eksternt_bilagsnr.Size = new System.Drawing.Size(105, 19);
            this.tb_eksternt_bilagsnr.TabIndex = 55;
            this.tb_eksternt_bilagsnr.TabStop = false;
            this.tb_eksternt_bilagsnr.UseAppStyling = false;
            this.tb_eksternt_bilagsnr.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(400, 57);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(84, 13);
            this.label16.TabIndex = 54;
            this.label16.Text = "Modkonto beløb";
            // 
            // tbNettoBelob_modkonto
            // 
            appearance27 = new Infragistics.Win.Appearance();
            appearance27.BackColor = System.Drawing.Color.Silver;
            appearance27.BackColorDisabled = System.Drawing.Color.Silver;
            appearance27.TextHAlignAsString = "Right";
            this.tbNettoBelob_modkonto.Appearance = appearance27;
            this.tbNettoBelob_modkonto.BackColor = System.Drawing.Color.Silver;
            this.tbNettoBelob_modkonto.Location = new System.Drawing.Point(403, 73);
            this.tbNettoBelob_modkonto.Name = "tbNettoBelob_modkonto";
            this.tbNettoBelob_modkonto.ReadOnly = true;
            this.tbNettoBelob_modkonto.Size = new System.Drawing.Size(106, 19);
            this.tbNettoBelob_modkonto.TabIndex = 53;
            this.tbNettoBelob_modkonto.TabStop = false;
            this.tbNettoBelob_modkonto.UseAppStyling = false;
            this.tbNettoBelob_modkonto.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // cal_due_date
            // 
            this.cal_due_date.DateButtons.Add(dateButton3);
            this.cal_due_date.Location = new System.Drawing.Point(6, 72 + 1);
            this.cal_due_date.Name = "cal_due_date";
            this.cal_due_date.NonAutoSizeHeight = 21;
            this.cal_due_date.Size = new System.Drawing.Size(111, 21);
            this.cal_due_date.TabIndex = 52;
            this.cal_due_date.Value = new System.DateTime(2016, 4, 8, 13, 38, 11, 0);
            // 
            // cb_post_type
            // 
            appearance18 = new Infragistics.Win.Appearance();
            appearance18.StyleResourceName = "Rainbow 02 Deep Red";
            this.cb_post_type.Appearance = appearance18;
            this.cb_post_type.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = "finance";
            valueListItem1.DisplayText = "Finans";
            valueListItem2.DataValue = "invoice";
            valueListItem2.DisplayText = "Faktura";
            valueListItem3.DataValue = "deposit";
            valueListItem3.DisplayText = "Indbetaling";
            valueListItem9.DataValue = "payout";
            valueListItem9.DisplayText = "Udbetaling";
            valueListItem10.DataValue = "credit note";
            valueListItem10.DisplayText = "Kreditnota";
            this.cb_post_type.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem9,
            valueListItem10});
            this.cb_post_type.Location = new System.Drawing.Point(6, 13 + 18);
            this.cb_post_type.Name = "cb_post_type";
            this.cb_post_type.Size = new System.Drawing.Size(111, 21);
            this.cb_post_type.TabIndex = 51;
            // 
            // lbl_posttype_old
            // 
            this.lbl_posttype_old.AutoSize = true;
            this.lbl_posttype_old.Location = new System.Drawing.Point(6, 9 + 6);
            this.lbl_posttype_old.Name = "lbl_posttype_old";
            this.lbl_posttype_old.Size = new System.Drawing.Size(48, 13);
            this.lbl_posttype_old.TabIndex = 47;
            this.lbl_posttype_old.Text = "Posttype";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 58);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 13);
            this.label15.TabIndex = 49;
            this.label15.Text = "Forfaldsdato";
            // 
            // tbDkontoNavn
            // 
            appearance29 = new Infragistics.Win.Appearance();
            appearance29.BackColor = System.Drawing.Color.Silver;
            appearance29.BackColorDisabled = System.Drawing.Color.Silver;
            appearance29.TextHAlignAsString = "Left";
            this.tbDkontoNavn.Appearance = appearance29;
            this.tbDkontoNavn.BackColor = System.Drawing.Color.Silver;
            this.tbDkontoNavn.Location = new System.Drawing.Point(248, 16 + 17);
            this.tbDkontoNavn.Name = "tbDkontoNavn";
            this.tbDkontoNavn.ReadOnly = true;
            this.tbDkontoNavn.Size = new System.Drawing.Size(150, 19);
            this.tbDkontoNavn.TabIndex = 16;
            this.tbDkontoNavn.TabStop = false;
            this.tbDkontoNavn.UseAppStyling = false;
            this.tbDkontoNavn.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(567, 17);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(61, 13);
            this.label14.TabIndex = 45;
            this.label14.Text = "Momsbeløb";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(248, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 13);
            this.label2.TabIndex = 23;
            this.label2.Text = "Kontonavn";
            // 
            // tbMomsBelob
            // 
            appearance35 = new Infragistics.Win.Appearance();
            appearance35.BackColor = System.Drawing.Color.Silver;
            appearance35.BackColorDisabled = System.Drawing.Color.Silver;
            appearance35.TextHAlignAsString = "Right";
            this.tbMomsBelob.Appearance = appearance35;
            this.tbMomsBelob.BackColor = System.Drawing.Color.Silver;
            this.tbMomsBelob.Location = new System.Drawing.Point(570, 16 + 17);
            this.tbMomsBelob.Name = "tbMomsBelob";
            this.tbMomsBelob.ReadOnly = true;
            this.tbMomsBelob.Size = new System.Drawing.Size(84, 19);
            this.tbMomsBelob.TabIndex = 44;
            this.tbMomsBelob.TabStop = false;
            this.tbMomsBelob.UseAppStyling = false;
            this.tbMomsBelob.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // tbMkontoNavn
            // 
            appearance36 = new Infragistics.Win.Appearance();
            appearance36.BackColor = System.Drawing.Color.Silver;
            appearance36.BackColorDisabled = System.Drawing.Color.Silver;
            appearance36.TextHAlignAsString = "Left";
            this.tbMkontoNavn.Appearance = appearance36;
            this.tbMkontoNavn.BackColor = System.Drawing.Color.Silver;
            this.tbMkontoNavn.Location = new System.Drawing.Point(248, 36 + 37);
            this.tbMkontoNavn.Name = "tbMkontoNavn";
            this.tbMkontoNavn.ReadOnly = true;
            this.tbMkontoNavn.Size = new System.Drawing.Size(150, 19);
            this.tbMkontoNavn.TabIndex = 24;
            this.tbMkontoNavn.TabStop = false;
        }
    }//end class

}//end namespace
