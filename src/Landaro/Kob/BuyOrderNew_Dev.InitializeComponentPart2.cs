/*
 * Adds the header fields for creditor, bank, payment, VAT and total check to a top-docked group
 * box, setting their layout and event handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;

namespace Landaro.Kob
{
    public partial class BuyOrderNew_Dev
    {
        /// <summary>
        /// Each Appearance object is assigned to exactly one grid-layout slot, so no two drop-down
        /// grids share a styling object.
        /// </summary>
        void InitializeComponentPart2()
        {
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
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
            label30.Text = "Total";
            // 
            // gbDebinfo
            // 
            gbDebinfo.Controls.Add(this.Tbx_BookBy);
            gbDebinfo.Controls.Add(this.Lbl_BookBy);
            gbDebinfo.Controls.Add(this.label59);
            gbDebinfo.Controls.Add(this.tbx_scan_id);
            gbDebinfo.Controls.Add(this.cb_vat_code);
            gbDebinfo.Controls.Add(this.label63);
            gbDebinfo.Controls.Add(this.tbx_total_check_error);
            gbDebinfo.Controls.Add(this.lErrorText);
            gbDebinfo.Controls.Add(this.cb_use_total_check);
            gbDebinfo.Controls.Add(this.tbx_total_check_value);
            gbDebinfo.Controls.Add(this.cbDim);
            gbDebinfo.Controls.Add(this.lDim);
            gbDebinfo.Controls.Add(this.label57);
            gbDebinfo.Controls.Add(this.label52);
            gbDebinfo.Controls.Add(this.label51);
            gbDebinfo.Controls.Add(this.tbValutaInvoice);
            gbDebinfo.Controls.Add(this.tb_added_from);
            gbDebinfo.Controls.Add(this.label40);
            gbDebinfo.Controls.Add(this.lKeyPressed);
            gbDebinfo.Controls.Add(this.cbDanOCRLinje);
            gbDebinfo.Controls.Add(this.label53);
            gbDebinfo.Controls.Add(this.tbFIK_ID);
            gbDebinfo.Controls.Add(this.tbCreditorNoOCR);
            gbDebinfo.Controls.Add(this.cbIndbetalArt);
            gbDebinfo.Controls.Add(this.tbBankRegNr);
            gbDebinfo.Controls.Add(this.tbBankSWITFT);
            gbDebinfo.Controls.Add(this.tbBankIBAN);
            gbDebinfo.Controls.Add(this.tbBankkonto);
            gbDebinfo.Controls.Add(this.label54);
            gbDebinfo.Controls.Add(this.label55);
            gbDebinfo.Controls.Add(this.tbBankNavn);
            gbDebinfo.Controls.Add(this.label56);
            gbDebinfo.Controls.Add(this.label49);
            gbDebinfo.Controls.Add(this.tbEksterntBilagsNr);
            gbDebinfo.Controls.Add(this.label50);
            gbDebinfo.Controls.Add(this.btn_change_kreditor);
            gbDebinfo.Controls.Add(this.tbFakLand);
            gbDebinfo.Controls.Add(this.label47);
            gbDebinfo.Controls.Add(this.tbAlfa1);
            gbDebinfo.Controls.Add(this.label45);
            gbDebinfo.Controls.Add(this.cbOrdreStatus);
            gbDebinfo.Controls.Add(this.label43);
            gbDebinfo.Controls.Add(this.tbKundeRef);
            gbDebinfo.Controls.Add(this.label41);
            gbDebinfo.Controls.Add(this.tbPDFMail_tmp);
            gbDebinfo.Controls.Add(this.cbBilagsType);
            gbDebinfo.Controls.Add(this.cbPrisKode);
            gbDebinfo.Controls.Add(this.label25);
            gbDebinfo.Controls.Add(this.tbOrdreReference);
            gbDebinfo.Controls.Add(this.label16);
            gbDebinfo.Controls.Add(this.label38);
            gbDebinfo.Controls.Add(this.cbLevDato);
            gbDebinfo.Controls.Add(this.label23);
            gbDebinfo.Controls.Add(this.tbBilagsnr);
            gbDebinfo.Controls.Add(this.tbFakBy);
            gbDebinfo.Controls.Add(this.tbFakPostNr);
            gbDebinfo.Controls.Add(this.tbFakAdr2);
            gbDebinfo.Controls.Add(this.tbFakAdr1);
            gbDebinfo.Controls.Add(this.tbFakAtt);
            gbDebinfo.Controls.Add(this.tbFakNavn);
            gbDebinfo.Controls.Add(this.cbForfald);
            gbDebinfo.Controls.Add(this.cbBilagsDato);
            gbDebinfo.Controls.Add(this.cbBetaling);
            gbDebinfo.Controls.Add(this.cbFakKundeNr);
            gbDebinfo.Controls.Add(this.label13);
            gbDebinfo.Controls.Add(this.label11);
            gbDebinfo.Controls.Add(this.label10);
            gbDebinfo.Controls.Add(this.label8);
            gbDebinfo.Controls.Add(this.label6);
            gbDebinfo.Controls.Add(this.label5);
            gbDebinfo.Controls.Add(this.label4);
            gbDebinfo.Controls.Add(this.label3);
            gbDebinfo.Controls.Add(this.label2);
            gbDebinfo.Controls.Add(this.label18);
            gbDebinfo.Controls.Add(this.tbRound);
            gbDebinfo.Dock = System.Windows.Forms.DockStyle.Top;
            gbDebinfo.HeaderAppearance.FontData.SizeInPoints = 10F;
            gbDebinfo.HeaderAppearance.ForeColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            gbDebinfo.Location = new System.Drawing.Point(0, 0);
            gbDebinfo.Name = "gbDebinfo";
            gbDebinfo.Size = new System.Drawing.Size(1520, 190);
            gbDebinfo.TabIndex = 568;
            // 
            // Tbx_BookBy
            // 
            this.Tbx_BookBy.AccessibleDescription = "";
            this.Tbx_BookBy.AccessibleName = "";
            this.Tbx_BookBy.Location = new System.Drawing.Point(574, 160);
            this.Tbx_BookBy.Name = "Tbx_BookBy";
            this.Tbx_BookBy.ReadOnly = true;
            this.Tbx_BookBy.Size = new System.Drawing.Size(195, 21);
            this.Tbx_BookBy.TabIndex = 5023;
            this.Tbx_BookBy.Visible = false;
            // 
            // Lbl_BookBy
            // 
            this.Lbl_BookBy.AutoSize = true;
            this.Lbl_BookBy.Location = new System.Drawing.Point(501, 164);
            this.Lbl_BookBy.Name = "Lbl_BookBy";
            this.Lbl_BookBy.Size = new System.Drawing.Size(53, 13);
            this.Lbl_BookBy.TabIndex = 5024;
            this.Lbl_BookBy.Text = "Bogført af";
            this.Lbl_BookBy.Visible = false;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(1133, 137);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(43, 13);
            this.label59.TabIndex = 5022;
            this.label59.Text = "Scan id";
            // 
            // tbx_scan_id
            // 
            this.tbx_scan_id.Appearance.BackColor = Color.White;
            this.tbx_scan_id.BackColor = Color.White;
            this.tbx_scan_id.Location = new System.Drawing.Point(1221, 133);
            this.tbx_scan_id.MaxLength = 16;
            this.tbx_scan_id.Name = "tbx_scan_id";
            this.tbx_scan_id.ReadOnly = true;
            this.tbx_scan_id.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbx_scan_id.Size = new System.Drawing.Size(78, 21);
            this.tbx_scan_id.TabIndex = 5021;
            // 
            // cb_vat_code
            // 
            this.cb_vat_code.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            this.cb_vat_code.Appearance.BackColor = System.Drawing.Color.White;
            this.cb_vat_code.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cb_vat_code.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_vat_code.DisplayLayout.Appearance = appearance6;
            this.cb_vat_code.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.cb_vat_code.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            appearance8.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance8.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance8.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_vat_code.DisplayLayout.GroupByBox.Appearance = appearance8;
            appearance26.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_vat_code.DisplayLayout.GroupByBox.BandLabelAppearance = appearance26;
            this.cb_vat_code.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance27.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance27.BackColor2 = System.Drawing.SystemColors.Control;
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance27.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_vat_code.DisplayLayout.GroupByBox.PromptAppearance = appearance27;
            this.cb_vat_code.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_vat_code.DisplayLayout.MaxRowScrollRegions = 1;
            appearance28.BackColor = System.Drawing.SystemColors.Window;
            appearance28.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_vat_code.DisplayLayout.Override.ActiveCellAppearance = appearance28;
            appearance29.BackColor = System.Drawing.SystemColors.Highlight;
            appearance29.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_vat_code.DisplayLayout.Override.ActiveRowAppearance = appearance29;
            this.cb_vat_code.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.cb_vat_code.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance30.BackColor = System.Drawing.SystemColors.Window;
            this.cb_vat_code.DisplayLayout.Override.CardAreaAppearance = appearance30;
            appearance31.BorderColor = System.Drawing.Color.Silver;
            appearance31.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_vat_code.DisplayLayout.Override.CellAppearance = appearance31;
            this.cb_vat_code.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.cb_vat_code.DisplayLayout.Override.CellPadding = 0;
            appearance32.BackColor = System.Drawing.SystemColors.Control;
            appearance32.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance32.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance32.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance32.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_vat_code.DisplayLayout.Override.GroupByRowAppearance = appearance32;
            appearance33.TextHAlignAsString = "Left";
            this.cb_vat_code.DisplayLayout.Override.HeaderAppearance = appearance33;
            this.cb_vat_code.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_vat_code.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance34.BackColor = System.Drawing.SystemColors.Window;
            appearance34.BorderColor = System.Drawing.Color.Silver;
            this.cb_vat_code.DisplayLayout.Override.RowAppearance = appearance34;
            this.cb_vat_code.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance35.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_vat_code.DisplayLayout.Override.TemplateAddRowAppearance = appearance35;
            this.cb_vat_code.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_vat_code.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_vat_code.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_vat_code.LimitToList = true;
            this.cb_vat_code.Location = new System.Drawing.Point(1221, 83);
            this.cb_vat_code.Name = "cb_vat_code";
            this.cb_vat_code.ReadOnly = true;
            this.cb_vat_code.Size = new System.Drawing.Size(78, 22);
            this.cb_vat_code.TabIndex = 5018;
            this.cb_vat_code.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_vat_code_InitializeLayout);
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(1133, 88);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(59, 13);
            this.label63.TabIndex = 5019;
            this.label63.Text = "Momskode";
            // 
            // tbx_total_check_error
            // 
            this.tbx_total_check_error.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tbx_total_check_error.Appearance.ForeColor = System.Drawing.Color.Red;
            this.tbx_total_check_error.Appearance.TextHAlignAsString = "Left";
            this.tbx_total_check_error.AutoSize = true;
            this.tbx_total_check_error.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tbx_total_check_error.Location = new System.Drawing.Point(1136, 57);
            this.tbx_total_check_error.Name = "tbx_total_check_error";
            this.tbx_total_check_error.Size = new System.Drawing.Size(75, 14);
            this.tbx_total_check_error.TabIndex = 5017;
            this.tbx_total_check_error.Tag = "F5";
            this.tbx_total_check_error.Text = "Fejlinfomation";
            this.tbx_total_check_error.UseAppStyling = false;
            // 
            // lErrorText
            // 
            this.lErrorText.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lErrorText.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lErrorText.Appearance.TextHAlignAsString = "Left";
            this.lErrorText.AutoSize = true;
            this.lErrorText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lErrorText.Location = new System.Drawing.Point(778, 162);
            this.lErrorText.Name = "lErrorText";
            this.lErrorText.Size = new System.Drawing.Size(75, 14);
            this.lErrorText.TabIndex = 5001;
            this.lErrorText.Tag = "F5";
            this.lErrorText.Text = "Fejlinfomation";
            this.lErrorText.UseAppStyling = false;
            this.lErrorText.Visible = false;
            // 
            // cb_use_total_check
            // 
            this.cb_use_total_check.Appearance.TextVAlignAsString = "Bottom";
            this.cb_use_total_check.AutoSize = true;
            this.cb_use_total_check.CheckAlign = ContentAlignment.TopRight;
            this.cb_use_total_check.Enabled = false;
            this.cb_use_total_check.Location = new System.Drawing.Point(1136, 35);
            this.cb_use_total_check.Name = "cb_use_total_check";
            this.cb_use_total_check.Size = new System.Drawing.Size(79, 17);
            this.cb_use_total_check.TabIndex = 5015;
            this.cb_use_total_check.Text = "Total check";
            this.cb_use_total_check.CheckedChanged += new System.EventHandler(this.cb_use_total_check_CheckedChanged);
            // 
            // tbx_total_check_value
            // 
            this.tbx_total_check_value.Appearance.BackColor = System.Drawing.Color.White;
            this.tbx_total_check_value.BackColor = System.Drawing.Color.White;
            this.tbx_total_check_value.Location = new System.Drawing.Point(1221, 31);
            this.tbx_total_check_value.MaxLength = 16;
            this.tbx_total_check_value.Name = "tbx_total_check_value";
            this.tbx_total_check_value.ReadOnly = true;
            this.tbx_total_check_value.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbx_total_check_value.Size = new System.Drawing.Size(78, 21);
            this.tbx_total_check_value.TabIndex = 5016;
            this.tbx_total_check_value.ValueChanged += new System.EventHandler(this.tbx_total_check_value_ValueChanged);
            // 
            // cbDim
            // 
            this.cbDim.Appearance.BackColor = System.Drawing.Color.White;
            this.cbDim.Appearance.BackColorDisabled = System.Drawing.Color.White;
            this.cbDim.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cbDim.Appearance.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbDim.AutoSize = false;
            appearance39.BackColor = System.Drawing.SystemColors.Window;
            appearance39.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbDim.DisplayLayout.Appearance = appearance39;
            this.cbDim.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.cbDim.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            appearance41.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance41.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance41.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance41.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDim.DisplayLayout.GroupByBox.Appearance = appearance41;
            appearance59.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDim.DisplayLayout.GroupByBox.BandLabelAppearance = appearance59;
            this.cbDim.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance60.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance60.BackColor2 = System.Drawing.SystemColors.Control;
            appearance60.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance60.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDim.DisplayLayout.GroupByBox.PromptAppearance = appearance60;
            this.cbDim.DisplayLayout.MaxColScrollRegions = 1;
            this.cbDim.DisplayLayout.MaxRowScrollRegions = 1;
            appearance61.BackColor = System.Drawing.SystemColors.Window;
            appearance61.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbDim.DisplayLayout.Override.ActiveCellAppearance = appearance61;
            appearance62.BackColor = System.Drawing.SystemColors.Highlight;
            appearance62.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbDim.DisplayLayout.Override.ActiveRowAppearance = appearance62;
            this.cbDim.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.cbDim.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance63.BackColor = System.Drawing.SystemColors.Window;
            this.cbDim.DisplayLayout.Override.CardAreaAppearance = appearance63;
            appearance64.BorderColor = System.Drawing.Color.Silver;
            appearance64.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbDim.DisplayLayout.Override.CellAppearance = appearance64;
            this.cbDim.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.cbDim.DisplayLayout.Override.CellPadding = 0;
            appearance65.BackColor = System.Drawing.SystemColors.Control;
            appearance65.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance65.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance65.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance65.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDim.DisplayLayout.Override.GroupByRowAppearance = appearance65;
            appearance66.TextHAlignAsString = "Left";
            this.cbDim.DisplayLayout.Override.HeaderAppearance = appearance66;
            this.cbDim.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbDim.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance67.BackColor = System.Drawing.SystemColors.Window;
            appearance67.BorderColor = System.Drawing.Color.Silver;
            this.cbDim.DisplayLayout.Override.RowAppearance = appearance67;
            this.cbDim.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance68.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbDim.DisplayLayout.Override.TemplateAddRowAppearance = appearance68;
            this.cbDim.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbDim.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbDim.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbDim.Enabled = false;
            this.cbDim.Location = new System.Drawing.Point(315, 132);
            this.cbDim.Name = "cbDim";
            this.cbDim.ReadOnly = true;
            this.cbDim.Size = new System.Drawing.Size(180, 22);
            this.cbDim.TabIndex = 15;
            this.cbDim.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbDim_InitializeLayout);
            // 
            // lDim
            // 
            this.lDim.AutoSize = true;
            this.lDim.Location = new System.Drawing.Point(252, 137);
            this.lDim.Name = "lDim";
            this.lDim.Size = new System.Drawing.Size(56, 13);
            this.lDim.TabIndex = 5014;
            this.lDim.Text = "Dimension";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(686, 75);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(63, 13);
            this.label57.TabIndex = 5012;
            this.label57.Text = "Valuta feltet";
            this.label57.Visible = false;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(686, 62);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(80, 13);
            this.label52.TabIndex = 5011;
            this.label52.Text = "Skjult felt under";
            this.label52.Visible = false;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(686, 37);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(37, 13);
            this.label51.TabIndex = 5006;
            this.label51.Text = "Valuta";
            // 
            // tbValutaInvoice
            // 
            this.tbValutaInvoice.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tbValutaInvoice.Appearance.TextHAlignAsString = "Center";
            this.tbValutaInvoice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tbValutaInvoice.Enabled = false;
            this.tbValutaInvoice.Location = new System.Drawing.Point(729, 34);
            this.tbValutaInvoice.Name = "tbValutaInvoice";
            this.tbValutaInvoice.ReadOnly = true;
            this.tbValutaInvoice.Size = new System.Drawing.Size(40, 21);
            this.tbValutaInvoice.TabIndex = 5005;
            this.tbValutaInvoice.TabStop = false;
            // 
            // tb_added_from
            // 
            this.tb_added_from.AccessibleDescription = "";
            this.tb_added_from.AccessibleName = "";
            this.tb_added_from.Appearance.BackColor = System.Drawing.Color.White;
            this.tb_added_from.Appearance.TextHAlignAsString = "Center";
            this.tb_added_from.BackColor = System.Drawing.Color.White;
            this.tb_added_from.Location = new System.Drawing.Point(574, 8);
            this.tb_added_from.Name = "tb_added_from";
            this.tb_added_from.ReadOnly = true;
            this.tb_added_from.Size = new System.Drawing.Size(195, 21);
            this.tb_added_from.TabIndex = 5004;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(501, 12);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(60, 13);
            this.label40.TabIndex = 5003;
            this.label40.Text = "Oprettet fra";
            // 
            // lKeyPressed
            // 
            this.lKeyPressed.AutoSize = true;
            this.lKeyPressed.ForeColor = System.Drawing.SystemColors.Control;
            this.lKeyPressed.Location = new System.Drawing.Point(982, 12);
            this.lKeyPressed.Name = "lKeyPressed";
            this.lKeyPressed.Size = new System.Drawing.Size(65, 13);
            this.lKeyPressed.TabIndex = 1087;
            this.lKeyPressed.Text = "lKeyPressed";
            // 
            // cbDanOCRLinje
            // 
            this.cbDanOCRLinje.Appearance.TextVAlignAsString = "Bottom";
            this.cbDanOCRLinje.AutoSize = true;
            this.cbDanOCRLinje.Enabled = false;
            this.cbDanOCRLinje.Location = new System.Drawing.Point(778, 134);
            this.cbDanOCRLinje.Name = "cbDanOCRLinje";
            this.cbDanOCRLinje.Size = new System.Drawing.Size(70, 17);
            this.cbDanOCRLinje.TabIndex = 26;
            this.cbDanOCRLinje.Text = "OCR-linje";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(775, 111);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(33, 13);
            this.label53.TabIndex = 1086;
            this.label53.Text = "Switft";
            // 
            // tbFIK_ID
            // 
            this.tbFIK_ID.Appearance.BackColor = System.Drawing.Color.White;
            this.tbFIK_ID.BackColor = System.Drawing.Color.White;
            this.tbFIK_ID.Enabled = false;
            this.tbFIK_ID.Location = new System.Drawing.Point(921, 133);
            this.tbFIK_ID.MaxLength = 16;
            this.tbFIK_ID.Name = "tbFIK_ID";
            this.tbFIK_ID.ReadOnly = true;
            this.tbFIK_ID.Size = new System.Drawing.Size(115, 21);
            this.tbFIK_ID.TabIndex = 28;
            this.tbFIK_ID.EnabledChanged += new System.EventHandler(this.tbFIK_ID_EnabledChanged);
            this.tbFIK_ID.Leave += new System.EventHandler(this.tbFIK_ID_Leave);
            // 
            // tbCreditorNoOCR
            // 
            this.tbCreditorNoOCR.Appearance.BackColor = System.Drawing.Color.White;
            this.tbCreditorNoOCR.BackColor = System.Drawing.Color.White;
            this.tbCreditorNoOCR.Location = new System.Drawing.Point(1042, 133);
            this.tbCreditorNoOCR.Name = "tbCreditorNoOCR";
            this.tbCreditorNoOCR.ReadOnly = true;
            this.tbCreditorNoOCR.Size = new System.Drawing.Size(79, 21);
            this.tbCreditorNoOCR.TabIndex = 29;
            // 
            // cbIndbetalArt
            // 
            this.cbIndbetalArt.Appearance.BackColor = System.Drawing.Color.White;
            appearance71.BackColor = System.Drawing.SystemColors.Window;
            appearance71.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbIndbetalArt.DisplayLayout.Appearance = appearance71;
            this.cbIndbetalArt.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.cbIndbetalArt.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            appearance73.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance73.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance73.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance73.BorderColor = System.Drawing.SystemColors.Window;
            this.cbIndbetalArt.DisplayLayout.GroupByBox.Appearance = appearance73;
            appearance91.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbIndbetalArt.DisplayLayout.GroupByBox.BandLabelAppearance = appearance91;
            this.cbIndbetalArt.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance92.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance92.BackColor2 = System.Drawing.SystemColors.Control;
            appearance92.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance92.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbIndbetalArt.DisplayLayout.GroupByBox.PromptAppearance = appearance92;
            this.cbIndbetalArt.DisplayLayout.MaxColScrollRegions = 1;
            this.cbIndbetalArt.DisplayLayout.MaxRowScrollRegions = 1;
            appearance93.BackColor = System.Drawing.SystemColors.Window;
            appearance93.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbIndbetalArt.DisplayLayout.Override.ActiveCellAppearance = appearance93;
            appearance94.BackColor = System.Drawing.SystemColors.Highlight;
            appearance94.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbIndbetalArt.DisplayLayout.Override.ActiveRowAppearance = appearance94;
            this.cbIndbetalArt.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.cbIndbetalArt.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance95.BackColor = System.Drawing.SystemColors.Window;
            this.cbIndbetalArt.DisplayLayout.Override.CardAreaAppearance = appearance95;
            appearance96.BorderColor = System.Drawing.Color.Silver;
            appearance96.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbIndbetalArt.DisplayLayout.Override.CellAppearance = appearance96;
            this.cbIndbetalArt.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.cbIndbetalArt.DisplayLayout.Override.CellPadding = 0;
            appearance97.BackColor = System.Drawing.SystemColors.Control;
            appearance97.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance97.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance97.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance97.BorderColor = System.Drawing.SystemColors.Window;
            this.cbIndbetalArt.DisplayLayout.Override.GroupByRowAppearance = appearance97;
            appearance98.TextHAlignAsString = "Left";
            this.cbIndbetalArt.DisplayLayout.Override.HeaderAppearance = appearance98;
            this.cbIndbetalArt.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbIndbetalArt.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance99.BackColor = System.Drawing.SystemColors.Window;
            appearance99.BorderColor = System.Drawing.Color.Silver;
            this.cbIndbetalArt.DisplayLayout.Override.RowAppearance = appearance99;
            this.cbIndbetalArt.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance100.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbIndbetalArt.DisplayLayout.Override.TemplateAddRowAppearance = appearance100;
            this.cbIndbetalArt.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbIndbetalArt.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbIndbetalArt.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbIndbetalArt.Location = new System.Drawing.Point(854, 132);
            this.cbIndbetalArt.Name = "cbIndbetalArt";
            this.cbIndbetalArt.ReadOnly = true;
            this.cbIndbetalArt.Size = new System.Drawing.Size(61, 22);
            this.cbIndbetalArt.TabIndex = 27;
            this.cbIndbetalArt.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbIndbetalArt_InitializeLayout);
            this.cbIndbetalArt.ValueChanged += new System.EventHandler(this.cbIndbetalArt_ValueChanged);
            // 
            // tbBankRegNr
            // 
            this.tbBankRegNr.Appearance.BackColor = System.Drawing.Color.White;
            this.tbBankRegNr.Appearance.BackColor2 = System.Drawing.Color.White;
            this.tbBankRegNr.Appearance.ForeColor = System.Drawing.Color.Black;
            this.tbBankRegNr.Appearance.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbBankRegNr.Appearance.TextHAlignAsString = "Left";
            this.tbBankRegNr.BackColor = System.Drawing.Color.White;
            this.tbBankRegNr.Location = new System.Drawing.Point(854, 57);
            this.tbBankRegNr.Name = "tbBankRegNr";
            this.tbBankRegNr.ReadOnly = true;
            this.tbBankRegNr.Size = new System.Drawing.Size(61, 21);
            this.tbBankRegNr.TabIndex = 22;
            // 
            // tbBankSWITFT
            // 
            this.tbBankSWITFT.Appearance.BackColor = System.Drawing.Color.White;
            this.tbBankSWITFT.Appearance.BackColor2 = System.Drawing.Color.White;
            this.tbBankSWITFT.Appearance.ForeColor = System.Drawing.Color.Black;
            this.tbBankSWITFT.Appearance.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbBankSWITFT.Appearance.TextHAlignAsString = "Left";
            this.tbBankSWITFT.BackColor = System.Drawing.Color.White;
            this.tbBankSWITFT.Location = new System.Drawing.Point(854, 108);
            this.tbBankSWITFT.Name = "tbBankSWITFT";
            this.tbBankSWITFT.ReadOnly = true;
            this.tbBankSWITFT.Size = new System.Drawing.Size(267, 21);
            this.tbBankSWITFT.TabIndex = 25;
            // 
            // tbBankIBAN
            // 
            this.tbBankIBAN.Appearance.BackColor = System.Drawing.Color.White;
            this.tbBankIBAN.Appearance.BackColor2 = System.Drawing.Color.White;
            this.tbBankIBAN.Appearance.ForeColor = System.Drawing.Color.Black;
            this.tbBankIBAN.Appearance.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbBankIBAN.Appearance.TextHAlignAsString = "Left";
            this.tbBankIBAN.BackColor = System.Drawing.Color.White;
            this.tbBankIBAN.Location = new System.Drawing.Point(854, 83);
            this.tbBankIBAN.Name = "tbBankIBAN";
            this.tbBankIBAN.ReadOnly = true;
            this.tbBankIBAN.Size = new System.Drawing.Size(267, 21);
            this.tbBankIBAN.TabIndex = 24;
            // 
            // tbBankkonto
            // 
            this.tbBankkonto.Appearance.BackColor = System.Drawing.Color.White;
            this.tbBankkonto.Appearance.BackColor2 = System.Drawing.Color.White;
            this.tbBankkonto.Appearance.ForeColor = System.Drawing.Color.Black;
            this.tbBankkonto.Appearance.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbBankkonto.Appearance.TextHAlignAsString = "Left";
            this.tbBankkonto.BackColor = System.Drawing.Color.White;
            this.tbBankkonto.Location = new System.Drawing.Point(921, 57);
            this.tbBankkonto.Name = "tbBankkonto";
            this.tbBankkonto.ReadOnly = true;
            this.tbBankkonto.Size = new System.Drawing.Size(200, 21);
            this.tbBankkonto.TabIndex = 23;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(775, 86);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(32, 13);
            this.label54.TabIndex = 1080;
            this.label54.Text = "IBAN";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(775, 60);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(71, 13);
            this.label55.TabIndex = 1079;
            this.label55.Text = "Regnr./konto";
            // 
            // tbBankNavn
            // 
            this.tbBankNavn.Appearance.BackColor = System.Drawing.Color.White;
            this.tbBankNavn.Appearance.BackColor2 = System.Drawing.Color.White;
            this.tbBankNavn.Appearance.ForeColor = System.Drawing.Color.Black;
            this.tbBankNavn.Appearance.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbBankNavn.Appearance.TextHAlignAsString = "Left";
            this.tbBankNavn.BackColor = System.Drawing.Color.White;
            this.tbBankNavn.Location = new System.Drawing.Point(854, 33);
            this.tbBankNavn.Name = "tbBankNavn";
            this.tbBankNavn.ReadOnly = true;
            this.tbBankNavn.Size = new System.Drawing.Size(267, 21);
            this.tbBankNavn.TabIndex = 21;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(775, 37);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(33, 13);
            this.label56.TabIndex = 1072;
            this.label56.Text = "Navn";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label49.Location = new System.Drawing.Point(775, 12);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(186, 13);
            this.label49.TabIndex = 1069;
            this.label49.Text = "Bank og betalings informationer";
            // 
            // tbEksterntBilagsNr
            // 
            this.tbEksterntBilagsNr.AccessibleDescription = "";
            this.tbEksterntBilagsNr.AccessibleName = "";
            this.tbEksterntBilagsNr.Location = new System.Drawing.Point(574, 108);
            this.tbEksterntBilagsNr.Name = "tbEksterntBilagsNr";
            this.tbEksterntBilagsNr.ReadOnly = true;
            this.tbEksterntBilagsNr.Size = new System.Drawing.Size(195, 21);
            this.tbEksterntBilagsNr.TabIndex = 18;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(501, 112);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(67, 13);
            this.label50.TabIndex = 1035;
            this.label50.Text = "Ekst. faktura";
            // 
            // btn_change_kreditor
            // 
            this.btn_change_kreditor.Appearance.Image = global::Landaro.Kob.Properties.Resources.change;
            this.btn_change_kreditor.Location = new System.Drawing.Point(186, 7);
            this.btn_change_kreditor.Name = "btn_change_kreditor";
            this.btn_change_kreditor.Size = new System.Drawing.Size(60, 20);
            this.btn_change_kreditor.TabIndex = 1013;
            this.btn_change_kreditor.Text = "skift";
            this.btn_change_kreditor.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
        }
    }
}
