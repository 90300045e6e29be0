using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Reports;
using Landaro.ThirdParty;
using Infragistics.Documents.Excel;
using Infragistics.Shared;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2024 : Form
    {

        private void InitializeComponentPart4()
        {
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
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
            Infragistics.Win.Appearance appearance141 = new Infragistics.Win.Appearance();
            checkbox_is_fixed_price.UseVisualStyleBackColor = true;
            checkbox_is_fixed_price.Visible = false;
            // 
            // tbAlfa4
            // 
            tbAlfa4.Enabled = false;
            tbAlfa4.Location = new Point(484, 130);
            tbAlfa4.MaxLength = 40;
            tbAlfa4.Name = "tbAlfa4";
            tbAlfa4.ReadOnly = true;
            tbAlfa4.Size = new Size(175, 21);
            tbAlfa4.TabIndex = 190;
            // 
            // tbx_opg_title
            // 
            tbx_opg_title.Enabled = false;
            tbx_opg_title.Location = new Point(65, 6);
            tbx_opg_title.Name = "tbx_opg_title";
            tbx_opg_title.ReadOnly = true;
            tbx_opg_title.Size = new Size(319, 21);
            tbx_opg_title.TabIndex = 10;
            tbx_opg_title.ValueChanged += new EventHandler(Tbx_opg_title_ValueChanged);
            tbx_opg_title.Leave += new EventHandler(Tbx_opg_title_Leave);
            // 
            // LblAlfa5
            // 
            LblAlfa5.AutoSize = true;
            LblAlfa5.Location = new Point(416, 159);
            LblAlfa5.Name = "LblAlfa5";
            LblAlfa5.Size = new Size(46, 13);
            LblAlfa5.TabIndex = 1019;
            LblAlfa5.Text = "Tekst(4)";
            // 
            // tbAlfa5
            // 
            tbAlfa5.Enabled = false;
            tbAlfa5.Location = new Point(484, 155);
            tbAlfa5.MaxLength = 40;
            tbAlfa5.Name = "tbAlfa5";
            tbAlfa5.ReadOnly = true;
            tbAlfa5.Size = new Size(175, 21);
            tbAlfa5.TabIndex = 200;
            // 
            // tbOpgBeskrivelse
            // 
            tbOpgBeskrivelse.Appearance.ForeColor = Color.FromArgb(0, 132, 200);
            tbOpgBeskrivelse.Location = new Point(665, 26);
            tbOpgBeskrivelse.Name = "tbOpgBeskrivelse";
            tbOpgBeskrivelse.Size = new Size(235, 173);
            tbOpgBeskrivelse.TabIndex = 220;
            tbOpgBeskrivelse.Value = "";
            tbOpgBeskrivelse.KeyDown += new KeyEventHandler(TbOpgBeskrivelse_KeyDown);
            tbOpgBeskrivelse.Leave += new EventHandler(this.tbOpgBeskrivelse_Leave);
            // 
            // tbOpgInternTxt
            // 
            tbOpgInternTxt.Appearance.ForeColor = System.Drawing.Color.Red;
            tbOpgInternTxt.Location = new Point(905, 26);
            tbOpgInternTxt.Name = "tbOpgInternTxt";
            tbOpgInternTxt.Size = new Size(200, 173);
            tbOpgInternTxt.TabIndex = 230;
            tbOpgInternTxt.Value = "";
            tbOpgInternTxt.KeyDown += new KeyEventHandler(TbOpgInternTxt_KeyDown);
            tbOpgInternTxt.Leave += new EventHandler(this.tbOpgInternTxt_Leave);
            // 
            // tbOpgLoesning
            // 
            tbOpgLoesning.Appearance.ForeColor = Color.Green;
            tbOpgLoesning.Location = new Point(1110, 26);
            tbOpgLoesning.Name = "tbOpgLoesning";
            tbOpgLoesning.Size = new Size(200, 100);
            tbOpgLoesning.TabIndex = 240;
            tbOpgLoesning.Value = "";
            tbOpgLoesning.KeyDown += new KeyEventHandler(TbOpgLoesning_KeyDown);
            // 
            // ultraLabel1
            // 
            ultraLabel1.Appearance.TextHAlignAsString = "Right";
            ultraLabel1.AutoSize = true;
            ultraLabel1.Location = new Point(781, 10);
            ultraLabel1.Name = "ultraLabel1";
            ultraLabel1.Size = new Size(116, 14);
            ultraLabel1.TabIndex = 1035;
            ultraLabel1.Text = "Ctrl+F for faste tekster";
            // 
            // checkbox_sync_to_mobil
            // 
            checkbox_sync_to_mobil.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            checkbox_sync_to_mobil.Location = new Point(417, 11);
            checkbox_sync_to_mobil.Name = "checkbox_sync_to_mobil";
            checkbox_sync_to_mobil.Size = new Size(208, 17);
            checkbox_sync_to_mobil.TabIndex = 150;
            checkbox_sync_to_mobil.Text = "Mobil app - synkronisering";
            checkbox_sync_to_mobil.UseVisualStyleBackColor = true;
            checkbox_sync_to_mobil.CheckedChanged += new EventHandler(Checkbox_sync_to_mobil_CheckedChanged);
            // 
            // CbxIsCritical
            // 
            CbxIsCritical.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            CbxIsCritical.Location = new Point(417, 59);
            CbxIsCritical.Name = "CbxIsCritical";
            CbxIsCritical.Size = new Size(208, 17);
            CbxIsCritical.TabIndex = 160;
            CbxIsCritical.Text = "Kritisk";
            CbxIsCritical.UseVisualStyleBackColor = true;
            // 
            // ultraTabPageControl9
            // 
            ultraTabPageControl9.Controls.Add(ultraGroupBox2);
            ultraTabPageControl9.Location = new Point(-10000, -10000);
            ultraTabPageControl9.Name = "ultraTabPageControl9";
            ultraTabPageControl9.Size = new Size(1534, 228);
            // 
            // ultraGroupBox2
            // 
            ultraGroupBox2.Dock = DockStyle.Fill;
            ultraGroupBox2.Location = new Point(0, 0);
            ultraGroupBox2.Name = "ultraGroupBox2";
            ultraGroupBox2.Size = new Size(1534, 228);
            ultraGroupBox2.TabIndex = 566;
            // 
            // ultraTabPageControl6
            // 
            ultraTabPageControl6.Controls.Add(gbAndreOpgaver);
            ultraTabPageControl6.Location = new Point(-10000, -10000);
            ultraTabPageControl6.Name = "ultraTabPageControl6";
            ultraTabPageControl6.Size = new Size(1534, 228);
            // 
            // gbAndreOpgaver
            // 
            gbAndreOpgaver.Controls.Add(gridAndreOpgaver);
            gbAndreOpgaver.Dock = DockStyle.Fill;
            gbAndreOpgaver.Location = new Point(0, 0);
            gbAndreOpgaver.Name = "gbAndreOpgaver";
            gbAndreOpgaver.Size = new Size(1534, 228);
            gbAndreOpgaver.TabIndex = 565;
            gbAndreOpgaver.Text = "Andre opgaver samme kunde";
            // 
            // gridAndreOpgaver
            // 
            gridAndreOpgaver.AllowDrop = true; 
            gridAndreOpgaver.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            gridAndreOpgaver.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            gridAndreOpgaver.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            gridAndreOpgaver.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            gridAndreOpgaver.DisplayLayout.GroupByBox.Hidden = true;
            gridAndreOpgaver.DisplayLayout.MaxColScrollRegions = 1;
            gridAndreOpgaver.DisplayLayout.MaxRowScrollRegions = 1;
            gridAndreOpgaver.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            gridAndreOpgaver.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            gridAndreOpgaver.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            gridAndreOpgaver.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            gridAndreOpgaver.DisplayLayout.Override.CellPadding = 0;
            gridAndreOpgaver.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            gridAndreOpgaver.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            gridAndreOpgaver.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.ListIndex;
            gridAndreOpgaver.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridAndreOpgaver.DisplayLayout.Override.RowSelectorWidth = 45;
            gridAndreOpgaver.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            gridAndreOpgaver.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            gridAndreOpgaver.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            gridAndreOpgaver.Dock = DockStyle.Fill;
            gridAndreOpgaver.Location = new Point(3, 16);
            gridAndreOpgaver.Name = "gridAndreOpgaver";
            gridAndreOpgaver.Size = new Size(1528, 209);
            gridAndreOpgaver.TabIndex = 568;
            gridAndreOpgaver.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(GridAndreOpgaver_InitializeLayout);
            gridAndreOpgaver.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(GridAndreOpgaver_InitializeRow);
            // 
            // ultraTabPageControl5
            // 
            ultraTabPageControl5.Controls.Add(gbDebinfo);
            ultraTabPageControl5.Location = new Point(-10000, -10000);
            ultraTabPageControl5.Name = "ultraTabPageControl5";
            ultraTabPageControl5.Size = new Size(1534, 228);
            // 
            // gbDebinfo
            // 
            gbDebinfo.Controls.Add(tbFakMobil);
            gbDebinfo.Controls.Add(tbFakPhone);
            gbDebinfo.Controls.Add(label58);
            gbDebinfo.Controls.Add(label78);
            gbDebinfo.Controls.Add(label63);
            gbDebinfo.Controls.Add(Tbx_BookBy);
            gbDebinfo.Controls.Add(TbxProForma);
            gbDebinfo.Controls.Add(label19);
            gbDebinfo.Controls.Add(label20);
            gbDebinfo.Controls.Add(tbFakLand);
            gbDebinfo.Controls.Add(cbOprettetDato);
            gbDebinfo.Controls.Add(btn_change_debitor);
            gbDebinfo.Controls.Add(label55);
            gbDebinfo.Controls.Add(tbEanFinKonto);
            gbDebinfo.Controls.Add(label53);
            gbDebinfo.Controls.Add(checkbox_PrintFak);
            gbDebinfo.Controls.Add(label54);
            gbDebinfo.Controls.Add(checkbox_EFak);
            gbDebinfo.Controls.Add(label52);
            gbDebinfo.Controls.Add(label51);
            gbDebinfo.Controls.Add(tbKundeRef);
            gbDebinfo.Controls.Add(label41);
            gbDebinfo.Controls.Add(cbBilagsDato);
            gbDebinfo.Controls.Add(label10);
            gbDebinfo.Controls.Add(tbAlfa1);
            gbDebinfo.Controls.Add(LblAlfa1);
            gbDebinfo.Controls.Add(ultraButton1);
            gbDebinfo.Controls.Add(tbRabatblb);
            gbDebinfo.Controls.Add(tbPDFMail);
            gbDebinfo.Controls.Add(tbLockedBy);
            gbDebinfo.Controls.Add(cbBilagsType);
            gbDebinfo.Controls.Add(tbEankontakt);
            gbDebinfo.Controls.Add(tbEAN);
            gbDebinfo.Controls.Add(tbOrdreReference);
            gbDebinfo.Controls.Add(label16);
            gbDebinfo.Controls.Add(label38);
            gbDebinfo.Controls.Add(label9);
            gbDebinfo.Controls.Add(checkbox_PDFFak);
            gbDebinfo.Controls.Add(label34);
            gbDebinfo.Controls.Add(label33);
            gbDebinfo.Controls.Add(tbBilagsNr);
            gbDebinfo.Controls.Add(tbFakBy);
            gbDebinfo.Controls.Add(tbFakPostNr);
            gbDebinfo.Controls.Add(tbFakAdr2);
            gbDebinfo.Controls.Add(tbFakAdr1);
            gbDebinfo.Controls.Add(tbFakAtt);
            gbDebinfo.Controls.Add(tbFakNavn);
            gbDebinfo.Controls.Add(checkbox_Locked);
            gbDebinfo.Controls.Add(cbForfald);
            gbDebinfo.Controls.Add(label35);
            gbDebinfo.Controls.Add(cbBetaling);
            gbDebinfo.Controls.Add(cbFakKundeNr);
            gbDebinfo.Controls.Add(label13);
            gbDebinfo.Controls.Add(label11);
            gbDebinfo.Controls.Add(label8);
            gbDebinfo.Controls.Add(label6);
            gbDebinfo.Controls.Add(label5);
            gbDebinfo.Controls.Add(label4);
            gbDebinfo.Controls.Add(label3);
            gbDebinfo.Controls.Add(label2);
            gbDebinfo.Controls.Add(label1);
            gbDebinfo.Dock = DockStyle.Fill;
            gbDebinfo.Location = new Point(0, 0);
            gbDebinfo.Name = "gbDebinfo";
            gbDebinfo.Size = new Size(1534, 228);
            gbDebinfo.TabIndex = 564;
            gbDebinfo.Text = "Faktureringskunde indstillinger";
            // 
            // tbFakMobil
            // 
            tbFakMobil.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tbFakMobil.Location = new Point(321, 50);
            tbFakMobil.Name = "tbFakMobil";
            tbFakMobil.ReadOnly = true;
            tbFakMobil.Size = new Size(180, 21);
            tbFakMobil.TabIndex = 5060;
            // 
            // tbFakPhone
            // 
            tbFakPhone.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tbFakPhone.Location = new Point(321, 25);
            tbFakPhone.Name = "tbFakPhone";
            tbFakPhone.ReadOnly = true;
            tbFakPhone.Size = new Size(180, 21);
            tbFakPhone.TabIndex = 5059;
            // 
            // label58
            // 
            label58.AutoSize = true;
            label58.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label58.Location = new Point(255, 55);
            label58.Name = "label58";
            label58.Size = new Size(32, 13);
            label58.TabIndex = 5062;
            label58.Text = "Mobil";
            // 
            // label78
            // 
            label78.AutoSize = true;
            label78.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label78.Location = new Point(255, 30);
            label78.Name = "label78";
            label78.Size = new Size(43, 13);
            label78.TabIndex = 5061;
            label78.Text = "Telefon";
            // 
            // label63
            // 
            label63.AutoSize = true;
            label63.Location = new Point(255, 179);
            label63.Name = "label63";
            label63.Size = new Size(49, 13);
            label63.TabIndex = 5057;
            label63.Text = "Proforma";
            // 
            // Tbx_BookBy
            // 
            Tbx_BookBy.Enabled = false;
            Tbx_BookBy.Location = new Point(1248, 87);
            Tbx_BookBy.Name = "Tbx_BookBy";
            Tbx_BookBy.ReadOnly = true;
            Tbx_BookBy.Size = new Size(133, 21);
            Tbx_BookBy.TabIndex = 210;
            Tbx_BookBy.Visible = false;
            // 
            // TbxProForma
            // 
            TbxProForma.Enabled = false;
            TbxProForma.Location = new Point(321, 176);
            TbxProForma.Name = "TbxProForma";
            TbxProForma.ReadOnly = true;
            TbxProForma.Size = new Size(180, 21);
            TbxProForma.TabIndex = 5058;
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new Point(1185, 91);
            label19.Name = "label19";
            label19.Size = new Size(57, 13);
            label19.TabIndex = 568;
            label19.Text = "Oprettet af";
            label19.Visible = false;
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new Point(1185, 124);
            label20.Name = "label20";
            label20.Size = new Size(69, 13);
            label20.TabIndex = 574;
            label20.Text = "Oprettet dato";
            label20.Visible = false;
            // 
            // tbFakLand
            // 
            tbFakLand.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            tbFakLand.Location = new Point(67, 175);
            tbFakLand.Name = "tbFakLand";
            tbFakLand.ReadOnly = true;
            tbFakLand.Size = new Size(180, 21);
            tbFakLand.TabIndex = 1035;
            tbFakLand.Tag = "Generalt - Land";
            // 
            // cbOprettetDato
            // 
            cbOprettetDato.Location = new Point(1259, 121);
            cbOprettetDato.Name = "cbOprettetDato";
            cbOprettetDato.NonAutoSizeHeight = 21;
            cbOprettetDato.ReadOnly = true;
            cbOprettetDato.Size = new Size(88, 21);
            cbOprettetDato.TabIndex = 100;
            cbOprettetDato.Value = new DateTime(2013, 9, 28, 0, 0, 0, 0);
            cbOprettetDato.Visible = false;
            cbOprettetDato.WeekNumbersVisible = true;
            // 
            // btn_change_debitor
            // 
            btn_change_debitor.Appearance.Image = Landaro.Shared_forms.Properties.Resources.change;
            btn_change_debitor.ImageSize = new Size(12, 12);
            btn_change_debitor.Location = new Point(188, 25);
            btn_change_debitor.Name = "btn_change_debitor";
            btn_change_debitor.Size = new Size(60, 20);
            btn_change_debitor.TabIndex = 1012;
            btn_change_debitor.Text = "skift";
            btn_change_debitor.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            btn_change_debitor.Click += new EventHandler(Btn_change_debitor_Click);
            // 
            // label55
            // 
            label55.AutoSize = true;
            label55.Location = new Point(513, 106);
            label55.Name = "label55";
            label55.Size = new Size(65, 13);
            label55.TabIndex = 1011;
            label55.Text = "Finanskonto";
            // 
            // tbEanFinKonto
            // 
            tbEanFinKonto.AccessibleDescription = "";
            tbEanFinKonto.AccessibleName = "";
            tbEanFinKonto.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            tbEanFinKonto.Appearance.ForeColorDisabled = System.Drawing.Color.Black;
            tbEanFinKonto.Enabled = false;
            tbEanFinKonto.Location = new Point(597, 101);
            tbEanFinKonto.Name = "tbEanFinKonto";
            tbEanFinKonto.ReadOnly = true;
            tbEanFinKonto.Size = new Size(180, 21);
            tbEanFinKonto.TabIndex = 200;
            // 
            // label53
            // 
            label53.AutoSize = true;
            label53.Location = new Point(513, 30);
            label53.Name = "label53";
            label53.Size = new Size(67, 13);
            label53.TabIndex = 1009;
            label53.Text = "Print faktura:";
            // 
            // checkbox_PrintFak
            // 
            checkbox_PrintFak.AutoSize = true;
            checkbox_PrintFak.Location = new Point(588, 29);
            checkbox_PrintFak.Name = "checkbox_PrintFak";
            checkbox_PrintFak.Size = new Size(15, 14);
            checkbox_PrintFak.TabIndex = 150;
            checkbox_PrintFak.UseVisualStyleBackColor = true;
            // 
            // label54
            // 
            label54.AutoSize = true;
            label54.Location = new Point(614, 30);
            label54.Name = "label54";
            label54.Size = new Size(59, 13);
            label54.TabIndex = 1008;
            label54.Text = "E - faktura:";
            // 
            // checkbox_EFak
            // 
            checkbox_EFak.AutoSize = true;
            checkbox_EFak.Location = new Point(673, 29);
            checkbox_EFak.Name = "checkbox_EFak";
            checkbox_EFak.Size = new Size(15, 14);
            checkbox_EFak.TabIndex = 160;
            checkbox_EFak.UseVisualStyleBackColor = true;
            // 
            // label52
            // 
            label52.AutoSize = true;
            label52.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label52.Location = new Point(10, 179);
            label52.Name = "label52";
            label52.Size = new Size(31, 13);
            label52.TabIndex = 1005;
            label52.Text = "Land";
            // 
            // label51
            // 
            label51.AutoSize = true;
            label51.Location = new Point(513, 129);
            label51.Name = "label51";
            label51.Size = new Size(83, 13);
            label51.TabIndex = 1003;
            label51.Text = "Kundereference";
            // 
            // tbKundeRef
            // 
            tbKundeRef.AccessibleDescription = "";
            tbKundeRef.AccessibleName = "";
            tbKundeRef.Enabled = false;
            tbKundeRef.Location = new Point(597, 126);
            tbKundeRef.MaxLength = 300;
            tbKundeRef.Name = "tbKundeRef";
            tbKundeRef.ReadOnly = true;
            tbKundeRef.Size = new Size(180, 21);
            tbKundeRef.TabIndex = 210;
            tbKundeRef.ValueChanged += new EventHandler(TbKundeRef_ValueChanged);
            // 
            // label41
            // 
            label41.AutoSize = true;
            label41.Location = new Point(1369, 133);
            label41.Name = "label41";
            label41.Size = new Size(39, 13);
            label41.TabIndex = 1001;
            label41.Text = "Låst af";
            label41.Visible = false;
            // 
            // cbBilagsDato
            // 
            cbBilagsDato.Appearance.ForeColorDisabled = System.Drawing.Color.Black;
            cbBilagsDato.Appearance.TextHAlignAsString = "Center";
            cbBilagsDato.Location = new Point(847, 27);
            cbBilagsDato.Name = "cbBilagsDato";
            cbBilagsDato.NonAutoSizeHeight = 21;
            cbBilagsDato.ReadOnly = true;
            cbBilagsDato.Size = new Size(88, 21);
            cbBilagsDato.TabIndex = 230;
            cbBilagsDato.Value = new DateTime(2019, 6, 5, 0, 0, 0, 0);
            cbBilagsDato.ValueChanged += new EventHandler(CbBilagsDato_ValueChanged);
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new Point(785, 30);
            label10.Name = "label10";
            label10.Size = new Size(56, 13);
            label10.TabIndex = 572;
            label10.Text = "Bilagsdato";
            // 
            // tbAlfa1
            // 
            tbAlfa1.Location = new Point(597, 175);
            tbAlfa1.MaxLength = 40;
            tbAlfa1.Name = "tbAlfa1";
            tbAlfa1.ReadOnly = true;
            tbAlfa1.Size = new Size(338, 21);
            tbAlfa1.TabIndex = 140;
            // 
            // LblAlfa1
            // 
            LblAlfa1.AutoSize = true;
            LblAlfa1.Location = new Point(513, 179);
            LblAlfa1.Name = "LblAlfa1";
            LblAlfa1.Size = new Size(59, 13);
            LblAlfa1.TabIndex = 112;
            LblAlfa1.Text = "Ordrettekst";
            // 
            // ultraButton1
            // 
            ultraButton1.Location = new Point(1444, 156);
            ultraButton1.Name = "ultraButton1";
            ultraButton1.Size = new Size(75, 23);
            ultraButton1.TabIndex = 1000;
            ultraButton1.Text = "ultraButton1";
            ultraButton1.Visible = false;
            // 
            // tbRabatblb
            // 
            tbRabatblb.Appearance.TextHAlignAsString = "Right";
            tbRabatblb.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            tbRabatblb.Enabled = false;
            tbRabatblb.Location = new Point(1396, 156);
            tbRabatblb.Name = "tbRabatblb";
            tbRabatblb.Size = new Size(42, 19);
            tbRabatblb.TabIndex = 180;
            tbRabatblb.TabStop = false;
            tbRabatblb.Text = "0.00";
            tbRabatblb.Visible = false;
            // 
            // tbPDFMail
            // 
            tbPDFMail.AccessibleDescription = "";
            tbPDFMail.AccessibleName = "";
            tbPDFMail.Enabled = false;
            tbPDFMail.Location = new Point(597, 151);
            tbPDFMail.Name = "tbPDFMail";
            tbPDFMail.ReadOnly = true;
            tbPDFMail.Size = new Size(180, 21);
            tbPDFMail.TabIndex = 220;
            // 
            // tbLockedBy
            // 
            tbLockedBy.AccessibleDescription = "";
            tbLockedBy.AccessibleName = "";
            tbLockedBy.Appearance.FontData.ItalicAsString = "True";
            tbLockedBy.Appearance.ForeColor = System.Drawing.Color.Red;
            tbLockedBy.Appearance.ForeColorDisabled = System.Drawing.Color.Red;
            tbLockedBy.Appearance.TextHAlignAsString = "Center";
            tbLockedBy.Enabled = false;
            tbLockedBy.Location = new Point(1431, 129);
            tbLockedBy.Name = "tbLockedBy";
            tbLockedBy.ReadOnly = true;
            tbLockedBy.Size = new Size(88, 21);
            tbLockedBy.TabIndex = 270;
            tbLockedBy.Visible = false;
            // 
            // cbBilagsType
            // 
            cbBilagsType.Appearance.BackColorDisabled = System.Drawing.Color.White;
            cbBilagsType.Appearance.ForeColor = Color.FromArgb(0, 132, 200);
            cbBilagsType.Appearance.ForeColorDisabled = Color.FromArgb(0, 132, 200);
            cbBilagsType.Appearance.TextHAlignAsString = "Center";
            cbBilagsType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            cbBilagsType.Enabled = false;
            cbBilagsType.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            valueListItem11.DataValue = "0";
            valueListItem11.DisplayText = "Opgave";
            valueListItem12.DataValue = ((short)(1));
            valueListItem12.DisplayText = "Opgave Arkiv";
            cbBilagsType.Items.AddRange(new Infragistics.Win.ValueListItem[] { valueListItem11, valueListItem12 });
            cbBilagsType.LimitToList = true;
            cbBilagsType.Location = new Point(1265, 42);
            cbBilagsType.Name = "cbBilagsType";
            cbBilagsType.ReadOnly = true;
            cbBilagsType.Size = new Size(180, 21);
            cbBilagsType.SyncWithCurrencyManager = true;
            cbBilagsType.TabIndex = 90;
            cbBilagsType.Visible = false;
            // 
            // tbEankontakt
            // 
            tbEankontakt.AccessibleDescription = "";
            tbEankontakt.AccessibleName = "";
            tbEankontakt.Enabled = false;
            tbEankontakt.Location = new Point(597, 76);
            tbEankontakt.Name = "tbEankontakt";
            tbEankontakt.ReadOnly = true;
            tbEankontakt.Size = new Size(180, 21);
            tbEankontakt.TabIndex = 190;
            // 
            // tbEAN
            // 
            tbEAN.AccessibleDescription = "";
            tbEAN.AccessibleName = "";
            tbEAN.Enabled = false;
            tbEAN.Location = new Point(597, 51);
            tbEAN.Name = "tbEAN";
            tbEAN.ReadOnly = true;
            tbEAN.Size = new Size(180, 21);
            tbEAN.TabIndex = 180;
            // 
            // tbOrdreReference
            // 
            tbOrdreReference.AccessibleDescription = "";
            tbOrdreReference.AccessibleName = "";
            tbOrdreReference.Enabled = false;
            tbOrdreReference.Location = new Point(321, 100);
            tbOrdreReference.Name = "tbOrdreReference";
            tbOrdreReference.ReadOnly = true;
            tbOrdreReference.Size = new Size(180, 21);
            tbOrdreReference.TabIndex = 110;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new Point(255, 104);
            label16.Name = "label16";
            label16.Size = new Size(52, 13);
            label16.TabIndex = 100;
            label16.Text = "Vores ref.";
            // 
            // label38
            // 
            label38.AutoSize = true;
            label38.Location = new Point(513, 154);
            label38.Name = "label38";
            label38.Size = new Size(56, 13);
            label38.TabIndex = 94;
            label38.Text = "PDF Email";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(697, 30);
            label9.Name = "label9";
            label9.Size = new Size(67, 13);
            label9.TabIndex = 93;
            label9.Text = "PDF faktura:";
            // 
            // checkbox_PDFFak
            // 
            checkbox_PDFFak.AutoSize = true;
            checkbox_PDFFak.Location = new Point(764, 29);
            checkbox_PDFFak.Name = "checkbox_PDFFak";
            checkbox_PDFFak.Size = new Size(15, 14);
            checkbox_PDFFak.TabIndex = 170;
            checkbox_PDFFak.UseVisualStyleBackColor = true;
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.Location = new Point(513, 80);
            label34.Name = "label34";
            label34.Size = new Size(78, 13);
            label34.TabIndex = 89;
            label34.Text = "Ordrereference";
            // 
            // label33
            // 
            label33.AutoSize = true;
            label33.Location = new Point(513, 55);
            label33.Name = "label33";
            label33.Size = new Size(77, 13);
            label33.TabIndex = 88;
            label33.Text = "GLN / CVR nr.";
            // 
            // tbBilagsNr
            // 
            tbBilagsNr.Enabled = false;
            tbBilagsNr.Location = new Point(321, 75);
            tbBilagsNr.Name = "tbBilagsNr";
            tbBilagsNr.ReadOnly = true;
            tbBilagsNr.Size = new Size(180, 21);
            tbBilagsNr.TabIndex = 100;
            // 
            // tbFakBy
            // 
            tbFakBy.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tbFakBy.Location = new Point(127, 150);
            tbFakBy.Name = "tbFakBy";
            tbFakBy.ReadOnly = true;
            tbFakBy.Size = new Size(120, 21);
            tbFakBy.TabIndex = 70;
            // 
            // tbFakPostNr
            // 
            tbFakPostNr.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tbFakPostNr.Location = new Point(67, 150);
            tbFakPostNr.Name = "tbFakPostNr";
            tbFakPostNr.ReadOnly = true;
            tbFakPostNr.Size = new Size(50, 21);
            tbFakPostNr.TabIndex = 60;
            tbFakPostNr.Leave += new EventHandler(TbFakPostNr_Leave);
            // 
            // tbFakAdr2
            // 
            tbFakAdr2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tbFakAdr2.Location = new Point(67, 125);
            tbFakAdr2.Name = "tbFakAdr2";
            tbFakAdr2.ReadOnly = true;
            tbFakAdr2.Size = new Size(180, 21);
            tbFakAdr2.TabIndex = 50;
            // 
            // tbFakAdr1
            // 
            tbFakAdr1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tbFakAdr1.Location = new Point(67, 100);
            tbFakAdr1.Name = "tbFakAdr1";
            tbFakAdr1.ReadOnly = true;
            tbFakAdr1.Size = new Size(180, 21);
            tbFakAdr1.TabIndex = 40;
            // 
            // tbFakAtt
            // 
            tbFakAtt.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tbFakAtt.Location = new Point(67, 75);
            tbFakAtt.Name = "tbFakAtt";
            tbFakAtt.ReadOnly = true;
            tbFakAtt.Size = new Size(180, 21);
            tbFakAtt.TabIndex = 30;
            // 
            // tbFakNavn
            // 
            tbFakNavn.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tbFakNavn.Location = new Point(67, 50);
            tbFakNavn.Name = "tbFakNavn";
            tbFakNavn.ReadOnly = true;
            tbFakNavn.Size = new Size(180, 21);
            tbFakNavn.TabIndex = 20;
            // 
            // checkbox_Locked
            // 
            checkbox_Locked.AutoSize = true;
            checkbox_Locked.Enabled = false;
            checkbox_Locked.Location = new Point(1414, 133);
            checkbox_Locked.Name = "checkbox_Locked";
            checkbox_Locked.Size = new Size(15, 14);
            checkbox_Locked.TabIndex = 260;
            checkbox_Locked.UseVisualStyleBackColor = true;
            checkbox_Locked.Visible = false;
            // 
            // cbForfald
            // 
            cbForfald.Appearance.ForeColorDisabled = System.Drawing.Color.Black;
            cbForfald.Appearance.TextHAlignAsString = "Center";
            cbForfald.Location = new Point(847, 51);
            cbForfald.Name = "cbForfald";
            cbForfald.NonAutoSizeHeight = 21;
            cbForfald.ReadOnly = true;
            cbForfald.Size = new Size(88, 21);
            cbForfald.TabIndex = 240;
            cbForfald.Value = new DateTime(2013, 9, 28, 0, 0, 0, 0);
            // 
            // label35
            // 
            label35.AutoSize = true;
            label35.Location = new Point(1185, 45);
            label35.Name = "label35";
            label35.Size = new Size(55, 13);
            label35.TabIndex = 57;
            label35.Text = "Bilagstype";
            label35.Visible = false;
            // 
            // cbBetaling
            // 
            cbBetaling.Appearance.BackColorDisabled = System.Drawing.Color.White;
            cbBetaling.Appearance.ForeColor = System.Drawing.Color.Black;
            cbBetaling.Appearance.ForeColorDisabled = System.Drawing.Color.Black;
            appearance122.BackColor = System.Drawing.SystemColors.Window;
            appearance122.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            cbBetaling.DisplayLayout.Appearance = appearance122;
            cbBetaling.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            cbBetaling.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance123.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance123.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance123.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance123.BorderColor = System.Drawing.SystemColors.Window;
            cbBetaling.DisplayLayout.GroupByBox.Appearance = appearance123;
            appearance124.ForeColor = System.Drawing.SystemColors.GrayText;
            cbBetaling.DisplayLayout.GroupByBox.BandLabelAppearance = appearance124;
            cbBetaling.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance125.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance125.BackColor2 = System.Drawing.SystemColors.Control;
            appearance125.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance125.ForeColor = System.Drawing.SystemColors.GrayText;
            cbBetaling.DisplayLayout.GroupByBox.PromptAppearance = appearance125;
            cbBetaling.DisplayLayout.MaxColScrollRegions = 1;
            cbBetaling.DisplayLayout.MaxRowScrollRegions = 1;
            appearance126.BackColor = System.Drawing.SystemColors.Window;
            appearance126.ForeColor = System.Drawing.SystemColors.ControlText;
            cbBetaling.DisplayLayout.Override.ActiveCellAppearance = appearance126;
            appearance127.BackColor = System.Drawing.SystemColors.Highlight;
            appearance127.ForeColor = System.Drawing.SystemColors.HighlightText;
            cbBetaling.DisplayLayout.Override.ActiveRowAppearance = appearance127;
            cbBetaling.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            cbBetaling.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance128.BackColor = System.Drawing.SystemColors.Window;
            cbBetaling.DisplayLayout.Override.CardAreaAppearance = appearance128;
            appearance129.BorderColor = System.Drawing.Color.Silver;
            appearance129.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            cbBetaling.DisplayLayout.Override.CellAppearance = appearance129;
            cbBetaling.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            cbBetaling.DisplayLayout.Override.CellPadding = 0;
            appearance130.BackColor = System.Drawing.SystemColors.Control;
            appearance130.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance130.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance130.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance130.BorderColor = System.Drawing.SystemColors.Window;
            cbBetaling.DisplayLayout.Override.GroupByRowAppearance = appearance130;
            appearance131.TextHAlignAsString = "Left";
            cbBetaling.DisplayLayout.Override.HeaderAppearance = appearance131;
            cbBetaling.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            cbBetaling.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance132.BackColor = System.Drawing.SystemColors.Window;
            appearance132.BorderColor = System.Drawing.Color.Silver;
            cbBetaling.DisplayLayout.Override.RowAppearance = appearance132;
            cbBetaling.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance133.BackColor = System.Drawing.SystemColors.ControlLight;
            cbBetaling.DisplayLayout.Override.TemplateAddRowAppearance = appearance133;
            cbBetaling.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            cbBetaling.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            cbBetaling.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            cbBetaling.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            cbBetaling.Location = new Point(321, 125);
            cbBetaling.Name = "cbBetaling";
            cbBetaling.ReadOnly = true;
            cbBetaling.Size = new Size(180, 22);
            cbBetaling.TabIndex = 120;
            cbBetaling.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(CbBetaling_InitializeLayout);
            cbBetaling.ValueChanged += new EventHandler(cbBetaling_ValueChanged);
            // 
            // cbFakKundeNr
            // 
            cbFakKundeNr.Appearance.BackColorDisabled = System.Drawing.Color.White;
            cbFakKundeNr.Appearance.ForeColor = System.Drawing.Color.Black;
            cbFakKundeNr.Appearance.ForeColorDisabled = System.Drawing.Color.Black;
            appearance141.BackColor = System.Drawing.SystemColors.Window;
            appearance141.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            cbFakKundeNr.DisplayLayout.Appearance = appearance141;
            cbFakKundeNr.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            cbFakKundeNr.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
        }
    }
}
