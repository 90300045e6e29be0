using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Reports;
using Landaro.Parameters;
using Landaro.EDI;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Landaro.Salg.Classes;
using Infragistics.Shared;
using Infragistics.Win.Misc;
using Landaro.Mailservice;
using Landaro.MailService;
 

namespace Landaro.Salg
{
    public partial class sales_order_form_dev : System.Windows.Forms.Form
    {
        /// <summary>
        /// Lays out the order header fields; nearly all are read-only or disabled, so users cannot
        /// type into them here.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.Collections.Generic.List<Infragistics.Win.ValueListItem> ha = new System.Collections.Generic.List<Infragistics.Win.ValueListItem>() { new Infragistics.Win.ValueListItem((short)0, "Ingen type") , new Infragistics.Win.ValueListItem((short)1, "Tilbud") , new Infragistics.Win.ValueListItem((short)2, "Ordre") , new Infragistics.Win.ValueListItem((short)3, "Arbejdsordre") , new Infragistics.Win.ValueListItem((short)4, "Faktura") , new Infragistics.Win.ValueListItem((short)5, "Kreditnota") };
            this.cbBilagsType.Items.AddRange(ha.ToArray());
            this.cbBilagsType.LimitToList = true;
            this.cbBilagsType.Location = new System.Drawing.Point(976, 140);
            this.cbBilagsType.Name = "cbBilagsType";
            this.cbBilagsType.ReadOnly = true;
            this.cbBilagsType.Size = new System.Drawing.Size(15, 21);
            this.cbBilagsType.SyncWithCurrencyManager = true;
            this.cbBilagsType.TabIndex = 90;
            this.cbBilagsType.Visible = false;

            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(795, 126);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(63, 13);
            this.label12.TabIndex = 5006;
            this.label12.Text = "Fakturatype";

            Infragistics.Win.Appearance hb = new Infragistics.Win.Appearance();
            hb.BackColor = System.Drawing.Color.White;
            this.cbGruppe.Appearance = hb;
            this.cbGruppe.BackColor = System.Drawing.Color.White;
            this.cbGruppe.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbGruppe.Location = new System.Drawing.Point(864, 96);
            this.cbGruppe.Name = "cbGruppe";
            this.cbGruppe.Size = new System.Drawing.Size(106, 21);
            this.cbGruppe.TabIndex = 5004;
            this.cbGruppe.Tag = "Generalt - Gruppe";
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(795, 100);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(45, 13);
            this.label7.TabIndex = 5003;
            this.label7.Text = "Gruppe:";

            // lErrorText
            Infragistics.Win.Appearance hc = new Infragistics.Win.Appearance();
            hc.BackColor = System.Drawing.Color.Transparent;
            hc.ForeColor = System.Drawing.Color.Red;
            hc.TextHAlignAsString = "Left";
            this.lErrorText.Appearance = hc;
            this.lErrorText.AutoSize = true;
            this.lErrorText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lErrorText.Location = new System.Drawing.Point(608, 178);
            this.lErrorText.Name = "lErrorText";
            this.lErrorText.Size = new System.Drawing.Size(75, 14);
            this.lErrorText.TabIndex = 5002;
            this.lErrorText.Tag = "F5";
            this.lErrorText.Text = "Fejlinfomation";
            this.lErrorText.UseAppStyling = false;
            this.lErrorText.Visible = false;

            // label49
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(795, 150);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(37, 13);
            this.label49.TabIndex = 1015;
            this.label49.Text = "Valuta";

