using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;
using LandaroDAL;
using Landaro.DAL;
using Landaro.DAL.Model;
using System.ComponentModel;
using Newtonsoft.Json;
using Landaro.EDI;
using ExceptionLogging;

namespace Landaro.Shared_forms
{
    public partial class work_order : Form
    {
        /// <summary>
        /// Lays out quote amounts, billing address and invoice options; the total-price box starts
        /// disabled.
        /// </summary>
        private void InitializeComponentPart4()
        {
			Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance103 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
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
            Infragistics.Win.Appearance appearance115 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance116 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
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
            label62.AutoSize = true;
            label62.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label62.Location = new System.Drawing.Point(259, 53);
            label62.Name = "label62";
            label62.Size = new System.Drawing.Size(32, 13);
            label62.TabIndex = 5066;
            label62.Text = "Mobil";
            label63.AutoSize = true;
            label63.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label63.Location = new System.Drawing.Point(259, 28);
            label63.Name = "label63";
            label63.Size = new System.Drawing.Size(43, 13);
            label63.TabIndex = 5065;
            label63.Text = "Telefon";
            label39.AutoSize = true;
            label39.Location = new System.Drawing.Point(259, 175);
            label39.Name = "label39";
            label39.Size = new System.Drawing.Size(49, 13);
            label39.TabIndex = 5054;
            label39.Text = "Proforma";
            label76.AutoSize = true;
            label76.Location = new System.Drawing.Point(961, 70);
            label76.Name = "label76";
            label76.Size = new System.Drawing.Size(173, 13);
            label76.TabIndex = 1034;
            label76.Text = "Arbejdsordre ydelser ( tilbudsbeløb )";
            //
            // tb_ydelser_price
            //
            appearance94.BackColor = System.Drawing.Color.White;
            appearance94.ForeColor = System.Drawing.Color.DarkGreen;
            appearance94.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tb_ydelser_price.Appearance = appearance94;
            this.tb_ydelser_price.BackColor = System.Drawing.Color.White;
            this.tb_ydelser_price.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_ydelser_price.Location = new System.Drawing.Point(964, 86);
            this.tb_ydelser_price.MaskInput = "{double:9.2}";
            this.tb_ydelser_price.Name = "tb_ydelser_price";
            this.tb_ydelser_price.Nullable = true;
            this.tb_ydelser_price.NullText = "0";
            this.tb_ydelser_price.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tb_ydelser_price.PromptChar = ' ';
            this.tb_ydelser_price.Size = new System.Drawing.Size(211, 31);
            this.tb_ydelser_price.TabIndex = 1033;
            this.tb_ydelser_price.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.tb_ydelser_price.ValueChanged += new System.EventHandler(this.tb_ydelser_price_ValueChanged);
            this.tb_ydelser_price.Leave += new System.EventHandler(this.tb_ydelser_price_Leave);
            //
            // label75
            //
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(961, 21);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(161, 13);
            this.label75.TabIndex = 1032;
            this.label75.Text = "Arbejdsordre vare ( tilbudsbeløb )";
            //
            // tb_material_price
            //
            appearance95.BackColor = System.Drawing.Color.White;
            appearance95.ForeColor = System.Drawing.Color.DarkGreen;
            appearance95.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tb_material_price.Appearance = appearance95;
            this.tb_material_price.BackColor = System.Drawing.Color.White;
            this.tb_material_price.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_material_price.Location = new System.Drawing.Point(964, 37);
            this.tb_material_price.MaskInput = "{double:9.2}";
            this.tb_material_price.Name = "tb_material_price";
            this.tb_material_price.Nullable = true;
            this.tb_material_price.NullText = "0";
            this.tb_material_price.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tb_material_price.PromptChar = ' ';
            this.tb_material_price.Size = new System.Drawing.Size(211, 31);
            this.tb_material_price.TabIndex = 1031;
            this.tb_material_price.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.tb_material_price.ValueChanged += new System.EventHandler(this.tb_material_price_ValueChanged);
            this.tb_material_price.Leave += new System.EventHandler(this.tb_material_price_Leave);
            //
            // label74
            //
            this.label74.AutoSize = true;
            this.label74.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label74.Location = new System.Drawing.Point(961, 119);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(160, 13);
            this.label74.TabIndex = 1030;
            this.label74.Text = "Arbejdsordre total ( tilbudsbeløb )";
            //
            // tb_fixed_price
            //
            appearance96.BackColor = System.Drawing.Color.White;
            appearance96.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance96.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.tb_fixed_price.Appearance = appearance96;
            this.tb_fixed_price.BackColor = System.Drawing.Color.White;
            this.tb_fixed_price.Enabled = false;
            this.tb_fixed_price.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_fixed_price.Location = new System.Drawing.Point(964, 135);
            this.tb_fixed_price.MaskInput = "{double:9.2}";
            this.tb_fixed_price.Name = "tb_fixed_price";
            this.tb_fixed_price.Nullable = true;
            this.tb_fixed_price.NullText = "0";
            this.tb_fixed_price.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tb_fixed_price.PromptChar = ' ';
            this.tb_fixed_price.Size = new System.Drawing.Size(211, 31);
            this.tb_fixed_price.TabIndex = 1029;
            this.tb_fixed_price.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            //
            // btn_change_debitor
            //
            appearance20.Image = global::Landaro.Shared_forms.Properties.Resources.change;
            this.btn_change_debitor.Appearance = appearance20;
            this.btn_change_debitor.ImageSize = new System.Drawing.Size(12, 12);
            this.btn_change_debitor.Location = new System.Drawing.Point(188, 20);
            this.btn_change_debitor.Name = "btn_change_debitor";
            this.btn_change_debitor.Size = new System.Drawing.Size(60, 20);
            this.btn_change_debitor.TabIndex = 1012;
            this.btn_change_debitor.Text = "skift";
            this.btn_change_debitor.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btn_change_debitor.Click += new System.EventHandler(this.btn_change_debitor_Click);
            //
            // label55
            //
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(524, 101);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(65, 13);
            this.label55.TabIndex = 1011;
            this.label55.Text = "Finanskonto";
            //
            // tbEanFinKonto
            //
            this.tbEanFinKonto.AccessibleDescription = "";
            this.tbEanFinKonto.AccessibleName = "";
            appearance97.BackColor = System.Drawing.Color.White;
            appearance97.ForeColor = System.Drawing.SystemColors.GrayText;
            appearance97.ForeColorDisabled = System.Drawing.Color.Black;
            appearance97.TextHAlignAsString = "Center";
            this.tbEanFinKonto.Appearance = appearance97;
            this.tbEanFinKonto.BackColor = System.Drawing.Color.White;
            this.tbEanFinKonto.Enabled = false;
            this.tbEanFinKonto.Location = new System.Drawing.Point(607, 96);
            this.tbEanFinKonto.Name = "tbEanFinKonto";
            this.tbEanFinKonto.ReadOnly = true;
            this.tbEanFinKonto.Size = new System.Drawing.Size(180, 21);
            this.tbEanFinKonto.TabIndex = 200;
            //
            // label53
            //
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(524, 25);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(67, 13);
            this.label53.TabIndex = 1009;
            this.label53.Text = "Print faktura:";
            //
            // cb_PrintFak
            //
            this.cb_PrintFak.AutoSize = true;
            this.cb_PrintFak.Location = new System.Drawing.Point(598, 24);
            this.cb_PrintFak.Name = "cb_PrintFak";
            this.cb_PrintFak.Size = new System.Drawing.Size(15, 14);
            this.cb_PrintFak.TabIndex = 150;
            this.cb_PrintFak.UseVisualStyleBackColor = true;
            //
            // label54
            //
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(624, 25);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(59, 13);
            this.label54.TabIndex = 1008;
            this.label54.Text = "E - faktura:";
            //
            // cb_EFak
            //
            this.cb_EFak.AutoSize = true;
            this.cb_EFak.Location = new System.Drawing.Point(683, 24);
            this.cb_EFak.Name = "cb_EFak";
            this.cb_EFak.Size = new System.Drawing.Size(15, 14);
            this.cb_EFak.TabIndex = 160;
            this.cb_EFak.UseVisualStyleBackColor = true;
            //
            // tbFakLand
            //
            appearance98.BackColor = System.Drawing.Color.White;
            this.tbFakLand.Appearance = appearance98;
            this.tbFakLand.BackColor = System.Drawing.Color.White;
            this.tbFakLand.Location = new System.Drawing.Point(67, 171);
            this.tbFakLand.Name = "tbFakLand";
            this.tbFakLand.ReadOnly = true;
            this.tbFakLand.Size = new System.Drawing.Size(180, 21);
            this.tbFakLand.TabIndex = 80;
            //
            // label52
            //
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(10, 175);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(31, 13);
            this.label52.TabIndex = 1005;
            this.label52.Text = "Land";
            //
            // tbKundeRef
            //
            this.tbKundeRef.AccessibleDescription = "";
            this.tbKundeRef.AccessibleName = "";
            this.tbKundeRef.Enabled = false;
            this.tbKundeRef.Location = new System.Drawing.Point(607, 121);
            this.tbKundeRef.Name = "tbKundeRef";
            this.tbKundeRef.ReadOnly = true;
            this.tbKundeRef.Size = new System.Drawing.Size(180, 21);
            this.tbKundeRef.TabIndex = 210;
            this.tbKundeRef.ValueChanged += new System.EventHandler(this.tbKundeRef_ValueChanged);
            //
            // label41
            //
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(795, 100);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(39, 13);
            this.label41.TabIndex = 1001;
            this.label41.Text = "Låst af";
            //
            // cbBilagsDato
            //
            appearance99.BackColor = System.Drawing.Color.White;
            appearance99.BackColorDisabled = System.Drawing.Color.White;
            appearance99.ForeColorDisabled = System.Drawing.Color.Black;
            appearance99.TextHAlignAsString = "Center";
            this.cbBilagsDato.Appearance = appearance99;
            this.cbBilagsDato.BackColor = System.Drawing.Color.White;
            this.cbBilagsDato.Location = new System.Drawing.Point(857, 22);
            this.cbBilagsDato.Name = "cbBilagsDato";
            this.cbBilagsDato.NonAutoSizeHeight = 21;
            this.cbBilagsDato.ReadOnly = true;
            this.cbBilagsDato.Size = new System.Drawing.Size(88, 21);
            this.cbBilagsDato.TabIndex = 230;
            this.cbBilagsDato.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);
            this.cbBilagsDato.ValueChanged += new System.EventHandler(this.cbBilagsDato_ValueChanged);
            //
            // label10
            //
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(795, 25);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 13);
            this.label10.TabIndex = 572;
            this.label10.Text = "Bilagsdato";
            //
            // tbAlfa1
            //
            this.tbAlfa1.Location = new System.Drawing.Point(607, 171);
            this.tbAlfa1.MaxLength = 40;
            this.tbAlfa1.Name = "tbAlfa1";
            this.tbAlfa1.ReadOnly = true;
            this.tbAlfa1.Size = new System.Drawing.Size(568, 21);
            this.tbAlfa1.TabIndex = 140;
            //
            // LblAlfa1
            //
            this.LblAlfa1.AutoSize = true;
            this.LblAlfa1.Location = new System.Drawing.Point(524, 175);
            this.LblAlfa1.Name = "LblAlfa1";
            this.LblAlfa1.Size = new System.Drawing.Size(59, 13);
            this.LblAlfa1.TabIndex = 112;
            this.LblAlfa1.Text = "Ordrettekst";
            //
            // ultraButton1
            //
            this.ultraButton1.Location = new System.Drawing.Point(870, 123);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(75, 23);
            this.ultraButton1.TabIndex = 1000;
            this.ultraButton1.Text = "ultraButton1";
            this.ultraButton1.Visible = false;
            //
            // tbRabatblb
            //
            appearance100.BackColor = System.Drawing.Color.White;
            appearance100.BackColorDisabled = System.Drawing.Color.White;
            appearance100.FontData.BoldAsString = "False";
            appearance100.ForeColorDisabled = System.Drawing.Color.Black;
            appearance100.TextHAlignAsString = "Right";
            this.tbRabatblb.Appearance = appearance100;
            this.tbRabatblb.BackColor = System.Drawing.Color.White;
            this.tbRabatblb.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbRabatblb.Enabled = false;
            this.tbRabatblb.Location = new System.Drawing.Point(822, 123);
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
            appearance101.BackColor = System.Drawing.Color.White;
            appearance101.TextHAlignAsString = "Center";
            this.tbPDFMail.Appearance = appearance101;
            this.tbPDFMail.BackColor = System.Drawing.Color.White;
            this.tbPDFMail.Location = new System.Drawing.Point(607, 146);
            this.tbPDFMail.Name = "tbPDFMail";
            this.tbPDFMail.ReadOnly = true;
            this.tbPDFMail.Size = new System.Drawing.Size(180, 21);
            this.tbPDFMail.TabIndex = 220;
            //
            // tbLockedBy
            //
            this.tbLockedBy.AccessibleDescription = "";
            this.tbLockedBy.AccessibleName = "";
            appearance102.BackColor = System.Drawing.Color.White;
            appearance102.BackColorDisabled = System.Drawing.Color.White;
            appearance102.FontData.ItalicAsString = "True";
            appearance102.ForeColor = System.Drawing.Color.Red;
            appearance102.ForeColorDisabled = System.Drawing.Color.Red;
            appearance102.TextHAlignAsString = "Center";
            this.tbLockedBy.Appearance = appearance102;
            this.tbLockedBy.BackColor = System.Drawing.Color.White;
            this.tbLockedBy.Enabled = false;
            this.tbLockedBy.Location = new System.Drawing.Point(857, 96);
            this.tbLockedBy.Name = "tbLockedBy";
            this.tbLockedBy.ReadOnly = true;
            this.tbLockedBy.Size = new System.Drawing.Size(88, 21);
            this.tbLockedBy.TabIndex = 270;
            //
            // cbBilagsType
            //
            appearance103.BackColor = System.Drawing.Color.White;
            appearance103.BackColorDisabled = System.Drawing.Color.White;
            appearance103.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance103.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance103.TextHAlignAsString = "Center";
            this.cbBilagsType.Appearance = appearance103;
            this.cbBilagsType.BackColor = System.Drawing.Color.White;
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
            this.cbBilagsType.Location = new System.Drawing.Point(1254, 71);
            this.cbBilagsType.Name = "cbBilagsType";
            this.cbBilagsType.ReadOnly = true;
            this.cbBilagsType.Size = new System.Drawing.Size(180, 21);
            this.cbBilagsType.SyncWithCurrencyManager = true;
            this.cbBilagsType.TabIndex = 90;
            this.cbBilagsType.Visible = false;
            //
            // cbPrisKode
            //
            appearance104.BackColor = System.Drawing.Color.White;
            appearance104.BackColorDisabled = System.Drawing.Color.White;
            appearance104.ForeColor = System.Drawing.Color.Black;
            appearance104.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbPrisKode.Appearance = appearance104;
            appearance105.BackColor = System.Drawing.SystemColors.Window;
            appearance105.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbPrisKode.DisplayLayout.Appearance = appearance105;
            this.cbPrisKode.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbPrisKode.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance106.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance106.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance106.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance106.BorderColor = System.Drawing.SystemColors.Window;
            this.cbPrisKode.DisplayLayout.GroupByBox.Appearance = appearance106;
            appearance107.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbPrisKode.DisplayLayout.GroupByBox.BandLabelAppearance = appearance107;
            this.cbPrisKode.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance108.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance108.BackColor2 = System.Drawing.SystemColors.Control;
            appearance108.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance108.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbPrisKode.DisplayLayout.GroupByBox.PromptAppearance = appearance108;
            this.cbPrisKode.DisplayLayout.MaxColScrollRegions = 1;
            this.cbPrisKode.DisplayLayout.MaxRowScrollRegions = 1;
            appearance109.BackColor = System.Drawing.SystemColors.Window;
            appearance109.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbPrisKode.DisplayLayout.Override.ActiveCellAppearance = appearance109;
            appearance110.BackColor = System.Drawing.SystemColors.Highlight;
            appearance110.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbPrisKode.DisplayLayout.Override.ActiveRowAppearance = appearance110;
            this.cbPrisKode.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbPrisKode.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance111.BackColor = System.Drawing.SystemColors.Window;
            this.cbPrisKode.DisplayLayout.Override.CardAreaAppearance = appearance111;
            appearance112.BorderColor = System.Drawing.Color.Silver;
            appearance112.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbPrisKode.DisplayLayout.Override.CellAppearance = appearance112;
            this.cbPrisKode.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbPrisKode.DisplayLayout.Override.CellPadding = 0;
            appearance113.BackColor = System.Drawing.SystemColors.Control;
            appearance113.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance113.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance113.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance113.BorderColor = System.Drawing.SystemColors.Window;
            this.cbPrisKode.DisplayLayout.Override.GroupByRowAppearance = appearance113;
            appearance114.TextHAlignAsString = "Left";
            this.cbPrisKode.DisplayLayout.Override.HeaderAppearance = appearance114;
            this.cbPrisKode.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbPrisKode.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance115.BackColor = System.Drawing.SystemColors.Window;
            appearance115.BorderColor = System.Drawing.Color.Silver;
            this.cbPrisKode.DisplayLayout.Override.RowAppearance = appearance115;
            this.cbPrisKode.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance116.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbPrisKode.DisplayLayout.Override.TemplateAddRowAppearance = appearance116;
            this.cbPrisKode.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbPrisKode.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbPrisKode.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbPrisKode.Location = new System.Drawing.Point(339, 147);
            this.cbPrisKode.Name = "cbPrisKode";
            this.cbPrisKode.ReadOnly = true;
            this.cbPrisKode.Size = new System.Drawing.Size(180, 22);
            this.cbPrisKode.TabIndex = 130;
            //
            // label25
            //
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(259, 151);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(78, 13);
            this.label25.TabIndex = 105;
            this.label25.Text = "Priskode (Salg)";
            //
            // tbEankontakt
            //
            this.tbEankontakt.AccessibleDescription = "";
            this.tbEankontakt.AccessibleName = "";
            appearance21.BackColor = System.Drawing.Color.White;
            appearance21.TextHAlignAsString = "Center";
            this.tbEankontakt.Appearance = appearance21;
            this.tbEankontakt.BackColor = System.Drawing.Color.White;
            this.tbEankontakt.Location = new System.Drawing.Point(607, 71);
            this.tbEankontakt.Name = "tbEankontakt";
            this.tbEankontakt.ReadOnly = true;
            this.tbEankontakt.Size = new System.Drawing.Size(180, 21);
            this.tbEankontakt.TabIndex = 190;
            //
            // tbEAN
            //
            this.tbEAN.AccessibleDescription = "";
            this.tbEAN.AccessibleName = "";
            appearance22.BackColor = System.Drawing.Color.White;
            appearance22.TextHAlignAsString = "Center";
            this.tbEAN.Appearance = appearance22;
            this.tbEAN.BackColor = System.Drawing.Color.White;
            this.tbEAN.Location = new System.Drawing.Point(607, 46);
            this.tbEAN.Name = "tbEAN";
            this.tbEAN.ReadOnly = true;
            this.tbEAN.Size = new System.Drawing.Size(180, 21);
            this.tbEAN.TabIndex = 180;
            //
            // tbOrdreReference
            //
            this.tbOrdreReference.AccessibleDescription = "";
            this.tbOrdreReference.AccessibleName = "";
            this.tbOrdreReference.Enabled = false;
            this.tbOrdreReference.Location = new System.Drawing.Point(339, 97);
            this.tbOrdreReference.Name = "tbOrdreReference";
            this.tbOrdreReference.ReadOnly = true;
            this.tbOrdreReference.Size = new System.Drawing.Size(180, 21);
            this.tbOrdreReference.TabIndex = 110;
            //
            // label16
            //
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(259, 101);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(52, 13);
            this.label16.TabIndex = 100;
            this.label16.Text = "Vores ref.";
            //
            // label38
            //
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(524, 149);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(56, 13);
            this.label38.TabIndex = 94;
            this.label38.Text = "PDF Email";
            //
            // label9
            //
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(707, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(67, 13);
            this.label9.TabIndex = 93;
            this.label9.Text = "PDF faktura:";
            //
            // cb_PDFFak
            //
            this.cb_PDFFak.AutoSize = true;
            this.cb_PDFFak.Location = new System.Drawing.Point(774, 24);
            this.cb_PDFFak.Name = "cb_PDFFak";
            this.cb_PDFFak.Size = new System.Drawing.Size(15, 14);
            this.cb_PDFFak.TabIndex = 170;
            this.cb_PDFFak.UseVisualStyleBackColor = true;
            //
            // label34
            //
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(524, 75);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(78, 13);
            this.label34.TabIndex = 89;
            this.label34.Text = "Ordrereference";
            //
            // label33
            //
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(524, 50);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(77, 13);
            this.label33.TabIndex = 88;
            this.label33.Text = "GLN / CVR nr.";
            //
            // cbLevDato
            //
            appearance23.BackColor = System.Drawing.Color.White;
            appearance23.BackColorDisabled = System.Drawing.Color.White;
            appearance23.ForeColorDisabled = System.Drawing.Color.Black;
            appearance23.TextHAlignAsString = "Center";
            this.cbLevDato.Appearance = appearance23;
            this.cbLevDato.BackColor = System.Drawing.Color.White;
            this.cbLevDato.Location = new System.Drawing.Point(857, 71);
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
            this.label23.Location = new System.Drawing.Point(795, 74);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(48, 13);
            this.label23.TabIndex = 86;
            this.label23.Text = "Levering";
            //
            // tbBilagsNr
            //
            appearance24.BackColor = System.Drawing.Color.White;
            this.tbBilagsNr.Appearance = appearance24;
            this.tbBilagsNr.BackColor = System.Drawing.Color.White;
            this.tbBilagsNr.Enabled = false;
            this.tbBilagsNr.Location = new System.Drawing.Point(339, 72);
            this.tbBilagsNr.Name = "tbBilagsNr";
            this.tbBilagsNr.ReadOnly = true;
            this.tbBilagsNr.Size = new System.Drawing.Size(180, 21);
            this.tbBilagsNr.TabIndex = 100;
            //
            // tbFakBy
            //
            appearance25.BackColor = System.Drawing.Color.White;
            this.tbFakBy.Appearance = appearance25;
            this.tbFakBy.BackColor = System.Drawing.Color.White;
            this.tbFakBy.Location = new System.Drawing.Point(127, 146);
            this.tbFakBy.Name = "tbFakBy";
            this.tbFakBy.ReadOnly = true;
            this.tbFakBy.Size = new System.Drawing.Size(120, 21);
            this.tbFakBy.TabIndex = 70;
            //
            // tbFakPostNr
            //
            appearance26.BackColor = System.Drawing.Color.White;
            this.tbFakPostNr.Appearance = appearance26;
            this.tbFakPostNr.BackColor = System.Drawing.Color.White;
            this.tbFakPostNr.Location = new System.Drawing.Point(67, 146);
            this.tbFakPostNr.Name = "tbFakPostNr";
            this.tbFakPostNr.ReadOnly = true;
            this.tbFakPostNr.Size = new System.Drawing.Size(50, 21);
            this.tbFakPostNr.TabIndex = 60;
            this.tbFakPostNr.Leave += new System.EventHandler(this.tbFakPostNr_Leave);
            //
            // tbFakAdr2
            //
            appearance27.BackColor = System.Drawing.Color.White;
            this.tbFakAdr2.Appearance = appearance27;
            this.tbFakAdr2.BackColor = System.Drawing.Color.White;
            this.tbFakAdr2.Location = new System.Drawing.Point(67, 121);
            this.tbFakAdr2.Name = "tbFakAdr2";
            this.tbFakAdr2.ReadOnly = true;
            this.tbFakAdr2.Size = new System.Drawing.Size(180, 21);
            this.tbFakAdr2.TabIndex = 50;
            //
            // tbFakAdr1
            //
            appearance28.BackColor = System.Drawing.Color.White;
            this.tbFakAdr1.Appearance = appearance28;
            this.tbFakAdr1.BackColor = System.Drawing.Color.White;
            this.tbFakAdr1.Location = new System.Drawing.Point(67, 96);
            this.tbFakAdr1.Name = "tbFakAdr1";
            this.tbFakAdr1.ReadOnly = true;
            this.tbFakAdr1.Size = new System.Drawing.Size(180, 21);
            this.tbFakAdr1.TabIndex = 40;
            //
            // tbFakAtt
            //
            appearance29.BackColor = System.Drawing.Color.White;
            this.tbFakAtt.Appearance = appearance29;
            this.tbFakAtt.BackColor = System.Drawing.Color.White;
            this.tbFakAtt.Location = new System.Drawing.Point(67, 71);
            this.tbFakAtt.Name = "tbFakAtt";
            this.tbFakAtt.ReadOnly = true;
            this.tbFakAtt.Size = new System.Drawing.Size(180, 21);
            this.tbFakAtt.TabIndex = 30;
            //
            // tbFakNavn
            //
            appearance30.BackColor = System.Drawing.Color.White;
            this.tbFakNavn.Appearance = appearance30;
            this.tbFakNavn.BackColor = System.Drawing.Color.White;
            this.tbFakNavn.Location = new System.Drawing.Point(67, 46);
            this.tbFakNavn.Name = "tbFakNavn";
            this.tbFakNavn.ReadOnly = true;
            this.tbFakNavn.Size = new System.Drawing.Size(180, 21);
            this.tbFakNavn.TabIndex = 20;
            //
            // cbLocked
            //
            this.cbLocked.AutoSize = true;
            this.cbLocked.Enabled = false;
            this.cbLocked.Location = new System.Drawing.Point(840, 100);
            this.cbLocked.Name = "cbLocked";
            this.cbLocked.Size = new System.Drawing.Size(15, 14);
            this.cbLocked.TabIndex = 260;
            this.cbLocked.UseVisualStyleBackColor = true;
            //
            // cbForfald
            //
            appearance31.BackColor = System.Drawing.Color.White;
            appearance31.BackColorDisabled = System.Drawing.Color.White;
            appearance31.ForeColorDisabled = System.Drawing.Color.Black;
            appearance31.TextHAlignAsString = "Center";
            this.cbForfald.Appearance = appearance31;
            this.cbForfald.BackColor = System.Drawing.Color.White;
            this.cbForfald.Location = new System.Drawing.Point(857, 46);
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
            this.label35.Location = new System.Drawing.Point(1174, 74);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(55, 13);
            this.label35.TabIndex = 57;
            this.label35.Text = "Bilagstype";
            this.label35.Visible = false;
            //
            // cbBetaling
            //
            appearance32.BackColor = System.Drawing.Color.White;
            appearance32.BackColorDisabled = System.Drawing.Color.White;
            appearance32.ForeColor = System.Drawing.Color.Black;
            appearance32.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbBetaling.Appearance = appearance32;
            appearance33.BackColor = System.Drawing.SystemColors.Window;
            appearance33.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbBetaling.DisplayLayout.Appearance = appearance33;
            this.cbBetaling.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbBetaling.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance34.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance34.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance34.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance34.BorderColor = System.Drawing.SystemColors.Window;
            this.cbBetaling.DisplayLayout.GroupByBox.Appearance = appearance34;
            appearance35.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbBetaling.DisplayLayout.GroupByBox.BandLabelAppearance = appearance35;
            this.cbBetaling.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance36.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance36.BackColor2 = System.Drawing.SystemColors.Control;
            appearance36.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance36.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbBetaling.DisplayLayout.GroupByBox.PromptAppearance = appearance36;
            this.cbBetaling.DisplayLayout.MaxColScrollRegions = 1;
            this.cbBetaling.DisplayLayout.MaxRowScrollRegions = 1;
            appearance37.BackColor = System.Drawing.SystemColors.Window;
            appearance37.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbBetaling.DisplayLayout.Override.ActiveCellAppearance = appearance37;
            appearance38.BackColor = System.Drawing.SystemColors.Highlight;
            appearance38.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbBetaling.DisplayLayout.Override.ActiveRowAppearance = appearance38;
            this.cbBetaling.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbBetaling.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance39.BackColor = System.Drawing.SystemColors.Window;
            this.cbBetaling.DisplayLayout.Override.CardAreaAppearance = appearance39;
            appearance40.BorderColor = System.Drawing.Color.Silver;
            appearance40.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbBetaling.DisplayLayout.Override.CellAppearance = appearance40;
            this.cbBetaling.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbBetaling.DisplayLayout.Override.CellPadding = 0;
            appearance41.BackColor = System.Drawing.SystemColors.Control;
            appearance41.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance41.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance41.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance41.BorderColor = System.Drawing.SystemColors.Window;
            this.cbBetaling.DisplayLayout.Override.GroupByRowAppearance = appearance41;
            appearance42.TextHAlignAsString = "Left";
            this.cbBetaling.DisplayLayout.Override.HeaderAppearance = appearance42;
            this.cbBetaling.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbBetaling.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance43.BackColor = System.Drawing.SystemColors.Window;
            appearance43.BorderColor = System.Drawing.Color.Silver;
            this.cbBetaling.DisplayLayout.Override.RowAppearance = appearance43;
            this.cbBetaling.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance44.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbBetaling.DisplayLayout.Override.TemplateAddRowAppearance = appearance44;
            this.cbBetaling.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbBetaling.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbBetaling.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbBetaling.Location = new System.Drawing.Point(339, 122);
            this.cbBetaling.Name = "cbBetaling";
            this.cbBetaling.ReadOnly = true;
            this.cbBetaling.Size = new System.Drawing.Size(180, 22);
            this.cbBetaling.TabIndex = 120;
            //
            // cbFakKundeNr
            //
            appearance45.BackColor = System.Drawing.Color.White;
            appearance45.BackColorDisabled = System.Drawing.Color.White;
            appearance45.ForeColor = System.Drawing.Color.Black;
            appearance45.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbFakKundeNr.Appearance = appearance45;
            appearance46.BackColor = System.Drawing.SystemColors.Window;
            appearance46.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbFakKundeNr.DisplayLayout.Appearance = appearance46;
            this.cbFakKundeNr.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbFakKundeNr.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance47.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance47.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance47.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance47.BorderColor = System.Drawing.SystemColors.Window;
            this.cbFakKundeNr.DisplayLayout.GroupByBox.Appearance = appearance47;
            appearance48.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbFakKundeNr.DisplayLayout.GroupByBox.BandLabelAppearance = appearance48;
            this.cbFakKundeNr.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance49.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance49.BackColor2 = System.Drawing.SystemColors.Control;
            appearance49.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance49.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbFakKundeNr.DisplayLayout.GroupByBox.PromptAppearance = appearance49;
            this.cbFakKundeNr.DisplayLayout.MaxColScrollRegions = 1;
            this.cbFakKundeNr.DisplayLayout.MaxRowScrollRegions = 1;
            appearance50.BackColor = System.Drawing.SystemColors.Window;
            appearance50.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbFakKundeNr.DisplayLayout.Override.ActiveCellAppearance = appearance50;
            appearance51.BackColor = System.Drawing.SystemColors.Highlight;
            appearance51.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbFakKundeNr.DisplayLayout.Override.ActiveRowAppearance = appearance51;
            this.cbFakKundeNr.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbFakKundeNr.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
        }
    }
}
