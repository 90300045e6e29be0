namespace Landaro.Shared_forms
{
    using Functions;
    using Parameters;
    using DAL;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinMaskedEdit;
    using Infragistics.Win.UltraWinTabControl;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using Landaro.Mailservice;
    using Landaro.MailService;
    using Landaro.DAL;
    using Landaro.Functions;
    using static Landaro.Functions.BTFunctions;
    using Appearance = Infragistics.Win.Appearance;

    public partial class SalesOrder : Form
    {
        private void InitializeComponentPart4()
        {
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
            Appearance appearance47 = new Appearance();
            Appearance appearance48 = new Appearance();
            Appearance appearance49 = new Appearance();
            Appearance appearance50 = new Appearance();
            Appearance appearance51 = new Appearance();
            Appearance appearance52 = new Appearance();
            Appearance appearance53 = new Appearance();
            Appearance appearance54 = new Appearance();

            appearance19.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance19.BackColor2 = System.Drawing.SystemColors.Control;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance19.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbPrisKode.DisplayLayout.GroupByBox.PromptAppearance = appearance19;
            this.cbPrisKode.DisplayLayout.MaxColScrollRegions = 1;
            this.cbPrisKode.DisplayLayout.MaxRowScrollRegions = 1;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbPrisKode.DisplayLayout.Override.ActiveCellAppearance = appearance20;
            appearance21.BackColor = System.Drawing.SystemColors.Highlight;
            appearance21.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbPrisKode.DisplayLayout.Override.ActiveRowAppearance = appearance21;
            this.cbPrisKode.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbPrisKode.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            this.cbPrisKode.DisplayLayout.Override.CardAreaAppearance = appearance22;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            appearance23.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbPrisKode.DisplayLayout.Override.CellAppearance = appearance23;
            this.cbPrisKode.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbPrisKode.DisplayLayout.Override.CellPadding = 0;
            appearance24.BackColor = System.Drawing.SystemColors.Control;
            appearance24.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance24.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance24.BorderColor = System.Drawing.SystemColors.Window;
            this.cbPrisKode.DisplayLayout.Override.GroupByRowAppearance = appearance24;
            appearance25.TextHAlignAsString = "Left";
            this.cbPrisKode.DisplayLayout.Override.HeaderAppearance = appearance25;
            this.cbPrisKode.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbPrisKode.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.BorderColor = System.Drawing.Color.Silver;
            this.cbPrisKode.DisplayLayout.Override.RowAppearance = appearance26;
            this.cbPrisKode.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance27.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbPrisKode.DisplayLayout.Override.TemplateAddRowAppearance = appearance27;
            this.cbPrisKode.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbPrisKode.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbPrisKode.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbPrisKode.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbPrisKode.Location = new System.Drawing.Point(351, 122);
            this.cbPrisKode.Name = "cbPrisKode";
            this.cbPrisKode.ReadOnly = true;
            this.cbPrisKode.Size = new System.Drawing.Size(180, 22);
            this.cbPrisKode.TabIndex = 17;
            this.cbPrisKode.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbPrisKode_InitializeLayout);

            this.tbEankontakt.AccessibleDescription = "";
            this.tbEankontakt.AccessibleName = "";
            this.tbEankontakt.Location = new System.Drawing.Point(627, 73);
            this.tbEankontakt.Name = "tbEankontakt";
            this.tbEankontakt.ReadOnly = true;
            this.tbEankontakt.Size = new System.Drawing.Size(180, 21);
            this.tbEankontakt.TabIndex = 25;

            this.tbEAN.AccessibleDescription = "";
            this.tbEAN.AccessibleName = "";
            this.tbEAN.Location = new System.Drawing.Point(627, 48);
            this.tbEAN.Name = "tbEAN";
            this.tbEAN.ReadOnly = true;
            this.tbEAN.Size = new System.Drawing.Size(180, 21);
            this.tbEAN.TabIndex = 24;

            this.tbOrdreReference.AccessibleDescription = "";
            this.tbOrdreReference.AccessibleName = "";
            this.tbOrdreReference.Enabled = false;
            this.tbOrdreReference.Location = new System.Drawing.Point(351, 73);
            this.tbOrdreReference.Name = "tbOrdreReference";
            this.tbOrdreReference.ReadOnly = true;
            this.tbOrdreReference.Size = new System.Drawing.Size(180, 21);
            this.tbOrdreReference.TabIndex = 15;

            this.tbBilagsNr.Enabled = false;
            this.tbBilagsNr.Location = new System.Drawing.Point(351, 48);
            this.tbBilagsNr.Name = "tbBilagsNr";
            this.tbBilagsNr.ReadOnly = true;
            this.tbBilagsNr.Size = new System.Drawing.Size(180, 21);
            this.tbBilagsNr.TabIndex = 14;

            this.tbFakBy.Location = new System.Drawing.Point(136, 148);
            this.tbFakBy.Name = "tbFakBy";
            this.tbFakBy.ReadOnly = true;
            this.tbFakBy.Size = new System.Drawing.Size(120, 21);
            this.tbFakBy.TabIndex = 10;

            this.tbFakPostNr.Location = new System.Drawing.Point(76, 148);
            this.tbFakPostNr.Name = "tbFakPostNr";
            this.tbFakPostNr.ReadOnly = true;
            this.tbFakPostNr.Size = new System.Drawing.Size(54, 21);
            this.tbFakPostNr.TabIndex = 9;
            this.tbFakPostNr.Leave += new System.EventHandler(this.tbFakPostNr_Leave);

            this.tbFakAdr2.Location = new System.Drawing.Point(76, 123);
            this.tbFakAdr2.Name = "tbFakAdr2";
            this.tbFakAdr2.ReadOnly = true;
            this.tbFakAdr2.Size = new System.Drawing.Size(180, 21);
            this.tbFakAdr2.TabIndex = 8;

            this.tbFakAdr1.Location = new System.Drawing.Point(76, 98);
            this.tbFakAdr1.Name = "tbFakAdr1";
            this.tbFakAdr1.ReadOnly = true;
            this.tbFakAdr1.Size = new System.Drawing.Size(180, 21);
            this.tbFakAdr1.TabIndex = 7;

            this.tbFakAtt.Location = new System.Drawing.Point(76, 73);
            this.tbFakAtt.Name = "tbFakAtt";
            this.tbFakAtt.ReadOnly = true;
            this.tbFakAtt.Size = new System.Drawing.Size(180, 21);
            this.tbFakAtt.TabIndex = 6;

            this.tbFakNavn.Location = new System.Drawing.Point(76, 48);
            this.tbFakNavn.Name = "tbFakNavn";
            this.tbFakNavn.ReadOnly = true;
            this.tbFakNavn.Size = new System.Drawing.Size(180, 21);
            this.tbFakNavn.TabIndex = 5;

            appearance28.BackColor = System.Drawing.SystemColors.Window;
            appearance28.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbBetaling.DisplayLayout.Appearance = appearance28;
            this.cbBetaling.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbBetaling.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance29.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance29.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance29.BorderColor = System.Drawing.SystemColors.Window;
            this.cbBetaling.DisplayLayout.GroupByBox.Appearance = appearance29;
            appearance30.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbBetaling.DisplayLayout.GroupByBox.BandLabelAppearance = appearance30;
            this.cbBetaling.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance31.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance31.BackColor2 = System.Drawing.SystemColors.Control;
            appearance31.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance31.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbBetaling.DisplayLayout.GroupByBox.PromptAppearance = appearance31;
            this.cbBetaling.DisplayLayout.MaxColScrollRegions = 1;
            this.cbBetaling.DisplayLayout.MaxRowScrollRegions = 1;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            appearance32.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbBetaling.DisplayLayout.Override.ActiveCellAppearance = appearance32;
            appearance33.BackColor = System.Drawing.SystemColors.Highlight;
            appearance33.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbBetaling.DisplayLayout.Override.ActiveRowAppearance = appearance33;
            this.cbBetaling.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbBetaling.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance34.BackColor = System.Drawing.SystemColors.Window;
            this.cbBetaling.DisplayLayout.Override.CardAreaAppearance = appearance34;
            appearance35.BorderColor = System.Drawing.Color.Silver;
            appearance35.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbBetaling.DisplayLayout.Override.CellAppearance = appearance35;
            this.cbBetaling.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbBetaling.DisplayLayout.Override.CellPadding = 0;
            appearance36.BackColor = System.Drawing.SystemColors.Control;
            appearance36.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance36.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance36.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance36.BorderColor = System.Drawing.SystemColors.Window;
            this.cbBetaling.DisplayLayout.Override.GroupByRowAppearance = appearance36;
            appearance37.TextHAlignAsString = "Left";
            this.cbBetaling.DisplayLayout.Override.HeaderAppearance = appearance37;
            this.cbBetaling.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbBetaling.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            appearance38.BorderColor = System.Drawing.Color.Silver;
            this.cbBetaling.DisplayLayout.Override.RowAppearance = appearance38;
            this.cbBetaling.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance39.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbBetaling.DisplayLayout.Override.TemplateAddRowAppearance = appearance39;
            this.cbBetaling.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbBetaling.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbBetaling.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbBetaling.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbBetaling.Location = new System.Drawing.Point(351, 97);
            this.cbBetaling.Name = "cbBetaling";
            this.cbBetaling.ReadOnly = true;
            this.cbBetaling.Size = new System.Drawing.Size(180, 22);
            this.cbBetaling.TabIndex = 16;
            this.cbBetaling.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbBetaling_InitializeLayout);

            appearance40.BackColor = System.Drawing.SystemColors.Window;
            appearance40.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbFakKundeNr.DisplayLayout.Appearance = appearance40;
            this.cbFakKundeNr.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbFakKundeNr.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance41.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance41.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance41.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance41.BorderColor = System.Drawing.SystemColors.Window;
            this.cbFakKundeNr.DisplayLayout.GroupByBox.Appearance = appearance41;
            appearance42.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbFakKundeNr.DisplayLayout.GroupByBox.BandLabelAppearance = appearance42;
            this.cbFakKundeNr.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance43.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance43.BackColor2 = System.Drawing.SystemColors.Control;
            appearance43.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance43.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbFakKundeNr.DisplayLayout.GroupByBox.PromptAppearance = appearance43;
            this.cbFakKundeNr.DisplayLayout.MaxColScrollRegions = 1;
            this.cbFakKundeNr.DisplayLayout.MaxRowScrollRegions = 1;
            appearance44.BackColor = System.Drawing.SystemColors.Window;
            appearance44.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbFakKundeNr.DisplayLayout.Override.ActiveCellAppearance = appearance44;
            appearance45.BackColor = System.Drawing.SystemColors.Highlight;
            appearance45.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbFakKundeNr.DisplayLayout.Override.ActiveRowAppearance = appearance45;
            this.cbFakKundeNr.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbFakKundeNr.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance46.BackColor = System.Drawing.SystemColors.Window;
            this.cbFakKundeNr.DisplayLayout.Override.CardAreaAppearance = appearance46;
            appearance47.BorderColor = System.Drawing.Color.Silver;
            appearance47.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbFakKundeNr.DisplayLayout.Override.CellAppearance = appearance47;
            this.cbFakKundeNr.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbFakKundeNr.DisplayLayout.Override.CellPadding = 0;
            appearance48.BackColor = System.Drawing.SystemColors.Control;
            appearance48.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance48.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance48.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance48.BorderColor = System.Drawing.SystemColors.Window;
            this.cbFakKundeNr.DisplayLayout.Override.GroupByRowAppearance = appearance48;
            appearance49.TextHAlignAsString = "Left";
            this.cbFakKundeNr.DisplayLayout.Override.HeaderAppearance = appearance49;
            this.cbFakKundeNr.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbFakKundeNr.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance50.BackColor = System.Drawing.SystemColors.Window;
            appearance50.BorderColor = System.Drawing.Color.Silver;
            this.cbFakKundeNr.DisplayLayout.Override.RowAppearance = appearance50;
            this.cbFakKundeNr.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance51.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbFakKundeNr.DisplayLayout.Override.TemplateAddRowAppearance = appearance51;
            this.cbFakKundeNr.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbFakKundeNr.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbFakKundeNr.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbFakKundeNr.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.cbFakKundeNr.Location = new System.Drawing.Point(76, 22);
            this.cbFakKundeNr.Name = "cbFakKundeNr";
            this.cbFakKundeNr.ReadOnly = true;
            this.cbFakKundeNr.Size = new System.Drawing.Size(114, 22);
            this.cbFakKundeNr.TabIndex = 4;

            this.Lbl_BookBy.AutoSize = true;
            this.Lbl_BookBy.Location = new System.Drawing.Point(1015, 26);
            this.Lbl_BookBy.Name = "Lbl_BookBy";
            this.Lbl_BookBy.Size = new System.Drawing.Size(53, 14);
            this.Lbl_BookBy.TabIndex = 5094;
            this.Lbl_BookBy.Text = "Bogført af";

            this.ultraLabel29.AutoSize = true;
            this.ultraLabel29.Location = new System.Drawing.Point(1015, 53);
            this.ultraLabel29.Name = "ultraLabel29";
            this.ultraLabel29.Size = new System.Drawing.Size(36, 14);
            this.ultraLabel29.TabIndex = 5093;
            this.ultraLabel29.Text = "Valuta";

            this.ultraLabel30.AutoSize = true;
            this.ultraLabel30.Location = new System.Drawing.Point(1015, 78);
            this.ultraLabel30.Name = "ultraLabel30";
            this.ultraLabel30.Size = new System.Drawing.Size(51, 14);
            this.ultraLabel30.TabIndex = 5092;
            this.ultraLabel30.Text = "Proforma";

            this.lblDepartments.AutoSize = true;
            this.lblDepartments.Location = new System.Drawing.Point(819, 151);
            this.lblDepartments.Name = "lblDepartments";
            this.lblDepartments.Size = new System.Drawing.Size(45, 14);
            this.lblDepartments.TabIndex = 5088;
            this.lblDepartments.Text = "Afdeling";

            this.ultraLabel25.AutoSize = true;
            this.ultraLabel25.Location = new System.Drawing.Point(818, 176);
            this.ultraLabel25.Name = "ultraLabel25";
            this.ultraLabel25.Size = new System.Drawing.Size(41, 14);
            this.ultraLabel25.TabIndex = 5090;
            this.ultraLabel25.Text = "Sælger";

            this.ultraLabel26.AutoSize = true;
            this.ultraLabel26.Location = new System.Drawing.Point(819, 126);
            this.ultraLabel26.Name = "ultraLabel26";
            this.ultraLabel26.Size = new System.Drawing.Size(58, 14);
            this.ultraLabel26.TabIndex = 5089;
            this.ultraLabel26.Text = "Dimension";

            this.ultraLabel27.AutoSize = true;
            this.ultraLabel27.Location = new System.Drawing.Point(819, 201);
            this.ultraLabel27.Name = "ultraLabel27";
            this.ultraLabel27.Size = new System.Drawing.Size(44, 14);
            this.ultraLabel27.TabIndex = 5091;
            this.ultraLabel27.Text = "Jobtype";

            this.ultraLabel21.AutoSize = true;
            this.ultraLabel21.Location = new System.Drawing.Point(818, 76);
            this.ultraLabel21.Name = "ultraLabel21";
            this.ultraLabel21.Size = new System.Drawing.Size(48, 14);
            this.ultraLabel21.TabIndex = 5086;
            this.ultraLabel21.Text = "Levering";

            this.ultraLabel22.AutoSize = true;
            this.ultraLabel22.Location = new System.Drawing.Point(818, 26);
            this.ultraLabel22.Name = "ultraLabel22";
            this.ultraLabel22.Size = new System.Drawing.Size(28, 14);
            this.ultraLabel22.TabIndex = 5085;
            this.ultraLabel22.Text = "Dato";

            this.ultraLabel23.AutoSize = true;
            this.ultraLabel23.Location = new System.Drawing.Point(819, 101);
            this.ultraLabel23.Name = "ultraLabel23";
            this.ultraLabel23.Size = new System.Drawing.Size(42, 14);
            this.ultraLabel23.TabIndex = 5087;
            this.ultraLabel23.Text = "Gruppe";

            appearance52.TextHAlignAsString = "Center";
            appearance52.TextVAlignAsString = "Middle";
            this.LblStatus.Appearance = appearance52;
            this.LblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.LblStatus.Location = new System.Drawing.Point(268, 22);
            this.LblStatus.Name = "LblStatus";
            this.LblStatus.Size = new System.Drawing.Size(263, 23);
            this.LblStatus.TabIndex = 13;
            this.LblStatus.Text = "Status";

            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(268, 51);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(72, 14);
            this.ultraLabel4.TabIndex = 5062;
            this.ultraLabel4.Text = "Dokument nr.";

            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Location = new System.Drawing.Point(268, 76);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(53, 14);
            this.ultraLabel8.TabIndex = 5066;
            this.ultraLabel8.Text = "Vores ref.";

            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Location = new System.Drawing.Point(268, 101);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(45, 14);
            this.ultraLabel7.TabIndex = 5065;
            this.ultraLabel7.Text = "Betaling";

            this.ultraLabel17.AutoSize = true;
            this.ultraLabel17.Location = new System.Drawing.Point(268, 126);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(48, 14);
            this.ultraLabel17.TabIndex = 5074;
            this.ultraLabel17.Text = "Priskode";

            this.LblAlfa1.AutoSize = true;
            this.LblAlfa1.Location = new System.Drawing.Point(268, 151);
            this.LblAlfa1.Name = "LblAlfa1";
            this.LblAlfa1.Size = new System.Drawing.Size(60, 14);
            this.LblAlfa1.TabIndex = 5076;
            this.LblAlfa1.Text = "Ordrettekst";

            this.LblAlfa2.AutoSize = true;
            this.LblAlfa2.Location = new System.Drawing.Point(268, 176);
            this.LblAlfa2.Name = "LblAlfa2";
            this.LblAlfa2.Size = new System.Drawing.Size(46, 14);
            this.LblAlfa2.TabIndex = 5075;
            this.LblAlfa2.Text = "Tekst(1)";

            this.LblAlfa3.AutoSize = true;
            this.LblAlfa3.Location = new System.Drawing.Point(268, 201);
            this.LblAlfa3.Name = "LblAlfa3";
            this.LblAlfa3.Size = new System.Drawing.Size(46, 14);
            this.LblAlfa3.TabIndex = 5077;
            this.LblAlfa3.Text = "Tekst(2)";

            this.ultraLabel14.AutoSize = true;
            this.ultraLabel14.Location = new System.Drawing.Point(7, 176);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(29, 14);
            this.ultraLabel14.TabIndex = 5072;
            this.ultraLabel14.Text = "Land";

            this.ultraLabel13.AutoSize = true;
            this.ultraLabel13.Location = new System.Drawing.Point(7, 201);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(29, 14);
            this.ultraLabel13.TabIndex = 5071;
            this.ultraLabel13.Text = "Type";

            this.ultraLabel12.AutoSize = true;
            this.ultraLabel12.Location = new System.Drawing.Point(7, 151);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(55, 14);
            this.ultraLabel12.TabIndex = 5070;
            this.ultraLabel12.Text = "Postnr./by";

            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.Location = new System.Drawing.Point(7, 101);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(55, 14);
            this.ultraLabel9.TabIndex = 5067;
            this.ultraLabel9.Text = "Adresse 1";

            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(7, 126);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(55, 14);
            this.ultraLabel6.TabIndex = 5064;
            this.ultraLabel6.Text = "Adresse 2";

            this.ultraLabel15.AutoSize = true;
            this.ultraLabel15.Location = new System.Drawing.Point(7, 26);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(50, 14);
            this.ultraLabel15.TabIndex = 5073;
            this.ultraLabel15.Text = "Kundenr.";

            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(7, 51);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(31, 14);
            this.ultraLabel5.TabIndex = 5063;
            this.ultraLabel5.Text = "Navn";

            this.ultraLabel10.AutoSize = true;
            this.ultraLabel10.Location = new System.Drawing.Point(7, 76);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(21, 14);
            this.ultraLabel10.TabIndex = 5068;
            this.ultraLabel10.Tag = "";
            this.ultraLabel10.Text = "Att.";

            this.ultraLabel16.AutoSize = true;
            this.ultraLabel16.Location = new System.Drawing.Point(540, 76);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(81, 14);
            this.ultraLabel16.TabIndex = 5078;
            this.ultraLabel16.Text = "Ordrereference";

            this.ultraLabel18.AutoSize = true;
            this.ultraLabel18.Location = new System.Drawing.Point(540, 101);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(66, 14);
            this.ultraLabel18.TabIndex = 5080;
            this.ultraLabel18.Text = "Finanskonto";

            this.ultraLabel11.AutoSize = true;
            this.ultraLabel11.Location = new System.Drawing.Point(540, 51);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(77, 14);
            this.ultraLabel11.TabIndex = 5079;
            this.ultraLabel11.Text = "GLN / CVR nr.";

            this.ultraLabel19.AutoSize = true;
            this.ultraLabel19.Location = new System.Drawing.Point(540, 126);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(85, 14);
            this.ultraLabel19.TabIndex = 5082;
            this.ultraLabel19.Text = "Kundereference";

            this.LblAlfa4.AutoSize = true;
            this.LblAlfa4.Location = new System.Drawing.Point(540, 176);
            this.LblAlfa4.Name = "LblAlfa4";
            this.LblAlfa4.Size = new System.Drawing.Size(46, 14);
            this.LblAlfa4.TabIndex = 5081;
            this.LblAlfa4.Text = "Tekst(3)";

            this.LblAlfa5.AutoSize = true;
            this.LblAlfa5.Location = new System.Drawing.Point(540, 201);
            this.LblAlfa5.Name = "LblAlfa5";
            this.LblAlfa5.Size = new System.Drawing.Size(46, 14);
            this.LblAlfa5.TabIndex = 5083;
            this.LblAlfa5.Text = "Tekst(4)";

            this.ultraLabel20.AutoSize = true;
            this.ultraLabel20.Location = new System.Drawing.Point(818, 51);
            this.ultraLabel20.Name = "ultraLabel20";
            this.ultraLabel20.Size = new System.Drawing.Size(39, 14);
            this.ultraLabel20.TabIndex = 5084;
            this.ultraLabel20.Text = "Forfald";

            this.CbPrintInvoice.AutoSize = true;
            this.CbPrintInvoice.Location = new System.Drawing.Point(542, 25);
            this.CbPrintInvoice.Name = "CbPrintInvoice";
            this.CbPrintInvoice.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CbPrintInvoice.Size = new System.Drawing.Size(82, 17);
            this.CbPrintInvoice.TabIndex = 21;
            this.CbPrintInvoice.Tag = "Print faktura";
            this.CbPrintInvoice.Text = "Print faktura";

            this.CbOioInvoice.AutoSize = true;
            this.CbOioInvoice.Location = new System.Drawing.Point(638, 25);
            this.CbOioInvoice.Name = "CbOioInvoice";
            this.CbOioInvoice.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CbOioInvoice.Size = new System.Drawing.Size(67, 17);
            this.CbOioInvoice.TabIndex = 22;
            this.CbOioInvoice.Tag = "E-faktura";
            this.CbOioInvoice.Text = "E-faktura";

            this.CbEmailInvoice.AutoSize = true;
            this.CbEmailInvoice.Location = new System.Drawing.Point(718, 25);
            this.CbEmailInvoice.Name = "CbEmailInvoice";
            this.CbEmailInvoice.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CbEmailInvoice.Size = new System.Drawing.Size(91, 17);
            this.CbEmailInvoice.TabIndex = 23;
            this.CbEmailInvoice.Tag = "E-mail faktura";
            this.CbEmailInvoice.Text = "E-mail faktura";

            this.Line.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Line.Location = new System.Drawing.Point(0, 494);
            this.Line.Name = "Line";
            this.Line.Size = new System.Drawing.Size(1476, 119);
            this.Line.TabIndex = 698;
            this.Line.Text = "Line";
            this.Line.Visible = false;
            this.Line.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.Line_InitializeLayout);

            this.splitter_line.BackColor = System.Drawing.Color.White;
            this.splitter_line.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter_line.Location = new System.Drawing.Point(0, 613);
            this.splitter_line.Name = "splitter_line";
            this.splitter_line.RestoreExtent = 60;
            this.splitter_line.Size = new System.Drawing.Size(1476, 8);
            this.splitter_line.TabIndex = 573;

            // PnlLines panel and components
            this.PnlLines.ClientArea.Controls.Add((System.Windows.Forms.Control)this.ultraLabel45);
            this.PnlLines.ClientArea.Controls.Add((System.Windows.Forms.Control)this.l_LinjeTotalFakAntal);
            this.PnlLines.ClientArea.Controls.Add((System.Windows.Forms.Control)this.lTotalFakInklMomsLine);
            this.PnlLines.ClientArea.Controls.Add((System.Windows.Forms.Control)this.l_LinjeTotalLevAntal);
            this.PnlLines.ClientArea.Controls.Add((System.Windows.Forms.Control)this.ultraLabel72);
            this.PnlLines.ClientArea.Controls.Add((System.Windows.Forms.Control)this.ultraLabel38);
            this.PnlLines.ClientArea.Controls.Add((System.Windows.Forms.Control)this.ultraLabel69);
            this.PnlLines.ClientArea.Controls.Add((System.Windows.Forms.Control)this.ultraLabel28);
            this.PnlLines.ClientArea.Controls.Add((System.Windows.Forms.Control)this.ultraLabel24);
            this.PnlLines.ClientArea.Controls.Add((System.Windows.Forms.Control)this.tbLinjeTotalFakAntal);
            this.PnlLines.ClientArea.Controls.Add((System.Windows.Forms.Control)this.tbLinjeTotalLevAntal);
            this.PnlLines.ClientArea.Controls.Add((System.Windows.Forms.Control)this.tbLinjeMomsPligtigBelob);
            this.PnlLines.ClientArea.Controls.Add((System.Windows.Forms.Control)this.tbLinjeSubtotal);
            this.PnlLines.ClientArea.Controls.Add((System.Windows.Forms.Control)this.tbLinjeMomsProcent);
            this.PnlLines.ClientArea.Controls.Add((System.Windows.Forms.Control)this.tbAfgiftPrLinje);
            this.PnlLines.ClientArea.Controls.Add((System.Windows.Forms.Control)this.tbLinjeMomsBelob);
            this.PnlLines.ClientArea.Controls.Add((System.Windows.Forms.Control)this.tbAfgiftPrEnhed);
            this.PnlLines.ClientArea.Controls.Add((System.Windows.Forms.Control)this.tbLinjeTotalBelobInklMoms);
            this.PnlLines.ClientArea.Controls.Add((System.Windows.Forms.Control)this.tbLinjeRabatBelob);
            this.PnlLines.ClientArea.Controls.Add((System.Windows.Forms.Control)this.lTotalFakInklMomsFirstLine);
            this.PnlLines.ClientArea.Controls.Add((System.Windows.Forms.Control)this.ultraLabel68);
            this.PnlLines.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PnlLines.Location = new System.Drawing.Point(0, 621);
            this.PnlLines.Name = "PnlLines";
            this.PnlLines.Size = new System.Drawing.Size(1476, 55);
            this.PnlLines.TabIndex = 699;

            this.ultraLabel45.AutoSize = true;
            this.ultraLabel45.Location = new System.Drawing.Point(479, 10);
            this.ultraLabel45.Name = "ultraLabel45";
            this.ultraLabel45.Size = new System.Drawing.Size(7, 14);
            this.ultraLabel45.TabIndex = 5047;
            this.ultraLabel45.Text = "/";

            this.l_LinjeTotalFakAntal.AutoSize = true;
            this.l_LinjeTotalFakAntal.Location = new System.Drawing.Point(1032, 32);
            this.l_LinjeTotalFakAntal.Name = "l_LinjeTotalFakAntal";
            this.l_LinjeTotalFakAntal.Size = new System.Drawing.Size(56, 14);
            this.l_LinjeTotalFakAntal.TabIndex = 5046;
            this.l_LinjeTotalFakAntal.Text = "Faktureret";

            this.lTotalFakInklMomsLine.AutoSize = true;
            this.lTotalFakInklMomsLine.Location = new System.Drawing.Point(1059, 9);
            this.lTotalFakInklMomsLine.Name = "lTotalFakInklMomsLine";
            this.lTotalFakInklMomsLine.Size = new System.Drawing.Size(29, 14);
            this.lTotalFakInklMomsLine.TabIndex = 5045;
            this.lTotalFakInklMomsLine.Text = "Total";

            this.l_LinjeTotalLevAntal.AutoSize = true;
            this.l_LinjeTotalLevAntal.Location = new System.Drawing.Point(859, 32);
            this.l_LinjeTotalLevAntal.Name = "l_LinjeTotalLevAntal";
            this.l_LinjeTotalLevAntal.Size = new System.Drawing.Size(42, 14);
            this.l_LinjeTotalLevAntal.TabIndex = 5044;
            this.l_LinjeTotalLevAntal.Text = "Leveret";

            this.ultraLabel72.AutoSize = true;
            this.ultraLabel72.Location = new System.Drawing.Point(866, 9);
            this.ultraLabel72.Name = "ultraLabel72";
            this.ultraLabel72.Size = new System.Drawing.Size(35, 14);
            this.ultraLabel72.TabIndex = 5043;
            this.ultraLabel72.Text = "Moms";

            this.ultraLabel38.AutoSize = true;
            this.ultraLabel38.Location = new System.Drawing.Point(576, 9);
            this.ultraLabel38.Name = "ultraLabel38";
            this.ultraLabel38.Size = new System.Drawing.Size(65, 14);
            this.ultraLabel38.TabIndex = 5042;
            this.ultraLabel38.Text = "Momspligtig";

            this.ultraLabel69.AutoSize = true;
            this.ultraLabel69.Location = new System.Drawing.Point(387, 9);
            this.ultraLabel69.Name = "ultraLabel69";
            this.ultraLabel69.Size = new System.Drawing.Size(30, 14);
            this.ultraLabel69.TabIndex = 5040;
            this.ultraLabel69.Text = "Afgift";

            this.ultraLabel28.AutoSize = true;
            this.ultraLabel28.Location = new System.Drawing.Point(94, 9);
            this.ultraLabel28.Name = "ultraLabel28";
            this.ultraLabel28.Size = new System.Drawing.Size(31, 14);
            this.ultraLabel28.TabIndex = 5039;
            this.ultraLabel28.Text = "Netto";

            this.ultraLabel24.AutoSize = true;
            this.ultraLabel24.Location = new System.Drawing.Point(242, 9);
            this.ultraLabel24.Name = "ultraLabel24";
            this.ultraLabel24.Size = new System.Drawing.Size(62, 14);
            this.ultraLabel24.TabIndex = 5038;
            this.ultraLabel24.Text = "Rabatbeløb";

            appearance53.FontData.BoldAsString = "False";
            appearance53.FontData.ItalicAsString = "True";
            appearance53.ForeColorDisabled = System.Drawing.Color.Black;
            appearance53.TextHAlignAsString = "Right";
            appearance53.TextVAlignAsString = "Middle";
            appearance53.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeTotalFakAntal.Appearance = appearance53;
            this.tbLinjeTotalFakAntal.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tbLinjeTotalFakAntal.Enabled = false;
            this.tbLinjeTotalFakAntal.Location = new System.Drawing.Point(1092, 31);
            this.tbLinjeTotalFakAntal.Name = "tbLinjeTotalFakAntal";
            this.tbLinjeTotalFakAntal.Size = new System.Drawing.Size(114, 17);
            this.tbLinjeTotalFakAntal.TabIndex = 54;
            this.tbLinjeTotalFakAntal.TabStop = false;
            this.tbLinjeTotalFakAntal.Text = "0.00";
            this.tbLinjeTotalFakAntal.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeTotalFakAntal.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;

            appearance54.FontData.BoldAsString = "False";
            appearance54.FontData.ItalicAsString = "True";
            appearance54.ForeColorDisabled = System.Drawing.Color.Black;
            appearance54.TextHAlignAsString = "Right";
            appearance54.TextVAlignAsString = "Middle";
            appearance54.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeTotalLevAntal.Appearance = appearance54;
        }
    }
}
