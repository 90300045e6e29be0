/*
 * Sets position, size, appearance and event handlers for the sales order form's read-only address
 * fields, lookup combos and totals strip, giving each control its own Appearance object.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using System.Data.SqlClient;

namespace Landaro.Shared_forms
{
    public partial class SalesOrder : Form
    {
        /// <summary>
        /// Only sets properties on controls it reads from fields, so it must run after those
        /// controls have been created, or the first access throws.
        /// </summary>
        void InitializeComponentPart6()
        {
            var appearance8 = new Infragistics.Win.Appearance();
            var appearance75 = new Infragistics.Win.Appearance();
            var appearance79 = new Infragistics.Win.Appearance();
            var appearance9 = new Infragistics.Win.Appearance();
            var appearance67 = new Infragistics.Win.Appearance();
            var appearance28 = new Infragistics.Win.Appearance();
            var appearance6 = new Infragistics.Win.Appearance();
            var appearance2 = new Infragistics.Win.Appearance();
            var appearance3 = new Infragistics.Win.Appearance();
            var appearance4 = new Infragistics.Win.Appearance();
            var appearance10 = new Infragistics.Win.Appearance();
            var appearance11 = new Infragistics.Win.Appearance();
            var appearance12 = new Infragistics.Win.Appearance();
            var appearance13 = new Infragistics.Win.Appearance();
            var appearance14 = new Infragistics.Win.Appearance();
            var appearance15 = new Infragistics.Win.Appearance();
            var appearance16 = new Infragistics.Win.Appearance();
            var appearance17 = new Infragistics.Win.Appearance();
            var appearance18 = new Infragistics.Win.Appearance();
            var appearance19 = new Infragistics.Win.Appearance();
            var appearance20 = new Infragistics.Win.Appearance();
            var appearance21 = new Infragistics.Win.Appearance();
            var appearance22 = new Infragistics.Win.Appearance();
            var appearance23 = new Infragistics.Win.Appearance();
            var appearance24 = new Infragistics.Win.Appearance();
            var appearance25 = new Infragistics.Win.Appearance();
            var appearance26 = new Infragistics.Win.Appearance();
            var appearance27 = new Infragistics.Win.Appearance();
            var appearance29 = new Infragistics.Win.Appearance();
            var appearance5 = new Infragistics.Win.Appearance();
            var appearance30 = new Infragistics.Win.Appearance();
            var appearance31 = new Infragistics.Win.Appearance();
            var appearance32 = new Infragistics.Win.Appearance();
            var appearance33 = new Infragistics.Win.Appearance();
            var appearance39 = new Infragistics.Win.Appearance();
            var appearance40 = new Infragistics.Win.Appearance();
            var appearance_username = new Infragistics.Win.Appearance();
            var appearance51 = new Infragistics.Win.Appearance();
            var appearance37 = new Infragistics.Win.Appearance();
            var appearance38 = new Infragistics.Win.Appearance();
            var appearance42 = new Infragistics.Win.Appearance();
            var appearance35 = new Infragistics.Win.Appearance();
            var appearance34 = new Infragistics.Win.Appearance();
            var appearance36 = new Infragistics.Win.Appearance();
            var appearance_box_header = new Infragistics.Win.Appearance();
            var appearance7 = new Infragistics.Win.Appearance();
            var appearance50 = new Infragistics.Win.Appearance();
            var appearance52 = new Infragistics.Win.Appearance();
            var appearance53 = new Infragistics.Win.Appearance();
            var appearance54 = new Infragistics.Win.Appearance();
            var appearance55 = new Infragistics.Win.Appearance();
            var appearance56 = new Infragistics.Win.Appearance();
            var appearance57 = new Infragistics.Win.Appearance();
            var appearance59 = new Infragistics.Win.Appearance();
            var appearance58 = new Infragistics.Win.Appearance();
            var appearance60 = new Infragistics.Win.Appearance();
            var appearance61 = new Infragistics.Win.Appearance();
            var appearance62 = new Infragistics.Win.Appearance();
            var appearance63 = new Infragistics.Win.Appearance();
            var appearance64 = new Infragistics.Win.Appearance();
            var appearance65 = new Infragistics.Win.Appearance();
            var appearance66 = new Infragistics.Win.Appearance();
            appearance2.BackColor = System.Drawing.SystemColors.Control;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientAlignment =
                Infragistics.Win.GradientAlignment.Element;
            appearance2.BackGradientStyle =
                Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_LevLand.DisplayLayout.Override.GroupByRowAppearance = appearance2;
            appearance3.TextHAlignAsString = "Left";
            this.cb_LevLand.DisplayLayout.Override.HeaderAppearance = appearance3;
            this.cb_LevLand.DisplayLayout.Override.HeaderClickAction =
                Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_LevLand.DisplayLayout.Override.HeaderStyle =
                Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            appearance4.BorderColor = System.Drawing.Color.Silver;
            this.cb_LevLand.DisplayLayout.Override.RowAppearance = appearance4;
            this.cb_LevLand.DisplayLayout.Override.RowSelectors =
                Infragistics.Win.DefaultableBoolean.False;
            appearance6.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_LevLand.DisplayLayout.Override.TemplateAddRowAppearance = appearance6;
            this.cb_LevLand.DisplayLayout.ScrollBounds =
                Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_LevLand.DisplayLayout.ScrollStyle =
                Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_LevLand.DisplayLayout.ViewStyleBand =
                Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_LevLand.LimitToList = true;
            this.cb_LevLand.Location = new System.Drawing.Point(67, 286);
            this.cb_LevLand.Name = "cb_LevLand";
            this.cb_LevLand.ReadOnly = true;
            this.cb_LevLand.Size = new System.Drawing.Size(220, 22);
            this.cb_LevLand.TabIndex = 714;
            this.cb_LevLand.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_LevLand_InitializeLayout);
            // 
            // ultraLabel56
            // 
            this.ultraLabel56.AutoSize = true;
            this.ultraLabel56.Location = new System.Drawing.Point(6, 318);
            this.ultraLabel56.Name = "ultraLabel56";
            this.ultraLabel56.Size = new System.Drawing.Size(44, 14);
            this.ultraLabel56.TabIndex = 5047;
            this.ultraLabel56.Text = "CVR-Nr";
            appearance8.BackColor = System.Drawing.Color.White;
            this.tb_LevCVRNr.Appearance = appearance8;
            this.tb_LevCVRNr.BackColor = System.Drawing.Color.White;
            this.tb_LevCVRNr.Location = new System.Drawing.Point(67, 314);
            this.tb_LevCVRNr.Name = "tb_LevCVRNr";
            this.tb_LevCVRNr.ReadOnly = true;
            this.tb_LevCVRNr.Size = new System.Drawing.Size(220, 21);
            this.tb_LevCVRNr.TabIndex = 101;
            appearance75.BackColor = System.Drawing.Color.White;
            this.tb_CVRNr.Appearance = appearance75;
            this.tb_CVRNr.BackColor = System.Drawing.Color.White;
            this.tb_CVRNr.Location = new System.Drawing.Point(410, 287);
            this.tb_CVRNr.Name = "tb_CVRNr";
            this.tb_CVRNr.ReadOnly = true;
            this.tb_CVRNr.Size = new System.Drawing.Size(162, 21);
            this.tb_CVRNr.TabIndex = 151;
            appearance79.BackColor = System.Drawing.Color.White;
            this.Tbx_LevEmail.Appearance = appearance79;
            this.Tbx_LevEmail.BackColor = System.Drawing.Color.White;
            this.Tbx_LevEmail.Location = new System.Drawing.Point(67, 259);
            this.Tbx_LevEmail.Name = "Tbx_LevEmail";
            this.Tbx_LevEmail.ReadOnly = true;
            this.Tbx_LevEmail.Size = new System.Drawing.Size(220, 21);
            this.Tbx_LevEmail.TabIndex = 100;
            appearance9.BackColor = System.Drawing.Color.White;
            this.Tbx_LevMobil.Appearance = appearance9;
            this.Tbx_LevMobil.BackColor = System.Drawing.Color.White;
            this.Tbx_LevMobil.Location = new System.Drawing.Point(67, 232);
            this.Tbx_LevMobil.Name = "Tbx_LevMobil";
            this.Tbx_LevMobil.ReadOnly = true;
            this.Tbx_LevMobil.Size = new System.Drawing.Size(220, 21);
            this.Tbx_LevMobil.TabIndex = 90;
            appearance67.BackColor = System.Drawing.Color.White;
            this.Tbx_LevTlf.Appearance = appearance67;
            this.Tbx_LevTlf.BackColor = System.Drawing.Color.White;
            this.Tbx_LevTlf.Location = new System.Drawing.Point(67, 205);
            this.Tbx_LevTlf.Name = "Tbx_LevTlf";
            this.Tbx_LevTlf.ReadOnly = true;
            this.Tbx_LevTlf.Size = new System.Drawing.Size(220, 21);
            this.Tbx_LevTlf.TabIndex = 80;
            appearance28.BackColor = System.Drawing.Color.White;
            this.Tbx_LevKundeNr.Appearance = appearance28;
            this.Tbx_LevKundeNr.BackColor = System.Drawing.Color.White;
            this.Tbx_LevKundeNr.Location = new System.Drawing.Point(67, 44);
            this.Tbx_LevKundeNr.Name = "Tbx_LevKundeNr";
            this.Tbx_LevKundeNr.ReadOnly = true;
            this.Tbx_LevKundeNr.Size = new System.Drawing.Size(220, 21);
            this.Tbx_LevKundeNr.TabIndex = 10;
            this.cb_delivery.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            appearance10.BackColor = System.Drawing.Color.White;
            this.cb_delivery.Appearance = appearance10;
            this.cb_delivery.AutoCompleteMode =
                Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cb_delivery.AutoSuggestFilterMode =
                Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_delivery.DisplayLayout.Appearance = appearance11;
            this.cb_delivery.DisplayLayout.BorderStyle =
                Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_delivery.DisplayLayout.CaptionVisible =
                Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance12.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance12.BackGradientStyle =
                Infragistics.Win.GradientStyle.VerticalBump;
            appearance12.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_delivery.DisplayLayout.GroupByBox.Appearance = appearance12;
            appearance13.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_delivery.DisplayLayout.GroupByBox.BandLabelAppearance = appearance13;
            this.cb_delivery.DisplayLayout.GroupByBox.BorderStyle =
                Infragistics.Win.UIElementBorderStyle.Solid;
            appearance14.BackColor =
                System.Drawing.SystemColors.ControlLightLight;
            appearance14.BackColor2 = System.Drawing.SystemColors.Control;
            appearance14.BackGradientStyle =
                Infragistics.Win.GradientStyle.Vertical;
            appearance14.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_delivery.DisplayLayout.GroupByBox.PromptAppearance = appearance14;
            this.cb_delivery.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_delivery.DisplayLayout.MaxRowScrollRegions = 1;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_delivery.DisplayLayout.Override.ActiveCellAppearance = appearance15;
            appearance16.BackColor = System.Drawing.SystemColors.Highlight;
            appearance16.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_delivery.DisplayLayout.Override.ActiveRowAppearance = appearance16;
            this.cb_delivery.DisplayLayout.Override.BorderStyleCell =
                Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_delivery.DisplayLayout.Override.BorderStyleRow =
                Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            this.cb_delivery.DisplayLayout.Override.CardAreaAppearance = appearance17;
            appearance18.BorderColor = System.Drawing.Color.Silver;
            appearance18.TextTrimming =
                Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_delivery.DisplayLayout.Override.CellAppearance = appearance18;
            this.cb_delivery.DisplayLayout.Override.CellClickAction =
                Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.cb_delivery.DisplayLayout.Override.CellPadding = 0;
            appearance19.BackColor = System.Drawing.SystemColors.Control;
            appearance19.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance19.BackGradientAlignment =
                Infragistics.Win.GradientAlignment.Element;
            appearance19.BackGradientStyle =
                Infragistics.Win.GradientStyle.Vertical;
            appearance19.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_delivery.DisplayLayout.Override.GroupByRowAppearance = appearance19;
            appearance20.TextHAlignAsString = "Left";
            this.cb_delivery.DisplayLayout.Override.HeaderAppearance = appearance20;
            this.cb_delivery.DisplayLayout.Override.HeaderClickAction =
                Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_delivery.DisplayLayout.Override.HeaderStyle =
                Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            appearance21.BorderColor = System.Drawing.Color.Silver;
            this.cb_delivery.DisplayLayout.Override.RowAppearance = appearance21;
            this.cb_delivery.DisplayLayout.Override.RowSelectors =
                Infragistics.Win.DefaultableBoolean.False;
            appearance22.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_delivery.DisplayLayout.Override.TemplateAddRowAppearance = appearance22;
            this.cb_delivery.DisplayLayout.ScrollBounds =
                Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_delivery.DisplayLayout.ScrollStyle =
                Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_delivery.DisplayLayout.ViewStyleBand =
                Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_delivery.DropDownStyle =
                Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cb_delivery.Enabled = false;
            this.cb_delivery.Location = new System.Drawing.Point(410, 259);
            this.cb_delivery.Name = "cb_delivery";
            this.cb_delivery.ReadOnly = true;
            this.cb_delivery.Size = new System.Drawing.Size(162, 22);
            this.cb_delivery.TabIndex = 150;
            this.cb_delivery.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_delivery_InitializeLayout);
            this.cb_vat_code.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            appearance23.BackColor = System.Drawing.Color.White;
            this.cb_vat_code.Appearance = appearance23;
            this.cb_vat_code.AutoCompleteMode =
                Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cb_vat_code.AutoSuggestFilterMode =
                Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            appearance24.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_vat_code.DisplayLayout.Appearance = appearance24;
            this.cb_vat_code.DisplayLayout.BorderStyle =
                Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_vat_code.DisplayLayout.CaptionVisible =
                Infragistics.Win.DefaultableBoolean.False;
            appearance25.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance25.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance25.BackGradientStyle =
                Infragistics.Win.GradientStyle.VerticalBump;
            appearance25.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_vat_code.DisplayLayout.GroupByBox.Appearance = appearance25;
            appearance26.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_vat_code.DisplayLayout.GroupByBox.BandLabelAppearance = appearance26;
            this.cb_vat_code.DisplayLayout.GroupByBox.BorderStyle =
                Infragistics.Win.UIElementBorderStyle.Solid;
            appearance27.BackColor =
                System.Drawing.SystemColors.ControlLightLight;
            appearance27.BackColor2 = System.Drawing.SystemColors.Control;
            appearance27.BackGradientStyle =
                Infragistics.Win.GradientStyle.Vertical;
            appearance27.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_vat_code.DisplayLayout.GroupByBox.PromptAppearance = appearance27;
            this.cb_vat_code.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_vat_code.DisplayLayout.MaxRowScrollRegions = 1;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            appearance29.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_vat_code.DisplayLayout.Override.ActiveCellAppearance = appearance29;
            appearance5.BackColor = System.Drawing.SystemColors.Highlight;
            appearance5.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_vat_code.DisplayLayout.Override.ActiveRowAppearance = appearance5;
            this.cb_vat_code.DisplayLayout.Override.BorderStyleCell =
                Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_vat_code.DisplayLayout.Override.BorderStyleRow =
                Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance30.BackColor = System.Drawing.SystemColors.Window;
            this.cb_vat_code.DisplayLayout.Override.CardAreaAppearance = appearance30;
            appearance31.BorderColor = System.Drawing.Color.Silver;
            appearance31.TextTrimming =
                Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_vat_code.DisplayLayout.Override.CellAppearance = appearance31;
            this.cb_vat_code.DisplayLayout.Override.CellClickAction =
                Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.cb_vat_code.DisplayLayout.Override.CellPadding = 0;
            appearance32.BackColor = System.Drawing.SystemColors.Control;
            appearance32.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance32.BackGradientAlignment =
                Infragistics.Win.GradientAlignment.Element;
            appearance32.BackGradientStyle =
                Infragistics.Win.GradientStyle.Vertical;
            appearance32.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_vat_code.DisplayLayout.Override.GroupByRowAppearance = appearance32;
            appearance33.TextHAlignAsString = "Left";
            this.cb_vat_code.DisplayLayout.Override.HeaderAppearance = appearance33;
            this.cb_vat_code.DisplayLayout.Override.HeaderClickAction =
                Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_vat_code.DisplayLayout.Override.HeaderStyle =
                Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance39.BackColor = System.Drawing.SystemColors.Window;
            appearance39.BorderColor = System.Drawing.Color.Silver;
            this.cb_vat_code.DisplayLayout.Override.RowAppearance = appearance39;
            this.cb_vat_code.DisplayLayout.Override.RowSelectors =
                Infragistics.Win.DefaultableBoolean.False;
            appearance40.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_vat_code.DisplayLayout.Override.TemplateAddRowAppearance = appearance40;
            this.cb_vat_code.DisplayLayout.ScrollBounds =
                Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_vat_code.DisplayLayout.ScrollStyle =
                Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_vat_code.DisplayLayout.ViewStyleBand =
                Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_vat_code.DropDownStyle =
                Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cb_vat_code.Enabled = false;
            this.cb_vat_code.LimitToList = true;
            this.cb_vat_code.Location = new System.Drawing.Point(410, 231);
            this.cb_vat_code.Name = "cb_vat_code";
            this.cb_vat_code.ReadOnly = true;
            this.cb_vat_code.Size = new System.Drawing.Size(162, 22);
            this.cb_vat_code.TabIndex = 140;
            this.cb_vat_code.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_vat_code_InitializeLayout);
            this.cb_vat_code.AfterCloseUp += new System.EventHandler(this.cb_vat_code_AfterCloseUp);
            this.cb_vat_code.ValueChanged += new System.EventHandler(this.cb_vat_code_ValueChanged);
            // 
            // cb_order_processing
            // 
            appearance_username.BackColor = System.Drawing.Color.White;
            appearance_username.BackColorDisabled = System.Drawing.Color.White;
            appearance_username.ForeColor =
                System.Drawing.Color.FromArgb(
                    ((int)(((byte)(0)))),
                    ((int)(((byte)(132)))),
                    ((int)(((byte)(200)))));
            appearance_username.ForeColorDisabled =
                System.Drawing.Color.FromArgb(
                    ((int)(((byte)(0)))),
                    ((int)(((byte)(132)))),
                    ((int)(((byte)(200)))));
            appearance_username.TextHAlignAsString = "Center";
            this.cb_order_processing.Appearance = appearance_username;
            this.cb_order_processing.BackColor = System.Drawing.Color.White;
            this.cb_order_processing.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cb_order_processing.Font =
                new System.Drawing.Font(
                "Microsoft Sans Serif",
                8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_order_processing.LimitToList = true;
            this.cb_order_processing.Location = new System.Drawing.Point(410, 314);
            this.cb_order_processing.Name = "cb_order_processing";
            this.cb_order_processing.ReadOnly = true;
            this.cb_order_processing.Size = new System.Drawing.Size(162, 21);
            this.cb_order_processing.SyncWithCurrencyManager = true;
            this.cb_order_processing.TabIndex = 160;
            this.cb_order_processing.Visible = false;
            // 
            // tbOpgInfoToThisInvoiceTxt
            // 
            this.tbOpgInfoToThisInvoiceTxt.AcceptsReturn = true;
            this.tbOpgInfoToThisInvoiceTxt.AccessibleDescription = "";
            this.tbOpgInfoToThisInvoiceTxt.AccessibleName = "";
            appearance51.BackColor =
                System.Drawing.Color.FromArgb(
                    ((int)(((byte)(255)))), ((int)(((byte)(255)))),
                    ((int)(((byte)(192)))));
            appearance51.ForeColor = System.Drawing.Color.Red;
            appearance51.TextHAlignAsString = "Left";
            this.tbOpgInfoToThisInvoiceTxt.Appearance = appearance51;
            this.tbOpgInfoToThisInvoiceTxt.BackColor =
                System.Drawing.Color.FromArgb(
                    ((int)(((byte)(255)))), ((int)(((byte)(255)))),
                    ((int)(((byte)(192)))));
            this.tbOpgInfoToThisInvoiceTxt.Font =
                new System.Drawing.Font(
                "Microsoft Sans Serif",
                10F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbOpgInfoToThisInvoiceTxt.Location = new System.Drawing.Point(309, 43);
            this.tbOpgInfoToThisInvoiceTxt.Multiline = true;
            this.tbOpgInfoToThisInvoiceTxt.Name = "tbOpgInfoToThisInvoiceTxt";
            this.tbOpgInfoToThisInvoiceTxt.Scrollbars =
                System.Windows.Forms.ScrollBars.Vertical;
            this.tbOpgInfoToThisInvoiceTxt.Size = new System.Drawing.Size(312, 142);
            this.tbOpgInfoToThisInvoiceTxt.TabIndex = 110;
            // 
            // ultraLabel42
            // 
            this.ultraLabel42.AutoSize = true;
            this.ultraLabel42.Location = new System.Drawing.Point(11, 27);
            this.ultraLabel42.Name = "ultraLabel42";
            this.ultraLabel42.Size = new System.Drawing.Size(248, 14);
            this.ultraLabel42.TabIndex = 5035;
            this.ultraLabel42.Text = "Vælg- Adresse = Ctrl+A / Vælg- Debitor = Ctrl+D";
            // 
            // tbLevBy
            // 
            this.tbLevBy.AccessibleDescription = "";
            this.tbLevBy.AccessibleName = "";
            appearance37.BackColor = System.Drawing.Color.White;
            this.tbLevBy.Appearance = appearance37;
            this.tbLevBy.BackColor = System.Drawing.Color.White;
            this.tbLevBy.Location = new System.Drawing.Point(140, 178);
            this.tbLevBy.Name = "tbLevBy";
            this.tbLevBy.ReadOnly = true;
            this.tbLevBy.Size = new System.Drawing.Size(147, 21);
            this.tbLevBy.TabIndex = 70;
            appearance38.BackColor = System.Drawing.Color.White;
            this.tbLevPostNr.Appearance = appearance38;
            this.tbLevPostNr.BackColor = System.Drawing.Color.White;
            this.tbLevPostNr.Location = new System.Drawing.Point(67, 178);
            this.tbLevPostNr.Name = "tbLevPostNr";
            this.tbLevPostNr.ReadOnly = true;
            this.tbLevPostNr.Size = new System.Drawing.Size(67, 21);
            this.tbLevPostNr.TabIndex = 60;
            this.tbLevPostNr.Leave += new System.EventHandler(this.tbLevPostNr_Leave);
            appearance42.BackColor = System.Drawing.Color.White;
            this.tbLevAdr2.Appearance = appearance42;
            this.tbLevAdr2.BackColor = System.Drawing.Color.White;
            this.tbLevAdr2.Location = new System.Drawing.Point(67, 151);
            this.tbLevAdr2.Name = "tbLevAdr2";
            this.tbLevAdr2.ReadOnly = true;
            this.tbLevAdr2.Size = new System.Drawing.Size(220, 21);
            this.tbLevAdr2.TabIndex = 50;
            appearance35.BackColor = System.Drawing.Color.White;
            this.tbLevAdr1.Appearance = appearance35;
            this.tbLevAdr1.BackColor = System.Drawing.Color.White;
            this.tbLevAdr1.Location = new System.Drawing.Point(67, 124);
            this.tbLevAdr1.Name = "tbLevAdr1";
            this.tbLevAdr1.ReadOnly = true;
            this.tbLevAdr1.Size = new System.Drawing.Size(220, 21);
            this.tbLevAdr1.TabIndex = 40;
            appearance34.BackColor = System.Drawing.Color.White;
            this.tbLevAtt.Appearance = appearance34;
            this.tbLevAtt.BackColor = System.Drawing.Color.White;
            this.tbLevAtt.Location = new System.Drawing.Point(67, 97);
            this.tbLevAtt.Name = "tbLevAtt";
            this.tbLevAtt.ReadOnly = true;
            this.tbLevAtt.Size = new System.Drawing.Size(220, 21);
            this.tbLevAtt.TabIndex = 30;
            appearance36.BackColor = System.Drawing.Color.White;
            this.tbLevNavn.Appearance = appearance36;
            this.tbLevNavn.BackColor = System.Drawing.Color.White;
            this.tbLevNavn.Location = new System.Drawing.Point(67, 70);
            this.tbLevNavn.Name = "tbLevNavn";
            this.tbLevNavn.ReadOnly = true;
            this.tbLevNavn.Size = new System.Drawing.Size(220, 21);
            this.tbLevNavn.TabIndex = 20;
            // 
            // ultraLabel64
            // 
            this.ultraLabel64.AutoSize = true;
            this.ultraLabel64.Location = new System.Drawing.Point(5, 128);
            this.ultraLabel64.Name = "ultraLabel64";
            this.ultraLabel64.Size = new System.Drawing.Size(55, 14);
            this.ultraLabel64.TabIndex = 5055;
            this.ultraLabel64.Text = "Adresse 1";
            // 
            // Head
            // 
            this.Head.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Head.Location = new System.Drawing.Point(0, 442);
            this.Head.Name = "Head";
            this.Head.Size = new System.Drawing.Size(1476, 116);
            this.Head.TabIndex = 698;
            this.Head.Text = "Head";
            this.Head.Visible = false;
            this.Head.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.Head_InitializeLayout);
            // 
            // samle_items
            // 
            this.samle_items.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.samle_items.Location = new System.Drawing.Point(0, 558);
            this.samle_items.Name = "samle_items";
            this.samle_items.Size = new System.Drawing.Size(1476, 118);
            this.samle_items.TabIndex = 699;
            this.samle_items.Text = "samle_items";
            this.samle_items.Visible = false;
            this.samle_items.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.samle_items_InitializeLayout);
            // 
            // PnlTotals
            // 
            this.PnlTotals.ClientArea.Controls.Add(this.GbTotaler);
            this.PnlTotals.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PnlTotals.Location = new System.Drawing.Point(0, 702);
            this.PnlTotals.Name = "PnlTotals";
            this.PnlTotals.Size = new System.Drawing.Size(1480, 35);
            this.PnlTotals.TabIndex = 5033;
            // 
            // GbTotaler
            // 
            this.GbTotaler.Controls.Add(this.lTotalFakInklMomsFirst);
            this.GbTotaler.Controls.Add(this.ultraLabel44);
            this.GbTotaler.Controls.Add(this.ultraLabel43);
            this.GbTotaler.Controls.Add(this.ultraLabel41);
            this.GbTotaler.Controls.Add(this.ultraLabel39);
            this.GbTotaler.Controls.Add(this.lTotalFakInklMoms);
            this.GbTotaler.Controls.Add(this.ultraLabel37);
            this.GbTotaler.Controls.Add(this.ultraLabel36);
            this.GbTotaler.Controls.Add(this.tbAfgiftPrFaktura);
            this.GbTotaler.Controls.Add(this.tbSubtotal);
            this.GbTotaler.Controls.Add(this.tbTotal);
            this.GbTotaler.Controls.Add(this.tbMoms);
            this.GbTotaler.Controls.Add(this.tbMomsPct);
            this.GbTotaler.Controls.Add(this.tbMomspligtigt);
            this.GbTotaler.Controls.Add(this.tbFragt);
            this.GbTotaler.Controls.Add(this.tbBundRabatPct);
            this.GbTotaler.Controls.Add(this.ultraLabel40);
            this.GbTotaler.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance_box_header.FontData.SizeInPoints = 10F;
            appearance_box_header.ForeColor =
                System.Drawing.Color.FromArgb(
                ((int)(((byte)(0)))), ((int)(((byte)(132)))),
                ((int)(((byte)(200)))));
            this.GbTotaler.HeaderAppearance = appearance_box_header;
            this.GbTotaler.Location = new System.Drawing.Point(0, 0);
            this.GbTotaler.Name = "GbTotaler";
            this.GbTotaler.Size = new System.Drawing.Size(1480, 35);
            this.GbTotaler.TabIndex = 566;
            // 
            // lTotalFakInklMomsFirst
            // 
            appearance7.ForeColor =
                System.Drawing.Color.FromArgb(
                    ((int)(((byte)(0)))),
                    ((int)(((byte)(132)))),
                    ((int)(((byte)(200)))));
            this.lTotalFakInklMomsFirst.Appearance = appearance7;
            this.lTotalFakInklMomsFirst.AutoSize = true;
            this.lTotalFakInklMomsFirst.Location = new System.Drawing.Point(13, 12);
            this.lTotalFakInklMomsFirst.Name = "lTotalFakInklMomsFirst";
            this.lTotalFakInklMomsFirst.Size = new System.Drawing.Size(70, 14);
            this.lTotalFakInklMomsFirst.TabIndex = 5043;
            this.lTotalFakInklMomsFirst.Text = "Valuta (XXX)";
            appearance50.ForeColor =
                System.Drawing.Color.FromArgb(
                    ((int)(((byte)(0)))),
                    ((int)(((byte)(132)))),
                    ((int)(((byte)(200)))));
            this.ultraLabel44.Appearance = appearance50;
            this.ultraLabel44.AutoSize = true;
            this.ultraLabel44.Location = new System.Drawing.Point(94, 12);
            this.ultraLabel44.Name = "ultraLabel44";
            this.ultraLabel44.Size = new System.Drawing.Size(31, 14);
            this.ultraLabel44.TabIndex = 5042;
            this.ultraLabel44.Text = "Netto";
            appearance52.ForeColor =
                System.Drawing.Color.FromArgb(
                    ((int)(((byte)(0)))),
                    ((int)(((byte)(132)))),
                    ((int)(((byte)(200)))));
            this.ultraLabel43.Appearance = appearance52;
            this.ultraLabel43.AutoSize = true;
            this.ultraLabel43.Location = new System.Drawing.Point(240, 12);
            this.ultraLabel43.Name = "ultraLabel43";
            this.ultraLabel43.Size = new System.Drawing.Size(63, 14);
            this.ultraLabel43.TabIndex = 5041;
            this.ultraLabel43.Text = "Slutrabat %";
            appearance53.ForeColor =
                System.Drawing.Color.FromArgb(
                    ((int)(((byte)(0)))),
                    ((int)(((byte)(132)))),
                    ((int)(((byte)(200)))));
            this.ultraLabel41.Appearance = appearance53;
            this.ultraLabel41.AutoSize = true;
            this.ultraLabel41.Location = new System.Drawing.Point(372, 12);
            this.ultraLabel41.Name = "ultraLabel41";
            this.ultraLabel41.Size = new System.Drawing.Size(57, 14);
            this.ultraLabel41.TabIndex = 5039;
            this.ultraLabel41.Text = "Gebyr u/m";
            appearance54.ForeColor =
                System.Drawing.Color.FromArgb(
                    ((int)(((byte)(0)))),
                    ((int)(((byte)(132)))),
                    ((int)(((byte)(200)))));
            this.ultraLabel39.Appearance = appearance54;
            this.ultraLabel39.AutoSize = true;
            this.ultraLabel39.Location = new System.Drawing.Point(900, 12);
            this.ultraLabel39.Name = "ultraLabel39";
            this.ultraLabel39.Size = new System.Drawing.Size(35, 14);
            this.ultraLabel39.TabIndex = 5037;
            this.ultraLabel39.Text = "Moms";
            appearance55.ForeColor =
                System.Drawing.Color.FromArgb(
                    ((int)(((byte)(0)))),
                    ((int)(((byte)(132)))),
                    ((int)(((byte)(200)))));
            this.lTotalFakInklMoms.Appearance = appearance55;
            this.lTotalFakInklMoms.AutoSize = true;
            this.lTotalFakInklMoms.Location = new System.Drawing.Point(1068, 12);
            this.lTotalFakInklMoms.Name = "lTotalFakInklMoms";
            this.lTotalFakInklMoms.Size = new System.Drawing.Size(22, 14);
            this.lTotalFakInklMoms.TabIndex = 5036;
            this.lTotalFakInklMoms.Text = "I alt";
            appearance56.ForeColor =
                System.Drawing.Color.FromArgb(
                    ((int)(((byte)(0)))),
                    ((int)(((byte)(132)))),
                    ((int)(((byte)(200)))));
            this.ultraLabel37.Appearance = appearance56;
            this.ultraLabel37.AutoSize = true;
            this.ultraLabel37.Location = new System.Drawing.Point(793, 12);
            this.ultraLabel37.Name = "ultraLabel37";
            this.ultraLabel37.Size = new System.Drawing.Size(48, 14);
            this.ultraLabel37.TabIndex = 5035;
            this.ultraLabel37.Text = "Moms %";
            appearance57.ForeColor =
                System.Drawing.Color.FromArgb(
                    ((int)(((byte)(0)))),
                    ((int)(((byte)(132)))),
                    ((int)(((byte)(200)))));
            this.ultraLabel36.Appearance = appearance57;
            this.ultraLabel36.AutoSize = true;
            this.ultraLabel36.Location = new System.Drawing.Point(617, 12);
            this.ultraLabel36.Name = "ultraLabel36";
            this.ultraLabel36.Size = new System.Drawing.Size(65, 14);
            this.ultraLabel36.TabIndex = 5034;
            this.ultraLabel36.Text = "Momspligtig";
            appearance59.FontData.BoldAsString = "False";
            appearance59.ForeColorDisabled = System.Drawing.Color.Black;
            appearance59.TextHAlignAsString = "Right";
            this.tbAfgiftPrFaktura.Appearance = appearance59;
            this.tbAfgiftPrFaktura.BorderStyle =
                Infragistics.Win.UIElementBorderStyle.Rounded3;
            this.tbAfgiftPrFaktura.Location = new System.Drawing.Point(519, 10);
            this.tbAfgiftPrFaktura.Name = "tbAfgiftPrFaktura";
            this.tbAfgiftPrFaktura.ReadOnly = true;
            this.tbAfgiftPrFaktura.Size = new System.Drawing.Size(86, 19);
            this.tbAfgiftPrFaktura.TabIndex = 24;
            this.tbAfgiftPrFaktura.TabStop = false;
            this.tbAfgiftPrFaktura.Text = "0.00";
            appearance58.FontData.BoldAsString = "False";
            appearance58.ForeColorDisabled = System.Drawing.Color.Black;
            appearance58.TextHAlignAsString = "Right";
            this.tbSubtotal.Appearance = appearance58;
            this.tbSubtotal.BorderStyle =
                Infragistics.Win.UIElementBorderStyle.Rounded3;
            this.tbSubtotal.Location = new System.Drawing.Point(127, 10);
            this.tbSubtotal.Name = "tbSubtotal";
            this.tbSubtotal.ReadOnly = true;
            this.tbSubtotal.Size = new System.Drawing.Size(101, 19);
            this.tbSubtotal.TabIndex = 15;
            this.tbSubtotal.TabStop = false;
            this.tbSubtotal.Text = "0.00";
            appearance60.FontData.BoldAsString = "True";
            appearance60.ForeColorDisabled = System.Drawing.Color.Black;
            appearance60.TextHAlignAsString = "Right";
            this.tbTotal.Appearance = appearance60;
            this.tbTotal.BorderStyle =
                Infragistics.Win.UIElementBorderStyle.Rounded3;
            this.tbTotal.Location = new System.Drawing.Point(1092, 10);
            this.tbTotal.Name = "tbTotal";
            this.tbTotal.ReadOnly = true;
            this.tbTotal.Size = new System.Drawing.Size(114, 19);
            this.tbTotal.TabIndex = 21;
            this.tbTotal.TabStop = false;
            this.tbTotal.Text = "0.00";
            appearance61.FontData.BoldAsString = "False";
            appearance61.ForeColorDisabled = System.Drawing.Color.Black;
            appearance61.TextHAlignAsString = "Right";
            this.tbMoms.Appearance = appearance61;
            this.tbMoms.BorderStyle =
                Infragistics.Win.UIElementBorderStyle.Rounded3;
            this.tbMoms.Location = new System.Drawing.Point(937, 10);
            this.tbMoms.Name = "tbMoms";
            this.tbMoms.ReadOnly = true;
            this.tbMoms.Size = new System.Drawing.Size(114, 19);
            this.tbMoms.TabIndex = 20;
            this.tbMoms.TabStop = false;
            this.tbMoms.Text = "0.00";
            appearance62.FontData.BoldAsString = "False";
            appearance62.ForeColorDisabled = System.Drawing.Color.Black;
            appearance62.TextHAlignAsString = "Center";
            this.tbMomsPct.Appearance = appearance62;
            this.tbMomsPct.BorderStyle =
                Infragistics.Win.UIElementBorderStyle.Rounded3;
            this.tbMomsPct.Location = new System.Drawing.Point(843, 10);
            this.tbMomsPct.Name = "tbMomsPct";
            this.tbMomsPct.ReadOnly = true;
            this.tbMomsPct.Size = new System.Drawing.Size(45, 19);
            this.tbMomsPct.TabIndex = 19;
            this.tbMomsPct.TabStop = false;
            this.tbMomsPct.Text = "0.00";
            appearance63.FontData.BoldAsString = "False";
            appearance63.ForeColorDisabled = System.Drawing.Color.Black;
            appearance63.TextHAlignAsString = "Right";
            this.tbMomspligtigt.Appearance = appearance63;
            this.tbMomspligtigt.BorderStyle =
                Infragistics.Win.UIElementBorderStyle.Rounded3;
            this.tbMomspligtigt.Location = new System.Drawing.Point(684, 10);
            this.tbMomspligtigt.Name = "tbMomspligtigt";
            this.tbMomspligtigt.ReadOnly = true;
            this.tbMomspligtigt.Size = new System.Drawing.Size(97, 19);
            this.tbMomspligtigt.TabIndex = 18;
            this.tbMomspligtigt.TabStop = false;
            this.tbMomspligtigt.Text = "0.00";
            appearance64.FontData.BoldAsString = "False";
            appearance64.ForeColorDisabled = System.Drawing.Color.Black;
            appearance64.TextHAlignAsString = "Right";
            this.tbFragt.Appearance = appearance64;
            this.tbFragt.BorderStyle =
                Infragistics.Win.UIElementBorderStyle.Rounded3;
            this.tbFragt.Location = new System.Drawing.Point(431, 10);
            this.tbFragt.Name = "tbFragt";
            this.tbFragt.ReadOnly = true;
            this.tbFragt.Size = new System.Drawing.Size(49, 19);
            this.tbFragt.TabIndex = 17;
            this.tbFragt.TabStop = false;
            this.tbFragt.Text = "0.00";
            appearance65.FontData.BoldAsString = "False";
            appearance65.ForeColorDisabled = System.Drawing.Color.Black;
            appearance65.TextHAlignAsString = "Right";
            this.tbBundRabatPct.Appearance = appearance65;
            this.tbBundRabatPct.BorderStyle =
                Infragistics.Win.UIElementBorderStyle.Rounded3;
            this.tbBundRabatPct.Location = new System.Drawing.Point(305, 10);
            this.tbBundRabatPct.Name = "tbBundRabatPct";
            this.tbBundRabatPct.ReadOnly = true;
            this.tbBundRabatPct.Size = new System.Drawing.Size(55, 19);
            this.tbBundRabatPct.TabIndex = 16;
            this.tbBundRabatPct.TabStop = false;
            this.tbBundRabatPct.Text = "0.00";
            this.tbBundRabatPct.Enter += new System.EventHandler(this.tbBundRabatPct_Enter);
            this.tbBundRabatPct.Leave += new System.EventHandler(this.tbBundRabatPct_Leave);
            appearance66.ForeColor =
                System.Drawing.Color.FromArgb(
                    ((int)(((byte)(0)))),
                    ((int)(((byte)(132)))),
                    ((int)(((byte)(200)))));
            this.ultraLabel40.Appearance = appearance66;
            this.ultraLabel40.AutoSize = true;
            this.ultraLabel40.Location = new System.Drawing.Point(487, 12);
            this.ultraLabel40.Name = "ultraLabel40";
            this.ultraLabel40.Size = new System.Drawing.Size(30, 14);
            this.ultraLabel40.TabIndex = 5038;
            this.ultraLabel40.Text = "Afgift";
            // 
            // ultraTabSharedControlsPage3
            // 
            this.ultraTabSharedControlsPage3.Location = new System.Drawing.Point(-10000, -10000);
        }
    }
}
