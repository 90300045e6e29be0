/*
 * Sets the appearance, position, tab order and event handlers of the buy-order line editors, most
 * of them placed inside a row edit template that opens as a modal dialog.
 */
namespace Landaro.Kob
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.Remoting.Contexts;
    using System.Windows.Forms;
    using Landaro;
    using Landaro.DAL;
    using Landaro.Functions.LandaroVersion2014;
    using Landaro.ThirdParty.MechanicalMethodValue;
    using Landaro.Utilities.SellOrder;
    using ToolLib.Data;

    public partial class BuyOrderNew : Form
    {
        /// <summary>
        /// Every control field used here must already be created before this runs, because setting
        /// properties on a null field throws.
        /// </summary>
        private void InitializeComponentPart5()
        {
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuyOrderNew));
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
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement1 = new Infragistics.Shared.DateTimeIncrement();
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
            appearance71.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbLevNr.DisplayLayout.Override.TemplateAddRowAppearance = appearance71;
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
            appearance72.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.rowEditTemplateLine.Appearance = appearance72;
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
            appearance73.BackColor = System.Drawing.Color.White;
            appearance73.BackColor2 = System.Drawing.Color.White;
            appearance73.BackColorDisabled = System.Drawing.Color.White;
            appearance73.BackColorDisabled2 = System.Drawing.Color.White;
            appearance73.TextHAlignAsString = "Right";
            this.tbEnhed.Appearance = appearance73;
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
            appearance74.BackColor = System.Drawing.Color.White;

            this.tbEnhed_line.Appearance = appearance74;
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
            appearance75.BackColor = System.Drawing.Color.White;
            appearance75.BackColorDisabled = System.Drawing.Color.White;
            appearance75.ForeColor = System.Drawing.Color.Black;
            appearance75.ForeColorDisabled = System.Drawing.Color.Black;
            appearance75.TextHAlignAsString = "Left";
            this.cbDimension.Appearance = appearance75;
            this.cbDimension.AutoSize = false;
            this.cbDimension.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance76.BackColor = System.Drawing.SystemColors.Window;
            appearance76.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbDimension.DisplayLayout.Appearance = appearance76;
            this.cbDimension.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbDimension.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance77.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance77.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance77.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance77.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDimension.DisplayLayout.GroupByBox.Appearance = appearance77;
            appearance78.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDimension.DisplayLayout.GroupByBox.BandLabelAppearance = appearance78;
            this.cbDimension.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance79.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance79.BackColor2 = System.Drawing.SystemColors.Control;
            appearance79.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance79.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDimension.DisplayLayout.GroupByBox.PromptAppearance = appearance79;
            this.cbDimension.DisplayLayout.MaxColScrollRegions = 1;
            this.cbDimension.DisplayLayout.MaxRowScrollRegions = 1;
            appearance80.BackColor = System.Drawing.SystemColors.Window;
            appearance80.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbDimension.DisplayLayout.Override.ActiveCellAppearance = appearance80;
            appearance81.BackColor = System.Drawing.SystemColors.Highlight;
            appearance81.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbDimension.DisplayLayout.Override.ActiveRowAppearance = appearance81;
            this.cbDimension.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbDimension.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance82.BackColor = System.Drawing.SystemColors.Window;
            this.cbDimension.DisplayLayout.Override.CardAreaAppearance = appearance82;
            appearance83.BorderColor = System.Drawing.Color.Silver;
            appearance83.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbDimension.DisplayLayout.Override.CellAppearance = appearance83;
            this.cbDimension.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbDimension.DisplayLayout.Override.CellPadding = 0;
            appearance84.BackColor = System.Drawing.SystemColors.Control;
            appearance84.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance84.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance84.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance84.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDimension.DisplayLayout.Override.GroupByRowAppearance = appearance84;
            appearance85.TextHAlignAsString = "Left";
            this.cbDimension.DisplayLayout.Override.HeaderAppearance = appearance85;
            this.cbDimension.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbDimension.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance86.BackColor = System.Drawing.SystemColors.Window;
            appearance86.BorderColor = System.Drawing.Color.Silver;
            this.cbDimension.DisplayLayout.Override.RowAppearance = appearance86;
            this.cbDimension.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance87.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbDimension.DisplayLayout.Override.TemplateAddRowAppearance = appearance87;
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
            appearance88.BackColor = System.Drawing.Color.White;
            appearance88.BackColor2 = System.Drawing.Color.White;
            appearance88.BackColorDisabled = System.Drawing.Color.White;
            appearance88.BackColorDisabled2 = System.Drawing.Color.White;
            appearance88.TextHAlignAsString = "Right";
            this.tbDimension.Appearance = appearance88;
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
            appearance89.BackColor = System.Drawing.Color.White;
            appearance89.BackColorDisabled = System.Drawing.Color.White;
            appearance89.ForeColor = System.Drawing.Color.Black;
            appearance89.ForeColorDisabled = System.Drawing.Color.Black;
            appearance89.TextHAlignAsString = "Left";
            this.cbLokation.Appearance = appearance89;
            this.cbLokation.AutoSize = false;
            this.cbLokation.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance90.BackColor = System.Drawing.SystemColors.Window;
            appearance90.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbLokation.DisplayLayout.Appearance = appearance90;
            this.cbLokation.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbLokation.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance91.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance91.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance91.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance91.BorderColor = System.Drawing.SystemColors.Window;
            this.cbLokation.DisplayLayout.GroupByBox.Appearance = appearance91;
            appearance92.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbLokation.DisplayLayout.GroupByBox.BandLabelAppearance = appearance92;
            this.cbLokation.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance93.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance93.BackColor2 = System.Drawing.SystemColors.Control;
            appearance93.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance93.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbLokation.DisplayLayout.GroupByBox.PromptAppearance = appearance93;
            this.cbLokation.DisplayLayout.MaxColScrollRegions = 1;
            this.cbLokation.DisplayLayout.MaxRowScrollRegions = 1;
            appearance94.BackColor = System.Drawing.SystemColors.Window;
            appearance94.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbLokation.DisplayLayout.Override.ActiveCellAppearance = appearance94;
            appearance95.BackColor = System.Drawing.SystemColors.Highlight;
            appearance95.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbLokation.DisplayLayout.Override.ActiveRowAppearance = appearance95;
            this.cbLokation.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbLokation.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance96.BackColor = System.Drawing.SystemColors.Window;
            this.cbLokation.DisplayLayout.Override.CardAreaAppearance = appearance96;
            appearance97.BorderColor = System.Drawing.Color.Silver;
            appearance97.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbLokation.DisplayLayout.Override.CellAppearance = appearance97;
            this.cbLokation.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbLokation.DisplayLayout.Override.CellPadding = 0;
            appearance98.BackColor = System.Drawing.SystemColors.Control;
            appearance98.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance98.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance98.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance98.BorderColor = System.Drawing.SystemColors.Window;
            this.cbLokation.DisplayLayout.Override.GroupByRowAppearance = appearance98;
            appearance99.TextHAlignAsString = "Left";
            this.cbLokation.DisplayLayout.Override.HeaderAppearance = appearance99;
            this.cbLokation.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbLokation.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance100.BackColor = System.Drawing.SystemColors.Window;
            appearance100.BorderColor = System.Drawing.Color.Silver;
            this.cbLokation.DisplayLayout.Override.RowAppearance = appearance100;
            this.cbLokation.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance101.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbLokation.DisplayLayout.Override.TemplateAddRowAppearance = appearance101;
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
            appearance102.BackColor = System.Drawing.Color.White;
            appearance102.BackColor2 = System.Drawing.Color.White;
            appearance102.BackColorDisabled = System.Drawing.Color.White;
            appearance102.BackColorDisabled2 = System.Drawing.Color.White;
            appearance102.TextHAlignAsString = "Right";
            this.tbLokation.Appearance = appearance102;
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
            appearance103.BackColor = System.Drawing.Color.White;
            appearance103.BackColor2 = System.Drawing.Color.White;
            appearance103.BackColorDisabled = System.Drawing.Color.White;
            appearance103.BackColorDisabled2 = System.Drawing.Color.White;
            appearance103.TextHAlignAsString = "Left";
            this.tb_sales_price.Appearance = appearance103;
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
            appearance104.BackColor = System.Drawing.Color.White;
            this.tbLevDato_line.Appearance = appearance104;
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
            dateTimeIncrement1.Days = 1;
            this.tbLevDato_line.SpinIncrement = dateTimeIncrement1;
            this.tbLevDato_line.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.tbLevDato_line.TabIndex = 1;
            this.tbLevDato_line.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.tbLevDato_line.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.tbLevDato_line.Enter += new System.EventHandler(this.tbLevDato_line_Enter);
            this.tbLevDato_line.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbLevDato_line_KeyDown);
            this.tbLevDato_line.Leave += new System.EventHandler(this.tbLevDato_line_Leave);
            // 
            // tb_arbj_proj_type
            // 
            appearance105.BackColor = System.Drawing.Color.White;
            appearance105.BackColor2 = System.Drawing.Color.White;
            appearance105.BackColorDisabled = System.Drawing.Color.White;
            appearance105.BackColorDisabled2 = System.Drawing.Color.White;
            appearance105.TextHAlignAsString = "Left";
            this.tb_arbj_proj_type.Appearance = appearance105;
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
            appearance106.BackColor = System.Drawing.Color.White;
            this.tblistprice_line.Appearance = appearance106;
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
            appearance107.BackColor = System.Drawing.Color.White;
            appearance107.BackColorDisabled = System.Drawing.Color.White;
            appearance107.ForeColor = System.Drawing.Color.Black;
            appearance107.ForeColorDisabled = System.Drawing.Color.Black;
            appearance107.TextHAlignAsString = "Left";
            this.cbMedarIni_line.Appearance = appearance107;
            this.cbMedarIni_line.AutoSize = false;
            this.cbMedarIni_line.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance108.BackColor = System.Drawing.SystemColors.Window;
            appearance108.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbMedarIni_line.DisplayLayout.Appearance = appearance108;
            this.cbMedarIni_line.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbMedarIni_line.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance109.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance109.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance109.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance109.BorderColor = System.Drawing.SystemColors.Window;
            this.cbMedarIni_line.DisplayLayout.GroupByBox.Appearance = appearance109;
            appearance110.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbMedarIni_line.DisplayLayout.GroupByBox.BandLabelAppearance = appearance110;
            this.cbMedarIni_line.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance111.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance111.BackColor2 = System.Drawing.SystemColors.Control;
            appearance111.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance111.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbMedarIni_line.DisplayLayout.GroupByBox.PromptAppearance = appearance111;
            this.cbMedarIni_line.DisplayLayout.MaxColScrollRegions = 1;
            this.cbMedarIni_line.DisplayLayout.MaxRowScrollRegions = 1;
            appearance112.BackColor = System.Drawing.SystemColors.Window;
            appearance112.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbMedarIni_line.DisplayLayout.Override.ActiveCellAppearance = appearance112;
            appearance113.BackColor = System.Drawing.SystemColors.Highlight;
            appearance113.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbMedarIni_line.DisplayLayout.Override.ActiveRowAppearance = appearance113;
            this.cbMedarIni_line.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbMedarIni_line.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance114.BackColor = System.Drawing.SystemColors.Window;
            this.cbMedarIni_line.DisplayLayout.Override.CardAreaAppearance = appearance114;
            appearance115.BorderColor = System.Drawing.Color.Silver;
            appearance115.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbMedarIni_line.DisplayLayout.Override.CellAppearance = appearance115;
            this.cbMedarIni_line.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbMedarIni_line.DisplayLayout.Override.CellPadding = 0;
            appearance116.BackColor = System.Drawing.SystemColors.Control;
            appearance116.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance116.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance116.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance116.BorderColor = System.Drawing.SystemColors.Window;
            this.cbMedarIni_line.DisplayLayout.Override.GroupByRowAppearance = appearance116;
            appearance117.TextHAlignAsString = "Left";
            this.cbMedarIni_line.DisplayLayout.Override.HeaderAppearance = appearance117;
            this.cbMedarIni_line.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbMedarIni_line.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance118.BackColor = System.Drawing.SystemColors.Window;
            appearance118.BorderColor = System.Drawing.Color.Silver;
            this.cbMedarIni_line.DisplayLayout.Override.RowAppearance = appearance118;
            this.cbMedarIni_line.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance119.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbMedarIni_line.DisplayLayout.Override.TemplateAddRowAppearance = appearance119;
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
            appearance120.BackColor = System.Drawing.Color.White;
            this.tbIalt_line.Appearance = appearance120;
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
            appearance121.BackColor = System.Drawing.Color.White;
            this.tbRabatPct_line.Appearance = appearance121;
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
            appearance122.BackColor = System.Drawing.Color.White;
            this.tbPris_line.Appearance = appearance122;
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
            appearance123.BackColor = System.Drawing.Color.White;
            this.tbBetegnelse_line.Appearance = appearance123;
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
            appearance124.BackColor = System.Drawing.Color.White;
            this.tb_sales_price_line.Appearance = appearance124;
            this.tb_sales_price_line.AutoSize = false;
            this.tb_sales_price_line.BackColor = System.Drawing.Color.White;
            this.tb_sales_price_line.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tb_sales_price_line.Location = new System.Drawing.Point(1190, 0);
            this.tb_sales_price_line.MaskInput = "{double:9.2}";
            this.tb_sales_price_line.MinValue = ((decimal)(0));
            this.tb_sales_price_line.Name = "tb_sales_price_line";
            this.tb_sales_price_line.Nullable = true;
            this.tb_sales_price_line.NullText = "0";
            this.tb_sales_price_line.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tb_sales_price_line.PromptChar = ' ';
            this.tb_sales_price_line.Size = new System.Drawing.Size(85, 23);
            this.tb_sales_price_line.TabIndex = 14;
        }
    }
}
