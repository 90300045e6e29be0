/*
 * Sets the appearance, position, tab order and event handlers for the sales order form's hidden
 * dropdown grids, its status list and its invoice and customer group boxes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DataRelation = System.Data.DataRelation;
using Appearance = Infragistics.Win.Appearance;
using ValueListItem = Infragistics.Win.ValueListItem;

namespace Landaro.Shared_forms
{
	/// <summary>
	/// Summary description for sales_order_form.
	/// </summary>
	public partial class sales_order_form : System.Windows.Forms.Form
	{	
		/// <summary>
		/// Each control it configures must already exist, or the first property assignment throws a
		/// NullReferenceException.
		/// </summary>
		private void InitializeComponentPart2()
		{
			//
			// CbProductsOnLines
			//
			Appearance appearance32 = new Appearance();
			appearance32.BackColor = System.Drawing.SystemColors.Window;
			appearance32.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.CbProductsOnLines.DisplayLayout.Appearance = appearance32;
			this.CbProductsOnLines.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.CbProductsOnLines.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			Appearance appearance33 = new Appearance();
			appearance33.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance33.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance33.BorderColor = System.Drawing.SystemColors.Window;
			this.CbProductsOnLines.DisplayLayout.GroupByBox.Appearance = appearance33;
			Appearance appearance34 = new Appearance();
			appearance34.ForeColor = System.Drawing.SystemColors.GrayText;
			this.CbProductsOnLines.DisplayLayout.GroupByBox.BandLabelAppearance = appearance34;
			this.CbProductsOnLines.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			Appearance appearance35 = new Appearance();
			appearance35.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance35.BackColor2 = System.Drawing.SystemColors.Control;
			appearance35.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance35.ForeColor = System.Drawing.SystemColors.GrayText;
			this.CbProductsOnLines.DisplayLayout.GroupByBox.PromptAppearance = appearance35;
			this.CbProductsOnLines.DisplayLayout.MaxColScrollRegions = 1;
			this.CbProductsOnLines.DisplayLayout.MaxRowScrollRegions = 1;
			Appearance appearance36 = new Appearance();
			appearance36.BackColor = System.Drawing.SystemColors.Window;
			appearance36.ForeColor = System.Drawing.SystemColors.ControlText;
			this.CbProductsOnLines.DisplayLayout.Override.ActiveCellAppearance = appearance36;
			Appearance appearance37 = new Appearance();
			appearance37.BackColor = System.Drawing.SystemColors.Highlight;
			appearance37.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.CbProductsOnLines.DisplayLayout.Override.ActiveRowAppearance = appearance37;
			this.CbProductsOnLines.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
			this.CbProductsOnLines.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
			Appearance appearance38 = new Appearance();
			appearance38.BackColor = System.Drawing.SystemColors.Window;
			this.CbProductsOnLines.DisplayLayout.Override.CardAreaAppearance = appearance38;
			Appearance appearance39 = new Appearance();
			appearance39.BorderColor = System.Drawing.Color.Silver;
			appearance39.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.CbProductsOnLines.DisplayLayout.Override.CellAppearance = appearance39;
			this.CbProductsOnLines.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.CbProductsOnLines.DisplayLayout.Override.CellPadding = 0;
			Appearance appearance40 = new Appearance();
			appearance40.BackColor = System.Drawing.SystemColors.Control;
			appearance40.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance40.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance40.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance40.BorderColor = System.Drawing.SystemColors.Window;
			this.CbProductsOnLines.DisplayLayout.Override.GroupByRowAppearance = appearance40;
			Appearance appearance41 = new Appearance();
			appearance41.TextHAlignAsString = "Left";
			this.CbProductsOnLines.DisplayLayout.Override.HeaderAppearance = appearance41;
			this.CbProductsOnLines.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.CbProductsOnLines.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			Appearance appearance42 = new Appearance();
			appearance42.BackColor = System.Drawing.SystemColors.Window;
			appearance42.BorderColor = System.Drawing.Color.Silver;
			this.CbProductsOnLines.DisplayLayout.Override.RowAppearance = appearance42;
			this.CbProductsOnLines.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			Appearance appearance43 = new Appearance();
			appearance43.BackColor = System.Drawing.SystemColors.ControlLight;
			this.CbProductsOnLines.DisplayLayout.Override.TemplateAddRowAppearance = appearance43;
			this.CbProductsOnLines.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.CbProductsOnLines.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.CbProductsOnLines.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.CbProductsOnLines.Location = new System.Drawing.Point(26, 49);
			this.CbProductsOnLines.Name = "CbProductsOnLines";
			this.CbProductsOnLines.Size = new System.Drawing.Size(53, 22);
			this.CbProductsOnLines.TabIndex = 5028;
			this.CbProductsOnLines.Visible = false;
			this.CbProductsOnLines.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbProductsOnLines_InitializeLayout);
			// 
			// lErrorText
			// 
			Appearance appearance20 = new Appearance();
			appearance20.BackColor = System.Drawing.Color.Transparent;
			appearance20.ForeColor = System.Drawing.Color.Red;
			appearance20.TextHAlignAsString = "Left";
			this.lErrorText.Appearance = appearance20;
			this.lErrorText.AutoSize = true;
			this.lErrorText.ImeMode = ImeMode.NoControl;
			this.lErrorText.Location = new Point(56, 30);
			this.lErrorText.Name = "lErrorText";
			this.lErrorText.Size = new Size(75, 14);
			this.lErrorText.TabIndex = 5002;
			this.lErrorText.Tag = "F5";
			this.lErrorText.Text = "Fejlinfomation";
			this.lErrorText.Visible = false;
			//
			// cb_inven_locations
			//
			Appearance appearance19 = new Appearance();
			appearance19.BackColor = System.Drawing.Color.White;
			appearance19.BackColorDisabled = System.Drawing.Color.White;
			appearance19.ForeColor = System.Drawing.Color.Black;
			appearance19.ForeColorDisabled = System.Drawing.Color.Black;
			appearance19.TextHAlignAsString = "Center";
			this.cb_inven_locations.Appearance = appearance19;
			Appearance appearance45 = new Appearance();
			appearance45.BackColor = System.Drawing.SystemColors.Window;
			appearance45.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.cb_inven_locations.DisplayLayout.Appearance = appearance45;
			this.cb_inven_locations.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.cb_inven_locations.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			Appearance appearance46 = new Appearance();
			appearance46.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance46.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance46.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance46.BorderColor = System.Drawing.SystemColors.Window;
			this.cb_inven_locations.DisplayLayout.GroupByBox.Appearance = appearance46;
			Appearance appearance47 = new Appearance();
			appearance47.ForeColor = System.Drawing.SystemColors.GrayText;
			this.cb_inven_locations.DisplayLayout.GroupByBox.BandLabelAppearance = appearance47;
			this.cb_inven_locations.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			Appearance appearance48 = new Appearance();
			appearance48.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance48.BackColor2 = System.Drawing.SystemColors.Control;
			appearance48.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance48.ForeColor = System.Drawing.SystemColors.GrayText;
			this.cb_inven_locations.DisplayLayout.GroupByBox.PromptAppearance = appearance48;
			this.cb_inven_locations.DisplayLayout.MaxColScrollRegions = 1;
			this.cb_inven_locations.DisplayLayout.MaxRowScrollRegions = 1;
			Appearance appearance49 = new Appearance();
			appearance49.BackColor = System.Drawing.SystemColors.Window;
			appearance49.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cb_inven_locations.DisplayLayout.Override.ActiveCellAppearance = appearance49;
			Appearance appearance50 = new Appearance();
			appearance50.BackColor = System.Drawing.SystemColors.Highlight;
			appearance50.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cb_inven_locations.DisplayLayout.Override.ActiveRowAppearance = appearance50;
			this.cb_inven_locations.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
			this.cb_inven_locations.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
			Appearance appearance51 = new Appearance();
			appearance51.BackColor = System.Drawing.SystemColors.Window;
			this.cb_inven_locations.DisplayLayout.Override.CardAreaAppearance = appearance51;
			Appearance appearance52 = new Appearance();
			appearance52.BorderColor = System.Drawing.Color.Silver;
			appearance52.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.cb_inven_locations.DisplayLayout.Override.CellAppearance = appearance52;
			this.cb_inven_locations.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.cb_inven_locations.DisplayLayout.Override.CellPadding = 0;
			Appearance appearance53 = new Appearance();
			appearance53.BackColor = System.Drawing.SystemColors.Control;
			appearance53.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance53.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance53.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance53.BorderColor = System.Drawing.SystemColors.Window;
			this.cb_inven_locations.DisplayLayout.Override.GroupByRowAppearance = appearance53;
			Appearance appearance54 = new Appearance();
			appearance54.TextHAlignAsString = "Left";
			this.cb_inven_locations.DisplayLayout.Override.HeaderAppearance = appearance54;
			this.cb_inven_locations.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.cb_inven_locations.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			Appearance appearance55 = new Appearance();
			appearance55.BackColor = System.Drawing.SystemColors.Window;
			appearance55.BorderColor = System.Drawing.Color.Silver;
			this.cb_inven_locations.DisplayLayout.Override.RowAppearance = appearance55;
			this.cb_inven_locations.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			Appearance appearance56 = new Appearance();
			appearance56.BackColor = System.Drawing.SystemColors.ControlLight;
			this.cb_inven_locations.DisplayLayout.Override.TemplateAddRowAppearance = appearance56;
			this.cb_inven_locations.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.cb_inven_locations.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.cb_inven_locations.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.cb_inven_locations.Location = new Point(26, 79);
			this.cb_inven_locations.Name = "cb_inven_locations";
			this.cb_inven_locations.Size = new Size(53, 22);
			this.cb_inven_locations.TabIndex = 5012;
			this.cb_inven_locations.Visible = false;
			this.cb_inven_locations.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_inven_locations_InitializeLayout);
			// 
			// tbLinjeLeveret
			// 
			Appearance appearance16 = new Appearance();
			appearance16.BackColorDisabled = System.Drawing.Color.White;
			appearance16.FontData.BoldAsString = "False";
			appearance16.FontData.ItalicAsString = "True";
			appearance16.ForeColorDisabled = System.Drawing.Color.Black;
			appearance16.TextHAlignAsString = "Right";
			appearance16.TextVAlignAsString = "Middle";
			appearance16.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
			this.tbLinjeLeveret.Appearance = appearance16;
			this.tbLinjeLeveret.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.tbLinjeLeveret.Enabled = false;
			this.tbLinjeLeveret.Location = new Point(27, 31);
			this.tbLinjeLeveret.Name = "tbLinjeLeveret";
			this.tbLinjeLeveret.Size = new Size(23, 17);
			this.tbLinjeLeveret.TabIndex = 5012;
			this.tbLinjeLeveret.TabStop = false;
			this.tbLinjeLeveret.Text = "0.00";
			this.tbLinjeLeveret.Visible = false;
			// 
			// tbLinjeFaktureret
			// 
			Appearance appearance17 = new Appearance();
			appearance17.BackColorDisabled = System.Drawing.Color.White;
			appearance17.FontData.BoldAsString = "False";
			appearance17.FontData.ItalicAsString = "True";
			appearance17.ForeColorDisabled = System.Drawing.Color.Black;
			appearance17.TextHAlignAsString = "Right";
			appearance17.TextVAlignAsString = "Middle";
			appearance17.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
			this.tbLinjeFaktureret.Appearance = appearance17;
			this.tbLinjeFaktureret.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.tbLinjeFaktureret.Enabled = false;
			this.tbLinjeFaktureret.Location = new Point(27, 8);
			this.tbLinjeFaktureret.Name = "tbLinjeFaktureret";
			this.tbLinjeFaktureret.Size = new Size(23, 17);
			this.tbLinjeFaktureret.TabIndex = 5011;
			this.tbLinjeFaktureret.TabStop = false;
			this.tbLinjeFaktureret.Text = "0.00";
			this.tbLinjeFaktureret.Visible = false;
			//
			// ultraButton1
			//
			this.ultraButton1.Location = new Point(6, 5);
			this.ultraButton1.Name = "ultraButton1";
			this.ultraButton1.Size = new Size(15, 23);
			this.ultraButton1.TabIndex = 5014;
			this.ultraButton1.Text = "ultraButton1";
			this.ultraButton1.Visible = false;
			
			// 
			// cbDim
			// 
			Appearance appearance66 = new Appearance();
			appearance66.BackColor = System.Drawing.Color.White;
			appearance66.BackColorDisabled = System.Drawing.Color.White;
			appearance66.ForeColor = System.Drawing.Color.Black;
			appearance66.ForeColorDisabled = System.Drawing.Color.Black;
			appearance66.TextHAlignAsString = "Center";
			this.cbDim.Appearance = appearance66;
			Appearance appearance67 = new Appearance();
			appearance67.BackColor = System.Drawing.SystemColors.Window;
			appearance67.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.cbDim.DisplayLayout.Appearance = appearance67;
			this.cbDim.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.cbDim.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			Appearance appearance68 = new Appearance();
			appearance68.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance68.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance68.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance68.BorderColor = System.Drawing.SystemColors.Window;
			this.cbDim.DisplayLayout.GroupByBox.Appearance = appearance68;
			Appearance appearance69 = new Appearance();
			appearance69.ForeColor = System.Drawing.SystemColors.GrayText;
			this.cbDim.DisplayLayout.GroupByBox.BandLabelAppearance = appearance69;
			this.cbDim.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			Appearance appearance70 = new Appearance();
			appearance70.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance70.BackColor2 = System.Drawing.SystemColors.Control;
			appearance70.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance70.ForeColor = System.Drawing.SystemColors.GrayText;
			this.cbDim.DisplayLayout.GroupByBox.PromptAppearance = appearance70;
			this.cbDim.DisplayLayout.MaxColScrollRegions = 1;
			this.cbDim.DisplayLayout.MaxRowScrollRegions = 1;
			Appearance appearance71 = new Appearance();
			appearance71.BackColor = System.Drawing.SystemColors.Window;
			appearance71.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cbDim.DisplayLayout.Override.ActiveCellAppearance = appearance71;
			Appearance appearance72 = new Appearance();
			appearance72.BackColor = System.Drawing.SystemColors.Highlight;
			appearance72.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cbDim.DisplayLayout.Override.ActiveRowAppearance = appearance72;
			this.cbDim.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
			this.cbDim.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
			Appearance appearance73 = new Appearance();
			appearance73.BackColor = System.Drawing.SystemColors.Window;
			this.cbDim.DisplayLayout.Override.CardAreaAppearance = appearance73;
			Appearance appearance74 = new Appearance();
			appearance74.BorderColor = System.Drawing.Color.Silver;
			appearance74.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.cbDim.DisplayLayout.Override.CellAppearance = appearance74;
			this.cbDim.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.cbDim.DisplayLayout.Override.CellPadding = 0;
			Appearance appearance75 = new Appearance();
			appearance75.BackColor = System.Drawing.SystemColors.Control;
			appearance75.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance75.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance75.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance75.BorderColor = System.Drawing.SystemColors.Window;
			this.cbDim.DisplayLayout.Override.GroupByRowAppearance = appearance75;
			Appearance appearance76 = new Appearance();
			appearance76.TextHAlignAsString = "Left";
			this.cbDim.DisplayLayout.Override.HeaderAppearance = appearance76;
			this.cbDim.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.cbDim.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			Appearance appearance77 = new Appearance();
			appearance77.BackColor = System.Drawing.SystemColors.Window;
			appearance77.BorderColor = System.Drawing.Color.Silver;
			this.cbDim.DisplayLayout.Override.RowAppearance = appearance77;
			this.cbDim.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			Appearance appearance78 = new Appearance();
			appearance78.BackColor = System.Drawing.SystemColors.ControlLight;
			this.cbDim.DisplayLayout.Override.TemplateAddRowAppearance = appearance78;
			this.cbDim.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.cbDim.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.cbDim.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.cbDim.Location = new Point(102, 78);
			this.cbDim.Name = "cbDim";
			this.cbDim.Size = new Size(53, 22);
			this.cbDim.TabIndex = 5011;
			this.cbDim.Visible = false;
			this.cbDim.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbDim_InitializeLayout);
			// 
			// tbPDFMail_tmp
			// 
			this.tbPDFMail_tmp.AccessibleDescription = "";
			this.tbPDFMail_tmp.AccessibleName = "";
			this.tbPDFMail_tmp.Location = new Point(56, 9);
			this.tbPDFMail_tmp.Name = "tbPDFMail_tmp";
			this.tbPDFMail_tmp.ReadOnly = true;
			this.tbPDFMail_tmp.Size = new Size(83, 21);
			this.tbPDFMail_tmp.TabIndex = 210;
			this.tbPDFMail_tmp.Visible = false;
			// 
			// tbRabatblb
			// 
			Appearance appearance1 = new Appearance();
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BackColorDisabled = System.Drawing.Color.White;
			appearance1.FontData.BoldAsString = "False";
			appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
			appearance1.ForeColorDisabled = System.Drawing.Color.Black;
			appearance1.TextHAlignAsString = "Right";
			this.tbRabatblb.Appearance = appearance1;
			this.tbRabatblb.BackColor = System.Drawing.SystemColors.Window;
			this.tbRabatblb.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
			this.tbRabatblb.Enabled = false;
			this.tbRabatblb.Location = new Point(6, 34);
			this.tbRabatblb.Name = "tbRabatblb";
			this.tbRabatblb.Size = new Size(15, 19);
			this.tbRabatblb.TabIndex = 5013;
			this.tbRabatblb.TabStop = false;
			this.tbRabatblb.Text = "0.00";
			this.tbRabatblb.Visible = false;
			// 
			// cbOrdreStatus
			// 
			Appearance appearance2 = new Appearance();
            appearance2.BackColor = System.Drawing.Color.White;
			this.cbOrdreStatus.Appearance = appearance2;
			this.cbOrdreStatus.BackColor = System.Drawing.Color.White;
			this.cbOrdreStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.cbOrdreStatus.Enabled = false;
			this.cbOrdreStatus.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
			ValueListItem valueListItem1 = new ValueListItem();
			valueListItem1.DataValue = "Oprettet";
			valueListItem1.DisplayText = "Oprettet";
			ValueListItem valueListItem2 = new ValueListItem();
			valueListItem2.DataValue = "Tilbud";
			valueListItem2.DisplayText = "Tilbud";
			ValueListItem valueListItem3 = new ValueListItem();
			valueListItem3.DataValue = "Bekræftet";
			valueListItem3.DisplayText = "Bekræftet";
			ValueListItem valueListItem4 = new ValueListItem();
			valueListItem4.DataValue = "Leveret";
			valueListItem4.DisplayText = "Leveret";
			ValueListItem valueListItem5 = new ValueListItem();
			valueListItem5.DataValue = "Restordre";
			valueListItem5.DisplayText = "Restordre";
			ValueListItem valueListItem6 = new ValueListItem();
			valueListItem6.DataValue = "Faktureret";
			valueListItem6.DisplayText = "Faktureret";
			ValueListItem valueListItem7 = new ValueListItem();
			valueListItem7.DataValue = "Spærret";
			valueListItem7.DisplayText = "Spærret";
			this.cbOrdreStatus.Items.AddRange(new ValueListItem[] {
			valueListItem1,
			valueListItem2,
			valueListItem3,
			valueListItem4,
			valueListItem5,
			valueListItem6,
			valueListItem7});
			this.cbOrdreStatus.Location = new Point(27, 106);
			this.cbOrdreStatus.Name = "cbOrdreStatus";
			this.cbOrdreStatus.ReadOnly = true;
			this.cbOrdreStatus.Size = new Size(129, 21);
			this.cbOrdreStatus.TabIndex = 80;
			this.cbOrdreStatus.ValueChanged += new EventHandler(this.cbOrdreStatus_ValueChanged);
			// 
			// GbDetailInvoice
			// 
			this.GbDetailInvoice.Controls.Add(this.tb_invoice_date);
			this.GbDetailInvoice.Controls.Add(this.btn_name_popup);
			this.GbDetailInvoice.Controls.Add(this.rb_no_excise_tax);
			this.GbDetailInvoice.Controls.Add(this.l_not_detail_invoice);
			this.GbDetailInvoice.Controls.Add(this.buMakeOneLineInvoice);
			this.GbDetailInvoice.Controls.Add(this.tb_invoice_amount);
			this.GbDetailInvoice.Controls.Add(this.tb_invoice_text);
			this.GbDetailInvoice.Controls.Add(this.rbNotDetailInvoice);
			this.GbDetailInvoice.Controls.Add(this.ultraLabel31);
			this.GbDetailInvoice.Controls.Add(this.ultraLabel32);
			this.GbDetailInvoice.Dock = DockStyle.Left;
			this.GbDetailInvoice.Location = new Point(1182, 0);
			this.GbDetailInvoice.Name = "GbDetailInvoice";
			this.GbDetailInvoice.Size = new Size(263, 244);
			this.GbDetailInvoice.TabIndex = 571;
			this.GbDetailInvoice.Text = "Enkel linje faktura og afgift håndtering";
			//
			// tb_invoice_date
			//
			this.tb_invoice_date.Location = new Point(131, 73);
			this.tb_invoice_date.Name = "tb_invoice_date";
			this.tb_invoice_date.NonAutoSizeHeight = 21;
			this.tb_invoice_date.ReadOnly = true;
			this.tb_invoice_date.Size = new Size(120, 21);
			this.tb_invoice_date.TabIndex = 30;
			this.tb_invoice_date.Value = new DateTime(2013, 9, 28, 0, 0, 0, 0);
			// 
			// btn_name_popup
			// 
			Appearance appearance15 = new Appearance();
			appearance15.Image = Landaro.Shared_forms.Properties.Resources.popup_dialog;
			appearance15.ImageHAlign = Infragistics.Win.HAlign.Center;
			this.btn_name_popup.Appearance = appearance15;
			this.btn_name_popup.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			this.btn_name_popup.Enabled = false;
			this.btn_name_popup.Location = new Point(226, 126);
			this.btn_name_popup.Margin = new Padding(0);
			this.btn_name_popup.Name = "btn_name_popup";
			this.btn_name_popup.Size = new Size(25, 21);
			this.btn_name_popup.TabIndex = 60;
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Rediger tekst i popup", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			ultraToolTipInfo1.ToolTipText = "Rediger tekst i popup";
			ToolTipManager.SetUltraToolTip(this.btn_name_popup, ultraToolTipInfo1);
			this.btn_name_popup.Click += new EventHandler(this.btn_name_popup_Click);
			// 
			// rb_no_excise_tax
			// 
			this.rb_no_excise_tax.AutoSize = true;
			this.rb_no_excise_tax.Location = new Point(9, 25);
			this.rb_no_excise_tax.Name = "rb_no_excise_tax";
			this.rb_no_excise_tax.RightToLeft = RightToLeft.No;
			this.rb_no_excise_tax.Size = new Size(119, 17);
			this.rb_no_excise_tax.TabIndex = 10;
			this.rb_no_excise_tax.Tag = "Faktura uden afgift";
			this.rb_no_excise_tax.Text = "Faktura uden afgift.";
			this.rb_no_excise_tax.CheckStateChanged += new EventHandler(this.rb_no_excise_tax_CheckStateChanged);
			// 
			// l_not_detail_invoice
			// 
			Appearance appearance31 = new Appearance();
			appearance31.BackColor = System.Drawing.Color.Transparent;
			appearance31.ForeColor = System.Drawing.Color.Green;
			appearance31.TextHAlignAsString = "Left";
			this.l_not_detail_invoice.Appearance = appearance31;
			this.l_not_detail_invoice.AutoSize = true;
			this.l_not_detail_invoice.ImeMode = ImeMode.NoControl;
			this.l_not_detail_invoice.Location = new Point(9, 203);
			this.l_not_detail_invoice.Name = "l_not_detail_invoice";
			this.l_not_detail_invoice.Size = new Size(73, 14);
			this.l_not_detail_invoice.TabIndex = 5010;
			this.l_not_detail_invoice.Tag = "F5";
			this.l_not_detail_invoice.Text = "<-[ AKTIV ] ->";
			// 
			// buMakeOneLineInvoice
			// 
			Appearance appearance18 = new Appearance();
			appearance18.Image = Landaro.Shared_forms.Properties.Resources.change;
			this.buMakeOneLineInvoice.Appearance = appearance18;
			this.buMakeOneLineInvoice.Enabled = false;
			this.buMakeOneLineInvoice.Location = new Point(191, 199);
			this.buMakeOneLineInvoice.Name = "buMakeOneLineInvoice";
			this.buMakeOneLineInvoice.Size = new Size(60, 20);
			this.buMakeOneLineInvoice.TabIndex = 70;
			this.buMakeOneLineInvoice.Text = "Udfør";
			this.buMakeOneLineInvoice.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.buMakeOneLineInvoice.Click += new EventHandler(this.buMakeOneLineInvoice_Click);
			// 
			// tb_invoice_amount
			// 
			Appearance appearance30 = new Appearance();
			appearance30.BackColor = System.Drawing.Color.White;
			this.tb_invoice_amount.Appearance = appearance30;
			this.tb_invoice_amount.BackColor = System.Drawing.Color.White;
			this.tb_invoice_amount.Enabled = false;
			this.tb_invoice_amount.Location = new Point(131, 98);
			this.tb_invoice_amount.MaskInput = "{double:-8.2}";
			this.tb_invoice_amount.Name = "tb_invoice_amount";
			this.tb_invoice_amount.Nullable = true;
			this.tb_invoice_amount.NullText = "0";
			this.tb_invoice_amount.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.tb_invoice_amount.PromptChar = ' ';
			this.tb_invoice_amount.ReadOnly = true;
			this.tb_invoice_amount.Size = new Size(120, 21);
			this.tb_invoice_amount.TabIndex = 40;
			this.tb_invoice_amount.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// tb_invoice_text
			// 
			this.tb_invoice_text.AcceptsReturn = true;
			this.tb_invoice_text.AccessibleDescription = "";
			this.tb_invoice_text.AccessibleName = "";
			this.tb_invoice_text.Enabled = false;
			this.tb_invoice_text.Location = new Point(9, 124);
			this.tb_invoice_text.Multiline = true;
			this.tb_invoice_text.Name = "tb_invoice_text";
			this.tb_invoice_text.ReadOnly = true;
			this.tb_invoice_text.Scrollbars = ScrollBars.Vertical;
			this.tb_invoice_text.ShowOverflowIndicator = true;
			this.tb_invoice_text.Size = new Size(214, 71);
			this.tb_invoice_text.TabIndex = 50;
			// 
			// rbNotDetailInvoice
			// 
			this.rbNotDetailInvoice.AutoSize = true;
			this.rbNotDetailInvoice.Location = new Point(9, 48);
			this.rbNotDetailInvoice.Name = "rbNotDetailInvoice";
			this.rbNotDetailInvoice.RightToLeft = RightToLeft.No;
			this.rbNotDetailInvoice.Size = new Size(167, 17);
			this.rbNotDetailInvoice.TabIndex = 20;
			this.rbNotDetailInvoice.Tag = "Faktura på kun en linje.";
			this.rbNotDetailInvoice.Text = "Faktura med kun denne linje.";
			this.rbNotDetailInvoice.CheckStateChanged += new EventHandler(this.rbNotDetailInvoice_CheckStateChanged);
			// 
			// ultraLabel31
			// 
			this.ultraLabel31.AutoSize = true;
			this.ultraLabel31.Location = new Point(9, 76);
			this.ultraLabel31.Name = "ultraLabel31";
			this.ultraLabel31.Size = new Size(28, 14);
			this.ultraLabel31.TabIndex = 5096;
			this.ultraLabel31.Text = "Dato";
			// 
			// ultraLabel32
			// 
			this.ultraLabel32.AutoSize = true;
			this.ultraLabel32.Location = new Point(9, 101);
			this.ultraLabel32.Name = "ultraLabel32";
			this.ultraLabel32.Size = new Size(116, 14);
			this.ultraLabel32.TabIndex = 5095;
			this.ultraLabel32.Text = "Faktura beløb og tekst";
			// 
			// GbDebinfo
			// 
			this.GbDebinfo.Controls.Add(this.BtnCrmContacts);
			this.GbDebinfo.Controls.Add(this.Tbx_BookBy);
			this.GbDebinfo.Controls.Add(this.TbxProForma);
			this.GbDebinfo.Controls.Add(this.CbTaskType);
			this.GbDebinfo.Controls.Add(this.tbAlfa5);
			this.GbDebinfo.Controls.Add(this.tbValutaInvoice);
			this.GbDebinfo.Controls.Add(this.tbAlfa4);
			this.GbDebinfo.Controls.Add(this.cb_SalesPerson);
			this.GbDebinfo.Controls.Add(this.cb_land);
			this.GbDebinfo.Controls.Add(this.cbDepartments);
			this.GbDebinfo.Controls.Add(this.cb_invoice_type);
			this.GbDebinfo.Controls.Add(this.tbAlfa3);
			this.GbDebinfo.Controls.Add(this.cbDimension);
			this.GbDebinfo.Controls.Add(this.tbAlfa2);
			this.GbDebinfo.Controls.Add(this.cbGruppe);
			this.GbDebinfo.Controls.Add(this.btn_change_debitor);
			this.GbDebinfo.Controls.Add(this.cbBilagsDato);
			this.GbDebinfo.Controls.Add(this.cbForfald);
			this.GbDebinfo.Controls.Add(this.cbLevDato);
			this.GbDebinfo.Controls.Add(this.tbAlfa1);
			this.GbDebinfo.Controls.Add(this.tbEanFinKonto);
			this.GbDebinfo.Controls.Add(this.TbCustomerRef);
			this.GbDebinfo.Controls.Add(this.cbPrisKode);
			this.GbDebinfo.Controls.Add(this.tbEankontakt);
			this.GbDebinfo.Controls.Add(this.tbEAN);
			this.GbDebinfo.Controls.Add(this.tbOrdreReference);
			this.GbDebinfo.Controls.Add(this.tbBilagsNr);
			this.GbDebinfo.Controls.Add(this.tbFakBy);
			this.GbDebinfo.Controls.Add(this.tbFakPostNr);
			this.GbDebinfo.Controls.Add(this.tbFakAdr2);
			this.GbDebinfo.Controls.Add(this.tbFakAdr1);
			this.GbDebinfo.Controls.Add(this.tbFakAtt);
			this.GbDebinfo.Controls.Add(this.tbFakNavn);
			this.GbDebinfo.Controls.Add(this.cbBetaling);
			this.GbDebinfo.Controls.Add(this.cbFakKundeNr);
			this.GbDebinfo.Controls.Add(this.Lbl_BookBy);
			this.GbDebinfo.Controls.Add(this.ultraLabel29);
			this.GbDebinfo.Controls.Add(this.ultraLabel30);
			this.GbDebinfo.Controls.Add(this.lblDepartments);
			this.GbDebinfo.Controls.Add(this.ultraLabel25);
			this.GbDebinfo.Controls.Add(this.ultraLabel26);
			this.GbDebinfo.Controls.Add(this.ultraLabel27);
			this.GbDebinfo.Controls.Add(this.ultraLabel21);
			this.GbDebinfo.Controls.Add(this.ultraLabel22);
			this.GbDebinfo.Controls.Add(this.ultraLabel23);
			this.GbDebinfo.Controls.Add(this.LblStatus);
			this.GbDebinfo.Controls.Add(this.ultraLabel4);
			this.GbDebinfo.Controls.Add(this.ultraLabel8);
			this.GbDebinfo.Controls.Add(this.ultraLabel7);
			this.GbDebinfo.Controls.Add(this.ultraLabel17);
			this.GbDebinfo.Controls.Add(this.LblAlfa1);
			this.GbDebinfo.Controls.Add(this.LblAlfa2);
			this.GbDebinfo.Controls.Add(this.LblAlfa3);
			this.GbDebinfo.Controls.Add(this.ultraLabel14);
			this.GbDebinfo.Controls.Add(this.ultraLabel13);
			this.GbDebinfo.Controls.Add(this.ultraLabel12);
			this.GbDebinfo.Controls.Add(this.ultraLabel9);
			this.GbDebinfo.Controls.Add(this.ultraLabel6);
			this.GbDebinfo.Controls.Add(this.ultraLabel15);
			this.GbDebinfo.Controls.Add(this.ultraLabel5);
			this.GbDebinfo.Controls.Add(this.ultraLabel10);
			this.GbDebinfo.Controls.Add(this.ultraLabel16);
			this.GbDebinfo.Controls.Add(this.ultraLabel18);
			this.GbDebinfo.Controls.Add(this.ultraLabel11);
			this.GbDebinfo.Controls.Add(this.ultraLabel19);
			this.GbDebinfo.Controls.Add(this.LblAlfa4);
			this.GbDebinfo.Controls.Add(this.LblAlfa5);
			this.GbDebinfo.Controls.Add(this.ultraLabel20);
			this.GbDebinfo.Controls.Add(this.CbPrintInvoice);
			this.GbDebinfo.Controls.Add(this.CbOioInvoice);
			this.GbDebinfo.Controls.Add(this.CbEmailInvoice);
			this.GbDebinfo.Dock = DockStyle.Left;
			this.GbDebinfo.Location = new Point(0, 0);
			this.GbDebinfo.Name = "GbDebinfo";
			this.GbDebinfo.Size = new Size(1182, 244);
			this.GbDebinfo.TabIndex = 570;
			this.GbDebinfo.Text = "Faktureringskunde indstillinger";
			// 
			// BtnCrmContacts
			// 
			this.BtnCrmContacts.Location = new Point(1009, 101);
			this.BtnCrmContacts.Name = "BtnCrmContacts";
			this.BtnCrmContacts.Size = new Size(163, 30);
			this.BtnCrmContacts.TabIndex = 50;
			this.BtnCrmContacts.Text = "Kontakter";
			this.BtnCrmContacts.Click += new EventHandler(this.BtnCrmContacts_Click);
			// 
			// Tbx_BookBy
			// 
			this.Tbx_BookBy.AccessibleDescription = "";
			this.Tbx_BookBy.AccessibleName = "";
			this.Tbx_BookBy.Location = new Point(1081, 73);
			this.Tbx_BookBy.Name = "Tbx_BookBy";
			this.Tbx_BookBy.ReadOnly = true;
			this.Tbx_BookBy.Size = new Size(91, 21);
			this.Tbx_BookBy.TabIndex = 40;
			this.Tbx_BookBy.Visible = false;
			// 
			// TbxProForma
			// 
			this.TbxProForma.Enabled = false;
			this.TbxProForma.Location = new Point(1081, 48);
			this.TbxProForma.Name = "TbxProForma";
			this.TbxProForma.ReadOnly = true;
			this.TbxProForma.Size = new Size(91, 21);
			this.TbxProForma.TabIndex = 39;
			// 
			// CbTaskType
			// 
			Appearance appearance5 = new Appearance();
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			appearance5.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.CbTaskType.DisplayLayout.Appearance = appearance5;
		}
	}
}