            // tbValutaInvoice
            Infragistics.Win.Appearance hd = new Infragistics.Win.Appearance();
            hd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));;
            hd.TextHAlignAsString = "Center";
            this.tbValutaInvoice.Appearance = hd;
            this.tbValutaInvoice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));;
            this.tbValutaInvoice.Enabled = false;
            this.tbValutaInvoice.Location = new System.Drawing.Point(864, 146);
            this.tbValutaInvoice.Name = "tbValutaInvoice";
            this.tbValutaInvoice.ReadOnly = true;
            this.tbValutaInvoice.Size = new System.Drawing.Size(48, 21);
            this.tbValutaInvoice.TabIndex = 1014;
            this.tbValutaInvoice.TabStop = false;

            // btn_change_debitor
            Infragistics.Win.Appearance he = new Infragistics.Win.Appearance();
            he.Image = global::Landaro.Salg.Properties.Resources.change;
            this.btn_change_debitor.Appearance = he;
            this.btn_change_debitor.Location = new System.Drawing.Point(187, 20);
            this.btn_change_debitor.Name = "btn_change_debitor";
            this.btn_change_debitor.Size = new System.Drawing.Size(60, 20);
            this.btn_change_debitor.TabIndex = 1013;
            this.btn_change_debitor.Text = "skift";
            this.btn_change_debitor.UseOsThemes = DefaultableBoolean.False;
            this.btn_change_debitor.Click += new System.EventHandler(this.btn_change_debitor_Click);

            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(10, 177);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(31, 13);
            this.label47.TabIndex = 252;
            this.label47.Text = "Land";

            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(531, 101);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(65, 13);
            this.label42.TabIndex = 219;
            this.label42.Text = "Finanskonto";

            this.tbAlfa1.Location = new System.Drawing.Point(339, 175);
            this.tbAlfa1.Name = "tbAlfa1";
            this.tbAlfa1.ReadOnly = true;
            this.tbAlfa1.Size = new System.Drawing.Size(263, 21);
            this.tbAlfa1.TabIndex = 250;
            this.tbAlfa1.UseAppStyling = false;

            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(531, 23);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(67, 13);
            this.label46.TabIndex = 217;
            this.label46.Text = "Print faktura:";

            this.cb_PrintFak.AutoSize = true;
            this.cb_PrintFak.Location = new System.Drawing.Point(598, 24);
            this.cb_PrintFak.Name = "cb_PrintFak";
            this.cb_PrintFak.Size = new System.Drawing.Size(15, 14);
            this.cb_PrintFak.TabIndex = 140;
            this.cb_PrintFak.UseVisualStyleBackColor = true;

            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(624, 23);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(59, 13);
            this.label40.TabIndex = 215;
            this.label40.Text = "E - faktura:";

            this.cb_EFak.AutoSize = true;
            this.cb_EFak.Location = new System.Drawing.Point(683, 24);
            this.cb_EFak.Name = "cb_EFak";
            this.cb_EFak.Size = new System.Drawing.Size(15, 14);
            this.cb_EFak.TabIndex = 150;
            this.cb_EFak.UseVisualStyleBackColor = true;

            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(259, 177);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(34, 13);
            this.label45.TabIndex = 211;
            this.label45.Text = "Tekst";

            this.cbOrdreStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbOrdreStatus.Enabled = false;
            this.cbOrdreStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            System.Collections.Generic.List<Infragistics.Win.ValueListItem> hf = new System.Collections.Generic.List<Infragistics.Win.ValueListItem>() { new Infragistics.Win.ValueListItem("Oprettet", "Oprettet") , new Infragistics.Win.ValueListItem("Tilbud", "Tilbud") , new Infragistics.Win.ValueListItem("Bekræftet", "Bekræftet") , new Infragistics.Win.ValueListItem("Leveret", "Leveret") , new Infragistics.Win.ValueListItem("Restordre", "Restordre") , new Infragistics.Win.ValueListItem("Faktureret", "Faktureret") , new Infragistics.Win.ValueListItem("Spærret", "Spærret") };
            this.cbOrdreStatus.Items.AddRange(hf.ToArray());
            this.cbOrdreStatus.Location = new System.Drawing.Point(339, 20);
            this.cbOrdreStatus.Name = "cbOrdreStatus";
            this.cbOrdreStatus.ReadOnly = true;
            this.cbOrdreStatus.Size = new System.Drawing.Size(180, 21);
            this.cbOrdreStatus.TabIndex = 80;

            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(259, 24);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(37, 13);
            this.label43.TabIndex = 116;
            this.label43.Text = "Status";

            // tbEanFinKonto
            Infragistics.Win.Appearance hg = new Infragistics.Win.Appearance();
            hg.BackColor = System.Drawing.Color.White;
            hg.ForeColor = System.Drawing.SystemColors.GrayText;
            hg.ForeColorDisabled = System.Drawing.Color.Black;
            hg.TextHAlignAsString = "Center";
            this.tbEanFinKonto.Appearance = hg;
            this.tbEanFinKonto.AccessibleDescription = "";
            this.tbEanFinKonto.AccessibleName = "";
            this.tbEanFinKonto.BackColor = System.Drawing.Color.White;
            this.tbEanFinKonto.Enabled = false;
            this.tbEanFinKonto.Location = new System.Drawing.Point(607, 96);
            this.tbEanFinKonto.Name = "tbEanFinKonto";
            this.tbEanFinKonto.ReadOnly = true;
            this.tbEanFinKonto.Size = new System.Drawing.Size(180, 21);
            this.tbEanFinKonto.TabIndex = 190;

            // tbKundeRef
            Infragistics.Win.Appearance hh = new Infragistics.Win.Appearance();
            hh.ForeColor = System.Drawing.SystemColors.GrayText;
            hh.ForeColorDisabled = System.Drawing.Color.Black;
            hh.TextHAlignAsString = "Center";
            this.tbKundeRef.Appearance = hh;
            this.tbKundeRef.AccessibleDescription = "";
            this.tbKundeRef.AccessibleName = "";
            this.tbKundeRef.Enabled = false;
            this.tbKundeRef.Location = new System.Drawing.Point(607, 121);
            this.tbKundeRef.Name = "tbKundeRef";
            this.tbKundeRef.ReadOnly = true;
            this.tbKundeRef.Size = new System.Drawing.Size(180, 21);
            this.tbKundeRef.TabIndex = 200;

            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(531, 126);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(53, 13);
            this.label41.TabIndex = 112;
            this.label41.Text = "Kunderef.";

            this.tbPDFMail_tmp.AccessibleDescription = "";
            this.tbPDFMail_tmp.AccessibleName = "";
            this.tbPDFMail_tmp.Location = new System.Drawing.Point(607, 146);
            this.tbPDFMail_tmp.Name = "tbPDFMail_tmp";
            this.tbPDFMail_tmp.ReadOnly = true;
            this.tbPDFMail_tmp.Size = new System.Drawing.Size(180, 21);
            this.tbPDFMail_tmp.TabIndex = 210;
            this.tbPDFMail_tmp.Visible = false;

            // cbPrisKode
            Infragistics.Win.Appearance hi = new Infragistics.Win.Appearance();
            hi.BackColor = System.Drawing.Color.White;
            hi.BackColorDisabled = System.Drawing.Color.White;
            hi.ForeColor = System.Drawing.Color.Black;
            hi.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbPrisKode.Appearance = hi;
            Infragistics.Win.Appearance hj = new Infragistics.Win.Appearance();
            hj.BackColor = System.Drawing.SystemColors.Window;
            hj.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbPrisKode.DisplayLayout.Appearance = hj;
            this.cbPrisKode.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbPrisKode.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            Infragistics.Win.Appearance hk = new Infragistics.Win.Appearance();
            hk.BackColor = System.Drawing.SystemColors.ActiveBorder;
            hk.BackColor2 = System.Drawing.SystemColors.ControlDark;
            hk.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            hk.BorderColor = System.Drawing.SystemColors.Window;
            this.cbPrisKode.DisplayLayout.GroupByBox.Appearance = hk;
            Infragistics.Win.Appearance hl = new Infragistics.Win.Appearance();
            hl.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbPrisKode.DisplayLayout.GroupByBox.BandLabelAppearance = hl;
            this.cbPrisKode.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            Infragistics.Win.Appearance hm = new Infragistics.Win.Appearance();
            hm.BackColor = System.Drawing.SystemColors.ControlLightLight;
            hm.BackColor2 = System.Drawing.SystemColors.Control;
            hm.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            hm.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbPrisKode.DisplayLayout.GroupByBox.PromptAppearance = hm;
            this.cbPrisKode.DisplayLayout.MaxColScrollRegions = 1;
            this.cbPrisKode.DisplayLayout.MaxRowScrollRegions = 1;
            Infragistics.Win.Appearance hn = new Infragistics.Win.Appearance();
            hn.BackColor = System.Drawing.SystemColors.Window;
            hn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbPrisKode.DisplayLayout.Override.ActiveCellAppearance = hn;
            Infragistics.Win.Appearance ho = new Infragistics.Win.Appearance();
            ho.BackColor = System.Drawing.SystemColors.Highlight;
            ho.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbPrisKode.DisplayLayout.Override.ActiveRowAppearance = ho;
            this.cbPrisKode.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbPrisKode.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            Infragistics.Win.Appearance hp = new Infragistics.Win.Appearance();
            hp.BackColor = System.Drawing.SystemColors.Window;
            this.cbPrisKode.DisplayLayout.Override.CardAreaAppearance = hp;
            Infragistics.Win.Appearance hq = new Infragistics.Win.Appearance();
            hq.BorderColor = System.Drawing.Color.Silver;
            hq.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbPrisKode.DisplayLayout.Override.CellAppearance = hq;
            this.cbPrisKode.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbPrisKode.DisplayLayout.Override.CellPadding = 0;
            Infragistics.Win.Appearance hr = new Infragistics.Win.Appearance();
            hr.BackColor = System.Drawing.SystemColors.Control;
            hr.BackColor2 = System.Drawing.SystemColors.ControlDark;
            hr.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            hr.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            hr.BorderColor = System.Drawing.SystemColors.Window;
            this.cbPrisKode.DisplayLayout.Override.GroupByRowAppearance = hr;
            Infragistics.Win.Appearance hs = new Infragistics.Win.Appearance();
            hs.TextHAlignAsString = "Left";
            this.cbPrisKode.DisplayLayout.Override.HeaderAppearance = hs;
            this.cbPrisKode.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbPrisKode.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            Infragistics.Win.Appearance ht = new Infragistics.Win.Appearance();
            ht.BackColor = System.Drawing.SystemColors.Window;
            ht.BorderColor = System.Drawing.Color.Silver;
            this.cbPrisKode.DisplayLayout.Override.RowAppearance = ht;
            this.cbPrisKode.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            Infragistics.Win.Appearance hu = new Infragistics.Win.Appearance();
            hu.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbPrisKode.DisplayLayout.Override.TemplateAddRowAppearance = hu;
            this.cbPrisKode.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbPrisKode.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbPrisKode.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbPrisKode.Location = new System.Drawing.Point(339, 122);
            this.cbPrisKode.Name = "cbPrisKode";
            this.cbPrisKode.ReadOnly = true;
            this.cbPrisKode.Size = new System.Drawing.Size(180, 22);
            this.cbPrisKode.TabIndex = 130;
            this.cbPrisKode.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbPrisKode_InitializeLayout);

            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(259, 126);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(78, 13);
            this.label25.TabIndex = 105;
            this.label25.Text = "Priskode (Salg)";

            // tbEankontakt
            Infragistics.Win.Appearance hv = new Infragistics.Win.Appearance();
            hv.BackColor = System.Drawing.Color.White;
            hv.TextHAlignAsString = "Center";
            this.tbEankontakt.Appearance = hv;
            this.tbEankontakt.AccessibleDescription = "";
            this.tbEankontakt.AccessibleName = "";
            this.tbEankontakt.BackColor = System.Drawing.Color.White;
            this.tbEankontakt.Location = new System.Drawing.Point(607, 71);
            this.tbEankontakt.Name = "tbEankontakt";
            this.tbEankontakt.ReadOnly = true;
            this.tbEankontakt.Size = new System.Drawing.Size(180, 21);
            this.tbEankontakt.TabIndex = 180;

            // tbEAN
            Infragistics.Win.Appearance hw = new Infragistics.Win.Appearance();
            hw.BackColor = System.Drawing.Color.White;
            hw.TextHAlignAsString = "Center";
            this.tbEAN.Appearance = hw;
            this.tbEAN.AccessibleDescription = "";
            this.tbEAN.AccessibleName = "";
            this.tbEAN.BackColor = System.Drawing.Color.White;
            this.tbEAN.Location = new System.Drawing.Point(607, 46);
            this.tbEAN.Name = "tbEAN";
            this.tbEAN.ReadOnly = true;
            this.tbEAN.Size = new System.Drawing.Size(180, 21);
            this.tbEAN.TabIndex = 170;

            // tbOrdreReference
            this.tbOrdreReference.AccessibleDescription = "";
            this.tbOrdreReference.AccessibleName = "";
            this.tbOrdreReference.Enabled = false;
            this.tbOrdreReference.Location = new System.Drawing.Point(339, 72);
            this.tbOrdreReference.Name = "tbOrdreReference";
            this.tbOrdreReference.ReadOnly = true;
            this.tbOrdreReference.Size = new System.Drawing.Size(180, 21);
            this.tbOrdreReference.TabIndex = 110;

            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(259, 76);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(52, 13);
            this.label16.TabIndex = 100;
            this.label16.Text = "Vores ref.";

            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(531, 149);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(56, 13);
            this.label38.TabIndex = 94;
            this.label38.Text = "PDF Email";
            this.label38.Visible = false;

            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(707, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(67, 13);
            this.label9.TabIndex = 93;
            this.label9.Text = "PDF faktura:";

            this.cb_PDFFak.AutoSize = true;
            this.cb_PDFFak.Location = new System.Drawing.Point(774, 24);
            this.cb_PDFFak.Name = "cb_PDFFak";
            this.cb_PDFFak.Size = new System.Drawing.Size(15, 14);
            this.cb_PDFFak.TabIndex = 160;
            this.cb_PDFFak.UseVisualStyleBackColor = true;

            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(531, 75);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(69, 13);
            this.label34.TabIndex = 89;
            this.label34.Text = "EAN Kontakt";

            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(531, 50);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(71, 13);
            this.label33.TabIndex = 88;
            this.label33.Text = "EAN Nummer";

            // cbLevDato
            Infragistics.Win.Appearance hx = new Infragistics.Win.Appearance();
            hx.BackColor = System.Drawing.Color.White;
            hx.BackColorDisabled = System.Drawing.Color.White;
            hx.ForeColorDisabled = System.Drawing.Color.Black;
            hx.TextHAlignAsString = "Center";
            this.cbLevDato.Appearance = hx;
            this.cbLevDato.BackColor = System.Drawing.Color.White;
            this.cbLevDato.Location = new System.Drawing.Point(864, 71);
            this.cbLevDato.Name = "cbLevDato";
            this.cbLevDato.NonAutoSizeHeight = 21;
            this.cbLevDato.ReadOnly = true;
            this.cbLevDato.Size = new System.Drawing.Size(106, 21);
            this.cbLevDato.TabIndex = 240;
            this.cbLevDato.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);

            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(795, 74);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(48, 13);
            this.label23.TabIndex = 86;
            this.label23.Text = "Levering";

            // tbBilagsnr
            Infragistics.Win.Appearance hy = new Infragistics.Win.Appearance();
            hy.BackColor = System.Drawing.Color.White;
            hy.ForeColor = System.Drawing.Color.Black;
            hy.ForeColorDisabled = System.Drawing.Color.Black;
            hy.TextHAlignAsString = "Center";
            this.tbBilagsnr.Appearance = hy;
            this.tbBilagsnr.BackColor = System.Drawing.Color.White;
            this.tbBilagsnr.Enabled = false;
            this.tbBilagsnr.Location = new System.Drawing.Point(339, 47);
            this.tbBilagsnr.Name = "tbBilagsnr";
            this.tbBilagsnr.ReadOnly = true;
            this.tbBilagsnr.Size = new System.Drawing.Size(180, 21);
            this.tbBilagsnr.TabIndex = 100;

            // tbFakBy
            Infragistics.Win.Appearance hz = new Infragistics.Win.Appearance();
            hz.BackColor = System.Drawing.Color.White;
            this.tbFakBy.Appearance = hz;
            this.tbFakBy.BackColor = System.Drawing.Color.White;
            this.tbFakBy.Location = new System.Drawing.Point(127, 146);
            this.tbFakBy.Name = "tbFakBy";
            this.tbFakBy.ReadOnly = true;
            this.tbFakBy.Size = new System.Drawing.Size(120, 21);
            this.tbFakBy.TabIndex = 70;

            // tbFakPostNr
            Infragistics.Win.Appearance ia = new Infragistics.Win.Appearance();
            ia.BackColor = System.Drawing.Color.White;
            this.tbFakPostNr.Appearance = ia;
            this.tbFakPostNr.BackColor = System.Drawing.Color.White;
            this.tbFakPostNr.Location = new System.Drawing.Point(67, 146);
            this.tbFakPostNr.Name = "tbFakPostNr";
            this.tbFakPostNr.ReadOnly = true;
            this.tbFakPostNr.Size = new System.Drawing.Size(54, 21);
            this.tbFakPostNr.TabIndex = 60;
            this.tbFakPostNr.Leave += new System.EventHandler(this.tbFakPostNr_Leave);

            // tbFakAdr2
            Infragistics.Win.Appearance ib = new Infragistics.Win.Appearance();
            ib.BackColor = System.Drawing.Color.White;
            this.tbFakAdr2.Appearance = ib;
            this.tbFakAdr2.BackColor = System.Drawing.Color.White;
            this.tbFakAdr2.Location = new System.Drawing.Point(67, 121);
            this.tbFakAdr2.Name = "tbFakAdr2";
            this.tbFakAdr2.ReadOnly = true;
            this.tbFakAdr2.Size = new System.Drawing.Size(180, 21);
            this.tbFakAdr2.TabIndex = 50;

            // tbFakAdr1
            Infragistics.Win.Appearance ic = new Infragistics.Win.Appearance();
            ic.BackColor = System.Drawing.Color.White;
            this.tbFakAdr1.Appearance = ic;
            this.tbFakAdr1.BackColor = System.Drawing.Color.White;
            this.tbFakAdr1.Location = new System.Drawing.Point(67, 96);
            this.tbFakAdr1.Name = "tbFakAdr1";
            this.tbFakAdr1.ReadOnly = true;
            this.tbFakAdr1.Size = new System.Drawing.Size(180, 21);
            this.tbFakAdr1.TabIndex = 40;

            // tbFakAtt
            Infragistics.Win.Appearance id = new Infragistics.Win.Appearance();
            id.BackColor = System.Drawing.Color.White;
            this.tbFakAtt.Appearance = id;
            this.tbFakAtt.BackColor = System.Drawing.Color.White;
            this.tbFakAtt.Location = new System.Drawing.Point(67, 71);
            this.tbFakAtt.Name = "tbFakAtt";
            this.tbFakAtt.ReadOnly = true;
            this.tbFakAtt.Size = new System.Drawing.Size(180, 21);
            this.tbFakAtt.TabIndex = 30;

            // tbFakNavn
            Infragistics.Win.Appearance ie = new Infragistics.Win.Appearance();
            ie.BackColor = System.Drawing.Color.White;
            this.tbFakNavn.Appearance = ie;
            this.tbFakNavn.BackColor = System.Drawing.Color.White;
            this.tbFakNavn.Location = new System.Drawing.Point(67, 46);
            this.tbFakNavn.Name = "tbFakNavn";
            this.tbFakNavn.ReadOnly = true;
            this.tbFakNavn.Size = new System.Drawing.Size(180, 21);
            this.tbFakNavn.TabIndex = 20;

            // cbForfald
            Infragistics.Win.Appearance ig = new Infragistics.Win.Appearance();
            ig.BackColor = System.Drawing.Color.White;
            ig.BackColorDisabled = System.Drawing.Color.White;
            ig.ForeColorDisabled = System.Drawing.Color.Black;
            ig.TextHAlignAsString = "Center";
            this.cbForfald.Appearance = ig;
            this.cbForfald.BackColor = System.Drawing.Color.White;
            this.cbForfald.Location = new System.Drawing.Point(864, 46);
            this.cbForfald.Name = "cbForfald";
            this.cbForfald.NonAutoSizeHeight = 21;
            this.cbForfald.ReadOnly = true;
            this.cbForfald.Size = new System.Drawing.Size(106, 21);
            this.cbForfald.TabIndex = 230;
            this.cbForfald.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);

            // cbBilagsDato
            Infragistics.Win.Appearance ih = new Infragistics.Win.Appearance();
            ih.BackColor = System.Drawing.Color.White;
            ih.BackColorDisabled = System.Drawing.Color.White;
            ih.ForeColorDisabled = System.Drawing.Color.Black;
            ih.TextHAlignAsString = "Center";
            this.cbBilagsDato.Appearance = ih;
            this.cbBilagsDato.BackColor = System.Drawing.Color.White;
            this.cbBilagsDato.Location = new System.Drawing.Point(864, 22);
            this.cbBilagsDato.Name = "cbBilagsDato";
            this.cbBilagsDato.NonAutoSizeHeight = 21;
            this.cbBilagsDato.ReadOnly = true;
            this.cbBilagsDato.Size = new System.Drawing.Size(106, 21);
            this.cbBilagsDato.TabIndex = 220;
            this.cbBilagsDato.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);

            // cbBetaling
            Infragistics.Win.Appearance ii = new Infragistics.Win.Appearance();
            ii.BackColor = System.Drawing.Color.White;
            ii.BackColorDisabled = System.Drawing.Color.White;
            ii.ForeColor = System.Drawing.Color.Black;
            ii.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbBetaling.Appearance = ii;
            Infragistics.Win.Appearance ij = new Infragistics.Win.Appearance();
            ij.BackColor = System.Drawing.SystemColors.Window;
            ij.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbBetaling.DisplayLayout.Appearance = ij;
            this.cbBetaling.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbBetaling.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            Infragistics.Win.Appearance ik = new Infragistics.Win.Appearance();
            ik.BackColor = System.Drawing.SystemColors.ActiveBorder;
            ik.BackColor2 = System.Drawing.SystemColors.ControlDark;
            ik.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            ik.BorderColor = System.Drawing.SystemColors.Window;
            this.cbBetaling.DisplayLayout.GroupByBox.Appearance = ik;
            Infragistics.Win.Appearance il = new Infragistics.Win.Appearance();
            il.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbBetaling.DisplayLayout.GroupByBox.BandLabelAppearance = il;
            this.cbBetaling.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            Infragistics.Win.Appearance im = new Infragistics.Win.Appearance();
            im.BackColor = System.Drawing.SystemColors.ControlLightLight;
            im.BackColor2 = System.Drawing.SystemColors.Control;
            im.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            im.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbBetaling.DisplayLayout.GroupByBox.PromptAppearance = im;
            this.cbBetaling.DisplayLayout.MaxColScrollRegions = 1;
            this.cbBetaling.DisplayLayout.MaxRowScrollRegions = 1;
            Infragistics.Win.Appearance in_ = new Infragistics.Win.Appearance();
            in_.BackColor = System.Drawing.SystemColors.Window;
            in_.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbBetaling.DisplayLayout.Override.ActiveCellAppearance = in_;
            Infragistics.Win.Appearance io = new Infragistics.Win.Appearance();
            io.BackColor = System.Drawing.SystemColors.Highlight;
            io.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbBetaling.DisplayLayout.Override.ActiveRowAppearance = io;
            this.cbBetaling.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbBetaling.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            Infragistics.Win.Appearance ip = new Infragistics.Win.Appearance();
            ip.BackColor = System.Drawing.SystemColors.Window;
            this.cbBetaling.DisplayLayout.Override.CardAreaAppearance = ip;
            Infragistics.Win.Appearance iq = new Infragistics.Win.Appearance();
            iq.BorderColor = System.Drawing.Color.Silver;
            iq.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbBetaling.DisplayLayout.Override.CellAppearance = iq;
            this.cbBetaling.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbBetaling.DisplayLayout.Override.CellPadding = 0;
            Infragistics.Win.Appearance ir = new Infragistics.Win.Appearance();
            ir.BackColor = System.Drawing.SystemColors.Control;
            ir.BackColor2 = System.Drawing.SystemColors.ControlDark;
            ir.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            ir.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            ir.BorderColor = System.Drawing.SystemColors.Window;
            this.cbBetaling.DisplayLayout.Override.GroupByRowAppearance = ir;
            Infragistics.Win.Appearance is_ = new Infragistics.Win.Appearance();
            is_.TextHAlignAsString = "Left";
            this.cbBetaling.DisplayLayout.Override.HeaderAppearance = is_;
            this.cbBetaling.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbBetaling.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            Infragistics.Win.Appearance it = new Infragistics.Win.Appearance();
            it.BackColor = System.Drawing.SystemColors.Window;
            it.BorderColor = System.Drawing.Color.Silver;
            this.cbBetaling.DisplayLayout.Override.RowAppearance = it;
            this.cbBetaling.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            Infragistics.Win.Appearance iu = new Infragistics.Win.Appearance();
            iu.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbBetaling.DisplayLayout.Override.TemplateAddRowAppearance = iu;
            this.cbBetaling.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbBetaling.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbBetaling.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbBetaling.Location = new System.Drawing.Point(339, 97);
            this.cbBetaling.Name = "cbBetaling";
            this.cbBetaling.ReadOnly = true;
            this.cbBetaling.Size = new System.Drawing.Size(180, 22);
            this.cbBetaling.TabIndex = 120;
            this.cbBetaling.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbBetaling_InitializeLayout);

            // cbFakKundeNr
            Infragistics.Win.Appearance iv = new Infragistics.Win.Appearance();
            iv.BackColor = System.Drawing.Color.White;
            iv.BackColorDisabled = System.Drawing.Color.White;
            iv.ForeColor = System.Drawing.Color.Black;
            iv.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbFakKundeNr.Appearance = iv;
            Infragistics.Win.Appearance iw = new Infragistics.Win.Appearance();
            iw.BackColor = System.Drawing.SystemColors.Window;
            iw.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbFakKundeNr.DisplayLayout.Appearance = iw;
            this.cbFakKundeNr.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbFakKundeNr.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            Infragistics.Win.Appearance ix = new Infragistics.Win.Appearance();
            ix.BackColor = System.Drawing.SystemColors.ActiveBorder;
            ix.BackColor2 = System.Drawing.SystemColors.ControlDark;
            ix.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            ix.BorderColor = System.Drawing.SystemColors.Window;
            this.cbFakKundeNr.DisplayLayout.GroupByBox.Appearance = ix;
            Infragistics.Win.Appearance iy = new Infragistics.Win.Appearance();
            iy.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbFakKundeNr.DisplayLayout.GroupByBox.BandLabelAppearance = iy;
            this.cbFakKundeNr.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            Infragistics.Win.Appearance iz = new Infragistics.Win.Appearance();
            iz.BackColor = System.Drawing.SystemColors.ControlLightLight;
            iz.BackColor2 = System.Drawing.SystemColors.Control;
            iz.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            iz.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbFakKundeNr.DisplayLayout.GroupByBox.PromptAppearance = iz;
            this.cbFakKundeNr.DisplayLayout.MaxColScrollRegions = 1;
            this.cbFakKundeNr.DisplayLayout.MaxRowScrollRegions = 1;
            Infragistics.Win.Appearance ja = new Infragistics.Win.Appearance();
            ja.BackColor = System.Drawing.SystemColors.Window;
            ja.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbFakKundeNr.DisplayLayout.Override.ActiveCellAppearance = ja;
            Infragistics.Win.Appearance jb = new Infragistics.Win.Appearance();
            jb.BackColor = System.Drawing.SystemColors.Highlight;
            jb.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbFakKundeNr.DisplayLayout.Override.ActiveRowAppearance = jb;
            this.cbFakKundeNr.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbFakKundeNr.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            Infragistics.Win.Appearance jc = new Infragistics.Win.Appearance();
            jc.BackColor = System.Drawing.SystemColors.Window;
            this.cbFakKundeNr.DisplayLayout.Override.CardAreaAppearance = jc;
            Infragistics.Win.Appearance jd = new Infragistics.Win.Appearance();
            jd.BorderColor = System.Drawing.Color.Silver;
            jd.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbFakKundeNr.DisplayLayout.Override.CellAppearance = jd;
            this.cbFakKundeNr.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbFakKundeNr.DisplayLayout.Override.CellPadding = 0;
            Infragistics.Win.Appearance je = new Infragistics.Win.Appearance();
            je.BackColor = System.Drawing.SystemColors.Control;
            je.BackColor2 = System.Drawing.SystemColors.ControlDark;
            je.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            je.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            je.BorderColor = System.Drawing.SystemColors.Window;
            this.cbFakKundeNr.DisplayLayout.Override.GroupByRowAppearance = je;
            Infragistics.Win.Appearance jf = new Infragistics.Win.Appearance();
            jf.TextHAlignAsString = "Left";
            this.cbFakKundeNr.DisplayLayout.Override.HeaderAppearance = jf;
            this.cbFakKundeNr.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbFakKundeNr.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            Infragistics.Win.Appearance jg = new Infragistics.Win.Appearance();
            jg.BackColor = System.Drawing.SystemColors.Window;
            jg.BorderColor = System.Drawing.Color.Silver;
            this.cbFakKundeNr.DisplayLayout.Override.RowAppearance = jg;
            this.cbFakKundeNr.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            Infragistics.Win.Appearance jh = new Infragistics.Win.Appearance();
            jh.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbFakKundeNr.DisplayLayout.Override.TemplateAddRowAppearance = jh;
            this.cbFakKundeNr.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbFakKundeNr.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbFakKundeNr.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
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
            this.label10.Size = new System.Drawing.Size(30, 13);
            this.label10.TabIndex = 54;
            this.label10.Text = "Dato";

            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(259, 51);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(71, 13);
            this.label8.TabIndex = 53;
            this.label8.Text = "Dokument nr.";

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
            // splitter_line
            //
            this.splitter_line.BackColor = System.Drawing.Color.White;
            this.splitter_line.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter_line.Location = new System.Drawing.Point(0, 613);
            this.splitter_line.Name = "splitter_line";
            this.splitter_line.RestoreExtent = 60;
            this.splitter_line.Size = new System.Drawing.Size(1430, 8);
            this.splitter_line.TabIndex = 573;
            this.pLinjer.BackColor = System.Drawing.Color.White;
        }
    }
}
