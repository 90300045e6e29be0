/*
 * Lays out the inventory and work-order settings tabs, filling scroll panels with expandable group
 * boxes of checkboxes, labels, an EAN number field and two value lists.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Shared_forms;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid;
using LicensLib;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Configuration.Assemblies;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    public partial class landaro_settings_form : Form
    {
        /// <summary>
        /// Top-docked boxes stack in reverse add order, so the box added last sits at the top, at y
        /// 0.
        /// </summary>
        private void InitializeComponentPart9()
        {
            Infragistics.Win.Appearance Appearance216 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem ValueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem ValueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem ValueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem ValueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance Appearance217 = new Infragistics.Win.Appearance();

            this.RdoPurchaseOrderFlowRequisition.Location = new System.Drawing.Point(120, 52);
            this.RdoPurchaseOrderFlowRequisition.Name = "RdoPurchaseOrderFlowRequisition";
            this.RdoPurchaseOrderFlowRequisition.Size = new System.Drawing.Size(200, 15);
            this.RdoPurchaseOrderFlowRequisition.TabIndex = 752;
            this.ultraTabPageControl15.Controls.Add(this.PnlInventoryGenerelScroll);
            this.ultraTabPageControl15.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl15.Name = "ultraTabPageControl15";
            this.ultraTabPageControl15.Size = new System.Drawing.Size(777, 679);
            // 
            // PnlInventoryGenerelScroll
            // 
            this.PnlInventoryGenerelScroll.AutoScroll = true;
            // 
            // PnlInventoryGenerelScroll.ClientArea
            // 
            this.PnlInventoryGenerelScroll.ClientArea.Controls.Add(this.gb_inventory_settings_autofill);
            this.PnlInventoryGenerelScroll.ClientArea.Controls.Add(this.gb_inventory_settings_show_F5);
            this.PnlInventoryGenerelScroll.ClientArea.Controls.Add(this.gb_assemble_product_salesprice_method);
            this.PnlInventoryGenerelScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox29);
            this.PnlInventoryGenerelScroll.ClientArea.Controls.Add(this.gb_inventory_settings_standard);
            this.PnlInventoryGenerelScroll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlInventoryGenerelScroll.Location = new System.Drawing.Point(0, 0);
            this.PnlInventoryGenerelScroll.Name = "PnlInventoryGenerelScroll";
            this.PnlInventoryGenerelScroll.Size = new System.Drawing.Size(777, 679);
            this.PnlInventoryGenerelScroll.TabIndex = 563;
            // 
            // gb_inventory_settings_autofill
            // 
            this.gb_inventory_settings_autofill.Controls.Add(this.ultraExpandableGroupBoxPanel71);
            this.gb_inventory_settings_autofill.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_inventory_settings_autofill.ExpandedSize = new System.Drawing.Size(777, 91);
            this.gb_inventory_settings_autofill.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this.gb_inventory_settings_autofill.Location = new System.Drawing.Point(0, 493);
            this.gb_inventory_settings_autofill.Name = "gb_inventory_settings_autofill";
            this.gb_inventory_settings_autofill.Size = new System.Drawing.Size(777, 91);
            this.gb_inventory_settings_autofill.TabIndex = 752;
            this.gb_inventory_settings_autofill.Text = "Automatisk udfyld";
            // 
            // ultraExpandableGroupBoxPanel71
            // 
            this.ultraExpandableGroupBoxPanel71.Controls.Add(this.Cbx_inventory_autofill_EAN);
            this.ultraExpandableGroupBoxPanel71.Controls.Add(this.label64);
            this.ultraExpandableGroupBoxPanel71.Controls.Add(this.Cb_inventory_autofill_EAN);
            this.ultraExpandableGroupBoxPanel71.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel71.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel71.Name = "ultraExpandableGroupBoxPanel71";
            this.ultraExpandableGroupBoxPanel71.Size = new System.Drawing.Size(771, 69);
            this.ultraExpandableGroupBoxPanel71.TabIndex = 0;
            // 
            // Cbx_inventory_autofill_EAN
            // 
            Appearance216.BackColor = System.Drawing.Color.White;
            this.Cbx_inventory_autofill_EAN.Appearance = Appearance216;
            this.Cbx_inventory_autofill_EAN.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Numeric;
            this.Cbx_inventory_autofill_EAN.InputMask = "nnnnnnnnnnnnn";
            this.Cbx_inventory_autofill_EAN.Location = new System.Drawing.Point(114, 36);
            this.Cbx_inventory_autofill_EAN.MaxValue = ((long)(9999999999999));
            this.Cbx_inventory_autofill_EAN.MinValue = ((long)(1));
            this.Cbx_inventory_autofill_EAN.Name = "Cbx_inventory_autofill_EAN";
            this.Cbx_inventory_autofill_EAN.NonAutoSizeHeight = 20;
            this.Cbx_inventory_autofill_EAN.PromptChar = ' ';
            this.Cbx_inventory_autofill_EAN.Size = new System.Drawing.Size(113, 20);
            this.Cbx_inventory_autofill_EAN.SpinButtonDisplayStyle = Infragistics.Win.SpinButtonDisplayStyle.OnRight;
            this.Cbx_inventory_autofill_EAN.TabIndex = 662;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(8, 40);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(79, 13);
            this.label64.TabIndex = 660;
            this.label64.Text = "Næste nummer";
            // 
            // Cb_inventory_autofill_EAN
            // 
            this.Cb_inventory_autofill_EAN.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Cb_inventory_autofill_EAN.Location = new System.Drawing.Point(8, 10);
            this.Cb_inventory_autofill_EAN.Name = "Cb_inventory_autofill_EAN";
            this.Cb_inventory_autofill_EAN.Size = new System.Drawing.Size(504, 20);
            this.Cb_inventory_autofill_EAN.TabIndex = 659;
            this.Cb_inventory_autofill_EAN.Text = "Udfyld automatisk EAN-nummer fra nummerserie ved oprettelse af produkt";
            // 
            // gb_inventory_settings_show_F5
            // 
            this.gb_inventory_settings_show_F5.Controls.Add(this.ultraExpandableGroupBoxPanel31);
            this.gb_inventory_settings_show_F5.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_inventory_settings_show_F5.ExpandedSize = new System.Drawing.Size(777, 109);
            this.gb_inventory_settings_show_F5.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this.gb_inventory_settings_show_F5.Location = new System.Drawing.Point(0, 384);
            this.gb_inventory_settings_show_F5.Name = "gb_inventory_settings_show_F5";
            this.gb_inventory_settings_show_F5.Size = new System.Drawing.Size(777, 109);
            this.gb_inventory_settings_show_F5.TabIndex = 750;
            this.gb_inventory_settings_show_F5.Text = "Søge visning på produktkartotek (F5)";
            // 
            // ultraExpandableGroupBoxPanel31
            // 
            this.ultraExpandableGroupBoxPanel31.Controls.Add(this.cb_show_product_sales_price_on_F5);
            this.ultraExpandableGroupBoxPanel31.Controls.Add(this.cb_show_product_cost_price_on_F5);
            this.ultraExpandableGroupBoxPanel31.Controls.Add(this.cb_show_product_list_price_on_F5);
            this.ultraExpandableGroupBoxPanel31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel31.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel31.Name = "ultraExpandableGroupBoxPanel31";
            this.ultraExpandableGroupBoxPanel31.Size = new System.Drawing.Size(771, 87);
            this.ultraExpandableGroupBoxPanel31.TabIndex = 0;
            // 
            // cb_show_product_sales_price_on_F5
            // 
            this.cb_show_product_sales_price_on_F5.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_show_product_sales_price_on_F5.Location = new System.Drawing.Point(8, 56);
            this.cb_show_product_sales_price_on_F5.Name = "cb_show_product_sales_price_on_F5";
            this.cb_show_product_sales_price_on_F5.Size = new System.Drawing.Size(504, 20);
            this.cb_show_product_sales_price_on_F5.TabIndex = 661;
            this.cb_show_product_sales_price_on_F5.Text = "Vis salgspris";
            // 
            // cb_show_product_cost_price_on_F5
            // 
            this.cb_show_product_cost_price_on_F5.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_show_product_cost_price_on_F5.Location = new System.Drawing.Point(8, 10);
            this.cb_show_product_cost_price_on_F5.Name = "cb_show_product_cost_price_on_F5";
            this.cb_show_product_cost_price_on_F5.Size = new System.Drawing.Size(504, 20);
            this.cb_show_product_cost_price_on_F5.TabIndex = 659;
            this.cb_show_product_cost_price_on_F5.Text = "Vis kostpris";
            // 
            // cb_show_product_list_price_on_F5
            // 
            this.cb_show_product_list_price_on_F5.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_show_product_list_price_on_F5.Location = new System.Drawing.Point(8, 33);
            this.cb_show_product_list_price_on_F5.Name = "cb_show_product_list_price_on_F5";
            this.cb_show_product_list_price_on_F5.Size = new System.Drawing.Size(504, 20);
            this.cb_show_product_list_price_on_F5.TabIndex = 660;
            this.cb_show_product_list_price_on_F5.Text = "Vis listepris";
            // 
            // gb_assemble_product_salesprice_method
            // 
            this.gb_assemble_product_salesprice_method.Controls.Add(this.ultraExpandableGroupBoxPanel30);
            this.gb_assemble_product_salesprice_method.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_assemble_product_salesprice_method.ExpandedSize = new System.Drawing.Size(777, 100);
            this.gb_assemble_product_salesprice_method.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this.gb_assemble_product_salesprice_method.Location = new System.Drawing.Point(0, 284);
            this.gb_assemble_product_salesprice_method.Name = "gb_assemble_product_salesprice_method";
            this.gb_assemble_product_salesprice_method.Size = new System.Drawing.Size(777, 100);
            this.gb_assemble_product_salesprice_method.TabIndex = 749;
            this.gb_assemble_product_salesprice_method.Text = "Samleliste (Vare)";
            // 
            // ultraExpandableGroupBoxPanel30
            // 
            this.ultraExpandableGroupBoxPanel30.Controls.Add(this.cb_assemble_product_type_on_lines);
            this.ultraExpandableGroupBoxPanel30.Controls.Add(this.l_assemble_product_salesprice_method);
            this.ultraExpandableGroupBoxPanel30.Controls.Add(this.label139);
            this.ultraExpandableGroupBoxPanel30.Controls.Add(this.cb_assemble_product_salesprice_method);
            this.ultraExpandableGroupBoxPanel30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel30.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel30.Name = "ultraExpandableGroupBoxPanel30";
            this.ultraExpandableGroupBoxPanel30.Size = new System.Drawing.Size(771, 78);
            this.ultraExpandableGroupBoxPanel30.TabIndex = 0;
            // 
            // cb_assemble_product_type_on_lines
            // 
            ValueListItem1.DataValue = 0;
            ValueListItem1.DisplayText = "Varetype=Vare";
            ValueListItem2.DataValue = 1;
            ValueListItem2.DisplayText = "Varetype=Ydelse";
            this.cb_assemble_product_type_on_lines.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            ValueListItem1,
            ValueListItem2});
            this.cb_assemble_product_type_on_lines.Location = new System.Drawing.Point(279, 37);
            this.cb_assemble_product_type_on_lines.Name = "cb_assemble_product_type_on_lines";
            this.cb_assemble_product_type_on_lines.Size = new System.Drawing.Size(233, 21);
            this.cb_assemble_product_type_on_lines.TabIndex = 116;
            // 
            // l_assemble_product_salesprice_method
            // 
            this.l_assemble_product_salesprice_method.AutoSize = true;
            this.l_assemble_product_salesprice_method.Location = new System.Drawing.Point(8, 14);
            this.l_assemble_product_salesprice_method.Name = "l_assemble_product_salesprice_method";
            this.l_assemble_product_salesprice_method.Size = new System.Drawing.Size(238, 13);
            this.l_assemble_product_salesprice_method.TabIndex = 6;
            this.l_assemble_product_salesprice_method.Text = "Salgspris ved indlæggelse af samleliste salgslinjer";
            // 
            // label139
            // 
            this.label139.AutoSize = true;
            this.label139.Location = new System.Drawing.Point(8, 41);
            this.label139.Name = "label139";
            this.label139.Size = new System.Drawing.Size(199, 13);
            this.label139.TabIndex = 115;
            this.label139.Text = "Varetype hovedvaren samleliste på linjer.";
            // 
            // cb_assemble_product_salesprice_method
            // 
            ValueListItem3.DataValue = "cost_price";
            ValueListItem3.DisplayText = "Kostpris";
            ValueListItem4.DataValue = "list_price";
            ValueListItem4.DisplayText = "Listepris";
            this.cb_assemble_product_salesprice_method.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            ValueListItem3,
            ValueListItem4});
            this.cb_assemble_product_salesprice_method.Location = new System.Drawing.Point(279, 10);
            this.cb_assemble_product_salesprice_method.Name = "cb_assemble_product_salesprice_method";
            this.cb_assemble_product_salesprice_method.Size = new System.Drawing.Size(233, 21);
            this.cb_assemble_product_salesprice_method.TabIndex = 114;
            // 
            // ultraExpandableGroupBox29
            // 
            this.ultraExpandableGroupBox29.Controls.Add(this.ultraExpandableGroupBoxPanel29);
            this.ultraExpandableGroupBox29.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraExpandableGroupBox29.ExpandedSize = new System.Drawing.Size(777, 68);
            this.ultraExpandableGroupBox29.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this.ultraExpandableGroupBox29.Location = new System.Drawing.Point(0, 216);
            this.ultraExpandableGroupBox29.Name = "ultraExpandableGroupBox29";
            this.ultraExpandableGroupBox29.Size = new System.Drawing.Size(777, 68);
            this.ultraExpandableGroupBox29.TabIndex = 748;
            this.ultraExpandableGroupBox29.Text = "Prisimport";
            // 
            // ultraExpandableGroupBoxPanel29
            // 
            this.ultraExpandableGroupBoxPanel29.Controls.Add(this.Cb_ProductImportReplaceName);
            this.ultraExpandableGroupBoxPanel29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel29.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel29.Name = "ultraExpandableGroupBoxPanel29";
            this.ultraExpandableGroupBoxPanel29.Size = new System.Drawing.Size(771, 46);
            this.ultraExpandableGroupBoxPanel29.TabIndex = 0;
            // 
            // Cb_ProductImportReplaceName
            // 
            this.Cb_ProductImportReplaceName.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Cb_ProductImportReplaceName.Location = new System.Drawing.Point(8, 10);
            this.Cb_ProductImportReplaceName.Name = "Cb_ProductImportReplaceName";
            this.Cb_ProductImportReplaceName.Size = new System.Drawing.Size(504, 20);
            this.Cb_ProductImportReplaceName.TabIndex = 659;
            this.Cb_ProductImportReplaceName.Text = "Erstat navn på vare der allerede har et navn";
            // 
            // gb_inventory_settings_standard
            // 
            this.gb_inventory_settings_standard.Controls.Add(this.ultraExpandableGroupBoxPanel32);
            this.gb_inventory_settings_standard.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_inventory_settings_standard.ExpandedSize = new System.Drawing.Size(777, 216);
            this.gb_inventory_settings_standard.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this.gb_inventory_settings_standard.Location = new System.Drawing.Point(0, 0);
            this.gb_inventory_settings_standard.Name = "gb_inventory_settings_standard";
            this.gb_inventory_settings_standard.Size = new System.Drawing.Size(777, 216);
            this.gb_inventory_settings_standard.TabIndex = 751;
            this.gb_inventory_settings_standard.Text = "Standard lagerindstillinger";
            // 
            // ultraExpandableGroupBoxPanel32
            // 
            this.ultraExpandableGroupBoxPanel32.Controls.Add(this.label134);
            this.ultraExpandableGroupBoxPanel32.Controls.Add(this.label26);
            this.ultraExpandableGroupBoxPanel32.Controls.Add(this.cb_product_active_if_not_active);
            this.ultraExpandableGroupBoxPanel32.Controls.Add(this.cb_inven_location);
            this.ultraExpandableGroupBoxPanel32.Controls.Add(this.label89);
            this.ultraExpandableGroupBoxPanel32.Controls.Add(this.cb_inven_count_only_active_items);
            this.ultraExpandableGroupBoxPanel32.Controls.Add(this.cb_update_web_shop_online);
            this.ultraExpandableGroupBoxPanel32.Controls.Add(this.cb_update_mobile_app_online);
            this.ultraExpandableGroupBoxPanel32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel32.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel32.Name = "ultraExpandableGroupBoxPanel32";
            this.ultraExpandableGroupBoxPanel32.Size = new System.Drawing.Size(771, 194);
            this.ultraExpandableGroupBoxPanel32.TabIndex = 0;
            // 
            // label134
            // 
            this.label134.AutoSize = true;
            this.label134.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label134.Location = new System.Drawing.Point(8, 142);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(316, 13);
            this.label134.TabIndex = 713;
            this.label134.Text = "-Salg Ordre/Faktura -Købs Ordre/faktura -Arbejdsordre";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(8, 14);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(67, 13);
            this.label26.TabIndex = 121;
            this.label26.Text = "Std.Lokation";
            // 
            // cb_product_active_if_not_active
            // 
            this.cb_product_active_if_not_active.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_product_active_if_not_active.Location = new System.Drawing.Point(8, 158);
            this.cb_product_active_if_not_active.Name = "cb_product_active_if_not_active";
            this.cb_product_active_if_not_active.Size = new System.Drawing.Size(504, 20);
            this.cb_product_active_if_not_active.TabIndex = 712;
            this.cb_product_active_if_not_active.Text = "Ved valg til en linje, gøre inaktiv vare aktiv";
            // 
            // cb_inven_location
            // 
            Appearance217.BackColor = System.Drawing.Color.White;
            this.cb_inven_location.Appearance = Appearance217;
            this.cb_inven_location.BackColor = System.Drawing.Color.White;
            this.cb_inven_location.Location = new System.Drawing.Point(321, 10);
            this.cb_inven_location.Name = "cb_inven_location";
            this.cb_inven_location.Size = new System.Drawing.Size(191, 21);
            this.cb_inven_location.TabIndex = 122;
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label89.Location = new System.Drawing.Point(8, 58);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(98, 13);
            this.label89.TabIndex = 711;
            this.label89.Text = "Produktkartotek";
            // 
            // cb_inven_count_only_active_items
            // 
            this.cb_inven_count_only_active_items.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_inven_count_only_active_items.Location = new System.Drawing.Point(8, 38);
            this.cb_inven_count_only_active_items.Name = "cb_inven_count_only_active_items";
            this.cb_inven_count_only_active_items.Size = new System.Drawing.Size(504, 20);
            this.cb_inven_count_only_active_items.TabIndex = 659;
            this.cb_inven_count_only_active_items.Text = "Lageroptælling kun på aktive vare?";
            // 
            // cb_update_web_shop_online
            // 
            this.cb_update_web_shop_online.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_update_web_shop_online.Location = new System.Drawing.Point(8, 97);
            this.cb_update_web_shop_online.Name = "cb_update_web_shop_online";
            this.cb_update_web_shop_online.Size = new System.Drawing.Size(504, 20);
            this.cb_update_web_shop_online.TabIndex = 661;
            this.cb_update_web_shop_online.Text = "Opdater/Opret webshop online (Ved gem af vare)";
            // 
            // cb_update_mobile_app_online
            // 
            this.cb_update_mobile_app_online.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_update_mobile_app_online.Location = new System.Drawing.Point(8, 74);
            this.cb_update_mobile_app_online.Name = "cb_update_mobile_app_online";
            this.cb_update_mobile_app_online.Size = new System.Drawing.Size(504, 20);
            this.cb_update_mobile_app_online.TabIndex = 660;
            this.cb_update_mobile_app_online.Text = "Opdater/Opret mobil app online (Ved gem af vare)";
            // 
            // ultraTabPageControl16
            // 
            this.ultraTabPageControl16.Controls.Add(this.PnlWorkorderGenerelScroll);
            this.ultraTabPageControl16.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl16.Name = "ultraTabPageControl16";
            this.ultraTabPageControl16.Size = new System.Drawing.Size(777, 679);
            // 
            // PnlWorkorderGenerelScroll
            // 
            this.PnlWorkorderGenerelScroll.AutoScroll = true;
            // 
            // PnlWorkorderGenerelScroll.ClientArea
            // 
            this.PnlWorkorderGenerelScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox41);
            this.PnlWorkorderGenerelScroll.ClientArea.Controls.Add(this.GbProductSurcharge);
            this.PnlWorkorderGenerelScroll.ClientArea.Controls.Add(this.GbServiceSurcharge);
            this.PnlWorkorderGenerelScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox38);
            this.PnlWorkorderGenerelScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox37);
            this.PnlWorkorderGenerelScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox36);
            this.PnlWorkorderGenerelScroll.ClientArea.Controls.Add(this.GbProfit);
            this.PnlWorkorderGenerelScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox33);
            this.PnlWorkorderGenerelScroll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlWorkorderGenerelScroll.Location = new System.Drawing.Point(0, 0);
            this.PnlWorkorderGenerelScroll.Name = "PnlWorkorderGenerelScroll";
            this.PnlWorkorderGenerelScroll.Size = new System.Drawing.Size(777, 679);
            this.PnlWorkorderGenerelScroll.TabIndex = 563;
            // 
            // ultraExpandableGroupBox41
            // 
            this.ultraExpandableGroupBox41.Controls.Add(this.ultraExpandableGroupBoxPanel41);
            this.ultraExpandableGroupBox41.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraExpandableGroupBox41.ExpandedSize = new System.Drawing.Size(777, 523);
            this.ultraExpandableGroupBox41.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this.ultraExpandableGroupBox41.Location = new System.Drawing.Point(0, 1195);
            this.ultraExpandableGroupBox41.Name = "ultraExpandableGroupBox41";
            this.ultraExpandableGroupBox41.Size = new System.Drawing.Size(777, 523);
            this.ultraExpandableGroupBox41.TabIndex = 757;
            this.ultraExpandableGroupBox41.Text = "Indtastning af linjer";
            // 
            // ultraExpandableGroupBoxPanel41
            // 
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.cbx_WO_SubWoStatus_col_tab);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.cbx_WO_SubWoStatus_col);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.Lbl_WO_SubWoStatus_col);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.Cbx_wo_EstWorkHoursPct_col_tab);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.Cbx_wo_EstWorkHoursPct_col);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.Lbl_wo_EstWorkHoursPct_col);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.cbx_WO_serie_no_tab);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.cbx_WO_serie_no);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.label135);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.cbx_WO_batch_no_tab);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.cbx_WO_batch_no);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.label136);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.cb_wo_product_lines_auto_complete);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.cbx_WO_dimensions_tab);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.label82);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.cbx_WO_dimensions);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.label48);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.label94);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.cbx_WO_avance);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.cbx_WO_linetype_tab);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.label47);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.label85);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.cbx_WO_cost_price);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.cbx_WO_linedate_tab);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.label46);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.label44);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.cbx_WO_list_price);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.cbx_WO_price_tab);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.label45);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.cbx_WO_price);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.cbx_WO_avance_tab);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.label31);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.cbx_WO_cost_price_tab);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.cbx_WO_discount_tab);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.cbx_WO_list_price_tab);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.cbx_WO_discount);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.label41);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.label33);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.cbx_WO_unit);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.cbx_WO_description_tab);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.label40);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.cbx_WO_description);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.cbx_WO_note);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.label84);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.cbx_WO_unit_tab);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.cbx_WO_quantity_tab);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.cbx_WO_note_tab);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.cbx_WO_quantity);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.label32);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.label78);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.cbx_WO_location);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.cbx_WO_art_id_tab);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.cbx_WO_location_tab);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.cbx_WO_art_id);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.label49);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.label79);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.label50);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.label80);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.label81);
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.label83);
            this.ultraExpandableGroupBoxPanel41.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel41.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel41.Name = "ultraExpandableGroupBoxPanel41";
            this.ultraExpandableGroupBoxPanel41.Size = new System.Drawing.Size(771, 501);
            this.ultraExpandableGroupBoxPanel41.TabIndex = 0;
            // 
            // cbx_WO_SubWoStatus_col_tab
            // 
            this.cbx_WO_SubWoStatus_col_tab.Location = new System.Drawing.Point(203, 447);
            this.cbx_WO_SubWoStatus_col_tab.Name = "cbx_WO_SubWoStatus_col_tab";
            this.cbx_WO_SubWoStatus_col_tab.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_SubWoStatus_col_tab.TabIndex = 797;
            // 
            // cbx_WO_SubWoStatus_col
            // 
            this.cbx_WO_SubWoStatus_col.Location = new System.Drawing.Point(129, 447);
            this.cbx_WO_SubWoStatus_col.Name = "cbx_WO_SubWoStatus_col";
            this.cbx_WO_SubWoStatus_col.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_SubWoStatus_col.TabIndex = 796;
            // 
            // Lbl_WO_SubWoStatus_col
            // 
            this.Lbl_WO_SubWoStatus_col.AutoSize = true;
            this.Lbl_WO_SubWoStatus_col.Location = new System.Drawing.Point(7, 451);
            this.Lbl_WO_SubWoStatus_col.Name = "Lbl_WO_SubWoStatus_col";
            this.Lbl_WO_SubWoStatus_col.Size = new System.Drawing.Size(97, 13);
            this.Lbl_WO_SubWoStatus_col.TabIndex = 795;
            this.Lbl_WO_SubWoStatus_col.Text = "Arbejdsordre status";
            // 
            // Cbx_wo_EstWorkHoursPct_col_tab
            // 
            this.Cbx_wo_EstWorkHoursPct_col_tab.Location = new System.Drawing.Point(203, 174);
            this.Cbx_wo_EstWorkHoursPct_col_tab.Name = "Cbx_wo_EstWorkHoursPct_col_tab";
            this.Cbx_wo_EstWorkHoursPct_col_tab.Size = new System.Drawing.Size(17, 20);
            this.Cbx_wo_EstWorkHoursPct_col_tab.TabIndex = 794;
            // 
            // Cbx_wo_EstWorkHoursPct_col
            // 
            this.Cbx_wo_EstWorkHoursPct_col.Location = new System.Drawing.Point(129, 174);
            this.Cbx_wo_EstWorkHoursPct_col.Name = "Cbx_wo_EstWorkHoursPct_col";
            this.Cbx_wo_EstWorkHoursPct_col.Size = new System.Drawing.Size(17, 20);
            this.Cbx_wo_EstWorkHoursPct_col.TabIndex = 793;
            // 
            // Lbl_wo_EstWorkHoursPct_col
            // 
            this.Lbl_wo_EstWorkHoursPct_col.AutoSize = true;
            this.Lbl_wo_EstWorkHoursPct_col.Location = new System.Drawing.Point(8, 178);
            this.Lbl_wo_EstWorkHoursPct_col.Name = "Lbl_wo_EstWorkHoursPct_col";
            this.Lbl_wo_EstWorkHoursPct_col.Size = new System.Drawing.Size(44, 13);
            this.Lbl_wo_EstWorkHoursPct_col.TabIndex = 792;
            this.Lbl_wo_EstWorkHoursPct_col.Text = "P-Andel";
            // 
            // cbx_WO_serie_no_tab
            // 
            this.cbx_WO_serie_no_tab.Location = new System.Drawing.Point(203, 426);
            this.cbx_WO_serie_no_tab.Name = "cbx_WO_serie_no_tab";
            this.cbx_WO_serie_no_tab.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_serie_no_tab.TabIndex = 789;
            // 
            // cbx_WO_serie_no
            // 
            this.cbx_WO_serie_no.Location = new System.Drawing.Point(129, 426);
            this.cbx_WO_serie_no.Name = "cbx_WO_serie_no";
            this.cbx_WO_serie_no.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_serie_no.TabIndex = 788;
            // 
            // label135
            // 
            this.label135.AutoSize = true;
            this.label135.Location = new System.Drawing.Point(7, 430);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(46, 13);
            this.label135.TabIndex = 787;
            this.label135.Text = "Serie nr.";
            // 
            // cbx_WO_batch_no_tab
            // 
            this.cbx_WO_batch_no_tab.Location = new System.Drawing.Point(203, 405);
            this.cbx_WO_batch_no_tab.Name = "cbx_WO_batch_no_tab";
            this.cbx_WO_batch_no_tab.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_batch_no_tab.TabIndex = 786;
            // 
            // cbx_WO_batch_no
            // 
            this.cbx_WO_batch_no.Location = new System.Drawing.Point(129, 405);
            this.cbx_WO_batch_no.Name = "cbx_WO_batch_no";
            this.cbx_WO_batch_no.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_batch_no.TabIndex = 785;
            // 
            // label136
            // 
            this.label136.AutoSize = true;
            this.label136.Location = new System.Drawing.Point(7, 409);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(50, 13);
            this.label136.TabIndex = 784;
            this.label136.Text = "Batch nr.";
            // 
            // cb_wo_product_lines_auto_complete
            // 
            this.cb_wo_product_lines_auto_complete.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_wo_product_lines_auto_complete.Location = new System.Drawing.Point(8, 10);
            this.cb_wo_product_lines_auto_complete.Name = "cb_wo_product_lines_auto_complete";
            this.cb_wo_product_lines_auto_complete.Size = new System.Drawing.Size(574, 20);
            this.cb_wo_product_lines_auto_complete.TabIndex = 113;
            this.cb_wo_product_lines_auto_complete.Text = "Auto udfyld ved indtasting  af vare på linjer";
            // 
            // cbx_WO_dimensions_tab
            // 
            this.cbx_WO_dimensions_tab.Location = new System.Drawing.Point(203, 384);
            this.cbx_WO_dimensions_tab.Name = "cbx_WO_dimensions_tab";
            this.cbx_WO_dimensions_tab.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_dimensions_tab.TabIndex = 745;
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label82.Location = new System.Drawing.Point(8, 40);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(89, 13);
            this.label82.TabIndex = 709;
            this.label82.Text = "Kolonne navn:";
            // 
            // cbx_WO_dimensions
            // 
            this.cbx_WO_dimensions.Location = new System.Drawing.Point(129, 384);
            this.cbx_WO_dimensions.Name = "cbx_WO_dimensions";
            this.cbx_WO_dimensions.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_dimensions.TabIndex = 744;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(7, 260);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(44, 13);
            this.label48.TabIndex = 0;
            this.label48.Text = "Avance";
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(7, 388);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(56, 13);
            this.label94.TabIndex = 743;
            this.label94.Text = "Dimension";
            // 
            // cbx_WO_avance
            // 
            this.cbx_WO_avance.Location = new System.Drawing.Point(129, 258);
            this.cbx_WO_avance.Name = "cbx_WO_avance";
            this.cbx_WO_avance.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_avance.TabIndex = 1;
            // 
            // cbx_WO_linetype_tab
            // 
            this.cbx_WO_linetype_tab.Location = new System.Drawing.Point(203, 90);
            this.cbx_WO_linetype_tab.Name = "cbx_WO_linetype_tab";
            this.cbx_WO_linetype_tab.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_linetype_tab.TabIndex = 735;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(7, 218);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(44, 13);
            this.label47.TabIndex = 2;
            this.label47.Text = "Kostpris";
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(7, 90);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(49, 13);
            this.label85.TabIndex = 733;
            this.label85.Text = "Linjetype";
            // 
            // cbx_WO_cost_price
            // 
            this.cbx_WO_cost_price.Location = new System.Drawing.Point(129, 216);
            this.cbx_WO_cost_price.Name = "cbx_WO_cost_price";
            this.cbx_WO_cost_price.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_cost_price.TabIndex = 3;
            // 
            // cbx_WO_linedate_tab
            // 
            this.cbx_WO_linedate_tab.Location = new System.Drawing.Point(203, 69);
            this.cbx_WO_linedate_tab.Name = "cbx_WO_linedate_tab";
            this.cbx_WO_linedate_tab.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_linedate_tab.TabIndex = 732;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(7, 239);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(45, 13);
            this.label46.TabIndex = 4;
            this.label46.Text = "Listepris";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(7, 69);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(74, 13);
            this.label44.TabIndex = 730;
            this.label44.Text = "Leveringsdato";
            // 
            // cbx_WO_list_price
            // 
            this.cbx_WO_list_price.Location = new System.Drawing.Point(129, 237);
            this.cbx_WO_list_price.Name = "cbx_WO_list_price";
            this.cbx_WO_list_price.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_list_price.TabIndex = 5;
            // 
            // cbx_WO_price_tab
            // 
            this.cbx_WO_price_tab.Location = new System.Drawing.Point(203, 153);
            this.cbx_WO_price_tab.Name = "cbx_WO_price_tab";
            this.cbx_WO_price_tab.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_price_tab.TabIndex = 729;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(7, 282);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(106, 13);
            this.label45.TabIndex = 6;
            this.label45.Text = "Avance beregnes af:";
            // 
            // cbx_WO_price
            // 
            this.cbx_WO_price.Location = new System.Drawing.Point(129, 153);
            this.cbx_WO_price.Name = "cbx_WO_price";
            this.cbx_WO_price.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_price.TabIndex = 728;
            this.cbx_WO_price.Visible = false;
            // 
            // cbx_WO_avance_tab
            // 
            this.cbx_WO_avance_tab.Location = new System.Drawing.Point(203, 258);
            this.cbx_WO_avance_tab.Name = "cbx_WO_avance_tab";
            this.cbx_WO_avance_tab.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_avance_tab.TabIndex = 115;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(7, 155);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(24, 13);
            this.label31.TabIndex = 727;
            this.label31.Text = "Pris";
            // 
            // cbx_WO_cost_price_tab
            // 
            this.cbx_WO_cost_price_tab.Location = new System.Drawing.Point(203, 216);
            this.cbx_WO_cost_price_tab.Name = "cbx_WO_cost_price_tab";
            this.cbx_WO_cost_price_tab.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_cost_price_tab.TabIndex = 116;
            // 
            // cbx_WO_discount_tab
            // 
            this.cbx_WO_discount_tab.Location = new System.Drawing.Point(203, 195);
            this.cbx_WO_discount_tab.Name = "cbx_WO_discount_tab";
            this.cbx_WO_discount_tab.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_discount_tab.TabIndex = 726;
            // 
            // cbx_WO_list_price_tab
            // 
            this.cbx_WO_list_price_tab.Location = new System.Drawing.Point(203, 237);
            this.cbx_WO_list_price_tab.Name = "cbx_WO_list_price_tab";
            this.cbx_WO_list_price_tab.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_list_price_tab.TabIndex = 117;
            // 
            // cbx_WO_discount
            // 
            this.cbx_WO_discount.Location = new System.Drawing.Point(129, 195);
            this.cbx_WO_discount.Name = "cbx_WO_discount";
            this.cbx_WO_discount.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_discount.TabIndex = 725;
            this.cbx_WO_discount.Visible = false;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(7, 344);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(38, 13);
            this.label41.TabIndex = 121;
            this.label41.Text = "Enhed";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(7, 198);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(47, 13);
            this.label33.TabIndex = 724;
            this.label33.Text = "Rabat %";
            // 
            // cbx_WO_unit
            // 
            this.cbx_WO_unit.Location = new System.Drawing.Point(129, 342);
            this.cbx_WO_unit.Name = "cbx_WO_unit";
            this.cbx_WO_unit.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_unit.TabIndex = 122;
            // 
            // cbx_WO_description_tab
            // 
            this.cbx_WO_description_tab.Location = new System.Drawing.Point(203, 111);
            this.cbx_WO_description_tab.Name = "cbx_WO_description_tab";
            this.cbx_WO_description_tab.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_description_tab.TabIndex = 721;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(7, 323);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(58, 13);
            this.label40.TabIndex = 123;
            this.label40.Text = "Intern note";
            // 
            // cbx_WO_description
            // 
            this.cbx_WO_description.Location = new System.Drawing.Point(129, 111);
            this.cbx_WO_description.Name = "cbx_WO_description";
            this.cbx_WO_description.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_description.TabIndex = 720;
            this.cbx_WO_description.Visible = false;
            // 
            // cbx_WO_note
            // 
            this.cbx_WO_note.Location = new System.Drawing.Point(129, 321);
            this.cbx_WO_note.Name = "cbx_WO_note";
            this.cbx_WO_note.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_note.TabIndex = 124;
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(7, 113);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(60, 13);
            this.label84.TabIndex = 719;
            this.label84.Text = "Betegnelse";
            // 
            // cbx_WO_unit_tab
            // 
            this.cbx_WO_unit_tab.Location = new System.Drawing.Point(203, 342);
            this.cbx_WO_unit_tab.Name = "cbx_WO_unit_tab";
            this.cbx_WO_unit_tab.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_unit_tab.TabIndex = 125;
            // 
            // cbx_WO_quantity_tab
            // 
            this.cbx_WO_quantity_tab.Location = new System.Drawing.Point(203, 132);
            this.cbx_WO_quantity_tab.Name = "cbx_WO_quantity_tab";
            this.cbx_WO_quantity_tab.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_quantity_tab.TabIndex = 718;
            // 
            // cbx_WO_note_tab
            // 
            this.cbx_WO_note_tab.Location = new System.Drawing.Point(203, 321);
            this.cbx_WO_note_tab.Name = "cbx_WO_note_tab";
            this.cbx_WO_note_tab.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_note_tab.TabIndex = 126;
            // 
            // cbx_WO_quantity
            // 
            this.cbx_WO_quantity.Location = new System.Drawing.Point(129, 132);
            this.cbx_WO_quantity.Name = "cbx_WO_quantity";
            this.cbx_WO_quantity.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_quantity.TabIndex = 717;
            this.cbx_WO_quantity.Visible = false;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(7, 365);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(54, 13);
            this.label32.TabIndex = 129;
            this.label32.Text = "Lagersted";
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(7, 134);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(31, 13);
            this.label78.TabIndex = 716;
            this.label78.Text = "Antal";
            // 
            // cbx_WO_location
            // 
            this.cbx_WO_location.Location = new System.Drawing.Point(129, 363);
            this.cbx_WO_location.Name = "cbx_WO_location";
            this.cbx_WO_location.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_location.TabIndex = 130;
            // 
            // cbx_WO_art_id_tab
            // 
            this.cbx_WO_art_id_tab.Location = new System.Drawing.Point(203, 300);
            this.cbx_WO_art_id_tab.Name = "cbx_WO_art_id_tab";
            this.cbx_WO_art_id_tab.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_art_id_tab.TabIndex = 715;
            this.cbx_WO_art_id_tab.Visible = false;
            // 
            // cbx_WO_location_tab
            // 
            this.cbx_WO_location_tab.Location = new System.Drawing.Point(203, 363);
            this.cbx_WO_location_tab.Name = "cbx_WO_location_tab";
            this.cbx_WO_location_tab.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_location_tab.TabIndex = 131;
            // 
            // cbx_WO_art_id
            // 
            this.cbx_WO_art_id.Location = new System.Drawing.Point(129, 300);
            this.cbx_WO_art_id.Name = "cbx_WO_art_id";
            this.cbx_WO_art_id.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_art_id.TabIndex = 714;
            this.cbx_WO_art_id.Visible = false;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label49.Location = new System.Drawing.Point(126, 282);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(103, 13);
            this.label49.TabIndex = 697;
            this.label49.Text = "(Se salgsopsætning)";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(7, 302);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(20, 13);
            this.label79.TabIndex = 713;
            this.label79.Text = "Art";
            this.label79.Visible = false;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label50.Location = new System.Drawing.Point(8, 476);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(396, 13);
            this.label50.TabIndex = 698;
            this.label50.Text = "OBS: Denne opsætning bør være ens med indtastning af linjer fra Salgs opsætning";
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label80.Location = new System.Drawing.Point(187, 40);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(53, 13);
            this.label80.TabIndex = 711;
            this.label80.Text = "Tabstop";
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label81.Location = new System.Drawing.Point(117, 40);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(41, 13);
            this.label81.TabIndex = 710;
            this.label81.Text = "Synlig";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(2, 44);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(241, 13);
            this.label83.TabIndex = 712;
            this.label83.Text = "_______________________________________";
            // 
            // GbProductSurcharge
            // 
            this.GbProductSurcharge.Controls.Add(this.ultraExpandableGroupBoxPanel40);
            this.GbProductSurcharge.Dock = System.Windows.Forms.DockStyle.Top;
            this.GbProductSurcharge.ExpandedSize = new System.Drawing.Size(777, 123);
            this.GbProductSurcharge.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this.GbProductSurcharge.Location = new System.Drawing.Point(0, 1072);
            this.GbProductSurcharge.Name = "GbProductSurcharge";
            this.GbProductSurcharge.Size = new System.Drawing.Size(777, 123);
            this.GbProductSurcharge.TabIndex = 756;
            this.GbProductSurcharge.Text = "Vare tillæg";
            // 
            // ultraExpandableGroupBoxPanel40
            // 
            this.ultraExpandableGroupBoxPanel40.Controls.Add(this.label53);
            this.ultraExpandableGroupBoxPanel40.Controls.Add(this.label218);
            this.ultraExpandableGroupBoxPanel40.Controls.Add(this.label220);
            this.ultraExpandableGroupBoxPanel40.Controls.Add(this.TbxWoProductSurchargePct);
            this.ultraExpandableGroupBoxPanel40.Controls.Add(this.TbxWoProductSurchargeProduct);
        }
    }
}
