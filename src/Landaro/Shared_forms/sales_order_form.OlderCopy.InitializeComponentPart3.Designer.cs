namespace Landaro.Shared_forms
{
    public partial class sales_order_form : System.Windows.Forms.Form
    {
        private void InitializeComponentPart3()
        {
            Infragistics.Win.Appearance appearance2463 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2464 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2465 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2466 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2467 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2468 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2469 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2470 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2471 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2472 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2473 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2474 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2475 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2476 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2477 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2478 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2479 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2480 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2481 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2482 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2483 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2484 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2485 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2486 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2487 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2488 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2489 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2490 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2491 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2492 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2493 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2494 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2495 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2496 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2497 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2498 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2499 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2500 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2501 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2502 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2503 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2504 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2505 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2506 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2507 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2508 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2509 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2510 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2511 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem85 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem86 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem87 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem88 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem89 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem90 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem91 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance2512 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2513 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2514 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2515 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2516 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2517 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2518 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2519 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2520 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2521 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2522 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2523 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2524 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2525 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2526 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2527 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2528 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2529 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2530 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2531 = new Infragistics.Win.Appearance();
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.CbTaskType)).DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.CbTaskType)).DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2463.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2463.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2463.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2463.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.SpecialBoxBase)(((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.CbTaskType)).DisplayLayout.GroupByBox)).Appearance = appearance2463;
            appearance2464.ForeColor = System.Drawing.SystemColors.GrayText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.CbTaskType)).DisplayLayout.GroupByBox.BandLabelAppearance = appearance2464;
            ((Infragistics.Win.UltraWinGrid.SpecialBoxBase)(((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.CbTaskType)).DisplayLayout.GroupByBox)).BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance2465.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance2465.BackColor2 = System.Drawing.SystemColors.Control;
            appearance2465.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2465.ForeColor = System.Drawing.SystemColors.GrayText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.CbTaskType)).DisplayLayout.GroupByBox.PromptAppearance = appearance2465;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.CbTaskType)).DisplayLayout.MaxColScrollRegions = 1;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.CbTaskType)).DisplayLayout.MaxRowScrollRegions = 1;
            appearance2466.BackColor = System.Drawing.SystemColors.Window;
            appearance2466.ForeColor = System.Drawing.SystemColors.ControlText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.CbTaskType)).DisplayLayout.Override.ActiveCellAppearance = appearance2466;
            appearance2467.BackColor = System.Drawing.SystemColors.Highlight;
            appearance2467.ForeColor = System.Drawing.SystemColors.HighlightText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.CbTaskType)).DisplayLayout.Override.ActiveRowAppearance = appearance2467;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.CbTaskType)).DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.CbTaskType)).DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance2468.BackColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.CbTaskType)).DisplayLayout.Override.CardAreaAppearance = appearance2468;
            appearance2469.BorderColor = System.Drawing.Color.Silver;
            appearance2469.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.CbTaskType)).DisplayLayout.Override.CellAppearance = appearance2469;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.CbTaskType)).DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.CbTaskType)).DisplayLayout.Override.CellPadding = 0;
            appearance2470.BackColor = System.Drawing.SystemColors.Control;
            appearance2470.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2470.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance2470.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2470.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.CbTaskType)).DisplayLayout.Override.GroupByRowAppearance = appearance2470;
            appearance2471.TextHAlignAsString = "Left";
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.CbTaskType)).DisplayLayout.Override.HeaderAppearance = appearance2471;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.CbTaskType)).DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.CbTaskType)).DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance2472.BackColor = System.Drawing.SystemColors.Window;
            appearance2472.BorderColor = System.Drawing.Color.Silver;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.CbTaskType)).DisplayLayout.Override.RowAppearance = appearance2472;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.CbTaskType)).DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance2473.BackColor = System.Drawing.SystemColors.ControlLight;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.CbTaskType)).DisplayLayout.Override.TemplateAddRowAppearance = appearance2473;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.CbTaskType)).DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.CbTaskType)).DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.CbTaskType)).DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbTaskType.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.CbTaskType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CbTaskType.Location = new System.Drawing.Point(890, 198);
            this.CbTaskType.Name = "CbTaskType";
            this.CbTaskType.ReadOnly = true;
            this.CbTaskType.Size = new System.Drawing.Size(113, 24);
            this.CbTaskType.TabIndex = 37;
            this.CbTaskType.InitializeLayout +=
                new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbTaskType_InitializeLayout);
            // 
            // tbAlfa5
            // 
            this.tbAlfa5.Location = new System.Drawing.Point(627, 198);
            this.tbAlfa5.MaxLength = 40;
            this.tbAlfa5.Name = "tbAlfa5";
            this.tbAlfa5.ReadOnly = true;
            this.tbAlfa5.Size = new System.Drawing.Size(180, 21);
            this.tbAlfa5.TabIndex = 29;
            // 
            // tbValutaInvoice
            // 
            this.tbValutaInvoice.Enabled = false;
            this.tbValutaInvoice.Location = new System.Drawing.Point(1081, 23);
            this.tbValutaInvoice.Name = "tbValutaInvoice";
            this.tbValutaInvoice.ReadOnly = true;
            this.tbValutaInvoice.Size = new System.Drawing.Size(91, 21);
            this.tbValutaInvoice.TabIndex = 38;
            this.tbValutaInvoice.TabStop = false;
            // 
            // tbAlfa4
            // 
            this.tbAlfa4.Location = new System.Drawing.Point(627, 173);
            this.tbAlfa4.MaxLength = 40;
            this.tbAlfa4.Name = "tbAlfa4";
            this.tbAlfa4.ReadOnly = true;
            this.tbAlfa4.Size = new System.Drawing.Size(180, 21);
            this.tbAlfa4.TabIndex = 28;
            // 
            // cb_SalesPerson
            // 
            appearance2474.BackColor = System.Drawing.SystemColors.Window;
            appearance2474.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_SalesPerson.DisplayLayout.Appearance = appearance2474;
            this.cb_SalesPerson.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_SalesPerson.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2475.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2475.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2475.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2475.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.SpecialBoxBase)(this.cb_SalesPerson.DisplayLayout.GroupByBox)).Appearance = appearance2475;
            appearance2476.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_SalesPerson.DisplayLayout.GroupByBox.BandLabelAppearance = appearance2476;
            ((Infragistics.Win.UltraWinGrid.SpecialBoxBase)(this.cb_SalesPerson.DisplayLayout.GroupByBox)).BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance2477.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance2477.BackColor2 = System.Drawing.SystemColors.Control;
            appearance2477.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2477.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_SalesPerson.DisplayLayout.GroupByBox.PromptAppearance = appearance2477;
            this.cb_SalesPerson.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_SalesPerson.DisplayLayout.MaxRowScrollRegions = 1;
            appearance2478.BackColor = System.Drawing.SystemColors.Window;
            appearance2478.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_SalesPerson.DisplayLayout.Override.ActiveCellAppearance = appearance2478;
            appearance2479.BackColor = System.Drawing.SystemColors.Highlight;
            appearance2479.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_SalesPerson.DisplayLayout.Override.ActiveRowAppearance = appearance2479;
            this.cb_SalesPerson.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_SalesPerson.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance2480.BackColor = System.Drawing.SystemColors.Window;
            this.cb_SalesPerson.DisplayLayout.Override.CardAreaAppearance = appearance2480;
            appearance2481.BorderColor = System.Drawing.Color.Silver;
            appearance2481.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_SalesPerson.DisplayLayout.Override.CellAppearance = appearance2481;
            this.cb_SalesPerson.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_SalesPerson.DisplayLayout.Override.CellPadding = 0;
            appearance2482.BackColor = System.Drawing.SystemColors.Control;
            appearance2482.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2482.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance2482.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2482.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_SalesPerson.DisplayLayout.Override.GroupByRowAppearance = appearance2482;
            appearance2483.TextHAlignAsString = "Left";
            this.cb_SalesPerson.DisplayLayout.Override.HeaderAppearance = appearance2483;
            this.cb_SalesPerson.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_SalesPerson.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance2484.BackColor = System.Drawing.SystemColors.Window;
            appearance2484.BorderColor = System.Drawing.Color.Silver;
            this.cb_SalesPerson.DisplayLayout.Override.RowAppearance = appearance2484;
            this.cb_SalesPerson.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance2485.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_SalesPerson.DisplayLayout.Override.TemplateAddRowAppearance = appearance2485;
            this.cb_SalesPerson.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_SalesPerson.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_SalesPerson.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_SalesPerson.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cb_SalesPerson.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_SalesPerson.Location = new System.Drawing.Point(890, 173);
            this.cb_SalesPerson.Name = "cb_SalesPerson";
            this.cb_SalesPerson.ReadOnly = true;
            this.cb_SalesPerson.Size = new System.Drawing.Size(113, 24);
            this.cb_SalesPerson.TabIndex = 36;
            this.cb_SalesPerson.InitializeLayout +=
                new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_SalesPerson_InitializeLayout);
            // 
            // cb_land
            // 
            this.cb_land.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            this.cb_land.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.cb_land.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance2486.BackColor = System.Drawing.SystemColors.Window;
            appearance2486.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_land.DisplayLayout.Appearance = appearance2486;
            this.cb_land.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_land.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2487.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2487.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2487.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2487.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.SpecialBoxBase)(this.cb_land.DisplayLayout.GroupByBox)).Appearance = appearance2487;
            appearance2488.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_land.DisplayLayout.GroupByBox.BandLabelAppearance = appearance2488;
            ((Infragistics.Win.UltraWinGrid.SpecialBoxBase)(this.cb_land.DisplayLayout.GroupByBox)).BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance2489.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance2489.BackColor2 = System.Drawing.SystemColors.Control;
            appearance2489.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2489.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_land.DisplayLayout.GroupByBox.PromptAppearance = appearance2489;
            this.cb_land.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_land.DisplayLayout.MaxRowScrollRegions = 1;
            appearance2490.BackColor = System.Drawing.SystemColors.Window;
            appearance2490.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_land.DisplayLayout.Override.ActiveCellAppearance = appearance2490;
            appearance2491.BackColor = System.Drawing.SystemColors.Highlight;
            appearance2491.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_land.DisplayLayout.Override.ActiveRowAppearance = appearance2491;
            this.cb_land.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_land.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance2492.BackColor = System.Drawing.SystemColors.Window;
            this.cb_land.DisplayLayout.Override.CardAreaAppearance = appearance2492;
            appearance2493.BorderColor = System.Drawing.Color.Silver;
            appearance2493.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_land.DisplayLayout.Override.CellAppearance = appearance2493;
            this.cb_land.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_land.DisplayLayout.Override.CellPadding = 0;
            appearance2494.BackColor = System.Drawing.SystemColors.Control;
            appearance2494.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2494.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance2494.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2494.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_land.DisplayLayout.Override.GroupByRowAppearance = appearance2494;
            appearance2495.TextHAlignAsString = "Left";
            this.cb_land.DisplayLayout.Override.HeaderAppearance = appearance2495;
            this.cb_land.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_land.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance2496.BackColor = System.Drawing.SystemColors.Window;
            appearance2496.BorderColor = System.Drawing.Color.Silver;
            this.cb_land.DisplayLayout.Override.RowAppearance = appearance2496;
            this.cb_land.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance2497.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_land.DisplayLayout.Override.TemplateAddRowAppearance = appearance2497;
            this.cb_land.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_land.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_land.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_land.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cb_land.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                                                        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_land.LimitToList = true;
            this.cb_land.Location = new System.Drawing.Point(76, 172);
            this.cb_land.Name = "cb_land";
            this.cb_land.ReadOnly = true;
            this.cb_land.Size = new System.Drawing.Size(180, 24);
            this.cb_land.TabIndex = 11;
            this.cb_land.InitializeLayout +=
                new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_land_InitializeLayout);
            // 
            // cbDepartments
            // 
            this.cbDepartments.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            appearance2498.BackColor = System.Drawing.SystemColors.Window;
            appearance2498.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbDepartments.DisplayLayout.Appearance = appearance2498;
            this.cbDepartments.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbDepartments.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2499.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2499.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2499.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2499.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.SpecialBoxBase)(this.cbDepartments.DisplayLayout.GroupByBox)).Appearance = appearance2499;
            appearance2500.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDepartments.DisplayLayout.GroupByBox.BandLabelAppearance = appearance2500;
            ((Infragistics.Win.UltraWinGrid.SpecialBoxBase)(this.cbDepartments.DisplayLayout.GroupByBox)).BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance2501.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance2501.BackColor2 = System.Drawing.SystemColors.Control;
            appearance2501.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2501.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDepartments.DisplayLayout.GroupByBox.PromptAppearance = appearance2501;
            this.cbDepartments.DisplayLayout.MaxColScrollRegions = 1;
            this.cbDepartments.DisplayLayout.MaxRowScrollRegions = 1;
            appearance2502.BackColor = System.Drawing.SystemColors.Window;
            appearance2502.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbDepartments.DisplayLayout.Override.ActiveCellAppearance = appearance2502;
            appearance2503.BackColor = System.Drawing.SystemColors.Highlight;
            appearance2503.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbDepartments.DisplayLayout.Override.ActiveRowAppearance = appearance2503;
            this.cbDepartments.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbDepartments.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance2504.BackColor = System.Drawing.SystemColors.Window;
            this.cbDepartments.DisplayLayout.Override.CardAreaAppearance = appearance2504;
            appearance2505.BorderColor = System.Drawing.Color.Silver;
            appearance2505.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbDepartments.DisplayLayout.Override.CellAppearance = appearance2505;
            this.cbDepartments.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbDepartments.DisplayLayout.Override.CellPadding = 0;
            appearance2506.BackColor = System.Drawing.SystemColors.Control;
            appearance2506.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2506.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance2506.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2506.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDepartments.DisplayLayout.Override.GroupByRowAppearance = appearance2506;
            appearance2507.TextHAlignAsString = "Left";
            this.cbDepartments.DisplayLayout.Override.HeaderAppearance = appearance2507;
            this.cbDepartments.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbDepartments.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance2508.BackColor = System.Drawing.SystemColors.Window;
            appearance2508.BorderColor = System.Drawing.Color.Silver;
            this.cbDepartments.DisplayLayout.Override.RowAppearance = appearance2508;
            this.cbDepartments.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance2509.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbDepartments.DisplayLayout.Override.TemplateAddRowAppearance = appearance2509;
            this.cbDepartments.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbDepartments.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbDepartments.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbDepartments.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbDepartments.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDepartments.Location = new System.Drawing.Point(890, 148);
            this.cbDepartments.Name = "cbDepartments";
            this.cbDepartments.ReadOnly = true;
            this.cbDepartments.Size = new System.Drawing.Size(113, 24);
            this.cbDepartments.TabIndex = 35;
            this.cbDepartments.InitializeLayout +=
                new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbDepartments_InitializeLayout);
            // 
            // cb_invoice_type
            // 
            this.cb_invoice_type.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.cb_invoice_type.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cb_invoice_type.Enabled = false;
            this.cb_invoice_type.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular,
                                                                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem85.DataValue = "Oprettet";
            valueListItem85.DisplayText = "Oprettet";
            valueListItem86.DataValue = "Tilbud";
            valueListItem86.DisplayText = "Tilbud";
            valueListItem87.DataValue = "Bekræftet";
            valueListItem87.DisplayText = "Bekræftet";
            valueListItem88.DataValue = "Leveret";
            valueListItem88.DisplayText = "Leveret";
            valueListItem89.DataValue = "Restordre";
            valueListItem89.DisplayText = "Restordre";
            valueListItem90.DataValue = "Faktureret";
            valueListItem90.DisplayText = "Faktureret";
            valueListItem91.DataValue = "Spærret";
            valueListItem91.DisplayText = "Spærret";
            this.cb_invoice_type.Items.AddRange(new Infragistics.Win.ValueListItem[] {
                                                                                         valueListItem85,
                                                                                         valueListItem86,
                                                                                         valueListItem87,
                                                                                         valueListItem88,
                                                                                         valueListItem89,
                                                                                         valueListItem90,
                                                                                         valueListItem91});
            this.cb_invoice_type.Location = new System.Drawing.Point(76, 198);
            this.cb_invoice_type.Name = "cb_invoice_type";
            this.cb_invoice_type.ReadOnly = true;
            this.cb_invoice_type.Size = new System.Drawing.Size(180, 21);
            this.cb_invoice_type.TabIndex = 12;
            // 
            // tbAlfa3
            // 
            this.tbAlfa3.Location = new System.Drawing.Point(351, 198);
            this.tbAlfa3.MaxLength = 40;
            this.tbAlfa3.Name = "tbAlfa3";
            this.tbAlfa3.ReadOnly = true;
            this.tbAlfa3.Size = new System.Drawing.Size(180, 21);
            this.tbAlfa3.TabIndex = 20;
            // 
            // cbDimension
            // 
            appearance2510.BackColor = System.Drawing.SystemColors.Window;
            appearance2510.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbDimension.DisplayLayout.Appearance = appearance2510;
            this.cbDimension.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbDimension.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2511.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2511.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2511.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2511.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.SpecialBoxBase)(this.cbDimension.DisplayLayout.GroupByBox)).Appearance = appearance2511;
            appearance2512.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDimension.DisplayLayout.GroupByBox.BandLabelAppearance = appearance2512;
            ((Infragistics.Win.UltraWinGrid.SpecialBoxBase)(this.cbDimension.DisplayLayout.GroupByBox)).BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance2513.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance2513.BackColor2 = System.Drawing.SystemColors.Control;
            appearance2513.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2513.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDimension.DisplayLayout.GroupByBox.PromptAppearance = appearance2513;
            this.cbDimension.DisplayLayout.MaxColScrollRegions = 1;
            this.cbDimension.DisplayLayout.MaxRowScrollRegions = 1;
            appearance2514.BackColor = System.Drawing.SystemColors.Window;
            appearance2514.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbDimension.DisplayLayout.Override.ActiveCellAppearance = appearance2514;
            appearance2515.BackColor = System.Drawing.SystemColors.Highlight;
            appearance2515.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbDimension.DisplayLayout.Override.ActiveRowAppearance = appearance2515;
            this.cbDimension.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbDimension.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance2516.BackColor = System.Drawing.SystemColors.Window;
            this.cbDimension.DisplayLayout.Override.CardAreaAppearance = appearance2516;
            appearance2517.BorderColor = System.Drawing.Color.Silver;
            appearance2517.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbDimension.DisplayLayout.Override.CellAppearance = appearance2517;
            this.cbDimension.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbDimension.DisplayLayout.Override.CellPadding = 0;
            appearance2518.BackColor = System.Drawing.SystemColors.Control;
            appearance2518.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2518.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance2518.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2518.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDimension.DisplayLayout.Override.GroupByRowAppearance = appearance2518;
            appearance2519.TextHAlignAsString = "Left";
            this.cbDimension.DisplayLayout.Override.HeaderAppearance = appearance2519;
            this.cbDimension.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbDimension.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance2520.BackColor = System.Drawing.SystemColors.Window;
            appearance2520.BorderColor = System.Drawing.Color.Silver;
            this.cbDimension.DisplayLayout.Override.RowAppearance = appearance2520;
            this.cbDimension.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance2521.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbDimension.DisplayLayout.Override.TemplateAddRowAppearance = appearance2521;
            this.cbDimension.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbDimension.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbDimension.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbDimension.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbDimension.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDimension.Location = new System.Drawing.Point(890, 122);
            this.cbDimension.Name = "cbDimension";
            this.cbDimension.ReadOnly = true;
            this.cbDimension.Size = new System.Drawing.Size(113, 24);
            this.cbDimension.TabIndex = 34;
            this.cbDimension.InitializeLayout +=
                new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbDimension_InitializeLayout);
            // 
            // tbAlfa2
            // 
            this.tbAlfa2.Location = new System.Drawing.Point(351, 173);
            this.tbAlfa2.MaxLength = 40;
            this.tbAlfa2.Name = "tbAlfa2";
            this.tbAlfa2.ReadOnly = true;
            this.tbAlfa2.Size = new System.Drawing.Size(180, 21);
            this.tbAlfa2.TabIndex = 19;
            // 
            // cbGruppe
            // 
            this.cbGruppe.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbGruppe.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbGruppe.Location = new System.Drawing.Point(890, 98);
            this.cbGruppe.Name = "cbGruppe";
            this.cbGruppe.Size = new System.Drawing.Size(113, 23);
            this.cbGruppe.TabIndex = 33;
            this.cbGruppe.Tag = "Generalt - Gruppe";
            // 
            // btn_change_debitor
            // 
            appearance2522.Image = global::Landaro.Shared_forms.Properties.Resources.change;
            this.btn_change_debitor.Appearance = appearance2522;
            this.btn_change_debitor.Location = new System.Drawing.Point(196, 23);
            this.btn_change_debitor.Name = "btn_change_debitor";
            this.btn_change_debitor.Size = new System.Drawing.Size(60, 20);
            this.btn_change_debitor.TabIndex = 1013;
            this.btn_change_debitor.Text = "skift";
            this.btn_change_debitor.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btn_change_debitor.Click +=
                new System.EventHandler(this.btn_change_debitor_Click);
            // 
            // cbBilagsDato
            // 
            this.cbBilagsDato.Location = new System.Drawing.Point(890, 23);
            this.cbBilagsDato.Name = "cbBilagsDato";
            this.cbBilagsDato.NonAutoSizeHeight = 21;
            this.cbBilagsDato.ReadOnly = true;
            this.cbBilagsDato.Size = new System.Drawing.Size(113, 21);
            this.cbBilagsDato.TabIndex = 30;
            this.cbBilagsDato.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);
            // 
            // cbForfald
            // 
            this.cbForfald.Location = new System.Drawing.Point(890, 48);
            this.cbForfald.Name = "cbForfald";
            this.cbForfald.NonAutoSizeHeight = 21;
            this.cbForfald.ReadOnly = true;
            this.cbForfald.Size = new System.Drawing.Size(113, 21);
            this.cbForfald.TabIndex = 31;
            this.cbForfald.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);
            // 
            // cbLevDato
            // 
            this.cbLevDato.Location = new System.Drawing.Point(890, 73);
            this.cbLevDato.Name = "cbLevDato";
            this.cbLevDato.NonAutoSizeHeight = 21;
            this.cbLevDato.ReadOnly = true;
            this.cbLevDato.Size = new System.Drawing.Size(113, 21);
            this.cbLevDato.TabIndex = 32;
            this.cbLevDato.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);
            // 
            // tbAlfa1
            // 
            this.tbAlfa1.Location = new System.Drawing.Point(351, 148);
            this.tbAlfa1.Name = "tbAlfa1";
            this.tbAlfa1.ReadOnly = true;
            this.tbAlfa1.Size = new System.Drawing.Size(456, 21);
            this.tbAlfa1.TabIndex = 18;
            // 
            // tbEanFinKonto
            // 
            this.tbEanFinKonto.AccessibleDescription = "";
            this.tbEanFinKonto.AccessibleName = "";
            this.tbEanFinKonto.Enabled = false;
            this.tbEanFinKonto.Location = new System.Drawing.Point(627, 98);
            this.tbEanFinKonto.Name = "tbEanFinKonto";
            this.tbEanFinKonto.ReadOnly = true;
            this.tbEanFinKonto.Size = new System.Drawing.Size(180, 21);
            this.tbEanFinKonto.TabIndex = 26;
            // 
            // TbCustomerRef
            // 
            this.TbCustomerRef.AccessibleDescription = "";
            this.TbCustomerRef.AccessibleName = "";
            this.TbCustomerRef.Enabled = false;
            this.TbCustomerRef.Location = new System.Drawing.Point(627, 123);
            this.TbCustomerRef.MaxLength = 300;
            this.TbCustomerRef.Name = "TbCustomerRef";
            this.TbCustomerRef.ReadOnly = true;
            this.TbCustomerRef.Size = new System.Drawing.Size(180, 21);
            this.TbCustomerRef.TabIndex = 27;
            // 
            // cbPrisKode
            // 
            appearance2523.BackColor = System.Drawing.SystemColors.Window;
            appearance2523.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbPrisKode.DisplayLayout.Appearance = appearance2523;
            this.cbPrisKode.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbPrisKode.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2524.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2524.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2524.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2524.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.SpecialBoxBase)(this.cbPrisKode.DisplayLayout.GroupByBox)).Appearance = appearance2524;
            appearance2525.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbPrisKode.DisplayLayout.GroupByBox.BandLabelAppearance = appearance2525;
            ((Infragistics.Win.UltraWinGrid.SpecialBoxBase)(this.cbPrisKode.DisplayLayout.GroupByBox)).BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance2526.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance2526.BackColor2 = System.Drawing.SystemColors.Control;
            appearance2526.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2526.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbPrisKode.DisplayLayout.GroupByBox.PromptAppearance = appearance2526;
            this.cbPrisKode.DisplayLayout.MaxColScrollRegions = 1;
            this.cbPrisKode.DisplayLayout.MaxRowScrollRegions = 1;
            appearance2527.BackColor = System.Drawing.SystemColors.Window;
            appearance2527.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbPrisKode.DisplayLayout.Override.ActiveCellAppearance = appearance2527;
            appearance2528.BackColor = System.Drawing.SystemColors.Highlight;
            appearance2528.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbPrisKode.DisplayLayout.Override.ActiveRowAppearance = appearance2528;
            this.cbPrisKode.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbPrisKode.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance2529.BackColor = System.Drawing.SystemColors.Window;
            this.cbPrisKode.DisplayLayout.Override.CardAreaAppearance = appearance2529;
            appearance2530.BorderColor = System.Drawing.Color.Silver;
            appearance2530.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbPrisKode.DisplayLayout.Override.CellAppearance = appearance2530;
            this.cbPrisKode.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbPrisKode.DisplayLayout.Override.CellPadding = 0;
            appearance2531.BackColor = System.Drawing.SystemColors.Control;
            appearance2531.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2531.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance2531.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2531.BorderColor = System.Drawing.SystemColors.Window;
            this.cbPrisKode.DisplayLayout.Override.GroupByRowAppearance = appearance2531;
        }
    }
}
