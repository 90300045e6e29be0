/*
 * Hooks up the line grid's events, builds its context menu and header tabs, and lays out the
 * read-only line and order total fields.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Landaro;
using Landaro.Shared_forms;
using Infragistics.Win;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2024 : Form
    {
		#region Windows Form Designer generated code

		/// <summary>
		/// Creates the tabs and appearances up front so the control setup below can assign them.
		/// </summary>
		private void InitializeComponentPart6()
		{
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab20 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab21 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab14 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab15 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab18 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            this.GridLines.SelectionDrag += new System.ComponentModel.CancelEventHandler(this.GridLines_SelectionDrag);
            this.GridLines.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.GridLines_BeforeCellUpdate);
            this.GridLines.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.GridLines_ClickCell);
            this.GridLines.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.GridLines_DoubleClickCell);
            this.GridLines.DoubleClickHeader += new Infragistics.Win.UltraWinGrid.DoubleClickHeaderEventHandler(this.GridLines_DoubleClickHeader);
            this.GridLines.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.GridLines_DoubleClickRow);
            this.GridLines.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.GridLines_BeforeColumnChooserDisplayed);
            this.GridLines.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.GridLines_MouseEnterElement);
            this.GridLines.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.GridLines_MouseLeaveElement);
            this.GridLines.DragDrop += new System.Windows.Forms.DragEventHandler(this.GridLines_DragDrop);
            this.GridLines.DragOver += new System.Windows.Forms.DragEventHandler(this.GridLines_DragOver);
            this.GridLines.DoubleClick += new System.EventHandler(this.GridLines_DoubleClick);
            this.GridLines.Enter += new System.EventHandler(this.GridLines_Enter);
            this.GridLines.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GridLines_KeyDown);
            this.GridLines.Leave += new System.EventHandler(this.GridLines_Leave);
            this.GridLines.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GridLines_MouseClick);
            this.GridLines.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GridLines_MouseDoubleClick);
            this.GridLines.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GridLines_MouseDown);
            this.context_menu_lines.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.context_menu_lines.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insert_line_under,
            this.insert_line_at_bottom,
            this.delete_line,
            this.Separator1,
            this.sort_lines_date,
            this.sort_lines_type_01,
            this.sort_lines_type_02,
            this.Separator1_1,
            this.change_value_on_field,
            this.Separator2,
            this.collect_lines,
            this.Separator3,
            this.show_or_noshow_invoiced_lines,
            this.Separator4,
            this.create_wo_with_lines,
            this.move_line_to_another_wo,
            this.Separator5,
            this.change_location,
            this.Separator6,
            this.create_mps,
            this.show_batch_serie,
            this.Separator7,
            this.open_purchase_order,
            this.Separator8,
            this.JumpToProduct,
            this.JumpToWorkOrder,
            this.ChangeWorkOrderStatus});
            this.context_menu_lines.Name = "contextMenuStrip1";
            this.context_menu_lines.Size = new System.Drawing.Size(302, 454);
            this.context_menu_lines.Opening += new System.ComponentModel.CancelEventHandler(this.Context_menu_lines_Opening);
            // 
            // insert_line_under
            // 
            this.insert_line_under.Name = "insert_line_under";
            this.insert_line_under.Size = new System.Drawing.Size(301, 22);
            this.insert_line_under.Text = "Indsæt linje";
            this.insert_line_under.Click += new System.EventHandler(this.Insert_line_under_Click);
            // 
            // insert_line_at_bottom
            // 
            this.insert_line_at_bottom.Name = "insert_line_at_bottom";
            this.insert_line_at_bottom.Size = new System.Drawing.Size(301, 22);
            this.insert_line_at_bottom.Text = "Indsæt linje i bunden (Ctrl + L)";
            this.insert_line_at_bottom.Click += new System.EventHandler(this.Insert_line_at_bottom_Click);
            // 
            // delete_line
            // 
            this.delete_line.Name = "delete_line";
            this.delete_line.Size = new System.Drawing.Size(301, 22);
            this.delete_line.Text = "Slet linje (Ctrl + Del)";
            this.delete_line.Click += new System.EventHandler(this.Delete_line_Click);
            // 
            // Separator1
            // 
            this.Separator1.Name = "Separator1";
            this.Separator1.Size = new System.Drawing.Size(298, 6);
            // 
            // sort_lines_date
            // 
            this.sort_lines_date.Name = "sort_lines_date";
            this.sort_lines_date.Size = new System.Drawing.Size(301, 22);
            this.sort_lines_date.Text = "Sorter linjer efter dato";
            this.sort_lines_date.Click += new System.EventHandler(this.Sort_lines_date_Click);
            // 
            // sort_lines_type_01
            // 
            this.sort_lines_type_01.Name = "sort_lines_type_01";
            this.sort_lines_type_01.Size = new System.Drawing.Size(301, 22);
            this.sort_lines_type_01.Text = "Sorter linjer efter tekst/vare/ydelse";
            this.sort_lines_type_01.Click += new System.EventHandler(this.Sort_lines_type_01_Click);
            // 
            // sort_lines_type_02
            // 
            this.sort_lines_type_02.Name = "sort_lines_type_02";
            this.sort_lines_type_02.Size = new System.Drawing.Size(301, 22);
            this.sort_lines_type_02.Text = "Sorter linjer efter tekst/ydelse/vare";
            this.sort_lines_type_02.Click += new System.EventHandler(this.Sort_lines_type_02_Click);
            // 
            // Separator1_1
            // 
            this.Separator1_1.Name = "Separator1_1";
            this.Separator1_1.Size = new System.Drawing.Size(298, 6);
            // 
            // change_value_on_field
            // 
            this.change_value_on_field.Name = "change_value_on_field";
            this.change_value_on_field.Size = new System.Drawing.Size(301, 22);
            this.change_value_on_field.Text = "Skift værdi på felt";
            this.change_value_on_field.Click += new System.EventHandler(this.Change_value_on_field_Click);
            // 
            // Separator2
            // 
            this.Separator2.Name = "Separator2";
            this.Separator2.Size = new System.Drawing.Size(298, 6);
            // 
            // collect_lines
            // 
            this.collect_lines.Name = "collect_lines";
            this.collect_lines.Size = new System.Drawing.Size(301, 22);
            this.collect_lines.Text = "Sammenlæg linjer";
            this.collect_lines.Click += new System.EventHandler(this.Collect_lines_Click);
            // 
            // Separator3
            // 
            this.Separator3.Name = "Separator3";
            this.Separator3.Size = new System.Drawing.Size(298, 6);
            // 
            // show_or_noshow_invoiced_lines
            // 
            this.show_or_noshow_invoiced_lines.Name = "show_or_noshow_invoiced_lines";
            this.show_or_noshow_invoiced_lines.Size = new System.Drawing.Size(301, 22);
            this.show_or_noshow_invoiced_lines.Text = "Vis/Vis ikke fakturerede linjer";
            this.show_or_noshow_invoiced_lines.Click += new System.EventHandler(this.Show_or_noshow_invoiced_lines_Click);
            // 
            // Separator4
            // 
            this.Separator4.Name = "Separator4";
            this.Separator4.Size = new System.Drawing.Size(298, 6);
            // 
            // create_wo_with_lines
            // 
            this.create_wo_with_lines.Name = "create_wo_with_lines";
            this.create_wo_with_lines.Size = new System.Drawing.Size(301, 22);
            this.create_wo_with_lines.Text = "Opret arbejdsordre med linjer";
            this.create_wo_with_lines.Click += new System.EventHandler(this.create_wo_with_lines_Click);
            // 
            // move_line_to_another_wo
            // 
            this.move_line_to_another_wo.Name = "move_line_to_another_wo";
            this.move_line_to_another_wo.Size = new System.Drawing.Size(301, 22);
            this.move_line_to_another_wo.Text = "Kopier/Flyt linjer til en anden arbejdsordre. ";
            this.move_line_to_another_wo.Click += new System.EventHandler(this.Move_line_to_another_wo_Click);
            // 
            // Separator5
            // 
            this.Separator5.Name = "Separator5";
            this.Separator5.Size = new System.Drawing.Size(298, 6);
            // 
            // change_location
            // 
            this.change_location.Name = "change_location";
            this.change_location.Size = new System.Drawing.Size(301, 22);
            this.change_location.Text = "Skift/Sæt Lagersted";
            this.change_location.Click += new System.EventHandler(this.Change_location_Click);
            // 
            // Separator6
            // 
            this.Separator6.Name = "Separator6";
            this.Separator6.Size = new System.Drawing.Size(298, 6);
            // 
            // create_mps
            // 
            this.create_mps.Name = "create_mps";
            this.create_mps.Size = new System.Drawing.Size(301, 22);
            this.create_mps.Text = "Opret produktion";
            this.create_mps.Click += new System.EventHandler(this.Create_mps_Click);
            // 
            // show_batch_serie
            // 
            this.show_batch_serie.Name = "show_batch_serie";
            this.show_batch_serie.ShowShortcutKeys = false;
            this.show_batch_serie.Size = new System.Drawing.Size(301, 22);
            this.show_batch_serie.Text = "Vis/angiv batch/serie -nr.";
            this.show_batch_serie.ToolTipText = "Vis/angiv batch/serie -nr.";
            this.show_batch_serie.Click += new System.EventHandler(this.Show_batch_serie_Click);
            // 
            // Separator7
            // 
            this.Separator7.Name = "Separator7";
            this.Separator7.Size = new System.Drawing.Size(298, 6);
            // 
            // open_purchase_order
            // 
            this.open_purchase_order.Name = "open_purchase_order";
            this.open_purchase_order.ShowShortcutKeys = false;
            this.open_purchase_order.Size = new System.Drawing.Size(301, 22);
            this.open_purchase_order.Text = "Købsordre dokumenter";
            this.open_purchase_order.ToolTipText = "Åben købsordre dokumenter";
            this.open_purchase_order.Click += new System.EventHandler(this.Open_purchase_order_Click);
            // 
            // Separator8
            // 
            this.Separator8.Name = "Separator8";
            this.Separator8.Size = new System.Drawing.Size(298, 6);
            // 
            // JumpToProduct
            // 
            this.JumpToProduct.Name = "JumpToProduct";
            this.JumpToProduct.Size = new System.Drawing.Size(301, 22);
            this.JumpToProduct.Text = "Åben produktkartotek";
            this.JumpToProduct.Click += new System.EventHandler(this.JumpToProduct_Click);
            // 
            // JumpToWorkOrder
            // 
            this.JumpToWorkOrder.Name = "JumpToWorkOrder";
            this.JumpToWorkOrder.Size = new System.Drawing.Size(301, 22);
            this.JumpToWorkOrder.Text = "Åben arbejdsordre";
            this.JumpToWorkOrder.Click += new System.EventHandler(this.JumpToWorkOrder_Click);
            // 
            // ChangeWorkOrderStatus
            // 
            this.ChangeWorkOrderStatus.Name = "ChangeWorkOrderStatus";
            this.ChangeWorkOrderStatus.Size = new System.Drawing.Size(301, 22);
            this.ChangeWorkOrderStatus.Text = "Ændre status på Arbejdsordre";
            this.ChangeWorkOrderStatus.Click += new System.EventHandler(this.ChangeWorkOrderStatus_Click);
            // 
            // ultraSplitter1
            // 
            this.ultraSplitter1.BackColor = System.Drawing.Color.White;
            this.ultraSplitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraSplitter1.Location = new System.Drawing.Point(0, 600);
            this.ultraSplitter1.Name = "ultraSplitter1";
            this.ultraSplitter1.RestoreExtent = 44;
            this.ultraSplitter1.Size = new System.Drawing.Size(1538, 7);
            this.ultraSplitter1.TabIndex = 569;
            // 
            // tcThisBilag
            // 
            this.tcThisBilag.Controls.Add(this.ultraTabSharedControlsPage2);
            this.tcThisBilag.Controls.Add(this.ultraTabPageControl5);
            this.tcThisBilag.Controls.Add(this.ultraTabPageControl6);
            this.tcThisBilag.Controls.Add(this.ultraTabPageControl3);
            this.tcThisBilag.Controls.Add(this.ultraTabPageControl9);
            this.tcThisBilag.Controls.Add(this.ultraTabPageControl7);
            this.tcThisBilag.Controls.Add(this.ultraTabPageControl11);
            this.tcThisBilag.Dock = System.Windows.Forms.DockStyle.Top;
            this.tcThisBilag.Location = new System.Drawing.Point(0, 0);
            this.tcThisBilag.Name = "tcThisBilag";
            this.tcThisBilag.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.tcThisBilag.Size = new System.Drawing.Size(1538, 254);
            this.tcThisBilag.TabIndex = 564;
            ultraTab4.TabPage = this.ultraTabPageControl3;
            ultraTab4.Text = "Opgave infomationer";
            ultraTab20.TabPage = this.ultraTabPageControl9;
            ultraTab20.Text = "Opgave planlægning";
            ultraTab20.Visible = false;
            ultraTab21.TabPage = this.ultraTabPageControl6;
            ultraTab21.Text = "Andre opgaver denne kunde";
            ultraTab14.TabPage = this.ultraTabPageControl5;
            ultraTab14.Text = "Fakturerings oplysninger";
            ultraTab15.TabPage = this.ultraTabPageControl7;
            ultraTab15.Text = "Ekstra oplysninger";
            ultraTab18.TabPage = this.ultraTabPageControl11;
            ultraTab18.Text = "Realiseret fakturaer";
            this.tcThisBilag.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab4,
            ultraTab20,
            ultraTab21,
            ultraTab14,
            ultraTab15,
            ultraTab18});
            this.tcThisBilag.TabStop = false;
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(1534, 228);
            // 
            // pLinjer02.ClientArea
            // 
            this.pLinjer02.ClientArea.Controls.Add(this.label99);
            this.pLinjer02.ClientArea.Controls.Add(this.label32);
            this.pLinjer02.ClientArea.Controls.Add(this.label96);
            this.pLinjer02.ClientArea.Controls.Add(this.label30);
            this.pLinjer02.ClientArea.Controls.Add(this.tbLinjeSubtotal);
            this.pLinjer02.ClientArea.Controls.Add(this.label29);
            this.pLinjer02.ClientArea.Controls.Add(this.label97);
            this.pLinjer02.ClientArea.Controls.Add(this.tbLinjeMomsPligtigBelob);
            this.pLinjer02.ClientArea.Controls.Add(this.tbAfgiftPrLinje);
            this.pLinjer02.ClientArea.Controls.Add(this.label28);
            this.pLinjer02.ClientArea.Controls.Add(this.tbAfgiftPrEnhed);
            this.pLinjer02.ClientArea.Controls.Add(this.tbLinjeMomsProcent);
            this.pLinjer02.ClientArea.Controls.Add(this.label98);
            this.pLinjer02.ClientArea.Controls.Add(this.label27);
            this.pLinjer02.ClientArea.Controls.Add(this.tbLinjeVareType);
            this.pLinjer02.ClientArea.Controls.Add(this.tbLinjeMomsBelob);
            this.pLinjer02.ClientArea.Controls.Add(this.label60);
            this.pLinjer02.ClientArea.Controls.Add(this.label26);
            this.pLinjer02.ClientArea.Controls.Add(this.tbLinjeKostPris);
            this.pLinjer02.ClientArea.Controls.Add(this.tbLinjeTotalBelobInklMoms);
            this.pLinjer02.ClientArea.Controls.Add(this.tbLinjeRabatBelob);
            this.pLinjer02.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pLinjer02.Location = new System.Drawing.Point(0, 607);
            this.pLinjer02.Name = "pLinjer02";
            this.pLinjer02.Size = new System.Drawing.Size(1538, 44);
            this.pLinjer02.TabIndex = 570;
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label99.Location = new System.Drawing.Point(745, 3);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(47, 13);
            this.label99.TabIndex = 591;
            this.label99.Text = "Afgift ialt";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            this.label32.Location = new System.Drawing.Point(5, 3);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(65, 13);
            this.label32.TabIndex = 581;
            this.label32.Text = "Kostpris linje";
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label96.Location = new System.Drawing.Point(463, 3);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(33, 13);
            this.label96.TabIndex = 589;
            this.label96.Text = "Netto";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            this.label30.Location = new System.Drawing.Point(1082, 3);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(78, 13);
            this.label30.TabIndex = 575;
            this.label30.Text = "Totalbeløb linje";
            // 
            // tbLinjeSubtotal
            // 
            appearance32.FontData.BoldAsString = "False";
            appearance32.FontData.ItalicAsString = "True";
            appearance32.TextHAlignAsString = "Right";
            appearance32.TextVAlignAsString = "Middle";
            appearance32.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeSubtotal.Appearance = appearance32;
            this.tbLinjeSubtotal.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbLinjeSubtotal.Location = new System.Drawing.Point(466, 19);
            this.tbLinjeSubtotal.Name = "tbLinjeSubtotal";
            this.tbLinjeSubtotal.ReadOnly = true;
            this.tbLinjeSubtotal.Size = new System.Drawing.Size(101, 19);
            this.tbLinjeSubtotal.TabIndex = 590;
            this.tbLinjeSubtotal.TabStop = false;
            this.tbLinjeSubtotal.Text = "0.00";
            this.tbLinjeSubtotal.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeSubtotal.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            this.label29.Location = new System.Drawing.Point(986, 3);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(61, 13);
            this.label29.TabIndex = 574;
            this.label29.Text = "Momsbeløb";
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label97.Location = new System.Drawing.Point(730, 19);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(12, 13);
            this.label97.TabIndex = 588;
            this.label97.Text = "/";
            // 
            // tbLinjeMomsPligtigBelob
            // 
            appearance31.FontData.ItalicAsString = "True";
            appearance31.TextHAlignAsString = "Right";
            appearance31.TextVAlignAsString = "Middle";
            appearance31.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeMomsPligtigBelob.Appearance = appearance31;
            this.tbLinjeMomsPligtigBelob.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbLinjeMomsPligtigBelob.Location = new System.Drawing.Point(827, 19);
            this.tbLinjeMomsPligtigBelob.Name = "tbLinjeMomsPligtigBelob";
            this.tbLinjeMomsPligtigBelob.ReadOnly = true;
            this.tbLinjeMomsPligtigBelob.Size = new System.Drawing.Size(90, 19);
            this.tbLinjeMomsPligtigBelob.TabIndex = 577;
            this.tbLinjeMomsPligtigBelob.TabStop = false;
            this.tbLinjeMomsPligtigBelob.Text = "0.00";
            this.tbLinjeMomsPligtigBelob.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeMomsPligtigBelob.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // tbAfgiftPrLinje
            // 
            appearance29.FontData.BoldAsString = "False";
            appearance29.FontData.ItalicAsString = "True";
            appearance29.TextHAlignAsString = "Left";
            appearance29.TextVAlignAsString = "Middle";
            appearance29.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbAfgiftPrLinje.Appearance = appearance29;
            this.tbAfgiftPrLinje.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbAfgiftPrLinje.Location = new System.Drawing.Point(748, 19);
            this.tbAfgiftPrLinje.Name = "tbAfgiftPrLinje";
            this.tbAfgiftPrLinje.ReadOnly = true;
            this.tbAfgiftPrLinje.Size = new System.Drawing.Size(73, 19);
            this.tbAfgiftPrLinje.TabIndex = 587;
            this.tbAfgiftPrLinje.TabStop = false;
            this.tbAfgiftPrLinje.Text = "0.00";
            this.tbAfgiftPrLinje.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            this.label28.Location = new System.Drawing.Point(920, 3);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(46, 13);
            this.label28.TabIndex = 573;
            this.label28.Text = "Moms %";
            // 
            // tbAfgiftPrEnhed
            // 
            appearance33.FontData.BoldAsString = "False";
            appearance33.FontData.ItalicAsString = "True";
            appearance33.TextHAlignAsString = "Right";
            appearance33.TextVAlignAsString = "Middle";
            appearance33.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbAfgiftPrEnhed.Appearance = appearance33;
            this.tbAfgiftPrEnhed.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbAfgiftPrEnhed.Location = new System.Drawing.Point(679, 19);
            this.tbAfgiftPrEnhed.Name = "tbAfgiftPrEnhed";
            this.tbAfgiftPrEnhed.ReadOnly = true;
            this.tbAfgiftPrEnhed.Size = new System.Drawing.Size(45, 19);
            this.tbAfgiftPrEnhed.TabIndex = 586;
            this.tbAfgiftPrEnhed.TabStop = false;
            this.tbAfgiftPrEnhed.Text = "0.00";
            this.tbAfgiftPrEnhed.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbAfgiftPrEnhed.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // tbLinjeMomsProcent
            // 
            appearance51.FontData.BoldAsString = "False";
            appearance51.FontData.ItalicAsString = "True";
            appearance51.TextHAlignAsString = "Right";
            appearance51.TextVAlignAsString = "Middle";
            appearance51.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeMomsProcent.Appearance = appearance51;
            this.tbLinjeMomsProcent.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbLinjeMomsProcent.Location = new System.Drawing.Point(923, 19);
            this.tbLinjeMomsProcent.Name = "tbLinjeMomsProcent";
            this.tbLinjeMomsProcent.ReadOnly = true;
            this.tbLinjeMomsProcent.Size = new System.Drawing.Size(60, 19);
            this.tbLinjeMomsProcent.TabIndex = 578;
            this.tbLinjeMomsProcent.TabStop = false;
            this.tbLinjeMomsProcent.Text = "0.00";
            this.tbLinjeMomsProcent.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeMomsProcent.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label98.Location = new System.Drawing.Point(696, 3);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(31, 13);
            this.label98.TabIndex = 585;
            this.label98.Text = "Afgift";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            this.label27.Location = new System.Drawing.Point(824, 3);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(62, 13);
            this.label27.TabIndex = 572;
            this.label27.Text = "Momspligtig";
            // 
            // tbLinjeVareType
            // 
            appearance35.FontData.BoldAsString = "False";
            appearance35.FontData.ItalicAsString = "True";
            appearance35.TextHAlignAsString = "Left";
            appearance35.TextVAlignAsString = "Middle";
            appearance35.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeVareType.Appearance = appearance35;
            this.tbLinjeVareType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLinjeVareType.Location = new System.Drawing.Point(118, 19);
            this.tbLinjeVareType.Name = "tbLinjeVareType";
            this.tbLinjeVareType.ReadOnly = true;
            this.tbLinjeVareType.Size = new System.Drawing.Size(80, 17);
            this.tbLinjeVareType.TabIndex = 584;
            this.tbLinjeVareType.TabStop = false;
            this.tbLinjeVareType.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeVareType.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // tbLinjeMomsBelob
            // 
            appearance36.FontData.BoldAsString = "False";
            appearance36.FontData.ItalicAsString = "True";
            appearance36.ForeColorDisabled = System.Drawing.Color.Black;
            appearance36.TextHAlignAsString = "Right";
            appearance36.TextVAlignAsString = "Middle";
            appearance36.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeMomsBelob.Appearance = appearance36;
            this.tbLinjeMomsBelob.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbLinjeMomsBelob.Location = new System.Drawing.Point(989, 19);
            this.tbLinjeMomsBelob.Name = "tbLinjeMomsBelob";
            this.tbLinjeMomsBelob.ReadOnly = true;
            this.tbLinjeMomsBelob.Size = new System.Drawing.Size(90, 19);
            this.tbLinjeMomsBelob.TabIndex = 579;
            this.tbLinjeMomsBelob.TabStop = false;
            this.tbLinjeMomsBelob.Text = "0.00";
            this.tbLinjeMomsBelob.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeMomsBelob.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            this.label60.Location = new System.Drawing.Point(101, 3);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(49, 13);
            this.label60.TabIndex = 583;
            this.label60.Text = "Varetype";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            this.label26.Location = new System.Drawing.Point(570, 3);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(62, 13);
            this.label26.TabIndex = 571;
            this.label26.Text = "Rabatbeløb";
            // 
            // tbLinjeKostPris
            // 
            appearance34.FontData.BoldAsString = "False";
            appearance34.FontData.ItalicAsString = "True";
            appearance34.TextHAlignAsString = "Right";
            appearance34.TextVAlignAsString = "Middle";
            appearance34.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeKostPris.Appearance = appearance34;
            this.tbLinjeKostPris.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbLinjeKostPris.Location = new System.Drawing.Point(7, 19);
            this.tbLinjeKostPris.Name = "tbLinjeKostPris";
            this.tbLinjeKostPris.ReadOnly = true;
            this.tbLinjeKostPris.Size = new System.Drawing.Size(79, 19);
            this.tbLinjeKostPris.TabIndex = 582;
            this.tbLinjeKostPris.TabStop = false;
            this.tbLinjeKostPris.Text = "0.00";
            this.tbLinjeKostPris.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeKostPris.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // tbLinjeTotalBelobInklMoms
            // 
            appearance43.FontData.ItalicAsString = "True";
            appearance43.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance43.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance43.TextHAlignAsString = "Right";
            appearance43.TextVAlignAsString = "Middle";
            appearance43.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeTotalBelobInklMoms.Appearance = appearance43;
            this.tbLinjeTotalBelobInklMoms.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbLinjeTotalBelobInklMoms.Location = new System.Drawing.Point(1085, 19);
            this.tbLinjeTotalBelobInklMoms.Name = "tbLinjeTotalBelobInklMoms";
            this.tbLinjeTotalBelobInklMoms.ReadOnly = true;
            this.tbLinjeTotalBelobInklMoms.Size = new System.Drawing.Size(110, 19);
            this.tbLinjeTotalBelobInklMoms.TabIndex = 580;
            this.tbLinjeTotalBelobInklMoms.TabStop = false;
            this.tbLinjeTotalBelobInklMoms.Text = "0.00";
            this.tbLinjeTotalBelobInklMoms.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeTotalBelobInklMoms.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // tbLinjeRabatBelob
            // 
            appearance48.FontData.BoldAsString = "False";
            appearance48.FontData.ItalicAsString = "True";
            appearance48.TextHAlignAsString = "Right";
            appearance48.TextVAlignAsString = "Middle";
            appearance48.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeRabatBelob.Appearance = appearance48;
            this.tbLinjeRabatBelob.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbLinjeRabatBelob.Location = new System.Drawing.Point(573, 19);
            this.tbLinjeRabatBelob.Name = "tbLinjeRabatBelob";
            this.tbLinjeRabatBelob.ReadOnly = true;
            this.tbLinjeRabatBelob.Size = new System.Drawing.Size(100, 19);
            this.tbLinjeRabatBelob.TabIndex = 576;
            this.tbLinjeRabatBelob.TabStop = false;
            this.tbLinjeRabatBelob.Text = "0.00";
            this.tbLinjeRabatBelob.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeRabatBelob.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // pBund
            // 
            this.pBund.Controls.Add(this.gbTotaler);
            this.pBund.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pBund.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.pBund.Location = new System.Drawing.Point(0, 651);
            this.pBund.Name = "pBund";
            this.pBund.Size = new System.Drawing.Size(1538, 60);
            this.pBund.TabIndex = 566;
            // 
            // gbTotaler
            // 
            this.gbTotaler.Controls.Add(this.tbAfgiftPrFaktura);
            this.gbTotaler.Controls.Add(this.label70);
            this.gbTotaler.Controls.Add(this.label73);
            this.gbTotaler.Controls.Add(this.label40);
            this.gbTotaler.Controls.Add(this.tbAmountIsInvoiced);
            this.gbTotaler.Controls.Add(this.label71);
            this.gbTotaler.Controls.Add(this.tbSubtotalRest);
            this.gbTotaler.Controls.Add(this.label69);
            this.gbTotaler.Controls.Add(this.tbTotalRest);
            this.gbTotaler.Controls.Add(this.tbMomsRest);
            this.gbTotaler.Controls.Add(this.label66);
            this.gbTotaler.Controls.Add(this.tbMomspligtigtRest);
            this.gbTotaler.Controls.Add(this.label67);
            this.gbTotaler.Controls.Add(this.label68);
            this.gbTotaler.Controls.Add(this.tbSubtotal);
            this.gbTotaler.Controls.Add(this.tbTotal);
            this.gbTotaler.Controls.Add(this.label7);
            this.gbTotaler.Controls.Add(this.tbMoms);
            this.gbTotaler.Controls.Add(this.label12);
            this.gbTotaler.Controls.Add(this.tbMomsPct);
            this.gbTotaler.Controls.Add(this.label14);
            this.gbTotaler.Controls.Add(this.tbMomspligtigt);
            this.gbTotaler.Controls.Add(this.label15);
            this.gbTotaler.Controls.Add(this.tbFragt);
            this.gbTotaler.Controls.Add(this.label17);
            this.gbTotaler.Controls.Add(this.tbBundRabatPct);
            this.gbTotaler.Controls.Add(this.label36);
            this.gbTotaler.Controls.Add(this.label37);
            this.gbTotaler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbTotaler.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.gbTotaler.Location = new System.Drawing.Point(0, 0);
            this.gbTotaler.Name = "gbTotaler";
            this.gbTotaler.Size = new System.Drawing.Size(1538, 60);
            this.gbTotaler.TabIndex = 566;
            // 
            // tbAfgiftPrFaktura
            // 
            appearance7.TextHAlignAsString = "Right";
            this.tbAfgiftPrFaktura.Appearance = appearance7;
            this.tbAfgiftPrFaktura.Location = new System.Drawing.Point(171, 27);
            this.tbAfgiftPrFaktura.Name = "tbAfgiftPrFaktura";
            this.tbAfgiftPrFaktura.ReadOnly = true;
            this.tbAfgiftPrFaktura.Size = new System.Drawing.Size(86, 21);
            this.tbAfgiftPrFaktura.TabIndex = 65;
            this.tbAfgiftPrFaktura.TabStop = false;
            this.tbAfgiftPrFaktura.Text = "0.00";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label70.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label70.Location = new System.Drawing.Point(168, 11);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(31, 13);
            this.label70.TabIndex = 64;
            this.label70.Text = "Afgift";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label73.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label73.Location = new System.Drawing.Point(272, 11);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(83, 13);
            this.label73.TabIndex = 63;
            this.label73.Text = "Netto Realiseret";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label40.ForeColor = System.Drawing.Color.Green;
            this.label40.Location = new System.Drawing.Point(390, 11);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(13, 13);
            this.label40.TabIndex = 62;
            this.label40.Text = "[-";
            // 
            // tbAmountIsInvoiced
            // 
            appearance25.FontData.BoldAsString = "True";
            appearance25.TextHAlignAsString = "Right";
            this.tbAmountIsInvoiced.Appearance = appearance25;
            this.tbAmountIsInvoiced.Location = new System.Drawing.Point(275, 27);
            this.tbAmountIsInvoiced.Name = "tbAmountIsInvoiced";
            this.tbAmountIsInvoiced.ReadOnly = true;
            this.tbAmountIsInvoiced.Size = new System.Drawing.Size(110, 21);
            this.tbAmountIsInvoiced.TabIndex = 61;
            this.tbAmountIsInvoiced.TabStop = false;
            this.tbAmountIsInvoiced.Text = "0.00";
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label71.ForeColor = System.Drawing.Color.Green;
            this.label71.Location = new System.Drawing.Point(809, 11);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(13, 13);
            this.label71.TabIndex = 60;
            this.label71.Text = "-]";
            // 
            // tbSubtotalRest
            // 
            appearance19.FontData.BoldAsString = "False";
            appearance19.TextHAlignAsString = "Right";
            this.tbSubtotalRest.Appearance = appearance19;
            this.tbSubtotalRest.Location = new System.Drawing.Point(405, 27);
            this.tbSubtotalRest.Name = "tbSubtotalRest";
            this.tbSubtotalRest.ReadOnly = true;
            this.tbSubtotalRest.Size = new System.Drawing.Size(90, 21);
            this.tbSubtotalRest.TabIndex = 59;
            this.tbSubtotalRest.TabStop = false;
            this.tbSubtotalRest.Text = "0.00";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label69.ForeColor = System.Drawing.Color.Green;
            this.label69.Location = new System.Drawing.Point(401, 11);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(77, 13);
            this.label69.TabIndex = 58;
            this.label69.Text = "Subtotal (Rest)";
            // 
            // tbTotalRest
            // 
            appearance11.FontData.BoldAsString = "True";
            appearance11.TextHAlignAsString = "Right";
            this.tbTotalRest.Appearance = appearance11;
            this.tbTotalRest.Location = new System.Drawing.Point(693, 27);
            this.tbTotalRest.Name = "tbTotalRest";
            this.tbTotalRest.ReadOnly = true;
            this.tbTotalRest.Size = new System.Drawing.Size(110, 21);
            this.tbTotalRest.TabIndex = 57;
            this.tbTotalRest.TabStop = false;
            this.tbTotalRest.Text = "0.00";
            // 
            // tbMomsRest
            // 
            appearance46.TextHAlignAsString = "Right";
            this.tbMomsRest.Appearance = appearance46;
            this.tbMomsRest.Location = new System.Drawing.Point(597, 27);
            this.tbMomsRest.Name = "tbMomsRest";
            this.tbMomsRest.ReadOnly = true;
            this.tbMomsRest.Size = new System.Drawing.Size(90, 21);
            this.tbMomsRest.TabIndex = 56;
            this.tbMomsRest.TabStop = false;
            this.tbMomsRest.Text = "0.00";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label66.ForeColor = System.Drawing.Color.Green;
            this.label66.Location = new System.Drawing.Point(498, 11);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(93, 13);
            this.label66.TabIndex = 52;
            this.label66.Text = "Momspligtig (Rest)";
            // 
            // tbMomspligtigtRest
            // 
            appearance45.TextHAlignAsString = "Right";
            this.tbMomspligtigtRest.Appearance = appearance45;
            this.tbMomspligtigtRest.Location = new System.Drawing.Point(501, 27);
            this.tbMomspligtigtRest.Name = "tbMomspligtigtRest";
            this.tbMomspligtigtRest.ReadOnly = true;
            this.tbMomspligtigtRest.Size = new System.Drawing.Size(90, 21);
            this.tbMomspligtigtRest.TabIndex = 55;
            this.tbMomspligtigtRest.TabStop = false;
            this.tbMomspligtigtRest.Text = "0.00";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label67.ForeColor = System.Drawing.Color.Green;
            this.label67.Location = new System.Drawing.Point(594, 11);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(66, 13);
            this.label67.TabIndex = 53;
            this.label67.Text = "Moms (Rest)";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label68.ForeColor = System.Drawing.Color.Green;
            this.label68.Location = new System.Drawing.Point(690, 11);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(55, 13);
            this.label68.TabIndex = 54;
            this.label68.Text = "I alt (Rest)";
            // 
            // tbSubtotal
            // 
            appearance14.TextHAlignAsString = "Right";
            this.tbSubtotal.Appearance = appearance14;
            this.tbSubtotal.Location = new System.Drawing.Point(9, 27);
            this.tbSubtotal.Name = "tbSubtotal";
            this.tbSubtotal.ReadOnly = true;
            this.tbSubtotal.Size = new System.Drawing.Size(90, 21);
            this.tbSubtotal.TabIndex = 45;
            this.tbSubtotal.TabStop = false;
            this.tbSubtotal.Text = "0.00";
            // 
            // tbTotal
            // 
            appearance15.TextHAlignAsString = "Right";
            this.tbTotal.Appearance = appearance15;
            this.tbTotal.Location = new System.Drawing.Point(1086, 27);
            this.tbTotal.Name = "tbTotal";
            this.tbTotal.ReadOnly = true;
            this.tbTotal.Size = new System.Drawing.Size(110, 21);
            this.tbTotal.TabIndex = 51;
            this.tbTotal.TabStop = false;
            this.tbTotal.Text = "0.00";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label7.Location = new System.Drawing.Point(5, 11);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(46, 13);
            this.label7.TabIndex = 38;
            this.label7.Text = "Subtotal";
            // 
            // tbMoms
            // 
            appearance12.TextHAlignAsString = "Right";
            this.tbMoms.Appearance = appearance12;
            this.tbMoms.Location = new System.Drawing.Point(990, 27);
            this.tbMoms.Name = "tbMoms";
            this.tbMoms.ReadOnly = true;
            this.tbMoms.Size = new System.Drawing.Size(90, 21);
            this.tbMoms.TabIndex = 50;
            this.tbMoms.TabStop = false;
            this.tbMoms.Text = "0.00";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label12.Location = new System.Drawing.Point(826, 11);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(62, 13);
            this.label12.TabIndex = 39;
            this.label12.Text = "Momspligtig";
            // 
            // tbMomsPct
            // 
            appearance23.TextHAlignAsString = "Right";
            this.tbMomsPct.Appearance = appearance23;
            this.tbMomsPct.Location = new System.Drawing.Point(924, 27);
            this.tbMomsPct.Name = "tbMomsPct";
            this.tbMomsPct.ReadOnly = true;
            this.tbMomsPct.Size = new System.Drawing.Size(60, 21);
            this.tbMomsPct.TabIndex = 49;
            this.tbMomsPct.TabStop = false;
            this.tbMomsPct.Text = "0.00";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label14.Location = new System.Drawing.Point(921, 11);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(46, 13);
            this.label14.TabIndex = 40;
            this.label14.Text = "Moms %";
            // 
            // tbMomspligtigt
            // 
            appearance13.TextHAlignAsString = "Right";
            this.tbMomspligtigt.Appearance = appearance13;
            this.tbMomspligtigt.Location = new System.Drawing.Point(828, 27);
            this.tbMomspligtigt.Name = "tbMomspligtigt";
            this.tbMomspligtigt.ReadOnly = true;
            this.tbMomspligtigt.Size = new System.Drawing.Size(90, 21);
            this.tbMomspligtigt.TabIndex = 48;
            this.tbMomspligtigt.TabStop = false;
            this.tbMomspligtigt.Text = "0.00";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label15.Location = new System.Drawing.Point(987, 11);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(35, 13);
            this.label15.TabIndex = 41;
            this.label15.Text = "Moms";
            // 
            // tbFragt
            // 
            appearance24.TextHAlignAsString = "Right";
            this.tbFragt.Appearance = appearance24;
            this.tbFragt.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbFragt.Location = new System.Drawing.Point(1174, 5);
            this.tbFragt.Name = "tbFragt";
            this.tbFragt.ReadOnly = true;
            this.tbFragt.Size = new System.Drawing.Size(13, 19);
            this.tbFragt.TabIndex = 47;
            this.tbFragt.Text = "0.00";
            this.tbFragt.Visible = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		}

		#endregion	
	}
}
