/*
 * Lays out settings-form controls: group boxes docked to the top, their panels, labels,
 * checkboxes, two lookup text boxes with key handlers, and decimal spinners.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Parameters;
using LicensLib;
using Landaro.Utilities;
using Landaro.Functions;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Landaro.Shared_forms;
using Infragistics.Shared;
using GlobalFormLib.Forms;
using Landaro.Shared_forms.Classes;

namespace Landaro.Shared_forms
{
    public partial class landaro_settings_form : Form
    {
        /// <summary>
        /// Decimal spinners accept 2 to 5 and show "2" when empty; period items carry short values
        /// 1 to 6, and search-method items carry int values 0 and 1.
        /// </summary>
        private void InitializeComponentPart14()
        {
            // ultraExpandableGroupBox47
            this.ultraExpandableGroupBox47.Location = new System.Drawing.Point(0, 971);
            this.ultraExpandableGroupBox47.Name = "ultraExpandableGroupBox47";
            this.ultraExpandableGroupBox47.Size = new System.Drawing.Size(777, 21);
            this.ultraExpandableGroupBox47.TabIndex = 1069;
            this.ultraExpandableGroupBox47.Text = "Auto update Landaro";
            this.ultraExpandableGroupBox47.Visible = false;

            // ultraExpandableGroupBoxPanel59
            this.ultraExpandableGroupBoxPanel59.Controls.Add(this.cbx_landaro_auto_update);
            this.ultraExpandableGroupBoxPanel59.Controls.Add(this.label60);
            this.ultraExpandableGroupBoxPanel59.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel59.Name = "ultraExpandableGroupBoxPanel59";
            this.ultraExpandableGroupBoxPanel59.Size = new System.Drawing.Size(738, 47);
            this.ultraExpandableGroupBoxPanel59.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel59.Visible = false;

            // cbx_landaro_auto_update
            this.cbx_landaro_auto_update.Location = new System.Drawing.Point(389, 7);
            this.cbx_landaro_auto_update.Name = "cbx_landaro_auto_update";
            this.cbx_landaro_auto_update.Size = new System.Drawing.Size(17, 20);
            this.cbx_landaro_auto_update.TabIndex = 113;

            // label60
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(8, 11);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(175, 13);
            this.label60.TabIndex = 112;
            this.label60.Text = "Auto opdatering ved opstart af Landaro";

            // ultraExpandableGroupBox56
            this.ultraExpandableGroupBox56.Controls.Add(this.ultraExpandableGroupBoxPanel69);
            this.ultraExpandableGroupBox56.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraExpandableGroupBox56.ExpandedSize = new System.Drawing.Size(777, 136);
            this.ultraExpandableGroupBox56.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this.ultraExpandableGroupBox56.Location = new System.Drawing.Point(0, 835);
            this.ultraExpandableGroupBox56.Name = "ultraExpandableGroupBox56";
            this.ultraExpandableGroupBox56.Size = new System.Drawing.Size(777, 136);
            this.ultraExpandableGroupBox56.TabIndex = 1076;
            this.ultraExpandableGroupBox56.Text = "API";

            // ultraExpandableGroupBoxPanel69
            this.ultraExpandableGroupBoxPanel69.Controls.Add(this.ultraLabel34);
            this.ultraExpandableGroupBoxPanel69.Controls.Add(this.ultraLabel35);
            this.ultraExpandableGroupBoxPanel69.Controls.Add(this.ultraLabel36);
            this.ultraExpandableGroupBoxPanel69.Controls.Add(this.TbxApiDefaultCustomer);
            this.ultraExpandableGroupBoxPanel69.Controls.Add(this.lbl_default_product);
            this.ultraExpandableGroupBoxPanel69.Controls.Add(this.TbxApiDefaultProduct);
            this.ultraExpandableGroupBoxPanel69.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel69.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel69.Name = "ultraExpandableGroupBoxPanel69";
            this.ultraExpandableGroupBoxPanel69.Size = new System.Drawing.Size(771, 114);
            this.ultraExpandableGroupBoxPanel69.TabIndex = 0;

            // ultraLabel34
            this.ultraLabel34.AutoSize = true;
            this.ultraLabel34.Location = new System.Drawing.Point(248, 41);
            this.ultraLabel34.Name = "ultraLabel34";
            this.ultraLabel34.Size = new System.Drawing.Size(52, 14);
            this.ultraLabel34.TabIndex = 673;
            this.ultraLabel34.Text = "(F5=Søg)";

            // ultraLabel35
            this.ultraLabel35.AutoSize = true;
            this.ultraLabel35.Location = new System.Drawing.Point(248, 14);
            this.ultraLabel35.Name = "ultraLabel35";
            this.ultraLabel35.Size = new System.Drawing.Size(52, 14);
            this.ultraLabel35.TabIndex = 672;
            this.ultraLabel35.Text = "(F5=Søg)";

            // ultraLabel36
            this.ultraLabel36.Appearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel36.AutoSize = true;
            this.ultraLabel36.Location = new System.Drawing.Point(8, 41);
            this.ultraLabel36.Name = "ultraLabel36";
            this.ultraLabel36.Size = new System.Drawing.Size(88, 14);
            this.ultraLabel36.TabIndex = 671;
            this.ultraLabel36.Text = "Standard debitor";

            // TbxApiDefaultCustomer
            this.TbxApiDefaultCustomer.Appearance.BackColor = System.Drawing.Color.White;
            this.TbxApiDefaultCustomer.Appearance.BackColor2 = System.Drawing.Color.White;
            this.TbxApiDefaultCustomer.Appearance.ForeColor = System.Drawing.Color.Black;
            this.TbxApiDefaultCustomer.Appearance.ForeColorDisabled = System.Drawing.Color.Black;
            this.TbxApiDefaultCustomer.Appearance.TextHAlignAsString = "Left";
            this.TbxApiDefaultCustomer.BackColor = System.Drawing.Color.White;
            this.TbxApiDefaultCustomer.Location = new System.Drawing.Point(108, 37);
            this.TbxApiDefaultCustomer.Name = "TbxApiDefaultCustomer";
            this.TbxApiDefaultCustomer.Size = new System.Drawing.Size(134, 21);
            this.TbxApiDefaultCustomer.TabIndex = 20;
            this.TbxApiDefaultCustomer.KeyDown += new KeyEventHandler(TbxApiDefaultSupplier_KeyDown);

            // lbl_default_product
            this.lbl_default_product.Appearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.lbl_default_product.AutoSize = true;
            this.lbl_default_product.Location = new System.Drawing.Point(8, 14);
            this.lbl_default_product.Name = "lbl_default_product";
            this.lbl_default_product.Size = new System.Drawing.Size(75, 14);
            this.lbl_default_product.TabIndex = 669;
            this.lbl_default_product.Text = "Standard vare";

            // TbxApiDefaultProduct
            this.TbxApiDefaultProduct.Appearance.BackColor = System.Drawing.Color.White;
            this.TbxApiDefaultProduct.Appearance.BackColor2 = System.Drawing.Color.White;
            this.TbxApiDefaultProduct.Appearance.ForeColor = System.Drawing.Color.Black;
            this.TbxApiDefaultProduct.Appearance.ForeColorDisabled = System.Drawing.Color.Black;
            this.TbxApiDefaultProduct.Appearance.TextHAlignAsString = "Left";
            this.TbxApiDefaultProduct.BackColor = System.Drawing.Color.White;
            this.TbxApiDefaultProduct.Location = new System.Drawing.Point(108, 10);
            this.TbxApiDefaultProduct.Name = "TbxApiDefaultProduct";
            this.TbxApiDefaultProduct.Size = new System.Drawing.Size(134, 21);
            this.TbxApiDefaultProduct.TabIndex = 10;
            this.TbxApiDefaultProduct.KeyDown += new KeyEventHandler(TbxApiDefaultProduct_KeyDown);

            // ultraExpandableGroupBox53
            this.ultraExpandableGroupBox53.Controls.Add(this.ultraExpandableGroupBoxPanel65);
            this.ultraExpandableGroupBox53.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraExpandableGroupBox53.ExpandedSize = new System.Drawing.Size(777, 136);
            this.ultraExpandableGroupBox53.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this.ultraExpandableGroupBox53.Location = new System.Drawing.Point(0, 699);
            this.ultraExpandableGroupBox53.Name = "ultraExpandableGroupBox53";
            this.ultraExpandableGroupBox53.Size = new System.Drawing.Size(777, 136);
            this.ultraExpandableGroupBox53.TabIndex = 1075;
            this.ultraExpandableGroupBox53.Text = "Userinfo service";

            // ultraExpandableGroupBoxPanel65
            this.ultraExpandableGroupBoxPanel65.Controls.Add(this.label175);
            this.ultraExpandableGroupBoxPanel65.Controls.Add(this.label169);
            this.ultraExpandableGroupBoxPanel65.Controls.Add(this.cbx_use_user_info);
            this.ultraExpandableGroupBoxPanel65.Controls.Add(this.label173);
            this.ultraExpandableGroupBoxPanel65.Controls.Add(this.label172);
            this.ultraExpandableGroupBoxPanel65.Controls.Add(this.label171);
            this.ultraExpandableGroupBoxPanel65.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel65.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel65.Name = "ultraExpandableGroupBoxPanel65";
            this.ultraExpandableGroupBoxPanel65.Size = new System.Drawing.Size(771, 114);
            this.ultraExpandableGroupBoxPanel65.TabIndex = 0;

            // label175
            this.label175.AutoSize = true;
            this.label175.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.label175.Location = new System.Drawing.Point(8, 86);
            this.label175.Name = "label175";
            this.label175.Size = new System.Drawing.Size(237, 13);
            this.label175.TabIndex = 1048;
            this.label175.Text = "Ved næste opstart vil varemmeret blive markeret.";

            // label169
            this.label169.AutoSize = true;
            this.label169.Location = new System.Drawing.Point(8, 14);
            this.label169.Name = "label169";
            this.label169.Size = new System.Drawing.Size(119, 13);
            this.label169.TabIndex = 112;
            this.label169.Text = "Brug systemet userinfo?";

            // cbx_use_user_info
            this.cbx_use_user_info.Location = new System.Drawing.Point(389, 10);
            this.cbx_use_user_info.Name = "cbx_use_user_info";
            this.cbx_use_user_info.Size = new System.Drawing.Size(17, 20);
            this.cbx_use_user_info.TabIndex = 113;

            // label173
            this.label173.AutoSize = true;
            this.label173.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.label173.Location = new System.Drawing.Point(8, 70);
            this.label173.Name = "label173";
            this.label173.Size = new System.Drawing.Size(347, 13);
            this.label173.TabIndex = 1046;
            this.label173.Text = "Eks. Huske sidste aktive varenummer, da lagerkartotek blev lukket ned.";

            // label172
            this.label172.AutoSize = true;
            this.label172.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label172.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.label172.Location = new System.Drawing.Point(8, 39);
            this.label172.Name = "label172";
            this.label172.Size = new System.Drawing.Size(111, 13);
            this.label172.TabIndex = 1043;
            this.label172.Text = "Userinfo systemet:";

            // label171
            this.label171.AutoSize = true;
            this.label171.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.label171.Location = new System.Drawing.Point(8, 54);
            this.label171.Name = "label171";
            this.label171.Size = new System.Drawing.Size(348, 13);
            this.label171.TabIndex = 1044;
            this.label171.Text = "Systemet indeholder funktioner, som husker handlinger i Landaro Business+.";

            // ultraExpandableGroupBox52
            this.ultraExpandableGroupBox52.Controls.Add(this.ultraExpandableGroupBoxPanel64);
            this.ultraExpandableGroupBox52.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraExpandableGroupBox52.ExpandedSize = new System.Drawing.Size(777, 157);
            this.ultraExpandableGroupBox52.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this.ultraExpandableGroupBox52.Location = new System.Drawing.Point(0, 542);
            this.ultraExpandableGroupBox52.Name = "ultraExpandableGroupBox52";
            this.ultraExpandableGroupBox52.Size = new System.Drawing.Size(777, 157);
            this.ultraExpandableGroupBox52.TabIndex = 1074;
            this.ultraExpandableGroupBox52.Text = "Antal decimaler i Landaro (Købs -faktura -ordre)";

            // ultraExpandableGroupBoxPanel64
            this.ultraExpandableGroupBoxPanel64.Controls.Add(this.label243);
            this.ultraExpandableGroupBoxPanel64.Controls.Add(this.label242);
            this.ultraExpandableGroupBoxPanel64.Controls.Add(this.tb_use_decimals_purch_display);
            this.ultraExpandableGroupBoxPanel64.Controls.Add(this.tb_use_decimals_purch_edit);
            this.ultraExpandableGroupBoxPanel64.Controls.Add(this.label151);
            this.ultraExpandableGroupBoxPanel64.Controls.Add(this.label150);
            this.ultraExpandableGroupBoxPanel64.Controls.Add(this.label149);
            this.ultraExpandableGroupBoxPanel64.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel64.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel64.Name = "ultraExpandableGroupBoxPanel64";
            this.ultraExpandableGroupBoxPanel64.Size = new System.Drawing.Size(771, 135);
            this.ultraExpandableGroupBoxPanel64.TabIndex = 0;

            // label243
            this.label243.AutoSize = true;
            this.label243.Location = new System.Drawing.Point(316, 10);
            this.label243.Name = "label243";
            this.label243.Size = new System.Drawing.Size(96, 13);
            this.label243.TabIndex = 1048;
            this.label243.Text = "{Min 2} og {Max 5}";

            // label242
            this.label242.AutoSize = true;
            this.label242.Location = new System.Drawing.Point(8, 60);
            this.label242.Name = "label242";
            this.label242.Size = new System.Drawing.Size(134, 13);
            this.label242.TabIndex = 1047;
            this.label242.Text = "Antal decimaler (redigering)";

            // tb_use_decimals_purch_display
            this.tb_use_decimals_purch_display.Appearance.BackColor = System.Drawing.Color.White;
            this.tb_use_decimals_purch_display.BackColor = System.Drawing.Color.White;
            this.tb_use_decimals_purch_display.Location = new System.Drawing.Point(325, 29);
            this.tb_use_decimals_purch_display.MaskInput = "nnnnnnnnn";
            this.tb_use_decimals_purch_display.MaxValue = 5;
            this.tb_use_decimals_purch_display.MinValue = 2;
            this.tb_use_decimals_purch_display.Name = "tb_use_decimals_purch_display";
            this.tb_use_decimals_purch_display.Nullable = true;
            this.tb_use_decimals_purch_display.NullText = "2";
            this.tb_use_decimals_purch_display.PromptChar = ' ';
            this.tb_use_decimals_purch_display.Size = new System.Drawing.Size(77, 21);
            this.tb_use_decimals_purch_display.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.tb_use_decimals_purch_display.TabIndex = 1038;
            this.tb_use_decimals_purch_display.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;

            // tb_use_decimals_purch_edit
            this.tb_use_decimals_purch_edit.Appearance.BackColor = System.Drawing.Color.White;
            this.tb_use_decimals_purch_edit.BackColor = System.Drawing.Color.White;
            this.tb_use_decimals_purch_edit.Location = new System.Drawing.Point(325, 56);
            this.tb_use_decimals_purch_edit.MaskInput = "nnnnnnnnn";
            this.tb_use_decimals_purch_edit.MaxValue = 5;
            this.tb_use_decimals_purch_edit.MinValue = 2;
            this.tb_use_decimals_purch_edit.Name = "tb_use_decimals_purch_edit";
            this.tb_use_decimals_purch_edit.Nullable = true;
            this.tb_use_decimals_purch_edit.NullText = "2";
            this.tb_use_decimals_purch_edit.PromptChar = ' ';
            this.tb_use_decimals_purch_edit.Size = new System.Drawing.Size(77, 21);
            this.tb_use_decimals_purch_edit.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.tb_use_decimals_purch_edit.TabIndex = 1046;
            this.tb_use_decimals_purch_edit.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;

            // label151
            this.label151.AutoSize = true;
            this.label151.Location = new System.Drawing.Point(8, 33);
            this.label151.Name = "label151";
            this.label151.Size = new System.Drawing.Size(121, 13);
            this.label151.TabIndex = 1039;
            this.label151.Text = "Antal decimaler (visning)";

            // label150
            this.label150.AutoSize = true;
            this.label150.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.label150.Location = new System.Drawing.Point(8, 94);
            this.label150.Name = "label150";
            this.label150.Size = new System.Drawing.Size(173, 13);
            this.label150.TabIndex = 1040;
            this.label150.Text = "NB: Hvis decimal antal nedsættes!!";

            // label149
            this.label149.AutoSize = true;
            this.label149.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.label149.Location = new System.Drawing.Point(8, 107);
            this.label149.Name = "label149";
            this.label149.Size = new System.Drawing.Size(404, 13);
            this.label149.TabIndex = 1041;
            this.label149.Text = "Linjer indtastet før denne ændring, bliver ikke automatisk  ændret eller genberegnet!!";

            // ultraExpandableGroupBox51
            this.ultraExpandableGroupBox51.Controls.Add(this.ultraExpandableGroupBoxPanel63);
            this.ultraExpandableGroupBox51.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraExpandableGroupBox51.ExpandedSize = new System.Drawing.Size(777, 161);
            this.ultraExpandableGroupBox51.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this.ultraExpandableGroupBox51.Location = new System.Drawing.Point(0, 381);
            this.ultraExpandableGroupBox51.Name = "ultraExpandableGroupBox51";
            this.ultraExpandableGroupBox51.Size = new System.Drawing.Size(777, 161);
            this.ultraExpandableGroupBox51.TabIndex = 1073;
            this.ultraExpandableGroupBox51.Text = "Antal decimaler i Landaro (Generelt)";

            // ultraExpandableGroupBoxPanel63
            this.ultraExpandableGroupBoxPanel63.Controls.Add(this.label241);
            this.ultraExpandableGroupBoxPanel63.Controls.Add(this.label240);
            this.ultraExpandableGroupBoxPanel63.Controls.Add(this.tb_use_decimals_edit);
            this.ultraExpandableGroupBoxPanel63.Controls.Add(this.tb_use_decimals_display);
            this.ultraExpandableGroupBoxPanel63.Controls.Add(this.label140);
            this.ultraExpandableGroupBoxPanel63.Controls.Add(this.label143);
            this.ultraExpandableGroupBoxPanel63.Controls.Add(this.label142);
            this.ultraExpandableGroupBoxPanel63.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel63.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel63.Name = "ultraExpandableGroupBoxPanel63";
            this.ultraExpandableGroupBoxPanel63.Size = new System.Drawing.Size(771, 139);
            this.ultraExpandableGroupBoxPanel63.TabIndex = 0;

            // label241
            this.label241.AutoSize = true;
            this.label241.Location = new System.Drawing.Point(8, 61);
            this.label241.Name = "label241";
            this.label241.Size = new System.Drawing.Size(134, 13);
            this.label241.TabIndex = 1045;
            this.label241.Text = "Antal decimaler (redigering)";

            // label240
            this.label240.AutoSize = true;
            this.label240.Location = new System.Drawing.Point(318, 11);
            this.label240.Name = "label240";
            this.label240.Size = new System.Drawing.Size(96, 13);
            this.label240.TabIndex = 1043;
            this.label240.Text = "{Min 2} og {Max 5}";

            // tb_use_decimals_edit
            this.tb_use_decimals_edit.Appearance.BackColor = System.Drawing.Color.White;
            this.tb_use_decimals_edit.BackColor = System.Drawing.Color.White;
            this.tb_use_decimals_edit.Location = new System.Drawing.Point(325, 57);
            this.tb_use_decimals_edit.MaskInput = "nnnnnnnnn";
            this.tb_use_decimals_edit.MaxValue = 5;
            this.tb_use_decimals_edit.MinValue = 2;
            this.tb_use_decimals_edit.Name = "tb_use_decimals_edit";
            this.tb_use_decimals_edit.Nullable = true;
            this.tb_use_decimals_edit.NullText = "2";
            this.tb_use_decimals_edit.PromptChar = ' ';
            this.tb_use_decimals_edit.Size = new System.Drawing.Size(77, 21);
            this.tb_use_decimals_edit.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.tb_use_decimals_edit.TabIndex = 1044;
            this.tb_use_decimals_edit.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;

            // tb_use_decimals_display
            this.tb_use_decimals_display.Appearance.BackColor = System.Drawing.Color.White;
            this.tb_use_decimals_display.BackColor = System.Drawing.Color.White;
            this.tb_use_decimals_display.Location = new System.Drawing.Point(325, 30);
            this.tb_use_decimals_display.MaskInput = "nnnnnnnnn";
            this.tb_use_decimals_display.MaxValue = 5;
            this.tb_use_decimals_display.MinValue = 2;
            this.tb_use_decimals_display.Name = "tb_use_decimals_display";
            this.tb_use_decimals_display.Nullable = true;
            this.tb_use_decimals_display.NullText = "2";
            this.tb_use_decimals_display.PromptChar = ' ';
            this.tb_use_decimals_display.Size = new System.Drawing.Size(77, 21);
            this.tb_use_decimals_display.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.tb_use_decimals_display.TabIndex = 1038;
            this.tb_use_decimals_display.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;

            // label140
            this.label140.AutoSize = true;
            this.label140.Location = new System.Drawing.Point(8, 34);
            this.label140.Name = "label140";
            this.label140.Size = new System.Drawing.Size(121, 13);
            this.label140.TabIndex = 1039;
            this.label140.Text = "Antal decimaler (visning)";

            // label143
            this.label143.AutoSize = true;
            this.label143.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.label143.Location = new System.Drawing.Point(8, 90);
            this.label143.Name = "label143";
            this.label143.Size = new System.Drawing.Size(173, 13);
            this.label143.TabIndex = 1040;
            this.label143.Text = "NB: Hvis decimal antal nedsættes!!";

            // label142
            this.label142.AutoSize = true;
            this.label142.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.label142.Location = new System.Drawing.Point(8, 105);
            this.label142.Name = "label142";
            this.label142.Size = new System.Drawing.Size(404, 13);
            this.label142.TabIndex = 1041;
            this.label142.Text = "Linjer indtastet før denne ændring, bliver ikke automatisk  ændret eller genberegnet!!";

            // ultraExpandableGroupBox50
            this.ultraExpandableGroupBox50.Controls.Add(this.ultraExpandableGroupBoxPanel62);
            this.ultraExpandableGroupBox50.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraExpandableGroupBox50.ExpandedSize = new System.Drawing.Size(777, 73);
            this.ultraExpandableGroupBox50.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this.ultraExpandableGroupBox50.Location = new System.Drawing.Point(0, 308);
            this.ultraExpandableGroupBox50.Name = "ultraExpandableGroupBox50";
            this.ultraExpandableGroupBox50.Size = new System.Drawing.Size(777, 73);
            this.ultraExpandableGroupBox50.TabIndex = 1072;
            this.ultraExpandableGroupBox50.Text = "Vis i periode";

            // ultraExpandableGroupBoxPanel62
            this.ultraExpandableGroupBoxPanel62.Controls.Add(this.label213);
            this.ultraExpandableGroupBoxPanel62.Controls.Add(this.Cb_show_in_accounting_periods);
            this.ultraExpandableGroupBoxPanel62.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel62.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel62.Name = "ultraExpandableGroupBoxPanel62";
            this.ultraExpandableGroupBoxPanel62.Size = new System.Drawing.Size(771, 51);
            this.ultraExpandableGroupBoxPanel62.TabIndex = 0;

            // label213
            this.label213.AutoSize = true;
            this.label213.Location = new System.Drawing.Point(8, 14);
            this.label213.Name = "label213";
            this.label213.Size = new System.Drawing.Size(168, 13);
            this.label213.TabIndex = 116;
            this.label213.Text = "Standard visning af bogførte bilag ";

            // Cb_show_in_accounting_periods items
            var item1 = new Infragistics.Win.ValueListItem();
            item1.DataValue = (short)1;
            item1.DisplayText = "Iganværende regnskabsperiode";
            var item2 = new Infragistics.Win.ValueListItem();
            item2.DataValue = (short)2;
            item2.DisplayText = "Sidste 2 regnskabsperioder";
            var item3 = new Infragistics.Win.ValueListItem();
            item3.DataValue = (short)3;
            item3.DisplayText = "Sidste 3 regnskabsperioder";
            var item4 = new Infragistics.Win.ValueListItem();
            item4.DataValue = (short)4;
            item4.DisplayText = "Sidste 4 regnskabsperioder";
            var item5 = new Infragistics.Win.ValueListItem();
            item5.DataValue = (short)5;
            item5.DisplayText = "Sidste 5 regnskabsperioder";
            var item6 = new Infragistics.Win.ValueListItem();
            item6.DataValue = (short)6;
            item6.DisplayText = "Sidste 6 regnskabsperioder";

            this.Cb_show_in_accounting_periods.Items.AddRange(new Infragistics.Win.ValueListItem[] { item1, item2, item3, item4, item5, item6 });
            this.Cb_show_in_accounting_periods.Location = new System.Drawing.Point(219, 10);
            this.Cb_show_in_accounting_periods.Name = "Cb_show_in_accounting_periods";
            this.Cb_show_in_accounting_periods.Size = new System.Drawing.Size(183, 21);
            this.Cb_show_in_accounting_periods.TabIndex = 115;

            // ultraExpandableGroupBox49
            this.ultraExpandableGroupBox49.Controls.Add(this.ultraExpandableGroupBoxPanel61);
            this.ultraExpandableGroupBox49.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraExpandableGroupBox49.ExpandedSize = new System.Drawing.Size(777, 72);
            this.ultraExpandableGroupBox49.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this.ultraExpandableGroupBox49.Location = new System.Drawing.Point(0, 236);
            this.ultraExpandableGroupBox49.Name = "ultraExpandableGroupBox49";
            this.ultraExpandableGroupBox49.Size = new System.Drawing.Size(777, 72);
            this.ultraExpandableGroupBox49.TabIndex = 1071;
            this.ultraExpandableGroupBox49.Text = "Dokumentstyring";

            // ultraExpandableGroupBoxPanel61
            this.ultraExpandableGroupBoxPanel61.Controls.Add(this.cbx_description_after_upload);
            this.ultraExpandableGroupBoxPanel61.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel61.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel61.Name = "ultraExpandableGroupBoxPanel61";
            this.ultraExpandableGroupBoxPanel61.Size = new System.Drawing.Size(771, 50);
            this.ultraExpandableGroupBoxPanel61.TabIndex = 0;

            // cbx_description_after_upload
            this.cbx_description_after_upload.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbx_description_after_upload.Location = new System.Drawing.Point(8, 10);
            this.cbx_description_after_upload.Name = "cbx_description_after_upload";
            this.cbx_description_after_upload.Size = new System.Drawing.Size(394, 20);
            this.cbx_description_after_upload.TabIndex = 113;
            this.cbx_description_after_upload.Text = "Vis beskrivelse popup efter uploadet et dokument";

            // ultraExpandableGroupBox48
            this.ultraExpandableGroupBox48.Controls.Add(this.ultraExpandableGroupBoxPanel60);
            this.ultraExpandableGroupBox48.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraExpandableGroupBox48.ExpandedSize = new System.Drawing.Size(777, 69);
            this.ultraExpandableGroupBox48.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this.ultraExpandableGroupBox48.Location = new System.Drawing.Point(0, 167);
            this.ultraExpandableGroupBox48.Name = "ultraExpandableGroupBox48";
            this.ultraExpandableGroupBox48.Size = new System.Drawing.Size(777, 69);
            this.ultraExpandableGroupBox48.TabIndex = 1070;
            this.ultraExpandableGroupBox48.Text = "Landaro opstart";

            // ultraExpandableGroupBoxPanel60
            this.ultraExpandableGroupBoxPanel60.Controls.Add(this.cbx_mailservice_on_startup);
            this.ultraExpandableGroupBoxPanel60.Controls.Add(this.label162);
            this.ultraExpandableGroupBoxPanel60.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel60.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel60.Name = "ultraExpandableGroupBoxPanel60";
            this.ultraExpandableGroupBoxPanel60.Size = new System.Drawing.Size(771, 47);
            this.ultraExpandableGroupBoxPanel60.TabIndex = 0;

            // cbx_mailservice_on_startup
            this.cbx_mailservice_on_startup.Location = new System.Drawing.Point(389, 10);
            this.cbx_mailservice_on_startup.Name = "cbx_mailservice_on_startup";
            this.cbx_mailservice_on_startup.Size = new System.Drawing.Size(17, 20);
            this.cbx_mailservice_on_startup.TabIndex = 113;

            // label162
            this.label162.AutoSize = true;
            this.label162.Location = new System.Drawing.Point(8, 14);
            this.label162.Name = "label162";
            this.label162.Size = new System.Drawing.Size(140, 13);
            this.label162.TabIndex = 112;
            this.label162.Text = "Start mailservice ved opstart";

            // ultraExpandableGroupBox54
            this.ultraExpandableGroupBox54.Controls.Add(this.ultraExpandableGroupBoxPanel67);
            this.ultraExpandableGroupBox54.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraExpandableGroupBox54.ExpandedSize = new System.Drawing.Size(777, 69);
            this.ultraExpandableGroupBox54.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this.ultraExpandableGroupBox54.Location = new System.Drawing.Point(0, 98);
            this.ultraExpandableGroupBox54.Name = "ultraExpandableGroupBox54";
            this.ultraExpandableGroupBox54.Size = new System.Drawing.Size(777, 69);
            this.ultraExpandableGroupBox54.TabIndex = 1076;
            this.ultraExpandableGroupBox54.Text = "Genberegn styklister";

            // ultraExpandableGroupBoxPanel67
            this.ultraExpandableGroupBoxPanel67.Controls.Add(this.CbxAutoUpdStykliste);
            this.ultraExpandableGroupBoxPanel67.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel67.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel67.Name = "ultraExpandableGroupBoxPanel67";
            this.ultraExpandableGroupBoxPanel67.Size = new System.Drawing.Size(771, 47);
            this.ultraExpandableGroupBoxPanel67.TabIndex = 0;

            // CbxAutoUpdStykliste
            this.CbxAutoUpdStykliste.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxAutoUpdStykliste.Location = new System.Drawing.Point(11, 12);
            this.CbxAutoUpdStykliste.Name = "CbxAutoUpdStykliste";
            this.CbxAutoUpdStykliste.Size = new System.Drawing.Size(445, 20);
            this.CbxAutoUpdStykliste.TabIndex = 113;
            this.CbxAutoUpdStykliste.Text = "Automatisk efterberegn styklisten når der bliver oprettet en linje en stykliste";

            // gb_f5_search
            this.gb_f5_search.Controls.Add(this.ultraExpandableGroupBoxPanel58);
            this.gb_f5_search.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_f5_search.ExpandedSize = new System.Drawing.Size(777, 98);
            this.gb_f5_search.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this.gb_f5_search.Location = new System.Drawing.Point(0, 0);
            this.gb_f5_search.Name = "gb_f5_search";
            this.gb_f5_search.Size = new System.Drawing.Size(777, 98);
            this.gb_f5_search.TabIndex = 1068;
            this.gb_f5_search.Text = "F5 søgning";

            // ultraExpandableGroupBoxPanel58
            this.ultraExpandableGroupBoxPanel58.Controls.Add(this.label54);
            this.ultraExpandableGroupBoxPanel58.Controls.Add(this.cb_searchtext_method);
            this.ultraExpandableGroupBoxPanel58.Controls.Add(this.label55);
            this.ultraExpandableGroupBoxPanel58.Controls.Add(this.cbx_single_search_field);
            this.ultraExpandableGroupBoxPanel58.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel58.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel58.Name = "ultraExpandableGroupBoxPanel58";
            this.ultraExpandableGroupBoxPanel58.Size = new System.Drawing.Size(771, 76);
            this.ultraExpandableGroupBoxPanel58.TabIndex = 0;

            // label54
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(8, 14);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(66, 13);
            this.label54.TabIndex = 116;
            this.label54.Text = "Søgeresultat";

            // cb_searchtext_method items
            var swItem1 = new Infragistics.Win.ValueListItem();
            swItem1.DataValue = 0;
            swItem1.DisplayText = "Starter med søgetekst";
            var swItem2 = new Infragistics.Win.ValueListItem();
            swItem2.DataValue = 1;
            swItem2.DisplayText = "Indeholder søgetekst";

            this.cb_searchtext_method.Items.AddRange(new Infragistics.Win.ValueListItem[] { swItem1, swItem2 });
            this.cb_searchtext_method.Location = new System.Drawing.Point(219, 10);
            this.cb_searchtext_method.Name = "cb_searchtext_method";
            this.cb_searchtext_method.Size = new System.Drawing.Size(183, 21);
            this.cb_searchtext_method.TabIndex = 115;

            // label55
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(8, 43);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(81, 13);
            this.label55.TabIndex = 112;
            this.label55.Text = "Kun et søge felt";

            // cbx_single_search_field
            this.cbx_single_search_field.Location = new System.Drawing.Point(389, 42);
            this.cbx_single_search_field.Name = "cbx_single_search_field";
            this.cbx_single_search_field.Size = new System.Drawing.Size(17, 20);
            this.cbx_single_search_field.TabIndex = 113;

            // ultraTabPageControl7
            this.ultraTabPageControl7.Controls.Add(this.PnlBackgroundWorkersScroll);
            this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(777, 679);

            // PnlBackgroundWorkersScroll
            this.PnlBackgroundWorkersScroll.AutoScroll = true;
            this.PnlBackgroundWorkersScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox57);
            this.PnlBackgroundWorkersScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox55);
            this.PnlBackgroundWorkersScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox46);
            this.PnlBackgroundWorkersScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox19);
            this.PnlBackgroundWorkersScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox34);
            this.PnlBackgroundWorkersScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox26);
            this.PnlBackgroundWorkersScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox11);
            this.PnlBackgroundWorkersScroll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlBackgroundWorkersScroll.Location = new System.Drawing.Point(0, 0);
            this.PnlBackgroundWorkersScroll.Name = "PnlBackgroundWorkersScroll";
            this.PnlBackgroundWorkersScroll.Size = new System.Drawing.Size(777, 679);
            this.PnlBackgroundWorkersScroll.TabIndex = 0;

            // ultraExpandableGroupBox57
            this.ultraExpandableGroupBox57.Controls.Add(this.ultraExpandableGroupBoxPanel70);
            this.ultraExpandableGroupBox57.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraExpandableGroupBox57.ExpandedSize = new System.Drawing.Size(777, 101);
            this.ultraExpandableGroupBox57.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this.ultraExpandableGroupBox57.Location = new System.Drawing.Point(0, 359);
            this.ultraExpandableGroupBox57.Name = "ultraExpandableGroupBox57";
            this.ultraExpandableGroupBox57.Size = new System.Drawing.Size(777, 101);
            this.ultraExpandableGroupBox57.TabIndex = 747;
            this.ultraExpandableGroupBox57.Text = "Apacta";

            // ultraExpandableGroupBoxPanel70
            this.ultraExpandableGroupBoxPanel70.Controls.Add(this.ultraLabel37);
            this.ultraExpandableGroupBoxPanel70.Controls.Add(this.cb_wo_apacta_background_userid);
            this.ultraExpandableGroupBoxPanel70.Controls.Add(this.cbx_wo_apacta_background_import);
            this.ultraExpandableGroupBoxPanel70.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel70.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel70.Name = "ultraExpandableGroupBoxPanel70";
            this.ultraExpandableGroupBoxPanel70.Size = new System.Drawing.Size(771, 79);
            this.ultraExpandableGroupBoxPanel70.TabIndex = 0;

            // ultraLabel37
            this.ultraLabel37.AutoSize = true;
            this.ultraLabel37.Location = new System.Drawing.Point(12, 40);
            this.ultraLabel37.Name = "ultraLabel37";
            this.ultraLabel37.Size = new System.Drawing.Size(278, 14);
            this.ultraLabel37.TabIndex = 709;
            this.ultraLabel37.Text = "Vælg brugeren der skal køre Apacta baggrundskørslen";

            // cb_wo_apacta_background_userid
            this.cb_wo_apacta_background_userid.DisplayLayout.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.cb_wo_apacta_background_userid.DisplayLayout.Appearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_wo_apacta_background_userid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_wo_apacta_background_userid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.cb_wo_apacta_background_userid.DisplayLayout.GroupByBox.Appearance.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.cb_wo_apacta_background_userid.DisplayLayout.GroupByBox.Appearance.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.cb_wo_apacta_background_userid.DisplayLayout.GroupByBox.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.cb_wo_apacta_background_userid.DisplayLayout.GroupByBox.Appearance.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_wo_apacta_background_userid.DisplayLayout.GroupByBox.BandLabelAppearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_wo_apacta_background_userid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_wo_apacta_background_userid.DisplayLayout.GroupByBox.PromptAppearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.cb_wo_apacta_background_userid.DisplayLayout.GroupByBox.PromptAppearance.BackColor2 = System.Drawing.SystemColors.Control;
            this.cb_wo_apacta_background_userid.DisplayLayout.GroupByBox.PromptAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            this.cb_wo_apacta_background_userid.DisplayLayout.GroupByBox.PromptAppearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_wo_apacta_background_userid.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_wo_apacta_background_userid.DisplayLayout.MaxRowScrollRegions = 1;
            this.cb_wo_apacta_background_userid.DisplayLayout.Override.ActiveCellAppearance.BackColor = System.Drawing.SystemColors.Window;
            this.cb_wo_apacta_background_userid.DisplayLayout.Override.ActiveCellAppearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_wo_apacta_background_userid.DisplayLayout.Override.ActiveRowAppearance.BackColor = System.Drawing.SystemColors.Highlight;
            this.cb_wo_apacta_background_userid.DisplayLayout.Override.ActiveRowAppearance.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_wo_apacta_background_userid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.cb_wo_apacta_background_userid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.cb_wo_apacta_background_userid.DisplayLayout.Override.CardAreaAppearance.BackColor = System.Drawing.SystemColors.Window;
            this.cb_wo_apacta_background_userid.DisplayLayout.Override.CellAppearance.BorderColor = System.Drawing.Color.Silver;
            this.cb_wo_apacta_background_userid.DisplayLayout.Override.CellAppearance.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_wo_apacta_background_userid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_wo_apacta_background_userid.DisplayLayout.Override.CellPadding = 0;
            this.cb_wo_apacta_background_userid.DisplayLayout.Override.GroupByRowAppearance.BackColor = System.Drawing.SystemColors.Control;
            this.cb_wo_apacta_background_userid.DisplayLayout.Override.GroupByRowAppearance.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.cb_wo_apacta_background_userid.DisplayLayout.Override.GroupByRowAppearance.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            this.cb_wo_apacta_background_userid.DisplayLayout.Override.GroupByRowAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            this.cb_wo_apacta_background_userid.DisplayLayout.Override.GroupByRowAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_wo_apacta_background_userid.DisplayLayout.Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            this.cb_wo_apacta_background_userid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_wo_apacta_background_userid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.cb_wo_apacta_background_userid.DisplayLayout.Override.RowAppearance.BackColor = System.Drawing.SystemColors.Window;
            this.cb_wo_apacta_background_userid.DisplayLayout.Override.RowAppearance.BorderColor = System.Drawing.Color.Silver;
            this.cb_wo_apacta_background_userid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.cb_wo_apacta_background_userid.DisplayLayout.Override.TemplateAddRowAppearance.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_wo_apacta_background_userid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_wo_apacta_background_userid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_wo_apacta_background_userid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_wo_apacta_background_userid.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cb_wo_apacta_background_userid.Location = new System.Drawing.Point(378, 36);
            this.cb_wo_apacta_background_userid.Name = "cb_wo_apacta_background_userid";
            this.cb_wo_apacta_background_userid.Size = new System.Drawing.Size(113, 22);
            this.cb_wo_apacta_background_userid.TabIndex = 708;

            // cbx_wo_apacta_background_import
            this.cbx_wo_apacta_background_import.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbx_wo_apacta_background_import.Location = new System.Drawing.Point(12, 10);
            this.cbx_wo_apacta_background_import.Name = "cbx_wo_apacta_background_import";
            this.cbx_wo_apacta_background_import.Size = new System.Drawing.Size(479, 20);
            this.cbx_wo_apacta_background_import.TabIndex = 706;
            this.cbx_wo_apacta_background_import.Text = "Baggrundskørsel for importere data fra Apacta";

            // ultraExpandableGroupBox55
            this.ultraExpandableGroupBox55.Controls.Add(this.ultraExpandableGroupBoxPanel68);
            this.ultraExpandableGroupBox55.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraExpandableGroupBox55.ExpandedSize = new System.Drawing.Size(777, 164);
            this.ultraExpandableGroupBox55.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this.ultraExpandableGroupBox55.Location = new System.Drawing.Point(0, 195);
            this.ultraExpandableGroupBox55.Name = "ultraExpandableGroupBox55";
            this.ultraExpandableGroupBox55.Size = new System.Drawing.Size(777, 164);
            this.ultraExpandableGroupBox55.TabIndex = 746;
            this.ultraExpandableGroupBox55.Text = "IDSolution";

            // ultraExpandableGroupBoxPanel68
            this.ultraExpandableGroupBoxPanel68.Controls.Add(this.ultraLabel33);
            this.ultraExpandableGroupBoxPanel68.Controls.Add(this.cb_buy_idsolution_background_userid);
            this.ultraExpandableGroupBoxPanel68.Controls.Add(this.cbx_buy_idsolution_import_exist_window);
            this.ultraExpandableGroupBoxPanel68.Controls.Add(this.cbx_buy_idsolution_background_import);
            this.ultraExpandableGroupBoxPanel68.Controls.Add(this.cbx_buy_idsolution_import_check_window);
            this.ultraExpandableGroupBoxPanel68.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel68.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel68.Name = "ultraExpandableGroupBoxPanel68";
            this.ultraExpandableGroupBoxPanel68.Size = new System.Drawing.Size(771, 142);
            this.ultraExpandableGroupBoxPanel68.TabIndex = 0;

            // ultraLabel33
            this.ultraLabel33.AutoSize = true;
            this.ultraLabel33.Location = new System.Drawing.Point(12, 40);
            this.ultraLabel33.Name = "ultraLabel33";
            this.ultraLabel33.Size = new System.Drawing.Size(295, 14);
            this.ultraLabel33.TabIndex = 709;
            this.ultraLabel33.Text = "Vælg brugeren der skal køre IDSolution baggrundskørslen";

            // cb_buy_idsolution_background_userid
            this.cb_buy_idsolution_background_userid.DisplayLayout.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.cb_buy_idsolution_background_userid.DisplayLayout.Appearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
        }
    }
}
