/*
 * Sets position, text and styling for the settings form's work-order line options, a product
 * drop-down grid, and the Reeft and Apacta integration panels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

using System.Xml.Serialization;
using System.Data.SqlClient;

/*thread*/

/*timer*/
using System.Timers;

/*encrypt*/
using System.Security.Cryptography;

/*mapi*/

namespace Landaro.Functions
{
    public partial class landaro_settings_form : Form
    {
        /// <summary>
        /// Images load from this form's resources by string key, such as "ultraPictureBox4.Image",
        /// so each key must exist in the form's resource file.
        /// </summary>
        void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(landaro_settings_form));
            this.cb_wo_service_product.DisplayLayout.Override.CellAppearance.BorderColor = System.Drawing.Color.Silver;
            this.cb_wo_service_product.DisplayLayout.Override.CellAppearance.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_wo_service_product.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_wo_service_product.DisplayLayout.Override.CellPadding = 0;
            this.cb_wo_service_product.DisplayLayout.Override.GroupByRowAppearance.BackColor = System.Drawing.SystemColors.Control;
            this.cb_wo_service_product.DisplayLayout.Override.GroupByRowAppearance.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.cb_wo_service_product.DisplayLayout.Override.GroupByRowAppearance.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            this.cb_wo_service_product.DisplayLayout.Override.GroupByRowAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            this.cb_wo_service_product.DisplayLayout.Override.GroupByRowAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_wo_service_product.DisplayLayout.Override.HeaderAppearance.TextHAlignAsString = "Left";
            this.cb_wo_service_product.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_wo_service_product.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.cb_wo_service_product.DisplayLayout.Override.RowAppearance.BackColor = System.Drawing.SystemColors.Window;
            this.cb_wo_service_product.DisplayLayout.Override.RowAppearance.BorderColor = System.Drawing.Color.Silver;
            this.cb_wo_service_product.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.cb_wo_service_product.DisplayLayout.Override.TemplateAddRowAppearance.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_wo_service_product.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_wo_service_product.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_wo_service_product.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_wo_service_product.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cb_wo_service_product.Location = new System.Drawing.Point(133, 154);
            this.cb_wo_service_product.Name = "cb_wo_service_product";
            this.cb_wo_service_product.Size = new System.Drawing.Size(115, 22);
            this.cb_wo_service_product.TabIndex = 1052;
            this.cb_wo_service_product.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_wo_service_product_InitializeLayout);
            this.cb_wo_service_product.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_wo_service_product_KeyDown);
            // 
            // cb_wo_assembly_service_lines
            // 
            this.cb_wo_assembly_service_lines.AutoSize = true;
            this.cb_wo_assembly_service_lines.Location = new System.Drawing.Point(9, 131);
            this.cb_wo_assembly_service_lines.Name = "cb_wo_assembly_service_lines";
            this.cb_wo_assembly_service_lines.Size = new System.Drawing.Size(239, 17);
            this.cb_wo_assembly_service_lines.TabIndex = 1051;
            this.cb_wo_assembly_service_lines.Text = "Samle ydelse linjer med samme salgspris ?";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(6, 23);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(174, 13);
            this.label53.TabIndex = 661;
            this.label53.Text = "Standard indstillinger ved overførsel";
            // 
            // cb_wo_prompt_assembly_lines
            // 
            this.cb_wo_prompt_assembly_lines.AutoSize = true;
            this.cb_wo_prompt_assembly_lines.Location = new System.Drawing.Point(9, 108);
            this.cb_wo_prompt_assembly_lines.Name = "cb_wo_prompt_assembly_lines";
            this.cb_wo_prompt_assembly_lines.Size = new System.Drawing.Size(161, 17);
            this.cb_wo_prompt_assembly_lines.TabIndex = 660;
            this.cb_wo_prompt_assembly_lines.Text = "Samle ens linjer til en linje ?";
            // 
            // cb_wo_prompt_files
            // 
            this.cb_wo_prompt_files.AutoSize = true;
            this.cb_wo_prompt_files.Location = new System.Drawing.Point(9, 85);
            this.cb_wo_prompt_files.Name = "cb_wo_prompt_files";
            this.cb_wo_prompt_files.Size = new System.Drawing.Size(149, 17);
            this.cb_wo_prompt_files.TabIndex = 659;
            this.cb_wo_prompt_files.Text = "Overfør vedhæftede filer?";
            // 
            // cb_wo_prompt_no_1_line
            // 
            this.cb_wo_prompt_no_1_line.AutoSize = true;
            this.cb_wo_prompt_no_1_line.Location = new System.Drawing.Point(9, 62);
            this.cb_wo_prompt_no_1_line.Name = "cb_wo_prompt_no_1_line";
            this.cb_wo_prompt_no_1_line.Size = new System.Drawing.Size(235, 17);
            this.cb_wo_prompt_no_1_line.TabIndex = 658;
            this.cb_wo_prompt_no_1_line.Text = "Overfør opgave nr. som linje i beskrivelse?";
            // 
            // cb_wo_prompt_description
            // 
            this.cb_wo_prompt_description.AutoSize = true;
            this.cb_wo_prompt_description.Location = new System.Drawing.Point(9, 39);
            this.cb_wo_prompt_description.Name = "cb_wo_prompt_description";
            this.cb_wo_prompt_description.Size = new System.Drawing.Size(125, 17);
            this.cb_wo_prompt_description.TabIndex = 657;
            this.cb_wo_prompt_description.Text = "Overfør beskrivelse?";
            // 
            // cbx_WO_
            // 
            this.cbx_WO_.Controls.Add(this.cbx_WO_dimensions_tab);
            this.cbx_WO_.Controls.Add(this.cbx_WO_dimensions);
            this.cbx_WO_.Controls.Add(this.label94);
            this.cbx_WO_.Controls.Add(this.cbx_WO_linetype_tab);
            this.cbx_WO_.Controls.Add(this.label85);
            this.cbx_WO_.Controls.Add(this.cbx_WO_linedate_tab);
            this.cbx_WO_.Controls.Add(this.label44);
            this.cbx_WO_.Controls.Add(this.cbx_WO_price_tab);
            this.cbx_WO_.Controls.Add(this.cbx_WO_price);
            this.cbx_WO_.Controls.Add(this.label31);
            this.cbx_WO_.Controls.Add(this.cbx_WO_discount_tab);
            this.cbx_WO_.Controls.Add(this.cbx_WO_discount);
            this.cbx_WO_.Controls.Add(this.label33);
            this.cbx_WO_.Controls.Add(this.cbx_WO_description_tab);
            this.cbx_WO_.Controls.Add(this.cbx_WO_description);
            this.cbx_WO_.Controls.Add(this.label84);
            this.cbx_WO_.Controls.Add(this.cbx_WO_quantity_tab);
            this.cbx_WO_.Controls.Add(this.cbx_WO_quantity);
            this.cbx_WO_.Controls.Add(this.label78);
            this.cbx_WO_.Controls.Add(this.cbx_WO_art_id_tab);
            this.cbx_WO_.Controls.Add(this.cbx_WO_art_id);
            this.cbx_WO_.Controls.Add(this.label79);
            this.cbx_WO_.Controls.Add(this.label80);
            this.cbx_WO_.Controls.Add(this.label81);
            this.cbx_WO_.Controls.Add(this.label82);
            this.cbx_WO_.Controls.Add(this.label83);
            this.cbx_WO_.Controls.Add(this.label51);
            this.cbx_WO_.Controls.Add(this.label50);
            this.cbx_WO_.Controls.Add(this.label49);
            this.cbx_WO_.Controls.Add(this.cbx_WO_location_tab);
            this.cbx_WO_.Controls.Add(this.cbx_WO_location);
            this.cbx_WO_.Controls.Add(this.label32);
            this.cbx_WO_.Controls.Add(this.cbx_WO_note_tab);
            this.cbx_WO_.Controls.Add(this.cbx_WO_unit_tab);
            this.cbx_WO_.Controls.Add(this.cbx_WO_note);
            this.cbx_WO_.Controls.Add(this.label40);
            this.cbx_WO_.Controls.Add(this.cbx_WO_unit);
            this.cbx_WO_.Controls.Add(this.label41);
            this.cbx_WO_.Controls.Add(this.cbx_WO_list_price_tab);
            this.cbx_WO_.Controls.Add(this.cbx_WO_cost_price_tab);
            this.cbx_WO_.Controls.Add(this.cbx_WO_avance_tab);
            this.cbx_WO_.Controls.Add(this.label45);
            this.cbx_WO_.Controls.Add(this.cbx_WO_list_price);
            this.cbx_WO_.Controls.Add(this.label46);
            this.cbx_WO_.Controls.Add(this.cbx_WO_cost_price);
            this.cbx_WO_.Controls.Add(this.label47);
            this.cbx_WO_.Controls.Add(this.cbx_WO_avance);
            this.cbx_WO_.Controls.Add(this.label48);
            this.cbx_WO_.Location = new System.Drawing.Point(312, 22);
            this.cbx_WO_.Name = "cbx_WO_";
            this.cbx_WO_.Size = new System.Drawing.Size(263, 540);
            this.cbx_WO_.TabIndex = 696;
            this.cbx_WO_.Text = "Indtastning af linjer";
            // 
            // cbx_WO_dimensions_tab
            // 
            this.cbx_WO_dimensions_tab.Location = new System.Drawing.Point(211, 421);
            this.cbx_WO_dimensions_tab.Name = "cbx_WO_dimensions_tab";
            this.cbx_WO_dimensions_tab.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_dimensions_tab.TabIndex = 745;
            // 
            // cbx_WO_dimensions
            // 
            this.cbx_WO_dimensions.Location = new System.Drawing.Point(137, 421);
            this.cbx_WO_dimensions.Name = "cbx_WO_dimensions";
            this.cbx_WO_dimensions.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_dimensions.TabIndex = 744;
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(15, 425);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(65, 13);
            this.label94.TabIndex = 743;
            this.label94.Text = "Dimensioner";
            // 
            // cbx_WO_linetype_tab
            // 
            this.cbx_WO_linetype_tab.Location = new System.Drawing.Point(211, 83);
            this.cbx_WO_linetype_tab.Name = "cbx_WO_linetype_tab";
            this.cbx_WO_linetype_tab.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_linetype_tab.TabIndex = 735;
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(15, 83);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(49, 13);
            this.label85.TabIndex = 733;
            this.label85.Text = "Linjetype";
            // 
            // cbx_WO_linedate_tab
            // 
            this.cbx_WO_linedate_tab.Location = new System.Drawing.Point(211, 57);
            this.cbx_WO_linedate_tab.Name = "cbx_WO_linedate_tab";
            this.cbx_WO_linedate_tab.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_linedate_tab.TabIndex = 732;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(15, 57);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(74, 13);
            this.label44.TabIndex = 730;
            this.label44.Text = "Leveringsdato";
            // 
            // cbx_WO_price_tab
            // 
            this.cbx_WO_price_tab.Location = new System.Drawing.Point(211, 161);
            this.cbx_WO_price_tab.Name = "cbx_WO_price_tab";
            this.cbx_WO_price_tab.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_price_tab.TabIndex = 729;
            // 
            // cbx_WO_price
            // 
            this.cbx_WO_price.Location = new System.Drawing.Point(137, 161);
            this.cbx_WO_price.Name = "cbx_WO_price";
            this.cbx_WO_price.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_price.TabIndex = 728;
            this.cbx_WO_price.Visible = false;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(15, 163);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(24, 13);
            this.label31.TabIndex = 727;
            this.label31.Text = "Pris";
            // 
            // cbx_WO_discount_tab
            // 
            this.cbx_WO_discount_tab.Location = new System.Drawing.Point(211, 187);
            this.cbx_WO_discount_tab.Name = "cbx_WO_discount_tab";
            this.cbx_WO_discount_tab.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_discount_tab.TabIndex = 726;
            // 
            // cbx_WO_discount
            // 
            this.cbx_WO_discount.Location = new System.Drawing.Point(137, 187);
            this.cbx_WO_discount.Name = "cbx_WO_discount";
            this.cbx_WO_discount.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_discount.TabIndex = 725;
            this.cbx_WO_discount.Visible = false;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(15, 187);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(47, 13);
            this.label33.TabIndex = 724;
            this.label33.Text = "Rabat %";
            // 
            // cbx_WO_description_tab
            // 
            this.cbx_WO_description_tab.Location = new System.Drawing.Point(211, 109);
            this.cbx_WO_description_tab.Name = "cbx_WO_description_tab";
            this.cbx_WO_description_tab.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_description_tab.TabIndex = 721;
            // 
            // cbx_WO_description
            // 
            this.cbx_WO_description.Location = new System.Drawing.Point(137, 109);
            this.cbx_WO_description.Name = "cbx_WO_description";
            this.cbx_WO_description.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_description.TabIndex = 720;
            this.cbx_WO_description.Visible = false;
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(15, 111);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(60, 13);
            this.label84.TabIndex = 719;
            this.label84.Text = "Betegnelse";
            // 
            // cbx_WO_quantity_tab
            // 
            this.cbx_WO_quantity_tab.Location = new System.Drawing.Point(211, 135);
            this.cbx_WO_quantity_tab.Name = "cbx_WO_quantity_tab";
            this.cbx_WO_quantity_tab.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_quantity_tab.TabIndex = 718;
            // 
            // cbx_WO_quantity
            // 
            this.cbx_WO_quantity.Location = new System.Drawing.Point(137, 135);
            this.cbx_WO_quantity.Name = "cbx_WO_quantity";
            this.cbx_WO_quantity.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_quantity.TabIndex = 717;
            this.cbx_WO_quantity.Visible = false;
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(15, 137);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(31, 13);
            this.label78.TabIndex = 716;
            this.label78.Text = "Antal";
            // 
            // cbx_WO_art_id_tab
            // 
            this.cbx_WO_art_id_tab.Location = new System.Drawing.Point(211, 317);
            this.cbx_WO_art_id_tab.Name = "cbx_WO_art_id_tab";
            this.cbx_WO_art_id_tab.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_art_id_tab.TabIndex = 715;
            // 
            // cbx_WO_art_id
            // 
            this.cbx_WO_art_id.Location = new System.Drawing.Point(137, 317);
            this.cbx_WO_art_id.Name = "cbx_WO_art_id";
            this.cbx_WO_art_id.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_art_id.TabIndex = 714;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(15, 319);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(20, 13);
            this.label79.TabIndex = 713;
            this.label79.Text = "Art";
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label80.Location = new System.Drawing.Point(195, 28);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(53, 13);
            this.label80.TabIndex = 711;
            this.label80.Text = "Tabstop";
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label81.Location = new System.Drawing.Point(125, 28);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(41, 13);
            this.label81.TabIndex = 710;
            this.label81.Text = "Synlig";
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label82.Location = new System.Drawing.Point(16, 28);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(89, 13);
            this.label82.TabIndex = 709;
            this.label82.Text = "Kolonne navn:";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(10, 32);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(241, 13);
            this.label83.TabIndex = 712;
            this.label83.Text = "_______________________________________";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label51.Location = new System.Drawing.Point(16, 457);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(191, 13);
            this.label51.TabIndex = 699;
            this.label51.Text = "indtastning af linjer fra Salgs opsætning";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label50.Location = new System.Drawing.Point(16, 444);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(209, 13);
            this.label50.TabIndex = 698;
            this.label50.Text = "OBS: Denne opsætning bør være ens med";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label49.Location = new System.Drawing.Point(134, 294);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(103, 13);
            this.label49.TabIndex = 697;
            this.label49.Text = "(Se salgsopsætning)";
            // 
            // cbx_WO_location_tab
            // 
            this.cbx_WO_location_tab.Location = new System.Drawing.Point(211, 395);
            this.cbx_WO_location_tab.Name = "cbx_WO_location_tab";
            this.cbx_WO_location_tab.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_location_tab.TabIndex = 131;
            // 
            // cbx_WO_location
            // 
            this.cbx_WO_location.Location = new System.Drawing.Point(137, 395);
            this.cbx_WO_location.Name = "cbx_WO_location";
            this.cbx_WO_location.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_location.TabIndex = 130;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(15, 397);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(54, 13);
            this.label32.TabIndex = 129;
            this.label32.Text = "Lagersted";
            // 
            // cbx_WO_note_tab
            // 
            this.cbx_WO_note_tab.Location = new System.Drawing.Point(211, 343);
            this.cbx_WO_note_tab.Name = "cbx_WO_note_tab";
            this.cbx_WO_note_tab.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_note_tab.TabIndex = 126;
            // 
            // cbx_WO_unit_tab
            // 
            this.cbx_WO_unit_tab.Location = new System.Drawing.Point(211, 369);
            this.cbx_WO_unit_tab.Name = "cbx_WO_unit_tab";
            this.cbx_WO_unit_tab.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_unit_tab.TabIndex = 125;
            // 
            // cbx_WO_note
            // 
            this.cbx_WO_note.Location = new System.Drawing.Point(137, 343);
            this.cbx_WO_note.Name = "cbx_WO_note";
            this.cbx_WO_note.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_note.TabIndex = 124;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(15, 345);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(58, 13);
            this.label40.TabIndex = 123;
            this.label40.Text = "Intern note";
            // 
            // cbx_WO_unit
            // 
            this.cbx_WO_unit.Location = new System.Drawing.Point(137, 369);
            this.cbx_WO_unit.Name = "cbx_WO_unit";
            this.cbx_WO_unit.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_unit.TabIndex = 122;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(15, 371);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(38, 13);
            this.label41.TabIndex = 121;
            this.label41.Text = "Enhed";
            // 
            // cbx_WO_list_price_tab
            // 
            this.cbx_WO_list_price_tab.Location = new System.Drawing.Point(211, 239);
            this.cbx_WO_list_price_tab.Name = "cbx_WO_list_price_tab";
            this.cbx_WO_list_price_tab.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_list_price_tab.TabIndex = 117;
            // 
            // cbx_WO_cost_price_tab
            // 
            this.cbx_WO_cost_price_tab.Location = new System.Drawing.Point(211, 213);
            this.cbx_WO_cost_price_tab.Name = "cbx_WO_cost_price_tab";
            this.cbx_WO_cost_price_tab.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_cost_price_tab.TabIndex = 116;
            // 
            // cbx_WO_avance_tab
            // 
            this.cbx_WO_avance_tab.Location = new System.Drawing.Point(211, 265);
            this.cbx_WO_avance_tab.Name = "cbx_WO_avance_tab";
            this.cbx_WO_avance_tab.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_avance_tab.TabIndex = 115;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(15, 294);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(106, 13);
            this.label45.TabIndex = 6;
            this.label45.Text = "Avance beregnes af:";
            // 
            // cbx_WO_list_price
            // 
            this.cbx_WO_list_price.Location = new System.Drawing.Point(137, 239);
            this.cbx_WO_list_price.Name = "cbx_WO_list_price";
            this.cbx_WO_list_price.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_list_price.TabIndex = 5;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(15, 241);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(45, 13);
            this.label46.TabIndex = 4;
            this.label46.Text = "Listepris";
            // 
            // cbx_WO_cost_price
            // 
            this.cbx_WO_cost_price.Location = new System.Drawing.Point(137, 213);
            this.cbx_WO_cost_price.Name = "cbx_WO_cost_price";
            this.cbx_WO_cost_price.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_cost_price.TabIndex = 3;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(15, 215);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(44, 13);
            this.label47.TabIndex = 2;
            this.label47.Text = "Kostpris";
            // 
            // cbx_WO_avance
            // 
            this.cbx_WO_avance.Location = new System.Drawing.Point(137, 265);
            this.cbx_WO_avance.Name = "cbx_WO_avance";
            this.cbx_WO_avance.Size = new System.Drawing.Size(17, 20);
            this.cbx_WO_avance.TabIndex = 1;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(15, 267);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(44, 13);
            this.label48.TabIndex = 0;
            this.label48.Text = "Avance";
            // 
            // ultraTabPageControl22
            // 
            this.ultraTabPageControl22.Controls.Add(this.ultraGroupBox29);
            this.ultraTabPageControl22.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl22.Name = "ultraTabPageControl22";
            this.ultraTabPageControl22.Size = new System.Drawing.Size(1138, 756);
            // 
            // ultraGroupBox29
            // 
            this.ultraGroupBox29.Controls.Add(this.ultraGroupBox33);
            this.ultraGroupBox29.Controls.Add(this.ultraGroupBox32);
            this.ultraGroupBox29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox29.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox29.Name = "ultraGroupBox29";
            this.ultraGroupBox29.Size = new System.Drawing.Size(1138, 756);
            this.ultraGroupBox29.TabIndex = 563;
            this.ultraGroupBox29.Text = "Arbejdsordre/Mobile integration";
            // 
            // ultraGroupBox33
            // 
            this.ultraGroupBox33.Controls.Add(this.ultraGroupBox34);
            this.ultraGroupBox33.Controls.Add(this.ultraGroupBox35);
            this.ultraGroupBox33.Location = new System.Drawing.Point(4, 427);
            this.ultraGroupBox33.Name = "ultraGroupBox33";
            this.ultraGroupBox33.Size = new System.Drawing.Size(1126, 203);
            this.ultraGroupBox33.TabIndex = 703;
            this.ultraGroupBox33.Text = "Apacta integration";
            // 
            // ultraGroupBox34
            // 
            this.ultraGroupBox34.Controls.Add(this.ultraPictureBox4);
            this.ultraGroupBox34.Controls.Add(this.ultraPictureBox5);
            this.ultraGroupBox34.Location = new System.Drawing.Point(6, 22);
            this.ultraGroupBox34.Name = "ultraGroupBox34";
            this.ultraGroupBox34.Size = new System.Drawing.Size(543, 166);
            this.ultraGroupBox34.TabIndex = 700;
            this.ultraGroupBox34.Text = "Apacta integration ( Landaro => Apacta ) opsætning";
            // 
            // ultraPictureBox4
            // 
            this.ultraPictureBox4.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox4.Image = ((object)(resources.GetObject("ultraPictureBox4.Image")));
            this.ultraPictureBox4.Location = new System.Drawing.Point(468, 22);
            this.ultraPictureBox4.Name = "ultraPictureBox4";
            this.ultraPictureBox4.ScaleImage = Infragistics.Win.ScaleImage.Always;
            this.ultraPictureBox4.Size = new System.Drawing.Size(60, 48);
            this.ultraPictureBox4.TabIndex = 663;
            // 
            // ultraPictureBox5
            // 
            this.ultraPictureBox5.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox5.Image = ((object)(resources.GetObject("ultraPictureBox5.Image")));
            this.ultraPictureBox5.Location = new System.Drawing.Point(430, 31);
            this.ultraPictureBox5.Name = "ultraPictureBox5";
            this.ultraPictureBox5.ScaleImage = Infragistics.Win.ScaleImage.Always;
            this.ultraPictureBox5.Size = new System.Drawing.Size(32, 32);
            this.ultraPictureBox5.TabIndex = 662;
            // 
            // ultraGroupBox35
            // 
            this.ultraGroupBox35.Controls.Add(this.ultraPictureBox8);
            this.ultraGroupBox35.Controls.Add(this.ultraPictureBox7);
            this.ultraGroupBox35.Location = new System.Drawing.Point(555, 22);
            this.ultraGroupBox35.Name = "ultraGroupBox35";
            this.ultraGroupBox35.Size = new System.Drawing.Size(543, 166);
            this.ultraGroupBox35.TabIndex = 701;
            this.ultraGroupBox35.Text = "Apacta integration ( Apacta => Landaro ) opsætning";
            // 
            // ultraPictureBox8
            // 
            this.ultraPictureBox8.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox8.Image = ((object)(resources.GetObject("ultraPictureBox8.Image")));
            this.ultraPictureBox8.Location = new System.Drawing.Point(430, 22);
            this.ultraPictureBox8.Name = "ultraPictureBox8";
            this.ultraPictureBox8.ScaleImage = Infragistics.Win.ScaleImage.Always;
            this.ultraPictureBox8.Size = new System.Drawing.Size(60, 48);
            this.ultraPictureBox8.TabIndex = 668;
            // 
            // ultraPictureBox7
            // 
            this.ultraPictureBox7.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox7.Image = ((object)(resources.GetObject("ultraPictureBox7.Image")));
            this.ultraPictureBox7.Location = new System.Drawing.Point(498, 31);
            this.ultraPictureBox7.Name = "ultraPictureBox7";
            this.ultraPictureBox7.ScaleImage = Infragistics.Win.ScaleImage.Always;
            this.ultraPictureBox7.Size = new System.Drawing.Size(32, 32);
            this.ultraPictureBox7.TabIndex = 666;
            // 
            // ultraGroupBox32
            // 
            this.ultraGroupBox32.Controls.Add(this.ultraGroupBox27);
            this.ultraGroupBox32.Controls.Add(this.ultraGroupBox31);
            this.ultraGroupBox32.Location = new System.Drawing.Point(4, 22);
            this.ultraGroupBox32.Name = "ultraGroupBox32";
            this.ultraGroupBox32.Size = new System.Drawing.Size(1126, 399);
            this.ultraGroupBox32.TabIndex = 702;
            this.ultraGroupBox32.Text = "Reeft integration";
            // 
            // ultraGroupBox27
            // 
            this.ultraGroupBox27.Controls.Add(this.l_reeft_send_status);
            this.ultraGroupBox27.Controls.Add(this.cb_wo_reeft_send_status_less_than_or_equal_to);
            this.ultraGroupBox27.Controls.Add(this.cb_wo_reeft_item_non_active);
            this.ultraGroupBox27.Controls.Add(this.cb_wo_reeft_detail_logging_enable);
            this.ultraGroupBox27.Controls.Add(this.cb_wo_reeft_logging_enable);
            this.ultraGroupBox27.Controls.Add(this.cb_wo_reeft_send_edi_line);
            this.ultraGroupBox27.Controls.Add(this.cb_wo_reeft_pulje_job_user);
            this.ultraGroupBox27.Controls.Add(this.label133);
            this.ultraGroupBox27.Controls.Add(this.tb_wo_reeft_pulje_job_user_text);
            this.ultraGroupBox27.Controls.Add(this.label132);
            this.ultraGroupBox27.Controls.Add(this.cb_wo_reeft_edi_line_is_locked);
            this.ultraGroupBox27.Controls.Add(this.label112);
            this.ultraGroupBox27.Controls.Add(this.ultraPictureBox1);
            this.ultraGroupBox27.Controls.Add(this.logoLandaro2Reeft);
            this.ultraGroupBox27.Controls.Add(this.cbLandaro2ReeftResponsibleWhenOnly);
            this.ultraGroupBox27.Controls.Add(this.cbLandaro2ReeftAlwaysResponsible);
            this.ultraGroupBox27.Controls.Add(this.cbLandaro2ReeftUpdateMessage);
            this.ultraGroupBox27.Controls.Add(this.cbLandaro2ReeftUpdate);
            this.ultraGroupBox27.Controls.Add(this.tbLandaro2ReeftFolder);
            this.ultraGroupBox27.Controls.Add(this.buLandaro2ReeftFolder);
            this.ultraGroupBox27.Controls.Add(this.label97);
            this.ultraGroupBox27.Location = new System.Drawing.Point(6, 22);
            this.ultraGroupBox27.Name = "ultraGroupBox27";
            this.ultraGroupBox27.Size = new System.Drawing.Size(543, 360);
            this.ultraGroupBox27.TabIndex = 700;
            this.ultraGroupBox27.Text = "Reeft integration ( Landaro => Reeft ) opsætning";
            // 
            // l_reeft_send_status
            // 
            this.l_reeft_send_status.AutoSize = true;
            this.l_reeft_send_status.Location = new System.Drawing.Point(14, 89);
            this.l_reeft_send_status.Name = "l_reeft_send_status";
            this.l_reeft_send_status.Size = new System.Drawing.Size(179, 13);
            this.l_reeft_send_status.TabIndex = 1065;
            this.l_reeft_send_status.Text = "Arbejdsordre status <= Send til Reeft";
            // 
            // cb_wo_reeft_send_status_less_than_or_equal_to
            // 
            this.cb_wo_reeft_send_status_less_than_or_equal_to.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cb_wo_reeft_send_status_less_than_or_equal_to.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_wo_reeft_send_status_less_than_or_equal_to.LimitToList = true;
            this.cb_wo_reeft_send_status_less_than_or_equal_to.Location = new System.Drawing.Point(199, 85);
            this.cb_wo_reeft_send_status_less_than_or_equal_to.Name = "cb_wo_reeft_send_status_less_than_or_equal_to";
            this.cb_wo_reeft_send_status_less_than_or_equal_to.Size = new System.Drawing.Size(113, 21);
            this.cb_wo_reeft_send_status_less_than_or_equal_to.SyncWithCurrencyManager = true;
            this.cb_wo_reeft_send_status_less_than_or_equal_to.TabIndex = 1064;
            // 
            // cb_wo_reeft_item_non_active
            // 
            this.cb_wo_reeft_item_non_active.AutoSize = true;
            this.cb_wo_reeft_item_non_active.Location = new System.Drawing.Point(20, 305);
            this.cb_wo_reeft_item_non_active.Name = "cb_wo_reeft_item_non_active";
            this.cb_wo_reeft_item_non_active.Size = new System.Drawing.Size(461, 17);
            this.cb_wo_reeft_item_non_active.TabIndex = 1063;
            this.cb_wo_reeft_item_non_active.Text = "Opret både aktive/inaktive vare i Reeft? (Alle vare markeret: [Aktiv til Mobilea" +
    "pplikation])";
            // 
            // cb_wo_reeft_detail_logging_enable
            // 
            this.cb_wo_reeft_detail_logging_enable.AutoSize = true;
            this.cb_wo_reeft_detail_logging_enable.Location = new System.Drawing.Point(102, 337);
            this.cb_wo_reeft_detail_logging_enable.Name = "cb_wo_reeft_detail_logging_enable";
            this.cb_wo_reeft_detail_logging_enable.Size = new System.Drawing.Size(129, 17);
            this.cb_wo_reeft_detail_logging_enable.TabIndex = 1062;
            this.cb_wo_reeft_detail_logging_enable.Text = "Lav detaljeret log filer";
            // 
            // cb_wo_reeft_logging_enable
            // 
            this.cb_wo_reeft_logging_enable.AutoSize = true;
            this.cb_wo_reeft_logging_enable.Location = new System.Drawing.Point(17, 337);
            this.cb_wo_reeft_logging_enable.Name = "cb_wo_reeft_logging_enable";
            this.cb_wo_reeft_logging_enable.Size = new System.Drawing.Size(79, 17);
            this.cb_wo_reeft_logging_enable.TabIndex = 1061;
            this.cb_wo_reeft_logging_enable.Text = "Lav log filer";
            // 
            // cb_wo_reeft_send_edi_line
            // 
            this.cb_wo_reeft_send_edi_line.AutoSize = true;
            this.cb_wo_reeft_send_edi_line.Location = new System.Drawing.Point(20, 259);
            this.cb_wo_reeft_send_edi_line.Name = "cb_wo_reeft_send_edi_line";
            this.cb_wo_reeft_send_edi_line.Size = new System.Drawing.Size(246, 17);
            this.cb_wo_reeft_send_edi_line.TabIndex = 1060;
            this.cb_wo_reeft_send_edi_line.Text = "Send EDI (arbejdsordre linjer) linjer til Reeft?";
            // 
            // cb_wo_reeft_pulje_job_user
            // 
            this.cb_wo_reeft_pulje_job_user.AutoSize = true;
            this.cb_wo_reeft_pulje_job_user.Location = new System.Drawing.Point(20, 203);
            this.cb_wo_reeft_pulje_job_user.Name = "cb_wo_reeft_pulje_job_user";
            this.cb_wo_reeft_pulje_job_user.Size = new System.Drawing.Size(281, 17);
            this.cb_wo_reeft_pulje_job_user.TabIndex = 1059;
            this.cb_wo_reeft_pulje_job_user.Text = "Puljejob, hvis ikke angivet udførende medarbejder ?";
            // 
            // label133
            // 
            this.label133.AutoSize = true;
            this.label133.Location = new System.Drawing.Point(232, 234);
            this.label133.Name = "label133";
            this.label133.Size = new System.Drawing.Size(98, 13);
            this.label133.TabIndex = 1058;
            this.label133.Text = "( Max 2 bogstaver )";
            // 
            // tb_wo_reeft_pulje_job_user_text
            // 
            this.tb_wo_reeft_pulje_job_user_text.AccessibleDescription = "";
            this.tb_wo_reeft_pulje_job_user_text.AccessibleName = "";
            this.tb_wo_reeft_pulje_job_user_text.Appearance.TextHAlignAsString = "Center";
            this.tb_wo_reeft_pulje_job_user_text.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_wo_reeft_pulje_job_user_text.Location = new System.Drawing.Point(162, 228);
            this.tb_wo_reeft_pulje_job_user_text.MaxLength = 2;
            this.tb_wo_reeft_pulje_job_user_text.Name = "tb_wo_reeft_pulje_job_user_text";
            this.tb_wo_reeft_pulje_job_user_text.Size = new System.Drawing.Size(64, 24);
            this.tb_wo_reeft_pulje_job_user_text.TabIndex = 1057;
            this.tb_wo_reeft_pulje_job_user_text.UseAppStyling = false;
            // 
            // label132
            // 
            this.label132.AutoSize = true;
            this.label132.Location = new System.Drawing.Point(17, 234);
            this.label132.Name = "label132";
            this.label132.Size = new System.Drawing.Size(139, 13);
            this.label132.TabIndex = 697;
            this.label132.Text = "Medarbejderkode til puljejob";
            // 
            // cb_wo_reeft_edi_line_is_locked
            // 
            this.cb_wo_reeft_edi_line_is_locked.AutoSize = true;
            this.cb_wo_reeft_edi_line_is_locked.Location = new System.Drawing.Point(20, 282);
            this.cb_wo_reeft_edi_line_is_locked.Name = "cb_wo_reeft_edi_line_is_locked";
            this.cb_wo_reeft_edi_line_is_locked.Size = new System.Drawing.Size(367, 17);
            this.cb_wo_reeft_edi_line_is_locked.TabIndex = 670;
            this.cb_wo_reeft_edi_line_is_locked.Text = "Montør skal tage stilling ( tilbagemelde forbrug på antal ) på EDI linjer";
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label112.Location = new System.Drawing.Point(120, 57);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(212, 13);
            this.label112.TabIndex = 669;
            this.label112.Text = " -? Reeft datamappe ......\\Import\\Incoming\\";
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
            this.ultraPictureBox1.Location = new System.Drawing.Point(496, 22);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.ScaleImage = Infragistics.Win.ScaleImage.Always;
            this.ultraPictureBox1.Size = new System.Drawing.Size(32, 32);
            this.ultraPictureBox1.TabIndex = 663;
            // 
            // logoLandaro2Reeft
            // 
            this.logoLandaro2Reeft.BorderShadowColor = System.Drawing.Color.Empty;
            this.logoLandaro2Reeft.Image = ((object)(resources.GetObject("logoLandaro2Reeft.Image")));
            this.logoLandaro2Reeft.Location = new System.Drawing.Point(458, 22);
            this.logoLandaro2Reeft.Name = "logoLandaro2Reeft";
            this.logoLandaro2Reeft.ScaleImage = Infragistics.Win.ScaleImage.Always;
            this.logoLandaro2Reeft.Size = new System.Drawing.Size(32, 32);
            this.logoLandaro2Reeft.TabIndex = 662;
            // 
            // cbLandaro2ReeftResponsibleWhenOnly
            // 
            this.cbLandaro2ReeftResponsibleWhenOnly.AutoSize = true;
            this.cbLandaro2ReeftResponsibleWhenOnly.Location = new System.Drawing.Point(20, 180);
            this.cbLandaro2ReeftResponsibleWhenOnly.Name = "cbLandaro2ReeftResponsibleWhenOnly";
            this.cbLandaro2ReeftResponsibleWhenOnly.Size = new System.Drawing.Size(398, 17);
            this.cbLandaro2ReeftResponsibleWhenOnly.TabIndex = 661;
            this.cbLandaro2ReeftResponsibleWhenOnly.Text = "Sæt ansvarlig medarbejder som udførende medarbejder hvis ingen andre ?";
            // 
            // cbLandaro2ReeftAlwaysResponsible
            // 
            this.cbLandaro2ReeftAlwaysResponsible.AutoSize = true;
            this.cbLandaro2ReeftAlwaysResponsible.Location = new System.Drawing.Point(20, 158);
            this.cbLandaro2ReeftAlwaysResponsible.Name = "cbLandaro2ReeftAlwaysResponsible";
            this.cbLandaro2ReeftAlwaysResponsible.Size = new System.Drawing.Size(335, 17);
            this.cbLandaro2ReeftAlwaysResponsible.TabIndex = 660;
            this.cbLandaro2ReeftAlwaysResponsible.Text = "Sæt altid ansvarlig medarbejder som udførende medarbejder ?";
            // 
            // cbLandaro2ReeftUpdateMessage
            // 
            this.cbLandaro2ReeftUpdateMessage.AutoSize = true;
            this.cbLandaro2ReeftUpdateMessage.Location = new System.Drawing.Point(20, 135);
            this.cbLandaro2ReeftUpdateMessage.Name = "cbLandaro2ReeftUpdateMessage";
            this.cbLandaro2ReeftUpdateMessage.Size = new System.Drawing.Size(292, 17);
            this.cbLandaro2ReeftUpdateMessage.TabIndex = 659;
            this.cbLandaro2ReeftUpdateMessage.Text = "Vis besked ved opdatering af Reeft [Gem og Udlæs] ?";
            // 
            // cbLandaro2ReeftUpdate
            // 
            this.cbLandaro2ReeftUpdate.AutoSize = true;
            this.cbLandaro2ReeftUpdate.Location = new System.Drawing.Point(20, 112);
            this.cbLandaro2ReeftUpdate.Name = "cbLandaro2ReeftUpdate";
            this.cbLandaro2ReeftUpdate.Size = new System.Drawing.Size(232, 17);
            this.cbLandaro2ReeftUpdate.TabIndex = 658;
            this.cbLandaro2ReeftUpdate.Text = "Opdater altid Reeft ved [Gem og Udlæs] ?";
            // 
            // tbLandaro2ReeftFolder
            // 
            this.tbLandaro2ReeftFolder.Location = new System.Drawing.Point(123, 34);
            this.tbLandaro2ReeftFolder.Name = "tbLandaro2ReeftFolder";
            this.tbLandaro2ReeftFolder.ReadOnly = true;
            this.tbLandaro2ReeftFolder.Size = new System.Drawing.Size(230, 20);
            this.tbLandaro2ReeftFolder.TabIndex = 12;
            // 
            // buLandaro2ReeftFolder
            // 
            this.buLandaro2ReeftFolder.Image = ((Image)(resources.GetObject("buLandaro2ReeftFolder.Image")));
            this.buLandaro2ReeftFolder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buLandaro2ReeftFolder.Location = new System.Drawing.Point(358, 31);
            this.buLandaro2ReeftFolder.Name = "buLandaro2ReeftFolder";
            this.buLandaro2ReeftFolder.Padding = new Padding(5, 0, 5, 0);
            this.buLandaro2ReeftFolder.Size = new System.Drawing.Size(75, 25);
            this.buLandaro2ReeftFolder.TabIndex = 11;
            this.buLandaro2ReeftFolder.Text = "Browse";
            this.buLandaro2ReeftFolder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buLandaro2ReeftFolder.UseVisualStyleBackColor = true;
            this.buLandaro2ReeftFolder.Click += new System.EventHandler(this.buLandaro2ReeftFolder_Click);
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point(14, 37);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(103, 13);
            this.label97.TabIndex = 13;
            this.label97.Text = "Landaro til Reeft mappe";
            // 
            // ultraGroupBox31
            // 
            this.ultraGroupBox31.Controls.Add(this.tb_wo_reeft_default_debitor);
            this.ultraGroupBox31.Controls.Add(this.label137);
            this.ultraGroupBox31.Controls.Add(this.label135);
            this.ultraGroupBox31.Controls.Add(this.label136);
            this.ultraGroupBox31.Controls.Add(this.label118);
            this.ultraGroupBox31.Controls.Add(this.label113);
            this.ultraGroupBox31.Controls.Add(this.cb_reeft_to_landaro_create_user);
            this.ultraGroupBox31.Controls.Add(this.label109);
            this.ultraGroupBox31.Controls.Add(this.ultraPictureBox2);
            this.ultraGroupBox31.Controls.Add(this.ultraPictureBox3);
            this.ultraGroupBox31.Controls.Add(this.cbReeft2LandaroComment);
            this.ultraGroupBox31.Controls.Add(this.tbReeft2LandaroFolder);
            this.ultraGroupBox31.Controls.Add(this.buReeft2LandaroFolder);
            this.ultraGroupBox31.Controls.Add(this.label111);
            this.ultraGroupBox31.Location = new System.Drawing.Point(555, 22);
            this.ultraGroupBox31.Name = "ultraGroupBox31";
            this.ultraGroupBox31.Size = new System.Drawing.Size(543, 360);
            this.ultraGroupBox31.TabIndex = 701;
            this.ultraGroupBox31.Text = "Reeft integration ( Reeft => Landaro ) opsætning";
            // 
            // tb_wo_reeft_default_debitor
            // 
            this.tb_wo_reeft_default_debitor.AccessibleDescription = "";
            this.tb_wo_reeft_default_debitor.AccessibleName = "";
            this.tb_wo_reeft_default_debitor.Appearance.BackColor = System.Drawing.Color.White;
            this.tb_wo_reeft_default_debitor.Appearance.BackColor2 = System.Drawing.Color.White;
            this.tb_wo_reeft_default_debitor.Appearance.TextHAlignAsString = "Center";
            this.tb_wo_reeft_default_debitor.BackColor = System.Drawing.Color.White;
            this.tb_wo_reeft_default_debitor.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_wo_reeft_default_debitor.Location = new System.Drawing.Point(265, 180);
            this.tb_wo_reeft_default_debitor.MaxLength = 2;
            this.tb_wo_reeft_default_debitor.Name = "tb_wo_reeft_default_debitor";
            this.tb_wo_reeft_default_debitor.ReadOnly = true;
            this.tb_wo_reeft_default_debitor.Size = new System.Drawing.Size(115, 24);
            this.tb_wo_reeft_default_debitor.TabIndex = 1060;
            this.tb_wo_reeft_default_debitor.UseAppStyling = false;
            this.tb_wo_reeft_default_debitor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_wo_reeft_default_debitor_KeyDown);
            // 
            // label137
            // 
            this.label137.AutoSize = true;
            this.label137.Location = new System.Drawing.Point(15, 199);
            this.label137.Name = "label137";
            this.label137.Size = new System.Drawing.Size(165, 13);
            this.label137.TabIndex = 1059;
            this.label137.Text = "( Findes ikke, eller ingen angivet )";
            // 
            // label135
            // 
            this.label135.AutoSize = true;
            this.label135.Location = new System.Drawing.Point(303, 164);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(82, 13);
            this.label135.TabIndex = 1057;
            this.label135.Text = "(F5-Søg debitor)";
            // 
            // label136
            // 
            this.label136.AutoSize = true;
            this.label136.Location = new System.Drawing.Point(15, 186);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(190, 13);
            this.label136.TabIndex = 1056;
            this.label136.Text = "Default debitor ved oprettelse fra Reeft";
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.Location = new System.Drawing.Point(15, 139);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(168, 13);
            this.label118.TabIndex = 1055;
            this.label118.Text = "( Ingen angivet, så bruges Admin )";
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Location = new System.Drawing.Point(15, 126);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(225, 13);
            this.label113.TabIndex = 1054;
            this.label113.Text = "Reeft til Landaro bruger ( arbejdsordre oprettet af )";
            // 
            // cb_reeft_to_landaro_create_user
            // 
            this.cb_reeft_to_landaro_create_user.Appearance.BackColor = System.Drawing.Color.White;
            this.cb_reeft_to_landaro_create_user.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cb_reeft_to_landaro_create_user.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.cb_reeft_to_landaro_create_user.DisplayLayout.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.cb_reeft_to_landaro_create_user.DisplayLayout.Appearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_reeft_to_landaro_create_user.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_reeft_to_landaro_create_user.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.cb_reeft_to_landaro_create_user.DisplayLayout.GroupByBox.Appearance.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.cb_reeft_to_landaro_create_user.DisplayLayout.GroupByBox.Appearance.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.cb_reeft_to_landaro_create_user.DisplayLayout.GroupByBox.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.cb_reeft_to_landaro_create_user.DisplayLayout.GroupByBox.Appearance.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_reeft_to_landaro_create_user.DisplayLayout.GroupByBox.BandLabelAppearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_reeft_to_landaro_create_user.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        }
    }
}
