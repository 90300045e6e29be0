/*
 * Lays out and styles the read-only header fields and the email-address tab page of the order
 * form, and attaches their event handlers.
 */
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Drawing;
using System.ComponentModel;
using SplashScreen;
using System.Collections.Generic;
using Infragistics.Win.Misc;
using Landaro.BusinessLogic;
using System.Linq.Expressions;

namespace Landaro.Kob
{
    public partial class BuyOrderNew_Dev : System.Windows.Forms.Form
    {

        /// <summary>
        /// Each control field used here must already hold an instance. Each Appearance object is
        /// assigned to only one property, so changing one does not restyle another control.
        /// </summary>
        private void InitializeComponentPart3()
        {

            this.btn_change_kreditor.Click += new System.EventHandler(this.btn_change_kreditor_Click);

            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();

            appearance34.BackColor = System.Drawing.Color.White;
            this.tbFakLand.Appearance = appearance34;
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
            this.label45.Size = new System.Drawing.Size(56, 13);
            this.label45.TabIndex = 211;
            this.label45.Text = "Ordretekst";
            // 
            // cbOrdreStatus
            // 
            this.cbOrdreStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = "Oprettet";
            valueListItem1.DisplayText = "Oprettet";
            valueListItem2.DataValue = "Tilbud";
            valueListItem2.DisplayText = "Tilbud";
            valueListItem3.DataValue = "Bekræftet";
            valueListItem3.DisplayText = "Bekræftet";
            valueListItem4.DataValue = "Leveret";
            valueListItem4.DisplayText = "Leveret";
            valueListItem5.DataValue = "Restordre";
            valueListItem5.DisplayText = "Restordre";
            valueListItem6.DataValue = "Faktureret";
            valueListItem6.DisplayText = "Faktureret";
            valueListItem7.DataValue = "Spærret";
            valueListItem7.DisplayText = "Spærret";
            this.cbOrdreStatus.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7});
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
            this.label41.Size = new System.Drawing.Size(63, 13);
            this.label41.TabIndex = 112;
            this.label41.Text = "KreditorRef.";
            // 
            // tbPDFMail_tmp
            // 
            this.tbPDFMail_tmp.AccessibleDescription = "";
            this.tbPDFMail_tmp.AccessibleName = "";
            appearance35.BackColor = System.Drawing.Color.White;
            appearance35.TextHAlignAsString = "Center";
            this.tbPDFMail_tmp.Appearance = appearance35;
            this.tbPDFMail_tmp.BackColor = System.Drawing.Color.White;
            this.tbPDFMail_tmp.Location = new System.Drawing.Point(1379, 56);
            this.tbPDFMail_tmp.Name = "tbPDFMail_tmp";
            this.tbPDFMail_tmp.ReadOnly = true;
            this.tbPDFMail_tmp.Size = new System.Drawing.Size(117, 21);
            this.tbPDFMail_tmp.TabIndex = 20;
            this.tbPDFMail_tmp.Visible = false;
            // 
            // cbBilagsType
            // 
            appearance36.BackColor = System.Drawing.Color.White;
            appearance36.BackColorDisabled = System.Drawing.Color.White;
            appearance36.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance36.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance36.TextHAlignAsString = "Center";
            this.cbBilagsType.Appearance = appearance36;
            this.cbBilagsType.BackColor = System.Drawing.Color.White;
            this.cbBilagsType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbBilagsType.Enabled = false;
            valueListItem8.DataValue = "0";
            valueListItem8.DisplayText = "Ingen type";
            valueListItem9.DataValue = ((short)(1));
            valueListItem9.DisplayText = "Tilbud";
            valueListItem10.DataValue = ((short)(2));
            valueListItem10.DisplayText = "Ordre";
            valueListItem11.DataValue = ((short)(3));
            valueListItem11.DisplayText = "Arbejdsordre";
            valueListItem12.DataValue = ((short)(4));
            valueListItem12.DisplayText = "Faktura";
            valueListItem13.DataValue = ((short)(5));
            valueListItem13.DisplayText = "Kreditnota";
            this.cbBilagsType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem8,
            valueListItem9,
            valueListItem10,
            valueListItem11,
            valueListItem12,
            valueListItem13});
            this.cbBilagsType.LimitToList = true;
            this.cbBilagsType.Location = new System.Drawing.Point(1379, 34);
            this.cbBilagsType.Name = "cbBilagsType";
            this.cbBilagsType.ReadOnly = true;
            this.cbBilagsType.Size = new System.Drawing.Size(30, 21);
            this.cbBilagsType.SyncWithCurrencyManager = true;
            this.cbBilagsType.TabIndex = 10;
            this.cbBilagsType.Visible = false;
            // 
            // cbPrisKode
            // 
            appearance37.BackColor = System.Drawing.Color.White;
            appearance37.BackColorDisabled = System.Drawing.Color.White;
            appearance37.ForeColor = System.Drawing.Color.Black;
            appearance37.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbPrisKode.Appearance = appearance37;
            this.cbPrisKode.AutoSize = false;
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            appearance38.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbPrisKode.DisplayLayout.Appearance = appearance38;
            this.cbPrisKode.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbPrisKode.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance39.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance39.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance39.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance39.BorderColor = System.Drawing.SystemColors.Window;
            this.cbPrisKode.DisplayLayout.GroupByBox.Appearance = appearance39;
            appearance40.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbPrisKode.DisplayLayout.GroupByBox.BandLabelAppearance = appearance40;
            this.cbPrisKode.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance41.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance41.BackColor2 = System.Drawing.SystemColors.Control;
            appearance41.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance41.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbPrisKode.DisplayLayout.GroupByBox.PromptAppearance = appearance41;
            this.cbPrisKode.DisplayLayout.MaxColScrollRegions = 1;
            this.cbPrisKode.DisplayLayout.MaxRowScrollRegions = 1;
            appearance42.BackColor = System.Drawing.SystemColors.Window;
            appearance42.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbPrisKode.DisplayLayout.Override.ActiveCellAppearance = appearance42;
            appearance43.BackColor = System.Drawing.SystemColors.Highlight;
            appearance43.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbPrisKode.DisplayLayout.Override.ActiveRowAppearance = appearance43;
            this.cbPrisKode.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbPrisKode.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance44.BackColor = System.Drawing.SystemColors.Window;
            this.cbPrisKode.DisplayLayout.Override.CardAreaAppearance = appearance44;
            appearance45.BorderColor = System.Drawing.Color.Silver;
            appearance45.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbPrisKode.DisplayLayout.Override.CellAppearance = appearance45;
            this.cbPrisKode.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbPrisKode.DisplayLayout.Override.CellPadding = 0;
            appearance46.BackColor = System.Drawing.SystemColors.Control;
            appearance46.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance46.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance46.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance46.BorderColor = System.Drawing.SystemColors.Window;
            this.cbPrisKode.DisplayLayout.Override.GroupByRowAppearance = appearance46;
            appearance47.TextHAlignAsString = "Left";
            this.cbPrisKode.DisplayLayout.Override.HeaderAppearance = appearance47;
            this.cbPrisKode.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbPrisKode.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance48.BackColor = System.Drawing.SystemColors.Window;
            appearance48.BorderColor = System.Drawing.Color.Silver;
            this.cbPrisKode.DisplayLayout.Override.RowAppearance = appearance48;
            this.cbPrisKode.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance49.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbPrisKode.DisplayLayout.Override.TemplateAddRowAppearance = appearance49;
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
            this.label38.Location = new System.Drawing.Point(1317, 61);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(56, 13);
            this.label38.TabIndex = 94;
            this.label38.Text = "PDF Email";
            this.label38.Visible = false;
            // 
            // cbLevDato
            // 
            appearance50.BackColor = System.Drawing.Color.White;
            appearance50.BackColorDisabled = System.Drawing.Color.White;
            appearance50.ForeColorDisabled = System.Drawing.Color.Black;
            appearance50.TextHAlignAsString = "Center";
            this.cbLevDato.Appearance = appearance50;
            this.cbLevDato.BackColor = System.Drawing.Color.White;
            this.cbLevDato.Location = new System.Drawing.Point(574, 84);
            this.cbLevDato.Name = "cbLevDato";
            this.cbLevDato.NonAutoSizeHeight = 21;
            this.cbLevDato.ReadOnly = true;
            this.cbLevDato.Size = new System.Drawing.Size(106, 21);
            this.cbLevDato.TabIndex = 240;
            this.cbLevDato.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(501, 87);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(48, 13);
            this.label23.TabIndex = 86;
            this.label23.Text = "Levering";
            // 
            // tbBilagsnr
            // 
            appearance51.BackColor = System.Drawing.Color.White;
            appearance51.ForeColor = System.Drawing.Color.Black;
            appearance51.ForeColorDisabled = System.Drawing.Color.Black;
            appearance51.TextHAlignAsString = "Center";
            this.tbBilagsnr.Appearance = appearance51;
            this.tbBilagsnr.BackColor = System.Drawing.Color.White;
            this.tbBilagsnr.Location = new System.Drawing.Point(315, 33);
            this.tbBilagsnr.Name = "tbBilagsnr";
            this.tbBilagsnr.ReadOnly = true;
            this.tbBilagsnr.Size = new System.Drawing.Size(180, 21);
            this.tbBilagsnr.TabIndex = 11;
            // 
            // tbFakBy
            // 
            appearance52.BackColor = System.Drawing.Color.White;
            this.tbFakBy.Appearance = appearance52;
            this.tbFakBy.BackColor = System.Drawing.Color.White;
            this.tbFakBy.Location = new System.Drawing.Point(126, 133);
            this.tbFakBy.Name = "tbFakBy";
            this.tbFakBy.ReadOnly = true;
            this.tbFakBy.Size = new System.Drawing.Size(120, 21);
            this.tbFakBy.TabIndex = 7;
            // 
            // tbFakPostNr
            // 
            appearance53.BackColor = System.Drawing.Color.White;
            this.tbFakPostNr.Appearance = appearance53;
            this.tbFakPostNr.BackColor = System.Drawing.Color.White;
            this.tbFakPostNr.Location = new System.Drawing.Point(66, 133);
            this.tbFakPostNr.Name = "tbFakPostNr";
            this.tbFakPostNr.ReadOnly = true;
            this.tbFakPostNr.Size = new System.Drawing.Size(54, 21);
            this.tbFakPostNr.TabIndex = 6;
            this.tbFakPostNr.Leave += new System.EventHandler(this.tbFakPostNr_Leave);
            // 
            // tbFakAdr2
            // 
            appearance54.BackColor = System.Drawing.Color.White;
            this.tbFakAdr2.Appearance = appearance54;
            this.tbFakAdr2.BackColor = System.Drawing.Color.White;
            this.tbFakAdr2.Location = new System.Drawing.Point(66, 108);
            this.tbFakAdr2.Name = "tbFakAdr2";
            this.tbFakAdr2.ReadOnly = true;
            this.tbFakAdr2.Size = new System.Drawing.Size(180, 21);
            this.tbFakAdr2.TabIndex = 5;
            // 
            // tbFakAdr1
            // 
            appearance55.BackColor = System.Drawing.Color.White;
            this.tbFakAdr1.Appearance = appearance55;
            this.tbFakAdr1.BackColor = System.Drawing.Color.White;
            this.tbFakAdr1.Location = new System.Drawing.Point(66, 83);
            this.tbFakAdr1.Name = "tbFakAdr1";
            this.tbFakAdr1.ReadOnly = true;
            this.tbFakAdr1.Size = new System.Drawing.Size(180, 21);
            this.tbFakAdr1.TabIndex = 4;
            // 
            // tbFakAtt
            // 
            appearance56.BackColor = System.Drawing.Color.White;
            this.tbFakAtt.Appearance = appearance56;
            this.tbFakAtt.BackColor = System.Drawing.Color.White;
            this.tbFakAtt.Location = new System.Drawing.Point(66, 58);
            this.tbFakAtt.Name = "tbFakAtt";
            this.tbFakAtt.ReadOnly = true;
            this.tbFakAtt.Size = new System.Drawing.Size(180, 21);
            this.tbFakAtt.TabIndex = 3;
            // 
            // tbFakNavn
            // 
            appearance57.BackColor = System.Drawing.Color.White;
            this.tbFakNavn.Appearance = appearance57;
            this.tbFakNavn.BackColor = System.Drawing.Color.White;
            this.tbFakNavn.Location = new System.Drawing.Point(66, 33);
            this.tbFakNavn.Name = "tbFakNavn";
            this.tbFakNavn.ReadOnly = true;
            this.tbFakNavn.Size = new System.Drawing.Size(180, 21);
            this.tbFakNavn.TabIndex = 2;
            // 
            // cbForfald
            // 
            appearance58.BackColor = System.Drawing.Color.White;
            appearance58.BackColorDisabled = System.Drawing.Color.White;
            appearance58.ForeColorDisabled = System.Drawing.Color.Black;
            appearance58.TextHAlignAsString = "Center";
            this.cbForfald.Appearance = appearance58;
            this.cbForfald.BackColor = System.Drawing.Color.White;
            this.cbForfald.Location = new System.Drawing.Point(574, 58);
            this.cbForfald.Name = "cbForfald";
            this.cbForfald.NonAutoSizeHeight = 21;
            this.cbForfald.ReadOnly = true;
            this.cbForfald.Size = new System.Drawing.Size(106, 21);
            this.cbForfald.TabIndex = 17;
            this.cbForfald.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);
            // 
            // cbBilagsDato
            // 
            appearance59.BackColor = System.Drawing.Color.White;
            appearance59.BackColorDisabled = System.Drawing.Color.White;
            appearance59.ForeColorDisabled = System.Drawing.Color.Black;
            appearance59.TextHAlignAsString = "Center";
            this.cbBilagsDato.Appearance = appearance59;
            this.cbBilagsDato.BackColor = System.Drawing.Color.White;
            this.cbBilagsDato.Location = new System.Drawing.Point(574, 33);
            this.cbBilagsDato.Name = "cbBilagsDato";
            this.cbBilagsDato.NonAutoSizeHeight = 21;
            this.cbBilagsDato.ReadOnly = true;
            this.cbBilagsDato.Size = new System.Drawing.Size(106, 21);
            this.cbBilagsDato.TabIndex = 16;
            this.cbBilagsDato.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);
            // 
            // cbBetaling
            // 
            appearance60.BackColor = System.Drawing.Color.White;
            appearance60.BackColorDisabled = System.Drawing.Color.White;
            appearance60.ForeColor = System.Drawing.Color.Black;
            appearance60.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbBetaling.Appearance = appearance60;
            this.cbBetaling.AutoSize = false;
            appearance61.BackColor = System.Drawing.SystemColors.Window;
            appearance61.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbBetaling.DisplayLayout.Appearance = appearance61;
            this.cbBetaling.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbBetaling.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance62.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance62.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance62.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance62.BorderColor = System.Drawing.SystemColors.Window;
            this.cbBetaling.DisplayLayout.GroupByBox.Appearance = appearance62;
            appearance63.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbBetaling.DisplayLayout.GroupByBox.BandLabelAppearance = appearance63;
            this.cbBetaling.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance64.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance64.BackColor2 = System.Drawing.SystemColors.Control;
            appearance64.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance64.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbBetaling.DisplayLayout.GroupByBox.PromptAppearance = appearance64;
            this.cbBetaling.DisplayLayout.MaxColScrollRegions = 1;
            this.cbBetaling.DisplayLayout.MaxRowScrollRegions = 1;
            appearance65.BackColor = System.Drawing.SystemColors.Window;
            appearance65.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbBetaling.DisplayLayout.Override.ActiveCellAppearance = appearance65;
            appearance66.BackColor = System.Drawing.SystemColors.Highlight;
            appearance66.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbBetaling.DisplayLayout.Override.ActiveRowAppearance = appearance66;
            this.cbBetaling.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbBetaling.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance67.BackColor = System.Drawing.SystemColors.Window;
            this.cbBetaling.DisplayLayout.Override.CardAreaAppearance = appearance67;
            appearance68.BorderColor = System.Drawing.Color.Silver;
            appearance68.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbBetaling.DisplayLayout.Override.CellAppearance = appearance68;
            this.cbBetaling.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbBetaling.DisplayLayout.Override.CellPadding = 0;
            appearance69.BackColor = System.Drawing.SystemColors.Control;
            appearance69.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance69.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance69.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance69.BorderColor = System.Drawing.SystemColors.Window;
            this.cbBetaling.DisplayLayout.Override.GroupByRowAppearance = appearance69;
            appearance70.TextHAlignAsString = "Left";
            this.cbBetaling.DisplayLayout.Override.HeaderAppearance = appearance70;
            this.cbBetaling.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbBetaling.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance71.BackColor = System.Drawing.SystemColors.Window;
            appearance71.BorderColor = System.Drawing.Color.Silver;
            this.cbBetaling.DisplayLayout.Override.RowAppearance = appearance71;
            this.cbBetaling.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance72.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbBetaling.DisplayLayout.Override.TemplateAddRowAppearance = appearance72;
            this.cbBetaling.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbBetaling.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbBetaling.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbBetaling.Location = new System.Drawing.Point(315, 82);
            this.cbBetaling.Name = "cbBetaling";
            this.cbBetaling.ReadOnly = true;
            this.cbBetaling.Size = new System.Drawing.Size(180, 22);
            this.cbBetaling.TabIndex = 13;
            this.cbBetaling.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbBetaling_InitializeLayout);
            // 
            // cbFakKundeNr
            // 
            appearance73.BackColor = System.Drawing.Color.White;
            appearance73.BackColorDisabled = System.Drawing.Color.White;
            appearance73.ForeColor = System.Drawing.Color.Black;
            appearance73.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbFakKundeNr.Appearance = appearance73;
            this.cbFakKundeNr.AutoSize = false;
            appearance74.BackColor = System.Drawing.SystemColors.Window;
            appearance74.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbFakKundeNr.DisplayLayout.Appearance = appearance74;
            this.cbFakKundeNr.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbFakKundeNr.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance75.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance75.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance75.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance75.BorderColor = System.Drawing.SystemColors.Window;
            this.cbFakKundeNr.DisplayLayout.GroupByBox.Appearance = appearance75;
            appearance76.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbFakKundeNr.DisplayLayout.GroupByBox.BandLabelAppearance = appearance76;
            this.cbFakKundeNr.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance77.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance77.BackColor2 = System.Drawing.SystemColors.Control;
            appearance77.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance77.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbFakKundeNr.DisplayLayout.GroupByBox.PromptAppearance = appearance77;
            this.cbFakKundeNr.DisplayLayout.MaxColScrollRegions = 1;
            this.cbFakKundeNr.DisplayLayout.MaxRowScrollRegions = 1;
            appearance78.BackColor = System.Drawing.SystemColors.Window;
            appearance78.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbFakKundeNr.DisplayLayout.Override.ActiveCellAppearance = appearance78;
            appearance79.BackColor = System.Drawing.SystemColors.Highlight;
            appearance79.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbFakKundeNr.DisplayLayout.Override.ActiveRowAppearance = appearance79;
            this.cbFakKundeNr.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbFakKundeNr.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance80.BackColor = System.Drawing.SystemColors.Window;
            this.cbFakKundeNr.DisplayLayout.Override.CardAreaAppearance = appearance80;
            appearance81.BorderColor = System.Drawing.Color.Silver;
            appearance81.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbFakKundeNr.DisplayLayout.Override.CellAppearance = appearance81;
            this.cbFakKundeNr.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbFakKundeNr.DisplayLayout.Override.CellPadding = 0;
            appearance82.BackColor = System.Drawing.SystemColors.Control;
            appearance82.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance82.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance82.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance82.BorderColor = System.Drawing.SystemColors.Window;
            this.cbFakKundeNr.DisplayLayout.Override.GroupByRowAppearance = appearance82;
            appearance83.TextHAlignAsString = "Left";
            this.cbFakKundeNr.DisplayLayout.Override.HeaderAppearance = appearance83;
            this.cbFakKundeNr.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbFakKundeNr.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance84.BackColor = System.Drawing.SystemColors.Window;
            appearance84.BorderColor = System.Drawing.Color.Silver;
            this.cbFakKundeNr.DisplayLayout.Override.RowAppearance = appearance84;
            this.cbFakKundeNr.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance85.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbFakKundeNr.DisplayLayout.Override.TemplateAddRowAppearance = appearance85;
            this.cbFakKundeNr.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbFakKundeNr.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbFakKundeNr.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbFakKundeNr.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.cbFakKundeNr.Location = new System.Drawing.Point(66, 8);
            this.cbFakKundeNr.Name = "cbFakKundeNr";
            this.cbFakKundeNr.ReadOnly = true;
            this.cbFakKundeNr.Size = new System.Drawing.Size(115, 21);
            this.cbFakKundeNr.TabIndex = 1;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(252, 87);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(45, 13);
            this.label13.TabIndex = 56;
            this.label13.Text = "Betaling";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(501, 62);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(39, 13);
            this.label11.TabIndex = 55;
            this.label11.Text = "Forfald";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(501, 37);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 13);
            this.label10.TabIndex = 54;
            this.label10.Text = "Bilagsdato";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(252, 37);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(47, 13);
            this.label8.TabIndex = 53;
            this.label8.Text = "Bilagsnr.";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 137);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 13);
            this.label6.TabIndex = 52;
            this.label6.Text = "Postnr./by";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 112);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 13);
            this.label5.TabIndex = 51;
            this.label5.Text = "Adresse";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 86);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 13);
            this.label4.TabIndex = 50;
            this.label4.Text = "Adresse";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 13);
            this.label3.TabIndex = 48;
            this.label3.Text = "Att.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 47;
            this.label2.Text = "Navn";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(5, 12);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(50, 13);
            this.label18.TabIndex = 46;
            this.label18.Text = "Kundenr.";
            // 
            // tbRound
            // 
            this.tbRound.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbRound.Enabled = false;
            this.tbRound.Location = new System.Drawing.Point(735, 36);
            this.tbRound.Name = "tbRound";
            this.tbRound.ReadOnly = true;
            this.tbRound.Size = new System.Drawing.Size(34, 17);
            this.tbRound.TabIndex = 5010;
            this.tbRound.TabStop = false;
            this.tbRound.UseAppStyling = false;
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.gb_emailadr);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(1520, 576);
            // 
            // gb_emailadr
            // 
            this.gb_emailadr.Controls.Add(this.label70);
            this.gb_emailadr.Controls.Add(this.tbx_email_p_delivery_note);
            this.gb_emailadr.Controls.Add(this.label67);
            this.gb_emailadr.Controls.Add(this.tbx_email_p_requisition);
            this.gb_emailadr.Controls.Add(this.label68);
            this.gb_emailadr.Controls.Add(this.tbx_email_p_request);
            this.gb_emailadr.Controls.Add(this.label66);
            this.gb_emailadr.Controls.Add(this.tbx_email_p_default);
            this.gb_emailadr.Controls.Add(this.label65);
            this.gb_emailadr.Location = new System.Drawing.Point(5, 3);
            this.gb_emailadr.Name = "gb_emailadr";
            this.gb_emailadr.Size = new System.Drawing.Size(372, 189);
            this.gb_emailadr.TabIndex = 656;
            this.gb_emailadr.Text = "Send til Email-adresser.";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(103, 49);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(232, 13);
            this.label70.TabIndex = 688;
            this.label70.Text = "Bliver sendt til hvis specifik email ikke er udfyldt.";
            // 
            // tbx_email_p_delivery_note
            // 
            appearance86.BackColor = System.Drawing.Color.White;
            this.tbx_email_p_delivery_note.Appearance = appearance86;
            this.tbx_email_p_delivery_note.BackColor = System.Drawing.Color.White;
            this.tbx_email_p_delivery_note.Location = new System.Drawing.Point(106, 132);
            this.tbx_email_p_delivery_note.MaxLength = 100;
            this.tbx_email_p_delivery_note.Name = "tbx_email_p_delivery_note";
            this.tbx_email_p_delivery_note.ReadOnly = true;
            this.tbx_email_p_delivery_note.Size = new System.Drawing.Size(260, 21);
            this.tbx_email_p_delivery_note.TabIndex = 684;
            this.tbx_email_p_delivery_note.Tag = "Generalt - Navn";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(8, 136);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(64, 13);
            this.label67.TabIndex = 683;
            this.label67.Text = "Følgeseddel";
            // 
            // tbx_email_p_requisition
            // 
            appearance87.BackColor = System.Drawing.Color.White;
            this.tbx_email_p_requisition.Appearance = appearance87;
            this.tbx_email_p_requisition.BackColor = System.Drawing.Color.White;
            this.tbx_email_p_requisition.Location = new System.Drawing.Point(106, 105);
            this.tbx_email_p_requisition.MaxLength = 100;
            this.tbx_email_p_requisition.Name = "tbx_email_p_requisition";
            this.tbx_email_p_requisition.ReadOnly = true;
            this.tbx_email_p_requisition.Size = new System.Drawing.Size(260, 21);
            this.tbx_email_p_requisition.TabIndex = 682;
            this.tbx_email_p_requisition.Tag = "Generalt - Navn";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(8, 109);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(59, 13);
            this.label68.TabIndex = 681;
            this.label68.Text = "Rekvisition";
            // 
            // tbx_email_p_request
            // 
            appearance88.BackColor = System.Drawing.Color.White;
            this.tbx_email_p_request.Appearance = appearance88;
            this.tbx_email_p_request.BackColor = System.Drawing.Color.White;
            this.tbx_email_p_request.Location = new System.Drawing.Point(106, 78);
            this.tbx_email_p_request.MaxLength = 100;
            this.tbx_email_p_request.Name = "tbx_email_p_request";
            this.tbx_email_p_request.ReadOnly = true;
            this.tbx_email_p_request.Size = new System.Drawing.Size(260, 21);
            this.tbx_email_p_request.TabIndex = 680;
            this.tbx_email_p_request.Tag = "Generalt - Navn";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(8, 82);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(73, 13);
            this.label66.TabIndex = 679;
            this.label66.Text = "Forespørgelse";
            // 
            // tbx_email_p_default
            // 
            appearance89.BackColor = System.Drawing.Color.White;
            this.tbx_email_p_default.Appearance = appearance89;
            this.tbx_email_p_default.BackColor = System.Drawing.Color.White;
            this.tbx_email_p_default.Location = new System.Drawing.Point(106, 25);
            this.tbx_email_p_default.MaxLength = 100;
            this.tbx_email_p_default.Name = "tbx_email_p_default";
            this.tbx_email_p_default.ReadOnly = true;
            this.tbx_email_p_default.Size = new System.Drawing.Size(260, 21);
            this.tbx_email_p_default.TabIndex = 678;
            this.tbx_email_p_default.Tag = "Generalt - Navn";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(8, 29);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(50, 13);
            this.label65.TabIndex = 677;
            this.label65.Text = "Standard";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.gbPage2);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(1520, 576);
            // 
            // gbPage2
            // 
            this.gbPage2.Controls.Add(this.tbx_ship_to_id);
            this.gbPage2.Controls.Add(this.label35);
            this.gbPage2.Controls.Add(this.label58);
            this.gbPage2.Controls.Add(this.cb_order_processing);
            this.gbPage2.Controls.Add(this.label32);
            this.gbPage2.Controls.Add(this.label78);
            this.gbPage2.Controls.Add(this.tbLevBy);
        }
    }
}
