/*
 * Builds part of the project form's layout: styled drop-down grids, labelled fields, a status
 * list, tabbed texts and a status grid.
 */
#region using
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
#endregion

namespace Landaro.Projekt
{
 public partial class ProjectTable : Form
 {
  #region Private Methods
  /// <summary>
  /// cb_proj_status maps the Int16 values 0 to 5 to fixed display texts, and LimitToList allows
  /// only those items.
  /// </summary>
  private void InitializeComponentPart4()
  {
   Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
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
   Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
   Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
   Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
   Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
   Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
   Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
   Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
   Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
   Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
   Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
   //
   // cb_proj_FakKundeNr
   //
   appearance8.BackColor = System.Drawing.SystemColors.Control;
   appearance8.BackColor2 = System.Drawing.SystemColors.ControlDark;
   appearance8.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
   appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
   appearance8.BorderColor = System.Drawing.SystemColors.Window;
   this.cb_proj_FakKundeNr.DisplayLayout.Override.GroupByRowAppearance = appearance8;
   appearance9.TextHAlignAsString = "Left";
   this.cb_proj_FakKundeNr.DisplayLayout.Override.HeaderAppearance = appearance9;
   this.cb_proj_FakKundeNr.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
   this.cb_proj_FakKundeNr.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
   appearance10.BackColor = System.Drawing.SystemColors.Window;
   appearance10.BorderColor = System.Drawing.Color.Silver;
   this.cb_proj_FakKundeNr.DisplayLayout.Override.RowAppearance = appearance10;
   this.cb_proj_FakKundeNr.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
   appearance11.BackColor = System.Drawing.SystemColors.ControlLight;
   this.cb_proj_FakKundeNr.DisplayLayout.Override.TemplateAddRowAppearance = appearance11;
   this.cb_proj_FakKundeNr.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
   this.cb_proj_FakKundeNr.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
   this.cb_proj_FakKundeNr.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
   this.cb_proj_FakKundeNr.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
   this.cb_proj_FakKundeNr.Location = new System.Drawing.Point(63, 22);
   this.cb_proj_FakKundeNr.Name = "cb_proj_FakKundeNr";
   this.cb_proj_FakKundeNr.ReadOnly = true;
   this.cb_proj_FakKundeNr.Size = new System.Drawing.Size(115, 22);
   this.cb_proj_FakKundeNr.TabIndex = 10;
   // 
   // label13
   // 
   this.label13.AutoSize = true;
   this.label13.Location = new System.Drawing.Point(255, 127);
   this.label13.Name = "label13";
   this.label13.Size = new System.Drawing.Size(45, 13);
   this.label13.TabIndex = 56;
   this.label13.Text = "Betaling";
   // 
   // label6
   // 
   this.label6.AutoSize = true;
   this.label6.Location = new System.Drawing.Point(6, 152);
   this.label6.Name = "label6";
   this.label6.Size = new System.Drawing.Size(56, 13);
   this.label6.TabIndex = 52;
   this.label6.Text = "Postnr./by";
   // 
   // label5
   // 
   this.label5.AutoSize = true;
   this.label5.Location = new System.Drawing.Point(6, 127);
   this.label5.Name = "label5";
   this.label5.Size = new System.Drawing.Size(54, 13);
   this.label5.TabIndex = 51;
   this.label5.Text = "Adresse 2";
   // 
   // label4
   // 
   this.label4.AutoSize = true;
   this.label4.Location = new System.Drawing.Point(6, 102);
   this.label4.Name = "label4";
   this.label4.Size = new System.Drawing.Size(54, 13);
   this.label4.TabIndex = 50;
   this.label4.Text = "Adresse 1";
   // 
   // label3
   // 
   this.label3.AutoSize = true;
   this.label3.Location = new System.Drawing.Point(6, 77);
   this.label3.Name = "label3";
   this.label3.Size = new System.Drawing.Size(23, 13);
   this.label3.TabIndex = 48;
   this.label3.Text = "Att.";
   // 
   // label2
   // 
   this.label2.AutoSize = true;
   this.label2.Location = new System.Drawing.Point(6, 52);
   this.label2.Name = "label2";
   this.label2.Size = new System.Drawing.Size(33, 13);
   this.label2.TabIndex = 47;
   this.label2.Text = "Navn";
   // 
   // label1
   // 
   this.label1.AutoSize = true;
   this.label1.Location = new System.Drawing.Point(6, 27);
   this.label1.Name = "label1";
   this.label1.Size = new System.Drawing.Size(50, 13);
   this.label1.TabIndex = 46;
   this.label1.Text = "Kundenr.";
   // 
   // gb_proj_Info
   // 
   appearance2.BackColor = System.Drawing.Color.LightGray;
   appearance2.BorderColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(0)))), ((System.Int32)(((System.Byte)(132)))), ((System.Int32)(((System.Byte)(200)))));
   this.gb_proj_Info.Appearance = appearance2;
   this.gb_proj_Info.Controls.Add(this.lProjektNo);
   this.gb_proj_Info.Controls.Add(this.cbProjekt);
   this.gb_proj_Info.Controls.Add(this.Type);
   this.gb_proj_Info.Controls.Add(this.cb_proj_type);
   this.gb_proj_Info.Controls.Add(this.gb_proj_employees);
   this.gb_proj_Info.Controls.Add(this.cb_proj_planlagt_slut);
   this.gb_proj_Info.Controls.Add(this.tab_proj_Intern_txt);
   this.gb_proj_Info.Controls.Add(this.lbl_cb_proj_planlagt_slut);
   this.gb_proj_Info.Controls.Add(this.cb_proj_planlagt_start);
   this.gb_proj_Info.Controls.Add(this.lbl_cb_proj_planlagt_start);
   this.gb_proj_Info.Controls.Add(this.lbl_cb_proj_responsible);
   this.gb_proj_Info.Controls.Add(this.cb_proj_responsible);
   this.gb_proj_Info.Controls.Add(this.lbl_tab_proj_Intern_txt);
   this.gb_proj_Info.Controls.Add(this.tb_proj_oprettet_af);
   this.gb_proj_Info.Controls.Add(this.cb_proj_oprettet_dato);
   this.gb_proj_Info.Controls.Add(this.lbl_cb_proj_oprettet_dato);
   this.gb_proj_Info.Controls.Add(this.lbl_tb_proj_oprettet_af);
   this.gb_proj_Info.Controls.Add(this.cb_proj_status);
   this.gb_proj_Info.Controls.Add(this.lbl_cb_proj_status);
   this.gb_proj_Info.Controls.Add(this.tc_proj_tekster);
   this.gb_proj_Info.Dock = System.Windows.Forms.DockStyle.Top;
   appearance1.FontData.SizeInPoints = 10F;
   appearance1.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(0)))), ((System.Int32)(((System.Byte)(132)))), ((System.Int32)(((System.Byte)(200)))));
   this.gb_proj_Info.HeaderAppearance = appearance1;
   this.gb_proj_Info.Location = new System.Drawing.Point(0, 0);
   this.gb_proj_Info.Name = "gb_proj_Info";
   this.gb_proj_Info.Size = new System.Drawing.Size(1310, 158);
   this.gb_proj_Info.TabIndex = 568;
   this.gb_proj_Info.Text = "Projekt stamdata";
   // 
   // lProjektNo
   // 
   this.lProjektNo.AutoSize = true;
   this.lProjektNo.Location = new System.Drawing.Point(6, 108);
   this.lProjektNo.Name = "lProjektNo";
   this.lProjektNo.Size = new System.Drawing.Size(40, 13);
   this.lProjektNo.TabIndex = 620;
   this.lProjektNo.Text = "Projekt";
   // 
   // cbProjekt
   // 
   appearance3.BackColor = System.Drawing.Color.White;
   appearance3.BackColorDisabled = System.Drawing.Color.White;
   appearance3.ForeColor = System.Drawing.Color.Black;
   appearance3.ForeColorDisabled = System.Drawing.Color.Black;
   appearance3.TextHAlignAsString = "Center";
   this.cbProjekt.Appearance = appearance3;
   this.cbProjekt.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
   appearance4.BackColor = System.Drawing.SystemColors.Window;
   appearance4.BorderColor = System.Drawing.SystemColors.InactiveCaption;
   this.cbProjekt.DisplayLayout.Appearance = appearance4;
   this.cbProjekt.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
   this.cbProjekt.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
   appearance5.BackColor = System.Drawing.SystemColors.ActiveBorder;
   appearance5.BackColor2 = System.Drawing.SystemColors.ControlDark;
   appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
   appearance5.BorderColor = System.Drawing.SystemColors.Window;
   this.cbProjekt.DisplayLayout.GroupByBox.Appearance = appearance5;
   appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
   this.cbProjekt.DisplayLayout.GroupByBox.BandLabelAppearance = appearance6;
   this.cbProjekt.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
   appearance7.BackColor = System.Drawing.SystemColors.ControlLightLight;
   appearance7.BackColor2 = System.Drawing.SystemColors.Control;
   appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
   appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
   this.cbProjekt.DisplayLayout.GroupByBox.PromptAppearance = appearance7;
   this.cbProjekt.DisplayLayout.MaxColScrollRegions = 1;
   this.cbProjekt.DisplayLayout.MaxRowScrollRegions = 1;
   appearance12.BackColor = System.Drawing.SystemColors.Window;
   appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
   this.cbProjekt.DisplayLayout.Override.ActiveCellAppearance = appearance12;
   appearance13.BackColor = System.Drawing.SystemColors.Highlight;
   appearance13.ForeColor = System.Drawing.SystemColors.HighlightText;
   this.cbProjekt.DisplayLayout.Override.ActiveRowAppearance = appearance13;
   this.cbProjekt.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
   this.cbProjekt.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
   appearance14.BackColor = System.Drawing.SystemColors.Window;
   this.cbProjekt.DisplayLayout.Override.CardAreaAppearance = appearance14;
   appearance15.BorderColor = System.Drawing.Color.Silver;
   appearance15.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
   this.cbProjekt.DisplayLayout.Override.CellAppearance = appearance15;
   this.cbProjekt.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
   this.cbProjekt.DisplayLayout.Override.CellPadding = 0;
   appearance16.BackColor = System.Drawing.SystemColors.Control;
   appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
   appearance16.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
   appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
   appearance16.BorderColor = System.Drawing.SystemColors.Window;
   this.cbProjekt.DisplayLayout.Override.GroupByRowAppearance = appearance16;
   appearance17.TextHAlignAsString = "Left";
   this.cbProjekt.DisplayLayout.Override.HeaderAppearance = appearance17;
   this.cbProjekt.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
   this.cbProjekt.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
   appearance18.BackColor = System.Drawing.SystemColors.Window;
   appearance18.BorderColor = System.Drawing.Color.Silver;
   this.cbProjekt.DisplayLayout.Override.RowAppearance = appearance18;
   this.cbProjekt.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
   appearance19.BackColor = System.Drawing.SystemColors.ControlLight;
   this.cbProjekt.DisplayLayout.Override.TemplateAddRowAppearance = appearance19;
   this.cbProjekt.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
   this.cbProjekt.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
   this.cbProjekt.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
   this.cbProjekt.Location = new System.Drawing.Point(63, 105);
   this.cbProjekt.Name = "cbProjekt";
   this.cbProjekt.ReadOnly = true;
   this.cbProjekt.Size = new System.Drawing.Size(139, 22);
   this.cbProjekt.TabIndex = 619;
   // 
   // Type
   // 
   this.Type.AutoSize = true;
   this.Type.Location = new System.Drawing.Point(6, 80);
   this.Type.Name = "Type";
   this.Type.Size = new System.Drawing.Size(31, 13);
   this.Type.TabIndex = 618;
   this.Type.Text = "Type";
   // 
   // cb_proj_type
   // 
   appearance20.BackColor = System.Drawing.Color.White;
   appearance20.BackColorDisabled = System.Drawing.Color.White;
   appearance20.ForeColor = System.Drawing.Color.Black;
   appearance20.ForeColorDisabled = System.Drawing.Color.Black;
   appearance20.TextHAlignAsString = "Center";
   this.cb_proj_type.Appearance = appearance20;
   appearance21.BackColor = System.Drawing.SystemColors.Window;
   appearance21.BorderColor = System.Drawing.SystemColors.InactiveCaption;
   this.cb_proj_type.DisplayLayout.Appearance = appearance21;
   this.cb_proj_type.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
   this.cb_proj_type.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
   appearance22.BackColor = System.Drawing.SystemColors.ActiveBorder;
   appearance22.BackColor2 = System.Drawing.SystemColors.ControlDark;
   appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
   appearance22.BorderColor = System.Drawing.SystemColors.Window;
   this.cb_proj_type.DisplayLayout.GroupByBox.Appearance = appearance22;
   appearance23.ForeColor = System.Drawing.SystemColors.GrayText;
   this.cb_proj_type.DisplayLayout.GroupByBox.BandLabelAppearance = appearance23;
   this.cb_proj_type.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
   appearance24.BackColor = System.Drawing.SystemColors.ControlLightLight;
   appearance24.BackColor2 = System.Drawing.SystemColors.Control;
   appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
   appearance24.ForeColor = System.Drawing.SystemColors.GrayText;
   this.cb_proj_type.DisplayLayout.GroupByBox.PromptAppearance = appearance24;
   this.cb_proj_type.DisplayLayout.MaxColScrollRegions = 1;
   this.cb_proj_type.DisplayLayout.MaxRowScrollRegions = 1;
   appearance25.BackColor = System.Drawing.SystemColors.Window;
   appearance25.ForeColor = System.Drawing.SystemColors.ControlText;
   this.cb_proj_type.DisplayLayout.Override.ActiveCellAppearance = appearance25;
   appearance26.BackColor = System.Drawing.SystemColors.Highlight;
   appearance26.ForeColor = System.Drawing.SystemColors.HighlightText;
   this.cb_proj_type.DisplayLayout.Override.ActiveRowAppearance = appearance26;
   this.cb_proj_type.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
   this.cb_proj_type.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
   appearance27.BackColor = System.Drawing.SystemColors.Window;
   this.cb_proj_type.DisplayLayout.Override.CardAreaAppearance = appearance27;
   appearance28.BorderColor = System.Drawing.Color.Silver;
   appearance28.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
   this.cb_proj_type.DisplayLayout.Override.CellAppearance = appearance28;
   this.cb_proj_type.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
   this.cb_proj_type.DisplayLayout.Override.CellPadding = 0;
   appearance29.BackColor = System.Drawing.SystemColors.Control;
   appearance29.BackColor2 = System.Drawing.SystemColors.ControlDark;
   appearance29.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
   appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
   appearance29.BorderColor = System.Drawing.SystemColors.Window;
   this.cb_proj_type.DisplayLayout.Override.GroupByRowAppearance = appearance29;
   appearance30.TextHAlignAsString = "Left";
   this.cb_proj_type.DisplayLayout.Override.HeaderAppearance = appearance30;
   this.cb_proj_type.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
   this.cb_proj_type.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
   appearance31.BackColor = System.Drawing.SystemColors.Window;
   appearance31.BorderColor = System.Drawing.Color.Silver;
   this.cb_proj_type.DisplayLayout.Override.RowAppearance = appearance31;
   this.cb_proj_type.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
   appearance32.BackColor = System.Drawing.SystemColors.ControlLight;
   this.cb_proj_type.DisplayLayout.Override.TemplateAddRowAppearance = appearance32;
   this.cb_proj_type.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
   this.cb_proj_type.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
   this.cb_proj_type.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
   this.cb_proj_type.Location = new System.Drawing.Point(63, 77);
   this.cb_proj_type.Name = "cb_proj_type";
   this.cb_proj_type.ReadOnly = true;
   this.cb_proj_type.Size = new System.Drawing.Size(139, 22);
   this.cb_proj_type.TabIndex = 617;
   this.cb_proj_type.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_proj_type_InitializeLayout);
   // 
   // gb_proj_employees
   // 
   appearance33.BackColor = System.Drawing.Color.White;
   this.gb_proj_employees.Appearance = appearance33;
   this.gb_proj_employees.ContentPadding.Bottom = 3;
   this.gb_proj_employees.ContentPadding.Left = 3;
   this.gb_proj_employees.ContentPadding.Right = 3;
   this.gb_proj_employees.ContentPadding.Top = 3;
   this.gb_proj_employees.Controls.Add(this.clb_proj_employees);
   this.gb_proj_employees.Location = new System.Drawing.Point(976, 29);
   this.gb_proj_employees.Name = "gb_proj_employees";
   this.gb_proj_employees.Size = new System.Drawing.Size(211, 120);
   this.gb_proj_employees.TabIndex = 90;
   this.gb_proj_employees.Text = "Udførende medarbejdere";
   // 
   // clb_proj_employees
   // 
   this.clb_proj_employees.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
   this.clb_proj_employees.CheckOnClick = true;
   this.clb_proj_employees.ColumnWidth = 145;
   this.clb_proj_employees.Location = new System.Drawing.Point(6, 19);
   this.clb_proj_employees.Margin = new System.Windows.Forms.Padding(5);
   this.clb_proj_employees.Name = "clb_proj_employees";
   this.clb_proj_employees.Size = new System.Drawing.Size(200, 92);
   this.clb_proj_employees.TabIndex = 10;
   this.clb_proj_employees.TabStop = false;
   this.clb_proj_employees.ThreeDCheckBoxes = true;
   this.clb_proj_employees.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clb_proj_employees_ItemCheck);
   // 
   // cb_proj_planlagt_slut
   // 
   appearance34.BackColor = System.Drawing.Color.White;
   appearance34.BackColorDisabled = System.Drawing.Color.White;
   appearance34.ForeColorDisabled = System.Drawing.Color.Black;
   appearance34.TextHAlignAsString = "Center";
   this.cb_proj_planlagt_slut.Appearance = appearance34;
   this.cb_proj_planlagt_slut.BackColor = System.Drawing.Color.White;
   this.cb_proj_planlagt_slut.Location = new System.Drawing.Point(283, 49);
   this.cb_proj_planlagt_slut.Name = "cb_proj_planlagt_slut";
   this.cb_proj_planlagt_slut.NonAutoSizeHeight = 21;
   this.cb_proj_planlagt_slut.Size = new System.Drawing.Size(106, 21);
   this.cb_proj_planlagt_slut.TabIndex = 50;
   this.cb_proj_planlagt_slut.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);
   // 
   // tab_proj_Intern_txt
   // 
   this.tab_proj_Intern_txt.AcceptsReturn = true;
   this.tab_proj_Intern_txt.AccessibleDescription = "";
   this.tab_proj_Intern_txt.AccessibleName = "";
   appearance35.BackColor = System.Drawing.Color.White;
   appearance35.ForeColor = System.Drawing.Color.Red;
   appearance35.TextHAlignAsString = "Left";
   this.tab_proj_Intern_txt.Appearance = appearance35;
   this.tab_proj_Intern_txt.BackColor = System.Drawing.Color.White;
   this.tab_proj_Intern_txt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
   this.tab_proj_Intern_txt.Location = new System.Drawing.Point(673, 38);
   this.tab_proj_Intern_txt.Multiline = true;
   this.tab_proj_Intern_txt.Name = "tab_proj_Intern_txt";
   this.tab_proj_Intern_txt.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
   this.tab_proj_Intern_txt.Size = new System.Drawing.Size(297, 111);
   this.tab_proj_Intern_txt.TabIndex = 80;
   this.tab_proj_Intern_txt.UseAppStyling = false;
   // 
   // lbl_cb_proj_planlagt_slut
   // 
   this.lbl_cb_proj_planlagt_slut.AutoSize = true;
   this.lbl_cb_proj_planlagt_slut.Location = new System.Drawing.Point(213, 52);
   this.lbl_cb_proj_planlagt_slut.Name = "lbl_cb_proj_planlagt_slut";
   this.lbl_cb_proj_planlagt_slut.Size = new System.Drawing.Size(64, 13);
   this.lbl_cb_proj_planlagt_slut.TabIndex = 613;
   this.lbl_cb_proj_planlagt_slut.Text = "Planlagt slut";
   // 
   // cb_proj_planlagt_start
   // 
   appearance36.BackColor = System.Drawing.Color.White;
   appearance36.BackColorDisabled = System.Drawing.Color.White;
   appearance36.ForeColorDisabled = System.Drawing.Color.Black;
   appearance36.TextHAlignAsString = "Center";
   this.cb_proj_planlagt_start.Appearance = appearance36;
   this.cb_proj_planlagt_start.BackColor = System.Drawing.Color.White;
   this.cb_proj_planlagt_start.Location = new System.Drawing.Point(283, 23);
   this.cb_proj_planlagt_start.Name = "cb_proj_planlagt_start";
   this.cb_proj_planlagt_start.NonAutoSizeHeight = 21;
   this.cb_proj_planlagt_start.Size = new System.Drawing.Size(106, 21);
   this.cb_proj_planlagt_start.TabIndex = 40;
   this.cb_proj_planlagt_start.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);
   // 
   // lbl_cb_proj_planlagt_start
   // 
   this.lbl_cb_proj_planlagt_start.AutoSize = true;
   this.lbl_cb_proj_planlagt_start.Location = new System.Drawing.Point(213, 26);
   this.lbl_cb_proj_planlagt_start.Name = "lbl_cb_proj_planlagt_start";
   this.lbl_cb_proj_planlagt_start.Size = new System.Drawing.Size(68, 13);
   this.lbl_cb_proj_planlagt_start.TabIndex = 611;
   this.lbl_cb_proj_planlagt_start.Text = "Planlagt start";
   // 
   // lbl_cb_proj_responsible
   // 
   this.lbl_cb_proj_responsible.AutoSize = true;
   this.lbl_cb_proj_responsible.Location = new System.Drawing.Point(6, 52);
   this.lbl_cb_proj_responsible.Name = "lbl_cb_proj_responsible";
   this.lbl_cb_proj_responsible.Size = new System.Drawing.Size(50, 13);
   this.lbl_cb_proj_responsible.TabIndex = 610;
   this.lbl_cb_proj_responsible.Text = "Ansvarlig";
   // 
   // cb_proj_responsible
   // 
   appearance38.BackColor = System.Drawing.Color.White;
   appearance38.BackColorDisabled = System.Drawing.Color.White;
   appearance38.ForeColor = System.Drawing.Color.Black;
   appearance38.ForeColorDisabled = System.Drawing.Color.Black;
   appearance38.TextHAlignAsString = "Center";
   this.cb_proj_responsible.Appearance = appearance38;
   appearance39.BackColor = System.Drawing.SystemColors.Window;
   appearance39.BorderColor = System.Drawing.SystemColors.InactiveCaption;
   this.cb_proj_responsible.DisplayLayout.Appearance = appearance39;
   this.cb_proj_responsible.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
   this.cb_proj_responsible.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
   appearance40.BackColor = System.Drawing.SystemColors.ActiveBorder;
   appearance40.BackColor2 = System.Drawing.SystemColors.ControlDark;
   appearance40.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
   appearance40.BorderColor = System.Drawing.SystemColors.Window;
   this.cb_proj_responsible.DisplayLayout.GroupByBox.Appearance = appearance40;
   appearance41.ForeColor = System.Drawing.SystemColors.GrayText;
   this.cb_proj_responsible.DisplayLayout.GroupByBox.BandLabelAppearance = appearance41;
   this.cb_proj_responsible.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
   appearance42.BackColor = System.Drawing.SystemColors.ControlLightLight;
   appearance42.BackColor2 = System.Drawing.SystemColors.Control;
   appearance42.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
   appearance42.ForeColor = System.Drawing.SystemColors.GrayText;
   this.cb_proj_responsible.DisplayLayout.GroupByBox.PromptAppearance = appearance42;
   this.cb_proj_responsible.DisplayLayout.MaxColScrollRegions = 1;
   this.cb_proj_responsible.DisplayLayout.MaxRowScrollRegions = 1;
   appearance43.BackColor = System.Drawing.SystemColors.Window;
   appearance43.ForeColor = System.Drawing.SystemColors.ControlText;
   this.cb_proj_responsible.DisplayLayout.Override.ActiveCellAppearance = appearance43;
   appearance44.BackColor = System.Drawing.SystemColors.Highlight;
   appearance44.ForeColor = System.Drawing.SystemColors.HighlightText;
   this.cb_proj_responsible.DisplayLayout.Override.ActiveRowAppearance = appearance44;
   this.cb_proj_responsible.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
   this.cb_proj_responsible.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
   appearance45.BackColor = System.Drawing.SystemColors.Window;
   this.cb_proj_responsible.DisplayLayout.Override.CardAreaAppearance = appearance45;
   appearance46.BorderColor = System.Drawing.Color.Silver;
   appearance46.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
   this.cb_proj_responsible.DisplayLayout.Override.CellAppearance = appearance46;
   this.cb_proj_responsible.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
   this.cb_proj_responsible.DisplayLayout.Override.CellPadding = 0;
   appearance47.BackColor = System.Drawing.SystemColors.Control;
   appearance47.BackColor2 = System.Drawing.SystemColors.ControlDark;
   appearance47.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
   appearance47.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
   appearance47.BorderColor = System.Drawing.SystemColors.Window;
   this.cb_proj_responsible.DisplayLayout.Override.GroupByRowAppearance = appearance47;
   appearance48.TextHAlignAsString = "Left";
   this.cb_proj_responsible.DisplayLayout.Override.HeaderAppearance = appearance48;
   this.cb_proj_responsible.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
   this.cb_proj_responsible.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
   appearance49.BackColor = System.Drawing.SystemColors.Window;
   appearance49.BorderColor = System.Drawing.Color.Silver;
   this.cb_proj_responsible.DisplayLayout.Override.RowAppearance = appearance49;
   this.cb_proj_responsible.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
   appearance50.BackColor = System.Drawing.SystemColors.ControlLight;
   this.cb_proj_responsible.DisplayLayout.Override.TemplateAddRowAppearance = appearance50;
   this.cb_proj_responsible.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
   this.cb_proj_responsible.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
   this.cb_proj_responsible.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
   this.cb_proj_responsible.Location = new System.Drawing.Point(63, 49);
   this.cb_proj_responsible.Name = "cb_proj_responsible";
   this.cb_proj_responsible.ReadOnly = true;
   this.cb_proj_responsible.Size = new System.Drawing.Size(139, 22);
   this.cb_proj_responsible.TabIndex = 20;
   this.cb_proj_responsible.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_proj_responsible_InitializeLayout);
   // 
   // lbl_tab_proj_Intern_txt
   // 
   this.lbl_tab_proj_Intern_txt.AutoSize = true;
   this.lbl_tab_proj_Intern_txt.Location = new System.Drawing.Point(670, 22);
   this.lbl_tab_proj_Intern_txt.Name = "lbl_tab_proj_Intern_txt";
   this.lbl_tab_proj_Intern_txt.Size = new System.Drawing.Size(60, 13);
   this.lbl_tab_proj_Intern_txt.TabIndex = 578;
   this.lbl_tab_proj_Intern_txt.Text = "Intern tekst";
   // 
   // tb_proj_oprettet_af
   // 
   appearance51.BackColor = System.Drawing.Color.White;
   appearance51.BackColorDisabled = System.Drawing.Color.White;
   appearance51.TextHAlignAsString = "Center";
   this.tb_proj_oprettet_af.Appearance = appearance51;
   this.tb_proj_oprettet_af.BackColor = System.Drawing.Color.White;
   this.tb_proj_oprettet_af.Enabled = false;
   this.tb_proj_oprettet_af.Location = new System.Drawing.Point(283, 76);
   this.tb_proj_oprettet_af.Name = "tb_proj_oprettet_af";
   this.tb_proj_oprettet_af.ReadOnly = true;
   this.tb_proj_oprettet_af.Size = new System.Drawing.Size(106, 21);
   this.tb_proj_oprettet_af.TabIndex = 60;
   // 
   // cb_proj_oprettet_dato
   // 
   appearance52.BackColor = System.Drawing.Color.White;
   appearance52.BackColorDisabled = System.Drawing.Color.White;
   appearance52.ForeColorDisabled = System.Drawing.Color.Black;
   appearance52.TextHAlignAsString = "Center";
   this.cb_proj_oprettet_dato.Appearance = appearance52;
   this.cb_proj_oprettet_dato.BackColor = System.Drawing.Color.White;
   this.cb_proj_oprettet_dato.Location = new System.Drawing.Point(283, 103);
   this.cb_proj_oprettet_dato.Name = "cb_proj_oprettet_dato";
   this.cb_proj_oprettet_dato.NonAutoSizeHeight = 21;
   this.cb_proj_oprettet_dato.ReadOnly = true;
   this.cb_proj_oprettet_dato.Size = new System.Drawing.Size(106, 21);
   this.cb_proj_oprettet_dato.TabIndex = 30;
   this.cb_proj_oprettet_dato.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);
   // 
   // lbl_cb_proj_oprettet_dato
   // 
   this.lbl_cb_proj_oprettet_dato.AutoSize = true;
   this.lbl_cb_proj_oprettet_dato.Location = new System.Drawing.Point(213, 106);
   this.lbl_cb_proj_oprettet_dato.Name = "lbl_cb_proj_oprettet_dato";
   this.lbl_cb_proj_oprettet_dato.Size = new System.Drawing.Size(69, 13);
   this.lbl_cb_proj_oprettet_dato.TabIndex = 574;
   this.lbl_cb_proj_oprettet_dato.Text = "Oprettet dato";
   // 
   // lbl_tb_proj_oprettet_af
   // 
   this.lbl_tb_proj_oprettet_af.AutoSize = true;
   this.lbl_tb_proj_oprettet_af.Location = new System.Drawing.Point(213, 80);
   this.lbl_tb_proj_oprettet_af.Name = "lbl_tb_proj_oprettet_af";
   this.lbl_tb_proj_oprettet_af.Size = new System.Drawing.Size(57, 13);
   this.lbl_tb_proj_oprettet_af.TabIndex = 568;
   this.lbl_tb_proj_oprettet_af.Text = "Oprettet af";
   // 
   // cb_proj_status
   // 
   appearance53.BackColor = System.Drawing.Color.White;
   appearance53.BackColorDisabled = System.Drawing.Color.White;
   appearance53.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(0)))), ((System.Int32)(((System.Byte)(132)))), ((System.Int32)(((System.Byte)(200)))));
   appearance53.ForeColorDisabled = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(0)))), ((System.Int32)(((System.Byte)(132)))), ((System.Int32)(((System.Byte)(200)))));
   appearance53.TextHAlignAsString = "Center";
   this.cb_proj_status.Appearance = appearance53;
   this.cb_proj_status.BackColor = System.Drawing.Color.White;
   this.cb_proj_status.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
   this.cb_proj_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
   valueListItem12.DataValue = ((Int16)(0));
   valueListItem12.DisplayText = "Ingen type";
   valueListItem13.DataValue = ((Int16)(1));
   valueListItem13.DisplayText = "Tilbud";
   valueListItem14.DataValue = ((Int16)(2));
   valueListItem14.DisplayText = "Ordre";
   valueListItem15.DataValue = ((Int16)(3));
   valueListItem15.DisplayText = "Arbejdsordre";
   valueListItem16.DataValue = ((Int16)(4));
   valueListItem16.DisplayText = "Faktura";
   valueListItem17.DataValue = ((Int16)(5));
   valueListItem17.DisplayText = "Kreditnota";
   this.cb_proj_status.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem12,
            valueListItem13,
            valueListItem14,
            valueListItem15,
            valueListItem16,
            valueListItem17});
   this.cb_proj_status.LimitToList = true;
   this.cb_proj_status.Location = new System.Drawing.Point(63, 22);
   this.cb_proj_status.Name = "cb_proj_status";
   this.cb_proj_status.ReadOnly = true;
   this.cb_proj_status.Size = new System.Drawing.Size(139, 21);
   this.cb_proj_status.SyncWithCurrencyManager = true;
   this.cb_proj_status.TabIndex = 10;
   // 
   // lbl_cb_proj_status
   // 
   this.lbl_cb_proj_status.AutoSize = true;
   this.lbl_cb_proj_status.Location = new System.Drawing.Point(6, 26);
   this.lbl_cb_proj_status.Name = "lbl_cb_proj_status";
   this.lbl_cb_proj_status.Size = new System.Drawing.Size(37, 13);
   this.lbl_cb_proj_status.TabIndex = 566;
   this.lbl_cb_proj_status.Text = "Status";
   // 
   // tc_proj_tekster
   // 
   this.tc_proj_tekster.Controls.Add(this.ultraTabSharedControlsPage3);
   this.tc_proj_tekster.Controls.Add(this.TabPage_proj_description);
   this.tc_proj_tekster.Controls.Add(this.TabPage_proj_solution);
   this.tc_proj_tekster.Location = new System.Drawing.Point(395, 21);
   this.tc_proj_tekster.Name = "tc_proj_tekster";
   this.tc_proj_tekster.SharedControlsPage = this.ultraTabSharedControlsPage3;
   this.tc_proj_tekster.Size = new System.Drawing.Size(272, 130);
   this.tc_proj_tekster.TabIndex = 10;
   ultraTab3.TabPage = this.TabPage_proj_description;
   ultraTab3.Text = "Beskrivelse";
   ultraTab4.TabPage = this.TabPage_proj_solution;
   ultraTab4.Text = "Løsning";
   this.tc_proj_tekster.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab3,
            ultraTab4});
   this.tc_proj_tekster.TabStop = false;
   // 
   // ultraTabSharedControlsPage3
   // 
   this.ultraTabSharedControlsPage3.Location = new System.Drawing.Point(-10000, -10000);
   this.ultraTabSharedControlsPage3.Name = "ultraTabSharedControlsPage3";
   this.ultraTabSharedControlsPage3.Size = new System.Drawing.Size(268, 104);
   // 
   // ultraTabPageControl2
   // 
   this.ultraTabPageControl2.Controls.Add(this.grid_Project_Status);
   this.ultraTabPageControl2.Controls.Add(this.pBundStatusFaktura);
   this.ultraTabPageControl2.Enabled = false;
   this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
   this.ultraTabPageControl2.Name = "ultraTabPageControl2";
   this.ultraTabPageControl2.Size = new System.Drawing.Size(1310, 636);
   // 
   // grid_Project_Status
   // 
   this.grid_Project_Status.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
   this.grid_Project_Status.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
   this.grid_Project_Status.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
   this.grid_Project_Status.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
   this.grid_Project_Status.DisplayLayout.GroupByBox.Hidden = true;
   this.grid_Project_Status.DisplayLayout.MaxColScrollRegions = 1;
   this.grid_Project_Status.DisplayLayout.MaxRowScrollRegions = 1;
   this.grid_Project_Status.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
   this.grid_Project_Status.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
   this.grid_Project_Status.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
   this.grid_Project_Status.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
   this.grid_Project_Status.DisplayLayout.Override.CellPadding = 0;
   this.grid_Project_Status.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
   this.grid_Project_Status.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
   this.grid_Project_Status.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.VisibleIndex;
   this.grid_Project_Status.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
   this.grid_Project_Status.DisplayLayout.Override.RowSelectorWidth = 45;
   this.grid_Project_Status.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
   this.grid_Project_Status.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
   this.grid_Project_Status.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
   this.grid_Project_Status.Dock = System.Windows.Forms.DockStyle.Fill;
   this.grid_Project_Status.Location = new System.Drawing.Point(0, 0);
   this.grid_Project_Status.Name = "grid_Project_Status";
   this.grid_Project_Status.Size = new System.Drawing.Size(1310, 554);
   this.grid_Project_Status.TabIndex = 568;
   this.grid_Project_Status.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_Project_Status_InitializeLayout);
   this.grid_Project_Status.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_Project_Status_InitializeRow);
   // 
   // pBundStatusFaktura
   // 
   this.pBundStatusFaktura.Controls.Add(this.gbStatusFaktura);
   this.pBundStatusFaktura.Dock = System.Windows.Forms.DockStyle.Bottom;
   this.pBundStatusFaktura.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
   this.pBundStatusFaktura.Location = new System.Drawing.Point(0, 554);
   this.pBundStatusFaktura.Name = "pBundStatusFaktura";
   this.pBundStatusFaktura.Size = new System.Drawing.Size(1310, 82);
   this.pBundStatusFaktura.TabIndex = 569;
   // 
   // gbStatusFaktura
   // 
   appearance54.BackColor = System.Drawing.Color.LightGray;
   appearance54.BorderColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(0)))), ((System.Int32)(((System.Byte)(132)))), ((System.Int32)(((System.Byte)(200)))));
   this.gbStatusFaktura.Appearance = appearance54;
   this.gbStatusFaktura.Controls.Add(this.label11);
   this.gbStatusFaktura.Controls.Add(this.tbProjNowAmountTotalDG);
   this.gbStatusFaktura.Controls.Add(this.tbProjNowAmountTotalStatus);
   this.gbStatusFaktura.Controls.Add(this.label52);
   this.gbStatusFaktura.Controls.Add(this.tbProjForbrugTotalStatus);
   this.gbStatusFaktura.Controls.Add(this.label51);
   this.gbStatusFaktura.Controls.Add(this.tbProjRestAmountTotalStatus);
   this.gbStatusFaktura.Controls.Add(this.label35);
   this.gbStatusFaktura.Controls.Add(this.tbProjIsAmountTotalStatus);
   this.gbStatusFaktura.Controls.Add(this.label23);
   this.gbStatusFaktura.Controls.Add(this.tbProjAmountTotalStatus);
   this.gbStatusFaktura.Controls.Add(this.label22);
   this.gbStatusFaktura.Dock = System.Windows.Forms.DockStyle.Fill;
   appearance55.FontData.SizeInPoints = 10F;
   appearance55.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(0)))), ((System.Int32)(((System.Byte)(132)))), ((System.Int32)(((System.Byte)(200)))));
   this.gbStatusFaktura.HeaderAppearance = appearance55;
  }
  #endregion
 }
}
