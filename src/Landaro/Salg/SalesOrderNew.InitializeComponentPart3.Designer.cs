using Appearance = Infragistics.Win.Appearance;
using System;
using System.Drawing;

using Landaro.Reports;

using Landaro.DAL;
using Landaro.BusinessLogic;
using Landaro.Functions;

using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Shared;
using Infragistics.Win.UltraWinToolbars;

namespace Landaro.Salg
{
    partial class SalesOrderNew
    {
        private void InitializeComponentPart3()
        {
            this.tbFakPostNr.Leave += new System.EventHandler(this.tbFakPostNr_Leave);
            Appearance appearance15 = new Appearance();
            Appearance appearance16 = new Appearance();
            Appearance appearance17 = new Appearance();
            Appearance appearance18 = new Appearance();
            Appearance appearance19 = new Appearance();
            Appearance appearance20 = new Appearance();
            Appearance appearance21 = new Appearance();
            Appearance appearance22 = new Appearance();
            Appearance appearance23 = new Appearance();
            Appearance appearance24 = new Appearance();
            Appearance appearance25 = new Appearance();
            Appearance appearance26 = new Appearance();
            Appearance appearance27 = new Appearance();
            Appearance appearance28 = new Appearance();
            Appearance appearance29 = new Appearance();
            Appearance appearance30 = new Appearance();
            Appearance appearance31 = new Appearance();
            Appearance appearance32 = new Appearance();
            Appearance appearance33 = new Appearance();
            Appearance appearance34 = new Appearance();
            Appearance appearance35 = new Appearance();
            Appearance appearance36 = new Appearance();
            Appearance appearance37 = new Appearance();
            Appearance appearance38 = new Appearance();
            Appearance appearance39 = new Appearance();
            Appearance appearance40 = new Appearance();
            Appearance appearance41 = new Appearance();
            Appearance appearance42 = new Appearance();
            Appearance appearance43 = new Appearance();
            Appearance appearance44 = new Appearance();
            Appearance appearance45 = new Appearance();
            Appearance appearance46 = new Appearance();
            Appearance appearance1 = new Appearance();
            Appearance appearance4 = new Appearance();
            Appearance appearance3 = new Appearance();
            Appearance appearance11 = new Appearance();
            Appearance appearance12 = new Appearance();
            Appearance appearance9 = new Appearance();
            Appearance appearance7 = new Appearance();
            Appearance appearance6 = new Appearance();
            Appearance appearance47 = new Appearance();
            Appearance appearance48 = new Appearance();
            Appearance appearance49 = new Appearance();
            Appearance appearance50 = new Appearance();
            Appearance appearance51 = new Appearance();
            Appearance appearance52 = new Appearance();
            Appearance appearance53 = new Appearance();
            Appearance appearance54 = new Appearance();
            Appearance appearance55 = new Appearance();
            Appearance appearance56 = new Appearance();
            Appearance appearance57 = new Appearance();
            Appearance appearance58 = new Appearance();
            Appearance appearance59 = new Appearance();
            appearance15.BackColor = Color.White;
            this.tbFakAdr2.Appearance = appearance15;
            this.tbFakAdr2.BackColor = System.Drawing.Color.White;
            this.tbFakAdr2.Location = new System.Drawing.Point(67, 121);
            this.tbFakAdr2.Name = "tbFakAdr2";
            this.tbFakAdr2.ReadOnly = true;
            this.tbFakAdr2.Size = new System.Drawing.Size(180, 21);
            this.tbFakAdr2.TabIndex = 50;
            appearance16.BackColor = Color.White;
            this.tbFakAdr1.Appearance = appearance16;
            this.tbFakAdr1.BackColor = System.Drawing.Color.White;
            this.tbFakAdr1.Location = new System.Drawing.Point(67, 96);
            this.tbFakAdr1.Name = "tbFakAdr1";
            this.tbFakAdr1.ReadOnly = true;
            this.tbFakAdr1.Size = new System.Drawing.Size(180, 21);
            this.tbFakAdr1.TabIndex = 40;
            appearance17.BackColor = Color.White;
            this.tbFakAtt.Appearance = appearance17;
            this.tbFakAtt.BackColor = System.Drawing.Color.White;
            this.tbFakAtt.Location = new System.Drawing.Point(67, 71);
            this.tbFakAtt.Name = "tbFakAtt";
            this.tbFakAtt.ReadOnly = true;
            this.tbFakAtt.Size = new System.Drawing.Size(180, 21);
            this.tbFakAtt.TabIndex = 30;
            appearance18.BackColor = Color.White;
            this.tbFakNavn.Appearance = appearance18;
            this.tbFakNavn.BackColor = System.Drawing.Color.White;
            this.tbFakNavn.Location = new System.Drawing.Point(67, 46);
            this.tbFakNavn.Name = "tbFakNavn";
            this.tbFakNavn.ReadOnly = true;
            this.tbFakNavn.Size = new System.Drawing.Size(180, 21);
            this.tbFakNavn.TabIndex = 20;
            appearance19.BackColor = Color.White;
            appearance19.BackColorDisabled = Color.White;
            appearance19.ForeColorDisabled = Color.Black;
            appearance19.TextHAlignAsString = "Center";
            this.cbForfald.Appearance = appearance19;
            this.cbForfald.BackColor = System.Drawing.Color.White;
            this.cbForfald.Location = new System.Drawing.Point(864, 46);
            this.cbForfald.Name = "cbForfald";
            this.cbForfald.NonAutoSizeHeight = 21;
            this.cbForfald.ReadOnly = true;
            this.cbForfald.Size = new System.Drawing.Size(106, 21);
            this.cbForfald.TabIndex = 230;
            this.cbForfald.Value = new DateTime(2013, 9, 28, 0, 0, 0, 0);
            appearance20.BackColor = Color.White;
            appearance20.BackColorDisabled = Color.White;
            appearance20.ForeColorDisabled = Color.Black;
            appearance20.TextHAlignAsString = "Center";
            this.cbBilagsDato.Appearance = appearance20;
            this.cbBilagsDato.BackColor = System.Drawing.Color.White;
            this.cbBilagsDato.Location = new System.Drawing.Point(864, 22);
            this.cbBilagsDato.Name = "cbBilagsDato";
            this.cbBilagsDato.NonAutoSizeHeight = 21;
            this.cbBilagsDato.ReadOnly = true;
            this.cbBilagsDato.Size = new System.Drawing.Size(106, 21);
            this.cbBilagsDato.TabIndex = 220;
            this.cbBilagsDato.Value = new DateTime(2013, 9, 28, 0, 0, 0, 0);
            appearance21.BackColor = Color.White;
            appearance21.BackColorDisabled = Color.White;
            appearance21.ForeColor = Color.Black;
            appearance21.ForeColorDisabled = Color.Black;
            this.cbBetaling.Appearance = appearance21;
            appearance22.BackColor = SystemColors.Window;
            appearance22.BorderColor = SystemColors.InactiveCaption;
            this.cbBetaling.DisplayLayout.Appearance = appearance22;
            this.cbBetaling.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.cbBetaling.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance23.BackColor = SystemColors.ActiveBorder;
            appearance23.BackColor2 = SystemColors.ControlDark;
            appearance23.BackGradientStyle = GradientStyle.Vertical;
            appearance23.BorderColor = SystemColors.Window;
            this.cbBetaling.DisplayLayout.GroupByBox.Appearance = appearance23;
            appearance24.ForeColor = SystemColors.GrayText;
            this.cbBetaling.DisplayLayout.GroupByBox.BandLabelAppearance = appearance24;
            this.cbBetaling.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            appearance25.BackColor = SystemColors.ControlLightLight;
            appearance25.BackColor2 = SystemColors.Control;
            appearance25.BackGradientStyle = GradientStyle.Horizontal;
            appearance25.ForeColor = SystemColors.GrayText;
            this.cbBetaling.DisplayLayout.GroupByBox.PromptAppearance = appearance25;
            this.cbBetaling.DisplayLayout.MaxColScrollRegions = 1;
            this.cbBetaling.DisplayLayout.MaxRowScrollRegions = 1;
            appearance26.BackColor = SystemColors.Window;
            appearance26.ForeColor = SystemColors.ControlText;
            this.cbBetaling.DisplayLayout.Override.ActiveCellAppearance = appearance26;
            appearance27.BackColor = SystemColors.Highlight;
            appearance27.ForeColor = SystemColors.HighlightText;
            this.cbBetaling.DisplayLayout.Override.ActiveRowAppearance = appearance27;
            this.cbBetaling.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.cbBetaling.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance28.BackColor = SystemColors.Window;
            this.cbBetaling.DisplayLayout.Override.CardAreaAppearance = appearance28;
            appearance29.BorderColor = Color.Silver;
            appearance29.TextTrimming = TextTrimming.EllipsisCharacter;
            this.cbBetaling.DisplayLayout.Override.CellAppearance = appearance29;
            this.cbBetaling.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.cbBetaling.DisplayLayout.Override.CellPadding = 0;
            appearance30.BackColor = SystemColors.Control;
            appearance30.BackColor2 = SystemColors.ControlDark;
            appearance30.BackGradientAlignment = GradientAlignment.Element;
            appearance30.BackGradientStyle = GradientStyle.Horizontal;
            appearance30.BorderColor = SystemColors.Window;
            this.cbBetaling.DisplayLayout.Override.GroupByRowAppearance = appearance30;
            appearance31.TextHAlignAsString = "Left";
            this.cbBetaling.DisplayLayout.Override.HeaderAppearance = appearance31;
            this.cbBetaling.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.cbBetaling.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance32.BackColor = SystemColors.Window;
            appearance32.BorderColor = Color.Silver;
            this.cbBetaling.DisplayLayout.Override.RowAppearance = appearance32;
            this.cbBetaling.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance33.BackColor = SystemColors.ControlLight;
            this.cbBetaling.DisplayLayout.Override.TemplateAddRowAppearance = appearance33;
            this.cbBetaling.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.cbBetaling.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.cbBetaling.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.cbBetaling.Location = new System.Drawing.Point(339, 97);
            this.cbBetaling.Name = "cbBetaling";
            this.cbBetaling.ReadOnly = true;
            this.cbBetaling.Size = new System.Drawing.Size(180, 22);
            this.cbBetaling.TabIndex = 120;
            this.cbBetaling.InitializeLayout += new InitializeLayoutEventHandler(this.cbBetaling_InitializeLayout);
            appearance34.BackColor = Color.White;
            appearance34.BackColorDisabled = Color.White;
            appearance34.ForeColor = Color.Black;
            appearance34.ForeColorDisabled = Color.Black;
            this.cbFakKundeNr.Appearance = appearance34;
            appearance35.BackColor = SystemColors.Window;
            appearance35.BorderColor = SystemColors.InactiveCaption;
            this.cbFakKundeNr.DisplayLayout.Appearance = appearance35;
            this.cbFakKundeNr.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.cbFakKundeNr.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance36.BackColor = SystemColors.ActiveBorder;
            appearance36.BackColor2 = SystemColors.ControlDark;
            appearance36.BackGradientStyle = GradientStyle.Vertical;
            appearance36.BorderColor = SystemColors.Window;
            this.cbFakKundeNr.DisplayLayout.GroupByBox.Appearance = appearance36;
            appearance37.ForeColor = SystemColors.GrayText;
            this.cbFakKundeNr.DisplayLayout.GroupByBox.BandLabelAppearance = appearance37;
            this.cbFakKundeNr.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            appearance38.BackColor = SystemColors.ControlLightLight;
            appearance38.BackColor2 = SystemColors.Control;
            appearance38.BackGradientStyle = GradientStyle.Horizontal;
            appearance38.ForeColor = SystemColors.GrayText;
            this.cbFakKundeNr.DisplayLayout.GroupByBox.PromptAppearance = appearance38;
            this.cbFakKundeNr.DisplayLayout.MaxColScrollRegions = 1;
            this.cbFakKundeNr.DisplayLayout.MaxRowScrollRegions = 1;
            appearance39.BackColor = SystemColors.Window;
            appearance39.ForeColor = SystemColors.ControlText;
            this.cbFakKundeNr.DisplayLayout.Override.ActiveCellAppearance = appearance39;
            appearance40.BackColor = SystemColors.Highlight;
            appearance40.ForeColor = SystemColors.HighlightText;
            this.cbFakKundeNr.DisplayLayout.Override.ActiveRowAppearance = appearance40;
            this.cbFakKundeNr.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.cbFakKundeNr.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance41.BackColor = SystemColors.Window;
            this.cbFakKundeNr.DisplayLayout.Override.CardAreaAppearance = appearance41;
            appearance42.BorderColor = Color.Silver;
            appearance42.TextTrimming = TextTrimming.EllipsisCharacter;
            this.cbFakKundeNr.DisplayLayout.Override.CellAppearance = appearance42;
            this.cbFakKundeNr.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.cbFakKundeNr.DisplayLayout.Override.CellPadding = 0;
            appearance43.BackColor = SystemColors.Control;
            appearance43.BackColor2 = SystemColors.ControlDark;
            appearance43.BackGradientAlignment = GradientAlignment.Element;
            appearance43.BackGradientStyle = GradientStyle.Horizontal;
            appearance43.BorderColor = SystemColors.Window;
            this.cbFakKundeNr.DisplayLayout.Override.GroupByRowAppearance = appearance43;
            appearance44.TextHAlignAsString = "Left";
            this.cbFakKundeNr.DisplayLayout.Override.HeaderAppearance = appearance44;
            this.cbFakKundeNr.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.cbFakKundeNr.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance45.BackColor = SystemColors.Window;
            appearance45.BorderColor = Color.Silver;
            this.cbFakKundeNr.DisplayLayout.Override.RowAppearance = appearance45;
            this.cbFakKundeNr.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance46.BackColor = SystemColors.ControlLight;
            this.cbFakKundeNr.DisplayLayout.Override.TemplateAddRowAppearance = appearance46;
            this.cbFakKundeNr.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.cbFakKundeNr.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.cbFakKundeNr.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.cbFakKundeNr.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.cbFakKundeNr.Location = new System.Drawing.Point(67, 21);
            this.cbFakKundeNr.Name = "cbFakKundeNr";
            this.cbFakKundeNr.ReadOnly = true;
            this.cbFakKundeNr.Size = new System.Drawing.Size(115, 22);
            this.cbFakKundeNr.TabIndex = 10;
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(259, 102);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(45, 13);
            this.label13.TabIndex = 56;
            this.label13.Text = "Betaling";
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(795, 50);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(39, 13);
            this.label11.TabIndex = 55;
            this.label11.Text = "Forfald";
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(795, 25);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 13);
            this.label10.TabIndex = 54;
            this.label10.Text = "Bilagsdato";
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(259, 51);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(45, 13);
            this.label8.TabIndex = 53;
            this.label8.Text = "Ordrenr.";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 150);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 13);
            this.label6.TabIndex = 52;
            this.label6.Text = "Postnr./by";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 125);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 13);
            this.label5.TabIndex = 51;
            this.label5.Text = "Adresse 2";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 13);
            this.label4.TabIndex = 50;
            this.label4.Text = "Adresse 1";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 13);
            this.label3.TabIndex = 48;
            this.label3.Text = "Att.";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 47;
            this.label2.Text = "Navn";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 46;
            this.label1.Text = "Kundenr.";
            // 
            // ultraSplitter3
            // 
            this.ultraSplitter3.BackColor = System.Drawing.Color.White;
            this.ultraSplitter3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraSplitter3.Location = new System.Drawing.Point(0, 638);
            this.ultraSplitter3.Name = "ultraSplitter3";
            this.ultraSplitter3.RestoreExtent = 60;
            this.ultraSplitter3.Size = new System.Drawing.Size(1433, 8);
            this.ultraSplitter3.TabIndex = 573;
            this.pLinjer.BackColor = System.Drawing.Color.White;
            this.pLinjer.Controls.Add(this.label32);
            this.pLinjer.Controls.Add(this.tbLinjeSubtotal);
            this.pLinjer.Controls.Add(this.label30);
            this.pLinjer.Controls.Add(this.tbAfgiftPrLinje);
            this.pLinjer.Controls.Add(this.tbAfgiftPrEnhed);
            this.pLinjer.Controls.Add(this.label15);
            this.pLinjer.Controls.Add(this.lTotalFakInklMomsFirstLine);
            this.pLinjer.Controls.Add(this.tbLinjeRabatBelob);
            this.pLinjer.Controls.Add(this.tbLinjeTotalBelobInklMoms);
            this.pLinjer.Controls.Add(this.label26);
            this.pLinjer.Controls.Add(this.tbLinjeMomsBelob);
            this.pLinjer.Controls.Add(this.label27);
            this.pLinjer.Controls.Add(this.tbLinjeMomsProcent);
            this.pLinjer.Controls.Add(this.label28);
            this.pLinjer.Controls.Add(this.tbLinjeMomsPligtigBelob);
            this.pLinjer.Controls.Add(this.label29);
            this.pLinjer.Controls.Add(this.lTotalFakInklMomsLine);
            this.pLinjer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pLinjer.Location = new System.Drawing.Point(0, 646);
            this.pLinjer.Name = "pLinjer";
            this.pLinjer.Size = new System.Drawing.Size(1433, 30);
            this.pLinjer.TabIndex = 572;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new System.Drawing.Point(81, 8);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(33, 13);
            this.label32.TabIndex = 49;
            this.label32.Text = "Netto";
            // 
            // tbLinjeSubtotal
            // 
            appearance1.BackColor = Color.White;
            appearance1.BackColorDisabled = Color.White;
            appearance1.FontData.BoldAsString = "False";
            appearance1.FontData.ItalicAsString = "True";
            appearance1.ForeColorDisabled = Color.Black;
            appearance1.TextHAlignAsString = "Right";
            appearance1.TextVAlignAsString = "Middle";
            appearance1.ThemedElementAlpha = Alpha.Transparent;
            this.tbLinjeSubtotal.Appearance = appearance1;
            this.tbLinjeSubtotal.BackColor = System.Drawing.Color.White;
            this.tbLinjeSubtotal.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLinjeSubtotal.Enabled = false;
            this.tbLinjeSubtotal.Location = new System.Drawing.Point(120, 7);
            this.tbLinjeSubtotal.Name = "tbLinjeSubtotal";
            this.tbLinjeSubtotal.Size = new System.Drawing.Size(101, 17);
            this.tbLinjeSubtotal.TabIndex = 50;
            this.tbLinjeSubtotal.TabStop = false;
            this.tbLinjeSubtotal.Text = "0.00";
            this.tbLinjeSubtotal.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeSubtotal.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new System.Drawing.Point(480, 7);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(12, 13);
            this.label30.TabIndex = 48;
            this.label30.Text = "/";
            // 
            // tbAfgiftPrLinje
            // 
            appearance4.BackColorDisabled = Color.White;
            appearance4.FontData.BoldAsString = "False";
            appearance4.FontData.ItalicAsString = "True";
            appearance4.ForeColorDisabled = Color.Black;
            appearance4.TextHAlignAsString = "Left";
            appearance4.TextVAlignAsString = "Middle";
            appearance4.ThemedElementAlpha = Alpha.Transparent;
            this.tbAfgiftPrLinje.Appearance = appearance4;
            this.tbAfgiftPrLinje.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbAfgiftPrLinje.Enabled = false;
            this.tbAfgiftPrLinje.Location = new System.Drawing.Point(498, 7);
            this.tbAfgiftPrLinje.Name = "tbAfgiftPrLinje";
            this.tbAfgiftPrLinje.Size = new System.Drawing.Size(73, 17);
            this.tbAfgiftPrLinje.TabIndex = 47;
            this.tbAfgiftPrLinje.TabStop = false;
            this.tbAfgiftPrLinje.Text = "0.00";
            // 
            // tbAfgiftPrEnhed
            // 
            appearance3.BackColorDisabled = Color.White;
            appearance3.FontData.BoldAsString = "False";
            appearance3.FontData.ItalicAsString = "True";
            appearance3.ForeColorDisabled = Color.Black;
            appearance3.TextHAlignAsString = "Right";
            appearance3.TextVAlignAsString = "Middle";
            appearance3.ThemedElementAlpha = Alpha.Transparent;
            this.tbAfgiftPrEnhed.Appearance = appearance3;
            this.tbAfgiftPrEnhed.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbAfgiftPrEnhed.Enabled = false;
            this.tbAfgiftPrEnhed.Location = new System.Drawing.Point(429, 7);
            this.tbAfgiftPrEnhed.Name = "tbAfgiftPrEnhed";
            this.tbAfgiftPrEnhed.Size = new System.Drawing.Size(45, 17);
            this.tbAfgiftPrEnhed.TabIndex = 46;
            this.tbAfgiftPrEnhed.TabStop = false;
            this.tbAfgiftPrEnhed.Text = "0.00";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(392, 7);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(31, 13);
            this.label15.TabIndex = 45;
            this.label15.Text = "Afgift";
            // 
            // lTotalFakInklMomsFirstLine
            // 
            this.lTotalFakInklMomsFirstLine.AutoSize = true;
            this.lTotalFakInklMomsFirstLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTotalFakInklMomsFirstLine.Location = new System.Drawing.Point(5, 8);
            this.lTotalFakInklMomsFirstLine.Name = "lTotalFakInklMomsFirstLine";
            this.lTotalFakInklMomsFirstLine.Size = new System.Drawing.Size(67, 13);
            this.lTotalFakInklMomsFirstLine.TabIndex = 44;
            this.lTotalFakInklMomsFirstLine.Text = "Valuta (XXX)";
            // 
            // tbLinjeRabatBelob
            // 
            appearance11.BackColorDisabled = Color.White;
            appearance11.FontData.BoldAsString = "False";
            appearance11.FontData.ItalicAsString = "True";
            appearance11.ForeColorDisabled = Color.Black;
            appearance11.TextHAlignAsString = "Right";
            appearance11.TextVAlignAsString = "Middle";
            appearance11.ThemedElementAlpha = Alpha.Transparent;
            this.tbLinjeRabatBelob.Appearance = appearance11;
            this.tbLinjeRabatBelob.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLinjeRabatBelob.Enabled = false;
            this.tbLinjeRabatBelob.Location = new System.Drawing.Point(295, 7);
            this.tbLinjeRabatBelob.Name = "tbLinjeRabatBelob";
            this.tbLinjeRabatBelob.Size = new System.Drawing.Size(67, 17);
            this.tbLinjeRabatBelob.TabIndex = 29;
            this.tbLinjeRabatBelob.TabStop = false;
            this.tbLinjeRabatBelob.Text = "0.00";
            // 
            // tbLinjeTotalBelobInklMoms
            // 
            appearance12.BackColor = Color.White;
            appearance12.BackColorDisabled = Color.White;
            appearance12.FontData.BoldAsString = "False";
            appearance12.FontData.ItalicAsString = "True";
            appearance12.ForeColor = Color.FromArgb(0, 132, 200);
            appearance12.ForeColorDisabled = Color.FromArgb(0, 132, 200);
            appearance12.TextHAlignAsString = "Right";
            appearance12.TextVAlignAsString = "Middle";
            appearance12.ThemedElementAlpha = Alpha.Transparent;
            this.tbLinjeTotalBelobInklMoms.Appearance = appearance12;
            this.tbLinjeTotalBelobInklMoms.BackColor = System.Drawing.Color.White;
            this.tbLinjeTotalBelobInklMoms.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLinjeTotalBelobInklMoms.Enabled = false;
            this.tbLinjeTotalBelobInklMoms.Location = new System.Drawing.Point(1062, 6);
            this.tbLinjeTotalBelobInklMoms.Name = "tbLinjeTotalBelobInklMoms";
            this.tbLinjeTotalBelobInklMoms.Size = new System.Drawing.Size(114, 17);
            this.tbLinjeTotalBelobInklMoms.TabIndex = 35;
            this.tbLinjeTotalBelobInklMoms.TabStop = false;
            this.tbLinjeTotalBelobInklMoms.Text = "0.00";
            this.tbLinjeTotalBelobInklMoms.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeTotalBelobInklMoms.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(227, 8);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(62, 13);
            this.label26.TabIndex = 22;
            this.label26.Text = "Rabatbeløb";
            // 
            // tbLinjeMomsBelob
            // 
            appearance9.BackColor = Color.White;
            appearance9.BackColorDisabled = Color.White;
            appearance9.FontData.BoldAsString = "False";
            appearance9.FontData.ItalicAsString = "True";
            appearance9.ForeColorDisabled = Color.Black;
            appearance9.TextHAlignAsString = "Right";
            appearance9.TextVAlignAsString = "Middle";
            appearance9.ThemedElementAlpha = Alpha.Transparent;
            this.tbLinjeMomsBelob.Appearance = appearance9;
            this.tbLinjeMomsBelob.BackColor = System.Drawing.Color.White;
            this.tbLinjeMomsBelob.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLinjeMomsBelob.Enabled = false;
            this.tbLinjeMomsBelob.Location = new System.Drawing.Point(905, 7);
            this.tbLinjeMomsBelob.Name = "tbLinjeMomsBelob";
            this.tbLinjeMomsBelob.Size = new System.Drawing.Size(114, 17);
            this.tbLinjeMomsBelob.TabIndex = 34;
            this.tbLinjeMomsBelob.TabStop = false;
            this.tbLinjeMomsBelob.Text = "0.00";
            this.tbLinjeMomsBelob.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeMomsBelob.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(590, 9);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(62, 13);
            this.label27.TabIndex = 23;
            this.label27.Text = "Momspligtig";
            // 
            // tbLinjeMomsProcent
            // 
            appearance7.BackColor = Color.White;
            appearance7.BackColorDisabled = Color.White;
            appearance7.FontData.BoldAsString = "False";
            appearance7.FontData.ItalicAsString = "True";
            appearance7.ForeColorDisabled = Color.Black;
            appearance7.TextHAlignAsString = "Center";
            appearance7.TextVAlignAsString = "Middle";
            appearance7.ThemedElementAlpha = Alpha.Transparent;
            this.tbLinjeMomsProcent.Appearance = appearance7;
            this.tbLinjeMomsProcent.BackColor = System.Drawing.Color.White;
            this.tbLinjeMomsProcent.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLinjeMomsProcent.Enabled = false;
            this.tbLinjeMomsProcent.Location = new System.Drawing.Point(813, 7);
            this.tbLinjeMomsProcent.Name = "tbLinjeMomsProcent";
            this.tbLinjeMomsProcent.Size = new System.Drawing.Size(45, 17);
            this.tbLinjeMomsProcent.TabIndex = 33;
            this.tbLinjeMomsProcent.TabStop = false;
            this.tbLinjeMomsProcent.Text = "0.00";
            this.tbLinjeMomsProcent.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeMomsProcent.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(761, 7);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(46, 13);
            this.label28.TabIndex = 24;
            this.label28.Text = "Moms %";
            // 
            // tbLinjeMomsPligtigBelob
            // 
            appearance6.BackColor = Color.White;
            appearance6.BackColorDisabled = Color.White;
            appearance6.FontData.BoldAsString = "False";
            appearance6.FontData.ItalicAsString = "True";
            appearance6.ForeColorDisabled = Color.Black;
            appearance6.TextHAlignAsString = "Right";
            appearance6.TextVAlignAsString = "Middle";
            appearance6.ThemedElementAlpha = Alpha.Transparent;
            this.tbLinjeMomsPligtigBelob.Appearance = appearance6;
            this.tbLinjeMomsPligtigBelob.BackColor = System.Drawing.Color.White;
            this.tbLinjeMomsPligtigBelob.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLinjeMomsPligtigBelob.Enabled = false;
            this.tbLinjeMomsPligtigBelob.Location = new System.Drawing.Point(658, 6);
            this.tbLinjeMomsPligtigBelob.Name = "tbLinjeMomsPligtigBelob";
            this.tbLinjeMomsPligtigBelob.Size = new System.Drawing.Size(97, 17);
            this.tbLinjeMomsPligtigBelob.TabIndex = 32;
            this.tbLinjeMomsPligtigBelob.TabStop = false;
            this.tbLinjeMomsPligtigBelob.Text = "0.00";
            this.tbLinjeMomsPligtigBelob.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeMomsPligtigBelob.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new System.Drawing.Point(864, 8);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(35, 13);
            this.label29.TabIndex = 25;
            this.label29.Text = "Moms";
            // 
            // lTotalFakInklMomsLine
            // 
            this.lTotalFakInklMomsLine.AutoSize = true;
            this.lTotalFakInklMomsLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTotalFakInklMomsLine.Location = new System.Drawing.Point(1025, 8);
            this.lTotalFakInklMomsLine.Name = "lTotalFakInklMomsLine";
            this.lTotalFakInklMomsLine.Size = new System.Drawing.Size(31, 13);
            this.lTotalFakInklMomsLine.TabIndex = 26;
            this.lTotalFakInklMomsLine.Text = "Total";
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.gbDebinfoLev);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(1433, 676);
            // 
            // gbDebinfoLev
            // 
            this.gbDebinfoLev.Controls.Add(this.cb_vat_code);
            this.gbDebinfoLev.Controls.Add(this.label63);
            this.gbDebinfoLev.Controls.Add(this.ultraGrid1);
            this.gbDebinfoLev.Controls.Add(this.label58);
            this.gbDebinfoLev.Controls.Add(this.cb_order_processing);
            this.gbDebinfoLev.Controls.Add(this.tbAlfa3);
            this.gbDebinfoLev.Controls.Add(this.label37);
            this.gbDebinfoLev.Controls.Add(this.tbAlfa2);
            this.gbDebinfoLev.Controls.Add(this.label36);
            this.gbDebinfoLev.Controls.Add(this.tbOpgInfoToThisInvoiceTxt);
            this.gbDebinfoLev.Controls.Add(this.label14);
            this.gbDebinfoLev.Controls.Add(this.label78);
            this.gbDebinfoLev.Controls.Add(this.tbLevBy);
            this.gbDebinfoLev.Controls.Add(this.tbLevPostNr);
            this.gbDebinfoLev.Controls.Add(this.tbLevAdr2);
            this.gbDebinfoLev.Controls.Add(this.tbLevAdr1);
            this.gbDebinfoLev.Controls.Add(this.tbLevAtt);
            this.gbDebinfoLev.Controls.Add(this.tbLevNavn);
            this.gbDebinfoLev.Controls.Add(this.label18);
            this.gbDebinfoLev.Controls.Add(this.label19);
            this.gbDebinfoLev.Controls.Add(this.label20);
            this.gbDebinfoLev.Controls.Add(this.label22);
            this.gbDebinfoLev.Controls.Add(this.label24);
            this.gbDebinfoLev.Controls.Add(this.label31);
            this.gbDebinfoLev.Controls.Add(this.eCompany);
            this.gbDebinfoLev.Controls.Add(this.cbLevNr);
            this.gbDebinfoLev.Controls.Add(this.cbLevering);
            this.gbDebinfoLev.Controls.Add(this.label21);
            this.gbDebinfoLev.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDebinfoLev.Location = new System.Drawing.Point(0, 0);
            this.gbDebinfoLev.Name = "gbDebinfoLev";
            this.gbDebinfoLev.Size = new System.Drawing.Size(1433, 676);
            this.gbDebinfoLev.TabIndex = 566;
            this.gbDebinfoLev.Text = "Leveringskunde indstillinger";
            // 
            // cb_vat_code
            // 
            this.cb_vat_code.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            appearance47.BackColor = System.Drawing.Color.White;
            this.cb_vat_code.Appearance = appearance47;
            this.cb_vat_code.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cb_vat_code.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance48.BackColor = System.Drawing.SystemColors.Window;
            appearance48.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_vat_code.DisplayLayout.Appearance = appearance48;
            this.cb_vat_code.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_vat_code.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance49.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance49.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance49.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance49.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_vat_code.DisplayLayout.GroupByBox.Appearance = appearance49;
            appearance50.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_vat_code.DisplayLayout.GroupByBox.BandLabelAppearance = appearance50;
            this.cb_vat_code.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance51.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance51.BackColor2 = System.Drawing.SystemColors.Control;
            appearance51.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance51.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_vat_code.DisplayLayout.GroupByBox.PromptAppearance = appearance51;
            this.cb_vat_code.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_vat_code.DisplayLayout.MaxRowScrollRegions = 1;
            appearance52.BackColor = System.Drawing.SystemColors.Window;
            appearance52.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_vat_code.DisplayLayout.Override.ActiveCellAppearance = appearance52;
            appearance53.BackColor = System.Drawing.SystemColors.Highlight;
            appearance53.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_vat_code.DisplayLayout.Override.ActiveRowAppearance = appearance53;
            this.cb_vat_code.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_vat_code.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance54.BackColor = System.Drawing.SystemColors.Window;
            this.cb_vat_code.DisplayLayout.Override.CardAreaAppearance = appearance54;
            appearance55.BorderColor = System.Drawing.Color.Silver;
            appearance55.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_vat_code.DisplayLayout.Override.CellAppearance = appearance55;
            this.cb_vat_code.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_vat_code.DisplayLayout.Override.CellPadding = 0;
            appearance56.BackColor = System.Drawing.SystemColors.Control;
            appearance56.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance56.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance56.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance56.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_vat_code.DisplayLayout.Override.GroupByRowAppearance = appearance56;
            appearance57.TextHAlignAsString = "Left";
            this.cb_vat_code.DisplayLayout.Override.HeaderAppearance = appearance57;
            this.cb_vat_code.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_vat_code.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance58.BackColor = System.Drawing.SystemColors.Window;
            appearance58.BorderColor = System.Drawing.Color.Silver;
            this.cb_vat_code.DisplayLayout.Override.RowAppearance = appearance58;
            this.cb_vat_code.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance59.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_vat_code.DisplayLayout.Override.TemplateAddRowAppearance = appearance59;
        }
    }
}
