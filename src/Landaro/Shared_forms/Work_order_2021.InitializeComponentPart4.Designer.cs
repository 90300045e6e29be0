using System;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinLiveTileView;

namespace Landaro.Shared_forms
{

    public partial class Work_order_2021 : Form
    {


        private void InitializeComponentPart4()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            // 
            // gridAndreOpgaver
            // 
            this.gridAndreOpgaver.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridAndreOpgaver.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            this.gridAndreOpgaver.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.gridAndreOpgaver.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridAndreOpgaver.DisplayLayout.Override.RowSelectorWidth = 45;
            this.gridAndreOpgaver.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridAndreOpgaver.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridAndreOpgaver.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridAndreOpgaver.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAndreOpgaver.Location = new System.Drawing.Point(3, 16);
            this.gridAndreOpgaver.Name = "gridAndreOpgaver";
            this.gridAndreOpgaver.Size = new System.Drawing.Size(1528, 209);
            this.gridAndreOpgaver.TabIndex = 568;
            this.gridAndreOpgaver.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridAndreOpgaver_InitializeLayout);
            this.gridAndreOpgaver.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridAndreOpgaver_InitializeRow);
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.gbDebinfo);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(1534, 228);
            // 
            // gbDebinfo
            // 
            this.gbDebinfo.Controls.Add(this.tbFakMobil);
            this.gbDebinfo.Controls.Add(this.tbFakPhone);
            this.gbDebinfo.Controls.Add(this.label58);
            this.gbDebinfo.Controls.Add(this.label78);
            this.gbDebinfo.Controls.Add(this.label63);
            this.gbDebinfo.Controls.Add(this.Tbx_BookBy);
            this.gbDebinfo.Controls.Add(this.TbxProForma);
            this.gbDebinfo.Controls.Add(this.label19);
            this.gbDebinfo.Controls.Add(this.label20);
            this.gbDebinfo.Controls.Add(this.tbFakLand);
            this.gbDebinfo.Controls.Add(this.cbOprettetDato);
            this.gbDebinfo.Controls.Add(this.label76);
            this.gbDebinfo.Controls.Add(this.tb_ydelser_price);
            this.gbDebinfo.Controls.Add(this.label75);
            this.gbDebinfo.Controls.Add(this.tb_material_price);
            this.gbDebinfo.Controls.Add(this.label74);
            this.gbDebinfo.Controls.Add(this.tb_fixed_price);
            this.gbDebinfo.Controls.Add(this.btn_change_debitor);
            this.gbDebinfo.Controls.Add(this.label55);
            this.gbDebinfo.Controls.Add(this.tbEanFinKonto);
            this.gbDebinfo.Controls.Add(this.label53);
            this.gbDebinfo.Controls.Add(this.checkbox_PrintFak);
            this.gbDebinfo.Controls.Add(this.label54);
            this.gbDebinfo.Controls.Add(this.checkbox_EFak);
            this.gbDebinfo.Controls.Add(this.label52);
            this.gbDebinfo.Controls.Add(this.label51);
            this.gbDebinfo.Controls.Add(this.tbKundeRef);
            this.gbDebinfo.Controls.Add(this.label41);
            this.gbDebinfo.Controls.Add(this.cbBilagsDato);
            this.gbDebinfo.Controls.Add(this.label10);
            this.gbDebinfo.Controls.Add(this.tbAlfa1);
            this.gbDebinfo.Controls.Add(this.LblAlfa1);
            this.gbDebinfo.Controls.Add(this.ultraButton1);
            this.gbDebinfo.Controls.Add(this.tbRabatblb);
            this.gbDebinfo.Controls.Add(this.tbPDFMail);
            this.gbDebinfo.Controls.Add(this.tbLockedBy);
            this.gbDebinfo.Controls.Add(this.cbBilagsType);
            this.gbDebinfo.Controls.Add(this.tbEankontakt);
            this.gbDebinfo.Controls.Add(this.tbEAN);
            this.gbDebinfo.Controls.Add(this.tbOrdreReference);
            this.gbDebinfo.Controls.Add(this.label16);
            this.gbDebinfo.Controls.Add(this.label38);
            this.gbDebinfo.Controls.Add(this.label9);
            this.gbDebinfo.Controls.Add(this.checkbox_PDFFak);
            this.gbDebinfo.Controls.Add(this.label34);
            this.gbDebinfo.Controls.Add(this.label33);
            this.gbDebinfo.Controls.Add(this.cbLevDato);
            this.gbDebinfo.Controls.Add(this.label23);
            this.gbDebinfo.Controls.Add(this.tbBilagsNr);
            this.gbDebinfo.Controls.Add(this.tbFakBy);
            this.gbDebinfo.Controls.Add(this.tbFakPostNr);
            this.gbDebinfo.Controls.Add(this.tbFakAdr2);
            this.gbDebinfo.Controls.Add(this.tbFakAdr1);
            this.gbDebinfo.Controls.Add(this.tbFakAtt);
            this.gbDebinfo.Controls.Add(this.tbFakNavn);
            this.gbDebinfo.Controls.Add(this.checkbox_Locked);
            this.gbDebinfo.Controls.Add(this.cbForfald);
            this.gbDebinfo.Controls.Add(this.label35);
            this.gbDebinfo.Controls.Add(this.cbBetaling);
            this.gbDebinfo.Controls.Add(this.cbFakKundeNr);
            this.gbDebinfo.Controls.Add(this.label13);
            this.gbDebinfo.Controls.Add(this.label11);
            this.gbDebinfo.Controls.Add(this.label8);
            this.gbDebinfo.Controls.Add(this.label6);
            this.gbDebinfo.Controls.Add(this.label5);
            this.gbDebinfo.Controls.Add(this.label4);
            this.gbDebinfo.Controls.Add(this.label3);
            this.gbDebinfo.Controls.Add(this.label2);
            this.gbDebinfo.Controls.Add(this.label1);
            this.gbDebinfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDebinfo.Location = new System.Drawing.Point(0, 0);
            this.gbDebinfo.Name = "gbDebinfo";
            this.gbDebinfo.Size = new System.Drawing.Size(1534, 228);
            this.gbDebinfo.TabIndex = 564;
            this.gbDebinfo.Text = "Faktureringskunde indstillinger";
            // 
            // tbFakMobil
            // 
            this.tbFakMobil.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFakMobil.Location = new System.Drawing.Point(321, 50);
            this.tbFakMobil.Name = "tbFakMobil";
            this.tbFakMobil.ReadOnly = true;
            this.tbFakMobil.Size = new System.Drawing.Size(180, 21);
            this.tbFakMobil.TabIndex = 5060;
            // 
            // tbFakPhone
            // 
            this.tbFakPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFakPhone.Location = new System.Drawing.Point(321, 25);
            this.tbFakPhone.Name = "tbFakPhone";
            this.tbFakPhone.ReadOnly = true;
            this.tbFakPhone.Size = new System.Drawing.Size(180, 21);
            this.tbFakPhone.TabIndex = 5059;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label58.Location = new System.Drawing.Point(255, 55);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(32, 13);
            this.label58.TabIndex = 5062;
            this.label58.Text = "Mobil";
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label78.Location = new System.Drawing.Point(255, 30);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(43, 13);
            this.label78.TabIndex = 5061;
            this.label78.Text = "Telefon";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(255, 179);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(49, 13);
            this.label63.TabIndex = 5057;
            this.label63.Text = "Proforma";
            // 
            // Tbx_BookBy
            // 
            this.Tbx_BookBy.Enabled = false;
            this.Tbx_BookBy.Location = new System.Drawing.Point(1248, 87);
            this.Tbx_BookBy.Name = "Tbx_BookBy";
            this.Tbx_BookBy.ReadOnly = true;
            this.Tbx_BookBy.Size = new System.Drawing.Size(133, 21);
            this.Tbx_BookBy.TabIndex = 210;
            this.Tbx_BookBy.Visible = false;
            // 
            // TbxProForma
            // 
            this.TbxProForma.Enabled = false;
            this.TbxProForma.Location = new System.Drawing.Point(321, 176);
            this.TbxProForma.Name = "TbxProForma";
            this.TbxProForma.ReadOnly = true;
            this.TbxProForma.Size = new System.Drawing.Size(180, 21);
            this.TbxProForma.TabIndex = 5058;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(1185, 91);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(57, 13);
            this.label19.TabIndex = 568;
            this.label19.Text = "Oprettet af";
            this.label19.Visible = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(1185, 124);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(69, 13);
            this.label20.TabIndex = 574;
            this.label20.Text = "Oprettet dato";
            this.label20.Visible = false;
            // 
            // tbFakLand
            // 
            this.tbFakLand.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.tbFakLand.Location = new System.Drawing.Point(67, 175);
            this.tbFakLand.Name = "tbFakLand";
            this.tbFakLand.ReadOnly = true;
            this.tbFakLand.Size = new System.Drawing.Size(180, 21);
            this.tbFakLand.TabIndex = 1035;
            this.tbFakLand.Tag = "Generalt - Land";
            // 
            // cbOprettetDato
            // 
            this.cbOprettetDato.Location = new System.Drawing.Point(1259, 121);
            this.cbOprettetDato.Name = "cbOprettetDato";
            this.cbOprettetDato.NonAutoSizeHeight = 21;
            this.cbOprettetDato.ReadOnly = true;
            this.cbOprettetDato.Size = new System.Drawing.Size(88, 21);
            this.cbOprettetDato.TabIndex = 100;
            this.cbOprettetDato.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);
            this.cbOprettetDato.Visible = false;
            this.cbOprettetDato.WeekNumbersVisible = true;
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(951, 75);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(173, 13);
            this.label76.TabIndex = 1034;
            this.label76.Text = "Arbejdsordre ydelser ( tilbudsbeløb )";
            // 
            // tb_ydelser_price
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.ForeColor = System.Drawing.Color.DarkGreen;
            appearance1.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tb_ydelser_price.Appearance = appearance1;
            this.tb_ydelser_price.BackColor = System.Drawing.Color.White;
            this.tb_ydelser_price.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_ydelser_price.Location = new System.Drawing.Point(954, 91);
            this.tb_ydelser_price.MaskInput = "{double:9.2}";
            this.tb_ydelser_price.Name = "tb_ydelser_price";
            this.tb_ydelser_price.Nullable = true;
            this.tb_ydelser_price.NullText = "0";
            this.tb_ydelser_price.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tb_ydelser_price.PromptChar = ' ';
            this.tb_ydelser_price.Size = new System.Drawing.Size(211, 31);
            this.tb_ydelser_price.TabIndex = 1033;
            this.tb_ydelser_price.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tb_ydelser_price.ValueChanged += new System.EventHandler(this.Tb_ydelser_price_ValueChanged);
            this.tb_ydelser_price.Leave += new System.EventHandler(this.Tb_ydelser_price_Leave);
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(951, 26);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(161, 13);
            this.label75.TabIndex = 1032;
            this.label75.Text = "Arbejdsordre vare ( tilbudsbeløb )";
            // 
            // tb_material_price
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.DarkGreen;
            appearance2.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tb_material_price.Appearance = appearance2;
            this.tb_material_price.BackColor = System.Drawing.Color.White;
            this.tb_material_price.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_material_price.Location = new System.Drawing.Point(954, 42);
            this.tb_material_price.MaskInput = "{double:9.2}";
            this.tb_material_price.Name = "tb_material_price";
            this.tb_material_price.Nullable = true;
            this.tb_material_price.NullText = "0";
            this.tb_material_price.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tb_material_price.PromptChar = ' ';
            this.tb_material_price.Size = new System.Drawing.Size(211, 31);
            this.tb_material_price.TabIndex = 1031;
            this.tb_material_price.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tb_material_price.ValueChanged += new System.EventHandler(this.Tb_material_price_ValueChanged);
            this.tb_material_price.Leave += new System.EventHandler(this.Tb_material_price_Leave);
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label74.Location = new System.Drawing.Point(951, 124);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(160, 13);
            this.label74.TabIndex = 1030;
            this.label74.Text = "Arbejdsordre total ( tilbudsbeløb )";
            // 
            // tb_fixed_price
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance3.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.tb_fixed_price.Appearance = appearance3;
            this.tb_fixed_price.BackColor = System.Drawing.Color.White;
            this.tb_fixed_price.Enabled = false;
            this.tb_fixed_price.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_fixed_price.Location = new System.Drawing.Point(954, 140);
            this.tb_fixed_price.MaskInput = "{double:9.2}";
            this.tb_fixed_price.Name = "tb_fixed_price";
            this.tb_fixed_price.Nullable = true;
            this.tb_fixed_price.NullText = "0";
            this.tb_fixed_price.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tb_fixed_price.PromptChar = ' ';
            this.tb_fixed_price.Size = new System.Drawing.Size(211, 31);
            this.tb_fixed_price.TabIndex = 1029;
            this.tb_fixed_price.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // btn_change_debitor
            // 
            appearance4.Image = global::Landaro.Shared_forms.Properties.Resources.change;
            this.btn_change_debitor.Appearance = appearance4;
            this.btn_change_debitor.ImageSize = new System.Drawing.Size(12, 12);
            this.btn_change_debitor.Location = new System.Drawing.Point(188, 25);
            this.btn_change_debitor.Name = "btn_change_debitor";
            this.btn_change_debitor.Size = new System.Drawing.Size(60, 20);
            this.btn_change_debitor.TabIndex = 1012;
            this.btn_change_debitor.Text = "skift";
            this.btn_change_debitor.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btn_change_debitor.Click += new System.EventHandler(this.Btn_change_debitor_Click);
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(513, 106);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(65, 13);
            this.label55.TabIndex = 1011;
            this.label55.Text = "Finanskonto";
            // 
            // tbEanFinKonto
            // 
            this.tbEanFinKonto.AccessibleDescription = "";
            this.tbEanFinKonto.AccessibleName = "";
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            appearance5.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbEanFinKonto.Appearance = appearance5;
            this.tbEanFinKonto.Enabled = false;
            this.tbEanFinKonto.Location = new System.Drawing.Point(597, 101);
            this.tbEanFinKonto.Name = "tbEanFinKonto";
            this.tbEanFinKonto.Size = new System.Drawing.Size(180, 21);
            this.tbEanFinKonto.TabIndex = 200;
            this.tbEanFinKonto.ReadOnly = true;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(513, 30);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(67, 13);
            this.label53.TabIndex = 1009;
            this.label53.Text = "Print faktura:";
            // 
            // checkbox_PrintFak
            // 
            this.checkbox_PrintFak.AutoSize = true;
            this.checkbox_PrintFak.Location = new System.Drawing.Point(588, 29);
            this.checkbox_PrintFak.Name = "checkbox_PrintFak";
            this.checkbox_PrintFak.Size = new System.Drawing.Size(15, 14);
            this.checkbox_PrintFak.TabIndex = 150;
            this.checkbox_PrintFak.UseVisualStyleBackColor = true;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(614, 30);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(59, 13);
            this.label54.TabIndex = 1008;
            this.label54.Text = "E - faktura:";
            // 
            // checkbox_EFak
            // 
            this.checkbox_EFak.AutoSize = true;
            this.checkbox_EFak.Location = new System.Drawing.Point(673, 29);
            this.checkbox_EFak.Name = "checkbox_EFak";
            this.checkbox_EFak.Size = new System.Drawing.Size(15, 14);
            this.checkbox_EFak.TabIndex = 160;
            this.checkbox_EFak.UseVisualStyleBackColor = true;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label52.Location = new System.Drawing.Point(10, 179);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(31, 13);
            this.label52.TabIndex = 1005;
            this.label52.Text = "Land";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(513, 129);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(83, 13);
            this.label51.TabIndex = 1003;
            this.label51.Text = "Kundereference";
            // 
            // tbKundeRef
            // 
            this.tbKundeRef.AccessibleDescription = "";
            this.tbKundeRef.AccessibleName = "";
            this.tbKundeRef.Enabled = false;
            this.tbKundeRef.Location = new System.Drawing.Point(597, 126);
            this.tbKundeRef.MaxLength = 300;
            this.tbKundeRef.Name = "tbKundeRef";
            this.tbKundeRef.Size = new System.Drawing.Size(180, 21);
            this.tbKundeRef.TabIndex = 210;
            this.tbKundeRef.ReadOnly = true;
            this.tbKundeRef.ValueChanged += new System.EventHandler(this.TbKundeRef_ValueChanged);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(1369, 133);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(39, 13);
            this.label41.TabIndex = 1001;
            this.label41.Text = "Låst af";
            this.label41.Visible = false;
            // 
            // cbBilagsDato
            // 
            appearance6.ForeColorDisabled = System.Drawing.Color.Black;
            appearance6.TextHAlignAsString = "Center";
            this.cbBilagsDato.Appearance = appearance6;
            this.cbBilagsDato.Location = new System.Drawing.Point(847, 27);
            this.cbBilagsDato.Name = "cbBilagsDato";
            this.cbBilagsDato.NonAutoSizeHeight = 21;
            this.cbBilagsDato.ReadOnly = true;
            this.cbBilagsDato.Size = new System.Drawing.Size(88, 21);
            this.cbBilagsDato.TabIndex = 230;
            this.cbBilagsDato.Value = new System.DateTime(2019, 6, 5, 0, 0, 0, 0);
            this.cbBilagsDato.ValueChanged += new System.EventHandler(this.CbBilagsDato_ValueChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(785, 30);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 13);
            this.label10.TabIndex = 572;
            this.label10.Text = "Bilagsdato";
            // 
            // tbAlfa1
            // 
            this.tbAlfa1.Location = new System.Drawing.Point(597, 175);
            this.tbAlfa1.MaxLength = 40;
            this.tbAlfa1.Name = "tbAlfa1";
            this.tbAlfa1.Size = new System.Drawing.Size(338, 21);
            this.tbAlfa1.TabIndex = 140;
            this.tbAlfa1.ReadOnly = true;
            // 
            // LblAlfa1
            // 
            this.LblAlfa1.AutoSize = true;
            this.LblAlfa1.Location = new System.Drawing.Point(513, 179);
            this.LblAlfa1.Name = "LblAlfa1";
            this.LblAlfa1.Size = new System.Drawing.Size(59, 13);
            this.LblAlfa1.TabIndex = 112;
            this.LblAlfa1.Text = "Ordrettekst";
            // 
            // ultraButton1
            // 
            this.ultraButton1.Location = new System.Drawing.Point(1444, 156);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(75, 23);
            this.ultraButton1.TabIndex = 1000;
            this.ultraButton1.Text = "ultraButton1";
            this.ultraButton1.Visible = false;
            // 
            // tbRabatblb
            // 
            appearance7.TextHAlignAsString = "Right";
            this.tbRabatblb.Appearance = appearance7;
            this.tbRabatblb.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbRabatblb.Enabled = false;
            this.tbRabatblb.Location = new System.Drawing.Point(1396, 156);
            this.tbRabatblb.Name = "tbRabatblb";
            this.tbRabatblb.Size = new System.Drawing.Size(42, 19);
            this.tbRabatblb.TabIndex = 180;
            this.tbRabatblb.TabStop = false;
            this.tbRabatblb.Text = "0.00";
            this.tbRabatblb.Visible = false;
            // 
            // tbPDFMail
            // 
            this.tbPDFMail.AccessibleDescription = "";
            this.tbPDFMail.AccessibleName = "";
            this.tbPDFMail.Enabled = false;
            this.tbPDFMail.Location = new System.Drawing.Point(597, 151);
            this.tbPDFMail.Name = "tbPDFMail";
            this.tbPDFMail.Size = new System.Drawing.Size(180, 21);
            this.tbPDFMail.TabIndex = 220;
            this.tbPDFMail.ReadOnly = true;
            // 
            // tbLockedBy
            // 
            this.tbLockedBy.AccessibleDescription = "";
            this.tbLockedBy.AccessibleName = "";
            appearance8.FontData.ItalicAsString = "True";
            appearance8.ForeColor = System.Drawing.Color.Red;
            appearance8.ForeColorDisabled = System.Drawing.Color.Red;
            appearance8.TextHAlignAsString = "Center";
            this.tbLockedBy.Appearance = appearance8;
            this.tbLockedBy.Enabled = false;
            this.tbLockedBy.Location = new System.Drawing.Point(1431, 129);
            this.tbLockedBy.Name = "tbLockedBy";
            this.tbLockedBy.Size = new System.Drawing.Size(88, 21);
            this.tbLockedBy.TabIndex = 270;
            this.tbLockedBy.ReadOnly = true;
            this.tbLockedBy.Visible = false;
            // 
            // cbBilagsType
            // 
            appearance9.BackColorDisabled = System.Drawing.Color.White;
            appearance9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance9.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance9.TextHAlignAsString = "Center";
            this.cbBilagsType.Appearance = appearance9;
            this.cbBilagsType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbBilagsType.Enabled = false;
            this.cbBilagsType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem1.DataValue = "0";
            valueListItem1.DisplayText = "Opgave";
            valueListItem2.DataValue = ((short)(1));
            valueListItem2.DisplayText = "Opgave Arkiv";
            this.cbBilagsType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.cbBilagsType.LimitToList = true;
            this.cbBilagsType.Location = new System.Drawing.Point(1265, 42);
            this.cbBilagsType.Name = "cbBilagsType";
            this.cbBilagsType.ReadOnly = true;
            this.cbBilagsType.Size = new System.Drawing.Size(180, 21);
            this.cbBilagsType.SyncWithCurrencyManager = true;
            this.cbBilagsType.TabIndex = 90;
            this.cbBilagsType.Visible = false;
            // 
            // tbEankontakt
            // 
            this.tbEankontakt.AccessibleDescription = "";
            this.tbEankontakt.AccessibleName = "";
            this.tbEankontakt.Enabled = false;
            this.tbEankontakt.Location = new System.Drawing.Point(597, 76);
            this.tbEankontakt.Name = "tbEankontakt";
            this.tbEankontakt.Size = new System.Drawing.Size(180, 21);
            this.tbEankontakt.TabIndex = 190;
            this.tbEankontakt.ReadOnly = true;
            // 
            // tbEAN
            // 
            this.tbEAN.AccessibleDescription = "";
            this.tbEAN.AccessibleName = "";
            this.tbEAN.Enabled = false;
            this.tbEAN.Location = new System.Drawing.Point(597, 51);
            this.tbEAN.Name = "tbEAN";
            this.tbEAN.Size = new System.Drawing.Size(180, 21);
            this.tbEAN.TabIndex = 180;
            this.tbEAN.ReadOnly = true;
            // 
            // tbOrdreReference
            // 
            this.tbOrdreReference.AccessibleDescription = "";
            this.tbOrdreReference.AccessibleName = "";
            this.tbOrdreReference.Enabled = false;
            this.tbOrdreReference.Location = new System.Drawing.Point(321, 100);
            this.tbOrdreReference.Name = "tbOrdreReference";
            this.tbOrdreReference.Size = new System.Drawing.Size(180, 21);
            this.tbOrdreReference.TabIndex = 110;
            this.tbOrdreReference.ReadOnly = true;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(255, 104);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(52, 13);
            this.label16.TabIndex = 100;
            this.label16.Text = "Vores ref.";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(513, 154);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(56, 13);
            this.label38.TabIndex = 94;
            this.label38.Text = "PDF Email";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(697, 30);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(67, 13);
            this.label9.TabIndex = 93;
            this.label9.Text = "PDF faktura:";
            // 
            // checkbox_PDFFak
            // 
            this.checkbox_PDFFak.AutoSize = true;
            this.checkbox_PDFFak.Location = new System.Drawing.Point(764, 29);
            this.checkbox_PDFFak.Name = "checkbox_PDFFak";
            this.checkbox_PDFFak.Size = new System.Drawing.Size(15, 14);
            this.checkbox_PDFFak.TabIndex = 170;
            this.checkbox_PDFFak.UseVisualStyleBackColor = true;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(513, 80);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(78, 13);
            this.label34.TabIndex = 89;
            this.label34.Text = "Ordrereference";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(513, 55);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(77, 13);
            this.label33.TabIndex = 88;
            this.label33.Text = "GLN / CVR nr.";
            // 
            // cbLevDato
            // 
            appearance10.ForeColorDisabled = System.Drawing.Color.Black;
            appearance10.TextHAlignAsString = "Center";
            this.cbLevDato.Appearance = appearance10;
            this.cbLevDato.Location = new System.Drawing.Point(847, 76);
            this.cbLevDato.Name = "cbLevDato";
            this.cbLevDato.NonAutoSizeHeight = 21;
            this.cbLevDato.ReadOnly = true;
            this.cbLevDato.Size = new System.Drawing.Size(88, 21);
            this.cbLevDato.TabIndex = 250;
            this.cbLevDato.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(785, 79);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(48, 13);
            this.label23.TabIndex = 86;
            this.label23.Text = "Levering";
            // 
            // tbBilagsNr
            // 
            this.tbBilagsNr.Enabled = false;
            this.tbBilagsNr.Location = new System.Drawing.Point(321, 75);
            this.tbBilagsNr.Name = "tbBilagsNr";
            this.tbBilagsNr.ReadOnly = true;
            this.tbBilagsNr.Size = new System.Drawing.Size(180, 21);
            this.tbBilagsNr.TabIndex = 100;
            // 
            // tbFakBy
            // 
            this.tbFakBy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFakBy.Location = new System.Drawing.Point(127, 150);
            this.tbFakBy.Name = "tbFakBy";
            this.tbFakBy.ReadOnly = true;
            this.tbFakBy.Size = new System.Drawing.Size(120, 21);
            this.tbFakBy.TabIndex = 70;
            // 
            // tbFakPostNr
            // 
            this.tbFakPostNr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFakPostNr.Location = new System.Drawing.Point(67, 150);
            this.tbFakPostNr.Name = "tbFakPostNr";
            this.tbFakPostNr.ReadOnly = true;
            this.tbFakPostNr.Size = new System.Drawing.Size(50, 21);
            this.tbFakPostNr.TabIndex = 60;
            this.tbFakPostNr.Leave += new System.EventHandler(this.TbFakPostNr_Leave);
            // 
            // tbFakAdr2
            // 
            this.tbFakAdr2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFakAdr2.Location = new System.Drawing.Point(67, 125);
            this.tbFakAdr2.Name = "tbFakAdr2";
            this.tbFakAdr2.ReadOnly = true;
            this.tbFakAdr2.Size = new System.Drawing.Size(180, 21);
            this.tbFakAdr2.TabIndex = 50;
            // 
            // tbFakAdr1
            // 
            this.tbFakAdr1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFakAdr1.Location = new System.Drawing.Point(67, 100);
            this.tbFakAdr1.Name = "tbFakAdr1";
            this.tbFakAdr1.ReadOnly = true;
            this.tbFakAdr1.Size = new System.Drawing.Size(180, 21);
            this.tbFakAdr1.TabIndex = 40;
            // 
            // tbFakAtt
            // 
            this.tbFakAtt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFakAtt.Location = new System.Drawing.Point(67, 75);
            this.tbFakAtt.Name = "tbFakAtt";
            this.tbFakAtt.ReadOnly = true;
            this.tbFakAtt.Size = new System.Drawing.Size(180, 21);
            this.tbFakAtt.TabIndex = 30;
            // 
            // tbFakNavn
            // 
            this.tbFakNavn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFakNavn.Location = new System.Drawing.Point(67, 50);
            this.tbFakNavn.Name = "tbFakNavn";
            this.tbFakNavn.ReadOnly = true;
            this.tbFakNavn.Size = new System.Drawing.Size(180, 21);
            this.tbFakNavn.TabIndex = 20;
            // 
            // checkbox_Locked
            // 
            this.checkbox_Locked.AutoSize = true;
            this.checkbox_Locked.Enabled = false;
            this.checkbox_Locked.Location = new System.Drawing.Point(1414, 133);
            this.checkbox_Locked.Name = "checkbox_Locked";
            this.checkbox_Locked.Size = new System.Drawing.Size(15, 14);
            this.checkbox_Locked.TabIndex = 260;
            this.checkbox_Locked.UseVisualStyleBackColor = true;
            this.checkbox_Locked.Visible = false;
            // 
            // cbForfald
            // 
            appearance11.ForeColorDisabled = System.Drawing.Color.Black;
            appearance11.TextHAlignAsString = "Center";
            this.cbForfald.Appearance = appearance11;
            this.cbForfald.Location = new System.Drawing.Point(847, 51);
            this.cbForfald.Name = "cbForfald";
            this.cbForfald.NonAutoSizeHeight = 21;
            this.cbForfald.ReadOnly = true;
            this.cbForfald.Size = new System.Drawing.Size(88, 21);
            this.cbForfald.TabIndex = 240;
            this.cbForfald.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(1185, 45);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(55, 13);
            this.label35.TabIndex = 57;
            this.label35.Text = "Bilagstype";
            this.label35.Visible = false;
            // 
            // cbBetaling
            // 
            appearance12.BackColorDisabled = System.Drawing.Color.White;
            appearance12.ForeColor = System.Drawing.Color.Black;
            appearance12.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbBetaling.Appearance = appearance12;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbBetaling.DisplayLayout.Appearance = appearance13;
            this.cbBetaling.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbBetaling.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.cbBetaling.DisplayLayout.GroupByBox.Appearance = appearance14;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbBetaling.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
            this.cbBetaling.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbBetaling.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            this.cbBetaling.DisplayLayout.MaxColScrollRegions = 1;
            this.cbBetaling.DisplayLayout.MaxRowScrollRegions = 1;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbBetaling.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbBetaling.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.cbBetaling.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbBetaling.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            this.cbBetaling.DisplayLayout.Override.CardAreaAppearance = appearance19;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbBetaling.DisplayLayout.Override.CellAppearance = appearance20;
            this.cbBetaling.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbBetaling.DisplayLayout.Override.CellPadding = 0;
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.cbBetaling.DisplayLayout.Override.GroupByRowAppearance = appearance21;
            appearance22.TextHAlignAsString = "Left";
            this.cbBetaling.DisplayLayout.Override.HeaderAppearance = appearance22;
            this.cbBetaling.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbBetaling.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            this.cbBetaling.DisplayLayout.Override.RowAppearance = appearance23;
            this.cbBetaling.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbBetaling.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
            this.cbBetaling.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbBetaling.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbBetaling.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbBetaling.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbBetaling.Location = new System.Drawing.Point(321, 125);
            this.cbBetaling.Name = "cbBetaling";
            this.cbBetaling.ReadOnly = true;
            this.cbBetaling.Size = new System.Drawing.Size(180, 22);
            this.cbBetaling.TabIndex = 120;
            this.cbBetaling.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbBetaling_InitializeLayout);
            this.cbBetaling.ValueChanged += new System.EventHandler(this.cbBetaling_ValueChanged);
            // 
            // cbFakKundeNr
            // 
            appearance25.BackColorDisabled = System.Drawing.Color.White;
            appearance25.ForeColor = System.Drawing.Color.Black;
            appearance25.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbFakKundeNr.Appearance = appearance25;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbFakKundeNr.DisplayLayout.Appearance = appearance26;
            this.cbFakKundeNr.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbFakKundeNr.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance27.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance27.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance27.BorderColor = System.Drawing.SystemColors.Window;
            this.cbFakKundeNr.DisplayLayout.GroupByBox.Appearance = appearance27;
            appearance28.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbFakKundeNr.DisplayLayout.GroupByBox.BandLabelAppearance = appearance28;
            this.cbFakKundeNr.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance29.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance29.BackColor2 = System.Drawing.SystemColors.Control;
            appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance29.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbFakKundeNr.DisplayLayout.GroupByBox.PromptAppearance = appearance29;
            this.cbFakKundeNr.DisplayLayout.MaxColScrollRegions = 1;
            this.cbFakKundeNr.DisplayLayout.MaxRowScrollRegions = 1;
        }

    }

}
