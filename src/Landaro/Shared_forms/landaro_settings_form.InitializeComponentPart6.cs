/*
 * Sets appearance, layout and items of controls in expandable groups on tab pages.
 */
using System;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    #region landaro_settings_form

    public partial class landaro_settings_form : System.Windows.Forms.Form
    {

        /// <summary>
        /// Each of the five option sets starts with its value-0 item checked.
        /// </summary>
        private void InitializeComponentPart6()
        {
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            
            appearance35.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance35.BackColor2 = System.Drawing.SystemColors.Control;
            appearance35.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance35.ForeColor = System.Drawing.SystemColors.GrayText;
            cb_detail_diff_item_no.DisplayLayout.GroupByBox.PromptAppearance = appearance35;
            this.cb_detail_diff_item_no.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_detail_diff_item_no.DisplayLayout.MaxRowScrollRegions = 1;
            appearance36.BackColor = System.Drawing.SystemColors.Window;
            appearance36.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_detail_diff_item_no.DisplayLayout.Override.ActiveCellAppearance = appearance36;
            appearance37.BackColor = System.Drawing.SystemColors.Highlight;
            appearance37.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_detail_diff_item_no.DisplayLayout.Override.ActiveRowAppearance = appearance37;
            this.cb_detail_diff_item_no.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_detail_diff_item_no.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance43.BackColor = System.Drawing.SystemColors.Window;
            this.cb_detail_diff_item_no.DisplayLayout.Override.CardAreaAppearance = appearance43;
            appearance44.BorderColor = System.Drawing.Color.Silver;
            appearance44.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_detail_diff_item_no.DisplayLayout.Override.CellAppearance = appearance44;
            this.cb_detail_diff_item_no.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_detail_diff_item_no.DisplayLayout.Override.CellPadding = 0;
            appearance45.BackColor = System.Drawing.SystemColors.Control;
            appearance45.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance45.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance45.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance45.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_detail_diff_item_no.DisplayLayout.Override.GroupByRowAppearance = appearance45;
            appearance46.TextHAlignAsString = "Left";
            this.cb_detail_diff_item_no.DisplayLayout.Override.HeaderAppearance = appearance46;
            this.cb_detail_diff_item_no.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_detail_diff_item_no.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance47.BackColor = System.Drawing.SystemColors.Window;
            appearance47.BorderColor = System.Drawing.Color.Silver;
            this.cb_detail_diff_item_no.DisplayLayout.Override.RowAppearance = appearance47;
            this.cb_detail_diff_item_no.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance48.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_detail_diff_item_no.DisplayLayout.Override.TemplateAddRowAppearance = appearance48;
            this.cb_detail_diff_item_no.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_detail_diff_item_no.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_detail_diff_item_no.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_detail_diff_item_no.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            cb_detail_diff_item_no.Location = new System.Drawing.Point(271, 8);
            cb_detail_diff_item_no.Name = "cb_detail_diff_item_no";
            cb_detail_diff_item_no.Size = new System.Drawing.Size(113, 22);
            cb_detail_diff_item_no.TabIndex = 10;
            this.cb_detail_diff_item_no.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_detail_diff_item_no_KeyDown);

            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(8, 41);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(114, 13);
            label6.TabIndex = 694;
            label6.Text = "Kontonr. til udskrivning";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(392, 41);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(47, 13);
            label8.TabIndex = 692;
            label8.Text = "(F5-Søg)";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(392, 13);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(47, 13);
            label9.TabIndex = 695;
            label9.Text = "(F5-Søg)";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(8, 13);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(100, 13);
            label7.TabIndex = 691;
            label7.Text = "Kontonr. bogfør diff.";
            // 
            // cb_detail_print_item_no
            // 
            this.cb_detail_print_item_no.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cb_detail_print_item_no.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance49.BackColor = System.Drawing.SystemColors.Window;
            appearance49.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_detail_print_item_no.DisplayLayout.Appearance = appearance49;
            this.cb_detail_print_item_no.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_detail_print_item_no.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance50.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance50.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance50.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance50.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_detail_print_item_no.DisplayLayout.GroupByBox.Appearance = appearance50;
            appearance51.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_detail_print_item_no.DisplayLayout.GroupByBox.BandLabelAppearance = appearance51;
            this.cb_detail_print_item_no.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance52.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance52.BackColor2 = System.Drawing.SystemColors.Control;
            appearance52.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance52.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_detail_print_item_no.DisplayLayout.GroupByBox.PromptAppearance = appearance52;
            this.cb_detail_print_item_no.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_detail_print_item_no.DisplayLayout.MaxRowScrollRegions = 1;
            appearance53.BackColor = System.Drawing.SystemColors.Window;
            appearance53.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_detail_print_item_no.DisplayLayout.Override.ActiveCellAppearance = appearance53;
            appearance54.BackColor = System.Drawing.SystemColors.Highlight;
            appearance54.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_detail_print_item_no.DisplayLayout.Override.ActiveRowAppearance = appearance54;
            this.cb_detail_print_item_no.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_detail_print_item_no.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance55.BackColor = System.Drawing.SystemColors.Window;
            this.cb_detail_print_item_no.DisplayLayout.Override.CardAreaAppearance = appearance55;
            appearance56.BorderColor = System.Drawing.Color.Silver;
            appearance56.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_detail_print_item_no.DisplayLayout.Override.CellAppearance = appearance56;
            this.cb_detail_print_item_no.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_detail_print_item_no.DisplayLayout.Override.CellPadding = 0;
            appearance57.BackColor = System.Drawing.SystemColors.Control;
            appearance57.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance57.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance57.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance57.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_detail_print_item_no.DisplayLayout.Override.GroupByRowAppearance = appearance57;
            appearance58.TextHAlignAsString = "Left";
            this.cb_detail_print_item_no.DisplayLayout.Override.HeaderAppearance = appearance58;
            this.cb_detail_print_item_no.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_detail_print_item_no.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance59.BackColor = System.Drawing.SystemColors.Window;
            appearance59.BorderColor = System.Drawing.Color.Silver;
            this.cb_detail_print_item_no.DisplayLayout.Override.RowAppearance = appearance59;
            this.cb_detail_print_item_no.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance60.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_detail_print_item_no.DisplayLayout.Override.TemplateAddRowAppearance = appearance60;
            this.cb_detail_print_item_no.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_detail_print_item_no.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_detail_print_item_no.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_detail_print_item_no.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            cb_detail_print_item_no.Location = new System.Drawing.Point(271, 36);
            cb_detail_print_item_no.Name = "cb_detail_print_item_no";
            cb_detail_print_item_no.Size = new System.Drawing.Size(113, 22);
            cb_detail_print_item_no.TabIndex = 20;
            this.cb_detail_print_item_no.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_detail_print_item_no_KeyDown);

            // ultraExpandableGroupBox6
            // 
            ultraExpandableGroupBox6.Controls.Add(ultraExpandableGroupBoxPanel6);
            ultraExpandableGroupBox6.Dock = System.Windows.Forms.DockStyle.Top;
            ultraExpandableGroupBox6.ExpandedSize = new System.Drawing.Size(777, 110);
            ultraExpandableGroupBox6.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            ultraExpandableGroupBox6.Location = new System.Drawing.Point(0, 0);
            ultraExpandableGroupBox6.Name = "ultraExpandableGroupBox6";
            ultraExpandableGroupBox6.Size = new System.Drawing.Size(777, 110);
            ultraExpandableGroupBox6.TabIndex = 568;
            ultraExpandableGroupBox6.Text = "Notat (Ctrl+N) au // ultraExpandableGroupBox7tomatisk popup";
            // 
            // ultraExpandableGroupBoxPanel6
            // 
            ultraExpandableGroupBoxPanel6.Controls.Add(label160);
            ultraExpandableGroupBoxPanel6.Controls.Add(label152);
            ultraExpandableGroupBoxPanel6.Controls.Add(cb_sales_line_splitte_closed_at_startup);
            ultraExpandableGroupBoxPanel6.Controls.Add(cb_sales_ctrl_n_pop_up_automatic_text_line);
            ultraExpandableGroupBoxPanel6.Controls.Add(label153);
            ultraExpandableGroupBoxPanel6.Controls.Add(cb_sales_ctrl_n_pop_up_automatic_other_line);
            ultraExpandableGroupBoxPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraExpandableGroupBoxPanel6.Location = new System.Drawing.Point(3, 19);
            ultraExpandableGroupBoxPanel6.Name = "ultraExpandableGroupBoxPanel6";
            ultraExpandableGroupBoxPanel6.Size = new System.Drawing.Size(771, 88);
            ultraExpandableGroupBoxPanel6.TabIndex = 0;
            // 
            // label160
            // 
            label160.AutoSize = true;
            label160.Location = new System.Drawing.Point(8, 57);
            label160.Name = "label160";
            label160.Size = new System.Drawing.Size(162, 13);
            label160.TabIndex = 1064;
            label160.Text = "Linje bundtotal skjult ved opstart.";
            // 
            // label152
            // 
            label152.AutoSize = true;
            label152.Location = new System.Drawing.Point(8, 10);
            label152.Name = "label152";
            label152.Size = new System.Drawing.Size(161, 13);
            label152.TabIndex = 1060;
            label152.Text = "Tekst -linjer - (Automatisk popup)";
            // 
            // cb_sales_line_splitte_closed_at_startup
            // 
            cb_sales_line_splitte_closed_at_startup.AutoSize = true;
            cb_sales_line_splitte_closed_at_startup.Location = new System.Drawing.Point(370, 57);
            cb_sales_line_splitte_closed_at_startup.Name = "cb_sales_line_splitte_closed_at_startup";
            cb_sales_line_splitte_closed_at_startup.Size = new System.Drawing.Size(14, 13);
            cb_sales_line_splitte_closed_at_startup.TabIndex = 1063;
            // 
            // cb_sales_ctrl_n_pop_up_automatic_text_line
            // 
            cb_sales_ctrl_n_pop_up_automatic_text_line.AutoSize = true;
            cb_sales_ctrl_n_pop_up_automatic_text_line.Location = new System.Drawing.Point(370, 10);
            cb_sales_ctrl_n_pop_up_automatic_text_line.Name = "cb_sales_ctrl_n_pop_up_automatic_text_line";
            cb_sales_ctrl_n_pop_up_automatic_text_line.Size = new System.Drawing.Size(14, 13);
            cb_sales_ctrl_n_pop_up_automatic_text_line.TabIndex = 1059;
            // 
            // label153
            // 
            label153.AutoSize = true;
            label153.Location = new System.Drawing.Point(8, 27);
            label153.Name = "label153";
            label153.Size = new System.Drawing.Size(199, 13);
            label153.TabIndex = 1062;
            label153.Text = "Vare og Finans -linjer (Automatisk popup)";
            // 
            // cb_sales_ctrl_n_pop_up_automatic_other_line
            // 
            cb_sales_ctrl_n_pop_up_automatic_other_line.AutoSize = true;
            cb_sales_ctrl_n_pop_up_automatic_other_line.Location = new System.Drawing.Point(370, 29);
            cb_sales_ctrl_n_pop_up_automatic_other_line.Name = "cb_sales_ctrl_n_pop_up_automatic_other_line";
            cb_sales_ctrl_n_pop_up_automatic_other_line.Size = new System.Drawing.Size(14, 13);
            cb_sales_ctrl_n_pop_up_automatic_other_line.TabIndex = 1061;

            // 
            // ultraTabPageControl21
            // 
            ultraTabPageControl21.Controls.Add(this.PnlSaleCustomerScroll);
            ultraTabPageControl21.Location = new System.Drawing.Point(-10000, -10000);
            ultraTabPageControl21.Name = "ultraTabPageControl21";
            ultraTabPageControl21.Size = new System.Drawing.Size(777, 679);
            // 
            // PnlSaleCustomerScroll
            // 
            this.PnlSaleCustomerScroll.AutoScroll = true;
            // 
            // PnlSaleCustomerScroll.ClientArea
            // 
            this.PnlSaleCustomerScroll.ClientArea.Controls.Add(ultraExpandableGroupBox58);
            this.PnlSaleCustomerScroll.ClientArea.Controls.Add(ultraExpandableGroupBox13);
            this.PnlSaleCustomerScroll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlSaleCustomerScroll.Location = new System.Drawing.Point(0, 0);
            this.PnlSaleCustomerScroll.Name = "PnlSaleCustomerScroll";
            this.PnlSaleCustomerScroll.Size = new System.Drawing.Size(777, 679);
            this.PnlSaleCustomerScroll.TabIndex = 698;
            // 
            // ultraExpandableGroupBox58
            // 
            ultraExpandableGroupBox58.Controls.Add(ultraExpandableGroupBoxPanel3);
            ultraExpandableGroupBox58.Dock = System.Windows.Forms.DockStyle.Top;
            ultraExpandableGroupBox58.ExpandedSize = new System.Drawing.Size(777, 81);
            ultraExpandableGroupBox58.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            ultraExpandableGroupBox58.Location = new System.Drawing.Point(0, 181);
            ultraExpandableGroupBox58.Name = "ultraExpandableGroupBox58";
            ultraExpandableGroupBox58.Size = new System.Drawing.Size(777, 81);
            ultraExpandableGroupBox58.TabIndex = 699;
            ultraExpandableGroupBox58.Text = "LeverandørService";
            // 
            // ultraExpandableGroupBoxPanel3
            // 
            ultraExpandableGroupBoxPanel3.Controls.Add(this.TbxLSPaymentCreditorNo);
            ultraExpandableGroupBoxPanel3.Controls.Add(label246);
            ultraExpandableGroupBoxPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraExpandableGroupBoxPanel3.Location = new System.Drawing.Point(3, 19);
            ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            ultraExpandableGroupBoxPanel3.Size = new System.Drawing.Size(771, 59);
            ultraExpandableGroupBoxPanel3.TabIndex = 0;
            // 
            // TbxLSPaymentCreditorNo
            // 
            appearance62.BackColor = System.Drawing.Color.White;
            this.TbxLSPaymentCreditorNo.Appearance = appearance62;
            this.TbxLSPaymentCreditorNo.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.TbxLSPaymentCreditorNo.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance63.BackColor = System.Drawing.SystemColors.Window;
            appearance63.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.TbxLSPaymentCreditorNo.DisplayLayout.Appearance = appearance63;
            this.TbxLSPaymentCreditorNo.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.TbxLSPaymentCreditorNo.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance64.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance64.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance64.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance64.BorderColor = System.Drawing.SystemColors.Window;
            this.TbxLSPaymentCreditorNo.DisplayLayout.GroupByBox.Appearance = appearance64;
            appearance65.ForeColor = System.Drawing.SystemColors.GrayText;
            this.TbxLSPaymentCreditorNo.DisplayLayout.GroupByBox.BandLabelAppearance = appearance65;
            this.TbxLSPaymentCreditorNo.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance66.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance66.BackColor2 = System.Drawing.SystemColors.Control;
            appearance66.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance66.ForeColor = System.Drawing.SystemColors.GrayText;
            this.TbxLSPaymentCreditorNo.DisplayLayout.GroupByBox.PromptAppearance = appearance66;
            this.TbxLSPaymentCreditorNo.DisplayLayout.MaxColScrollRegions = 1;
            this.TbxLSPaymentCreditorNo.DisplayLayout.MaxRowScrollRegions = 1;
            appearance67.BackColor = System.Drawing.SystemColors.Window;
            appearance67.ForeColor = System.Drawing.SystemColors.ControlText;
            this.TbxLSPaymentCreditorNo.DisplayLayout.Override.ActiveCellAppearance = appearance67;
            appearance68.BackColor = System.Drawing.SystemColors.Highlight;
            appearance68.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.TbxLSPaymentCreditorNo.DisplayLayout.Override.ActiveRowAppearance = appearance68;
            this.TbxLSPaymentCreditorNo.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.TbxLSPaymentCreditorNo.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance69.BackColor = System.Drawing.SystemColors.Window;
            this.TbxLSPaymentCreditorNo.DisplayLayout.Override.CardAreaAppearance = appearance69;
            appearance70.BorderColor = System.Drawing.Color.Silver;
            appearance70.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.TbxLSPaymentCreditorNo.DisplayLayout.Override.CellAppearance = appearance70;
            this.TbxLSPaymentCreditorNo.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.TbxLSPaymentCreditorNo.DisplayLayout.Override.CellPadding = 0;
            appearance71.BackColor = System.Drawing.SystemColors.Control;
            appearance71.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance71.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance71.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance71.BorderColor = System.Drawing.SystemColors.Window;
            this.TbxLSPaymentCreditorNo.DisplayLayout.Override.GroupByRowAppearance = appearance71;
            appearance72.TextHAlignAsString = "Left";
            this.TbxLSPaymentCreditorNo.DisplayLayout.Override.HeaderAppearance = appearance72;
            this.TbxLSPaymentCreditorNo.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.TbxLSPaymentCreditorNo.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance73.BackColor = System.Drawing.SystemColors.Window;
            appearance73.BorderColor = System.Drawing.Color.Silver;
            this.TbxLSPaymentCreditorNo.DisplayLayout.Override.RowAppearance = appearance73;
            this.TbxLSPaymentCreditorNo.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance74.BackColor = System.Drawing.SystemColors.ControlLight;
            this.TbxLSPaymentCreditorNo.DisplayLayout.Override.TemplateAddRowAppearance = appearance74;
            this.TbxLSPaymentCreditorNo.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.TbxLSPaymentCreditorNo.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.TbxLSPaymentCreditorNo.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.TbxLSPaymentCreditorNo.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.TbxLSPaymentCreditorNo.Location = new System.Drawing.Point(271, 13);
            this.TbxLSPaymentCreditorNo.MaxLength = 5;
            this.TbxLSPaymentCreditorNo.Name = "TbxLSPaymentCreditorNo";
            this.TbxLSPaymentCreditorNo.Size = new System.Drawing.Size(113, 22);
            this.TbxLSPaymentCreditorNo.TabIndex = 693;
            // 
            // label246
            // 
            label246.AutoSize = true;
            label246.Location = new System.Drawing.Point(8, 18);
            label246.Name = "label246";
            label246.Size = new System.Drawing.Size(54, 13);
            label246.TabIndex = 691;
            label246.Text = "KreditorNr";
            // 
            // ultraExpandableGroupBox13
            // 
            ultraExpandableGroupBox13.Controls.Add(ultraExpandableGroupBoxPanel13);
            ultraExpandableGroupBox13.Dock = System.Windows.Forms.DockStyle.Top;
            ultraExpandableGroupBox13.ExpandedSize = new System.Drawing.Size(777, 181);
            ultraExpandableGroupBox13.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            ultraExpandableGroupBox13.Location = new System.Drawing.Point(0, 0);
            ultraExpandableGroupBox13.Name = "ultraExpandableGroupBox13";
            ultraExpandableGroupBox13.Size = new System.Drawing.Size(777, 181);
            ultraExpandableGroupBox13.TabIndex = 698;
            ultraExpandableGroupBox13.Text = "Advarsel abonnoment/service dage før";
            // 
            // ultraExpandableGroupBoxPanel13
            // 
            ultraExpandableGroupBoxPanel13.Controls.Add(label101);
            ultraExpandableGroupBoxPanel13.Controls.Add(tbAbbDaysBeforeGreen);
            ultraExpandableGroupBoxPanel13.Controls.Add(tbServiceDaysBeforeRed);
            ultraExpandableGroupBoxPanel13.Controls.Add(label99);
            ultraExpandableGroupBoxPanel13.Controls.Add(label102);
            ultraExpandableGroupBoxPanel13.Controls.Add(label98);
            ultraExpandableGroupBoxPanel13.Controls.Add(tbServiceDaysBeforeGreen);
            ultraExpandableGroupBoxPanel13.Controls.Add(tbAbbDaysBeforeRed);
            ultraExpandableGroupBoxPanel13.Controls.Add(label100);
            ultraExpandableGroupBoxPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraExpandableGroupBoxPanel13.Location = new System.Drawing.Point(3, 19);
            ultraExpandableGroupBoxPanel13.Name = "ultraExpandableGroupBoxPanel13";
            ultraExpandableGroupBoxPanel13.Size = new System.Drawing.Size(771, 159);
            ultraExpandableGroupBoxPanel13.TabIndex = 0;
            // 
            // label101
            // 
            label101.AutoSize = true;
            label101.Location = new System.Drawing.Point(94, 98);
            label101.Name = "label101";
            label101.Size = new System.Drawing.Size(237, 13);
            label101.TabIndex = 1043;
            label101.Text = "[ RØD ] linjefarve service \"Antal dage før næste\"";
            // 
            // tbAbbDaysBeforeGreen
            // 
            appearance75.BackColor = System.Drawing.Color.White;
            tbAbbDaysBeforeGreen.Appearance = appearance75;
            tbAbbDaysBeforeGreen.BackColor = System.Drawing.Color.White;
            tbAbbDaysBeforeGreen.Location = new System.Drawing.Point(11, 13);
            tbAbbDaysBeforeGreen.MaskInput = "nnnnnnnnn";
            tbAbbDaysBeforeGreen.MaxValue = 1000;
            tbAbbDaysBeforeGreen.MinValue = 1;
            tbAbbDaysBeforeGreen.Name = "tbAbbDaysBeforeGreen";
            tbAbbDaysBeforeGreen.Nullable = true;
            tbAbbDaysBeforeGreen.NullText = "1";
            tbAbbDaysBeforeGreen.PromptChar = ' ';
            tbAbbDaysBeforeGreen.Size = new System.Drawing.Size(77, 21);
            tbAbbDaysBeforeGreen.TabIndex = 1034;
            tbAbbDaysBeforeGreen.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // tbServiceDaysBeforeRed
            // 
            appearance76.BackColor = System.Drawing.Color.White;
            tbServiceDaysBeforeRed.Appearance = appearance76;
            tbServiceDaysBeforeRed.BackColor = System.Drawing.Color.White;
            tbServiceDaysBeforeRed.Location = new System.Drawing.Point(11, 94);
            tbServiceDaysBeforeRed.MaskInput = "nnnnnnnnn";
            tbServiceDaysBeforeRed.MaxValue = 1000;
            tbServiceDaysBeforeRed.MinValue = 1;
            tbServiceDaysBeforeRed.Name = "tbServiceDaysBeforeRed";
            tbServiceDaysBeforeRed.Nullable = true;
            tbServiceDaysBeforeRed.NullText = "1";
            tbServiceDaysBeforeRed.PromptChar = ' ';
            tbServiceDaysBeforeRed.Size = new System.Drawing.Size(77, 21);
            tbServiceDaysBeforeRed.TabIndex = 1042;
            tbServiceDaysBeforeRed.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // label99
            // 
            label99.AutoSize = true;
            label99.Location = new System.Drawing.Point(94, 17);
            label99.Name = "label99";
            label99.Size = new System.Drawing.Size(270, 13);
            label99.TabIndex = 1035;
            label99.Text = "[ GRØN ] linjefarve abonnoment \"Antal dage før næste\"";
            // 
            // label102
            // 
            label102.AutoSize = true;
            label102.Location = new System.Drawing.Point(94, 71);
            label102.Name = "label102";
            label102.Size = new System.Drawing.Size(245, 13);
            label102.TabIndex = 1041;
            label102.Text = "[ GRØN ] linjefarve service \"Antal dage før næste\"";
            // 
            // label98
            // 
            label98.AutoSize = true;
            label98.Location = new System.Drawing.Point(9, 121);
            label98.Name = "label98";
            label98.Size = new System.Drawing.Size(351, 13);
            label98.TabIndex = 1036;
            label98.Text = "Bemærk: Advarsel findes på debitor kartotek, og vises på generelt fanen!";
            // 
            // tbServiceDaysBeforeGreen
            // 
            appearance77.BackColor = System.Drawing.Color.White;
            tbServiceDaysBeforeGreen.Appearance = appearance77;
            tbServiceDaysBeforeGreen.BackColor = System.Drawing.Color.White;
            tbServiceDaysBeforeGreen.Location = new System.Drawing.Point(11, 67);
            tbServiceDaysBeforeGreen.MaskInput = "nnnnnnnnn";
            tbServiceDaysBeforeGreen.MaxValue = 1000;
            tbServiceDaysBeforeGreen.MinValue = 1;
            tbServiceDaysBeforeGreen.Name = "tbServiceDaysBeforeGreen";
            tbServiceDaysBeforeGreen.Nullable = true;
            tbServiceDaysBeforeGreen.NullText = "1";
            tbServiceDaysBeforeGreen.PromptChar = ' ';
            tbServiceDaysBeforeGreen.Size = new System.Drawing.Size(77, 21);
            tbServiceDaysBeforeGreen.TabIndex = 1040;
            tbServiceDaysBeforeGreen.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // tbAbbDaysBeforeRed
            // 
            appearance78.BackColor = System.Drawing.Color.White;
            tbAbbDaysBeforeRed.Appearance = appearance78;
            tbAbbDaysBeforeRed.BackColor = System.Drawing.Color.White;
            tbAbbDaysBeforeRed.Location = new System.Drawing.Point(11, 40);
            tbAbbDaysBeforeRed.MaskInput = "nnnnnnnnn";
            tbAbbDaysBeforeRed.MaxValue = 1000;
            tbAbbDaysBeforeRed.MinValue = 1;
            tbAbbDaysBeforeRed.Name = "tbAbbDaysBeforeRed";
            tbAbbDaysBeforeRed.Nullable = true;
            tbAbbDaysBeforeRed.NullText = "1";
            tbAbbDaysBeforeRed.PromptChar = ' ';
            tbAbbDaysBeforeRed.Size = new System.Drawing.Size(77, 21);
            tbAbbDaysBeforeRed.TabIndex = 1038;
            tbAbbDaysBeforeRed.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // label100
            // 
            label100.AutoSize = true;
            label100.Location = new System.Drawing.Point(94, 44);
            label100.Name = "label100";
            label100.Size = new System.Drawing.Size(262, 13);
            label100.TabIndex = 1039;
            label100.Text = "[ RØD ] linjefarve abonnoment \"Antal dage før næste\"";
            // 
            // ultraTabPageControl23
            // 
            ultraTabPageControl23.Controls.Add(PnlSaleSubscriptionScroll);
            ultraTabPageControl23.Location = new System.Drawing.Point(-10000, -10000);
            ultraTabPageControl23.Name = "ultraTabPageControl23";
            ultraTabPageControl23.Size = new System.Drawing.Size(777, 679);
            // 
            // PnlSaleSubscriptionScroll
            // 
            PnlSaleSubscriptionScroll.AutoScroll = true;
            // 
            // PnlSaleSubscriptionScroll.ClientArea
            // 
            PnlSaleSubscriptionScroll.ClientArea.Controls.Add(ultraExpandableGroupBox14);
            PnlSaleSubscriptionScroll.Dock = System.Windows.Forms.DockStyle.Fill;
            PnlSaleSubscriptionScroll.Location = new System.Drawing.Point(0, 0);
            PnlSaleSubscriptionScroll.Name = "PnlSaleSubscriptionScroll";
            PnlSaleSubscriptionScroll.Size = new System.Drawing.Size(777, 679);
            PnlSaleSubscriptionScroll.TabIndex = 708;
            // 
            // ultraExpandableGroupBox14
            // 
            ultraExpandableGroupBox14.Controls.Add(ultraExpandableGroupBoxPanel14);
            ultraExpandableGroupBox14.Dock = System.Windows.Forms.DockStyle.Top;
            ultraExpandableGroupBox14.ExpandedSize = new System.Drawing.Size(777, 63);
            ultraExpandableGroupBox14.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            ultraExpandableGroupBox14.Location = new System.Drawing.Point(0, 0);
            ultraExpandableGroupBox14.Name = "ultraExpandableGroupBox14";
            ultraExpandableGroupBox14.Size = new System.Drawing.Size(777, 63);
            ultraExpandableGroupBox14.TabIndex = 708;
            ultraExpandableGroupBox14.Text = "Beskrivelse abonnement linje";
            // 
            // ultraExpandableGroupBoxPanel14
            // 
            ultraExpandableGroupBoxPanel14.Controls.Add(label147);
            ultraExpandableGroupBoxPanel14.Controls.Add(cb_abb_desc_as_text_line);
            ultraExpandableGroupBoxPanel14.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraExpandableGroupBoxPanel14.Location = new System.Drawing.Point(3, 19);
            ultraExpandableGroupBoxPanel14.Name = "ultraExpandableGroupBoxPanel14";
            ultraExpandableGroupBoxPanel14.Size = new System.Drawing.Size(771, 41);
            ultraExpandableGroupBoxPanel14.TabIndex = 0;
            // 
            // label147
            // 
            label147.AutoSize = true;
            label147.Location = new System.Drawing.Point(8, 10);
            label147.Name = "label147";
            label147.Size = new System.Drawing.Size(203, 13);
            label147.TabIndex = 1060;
            label147.Text = "Skal beskrivelse dannes som en tekstlinje";
            // 
            // cb_abb_desc_as_text_line
            // 
            cb_abb_desc_as_text_line.AutoSize = true;
            cb_abb_desc_as_text_line.Location = new System.Drawing.Point(320, 10);
            cb_abb_desc_as_text_line.Name = "cb_abb_desc_as_text_line";
            cb_abb_desc_as_text_line.Size = new System.Drawing.Size(14, 13);
            cb_abb_desc_as_text_line.TabIndex = 1059;
            // 
            // ultraTabPageControl30
            // 
            ultraTabPageControl30.Controls.Add(PnlSaleOrderflowScroll);
            ultraTabPageControl30.Location = new System.Drawing.Point(-10000, -10000);
            ultraTabPageControl30.Name = "ultraTabPageControl30";
            ultraTabPageControl30.Size = new System.Drawing.Size(777, 679);
            // 
            // PnlSaleOrderflowScroll
            // 
            PnlSaleOrderflowScroll.AutoScroll = true;
            // 
            // PnlSaleOrderflowScroll.ClientArea
            // 
            PnlSaleOrderflowScroll.ClientArea.Controls.Add(ultraExpandableGroupBox15);
            PnlSaleOrderflowScroll.Dock = System.Windows.Forms.DockStyle.Fill;
            PnlSaleOrderflowScroll.Location = new System.Drawing.Point(0, 0);
            PnlSaleOrderflowScroll.Name = "PnlSaleOrderflowScroll";
            PnlSaleOrderflowScroll.Size = new System.Drawing.Size(777, 679);
            PnlSaleOrderflowScroll.TabIndex = 567;
            // 
            // ultraExpandableGroupBox15
            // 
            ultraExpandableGroupBox15.Controls.Add(ultraExpandableGroupBoxPanel15);
            ultraExpandableGroupBox15.Dock = System.Windows.Forms.DockStyle.Top;
            ultraExpandableGroupBox15.ExpandedSize = new System.Drawing.Size(777, 145);
            ultraExpandableGroupBox15.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            ultraExpandableGroupBox15.Location = new System.Drawing.Point(0, 0);
            ultraExpandableGroupBox15.Name = "ultraExpandableGroupBox15";
            ultraExpandableGroupBox15.Size = new System.Drawing.Size(777, 145);
            ultraExpandableGroupBox15.TabIndex = 700;
            ultraExpandableGroupBox15.Text = "Lagerbevægelse ved status";
            // 
            // ultraExpandableGroupBoxPanel15
            // 
            ultraExpandableGroupBoxPanel15.Controls.Add(ultraLabel7);
            ultraExpandableGroupBoxPanel15.Controls.Add(ultraLabel11);
            ultraExpandableGroupBoxPanel15.Controls.Add(RdoSalesOrderFlowInvoice);
            ultraExpandableGroupBoxPanel15.Controls.Add(RdoSalesOrderFlowCreated);
            ultraExpandableGroupBoxPanel15.Controls.Add(ultraLabel8);
            ultraExpandableGroupBoxPanel15.Controls.Add(RdoSalesOrderFlowOffer);
            ultraExpandableGroupBoxPanel15.Controls.Add(RdoSalesOrderFlowDeliveryNote);
            ultraExpandableGroupBoxPanel15.Controls.Add(ultraLabel10);
            ultraExpandableGroupBoxPanel15.Controls.Add(ultraLabel9);
            ultraExpandableGroupBoxPanel15.Controls.Add(RdoSalesOrderFlowOrder);
            ultraExpandableGroupBoxPanel15.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraExpandableGroupBoxPanel15.Location = new System.Drawing.Point(3, 19);
            ultraExpandableGroupBoxPanel15.Name = "ultraExpandableGroupBoxPanel15";
            ultraExpandableGroupBoxPanel15.Size = new System.Drawing.Size(771, 123);
            ultraExpandableGroupBoxPanel15.TabIndex = 0;
            // 
            // ultraLabel7
            // 
            ultraLabel7.AutoSize = true;
            ultraLabel7.Location = new System.Drawing.Point(14, 94);
            ultraLabel7.Name = "ultraLabel7";
            ultraLabel7.Size = new System.Drawing.Size(78, 14);
            ultraLabel7.TabIndex = 767;
            ultraLabel7.Text = "Udlæst faktura";
            // 
            // ultraLabel11
            // 
            ultraLabel11.AutoSize = true;
            ultraLabel11.Location = new System.Drawing.Point(14, 10);
            ultraLabel11.Name = "ultraLabel11";
            ultraLabel11.Size = new System.Drawing.Size(45, 14);
            ultraLabel11.TabIndex = 759;
            ultraLabel11.Text = "Oprettet";
            // 
            // RdoSalesOrderFlowInvoice
            // 
            RdoSalesOrderFlowInvoice.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = ((short)(0));
            valueListItem1.DisplayText = "Intet";
            valueListItem2.DataValue = ((short)(1));
            valueListItem2.DisplayText = "Reserveret";
            valueListItem3.DataValue = ((short)(2));
            valueListItem3.DisplayText = "Leveret";
            RdoSalesOrderFlowInvoice.Items.Add(valueListItem1);
            RdoSalesOrderFlowInvoice.Items.Add(valueListItem2);
            RdoSalesOrderFlowInvoice.Items.Add(valueListItem3);
            RdoSalesOrderFlowInvoice.Location = new System.Drawing.Point(126, 94);
            RdoSalesOrderFlowInvoice.Name = "RdoSalesOrderFlowInvoice";
            RdoSalesOrderFlowInvoice.Size = new System.Drawing.Size(200, 15);
            RdoSalesOrderFlowInvoice.TabIndex = 766;
            // 
            // RdoSalesOrderFlowCreated
            // 
            RdoSalesOrderFlowCreated.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            valueListItem4.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem4.DataValue = ((short)(0));
            valueListItem4.DisplayText = "Intet";
            valueListItem5.DataValue = ((short)(1));
            valueListItem5.DisplayText = "Reserveret";
            valueListItem6.DataValue = ((short)(2));
            valueListItem6.DisplayText = "Leveret";
            RdoSalesOrderFlowCreated.Items.Add(valueListItem4);
            RdoSalesOrderFlowCreated.Items.Add(valueListItem5);
            RdoSalesOrderFlowCreated.Items.Add(valueListItem6);
            RdoSalesOrderFlowCreated.Location = new System.Drawing.Point(126, 10);
            RdoSalesOrderFlowCreated.Name = "RdoSalesOrderFlowCreated";
            RdoSalesOrderFlowCreated.Size = new System.Drawing.Size(200, 15);
            RdoSalesOrderFlowCreated.TabIndex = 758;
            // 
            // ultraLabel8
            // 
            ultraLabel8.AutoSize = true;
            ultraLabel8.Location = new System.Drawing.Point(14, 73);
            ultraLabel8.Name = "ultraLabel8";
            ultraLabel8.Size = new System.Drawing.Size(66, 14);
            ultraLabel8.TabIndex = 765;
            ultraLabel8.Text = "Følgeseddel";
            // 
            // RdoSalesOrderFlowOffer
            // 
            RdoSalesOrderFlowOffer.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            valueListItem7.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem7.DataValue = ((short)(0));
            valueListItem7.DisplayText = "Intet";
            valueListItem8.DataValue = ((short)(1));
            valueListItem8.DisplayText = "Reserveret";
            valueListItem9.DataValue = ((short)(2));
            valueListItem9.DisplayText = "Leveret";
            RdoSalesOrderFlowOffer.Items.Add(valueListItem7);
            RdoSalesOrderFlowOffer.Items.Add(valueListItem8);
            RdoSalesOrderFlowOffer.Items.Add(valueListItem9);
            RdoSalesOrderFlowOffer.Location = new System.Drawing.Point(126, 31);
            RdoSalesOrderFlowOffer.Name = "RdoSalesOrderFlowOffer";
            RdoSalesOrderFlowOffer.Size = new System.Drawing.Size(200, 15);
            RdoSalesOrderFlowOffer.TabIndex = 760;
            // 
            // RdoSalesOrderFlowDeliveryNote
            // 
            RdoSalesOrderFlowDeliveryNote.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            valueListItem10.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem10.DataValue = ((short)(0));
            valueListItem10.DisplayText = "Intet";
            valueListItem11.DataValue = ((short)(1));
            valueListItem11.DisplayText = "Reserveret";
            valueListItem12.DataValue = ((short)(2));
            valueListItem12.DisplayText = "Leveret";
            RdoSalesOrderFlowDeliveryNote.Items.Add(valueListItem10);
            RdoSalesOrderFlowDeliveryNote.Items.Add(valueListItem11);
            RdoSalesOrderFlowDeliveryNote.Items.Add(valueListItem12);
            RdoSalesOrderFlowDeliveryNote.Location = new System.Drawing.Point(126, 73);
            RdoSalesOrderFlowDeliveryNote.Name = "RdoSalesOrderFlowDeliveryNote";
            RdoSalesOrderFlowDeliveryNote.Size = new System.Drawing.Size(200, 15);
            RdoSalesOrderFlowDeliveryNote.TabIndex = 764;
            // 
            // ultraLabel10
            // 
            ultraLabel10.AutoSize = true;
            ultraLabel10.Location = new System.Drawing.Point(14, 31);
            ultraLabel10.Name = "ultraLabel10";
            ultraLabel10.Size = new System.Drawing.Size(35, 14);
            ultraLabel10.TabIndex = 761;
            ultraLabel10.Text = "Tilbud";
            // 
            // ultraLabel9
            // 
            ultraLabel9.AutoSize = true;
            ultraLabel9.Location = new System.Drawing.Point(14, 52);
            ultraLabel9.Name = "ultraLabel9";
            ultraLabel9.Size = new System.Drawing.Size(33, 14);
            ultraLabel9.TabIndex = 763;
            ultraLabel9.Text = "Ordre";
            // 
            // RdoSalesOrderFlowOrder
            // 
            RdoSalesOrderFlowOrder.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            valueListItem13.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem13.DataValue = ((short)(0));
            valueListItem13.DisplayText = "Intet";
            valueListItem14.DataValue = ((short)(1));
            valueListItem14.DisplayText = "Reserveret";
            valueListItem15.DataValue = ((short)(2));
            valueListItem15.DisplayText = "Leveret";
            RdoSalesOrderFlowOrder.Items.Add(valueListItem13);
            RdoSalesOrderFlowOrder.Items.Add(valueListItem14);
            RdoSalesOrderFlowOrder.Items.Add(valueListItem15);
            RdoSalesOrderFlowOrder.Location = new System.Drawing.Point(126, 52);
            RdoSalesOrderFlowOrder.Name = "RdoSalesOrderFlowOrder";
            RdoSalesOrderFlowOrder.Size = new System.Drawing.Size(200, 15);
            RdoSalesOrderFlowOrder.TabIndex = 762;
        }
    }

    #endregion
}
