using Landaro.BusinessLogic;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using FastReport;
using FastReport.Export.Pdf;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinExplorerBar;
using MenuToolLib;
using ToolLib;

namespace Landaro.Kob {
    partial class buy_order {


        private void InitializeComponentPart2()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance186 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance188 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance190 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance191 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance137 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance138 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance140 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance141 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance142 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance143 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance144 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance146 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance147 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance181 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance169 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance170 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance183 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem22 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem23 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem24 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem25 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem26 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance605 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance606 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance607 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance608 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance609 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance610 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance611 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance612 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance613 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance614 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance615 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance616 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance617 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance618 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance619 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance620 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance621 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance622 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance623 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance624 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance625 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance626 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance627 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance628 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance629 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance630 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance631 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance632 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance633 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance634 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance635 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance636 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance637 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance638 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance639 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance640 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance641 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance642 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance643 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance644 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance645 = new Infragistics.Win.Appearance();
            this.gbDebinfo.Controls.Add(this.cbBilagsDato);
            this.gbDebinfo.Controls.Add(this.cbBetaling);
            this.gbDebinfo.Controls.Add(this.cbFakKundeNr);
            this.gbDebinfo.Controls.Add(this.label13);
            this.gbDebinfo.Controls.Add(this.label11);
            this.gbDebinfo.Controls.Add(this.label10);
            this.gbDebinfo.Controls.Add(this.label8);
            this.gbDebinfo.Controls.Add(this.label6);
            this.gbDebinfo.Controls.Add(this.label5);
            this.gbDebinfo.Controls.Add(this.label4);
            this.gbDebinfo.Controls.Add(this.label3);
            this.gbDebinfo.Controls.Add(this.label2);
            this.gbDebinfo.Controls.Add(this.label18);
            this.gbDebinfo.Controls.Add(this.tbRound);
            this.gbDebinfo.Dock = System.Windows.Forms.DockStyle.Top;
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbDebinfo.HeaderAppearance = appearance1;
            this.gbDebinfo.Location = new System.Drawing.Point(0, 0);
            this.gbDebinfo.Name = "gbDebinfo";
            this.gbDebinfo.Size = new System.Drawing.Size(1460, 190);
            this.gbDebinfo.TabIndex = 568;
            // 
            // cbDim
            // 
            appearance186.BackColor = System.Drawing.Color.White;
            appearance186.BackColorDisabled = System.Drawing.Color.White;
            appearance186.ForeColor = System.Drawing.Color.Black;
            appearance186.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbDim.Appearance = appearance186;
            this.cbDim.AutoSize = false;
            appearance188.BackColor = System.Drawing.SystemColors.Window;
            appearance188.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbDim.DisplayLayout.Appearance = appearance188;
            this.cbDim.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbDim.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance190.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance190.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance190.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance190.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDim.DisplayLayout.GroupByBox.Appearance = appearance190;
            appearance191.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDim.DisplayLayout.GroupByBox.BandLabelAppearance = appearance191;
            this.cbDim.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance137.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance137.BackColor2 = System.Drawing.SystemColors.Control;
            appearance137.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance137.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDim.DisplayLayout.GroupByBox.PromptAppearance = appearance137;
            this.cbDim.DisplayLayout.MaxColScrollRegions = 1;
            this.cbDim.DisplayLayout.MaxRowScrollRegions = 1;
            appearance138.BackColor = System.Drawing.SystemColors.Window;
            appearance138.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbDim.DisplayLayout.Override.ActiveCellAppearance = appearance138;
            appearance140.BackColor = System.Drawing.SystemColors.Highlight;
            appearance140.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbDim.DisplayLayout.Override.ActiveRowAppearance = appearance140;
            this.cbDim.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbDim.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance141.BackColor = System.Drawing.SystemColors.Window;
            this.cbDim.DisplayLayout.Override.CardAreaAppearance = appearance141;
            appearance142.BorderColor = System.Drawing.Color.Silver;
            appearance142.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbDim.DisplayLayout.Override.CellAppearance = appearance142;
            this.cbDim.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.cbDim.DisplayLayout.Override.CellPadding = 0;
            appearance143.BackColor = System.Drawing.SystemColors.Control;
            appearance143.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance143.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance143.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance143.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDim.DisplayLayout.Override.GroupByRowAppearance = appearance143;
            appearance144.TextHAlignAsString = "Left";
            this.cbDim.DisplayLayout.Override.HeaderAppearance = appearance144;
            this.cbDim.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.cbDim.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance146.BackColor = System.Drawing.SystemColors.Window;
            appearance146.BorderColor = System.Drawing.Color.Silver;
            this.cbDim.DisplayLayout.Override.RowAppearance = appearance146;
            this.cbDim.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance147.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbDim.DisplayLayout.Override.TemplateAddRowAppearance = appearance147;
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
            appearance605.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance605.TextHAlignAsString = "Center";
            this.tbValutaInvoice.Appearance = appearance605;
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
            appearance606.BackColor = System.Drawing.Color.White;
            appearance606.TextHAlignAsString = "Center";
            this.tb_added_from.Appearance = appearance606;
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
            // lErrorText
            // 
            appearance607.BackColor = System.Drawing.Color.Transparent;
            appearance607.ForeColor = System.Drawing.Color.Red;
            appearance607.TextHAlignAsString = "Left";
            this.lErrorText.Appearance = appearance607;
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
            appearance608.TextVAlignAsString = "Bottom";
            this.cbDanOCRLinje.Appearance = appearance608;
            this.cbDanOCRLinje.AutoSize = true;
            this.cbDanOCRLinje.Enabled = false;
            this.cbDanOCRLinje.Location = new System.Drawing.Point(778, 134);
            this.cbDanOCRLinje.Name = "cbDanOCRLinje";
            this.cbDanOCRLinje.RightToLeft = System.Windows.Forms.RightToLeft.No;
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
            appearance609.BackColor = System.Drawing.Color.White;
            this.tbFIK_ID.Appearance = appearance609;
            this.tbFIK_ID.BackColor = System.Drawing.Color.White;
            this.tbFIK_ID.Location = new System.Drawing.Point(921, 133);
            this.tbFIK_ID.MaxLength = 16;
            this.tbFIK_ID.Name = "tbFIK_ID";
            this.tbFIK_ID.ReadOnly = true;
            this.tbFIK_ID.Size = new System.Drawing.Size(115, 21);
            this.tbFIK_ID.TabIndex = 28;
            // 
            // tbCreditorNoOCR
            // 
            appearance610.BackColor = System.Drawing.Color.White;
            this.tbCreditorNoOCR.Appearance = appearance610;
            this.tbCreditorNoOCR.BackColor = System.Drawing.Color.White;
            this.tbCreditorNoOCR.Location = new System.Drawing.Point(1042, 133);
            this.tbCreditorNoOCR.Name = "tbCreditorNoOCR";
            this.tbCreditorNoOCR.ReadOnly = true;
            this.tbCreditorNoOCR.Size = new System.Drawing.Size(79, 21);
            this.tbCreditorNoOCR.TabIndex = 29;
            // 
            // cbIndbetalArt
            // 
            appearance611.BackColor = System.Drawing.Color.White;
            this.cbIndbetalArt.Appearance = appearance611;
            appearance612.BackColor = System.Drawing.SystemColors.Window;
            appearance612.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbIndbetalArt.DisplayLayout.Appearance = appearance612;
            this.cbIndbetalArt.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbIndbetalArt.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance613.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance613.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance613.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance613.BorderColor = System.Drawing.SystemColors.Window;
            this.cbIndbetalArt.DisplayLayout.GroupByBox.Appearance = appearance613;
            appearance614.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbIndbetalArt.DisplayLayout.GroupByBox.BandLabelAppearance = appearance614;
            this.cbIndbetalArt.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance615.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance615.BackColor2 = System.Drawing.SystemColors.Control;
            appearance615.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance615.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbIndbetalArt.DisplayLayout.GroupByBox.PromptAppearance = appearance615;
            this.cbIndbetalArt.DisplayLayout.MaxColScrollRegions = 1;
            this.cbIndbetalArt.DisplayLayout.MaxRowScrollRegions = 1;
            appearance616.BackColor = System.Drawing.SystemColors.Window;
            appearance616.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbIndbetalArt.DisplayLayout.Override.ActiveCellAppearance = appearance616;
            appearance617.BackColor = System.Drawing.SystemColors.Highlight;
            appearance617.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbIndbetalArt.DisplayLayout.Override.ActiveRowAppearance = appearance617;
            this.cbIndbetalArt.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbIndbetalArt.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance618.BackColor = System.Drawing.SystemColors.Window;
            this.cbIndbetalArt.DisplayLayout.Override.CardAreaAppearance = appearance618;
            appearance619.BorderColor = System.Drawing.Color.Silver;
            appearance619.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbIndbetalArt.DisplayLayout.Override.CellAppearance = appearance619;
            this.cbIndbetalArt.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.cbIndbetalArt.DisplayLayout.Override.CellPadding = 0;
            appearance620.BackColor = System.Drawing.SystemColors.Control;
            appearance620.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance620.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance620.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance620.BorderColor = System.Drawing.SystemColors.Window;
            this.cbIndbetalArt.DisplayLayout.Override.GroupByRowAppearance = appearance620;
            appearance621.TextHAlignAsString = "Left";
            this.cbIndbetalArt.DisplayLayout.Override.HeaderAppearance = appearance621;
            this.cbIndbetalArt.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.cbIndbetalArt.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance622.BackColor = System.Drawing.SystemColors.Window;
            appearance622.BorderColor = System.Drawing.Color.Silver;
            this.cbIndbetalArt.DisplayLayout.Override.RowAppearance = appearance622;
            this.cbIndbetalArt.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance623.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbIndbetalArt.DisplayLayout.Override.TemplateAddRowAppearance = appearance623;
            this.cbIndbetalArt.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbIndbetalArt.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbIndbetalArt.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbIndbetalArt.Location = new System.Drawing.Point(854, 132);
            this.cbIndbetalArt.Name = "cbIndbetalArt";
            this.cbIndbetalArt.ReadOnly = true;
            this.cbIndbetalArt.Size = new System.Drawing.Size(61, 22);
            this.cbIndbetalArt.TabIndex = 27;
            this.cbIndbetalArt.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbIndbetalArt_InitializeLayout);
            // 
            // tbBankRegNr
            // 
            appearance624.BackColor = System.Drawing.Color.White;
            appearance624.BackColor2 = System.Drawing.Color.White;
            appearance624.ForeColor = System.Drawing.Color.Black;
            appearance624.ForeColorDisabled = System.Drawing.Color.Black;
            appearance624.TextHAlignAsString = "Left";
            this.tbBankRegNr.Appearance = appearance624;
            this.tbBankRegNr.BackColor = System.Drawing.Color.White;
            this.tbBankRegNr.Location = new System.Drawing.Point(854, 57);
            this.tbBankRegNr.Name = "tbBankRegNr";
            this.tbBankRegNr.ReadOnly = true;
            this.tbBankRegNr.Size = new System.Drawing.Size(61, 21);
            this.tbBankRegNr.TabIndex = 22;
            // 
            // tbBankSWITFT
            // 
            appearance625.BackColor = System.Drawing.Color.White;
            appearance625.BackColor2 = System.Drawing.Color.White;
            appearance625.ForeColor = System.Drawing.Color.Black;
            appearance625.ForeColorDisabled = System.Drawing.Color.Black;
            appearance625.TextHAlignAsString = "Left";
            this.tbBankSWITFT.Appearance = appearance625;
            this.tbBankSWITFT.BackColor = System.Drawing.Color.White;
            this.tbBankSWITFT.Location = new System.Drawing.Point(854, 108);
            this.tbBankSWITFT.Name = "tbBankSWITFT";
            this.tbBankSWITFT.ReadOnly = true;
            this.tbBankSWITFT.Size = new System.Drawing.Size(267, 21);
            this.tbBankSWITFT.TabIndex = 25;
            // 
            // tbBankIBAN
            // 
            appearance626.BackColor = System.Drawing.Color.White;
            appearance626.BackColor2 = System.Drawing.Color.White;
            appearance626.ForeColor = System.Drawing.Color.Black;
            appearance626.ForeColorDisabled = System.Drawing.Color.Black;
            appearance626.TextHAlignAsString = "Left";
            this.tbBankIBAN.Appearance = appearance626;
            this.tbBankIBAN.BackColor = System.Drawing.Color.White;
            this.tbBankIBAN.Location = new System.Drawing.Point(854, 83);
            this.tbBankIBAN.Name = "tbBankIBAN";
            this.tbBankIBAN.ReadOnly = true;
            this.tbBankIBAN.Size = new System.Drawing.Size(267, 21);
            this.tbBankIBAN.TabIndex = 24;
            // 
            // tbBankkonto
            // 
            appearance627.BackColor = System.Drawing.Color.White;
            appearance627.BackColor2 = System.Drawing.Color.White;
            appearance627.ForeColor = System.Drawing.Color.Black;
            appearance627.ForeColorDisabled = System.Drawing.Color.Black;
            appearance627.TextHAlignAsString = "Left";
            this.tbBankkonto.Appearance = appearance627;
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
            appearance628.BackColor = System.Drawing.Color.White;
            appearance628.BackColor2 = System.Drawing.Color.White;
            appearance628.ForeColor = System.Drawing.Color.Black;
            appearance628.ForeColorDisabled = System.Drawing.Color.Black;
            appearance628.TextHAlignAsString = "Left";
            this.tbBankNavn.Appearance = appearance628;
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
            appearance629.BackColor = System.Drawing.Color.White;
            appearance629.TextHAlignAsString = "Center";
            this.tbEksterntBilagsNr.Appearance = appearance629;
            this.tbEksterntBilagsNr.BackColor = System.Drawing.Color.White;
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
            appearance630.Image = global::Landaro.Kob.Properties.Resources.change;
            this.btn_change_kreditor.Appearance = appearance630;
            this.btn_change_kreditor.Location = new System.Drawing.Point(186, 7);
            this.btn_change_kreditor.Name = "btn_change_kreditor";
            this.btn_change_kreditor.Size = new System.Drawing.Size(60, 20);
            this.btn_change_kreditor.TabIndex = 1013;
            this.btn_change_kreditor.Text = "skift";
            this.btn_change_kreditor.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btn_change_kreditor.Click += new System.EventHandler(this.btn_change_kreditor_Click);
            // 
            // tbFakLand
            // 
            appearance631.BackColor = System.Drawing.Color.White;
            this.tbFakLand.Appearance = appearance631;
            this.tbFakLand.BackColor = System.Drawing.Color.White;
            this.tbFakLand.Location = new System.Drawing.Point(66, 158);
            this.tbFakLand.Name = "tbFakLand";
            this.tbFakLand.ReadOnly = true;
            this.tbFakLand.Size = new System.Drawing.Size(180, 21);
            this.tbFakLand.TabIndex = 8;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(5, 162);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(31, 13);
            this.label47.TabIndex = 252;
            this.label47.Text = "Land";
            // 
            // tbAlfa1
            // 
            this.tbAlfa1.Location = new System.Drawing.Point(315, 158);
            this.tbAlfa1.Name = "tbAlfa1";
            this.tbAlfa1.ReadOnly = true;
            this.tbAlfa1.Size = new System.Drawing.Size(180, 21);
            this.tbAlfa1.TabIndex = 15;
            this.tbAlfa1.UseAppStyling = false;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(252, 162);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(34, 13);
            this.label45.TabIndex = 211;
            this.label45.Text = "Tekst";
            // 
            // cbOrdreStatus
            // 
            this.cbOrdreStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbOrdreStatus.Enabled = false;
            valueListItem1.DataValue = "Oprettet";
            valueListItem1.DisplayText = "Oprettet";
            valueListItem15.DataValue = "Tilbud";
            valueListItem15.DisplayText = "Tilbud";
            valueListItem16.DataValue = "Bekræftet";
            valueListItem16.DisplayText = "Bekræftet";
            valueListItem17.DataValue = "Leveret";
            valueListItem17.DisplayText = "Leveret";
            valueListItem18.DataValue = "Restordre";
            valueListItem18.DisplayText = "Restordre";
            valueListItem19.DataValue = "Faktureret";
            valueListItem19.DisplayText = "Faktureret";
            valueListItem20.DataValue = "Spærret";
            valueListItem20.DisplayText = "Spærret";
            this.cbOrdreStatus.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem15,
            valueListItem16,
            valueListItem17,
            valueListItem18,
            valueListItem19,
            valueListItem20});
            this.cbOrdreStatus.Location = new System.Drawing.Point(315, 8);
            this.cbOrdreStatus.Name = "cbOrdreStatus";
            this.cbOrdreStatus.ReadOnly = true;
            this.cbOrdreStatus.Size = new System.Drawing.Size(180, 21);
            this.cbOrdreStatus.TabIndex = 9;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(252, 12);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(37, 13);
            this.label43.TabIndex = 116;
            this.label43.Text = "Status";
            // 
            // tbKundeRef
            // 
            this.tbKundeRef.AccessibleDescription = "";
            this.tbKundeRef.AccessibleName = "";
            appearance169.ForeColor = System.Drawing.SystemColors.GrayText;
            appearance169.ForeColorDisabled = System.Drawing.Color.Black;
            appearance169.TextHAlignAsString = "Center";
            this.tbKundeRef.Appearance = appearance169;
            this.tbKundeRef.Enabled = false;
            this.tbKundeRef.Location = new System.Drawing.Point(574, 133);
            this.tbKundeRef.Name = "tbKundeRef";
            this.tbKundeRef.ReadOnly = true;
            this.tbKundeRef.Size = new System.Drawing.Size(195, 21);
            this.tbKundeRef.TabIndex = 19;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(501, 137);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(53, 13);
            this.label41.TabIndex = 112;
            this.label41.Text = "Kunderef.";
            // 
            // tbPDFMail
            // 
            this.tbPDFMail.AccessibleDescription = "";
            this.tbPDFMail.AccessibleName = "";
            appearance170.BackColor = System.Drawing.Color.White;
            appearance170.TextHAlignAsString = "Center";
            this.tbPDFMail.Appearance = appearance170;
            this.tbPDFMail.BackColor = System.Drawing.Color.White;
            this.tbPDFMail.Location = new System.Drawing.Point(574, 158);
            this.tbPDFMail.Name = "tbPDFMail";
            this.tbPDFMail.ReadOnly = true;
            this.tbPDFMail.Size = new System.Drawing.Size(195, 21);
            this.tbPDFMail.TabIndex = 20;
            // 
            // cbBilagsType
            // 
            appearance181.BackColor = System.Drawing.Color.White;
            appearance181.BackColorDisabled = System.Drawing.Color.White;
            appearance181.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance181.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance181.TextHAlignAsString = "Center";
            this.cbBilagsType.Appearance = appearance181;
            this.cbBilagsType.BackColor = System.Drawing.Color.White;
            this.cbBilagsType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbBilagsType.Enabled = false;
            valueListItem21.DataValue = "0";
            valueListItem21.DisplayText = "Ingen type";
            valueListItem22.DataValue = ((short)(1));
            valueListItem22.DisplayText = "Tilbud";
            valueListItem23.DataValue = ((short)(2));
            valueListItem23.DisplayText = "Ordre";
            valueListItem24.DataValue = ((short)(3));
            valueListItem24.DisplayText = "Arbejdsordre";
            valueListItem25.DataValue = ((short)(4));
            valueListItem25.DisplayText = "Faktura";
            valueListItem26.DataValue = ((short)(5));
            valueListItem26.DisplayText = "Kreditnota";
            this.cbBilagsType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem21,
            valueListItem22,
            valueListItem23,
            valueListItem24,
            valueListItem25,
            valueListItem26});
            this.cbBilagsType.LimitToList = true;
            this.cbBilagsType.Location = new System.Drawing.Point(1127, 133);
            this.cbBilagsType.Name = "cbBilagsType";
            this.cbBilagsType.ReadOnly = true;
            this.cbBilagsType.Size = new System.Drawing.Size(30, 21);
            this.cbBilagsType.SyncWithCurrencyManager = true;
            this.cbBilagsType.TabIndex = 10;
            this.cbBilagsType.Visible = false;
            // 
            // cbPrisKode
            // 
            appearance183.BackColor = System.Drawing.Color.White;
            appearance183.BackColorDisabled = System.Drawing.Color.White;
            appearance183.ForeColor = System.Drawing.Color.Black;
            appearance183.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbPrisKode.Appearance = appearance183;
            this.cbPrisKode.AutoSize = false;
            appearance632.BackColor = System.Drawing.SystemColors.Window;
            appearance632.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbPrisKode.DisplayLayout.Appearance = appearance632;
            this.cbPrisKode.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbPrisKode.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance633.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance633.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance633.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance633.BorderColor = System.Drawing.SystemColors.Window;
            this.cbPrisKode.DisplayLayout.GroupByBox.Appearance = appearance633;
            appearance634.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbPrisKode.DisplayLayout.GroupByBox.BandLabelAppearance = appearance634;
            this.cbPrisKode.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance635.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance635.BackColor2 = System.Drawing.SystemColors.Control;
            appearance635.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance635.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbPrisKode.DisplayLayout.GroupByBox.PromptAppearance = appearance635;
            this.cbPrisKode.DisplayLayout.MaxColScrollRegions = 1;
            this.cbPrisKode.DisplayLayout.MaxRowScrollRegions = 1;
            appearance636.BackColor = System.Drawing.SystemColors.Window;
            appearance636.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbPrisKode.DisplayLayout.Override.ActiveCellAppearance = appearance636;
            appearance637.BackColor = System.Drawing.SystemColors.Highlight;
            appearance637.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbPrisKode.DisplayLayout.Override.ActiveRowAppearance = appearance637;
            this.cbPrisKode.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbPrisKode.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance638.BackColor = System.Drawing.SystemColors.Window;
            this.cbPrisKode.DisplayLayout.Override.CardAreaAppearance = appearance638;
            appearance639.BorderColor = System.Drawing.Color.Silver;
            appearance639.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbPrisKode.DisplayLayout.Override.CellAppearance = appearance639;
            this.cbPrisKode.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.cbPrisKode.DisplayLayout.Override.CellPadding = 0;
            appearance640.BackColor = System.Drawing.SystemColors.Control;
            appearance640.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance640.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance640.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance640.BorderColor = System.Drawing.SystemColors.Window;
            this.cbPrisKode.DisplayLayout.Override.GroupByRowAppearance = appearance640;
            appearance641.TextHAlignAsString = "Left";
            this.cbPrisKode.DisplayLayout.Override.HeaderAppearance = appearance641;
            this.cbPrisKode.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.cbPrisKode.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance642.BackColor = System.Drawing.SystemColors.Window;
            appearance642.BorderColor = System.Drawing.Color.Silver;
            this.cbPrisKode.DisplayLayout.Override.RowAppearance = appearance642;
            this.cbPrisKode.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance643.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbPrisKode.DisplayLayout.Override.TemplateAddRowAppearance = appearance643;
            this.cbPrisKode.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbPrisKode.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbPrisKode.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbPrisKode.Enabled = false;
            this.cbPrisKode.Location = new System.Drawing.Point(315, 107);
            this.cbPrisKode.Name = "cbPrisKode";
            this.cbPrisKode.ReadOnly = true;
            this.cbPrisKode.Size = new System.Drawing.Size(180, 22);
            this.cbPrisKode.TabIndex = 14;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(252, 112);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(48, 13);
            this.label25.TabIndex = 105;
            this.label25.Text = "Priskode";
            // 
            // tbOrdreReference
            // 
            this.tbOrdreReference.AccessibleDescription = "";
            this.tbOrdreReference.AccessibleName = "";
            appearance644.BackColor = System.Drawing.Color.White;
            appearance644.ForeColor = System.Drawing.Color.Black;
            appearance644.ForeColorDisabled = System.Drawing.Color.Black;
            appearance644.TextHAlignAsString = "Center";
            this.tbOrdreReference.Appearance = appearance644;
            this.tbOrdreReference.BackColor = System.Drawing.Color.White;
            this.tbOrdreReference.Enabled = false;
            this.tbOrdreReference.Location = new System.Drawing.Point(315, 57);
            this.tbOrdreReference.Name = "tbOrdreReference";
            this.tbOrdreReference.ReadOnly = true;
            this.tbOrdreReference.Size = new System.Drawing.Size(180, 21);
            this.tbOrdreReference.TabIndex = 12;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(252, 62);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(52, 13);
            this.label16.TabIndex = 100;
            this.label16.Text = "Vores ref.";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(501, 162);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(32, 13);
            this.label38.TabIndex = 94;
            this.label38.Text = "Email";
            // 
            // cbLevDato
            // 
            appearance645.BackColor = System.Drawing.Color.White;
            appearance645.BackColorDisabled = System.Drawing.Color.White;
            appearance645.ForeColorDisabled = System.Drawing.Color.Black;
            appearance645.TextHAlignAsString = "Center";
            this.cbLevDato.Appearance = appearance645;
            this.cbLevDato.BackColor = System.Drawing.Color.White;
            this.cbLevDato.Location = new System.Drawing.Point(574, 84);
            this.cbLevDato.Name = "cbLevDato";
            this.cbLevDato.NonAutoSizeHeight = 21;
            this.cbLevDato.ReadOnly = true;
            this.cbLevDato.Size = new System.Drawing.Size(106, 21);
            this.cbLevDato.TabIndex = 240;
        }
    }
}
