/*
 * Lays out the sales order form's delivery address fields, invoice message box and VAT code box,
 * and fills the row edit template whose editors bind to grid columns by ColumnKey, wiring their
 * event handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using u = Landaro.Utilities.Utils;
using Landaro.Utilities;
using Infragistics.Win.UltraWinExplorerBar;
using Landaro.BusinessLogic;
using FastReport;
using Landaro.EDI;
using Landaro.DAL;
using Landaro.Parameters;
using Landaro.Functions;
using Landaro.Reports;

namespace Landaro.Salg
{
    public partial class SalesOrderNew : System.Windows.Forms.Form
    {
        /// <summary>
        /// Each Appearance created here is assigned to exactly one property below, and the resource
        /// manager supplies only the row edit template's dialog icon.
        /// </summary>
        private void InitializeComponentPart4()
        {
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
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalesOrderNew));
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance103 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance105 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance106 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance107 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance108 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance110 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance111 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance112 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance113 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
            // 
            // cb_vat_code
            // 
            this.cb_vat_code.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_vat_code.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_vat_code.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_vat_code.Enabled = false;
            this.cb_vat_code.LimitToList = true;
            this.cb_vat_code.Location = new System.Drawing.Point(718, 98);
            this.cb_vat_code.Name = "cb_vat_code";
            this.cb_vat_code.ReadOnly = true;
            this.cb_vat_code.Size = new System.Drawing.Size(162, 22);
            this.cb_vat_code.TabIndex = 697;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.BackColor = System.Drawing.Color.White;
            this.label63.Location = new System.Drawing.Point(639, 100);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(59, 13);
            this.label63.TabIndex = 698;
            this.label63.Text = "Momskode";
            // 
            // ultraGrid1
            // 
            this.ultraGrid1.Location = new System.Drawing.Point(8, 295);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(1422, 247);
            this.ultraGrid1.TabIndex = 695;
            this.ultraGrid1.Text = "ultraGrid1";
            this.ultraGrid1.Visible = false;
            this.ultraGrid1.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGrid1_InitializeLayout);
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.BackColor = System.Drawing.Color.White;
            this.label58.Location = new System.Drawing.Point(639, 127);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(73, 13);
            this.label58.TabIndex = 694;
            this.label58.Text = "Ordre process";
            this.label58.Visible = false;
            // 
            // cb_order_processing
            // 
            appearance62.BackColor = System.Drawing.Color.White;
            appearance62.BackColorDisabled = System.Drawing.Color.White;
            appearance62.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance62.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance62.TextHAlignAsString = "Center";
            this.cb_order_processing.Appearance = appearance62;
            this.cb_order_processing.BackColor = System.Drawing.Color.White;
            this.cb_order_processing.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cb_order_processing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_order_processing.LimitToList = true;
            this.cb_order_processing.Location = new System.Drawing.Point(718, 126);
            this.cb_order_processing.Name = "cb_order_processing";
            this.cb_order_processing.ReadOnly = true;
            this.cb_order_processing.Size = new System.Drawing.Size(162, 21);
            this.cb_order_processing.SyncWithCurrencyManager = true;
            this.cb_order_processing.TabIndex = 693;
            this.cb_order_processing.Visible = false;
            this.cb_order_processing.ValueChanged += new System.EventHandler(this.cb_order_processing_ValueChanged);
            this.cb_order_processing.Enter += new System.EventHandler(this.cb_order_processing_Enter);
            // 
            // tbAlfa3
            // 
            this.tbAlfa3.Location = new System.Drawing.Point(718, 71);
            this.tbAlfa3.MaxLength = 40;
            this.tbAlfa3.Name = "tbAlfa3";
            this.tbAlfa3.ReadOnly = true;
            this.tbAlfa3.Size = new System.Drawing.Size(448, 21);
            this.tbAlfa3.TabIndex = 692;
            this.tbAlfa3.UseAppStyling = false;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.BackColor = System.Drawing.Color.White;
            this.label37.Location = new System.Drawing.Point(639, 72);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(46, 13);
            this.label37.TabIndex = 691;
            this.label37.Text = "Tekst(2)";
            // 
            // tbAlfa2
            // 
            this.tbAlfa2.Location = new System.Drawing.Point(718, 44);
            this.tbAlfa2.MaxLength = 40;
            this.tbAlfa2.Name = "tbAlfa2";
            this.tbAlfa2.ReadOnly = true;
            this.tbAlfa2.Size = new System.Drawing.Size(448, 21);
            this.tbAlfa2.TabIndex = 690;
            this.tbAlfa2.UseAppStyling = false;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.BackColor = System.Drawing.Color.White;
            this.label36.Location = new System.Drawing.Point(639, 45);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(46, 13);
            this.label36.TabIndex = 689;
            this.label36.Text = "Tekst(1)";
            // 
            // tbOpgInfoToThisInvoiceTxt
            // 
            this.tbOpgInfoToThisInvoiceTxt.AcceptsReturn = true;
            this.tbOpgInfoToThisInvoiceTxt.AccessibleDescription = "";
            this.tbOpgInfoToThisInvoiceTxt.AccessibleName = "";
            appearance63.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            appearance63.ForeColor = System.Drawing.Color.Red;
            appearance63.TextHAlignAsString = "Left";
            this.tbOpgInfoToThisInvoiceTxt.Appearance = appearance63;
            this.tbOpgInfoToThisInvoiceTxt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.tbOpgInfoToThisInvoiceTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbOpgInfoToThisInvoiceTxt.Location = new System.Drawing.Point(309, 43);
            this.tbOpgInfoToThisInvoiceTxt.Multiline = true;
            this.tbOpgInfoToThisInvoiceTxt.Name = "tbOpgInfoToThisInvoiceTxt";
            this.tbOpgInfoToThisInvoiceTxt.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbOpgInfoToThisInvoiceTxt.Size = new System.Drawing.Size(312, 142);
            this.tbOpgInfoToThisInvoiceTxt.TabIndex = 687;
            this.tbOpgInfoToThisInvoiceTxt.UseAppStyling = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(306, 24);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(148, 13);
            this.label14.TabIndex = 688;
            this.label14.Text = "Faktura besked (Popup vises)";
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.BackColor = System.Drawing.Color.Transparent;
            this.label78.Location = new System.Drawing.Point(11, 24);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(233, 13);
            this.label78.TabIndex = 686;
            this.label78.Text = "Vælg- Adresse = Ctrl+A / Vælg- Debitor = Ctrl+D";
            // 
            // tbLevBy
            // 
            this.tbLevBy.AccessibleDescription = "";
            this.tbLevBy.AccessibleName = "";
            appearance64.BackColor = System.Drawing.Color.White;
            this.tbLevBy.Appearance = appearance64;
            this.tbLevBy.BackColor = System.Drawing.Color.White;
            this.tbLevBy.Location = new System.Drawing.Point(145, 164);
            this.tbLevBy.Name = "tbLevBy";
            this.tbLevBy.ReadOnly = true;
            this.tbLevBy.Size = new System.Drawing.Size(147, 21);
            this.tbLevBy.TabIndex = 98;
            // 
            // tbLevPostNr
            // 
            appearance65.BackColor = System.Drawing.Color.White;
            this.tbLevPostNr.Appearance = appearance65;
            this.tbLevPostNr.BackColor = System.Drawing.Color.White;
            this.tbLevPostNr.Location = new System.Drawing.Point(72, 164);
            this.tbLevPostNr.Name = "tbLevPostNr";
            this.tbLevPostNr.ReadOnly = true;
            this.tbLevPostNr.Size = new System.Drawing.Size(67, 21);
            this.tbLevPostNr.TabIndex = 97;
            this.tbLevPostNr.Leave += new System.EventHandler(this.tbLevPostNr_Leave);
            // 
            // tbLevAdr2
            // 
            appearance66.BackColor = System.Drawing.Color.White;
            this.tbLevAdr2.Appearance = appearance66;
            this.tbLevAdr2.BackColor = System.Drawing.Color.White;
            this.tbLevAdr2.Location = new System.Drawing.Point(72, 137);
            this.tbLevAdr2.Name = "tbLevAdr2";
            this.tbLevAdr2.ReadOnly = true;
            this.tbLevAdr2.Size = new System.Drawing.Size(220, 21);
            this.tbLevAdr2.TabIndex = 96;
            // 
            // tbLevAdr1
            // 
            appearance67.BackColor = System.Drawing.Color.White;
            this.tbLevAdr1.Appearance = appearance67;
            this.tbLevAdr1.BackColor = System.Drawing.Color.White;
            this.tbLevAdr1.Location = new System.Drawing.Point(72, 110);
            this.tbLevAdr1.Name = "tbLevAdr1";
            this.tbLevAdr1.ReadOnly = true;
            this.tbLevAdr1.Size = new System.Drawing.Size(220, 21);
            this.tbLevAdr1.TabIndex = 95;
            // 
            // tbLevAtt
            // 
            appearance68.BackColor = System.Drawing.Color.White;
            this.tbLevAtt.Appearance = appearance68;
            this.tbLevAtt.BackColor = System.Drawing.Color.White;
            this.tbLevAtt.Location = new System.Drawing.Point(72, 83);
            this.tbLevAtt.Name = "tbLevAtt";
            this.tbLevAtt.ReadOnly = true;
            this.tbLevAtt.Size = new System.Drawing.Size(220, 21);
            this.tbLevAtt.TabIndex = 94;
            // 
            // tbLevNavn
            // 
            appearance69.BackColor = System.Drawing.Color.White;
            this.tbLevNavn.Appearance = appearance69;
            this.tbLevNavn.BackColor = System.Drawing.Color.White;
            this.tbLevNavn.Location = new System.Drawing.Point(72, 56);
            this.tbLevNavn.Name = "tbLevNavn";
            this.tbLevNavn.ReadOnly = true;
            this.tbLevNavn.Size = new System.Drawing.Size(220, 21);
            this.tbLevNavn.TabIndex = 93;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.White;
            this.label18.Location = new System.Drawing.Point(10, 165);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(56, 13);
            this.label18.TabIndex = 92;
            this.label18.Text = "Postnr./by";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.White;
            this.label19.Location = new System.Drawing.Point(10, 138);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(54, 13);
            this.label19.TabIndex = 91;
            this.label19.Text = "Adresse 2";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.White;
            this.label20.Location = new System.Drawing.Point(10, 111);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(54, 13);
            this.label20.TabIndex = 90;
            this.label20.Text = "Adresse 1";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.White;
            this.label22.Location = new System.Drawing.Point(11, 84);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(23, 13);
            this.label22.TabIndex = 89;
            this.label22.Text = "Att.";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.White;
            this.label24.Location = new System.Drawing.Point(11, 57);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(33, 13);
            this.label24.TabIndex = 88;
            this.label24.Text = "Navn";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.BackColor = System.Drawing.Color.White;
            this.label31.Location = new System.Drawing.Point(11, 269);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(50, 13);
            this.label31.TabIndex = 87;
            this.label31.Text = "Kundenr.";
            this.label31.Visible = false;
            // 
            // eCompany
            // 
            this.eCompany.Location = new System.Drawing.Point(72, 213);
            this.eCompany.Name = "eCompany";
            this.eCompany.Size = new System.Drawing.Size(106, 20);
            this.eCompany.TabIndex = 86;
            this.eCompany.Visible = false;
            // 
            // cbLevNr
            // 
            appearance70.BackColor = System.Drawing.Color.White;
            appearance70.BackColorDisabled = System.Drawing.Color.White;
            appearance70.ForeColor = System.Drawing.Color.Black;
            appearance70.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbLevNr.Appearance = appearance70;
            appearance71.BackColor = System.Drawing.SystemColors.Window;
            appearance71.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbLevNr.DisplayLayout.Appearance = appearance71;
            this.cbLevNr.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbLevNr.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance72.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance72.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance72.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance72.BorderColor = System.Drawing.SystemColors.Window;
            this.cbLevNr.DisplayLayout.GroupByBox.Appearance = appearance72;
            appearance73.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbLevNr.DisplayLayout.GroupByBox.BandLabelAppearance = appearance73;
            this.cbLevNr.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance74.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance74.BackColor2 = System.Drawing.SystemColors.Control;
            appearance74.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance74.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbLevNr.DisplayLayout.GroupByBox.PromptAppearance = appearance74;
            this.cbLevNr.DisplayLayout.MaxColScrollRegions = 1;
            this.cbLevNr.DisplayLayout.MaxRowScrollRegions = 1;
            appearance75.BackColor = System.Drawing.SystemColors.Window;
            appearance75.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbLevNr.DisplayLayout.Override.ActiveCellAppearance = appearance75;
            appearance76.BackColor = System.Drawing.SystemColors.Highlight;
            appearance76.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbLevNr.DisplayLayout.Override.ActiveRowAppearance = appearance76;
            this.cbLevNr.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbLevNr.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance77.BackColor = System.Drawing.SystemColors.Window;
            this.cbLevNr.DisplayLayout.Override.CardAreaAppearance = appearance77;
            appearance78.BorderColor = System.Drawing.Color.Silver;
            appearance78.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbLevNr.DisplayLayout.Override.CellAppearance = appearance78;
            this.cbLevNr.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbLevNr.DisplayLayout.Override.CellPadding = 0;
            appearance79.BackColor = System.Drawing.SystemColors.Control;
            appearance79.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance79.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance79.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance79.BorderColor = System.Drawing.SystemColors.Window;
            this.cbLevNr.DisplayLayout.Override.GroupByRowAppearance = appearance79;
            appearance80.TextHAlignAsString = "Left";
            this.cbLevNr.DisplayLayout.Override.HeaderAppearance = appearance80;
            this.cbLevNr.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbLevNr.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance81.BackColor = System.Drawing.SystemColors.Window;
            appearance81.BorderColor = System.Drawing.Color.Silver;
            this.cbLevNr.DisplayLayout.Override.RowAppearance = appearance81;
            this.cbLevNr.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance82.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbLevNr.DisplayLayout.Override.TemplateAddRowAppearance = appearance82;
            this.cbLevNr.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbLevNr.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbLevNr.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbLevNr.Location = new System.Drawing.Point(72, 267);
            this.cbLevNr.Name = "cbLevNr";
            this.cbLevNr.ReadOnly = true;
            this.cbLevNr.Size = new System.Drawing.Size(169, 22);
            this.cbLevNr.TabIndex = 84;
            this.cbLevNr.Visible = false;
            // 
            // cbLevering
            // 
            this.cbLevering.Enabled = false;
            this.cbLevering.FormattingEnabled = true;
            this.cbLevering.Location = new System.Drawing.Point(72, 238);
            this.cbLevering.Name = "cbLevering";
            this.cbLevering.Size = new System.Drawing.Size(190, 21);
            this.cbLevering.TabIndex = 83;
            this.cbLevering.Visible = false;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.White;
            this.label21.Location = new System.Drawing.Point(18, 238);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(48, 13);
            this.label21.TabIndex = 81;
            this.label21.Text = "Levering";
            this.label21.Visible = false;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.rowEditTemplateLine);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(1433, 676);
            // 
            // rowEditTemplateLine
            // 
            appearance83.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.rowEditTemplateLine.Appearance = appearance83;
            this.rowEditTemplateLine.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.rowEditTemplateLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.rowEditTemplateLine.Controls.Add(this.tbIalt_VAT);
            this.rowEditTemplateLine.Controls.Add(this.tbPris_VAT);
            this.rowEditTemplateLine.Controls.Add(this.tbIalt_line_VAT);
            this.rowEditTemplateLine.Controls.Add(this.tbPris_line_VAT);
            this.rowEditTemplateLine.Controls.Add(this.cbDim);
            this.rowEditTemplateLine.Controls.Add(this.tbDim);
            this.rowEditTemplateLine.Controls.Add(this.cbLokation);
            this.rowEditTemplateLine.Controls.Add(this.tbLokation);
            this.rowEditTemplateLine.Controls.Add(this.tbcost_price);
            this.rowEditTemplateLine.Controls.Add(this.tbCostprice_line);
            this.rowEditTemplateLine.Controls.Add(this.tbAvance);
            this.rowEditTemplateLine.Controls.Add(this.tbAvance_line);
            this.rowEditTemplateLine.Controls.Add(this.tbLeverNu);
            this.rowEditTemplateLine.Controls.Add(this.tbLeverNu_line);
            this.rowEditTemplateLine.Controls.Add(this.tbLevDato_line);
            this.rowEditTemplateLine.Controls.Add(this.tblistprice_line);
            this.rowEditTemplateLine.Controls.Add(this.tbIalt_line);
            this.rowEditTemplateLine.Controls.Add(this.tbRabatPct_line);
            this.rowEditTemplateLine.Controls.Add(this.tbPris_line);
            this.rowEditTemplateLine.Controls.Add(this.tbBetegnelse_line);
            this.rowEditTemplateLine.Controls.Add(this.tbAntal_line);
            this.rowEditTemplateLine.Controls.Add(this.tbLineType);
            this.rowEditTemplateLine.Controls.Add(this.cbLinjeType);
            this.rowEditTemplateLine.Controls.Add(this.tbPris);
            this.rowEditTemplateLine.Controls.Add(this.tblist_price);
            this.rowEditTemplateLine.Controls.Add(this.tbVarreNr);
            this.rowEditTemplateLine.Controls.Add(this.tbVareNrEdit);
            this.rowEditTemplateLine.Controls.Add(this.ultraLabel3);
            this.rowEditTemplateLine.Controls.Add(this.ultraLabel2);
            this.rowEditTemplateLine.Controls.Add(this.ultraLabel1);
            this.rowEditTemplateLine.Controls.Add(this.tbAntal);
            this.rowEditTemplateLine.Controls.Add(this.tbRabatPct);
            this.rowEditTemplateLine.Controls.Add(this.tbIalt);
            this.rowEditTemplateLine.Controls.Add(this.buSave);
            this.rowEditTemplateLine.Controls.Add(this.buCancel);
            this.rowEditTemplateLine.Controls.Add(this.tbLeveringsDato);
            this.rowEditTemplateLine.Controls.Add(this.tbBetegnelse);
            this.rowEditTemplateLine.Controls.Add(this.ultraLabel5);
            this.rowEditTemplateLine.DialogSettings.CancelButton = this.buCancel;
            this.rowEditTemplateLine.DialogSettings.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.rowEditTemplateLine.DialogSettings.Icon = ((System.Drawing.Icon)(resources.GetObject("rowEditTemplateLine.DialogSettings.Icon")));
            this.rowEditTemplateLine.DialogSettings.MaximizeBox = false;
            this.rowEditTemplateLine.DialogSettings.MinimizeBox = false;
            this.rowEditTemplateLine.DialogSettings.ShowIcon = false;
            this.rowEditTemplateLine.DisplayMode = Infragistics.Win.UltraWinGrid.RowEditTemplateDisplayMode.AutoHide;
            this.rowEditTemplateLine.Location = new System.Drawing.Point(25, 19);
            this.rowEditTemplateLine.Margin = new System.Windows.Forms.Padding(0);
            this.rowEditTemplateLine.Name = "rowEditTemplateLine";
            this.rowEditTemplateLine.Size = new System.Drawing.Size(1290, 168);
            this.rowEditTemplateLine.TabIndex = 5001;
            this.rowEditTemplateLine.UseAppStyling = false;
            this.rowEditTemplateLine.Visible = false;
            // 
            // tbIalt_VAT
            // 
            appearance84.BackColor = System.Drawing.Color.White;
            appearance84.BackColor2 = System.Drawing.Color.White;
            appearance84.BackColorDisabled = System.Drawing.Color.White;
            appearance84.BackColorDisabled2 = System.Drawing.Color.White;
            appearance84.TextHAlignAsString = "Right";
            this.tbIalt_VAT.Appearance = appearance84;
            this.tbIalt_VAT.BackColor = System.Drawing.Color.White;
            this.tbIalt_VAT.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbIalt_VAT.ColumnKey = "Ialt_VAT";
            this.tbIalt_VAT.Enabled = false;
            this.tbIalt_VAT.Location = new System.Drawing.Point(1190, 93);
            this.tbIalt_VAT.Name = "tbIalt_VAT";
            this.tbIalt_VAT.Size = new System.Drawing.Size(100, 20);
            this.tbIalt_VAT.TabIndex = 5010;
            this.tbIalt_VAT.TabStop = false;
            this.tbIalt_VAT.Text = "Band or column does not exist.";
            this.tbIalt_VAT.UseAppStyling = false;
            this.tbIalt_VAT.Visible = false;
            // 
            // tbPris_VAT
            // 
            appearance85.BackColor = System.Drawing.Color.White;
            appearance85.BackColor2 = System.Drawing.Color.White;
            appearance85.BackColorDisabled = System.Drawing.Color.White;
            appearance85.BackColorDisabled2 = System.Drawing.Color.White;
            appearance85.TextHAlignAsString = "Right";
            this.tbPris_VAT.Appearance = appearance85;
            this.tbPris_VAT.BackColor = System.Drawing.Color.White;
            this.tbPris_VAT.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbPris_VAT.ColumnKey = "Pris_VAT";
            this.tbPris_VAT.Location = new System.Drawing.Point(1035, 93);
            this.tbPris_VAT.Name = "tbPris_VAT";
            this.tbPris_VAT.Size = new System.Drawing.Size(85, 20);
            this.tbPris_VAT.TabIndex = 5009;
            this.tbPris_VAT.TabStop = false;
            this.tbPris_VAT.Text = "Band or column does not exist.";
            this.tbPris_VAT.UseAppStyling = false;
            this.tbPris_VAT.Visible = false;
            // 
            // tbIalt_line_VAT
            // 
            appearance86.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.tbIalt_line_VAT.Appearance = appearance86;
            this.tbIalt_line_VAT.AutoSize = false;
            this.tbIalt_line_VAT.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.tbIalt_line_VAT.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbIalt_line_VAT.Location = new System.Drawing.Point(1190, 64);
            this.tbIalt_line_VAT.MaskInput = "{double:-9.2}";
            this.tbIalt_line_VAT.Name = "tbIalt_line_VAT";
            this.tbIalt_line_VAT.Nullable = true;
            this.tbIalt_line_VAT.NullText = "0";
            this.tbIalt_line_VAT.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbIalt_line_VAT.ReadOnly = true;
            this.tbIalt_line_VAT.Size = new System.Drawing.Size(100, 23);
            this.tbIalt_line_VAT.TabIndex = 16;
            this.tbIalt_line_VAT.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbIalt_line_VAT.TabStop = false;
            this.tbIalt_line_VAT.PromptChar = ' ';
            this.tbIalt_line_VAT.ValueChanged += new System.EventHandler(this.tbIalt_line_VAT_ValueChanged);
            this.tbIalt_line_VAT.Enter += new System.EventHandler(this.tbIalt_line_VAT_Enter);
            // 
            // tbPris_line_VAT
            // 
            appearance87.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.tbPris_line_VAT.Appearance = appearance87;
            this.tbPris_line_VAT.AutoSize = false;
            this.tbPris_line_VAT.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.tbPris_line_VAT.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbPris_line_VAT.Location = new System.Drawing.Point(1035, 64);
            this.tbPris_line_VAT.MaskInput = "{double:9.2}";
            this.tbPris_line_VAT.MinValue = 0D;
            this.tbPris_line_VAT.Name = "tbPris_line_VAT";
            this.tbPris_line_VAT.Nullable = true;
            this.tbPris_line_VAT.NullText = "0";
            this.tbPris_line_VAT.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbPris_line_VAT.Size = new System.Drawing.Size(85, 23);
            this.tbPris_line_VAT.TabIndex = 13;
            this.tbPris_line_VAT.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbPris_line_VAT.PromptChar = ' ';
            this.tbPris_line_VAT.ValueChanged += new System.EventHandler(this.tbPris_line_VAT_ValueChanged);
            this.tbPris_line_VAT.Enter += new System.EventHandler(this.tbPris_line_VAT_Enter);
            this.tbPris_line_VAT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbPris_line_VAT_KeyDown);
            this.tbPris_line_VAT.Leave += new System.EventHandler(this.tbPris_line_VAT_Leave);
            this.tbPris_line_VAT.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tbPris_line_VAT_MouseDown);
            // 
            // cbDim
            // 
            appearance88.BackColor = System.Drawing.Color.White;
            appearance88.BackColorDisabled = System.Drawing.Color.White;
            appearance88.ForeColor = System.Drawing.Color.Black;
            appearance88.ForeColorDisabled = System.Drawing.Color.Black;
            appearance88.TextHAlignAsString = "Left";
            this.cbDim.Appearance = appearance88;
            this.cbDim.AutoSize = false;
            this.cbDim.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance89.BackColor = System.Drawing.SystemColors.Window;
            appearance89.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbDim.DisplayLayout.Appearance = appearance89;
            this.cbDim.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbDim.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance90.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance90.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance90.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance90.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDim.DisplayLayout.GroupByBox.Appearance = appearance90;
            appearance91.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDim.DisplayLayout.GroupByBox.BandLabelAppearance = appearance91;
            this.cbDim.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance92.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance92.BackColor2 = System.Drawing.SystemColors.Control;
            appearance92.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance92.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDim.DisplayLayout.GroupByBox.PromptAppearance = appearance92;
            this.cbDim.DisplayLayout.MaxColScrollRegions = 1;
            this.cbDim.DisplayLayout.MaxRowScrollRegions = 1;
            appearance93.BackColor = System.Drawing.SystemColors.Window;
            appearance93.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbDim.DisplayLayout.Override.ActiveCellAppearance = appearance93;
            appearance94.BackColor = System.Drawing.SystemColors.Highlight;
            appearance94.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbDim.DisplayLayout.Override.ActiveRowAppearance = appearance94;
            this.cbDim.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbDim.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance95.BackColor = System.Drawing.SystemColors.Window;
            this.cbDim.DisplayLayout.Override.CardAreaAppearance = appearance95;
            appearance96.BorderColor = System.Drawing.Color.Silver;
            appearance96.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbDim.DisplayLayout.Override.CellAppearance = appearance96;
            this.cbDim.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbDim.DisplayLayout.Override.CellPadding = 0;
            appearance97.BackColor = System.Drawing.SystemColors.Control;
            appearance97.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance97.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance97.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance97.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDim.DisplayLayout.Override.GroupByRowAppearance = appearance97;
            appearance98.TextHAlignAsString = "Left";
            this.cbDim.DisplayLayout.Override.HeaderAppearance = appearance98;
            this.cbDim.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbDim.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance99.BackColor = System.Drawing.SystemColors.Window;
            appearance99.BorderColor = System.Drawing.Color.Silver;
            this.cbDim.DisplayLayout.Override.RowAppearance = appearance99;
            this.cbDim.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance100.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbDim.DisplayLayout.Override.TemplateAddRowAppearance = appearance100;
            this.cbDim.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbDim.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbDim.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbDim.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbDim.Location = new System.Drawing.Point(715, 0);
            this.cbDim.Name = "cbDim";
            this.cbDim.Size = new System.Drawing.Size(80, 23);
            this.cbDim.TabIndex = 8;
            this.cbDim.UseAppStyling = false;
            this.cbDim.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbDim_InitializeLayout);
            this.cbDim.Enter += new System.EventHandler(this.cbDim_Enter);
            this.cbDim.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbDim_KeyDown);
            this.cbDim.Leave += new System.EventHandler(this.cbDim_Leave);
            // 
            // tbDim
            // 
            appearance101.BackColor = System.Drawing.Color.White;
            appearance101.BackColor2 = System.Drawing.Color.White;
            appearance101.BackColorDisabled = System.Drawing.Color.White;
            appearance101.BackColorDisabled2 = System.Drawing.Color.White;
            appearance101.TextHAlignAsString = "Right";
            this.tbDim.Appearance = appearance101;
            this.tbDim.BackColor = System.Drawing.Color.White;
            this.tbDim.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbDim.ColumnKey = "Dim";
            this.tbDim.Location = new System.Drawing.Point(715, 40);
            this.tbDim.Name = "tbDim";
            this.tbDim.Size = new System.Drawing.Size(80, 20);
            this.tbDim.TabIndex = 5008;
            this.tbDim.Text = "Band or column does not exist.";
            this.tbDim.UseAppStyling = false;
            this.tbDim.Visible = false;
            // 
            // cbLokation
            // 
            appearance102.BackColor = System.Drawing.Color.White;
            appearance102.BackColorDisabled = System.Drawing.Color.White;
            appearance102.ForeColor = System.Drawing.Color.Black;
            appearance102.ForeColorDisabled = System.Drawing.Color.Black;
            appearance102.TextHAlignAsString = "Left";
            this.cbLokation.Appearance = appearance102;
            this.cbLokation.AutoSize = false;
            this.cbLokation.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance103.BackColor = System.Drawing.SystemColors.Window;
            appearance103.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbLokation.DisplayLayout.Appearance = appearance103;
            this.cbLokation.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbLokation.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance104.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance104.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance104.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance104.BorderColor = System.Drawing.SystemColors.Window;
            this.cbLokation.DisplayLayout.GroupByBox.Appearance = appearance104;
            appearance105.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbLokation.DisplayLayout.GroupByBox.BandLabelAppearance = appearance105;
            this.cbLokation.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance106.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance106.BackColor2 = System.Drawing.SystemColors.Control;
            appearance106.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance106.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbLokation.DisplayLayout.GroupByBox.PromptAppearance = appearance106;
            this.cbLokation.DisplayLayout.MaxColScrollRegions = 1;
            this.cbLokation.DisplayLayout.MaxRowScrollRegions = 1;
            appearance107.BackColor = System.Drawing.SystemColors.Window;
            appearance107.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbLokation.DisplayLayout.Override.ActiveCellAppearance = appearance107;
            appearance108.BackColor = System.Drawing.SystemColors.Highlight;
            appearance108.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbLokation.DisplayLayout.Override.ActiveRowAppearance = appearance108;
            this.cbLokation.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbLokation.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance109.BackColor = System.Drawing.SystemColors.Window;
            this.cbLokation.DisplayLayout.Override.CardAreaAppearance = appearance109;
            appearance110.BorderColor = System.Drawing.Color.Silver;
            appearance110.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbLokation.DisplayLayout.Override.CellAppearance = appearance110;
            this.cbLokation.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbLokation.DisplayLayout.Override.CellPadding = 0;
            appearance111.BackColor = System.Drawing.SystemColors.Control;
            appearance111.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance111.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance111.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance111.BorderColor = System.Drawing.SystemColors.Window;
            this.cbLokation.DisplayLayout.Override.GroupByRowAppearance = appearance111;
            appearance112.TextHAlignAsString = "Left";
            this.cbLokation.DisplayLayout.Override.HeaderAppearance = appearance112;
            this.cbLokation.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbLokation.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance113.BackColor = System.Drawing.SystemColors.Window;
            appearance113.BorderColor = System.Drawing.Color.Silver;
            this.cbLokation.DisplayLayout.Override.RowAppearance = appearance113;
            this.cbLokation.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance114.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbLokation.DisplayLayout.Override.TemplateAddRowAppearance = appearance114;
            this.cbLokation.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbLokation.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbLokation.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbLokation.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbLokation.Location = new System.Drawing.Point(635, 0);
            this.cbLokation.Name = "cbLokation";
        }
    }
}
