/*
 * Configures the modal row edit template and its line editors' layout, appearance and event
 * handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Landaro.Kob
{
    public partial class BuyOrderNew_Dev : Form
    {
        /// <summary>
        /// Hidden editors bind template columns by ColumnKey; the visible _line editors wire the
        /// focus and key handlers.
        /// </summary>
        private void InitializeComponentPart5() {
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuyOrderNew_Dev));
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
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
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement6 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance110 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance111 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance112 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance113 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance115 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance116 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance117 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance118 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance119 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance120 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance121 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance122 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance123 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance124 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance125 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance126 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance127 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance128 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance129 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance130 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance131 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance132 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance133 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance134 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance135 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance136 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance137 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance138 = new Infragistics.Win.Appearance();
            appearance73.TextHAlignAsString = "Left";
            this.cbLevNr.DisplayLayout.Override.HeaderAppearance = appearance73;
            this.cbLevNr.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbLevNr.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance74.BackColor = System.Drawing.SystemColors.Window;
            appearance74.BorderColor = System.Drawing.Color.Silver;
            this.cbLevNr.DisplayLayout.Override.RowAppearance = appearance74;
            this.cbLevNr.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance75.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbLevNr.DisplayLayout.Override.TemplateAddRowAppearance = appearance75;
            this.cbLevNr.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbLevNr.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbLevNr.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbLevNr.Location = new System.Drawing.Point(78, 85);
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
            this.cbLevering.Location = new System.Drawing.Point(78, 56);
            this.cbLevering.Name = "cbLevering";
            this.cbLevering.Size = new System.Drawing.Size(190, 21);
            this.cbLevering.TabIndex = 83;
            this.cbLevering.Visible = false;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(24, 59);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(48, 13);
            this.label39.TabIndex = 81;
            this.label39.Text = "Levering";
            this.label39.Visible = false;
            // 
            // rowEditTemplateLine
            // 
            appearance76.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.rowEditTemplateLine.Appearance = appearance76;
            this.rowEditTemplateLine.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.rowEditTemplateLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.rowEditTemplateLine.Controls.Add(this.tbEnhed);
            this.rowEditTemplateLine.Controls.Add(this.tbEnhed_line);
            this.rowEditTemplateLine.Controls.Add(this.cbDimension);
            this.rowEditTemplateLine.Controls.Add(this.tbDimension);
            this.rowEditTemplateLine.Controls.Add(this.cbLokation);
            this.rowEditTemplateLine.Controls.Add(this.tbLokation);
            this.rowEditTemplateLine.Controls.Add(this.tb_sales_price);
            this.rowEditTemplateLine.Controls.Add(this.tbLevDato_line);
            this.rowEditTemplateLine.Controls.Add(this.tb_arbj_proj_type);
            this.rowEditTemplateLine.Controls.Add(this.tblistprice_line);
            this.rowEditTemplateLine.Controls.Add(this.cbMedarIni_line);
            this.rowEditTemplateLine.Controls.Add(this.tbIalt_line);
            this.rowEditTemplateLine.Controls.Add(this.tbRabatPct_line);
            this.rowEditTemplateLine.Controls.Add(this.tbPris_line);
            this.rowEditTemplateLine.Controls.Add(this.tbBetegnelse_line);
            this.rowEditTemplateLine.Controls.Add(this.tb_sales_price_line);
            this.rowEditTemplateLine.Controls.Add(this.cb_arbj_proj_type_line);
            this.rowEditTemplateLine.Controls.Add(this.tbAntal_line);
            this.rowEditTemplateLine.Controls.Add(this.tbLineType);
            this.rowEditTemplateLine.Controls.Add(this.cbLinjeType);
            this.rowEditTemplateLine.Controls.Add(this.cbart_id);
            this.rowEditTemplateLine.Controls.Add(this.tbProjectId);
            this.rowEditTemplateLine.Controls.Add(this.cbProj_hvd_id);
            this.rowEditTemplateLine.Controls.Add(this.tbPris);
            this.rowEditTemplateLine.Controls.Add(this.tblist_price);
            this.rowEditTemplateLine.Controls.Add(this.tbLinieMedarIni);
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
            this.rowEditTemplateLine.Controls.Add(this.tbart_id);
            this.rowEditTemplateLine.Controls.Add(this.tbLeveringsDato);
            this.rowEditTemplateLine.Controls.Add(this.tbBetegnelse);
            this.rowEditTemplateLine.Controls.Add(this.ultraLabel5);
            this.rowEditTemplateLine.DialogSettings.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.rowEditTemplateLine.DialogSettings.CancelButton = this.buCancel;
            this.rowEditTemplateLine.DialogSettings.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.rowEditTemplateLine.DialogSettings.Icon = ((System.Drawing.Icon)(resources.GetObject("rowEditTemplateLine.DialogSettings.Icon")));
            this.rowEditTemplateLine.DisplayMode = Infragistics.Win.UltraWinGrid.RowEditTemplateDisplayMode.Modal;
            this.rowEditTemplateLine.Location = new System.Drawing.Point(6, 42);
            this.rowEditTemplateLine.Name = "rowEditTemplateLine";
            this.rowEditTemplateLine.Size = new System.Drawing.Size(1485, 77);
            this.rowEditTemplateLine.TabIndex = 5000;
            this.rowEditTemplateLine.UseAppStyling = false;
            this.rowEditTemplateLine.Visible = false;
            // 
            // tbEnhed
            // 
            appearance77.BackColor = System.Drawing.Color.White;
            appearance77.BackColor2 = System.Drawing.Color.White;
            appearance77.BackColorDisabled = System.Drawing.Color.White;
            appearance77.BackColorDisabled2 = System.Drawing.Color.White;
            appearance77.TextHAlignAsString = "Right";
            this.tbEnhed.Appearance = appearance77;
            this.tbEnhed.BackColor = System.Drawing.Color.White;
            this.tbEnhed.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tbEnhed.ColumnKey = "Enhed";
            this.tbEnhed.Location = new System.Drawing.Point(1415, 40);
            this.tbEnhed.Name = "tbEnhed";
            this.tbEnhed.Size = new System.Drawing.Size(70, 12);
            this.tbEnhed.TabIndex = 5015;
            this.tbEnhed.TabStop = false;
            this.tbEnhed.Text = "Band or column does not exist.";
            this.tbEnhed.UseAppStyling = false;
            this.tbEnhed.Visible = false;
            // 
            // tbEnhed_line
            // 
            appearance78.BackColor = System.Drawing.Color.White;
            this.tbEnhed_line.Appearance = appearance78;
            this.tbEnhed_line.AutoSize = false;
            this.tbEnhed_line.BackColor = System.Drawing.Color.White;
            this.tbEnhed_line.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tbEnhed_line.Location = new System.Drawing.Point(1415, 0);
            this.tbEnhed_line.Name = "tbEnhed_line";
            this.tbEnhed_line.Size = new System.Drawing.Size(70, 23);
            this.tbEnhed_line.TabIndex = 17;
            this.tbEnhed_line.UseAppStyling = false;
            this.tbEnhed_line.Enter += new System.EventHandler(this.tb_enter);
            this.tbEnhed_line.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbEnhed_line_KeyDown);
            this.tbEnhed_line.Leave += new System.EventHandler(this.tbEnhed_line_Leave);
            // 
            // cbDimension
            // 
            appearance79.BackColor = System.Drawing.Color.White;
            appearance79.BackColorDisabled = System.Drawing.Color.White;
            appearance79.ForeColor = System.Drawing.Color.Black;
            appearance79.ForeColorDisabled = System.Drawing.Color.Black;
            appearance79.TextHAlignAsString = "Left";
            this.cbDimension.Appearance = appearance79;
            this.cbDimension.AutoSize = false;
            this.cbDimension.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance80.BackColor = System.Drawing.SystemColors.Window;
            appearance80.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbDimension.DisplayLayout.Appearance = appearance80;
            this.cbDimension.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbDimension.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance81.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance81.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance81.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance81.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDimension.DisplayLayout.GroupByBox.Appearance = appearance81;
            appearance82.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDimension.DisplayLayout.GroupByBox.BandLabelAppearance = appearance82;
            this.cbDimension.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance83.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance83.BackColor2 = System.Drawing.SystemColors.Control;
            appearance83.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance83.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDimension.DisplayLayout.GroupByBox.PromptAppearance = appearance83;
            this.cbDimension.DisplayLayout.MaxColScrollRegions = 1;
            this.cbDimension.DisplayLayout.MaxRowScrollRegions = 1;
            appearance84.BackColor = System.Drawing.SystemColors.Window;
            appearance84.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbDimension.DisplayLayout.Override.ActiveCellAppearance = appearance84;
            appearance85.BackColor = System.Drawing.SystemColors.Highlight;
            appearance85.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbDimension.DisplayLayout.Override.ActiveRowAppearance = appearance85;
            this.cbDimension.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbDimension.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance86.BackColor = System.Drawing.SystemColors.Window;
            this.cbDimension.DisplayLayout.Override.CardAreaAppearance = appearance86;
            appearance87.BorderColor = System.Drawing.Color.Silver;
            appearance87.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbDimension.DisplayLayout.Override.CellAppearance = appearance87;
            this.cbDimension.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbDimension.DisplayLayout.Override.CellPadding = 0;
            appearance88.BackColor = System.Drawing.SystemColors.Control;
            appearance88.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance88.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance88.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance88.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDimension.DisplayLayout.Override.GroupByRowAppearance = appearance88;
            appearance89.TextHAlignAsString = "Left";
            this.cbDimension.DisplayLayout.Override.HeaderAppearance = appearance89;
            this.cbDimension.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbDimension.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance90.BackColor = System.Drawing.SystemColors.Window;
            appearance90.BorderColor = System.Drawing.Color.Silver;
            this.cbDimension.DisplayLayout.Override.RowAppearance = appearance90;
            this.cbDimension.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance91.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbDimension.DisplayLayout.Override.TemplateAddRowAppearance = appearance91;
            this.cbDimension.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbDimension.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbDimension.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbDimension.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbDimension.Location = new System.Drawing.Point(635, 0);
            this.cbDimension.Name = "cbDimension";
            this.cbDimension.Size = new System.Drawing.Size(80, 23);
            this.cbDimension.TabIndex = 7;
            this.cbDimension.UseAppStyling = false;
            this.cbDimension.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbDimension_InitializeLayout);
            this.cbDimension.Enter += new System.EventHandler(this.cbDimension_Enter);
            this.cbDimension.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbDimension_KeyDown);
            this.cbDimension.Leave += new System.EventHandler(this.cbDimension_Leave);
            // 
            // tbDimension
            // 
            appearance92.BackColor = System.Drawing.Color.White;
            appearance92.BackColor2 = System.Drawing.Color.White;
            appearance92.BackColorDisabled = System.Drawing.Color.White;
            appearance92.BackColorDisabled2 = System.Drawing.Color.White;
            appearance92.TextHAlignAsString = "Right";
            this.tbDimension.Appearance = appearance92;
            this.tbDimension.BackColor = System.Drawing.Color.White;
            this.tbDimension.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tbDimension.ColumnKey = "Dim";
            this.tbDimension.Location = new System.Drawing.Point(635, 40);
            this.tbDimension.Name = "tbDimension";
            this.tbDimension.Size = new System.Drawing.Size(80, 12);
            this.tbDimension.TabIndex = 5014;
            this.tbDimension.Text = "Band or column does not exist.";
            this.tbDimension.UseAppStyling = false;
            this.tbDimension.Visible = false;
            // 
            // cbLokation
            // 
            appearance93.BackColor = System.Drawing.Color.White;
            appearance93.BackColorDisabled = System.Drawing.Color.White;
            appearance93.ForeColor = System.Drawing.Color.Black;
            appearance93.ForeColorDisabled = System.Drawing.Color.Black;
            appearance93.TextHAlignAsString = "Left";
            this.cbLokation.Appearance = appearance93;
            this.cbLokation.AutoSize = false;
            this.cbLokation.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance94.BackColor = System.Drawing.SystemColors.Window;
            appearance94.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbLokation.DisplayLayout.Appearance = appearance94;
            this.cbLokation.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbLokation.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance95.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance95.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance95.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance95.BorderColor = System.Drawing.SystemColors.Window;
            this.cbLokation.DisplayLayout.GroupByBox.Appearance = appearance95;
            appearance96.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbLokation.DisplayLayout.GroupByBox.BandLabelAppearance = appearance96;
            this.cbLokation.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance97.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance97.BackColor2 = System.Drawing.SystemColors.Control;
            appearance97.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance97.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbLokation.DisplayLayout.GroupByBox.PromptAppearance = appearance97;
            this.cbLokation.DisplayLayout.MaxColScrollRegions = 1;
            this.cbLokation.DisplayLayout.MaxRowScrollRegions = 1;
            appearance98.BackColor = System.Drawing.SystemColors.Window;
            appearance98.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbLokation.DisplayLayout.Override.ActiveCellAppearance = appearance98;
            appearance99.BackColor = System.Drawing.SystemColors.Highlight;
            appearance99.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbLokation.DisplayLayout.Override.ActiveRowAppearance = appearance99;
            this.cbLokation.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbLokation.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance100.BackColor = System.Drawing.SystemColors.Window;
            this.cbLokation.DisplayLayout.Override.CardAreaAppearance = appearance100;
            appearance101.BorderColor = System.Drawing.Color.Silver;
            appearance101.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbLokation.DisplayLayout.Override.CellAppearance = appearance101;
            this.cbLokation.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbLokation.DisplayLayout.Override.CellPadding = 0;
            appearance102.BackColor = System.Drawing.SystemColors.Control;
            appearance102.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance102.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance102.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance102.BorderColor = System.Drawing.SystemColors.Window;
            this.cbLokation.DisplayLayout.Override.GroupByRowAppearance = appearance102;
            appearance103.TextHAlignAsString = "Left";
            this.cbLokation.DisplayLayout.Override.HeaderAppearance = appearance103;
            this.cbLokation.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbLokation.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance104.BackColor = System.Drawing.SystemColors.Window;
            appearance104.BorderColor = System.Drawing.Color.Silver;
            this.cbLokation.DisplayLayout.Override.RowAppearance = appearance104;
            this.cbLokation.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance105.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbLokation.DisplayLayout.Override.TemplateAddRowAppearance = appearance105;
            this.cbLokation.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbLokation.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbLokation.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbLokation.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbLokation.Location = new System.Drawing.Point(555, 0);
            this.cbLokation.Name = "cbLokation";
            this.cbLokation.Size = new System.Drawing.Size(80, 23);
            this.cbLokation.TabIndex = 6;
            this.cbLokation.UseAppStyling = false;
            this.cbLokation.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbLokation_InitializeLayout);
            this.cbLokation.Enter += new System.EventHandler(this.cbLokation_Enter);
            this.cbLokation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbLokation_KeyDown);
            this.cbLokation.Leave += new System.EventHandler(this.cbLokation_Leave);
            // 
            // tbLokation
            // 
            appearance106.BackColor = System.Drawing.Color.White;
            appearance106.BackColor2 = System.Drawing.Color.White;
            appearance106.BackColorDisabled = System.Drawing.Color.White;
            appearance106.BackColorDisabled2 = System.Drawing.Color.White;
            appearance106.TextHAlignAsString = "Right";
            this.tbLokation.Appearance = appearance106;
            this.tbLokation.BackColor = System.Drawing.Color.White;
            this.tbLokation.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tbLokation.ColumnKey = "Lokation";
            this.tbLokation.Location = new System.Drawing.Point(555, 40);
            this.tbLokation.Name = "tbLokation";
            this.tbLokation.Size = new System.Drawing.Size(80, 12);
            this.tbLokation.TabIndex = 5012;
            this.tbLokation.Text = "Band or column does not exist.";
            this.tbLokation.UseAppStyling = false;
            this.tbLokation.Visible = false;
            // 
            // tb_sales_price
            // 
            appearance107.BackColor = System.Drawing.Color.White;
            appearance107.BackColor2 = System.Drawing.Color.White;
            appearance107.BackColorDisabled = System.Drawing.Color.White;
            appearance107.BackColorDisabled2 = System.Drawing.Color.White;
            appearance107.TextHAlignAsString = "Left";
            this.tb_sales_price.Appearance = appearance107;
            this.tb_sales_price.BackColor = System.Drawing.Color.White;
            this.tb_sales_price.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tb_sales_price.ColumnKey = "sales_price";
            this.tb_sales_price.Location = new System.Drawing.Point(1190, 40);
            this.tb_sales_price.Name = "tb_sales_price";
            this.tb_sales_price.Size = new System.Drawing.Size(85, 12);
            this.tb_sales_price.TabIndex = 5010;
            this.tb_sales_price.TabStop = false;
            this.tb_sales_price.Text = "Band or column does not exist.";
            this.tb_sales_price.UseAppStyling = false;
            this.tb_sales_price.Visible = false;
            // 
            // tbLevDato_line
            // 
            appearance108.BackColor = System.Drawing.Color.White;
            this.tbLevDato_line.Appearance = appearance108;
            this.tbLevDato_line.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.tbLevDato_line.AutoSize = false;
            this.tbLevDato_line.BackColor = System.Drawing.Color.White;
            this.tbLevDato_line.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.tbLevDato_line.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.tbLevDato_line.Location = new System.Drawing.Point(0, 0);
            this.tbLevDato_line.MaskInput = "{date}";
            this.tbLevDato_line.Name = "tbLevDato_line";
            this.tbLevDato_line.NullText = "00-00-0000";
            this.tbLevDato_line.Size = new System.Drawing.Size(85, 23);
            this.tbLevDato_line.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement6.Days = 1;
            this.tbLevDato_line.SpinIncrement = dateTimeIncrement6;
            this.tbLevDato_line.TabIndex = 1;
            this.tbLevDato_line.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.tbLevDato_line.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.tbLevDato_line.Enter += new System.EventHandler(this.tbLevDato_line_Enter);
            this.tbLevDato_line.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbLevDato_line_KeyDown);
            this.tbLevDato_line.Leave += new System.EventHandler(this.tbLevDato_line_Leave);
            // 
            // tb_arbj_proj_type
            // 
            appearance109.BackColor = System.Drawing.Color.White;
            appearance109.BackColor2 = System.Drawing.Color.White;
            appearance109.BackColorDisabled = System.Drawing.Color.White;
            appearance109.BackColorDisabled2 = System.Drawing.Color.White;
            appearance109.TextHAlignAsString = "Left";
            this.tb_arbj_proj_type.Appearance = appearance109;
            this.tb_arbj_proj_type.BackColor = System.Drawing.Color.White;
            this.tb_arbj_proj_type.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tb_arbj_proj_type.ColumnKey = "arbj_proj_type";
            this.tb_arbj_proj_type.Location = new System.Drawing.Point(970, 40);
            this.tb_arbj_proj_type.Name = "tb_arbj_proj_type";
            this.tb_arbj_proj_type.Size = new System.Drawing.Size(50, 12);
            this.tb_arbj_proj_type.TabIndex = 5009;
            this.tb_arbj_proj_type.TabStop = false;
            this.tb_arbj_proj_type.Text = "Band or column does not exist.";
            this.tb_arbj_proj_type.UseAppStyling = false;
            this.tb_arbj_proj_type.Visible = false;
            // 
            // tblistprice_line
            // 
            appearance110.BackColor = System.Drawing.Color.White;
            this.tblistprice_line.Appearance = appearance110;
            this.tblistprice_line.AutoSize = false;
            this.tblistprice_line.BackColor = System.Drawing.Color.White;
            this.tblistprice_line.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tblistprice_line.FormatString = "";
            this.tblistprice_line.Location = new System.Drawing.Point(1335, 0);
            this.tblistprice_line.MaskInput = "{double:9.2}";
            this.tblistprice_line.MinValue = 0D;
            this.tblistprice_line.Name = "tblistprice_line";
            this.tblistprice_line.Nullable = true;
            this.tblistprice_line.NullText = "0";
            this.tblistprice_line.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tblistprice_line.PromptChar = ' ';
            this.tblistprice_line.Size = new System.Drawing.Size(80, 23);
            this.tblistprice_line.TabIndex = 16;
            this.tblistprice_line.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tblistprice_line.TabStop = false;
            this.tblistprice_line.UseAppStyling = false;
            this.tblistprice_line.Enter += new System.EventHandler(this.tb_enter);
            this.tblistprice_line.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tblistprice_line_KeyDown);
            this.tblistprice_line.Leave += new System.EventHandler(this.tblistprice_line_Leave);
            // 
            // cbMedarIni_line
            // 
            appearance111.BackColor = System.Drawing.Color.White;
            appearance111.BackColorDisabled = System.Drawing.Color.White;
            appearance111.ForeColor = System.Drawing.Color.Black;
            appearance111.ForeColorDisabled = System.Drawing.Color.Black;
            appearance111.TextHAlignAsString = "Left";
            this.cbMedarIni_line.Appearance = appearance111;
            this.cbMedarIni_line.AutoSize = false;
            this.cbMedarIni_line.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance112.BackColor = System.Drawing.SystemColors.Window;
            appearance112.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbMedarIni_line.DisplayLayout.Appearance = appearance112;
            this.cbMedarIni_line.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbMedarIni_line.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance113.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance113.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance113.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance113.BorderColor = System.Drawing.SystemColors.Window;
            this.cbMedarIni_line.DisplayLayout.GroupByBox.Appearance = appearance113;
            appearance114.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbMedarIni_line.DisplayLayout.GroupByBox.BandLabelAppearance = appearance114;
            this.cbMedarIni_line.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance115.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance115.BackColor2 = System.Drawing.SystemColors.Control;
            appearance115.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance115.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbMedarIni_line.DisplayLayout.GroupByBox.PromptAppearance = appearance115;
            this.cbMedarIni_line.DisplayLayout.MaxColScrollRegions = 1;
            this.cbMedarIni_line.DisplayLayout.MaxRowScrollRegions = 1;
            appearance116.BackColor = System.Drawing.SystemColors.Window;
            appearance116.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbMedarIni_line.DisplayLayout.Override.ActiveCellAppearance = appearance116;
            appearance117.BackColor = System.Drawing.SystemColors.Highlight;
            appearance117.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbMedarIni_line.DisplayLayout.Override.ActiveRowAppearance = appearance117;
            this.cbMedarIni_line.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbMedarIni_line.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance118.BackColor = System.Drawing.SystemColors.Window;
            this.cbMedarIni_line.DisplayLayout.Override.CardAreaAppearance = appearance118;
            appearance119.BorderColor = System.Drawing.Color.Silver;
            appearance119.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbMedarIni_line.DisplayLayout.Override.CellAppearance = appearance119;
            this.cbMedarIni_line.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbMedarIni_line.DisplayLayout.Override.CellPadding = 0;
            appearance120.BackColor = System.Drawing.SystemColors.Control;
            appearance120.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance120.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance120.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance120.BorderColor = System.Drawing.SystemColors.Window;
            this.cbMedarIni_line.DisplayLayout.Override.GroupByRowAppearance = appearance120;
            appearance121.TextHAlignAsString = "Left";
            this.cbMedarIni_line.DisplayLayout.Override.HeaderAppearance = appearance121;
            this.cbMedarIni_line.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbMedarIni_line.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance122.BackColor = System.Drawing.SystemColors.Window;
            appearance122.BorderColor = System.Drawing.Color.Silver;
            this.cbMedarIni_line.DisplayLayout.Override.RowAppearance = appearance122;
            this.cbMedarIni_line.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance123.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbMedarIni_line.DisplayLayout.Override.TemplateAddRowAppearance = appearance123;
            this.cbMedarIni_line.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbMedarIni_line.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbMedarIni_line.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbMedarIni_line.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.cbMedarIni_line.Location = new System.Drawing.Point(1275, 0);
            this.cbMedarIni_line.Name = "cbMedarIni_line";
            this.cbMedarIni_line.Size = new System.Drawing.Size(60, 23);
            this.cbMedarIni_line.TabIndex = 15;
            this.cbMedarIni_line.UseAppStyling = false;
            this.cbMedarIni_line.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbMedarIni_line_InitializeLayout);
            this.cbMedarIni_line.Enter += new System.EventHandler(this.tb_enter);
            this.cbMedarIni_line.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbMedarIni_line_KeyDown);
            // 
            // tbIalt_line
            // 
            appearance124.BackColor = System.Drawing.Color.White;
            this.tbIalt_line.Appearance = appearance124;
            this.tbIalt_line.AutoSize = false;
            this.tbIalt_line.BackColor = System.Drawing.Color.White;
            this.tbIalt_line.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tbIalt_line.Location = new System.Drawing.Point(870, 0);
            this.tbIalt_line.MaskInput = "{double:-9.2}";
            this.tbIalt_line.Name = "tbIalt_line";
            this.tbIalt_line.Nullable = true;
            this.tbIalt_line.NullText = "0";
            this.tbIalt_line.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbIalt_line.PromptChar = ' ';
            this.tbIalt_line.ReadOnly = true;
            this.tbIalt_line.Size = new System.Drawing.Size(100, 23);
            this.tbIalt_line.TabIndex = 10;
            this.tbIalt_line.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbIalt_line.TabStop = false;
            this.tbIalt_line.UseAppStyling = false;
            this.tbIalt_line.Enter += new System.EventHandler(this.tb_enter);
            // 
            // tbRabatPct_line
            // 
            appearance125.BackColor = System.Drawing.Color.White;
            this.tbRabatPct_line.Appearance = appearance125;
            this.tbRabatPct_line.AutoSize = false;
            this.tbRabatPct_line.BackColor = System.Drawing.Color.White;
            this.tbRabatPct_line.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tbRabatPct_line.FormatString = "";
            this.tbRabatPct_line.Location = new System.Drawing.Point(800, 0);
            this.tbRabatPct_line.MaskInput = "{double:9.2}";
            this.tbRabatPct_line.MinValue = 0D;
            this.tbRabatPct_line.Name = "tbRabatPct_line";
            this.tbRabatPct_line.Nullable = true;
            this.tbRabatPct_line.NullText = "0";
            this.tbRabatPct_line.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbRabatPct_line.PromptChar = ' ';
            this.tbRabatPct_line.Size = new System.Drawing.Size(70, 23);
            this.tbRabatPct_line.TabIndex = 9;
            this.tbRabatPct_line.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbRabatPct_line.UseAppStyling = false;
            this.tbRabatPct_line.Enter += new System.EventHandler(this.tb_enter);
            this.tbRabatPct_line.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbRabatPct_line_KeyDown);
            this.tbRabatPct_line.Leave += new System.EventHandler(this.tbRabatPct_line_Leave);
            // 
            // tbPris_line
            // 
            appearance126.BackColor = System.Drawing.Color.White;
            this.tbPris_line.Appearance = appearance126;
            this.tbPris_line.AutoSize = false;
            this.tbPris_line.BackColor = System.Drawing.Color.White;
            this.tbPris_line.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tbPris_line.FormatString = "";
            this.tbPris_line.Location = new System.Drawing.Point(715, 0);
            this.tbPris_line.MaskInput = "{double:9.2}";
            this.tbPris_line.MinValue = 0D;
            this.tbPris_line.Name = "tbPris_line";
            this.tbPris_line.Nullable = true;
            this.tbPris_line.NullText = "0";
            this.tbPris_line.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbPris_line.PromptChar = ' ';
            this.tbPris_line.Size = new System.Drawing.Size(85, 23);
            this.tbPris_line.TabIndex = 8;
            this.tbPris_line.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbPris_line.UseAppStyling = false;
            this.tbPris_line.Enter += new System.EventHandler(this.tb_enter);
            this.tbPris_line.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbPris_line_KeyDown);
            this.tbPris_line.Leave += new System.EventHandler(this.tbPris_line_Leave);
            // 
            // tbBetegnelse_line
            // 
            this.tbBetegnelse_line.AcceptsReturn = true;
            appearance127.BackColor = System.Drawing.Color.White;
            this.tbBetegnelse_line.Appearance = appearance127;
            this.tbBetegnelse_line.AutoSize = false;
            this.tbBetegnelse_line.BackColor = System.Drawing.Color.White;
            this.tbBetegnelse_line.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tbBetegnelse_line.Location = new System.Drawing.Point(265, 0);
            this.tbBetegnelse_line.Name = "tbBetegnelse_line";
            this.tbBetegnelse_line.Size = new System.Drawing.Size(210, 23);
            this.tbBetegnelse_line.TabIndex = 4;
            this.tbBetegnelse_line.UseAppStyling = false;
            this.tbBetegnelse_line.Enter += new System.EventHandler(this.tb_enter);
            this.tbBetegnelse_line.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbBetegnelse_line_KeyDown);
            this.tbBetegnelse_line.Leave += new System.EventHandler(this.tbBetegnelse_line_Leave);
            // 
            // tb_sales_price_line
            // 
            appearance128.BackColor = System.Drawing.Color.White;
            this.tb_sales_price_line.Appearance = appearance128;
        }
    }
}
