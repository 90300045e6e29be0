/*
 * Lays out inventory and work-order setting controls (positions, captions, tab order and dropdown
 * items), nested into group boxes inside a scrolling panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;

using Landaro.Utilities;
using Landaro.DAL;

namespace Landaro.Functions
{
    public partial class landaro_settings_form : System.Windows.Forms.Form
    {
        /// <summary>
        /// Dropdown items pair a DataValue such as "cost_price" or 1 with separate DisplayText.
        /// </summary>
        private void InitializeComponentPart5()
        {
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();


            this.cb_assemble_product_type_on_lines.TabIndex = 116;
            // 
            // label139
            // 
            this.label139.AutoSize = true;
            this.label139.Location = new System.Drawing.Point(12, 62);
            this.label139.Name = "label139";
            this.label139.Size = new System.Drawing.Size(199, 13);
            this.label139.TabIndex = 115;
            this.label139.Text = "Varetype hovedvaren samleliste på linjer.";
            // 
            // cb_assemble_product_salesprice_method
            // 
            valueListItem1.DataValue = "cost_price";
            valueListItem1.DisplayText = "Kostpris";
            valueListItem2.DataValue = "list_price";
            valueListItem2.DisplayText = "Listepris";
            this.cb_assemble_product_salesprice_method.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.cb_assemble_product_salesprice_method.Location = new System.Drawing.Point(15, 38);
            this.cb_assemble_product_salesprice_method.Name = "cb_assemble_product_salesprice_method";
            this.cb_assemble_product_salesprice_method.Size = new System.Drawing.Size(233, 21);
            this.cb_assemble_product_salesprice_method.TabIndex = 114;
            // 
            // l_assemble_product_salesprice_method
            // 
            this.l_assemble_product_salesprice_method.AutoSize = true;
            this.l_assemble_product_salesprice_method.Location = new System.Drawing.Point(12, 22);
            this.l_assemble_product_salesprice_method.Name = "l_assemble_product_salesprice_method";
            this.l_assemble_product_salesprice_method.Size = new System.Drawing.Size(238, 13);
            this.l_assemble_product_salesprice_method.TabIndex = 6;
            this.l_assemble_product_salesprice_method.Text = "Salgspris ved indlæggelse af samleliste salgslinjer";
            // 
            // gb_inventory_settings_standard
            // 
            this.gb_inventory_settings_standard.Controls.Add(this.label134);
            this.gb_inventory_settings_standard.Controls.Add(this.cb_product_active_if_not_active);
            this.gb_inventory_settings_standard.Controls.Add(this.label89);
            this.gb_inventory_settings_standard.Controls.Add(this.cb_update_web_shop_online);
            this.gb_inventory_settings_standard.Controls.Add(this.cb_update_mobile_app_online);
            this.gb_inventory_settings_standard.Controls.Add(this.cb_inven_count_only_active_items);
            this.gb_inventory_settings_standard.Controls.Add(this.cb_inven_location);
            this.gb_inventory_settings_standard.Controls.Add(this.label26);
            this.gb_inventory_settings_standard.Dock = System.Windows.Forms.DockStyle.Left;
            this.gb_inventory_settings_standard.Location = new System.Drawing.Point(3, 16);
            this.gb_inventory_settings_standard.MaximumSize = new System.Drawing.Size(446, 235);
            this.gb_inventory_settings_standard.Name = "gb_inventory_settings_standard";
            this.gb_inventory_settings_standard.Size = new System.Drawing.Size(446, 235);
            this.gb_inventory_settings_standard.TabIndex = 697;
            this.gb_inventory_settings_standard.Text = "Standard lagerindstillinger";
            // 
            // label134
            // 
            this.label134.AutoSize = true;
            this.label134.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label134.Location = new System.Drawing.Point(91, 169);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(316, 13);
            this.label134.TabIndex = 713;
            this.label134.Text = "-Salg Ordre/Faktura -Købs Ordre/faktura -Arbejdsordre";
            // 
            // cb_product_active_if_not_active
            // 
            this.cb_product_active_if_not_active.AutoSize = true;
            this.cb_product_active_if_not_active.Location = new System.Drawing.Point(94, 185);
            this.cb_product_active_if_not_active.Name = "cb_product_active_if_not_active";
            this.cb_product_active_if_not_active.Size = new System.Drawing.Size(231, 17);
            this.cb_product_active_if_not_active.TabIndex = 712;
            this.cb_product_active_if_not_active.Text = "Ved valg til en linje, gøre inaktiv vare aktiv";
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label89.Location = new System.Drawing.Point(91, 79);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(80, 13);
            this.label89.TabIndex = 711;
            this.label89.Text = "Varekartotek";
            // 
            // cb_update_web_shop_online
            // 
            this.cb_update_web_shop_online.AutoSize = true;
            this.cb_update_web_shop_online.Location = new System.Drawing.Point(94, 118);
            this.cb_update_web_shop_online.Name = "cb_update_web_shop_online";
            this.cb_update_web_shop_online.Size = new System.Drawing.Size(269, 17);
            this.cb_update_web_shop_online.TabIndex = 661;
            this.cb_update_web_shop_online.Text = "Opdater/Opret webshop online (Ved gem af vare)";
            // 
            // cb_update_mobile_app_online
            // 
            this.cb_update_mobile_app_online.AutoSize = true;
            this.cb_update_mobile_app_online.Location = new System.Drawing.Point(94, 95);
            this.cb_update_mobile_app_online.Name = "cb_update_mobile_app_online";
            this.cb_update_mobile_app_online.Size = new System.Drawing.Size(272, 17);
            this.cb_update_mobile_app_online.TabIndex = 660;
            this.cb_update_mobile_app_online.Text = "Opdater/Opret mobil app online (Ved gem af vare)";
            // 
            // cb_inven_count_only_active_items
            // 
            this.cb_inven_count_only_active_items.AutoSize = true;
            this.cb_inven_count_only_active_items.Location = new System.Drawing.Point(94, 59);
            this.cb_inven_count_only_active_items.Name = "cb_inven_count_only_active_items";
            this.cb_inven_count_only_active_items.Size = new System.Drawing.Size(197, 17);
            this.cb_inven_count_only_active_items.TabIndex = 659;
            this.cb_inven_count_only_active_items.Text = "Lageroptælling kun på aktive vare?";
            // 
            // cb_inven_location
            // 
            appearance28.BackColor = System.Drawing.Color.White;
            this.cb_inven_location.Appearance = appearance28;
            this.cb_inven_location.BackColor = System.Drawing.Color.White;
            this.cb_inven_location.Location = new System.Drawing.Point(94, 31);
            this.cb_inven_location.Name = "cb_inven_location";
            this.cb_inven_location.Size = new System.Drawing.Size(191, 21);
            this.cb_inven_location.TabIndex = 122;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(17, 35);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(67, 13);
            this.label26.TabIndex = 121;
            this.label26.Text = "Std.Lokation";
            // 
            // ultraTabPageControl16
            // 
            this.ultraTabPageControl16.Controls.Add(this.ultraPanel7);
            this.ultraTabPageControl16.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl16.Name = "ultraTabPageControl16";
            this.ultraTabPageControl16.Size = new System.Drawing.Size(1138, 756);
            // 
            // ultraPanel7
            // 
            this.ultraPanel7.AutoScroll = true;
            // 
            // ultraPanel7.ClientArea
            // 
            this.ultraPanel7.ClientArea.Controls.Add(this.ultraGroupBox6);
            this.ultraPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel7.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel7.Name = "ultraPanel7";
            this.ultraPanel7.Size = new System.Drawing.Size(1138, 756);
            this.ultraPanel7.TabIndex = 563;
            // 
            // ultraGroupBox6
            // 
            this.ultraGroupBox6.Controls.Add(this.ultraGroupBox47);
            this.ultraGroupBox6.Controls.Add(this.gb_wo_validate);
            this.ultraGroupBox6.Controls.Add(this.ultraGroupBox44);
            this.ultraGroupBox6.Controls.Add(this.ultraGroupBox41);
            this.ultraGroupBox6.Controls.Add(this.ultraGroupBox23);
            this.ultraGroupBox6.Controls.Add(this.ultraGroupBox24);
            this.ultraGroupBox6.Controls.Add(this.gb_arbejdsordre);
            this.ultraGroupBox6.Controls.Add(this.cbx_WO_);
            this.ultraGroupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox6.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox6.Name = "ultraGroupBox6";
            this.ultraGroupBox6.Size = new System.Drawing.Size(1138, 756);
            this.ultraGroupBox6.TabIndex = 562;
            this.ultraGroupBox6.Text = "Arbejdsordre/Generelt";
            // 
            // ultraGroupBox47
            // 
            this.ultraGroupBox47.Controls.Add(this.lbl_wo_emp_companies);
            this.ultraGroupBox47.Controls.Add(this.lv_wo_emp_companies);
            this.ultraGroupBox47.Controls.Add(this.cb_wo_emp_draft_refrence_type);
            this.ultraGroupBox47.Controls.Add(this.label167);
            this.ultraGroupBox47.Location = new System.Drawing.Point(581, 509);
            this.ultraGroupBox47.Name = "ultraGroupBox47";
            this.ultraGroupBox47.Size = new System.Drawing.Size(543, 138);
            this.ultraGroupBox47.TabIndex = 1061;
            this.ultraGroupBox47.Text = "Medarbejderkladden";
            // 
            // lbl_wo_emp_companies
            // 
            this.lbl_wo_emp_companies.AutoSize = true;
            this.lbl_wo_emp_companies.Location = new System.Drawing.Point(269, 16);
            this.lbl_wo_emp_companies.Name = "lbl_wo_emp_companies";
            this.lbl_wo_emp_companies.Size = new System.Drawing.Size(245, 13);
            this.lbl_wo_emp_companies.TabIndex = 1063;
            this.lbl_wo_emp_companies.Text = "Bogfør linjer til en arbejdsordre i et andret regnskab";
            this.lbl_wo_emp_companies.Visible = false;
            // 
            // lv_wo_emp_companies
            // 
            this.lv_wo_emp_companies.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.lv_wo_emp_companies.Location = new System.Drawing.Point(272, 32);
            appearance7.ImageAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.lv_wo_emp_companies.MainColumn.ItemAppearance = appearance7;
            this.lv_wo_emp_companies.Name = "lv_wo_emp_companies";
            this.lv_wo_emp_companies.Size = new System.Drawing.Size(265, 100);
            this.lv_wo_emp_companies.TabIndex = 1062;
            this.lv_wo_emp_companies.Text = "Medarbejder";
            this.lv_wo_emp_companies.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lv_wo_emp_companies.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.lv_wo_emp_companies.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.lv_wo_emp_companies.ViewSettingsList.MultiColumn = false;
            this.lv_wo_emp_companies.Visible = false;
            // 
            // cb_wo_emp_draft_refrence_type
            // 
            appearance8.BackColor = System.Drawing.Color.White;
            this.cb_wo_emp_draft_refrence_type.Appearance = appearance8;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_wo_emp_draft_refrence_type.DisplayLayout.Appearance = appearance9;
            this.cb_wo_emp_draft_refrence_type.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_wo_emp_draft_refrence_type.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance10.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_wo_emp_draft_refrence_type.DisplayLayout.GroupByBox.Appearance = appearance10;
            appearance11.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_wo_emp_draft_refrence_type.DisplayLayout.GroupByBox.BandLabelAppearance = appearance11;
            this.cb_wo_emp_draft_refrence_type.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance12.BackColor2 = System.Drawing.SystemColors.Control;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance12.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_wo_emp_draft_refrence_type.DisplayLayout.GroupByBox.PromptAppearance = appearance12;
            this.cb_wo_emp_draft_refrence_type.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_wo_emp_draft_refrence_type.DisplayLayout.MaxRowScrollRegions = 1;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_wo_emp_draft_refrence_type.DisplayLayout.Override.ActiveCellAppearance = appearance13;
            appearance14.BackColor = System.Drawing.SystemColors.Highlight;
            appearance14.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_wo_emp_draft_refrence_type.DisplayLayout.Override.ActiveRowAppearance = appearance14;
            this.cb_wo_emp_draft_refrence_type.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_wo_emp_draft_refrence_type.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            this.cb_wo_emp_draft_refrence_type.DisplayLayout.Override.CardAreaAppearance = appearance15;
            appearance16.BorderColor = System.Drawing.Color.Silver;
            appearance16.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_wo_emp_draft_refrence_type.DisplayLayout.Override.CellAppearance = appearance16;
            this.cb_wo_emp_draft_refrence_type.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_wo_emp_draft_refrence_type.DisplayLayout.Override.CellPadding = 0;
            appearance17.BackColor = System.Drawing.SystemColors.Control;
            appearance17.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance17.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance17.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_wo_emp_draft_refrence_type.DisplayLayout.Override.GroupByRowAppearance = appearance17;
            appearance18.TextHAlignAsString = "Left";
            this.cb_wo_emp_draft_refrence_type.DisplayLayout.Override.HeaderAppearance = appearance18;
            this.cb_wo_emp_draft_refrence_type.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.cb_wo_emp_draft_refrence_type.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            appearance19.BorderColor = System.Drawing.Color.Silver;
            this.cb_wo_emp_draft_refrence_type.DisplayLayout.Override.RowAppearance = appearance19;
            this.cb_wo_emp_draft_refrence_type.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance20.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_wo_emp_draft_refrence_type.DisplayLayout.Override.TemplateAddRowAppearance = appearance20;
            this.cb_wo_emp_draft_refrence_type.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_wo_emp_draft_refrence_type.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_wo_emp_draft_refrence_type.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_wo_emp_draft_refrence_type.Location = new System.Drawing.Point(140, 26);
            this.cb_wo_emp_draft_refrence_type.Name = "cb_wo_emp_draft_refrence_type";
            this.cb_wo_emp_draft_refrence_type.Size = new System.Drawing.Size(117, 22);
            this.cb_wo_emp_draft_refrence_type.TabIndex = 1061;
            this.cb_wo_emp_draft_refrence_type.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_wo_emp_draft_refrence_type_InitializeLayout);
            // 
            // label167
            // 
            this.label167.AutoSize = true;
            this.label167.Location = new System.Drawing.Point(23, 30);
            this.label167.Name = "label167";
            this.label167.Size = new System.Drawing.Size(98, 13);
            this.label167.TabIndex = 1060;
            this.label167.Text = "Standard referance";
            // 
            // gb_wo_validate
            // 
            this.gb_wo_validate.Controls.Add(this.cb_wo_check_our_ref);
            this.gb_wo_validate.Controls.Add(this.cb_wo_check_description);
            this.gb_wo_validate.Controls.Add(this.cb_wo_check_customer_ref);
            this.gb_wo_validate.Controls.Add(this.cb_wo_check_dimension);
            this.gb_wo_validate.Controls.Add(this.cb_wo_check_type);
            this.gb_wo_validate.Location = new System.Drawing.Point(6, 568);
            this.gb_wo_validate.Name = "gb_wo_validate";
            this.gb_wo_validate.Size = new System.Drawing.Size(569, 79);
            this.gb_wo_validate.TabIndex = 1061;
            this.gb_wo_validate.Text = "Felter der skal være udfyldt";
            // 
            // cb_wo_check_our_ref
            // 
            this.cb_wo_check_our_ref.AutoSize = true;
            this.cb_wo_check_our_ref.Location = new System.Drawing.Point(441, 26);
            this.cb_wo_check_our_ref.Name = "cb_wo_check_our_ref";
            this.cb_wo_check_our_ref.Size = new System.Drawing.Size(102, 17);
            this.cb_wo_check_our_ref.TabIndex = 1061;
            this.cb_wo_check_our_ref.Text = "Vores referance";
            // 
            // cb_wo_check_description
            // 
            this.cb_wo_check_description.AutoSize = true;
            this.cb_wo_check_description.Location = new System.Drawing.Point(250, 49);
            this.cb_wo_check_description.Name = "cb_wo_check_description";
            this.cb_wo_check_description.Size = new System.Drawing.Size(79, 17);
            this.cb_wo_check_description.TabIndex = 1060;
            this.cb_wo_check_description.Text = "Beskrivelse";
            // 
            // cb_wo_check_customer_ref
            // 
            this.cb_wo_check_customer_ref.AutoSize = true;
            this.cb_wo_check_customer_ref.Location = new System.Drawing.Point(250, 26);
            this.cb_wo_check_customer_ref.Name = "cb_wo_check_customer_ref";
            this.cb_wo_check_customer_ref.Size = new System.Drawing.Size(102, 17);
            this.cb_wo_check_customer_ref.TabIndex = 1059;
            this.cb_wo_check_customer_ref.Text = "Kundereference";
            // 
            // cb_wo_check_dimension
            // 
            this.cb_wo_check_dimension.AutoSize = true;
            this.cb_wo_check_dimension.Location = new System.Drawing.Point(15, 49);
            this.cb_wo_check_dimension.Name = "cb_wo_check_dimension";
            this.cb_wo_check_dimension.Size = new System.Drawing.Size(75, 17);
            this.cb_wo_check_dimension.TabIndex = 1058;
            this.cb_wo_check_dimension.Text = "Dimension";
            // 
            // cb_wo_check_type
            // 
            this.cb_wo_check_type.AutoSize = true;
            this.cb_wo_check_type.Location = new System.Drawing.Point(15, 26);
            this.cb_wo_check_type.Name = "cb_wo_check_type";
            this.cb_wo_check_type.Size = new System.Drawing.Size(111, 17);
            this.cb_wo_check_type.TabIndex = 1054;
            this.cb_wo_check_type.Text = "Arbejdsordre type";
            // 
            // ultraGroupBox44
            // 
            this.ultraGroupBox44.Controls.Add(this.label161);
            this.ultraGroupBox44.Controls.Add(this.cb_wo_startdate_service_back_from_now);
            this.ultraGroupBox44.Location = new System.Drawing.Point(581, 438);
            this.ultraGroupBox44.Name = "ultraGroupBox44";
            this.ultraGroupBox44.Size = new System.Drawing.Size(543, 65);
            this.ultraGroupBox44.TabIndex = 709;
            this.ultraGroupBox44.Text = "Service kartotek";
            // 
            // label161
            // 
            this.label161.AutoSize = true;
            this.label161.Location = new System.Drawing.Point(23, 30);
            this.label161.Name = "label161";
            this.label161.Size = new System.Drawing.Size(380, 13);
            this.label161.TabIndex = 1060;
            this.label161.Text = "Må Startdato på Servicekald (Arbejdsordre) blive oprettet med startdato bagud?";
            // 
            // cb_wo_startdate_service_back_from_now
            // 
            this.cb_wo_startdate_service_back_from_now.AutoSize = true;
            this.cb_wo_startdate_service_back_from_now.Location = new System.Drawing.Point(409, 30);
            this.cb_wo_startdate_service_back_from_now.Name = "cb_wo_startdate_service_back_from_now";
            this.cb_wo_startdate_service_back_from_now.Size = new System.Drawing.Size(14, 13);
            this.cb_wo_startdate_service_back_from_now.TabIndex = 1059;
            // 
            // ultraGroupBox41
            // 
            this.ultraGroupBox41.Controls.Add(this.cb_wo_ctrl_n_pop_up_automatic_other_line);
            this.ultraGroupBox41.Controls.Add(this.cb_wo_ctrl_n_pop_up_automatic_text_line);
            this.ultraGroupBox41.Location = new System.Drawing.Point(6, 485);
            this.ultraGroupBox41.Name = "ultraGroupBox41";
            this.ultraGroupBox41.Size = new System.Drawing.Size(300, 77);
            this.ultraGroupBox41.TabIndex = 708;
            this.ultraGroupBox41.Text = "Notat (Ctrl+N) automatisk popup";
            // 
            // cb_wo_ctrl_n_pop_up_automatic_other_line
            // 
            this.cb_wo_ctrl_n_pop_up_automatic_other_line.AutoSize = true;
            this.cb_wo_ctrl_n_pop_up_automatic_other_line.Location = new System.Drawing.Point(9, 51);
            this.cb_wo_ctrl_n_pop_up_automatic_other_line.Name = "cb_wo_ctrl_n_pop_up_automatic_other_line";
            this.cb_wo_ctrl_n_pop_up_automatic_other_line.Size = new System.Drawing.Size(230, 17);
            this.cb_wo_ctrl_n_pop_up_automatic_other_line.TabIndex = 1061;
            this.cb_wo_ctrl_n_pop_up_automatic_other_line.Text = "Vare og Finans -linjer (Automatisk popup)";
            // 
            // cb_wo_ctrl_n_pop_up_automatic_text_line
            // 
            this.cb_wo_ctrl_n_pop_up_automatic_text_line.AutoSize = true;
            this.cb_wo_ctrl_n_pop_up_automatic_text_line.Location = new System.Drawing.Point(9, 30);
            this.cb_wo_ctrl_n_pop_up_automatic_text_line.Name = "cb_wo_ctrl_n_pop_up_automatic_text_line";
            this.cb_wo_ctrl_n_pop_up_automatic_text_line.Size = new System.Drawing.Size(188, 17);
            this.cb_wo_ctrl_n_pop_up_automatic_text_line.TabIndex = 1059;
            this.cb_wo_ctrl_n_pop_up_automatic_text_line.Text = "Tekst -linjer - (Automatisk popup)";
            // 
            // ultraGroupBox23
            // 
            this.ultraGroupBox23.Controls.Add(this.label114);
            this.ultraGroupBox23.Controls.Add(this.label115);
            this.ultraGroupBox23.Controls.Add(this.label116);
            this.ultraGroupBox23.Controls.Add(this.label117);
            this.ultraGroupBox23.Controls.Add(this.label129);
            this.ultraGroupBox23.Controls.Add(this.label125);
            this.ultraGroupBox23.Controls.Add(this.label126);
            this.ultraGroupBox23.Controls.Add(this.label127);
            this.ultraGroupBox23.Controls.Add(this.label128);
            this.ultraGroupBox23.Controls.Add(this.label124);
            this.ultraGroupBox23.Controls.Add(this.label123);
            this.ultraGroupBox23.Controls.Add(this.label122);
            this.ultraGroupBox23.Controls.Add(this.label121);
            this.ultraGroupBox23.Controls.Add(this.label120);
            this.ultraGroupBox23.Controls.Add(this.label119);
            this.ultraGroupBox23.Controls.Add(this.label110);
            this.ultraGroupBox23.Controls.Add(this.label108);
            this.ultraGroupBox23.Controls.Add(this.label107);
            this.ultraGroupBox23.Controls.Add(this.label106);
            this.ultraGroupBox23.Controls.Add(this.wo_date_start_calc_type);
            this.ultraGroupBox23.Controls.Add(this.label105);
            this.ultraGroupBox23.Controls.Add(this.wo_duration);
            this.ultraGroupBox23.Controls.Add(this.label104);
            this.ultraGroupBox23.Controls.Add(this.wo_end_time);
            this.ultraGroupBox23.Controls.Add(this.label103);
            this.ultraGroupBox23.Controls.Add(this.wo_start_time);
            this.ultraGroupBox23.Location = new System.Drawing.Point(581, 22);
            this.ultraGroupBox23.Name = "ultraGroupBox23";
            this.ultraGroupBox23.Size = new System.Drawing.Size(543, 410);
            this.ultraGroupBox23.TabIndex = 700;
            this.ultraGroupBox23.Text = "Default Start- Stop- dato/tider ved oprettelse";
            // 
            // label114
            // 
            this.label114.AutoSize = true;
            this.label114.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label114.Location = new System.Drawing.Point(23, 300);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(46, 13);
            this.label114.TabIndex = 1073;
            this.label114.Text = "Type 3";
            // 
            // label115
            // 
            this.label115.AutoSize = true;
            this.label115.Location = new System.Drawing.Point(23, 348);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(249, 13);
            this.label115.TabIndex = 1072;
            this.label115.Text = "- Sluttid => { Beregnes Starttid + angivet varighed. }";
            // 
            // label116
            // 
            this.label116.AutoSize = true;
            this.label116.Location = new System.Drawing.Point(23, 335);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(189, 13);
            this.label116.TabIndex = 1071;
            this.label116.Text = "- Starttid => { Angivet Arbejdstid start. }";
            // 
            // label117
            // 
            this.label117.AutoSize = true;
            this.label117.Location = new System.Drawing.Point(23, 322);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(130, 13);
            this.label117.TabIndex = 1070;
            this.label117.Text = "- Startdato { d.d. + 1 dag }";
            // 
            // label129
            // 
            this.label129.AutoSize = true;
            this.label129.Location = new System.Drawing.Point(23, 273);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(249, 13);
            this.label129.TabIndex = 1069;
            this.label129.Text = "- Sluttid => { Beregnes Starttid + angivet varighed. }";
            // 
            // label125
            // 
            this.label125.AutoSize = true;
            this.label125.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label125.Location = new System.Drawing.Point(23, 212);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(46, 13);
            this.label125.TabIndex = 1068;
            this.label125.Text = "Type 2";
            // 
            // label126
            // 
            this.label126.AutoSize = true;
            this.label126.Location = new System.Drawing.Point(23, 260);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(358, 13);
            this.label126.TabIndex = 1067;
            this.label126.Text = "=> { Aktuelt klokkeslet > XX:30 min, oprundes til næste hele time + 1 time }";
            // 
            // label127
            // 
            this.label127.AutoSize = true;
            this.label127.Location = new System.Drawing.Point(23, 247);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(388, 13);
            this.label127.TabIndex = 1066;
            this.label127.Text = "- Starttid =>  { Aktuelt klokkeslet < XX:30 min, oprundes til næste hele time }, e" +
    "ller";
            // 
            // label128
            // 
            this.label128.AutoSize = true;
            this.label128.Location = new System.Drawing.Point(23, 234);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(91, 13);
            this.label128.TabIndex = 1065;
            this.label128.Text = "- Startdato { d.d. }";
            // 
            // label124
            // 
            this.label124.AutoSize = true;
            this.label124.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label124.Location = new System.Drawing.Point(23, 143);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(46, 13);
            this.label124.TabIndex = 1064;
            this.label124.Text = "Type 1";
            // 
            // label123
            // 
            this.label123.AutoSize = true;
            this.label123.Location = new System.Drawing.Point(23, 191);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(249, 13);
            this.label123.TabIndex = 1063;
            this.label123.Text = "- Sluttid => { Beregnes Starttid + angivet varighed. }";
            // 
            // label122
            // 
            this.label122.AutoSize = true;
            this.label122.Location = new System.Drawing.Point(23, 178);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(297, 13);
            this.label122.TabIndex = 1062;
            this.label122.Text = "- Starttid = { Aktuelt klokkeslet, oprundes til næste hele time. }";
            // 
            // label121
            // 
            this.label121.AutoSize = true;
            this.label121.Location = new System.Drawing.Point(23, 165);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(91, 13);
            this.label121.TabIndex = 1061;
            this.label121.Text = "- Startdato { d.d. }";
            // 
            // label120
            // 
            this.label120.AutoSize = true;
            this.label120.Location = new System.Drawing.Point(211, 20);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(64, 13);
            this.label120.TabIndex = 1060;
            this.label120.Text = "( hele timer )";
            // 
            // label119
            // 
            this.label119.AutoSize = true;
            this.label119.Location = new System.Drawing.Point(293, 94);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(179, 13);
            this.label119.TabIndex = 1059;
            this.label119.Text = "Angiv time i hele timer (1,00 time = 1)";
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Location = new System.Drawing.Point(293, 66);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(202, 13);
            this.label110.TabIndex = 1058;
            this.label110.Text = "Angiv klokken i hele timer (kl. 16:00 = 16)";
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Location = new System.Drawing.Point(293, 40);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(190, 13);
            this.label108.TabIndex = 1057;
            this.label108.Text = "Angiv klokken i hele timer (kl. 7:00 = 7)";
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label107.Location = new System.Drawing.Point(23, 378);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(443, 13);
            this.label107.TabIndex = 1056;
            this.label107.Text = "OBS: Ved Type1/Type2, Hvis Starttid > Arbejdstid slut, så anvendes beregningstype" +
    " Type 3.";
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Location = new System.Drawing.Point(23, 121);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(105, 13);
            this.label106.TabIndex = 1042;
            this.label106.Text = "Dato beregningstype";
            // 
            // wo_date_start_calc_type
            // 
            valueListItem3.DataValue = 1;
            valueListItem3.DisplayText = "Type 1";
            valueListItem4.DataValue = 2;
            valueListItem4.DisplayText = "Type 2";
            valueListItem5.DataValue = 3;
            valueListItem5.DisplayText = "Type 3";
            this.wo_date_start_calc_type.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4,
            valueListItem5});
            this.wo_date_start_calc_type.Location = new System.Drawing.Point(210, 117);
            this.wo_date_start_calc_type.Name = "wo_date_start_calc_type";
            this.wo_date_start_calc_type.Size = new System.Drawing.Size(77, 21);
            this.wo_date_start_calc_type.TabIndex = 1043;

            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Location = new System.Drawing.Point(23, 94);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(181, 13);
            this.label105.TabIndex = 1041;
            this.label105.Text = "Arbejdsordre time varighed {duration}";
            // 
            // wo_duration
            // 
            appearance21.BackColor = System.Drawing.Color.White;
            this.wo_duration.Appearance = appearance21;
            this.wo_duration.BackColor = System.Drawing.Color.White;
            this.wo_duration.Location = new System.Drawing.Point(210, 90);
            this.wo_duration.MaskInput = "nnnnnnnnn";
            this.wo_duration.MaxValue = ((object)(1000));
            this.wo_duration.MinValue = ((object)(1));
            this.wo_duration.Name = "wo_duration";
            this.wo_duration.Nullable = true;
            this.wo_duration.NullText = "1";
            this.wo_duration.PromptChar = ' ';
            this.wo_duration.Size = new System.Drawing.Size(77, 21);
            this.wo_duration.TabIndex = 1040;

            this.wo_duration.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.wo_duration.UseAppStyling = false;
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(23, 67);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(126, 13);
            this.label104.TabIndex = 1039;
            this.label104.Text = "Arbejdstid slut {end_time}";
            // 
            // wo_end_time
            // 
            appearance22.BackColor = System.Drawing.Color.White;
            this.wo_end_time.Appearance = appearance22;
            this.wo_end_time.BackColor = System.Drawing.Color.White;
            this.wo_end_time.Location = new System.Drawing.Point(210, 63);
            this.wo_end_time.MaskInput = "{LOC}nn,nnn,nnn";
            this.wo_end_time.MaxValue = ((object)(1000));
            this.wo_end_time.MinValue = ((object)(1));
            this.wo_end_time.Name = "wo_end_time";
            this.wo_end_time.Nullable = true;
            this.wo_end_time.NullText = "1";
            this.wo_end_time.PromptChar = ' ';
            this.wo_end_time.Size = new System.Drawing.Size(77, 21);
            this.wo_end_time.TabIndex = 1038;
            this.wo_end_time.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.wo_end_time.UseAppStyling = false;
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(23, 40);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(132, 13);
            this.label103.TabIndex = 1037;
            this.label103.Text = "Arbejdstid start {start_time}";
            // 
            // wo_start_time
            // 
            appearance23.BackColor = System.Drawing.Color.White;
            this.wo_start_time.Appearance = appearance23;
            this.wo_start_time.BackColor = System.Drawing.Color.White;
            this.wo_start_time.Location = new System.Drawing.Point(210, 36);
            this.wo_start_time.MaskInput = "nnnnnnnnn";
            this.wo_start_time.MaxValue = ((object)(1000));
            this.wo_start_time.MinValue = ((object)(1));
            this.wo_start_time.Name = "wo_start_time";
            this.wo_start_time.Nullable = true;
            this.wo_start_time.NullText = "1";
            this.wo_start_time.PromptChar = ' ';
            this.wo_start_time.Size = new System.Drawing.Size(77, 21);
            this.wo_start_time.TabIndex = 1036;
            this.wo_start_time.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.wo_start_time.UseAppStyling = false;
            // 
            // ultraGroupBox24
            // 
            this.ultraGroupBox24.Controls.Add(this.label163);
            this.ultraGroupBox24.Controls.Add(this.cb_set_new_line_date_from_head);
            this.ultraGroupBox24.Controls.Add(this.label141);
            this.ultraGroupBox24.Controls.Add(this.cb_wo_set_new_line_date_from_line_over);
            this.ultraGroupBox24.Controls.Add(this.cb_wo_set_mobile_at_create);
            this.ultraGroupBox24.Controls.Add(this.label24);
            this.ultraGroupBox24.Controls.Add(this.cb_calc_distribution_DB_DG_From);
            this.ultraGroupBox24.Location = new System.Drawing.Point(6, 22);
            this.ultraGroupBox24.Name = "ultraGroupBox24";
            this.ultraGroupBox24.Size = new System.Drawing.Size(300, 176);
            this.ultraGroupBox24.TabIndex = 698;
            this.ultraGroupBox24.Text = "Diverse";
            // 
            // label163
            // 
            this.label163.AutoSize = true;
            this.label163.Location = new System.Drawing.Point(51, 149);
            this.label163.Name = "label163";
            this.label163.Size = new System.Drawing.Size(208, 13);
            this.label163.TabIndex = 664;
            this.label163.Text = "(Denne indstillinger gælder også salgsform)";
            // 
            // cb_set_new_line_date_from_head
            // 
            this.cb_set_new_line_date_from_head.AutoSize = true;
            this.cb_set_new_line_date_from_head.Location = new System.Drawing.Point(34, 133);
            this.cb_set_new_line_date_from_head.Name = "cb_set_new_line_date_from_head";
            this.cb_set_new_line_date_from_head.Size = new System.Drawing.Size(239, 17);
            this.cb_set_new_line_date_from_head.TabIndex = 663;
            this.cb_set_new_line_date_from_head.Text = "Sæt ny linje dato, til dato fra faktura hoved?";
            // 
            // label141
            // 
            this.label141.AutoSize = true;
            this.label141.Location = new System.Drawing.Point(51, 117);
            this.label141.Name = "label141";
            this.label141.Size = new System.Drawing.Size(208, 13);
            this.label141.TabIndex = 662;
            this.label141.Text = "(Denne indstillinger gælder også salgsform)";
            // 
            // cb_wo_set_new_line_date_from_line_over
            // 
            this.cb_wo_set_new_line_date_from_line_over.AutoSize = true;
            this.cb_wo_set_new_line_date_from_line_over.Location = new System.Drawing.Point(34, 101);
            this.cb_wo_set_new_line_date_from_line_over.Name = "cb_wo_set_new_line_date_from_line_over";
            this.cb_wo_set_new_line_date_from_line_over.Size = new System.Drawing.Size(216, 17);
            this.cb_wo_set_new_line_date_from_line_over.TabIndex = 659;
            this.cb_wo_set_new_line_date_from_line_over.Text = "Sæt ny linje dato, til dato fra linje over?";
            // 
            // cb_wo_set_mobile_at_create
            // 
            this.cb_wo_set_mobile_at_create.AutoSize = true;
            this.cb_wo_set_mobile_at_create.Location = new System.Drawing.Point(34, 78);
            this.cb_wo_set_mobile_at_create.Name = "cb_wo_set_mobile_at_create";
            this.cb_wo_set_mobile_at_create.Size = new System.Drawing.Size(226, 17);
            this.cb_wo_set_mobile_at_create.TabIndex = 658;
            this.cb_wo_set_mobile_at_create.Text = "Sæt arbejdsordre mobile ved oprettelse?";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(6, 28);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(263, 13);
            this.label24.TabIndex = 6;
            this.label24.Text = "DB/DG fordelings beregning af åbne/realiseret faktura";
            // 
            // cb_calc_distribution_DB_DG_From
            // 
            valueListItem6.DataValue = "cost_price";
            valueListItem6.DisplayText = "Kostpris";
            valueListItem7.DataValue = "list_price";
            valueListItem7.DisplayText = "Listepris";
            this.cb_calc_distribution_DB_DG_From.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem6,
            valueListItem7});
            this.cb_calc_distribution_DB_DG_From.Location = new System.Drawing.Point(34, 47);
            this.cb_calc_distribution_DB_DG_From.Name = "cb_calc_distribution_DB_DG_From";
            this.cb_calc_distribution_DB_DG_From.Size = new System.Drawing.Size(235, 21);
            this.cb_calc_distribution_DB_DG_From.TabIndex = 114;
            // 
            // gb_arbejdsordre
            // 
            this.gb_arbejdsordre.Controls.Add(this.cb_wo_titel_to_text2);
            this.gb_arbejdsordre.Controls.Add(this.tb_wo_txt_service_line);
            this.gb_arbejdsordre.Controls.Add(this.label131);
            this.gb_arbejdsordre.Controls.Add(this.label58);
            this.gb_arbejdsordre.Controls.Add(this.cb_wo_service_product);
            this.gb_arbejdsordre.Controls.Add(this.cb_wo_assembly_service_lines);
            this.gb_arbejdsordre.Controls.Add(this.label53);
            this.gb_arbejdsordre.Controls.Add(this.cb_wo_prompt_assembly_lines);
            this.gb_arbejdsordre.Controls.Add(this.cb_wo_prompt_files);
            this.gb_arbejdsordre.Controls.Add(this.cb_wo_prompt_no_1_line);
            this.gb_arbejdsordre.Controls.Add(this.cb_wo_prompt_description);
            this.gb_arbejdsordre.Location = new System.Drawing.Point(6, 204);
            this.gb_arbejdsordre.Name = "gb_arbejdsordre";
            this.gb_arbejdsordre.Size = new System.Drawing.Size(300, 275);
            this.gb_arbejdsordre.TabIndex = 697;
            this.gb_arbejdsordre.Text = "Overfør til faktura";
            // 
            // cb_wo_titel_to_text2
            // 
            this.cb_wo_titel_to_text2.AutoSize = true;
            this.cb_wo_titel_to_text2.Location = new System.Drawing.Point(9, 253);
            this.cb_wo_titel_to_text2.Name = "cb_wo_titel_to_text2";
            this.cb_wo_titel_to_text2.Size = new System.Drawing.Size(267, 17);
            this.cb_wo_titel_to_text2.TabIndex = 1057;
            this.cb_wo_titel_to_text2.Text = "Overfør arbejdsordre (Titel) til Tekst(2) på faktura";
            // 
            // tb_wo_txt_service_line
            // 
            this.tb_wo_txt_service_line.AcceptsReturn = true;
            this.tb_wo_txt_service_line.AccessibleDescription = "";
            this.tb_wo_txt_service_line.AccessibleName = "";
            this.tb_wo_txt_service_line.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_wo_txt_service_line.Location = new System.Drawing.Point(30, 194);
            this.tb_wo_txt_service_line.Multiline = true;
            this.tb_wo_txt_service_line.Name = "tb_wo_txt_service_line";
            this.tb_wo_txt_service_line.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_wo_txt_service_line.Size = new System.Drawing.Size(218, 53);
            this.tb_wo_txt_service_line.TabIndex = 1056;
            this.tb_wo_txt_service_line.UseAppStyling = false;
            // 
            // label131
            // 
            this.label131.AutoSize = true;
            this.label131.BackColor = System.Drawing.Color.Transparent;
            this.label131.Location = new System.Drawing.Point(27, 177);
            this.label131.Name = "label131";
            this.label131.Size = new System.Drawing.Size(61, 13);
            this.label131.TabIndex = 1055;
            this.label131.Text = "Linje tekst: ";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(27, 157);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(94, 13);
            this.label58.TabIndex = 1053;
            this.label58.Text = "Vælg ydelses vare";
            // 
            // cb_wo_service_product
            // 
            appearance29.BackColor = System.Drawing.Color.White;
            this.cb_wo_service_product.Appearance = appearance29;
            this.cb_wo_service_product.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cb_wo_service_product.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance30.BackColor = System.Drawing.SystemColors.Window;
            appearance30.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_wo_service_product.DisplayLayout.Appearance = appearance30;
            this.cb_wo_service_product.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_wo_service_product.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance31.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance31.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance31.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance31.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_wo_service_product.DisplayLayout.GroupByBox.Appearance = appearance31;
            appearance34.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_wo_service_product.DisplayLayout.GroupByBox.BandLabelAppearance = appearance34;
            this.cb_wo_service_product.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance2.BackColor2 = System.Drawing.SystemColors.Control;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_wo_service_product.DisplayLayout.GroupByBox.PromptAppearance = appearance2;
            this.cb_wo_service_product.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_wo_service_product.DisplayLayout.MaxRowScrollRegions = 1;
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_wo_service_product.DisplayLayout.Override.ActiveCellAppearance = appearance3;
            appearance4.BackColor = System.Drawing.SystemColors.Highlight;
            appearance4.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_wo_service_product.DisplayLayout.Override.ActiveRowAppearance = appearance4;
            this.cb_wo_service_product.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_wo_service_product.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance33.BackColor = System.Drawing.SystemColors.Window;
            this.cb_wo_service_product.DisplayLayout.Override.CardAreaAppearance = appearance33;

        }
    }
}
