/*
 * Lays out several maintenance tab pages: each group box pairs a description label with a KØR or
 * VIS button wired to its own Click handler, beside read-only purchase-order tag boxes that take
 * no focus.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Windows.Forms;
using Landaro;
using Landaro.DAL;
using Landaro.Parameters;
using Landaro.Shared_forms;
using Landaro.Utilities;
using Landaro.ThirdParty;
using Landaro.Functions;
using Landaro.Reports;
using NorraRix;
using Landaro.Vare;
using Landaro.Opgaver;
using Landaro.Salg;
using LandaroPlugin;
using GlobalCacheAll;
using GlobalVariables;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace Landaro
{
    public partial class DataBase_check : System.Windows.Forms.Form
    {
        # region InitializeComponent
        /// <summary>
        /// Each Appearance object goes to exactly one control, so restyling one control leaves the
        /// others unchanged.
        /// </summary>
        private void InitializeComponentPart4()
        {
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
           
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            this.ultraLabel26.TabIndex = 9;
            this.ultraLabel26.Text = "Ændre betalingmåde på alle debitor i det aktive regnskab";
            // 
            // btn_Debitor_betalingmaade
            // 
            this.btn_Debitor_betalingmaade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Debitor_betalingmaade.Location = new System.Drawing.Point(318, 58);
            this.btn_Debitor_betalingmaade.Name = "btn_Debitor_betalingmaade";
            this.btn_Debitor_betalingmaade.Size = new System.Drawing.Size(60, 29);
            this.btn_Debitor_betalingmaade.TabIndex = 10;
            this.btn_Debitor_betalingmaade.Text = "KØR";
            this.btn_Debitor_betalingmaade.Click += new System.EventHandler(this.btn_Debitor_betalingmaade_Click);
            // 
            // gb_salesorder
            // 
            this.gb_salesorder.Controls.Add(this.ultraLabel41);
            this.gb_salesorder.Controls.Add(this.ultraButton25);
            this.gb_salesorder.Controls.Add(this.ultraLabel19);
            this.gb_salesorder.Controls.Add(this.ultraButton9);
            this.gb_salesorder.Controls.Add(this.ultraLabel9);
            this.gb_salesorder.Controls.Add(this.ultraButton6);
            this.gb_salesorder.Controls.Add(this.ultraButton2);
            this.gb_salesorder.Controls.Add(this.ultraLabel16);
            this.gb_salesorder.Controls.Add(this.ultraLabel10);
            this.gb_salesorder.Controls.Add(this.ultraButton3);
            this.gb_salesorder.Controls.Add(this.ultraLabel11);
            this.gb_salesorder.Controls.Add(this.ultraButton4);
            this.gb_salesorder.Location = new System.Drawing.Point(5, 3);
            this.gb_salesorder.Name = "gb_salesorder";
            this.gb_salesorder.Size = new System.Drawing.Size(400, 319);
            this.gb_salesorder.TabIndex = 12;
            this.gb_salesorder.Text = "SalgsOrdre";
            // 
            // ultraLabel41
            // 
            appearance34.TextVAlignAsString = "Middle";
            this.ultraLabel41.Appearance = appearance34;
            this.ultraLabel41.AutoSize = true;
            this.ultraLabel41.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel41.Location = new System.Drawing.Point(6, 265);
            this.ultraLabel41.Name = "ultraLabel41";
            this.ultraLabel41.Size = new System.Drawing.Size(255, 14);
            this.ultraLabel41.TabIndex = 13;
            this.ultraLabel41.Text = "Sætter FakHvd_id på alle linjer ( i alle regnskaber)";
            // 
            // ultraButton25
            // 
            this.ultraButton25.Location = new System.Drawing.Point(318, 258);
            this.ultraButton25.Name = "ultraButton25";
            this.ultraButton25.Size = new System.Drawing.Size(60, 29);
            this.ultraButton25.TabIndex = 14;
            this.ultraButton25.Text = "KØR";
            this.ultraButton25.Click += new System.EventHandler(this.ultraButton25_Click);
            // 
            // ultraLabel19
            // 
            appearance11.TextVAlignAsString = "Middle";
            this.ultraLabel19.Appearance = appearance11;
            this.ultraLabel19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel19.Location = new System.Drawing.Point(6, 212);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(300, 39);
            this.ultraLabel19.TabIndex = 11;
            this.ultraLabel19.Text = "Ændre alle bogførte linjer med negativ kostpris til at have positiv kostpris ( i " +
    "alle regnskaber)";
            // 
            // ultraButton9
            // 
            this.ultraButton9.Location = new System.Drawing.Point(318, 213);
            this.ultraButton9.Name = "ultraButton9";
            this.ultraButton9.Size = new System.Drawing.Size(60, 29);
            this.ultraButton9.TabIndex = 12;
            this.ultraButton9.Text = "KØR";
            this.ultraButton9.Click += new System.EventHandler(this.SalgsOrdre_OIO_6);
            // 
            // ultraLabel9
            // 
            appearance22.TextVAlignAsString = "Middle";
            this.ultraLabel9.Appearance = appearance22;
            this.ultraLabel9.Location = new System.Drawing.Point(6, 20);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(300, 29);
            this.ultraLabel9.TabIndex = 0;
            this.ultraLabel9.Text = "Sætter OIO_invoice til true på alle Debitor der har udfyldt EAN-Nr og EAN-kontakt" +
    " (i alle regnskaber)";
            // 
            // ultraButton6
            // 
            this.ultraButton6.Location = new System.Drawing.Point(320, 171);
            this.ultraButton6.Name = "ultraButton6";
            this.ultraButton6.Size = new System.Drawing.Size(60, 29);
            this.ultraButton6.TabIndex = 10;
            this.ultraButton6.Text = "KØR";
            this.ultraButton6.Click += new System.EventHandler(this.SalgsOrdre_OIO_4);
            // 
            // ultraButton2
            // 
            this.ultraButton2.Location = new System.Drawing.Point(320, 14);
            this.ultraButton2.Name = "ultraButton2";
            this.ultraButton2.Size = new System.Drawing.Size(60, 29);
            this.ultraButton2.TabIndex = 2;
            this.ultraButton2.Text = "KØR";
            this.ultraButton2.Click += new System.EventHandler(this.SalgsOrdre_OIO_1);
            // 
            // ultraLabel16
            // 
            appearance30.TextVAlignAsString = "Middle";
            this.ultraLabel16.Appearance = appearance30;
            this.ultraLabel16.Location = new System.Drawing.Point(6, 177);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(300, 29);
            this.ultraLabel16.TabIndex = 9;
            this.ultraLabel16.Text = "Sætter Print_invoice = false på alle Debitor der har PDF_invoice = true (i alle re" +
    "gnskaber)";
            // 
            // ultraLabel10
            // 
            appearance46.TextVAlignAsString = "Middle";
            this.ultraLabel10.Appearance = appearance46;
            this.ultraLabel10.Location = new System.Drawing.Point(6, 76);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(300, 29);
            this.ultraLabel10.TabIndex = 3;
            this.ultraLabel10.Text = "Sætter PDF (invoice) til true på alle Debitor der har udfyldt PDFMail  (i alle reg" +
    "nskaber)";
            // 
            // ultraButton3
            // 
            this.ultraButton3.Location = new System.Drawing.Point(320, 70);
            this.ultraButton3.Name = "ultraButton3";
            this.ultraButton3.Size = new System.Drawing.Size(60, 29);
            this.ultraButton3.TabIndex = 4;
            this.ultraButton3.Text = "KØR";
            this.ultraButton3.Click += new System.EventHandler(this.SalgsOrdre_OIO_2);
            // 
            // ultraLabel11
            // 
            appearance4.TextVAlignAsString = "Middle";
            this.ultraLabel11.Appearance = appearance4;
            this.ultraLabel11.Location = new System.Drawing.Point(6, 131);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(300, 29);
            this.ultraLabel11.TabIndex = 5;
            this.ultraLabel11.Text = "Sætter Print_invoice til true på alle Debitor (i alle regnskaber)";
            // 
            // ultraButton4
            // 
            this.ultraButton4.Location = new System.Drawing.Point(320, 125);
            this.ultraButton4.Name = "ultraButton4";
            this.ultraButton4.Size = new System.Drawing.Size(60, 29);
            this.ultraButton4.TabIndex = 6;
            this.ultraButton4.Text = "KØR";
            this.ultraButton4.Click += new System.EventHandler(this.SalgsOrdre_OIO_3);
            // 
            // ultraTabPageControl8
            // 
            this.ultraTabPageControl8.Controls.Add(this.GbPoDescription);
            this.ultraTabPageControl8.Controls.Add(this.ultraGroupBox47);
            this.ultraTabPageControl8.Controls.Add(this.ultraGroupBox19);
            this.ultraTabPageControl8.Controls.Add(this.ultraGroupBox17);
            this.ultraTabPageControl8.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            this.ultraTabPageControl8.Size = new System.Drawing.Size(1699, 879);
            // 
            // GbPoDescription
            // 
            this.GbPoDescription.Controls.Add(this.TbxTagSupplierName);
            this.GbPoDescription.Controls.Add(this.ultraLabel87);
            this.GbPoDescription.Controls.Add(this.ultraButton38);
            this.GbPoDescription.Controls.Add(this.label12);
            this.GbPoDescription.Controls.Add(this.TbxTagProductName2);
            this.GbPoDescription.Controls.Add(this.label37);
            this.GbPoDescription.Controls.Add(this.TbxTagProductName);
            this.GbPoDescription.Controls.Add(this.label36);
            this.GbPoDescription.Controls.Add(this.TbxTagQuickNo);
            this.GbPoDescription.Controls.Add(this.label34);
            this.GbPoDescription.Controls.Add(this.TbxTagRequisitionNo);
            this.GbPoDescription.Controls.Add(this.TbxTagSupplierRef);
            this.GbPoDescription.Controls.Add(this.TbxTagInvoiceNo);
            this.GbPoDescription.Controls.Add(this.TbxTagSupplierNo);
            this.GbPoDescription.Controls.Add(this.TbxTagProductNo);
            this.GbPoDescription.Controls.Add(this.label33);
            this.GbPoDescription.Controls.Add(this.label42);
            this.GbPoDescription.Controls.Add(this.label35);
            this.GbPoDescription.Controls.Add(this.label38);
            this.GbPoDescription.Controls.Add(this.label40);
            this.GbPoDescription.Controls.Add(this.label39);
            this.GbPoDescription.Controls.Add(this.TbxPoDescriptionTags);
            this.GbPoDescription.Location = new System.Drawing.Point(411, 4);
            this.GbPoDescription.Name = "GbPoDescription";
            this.GbPoDescription.Size = new System.Drawing.Size(465, 312);
            this.GbPoDescription.TabIndex = 681;
            this.GbPoDescription.Text = "Købsordre";
            // 
            // TbxTagSupplierName
            // 
            appearance42.BackColor = System.Drawing.Color.White;
            this.TbxTagSupplierName.Appearance = appearance42;
            this.TbxTagSupplierName.Location = new System.Drawing.Point(249, 165);
            this.TbxTagSupplierName.Name = "TbxTagSupplierName";
            this.TbxTagSupplierName.ReadOnly = true;
            this.TbxTagSupplierName.Size = new System.Drawing.Size(99, 21);
            this.TbxTagSupplierName.TabIndex = 704;
            this.TbxTagSupplierName.TabStop = false;
            this.TbxTagSupplierName.Text = "[KreditorNavn]";
            // 
            // ultraLabel87
            // 
            appearance8.TextVAlignAsString = "Middle";
            this.ultraLabel87.Appearance = appearance8;
            this.ultraLabel87.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel87.Location = new System.Drawing.Point(9, 256);
            this.ultraLabel87.Name = "ultraLabel87";
            this.ultraLabel87.Size = new System.Drawing.Size(300, 39);
            this.ultraLabel87.TabIndex = 702;
            this.ultraLabel87.Text = "Opdater alle i dette regnskab";
            // 
            // ultraButton38
            // 
            this.ultraButton38.Location = new System.Drawing.Point(366, 257);
            this.ultraButton38.Name = "ultraButton38";
            this.ultraButton38.Size = new System.Drawing.Size(60, 29);
            this.ultraButton38.TabIndex = 703;
            this.ultraButton38.Text = "KØR";
            this.ultraButton38.Click += new System.EventHandler(this.ultraButton38_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(350, 169);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(76, 13);
            this.label12.TabIndex = 701;
            this.label12.Text = "= Kreditornavn";
            // 
            // TbxTagProductName2
            // 
            appearance21.BackColor = System.Drawing.Color.White;
            this.TbxTagProductName2.Appearance = appearance21;
            this.TbxTagProductName2.Location = new System.Drawing.Point(9, 207);
            this.TbxTagProductName2.Name = "TbxTagProductName2";
            this.TbxTagProductName2.ReadOnly = true;
            this.TbxTagProductName2.Size = new System.Drawing.Size(99, 21);
            this.TbxTagProductName2.TabIndex = 698;
            this.TbxTagProductName2.TabStop = false;
            this.TbxTagProductName2.Text = "[VareNavn2]";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(110, 211);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(119, 13);
            this.label37.TabIndex = 699;
            this.label37.Text = "= Varenavn (sekundær)";
            // 
            // TbxTagProductName
            // 
            appearance44.BackColor = System.Drawing.Color.White;
            this.TbxTagProductName.Appearance = appearance44;
            this.TbxTagProductName.Location = new System.Drawing.Point(9, 186);
            this.TbxTagProductName.Name = "TbxTagProductName";
            this.TbxTagProductName.ReadOnly = true;
            this.TbxTagProductName.Size = new System.Drawing.Size(99, 21);
            this.TbxTagProductName.TabIndex = 696;
            this.TbxTagProductName.TabStop = false;
            this.TbxTagProductName.Text = "[VareNavn]";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(110, 190);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(62, 13);
            this.label36.TabIndex = 697;
            this.label36.Text = "= Varenavn";
            // 
            // TbxTagQuickNo
            // 
            appearance18.BackColor = System.Drawing.Color.White;
            this.TbxTagQuickNo.Appearance = appearance18;
            this.TbxTagQuickNo.Location = new System.Drawing.Point(9, 165);
            this.TbxTagQuickNo.Name = "TbxTagQuickNo";
            this.TbxTagQuickNo.ReadOnly = true;
            this.TbxTagQuickNo.Size = new System.Drawing.Size(99, 21);
            this.TbxTagQuickNo.TabIndex = 694;
            this.TbxTagQuickNo.TabStop = false;
            this.TbxTagQuickNo.Text = "[QuickNr]";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(110, 169);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(81, 13);
            this.label34.TabIndex = 695;
            this.label34.Text = "= Quicknummer";
            // 
            // TbxTagRequisitionNo
            // 
            appearance19.BackColor = System.Drawing.Color.White;
            this.TbxTagRequisitionNo.Appearance = appearance19;
            this.TbxTagRequisitionNo.Location = new System.Drawing.Point(249, 228);
            this.TbxTagRequisitionNo.Name = "TbxTagRequisitionNo";
            this.TbxTagRequisitionNo.ReadOnly = true;
            this.TbxTagRequisitionNo.Size = new System.Drawing.Size(99, 21);
            this.TbxTagRequisitionNo.TabIndex = 60;
            this.TbxTagRequisitionNo.TabStop = false;
            this.TbxTagRequisitionNo.Text = "[RekvNr]";
            // 
            // TbxTagSupplierRef
            // 
            appearance23.BackColor = System.Drawing.Color.White;
            this.TbxTagSupplierRef.Appearance = appearance23;
            this.TbxTagSupplierRef.Location = new System.Drawing.Point(249, 207);
            this.TbxTagSupplierRef.Name = "TbxTagSupplierRef";
            this.TbxTagSupplierRef.ReadOnly = true;
            this.TbxTagSupplierRef.Size = new System.Drawing.Size(99, 21);
            this.TbxTagSupplierRef.TabIndex = 50;
            this.TbxTagSupplierRef.TabStop = false;
            this.TbxTagSupplierRef.Text = "[KreditorRef]";
            // 
            // TbxTagInvoiceNo
            // 
            appearance20.BackColor = System.Drawing.Color.White;
            this.TbxTagInvoiceNo.Appearance = appearance20;
            this.TbxTagInvoiceNo.Location = new System.Drawing.Point(249, 186);
            this.TbxTagInvoiceNo.Name = "TbxTagInvoiceNo";
            this.TbxTagInvoiceNo.ReadOnly = true;
            this.TbxTagInvoiceNo.Size = new System.Drawing.Size(99, 21);
            this.TbxTagInvoiceNo.TabIndex = 40;
            this.TbxTagInvoiceNo.TabStop = false;
            this.TbxTagInvoiceNo.Text = "[EkstFaktura]";
            // 
            // TbxTagSupplierNo
            // 
            appearance37.BackColor = System.Drawing.Color.White;
            this.TbxTagSupplierNo.Appearance = appearance37;
            this.TbxTagSupplierNo.Location = new System.Drawing.Point(249, 144);
            this.TbxTagSupplierNo.Name = "TbxTagSupplierNo";
            this.TbxTagSupplierNo.ReadOnly = true;
            this.TbxTagSupplierNo.Size = new System.Drawing.Size(99, 21);
            this.TbxTagSupplierNo.TabIndex = 30;
            this.TbxTagSupplierNo.TabStop = false;
            this.TbxTagSupplierNo.Text = "[KreditorNr]";
            // 
            // TbxTagProductNo
            // 
            appearance48.BackColor = System.Drawing.Color.White;
            this.TbxTagProductNo.Appearance = appearance48;
            this.TbxTagProductNo.Location = new System.Drawing.Point(9, 144);
            this.TbxTagProductNo.Name = "TbxTagProductNo";
            this.TbxTagProductNo.ReadOnly = true;
            this.TbxTagProductNo.Size = new System.Drawing.Size(99, 21);
            this.TbxTagProductNo.TabIndex = 20;
            this.TbxTagProductNo.TabStop = false;
            this.TbxTagProductNo.Text = "[VareNr]";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.BackColor = System.Drawing.Color.Transparent;
            this.label33.Location = new System.Drawing.Point(350, 232);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(110, 13);
            this.label33.TabIndex = 693;
            this.label33.Text = "= Rekvisitionsnummer";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.BackColor = System.Drawing.Color.Transparent;
            this.label42.Location = new System.Drawing.Point(350, 190);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(88, 13);
            this.label42.TabIndex = 691;
            this.label42.Text = "= Ekstern faktura";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.BackColor = System.Drawing.Color.Transparent;
            this.label35.Location = new System.Drawing.Point(350, 211);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(97, 13);
            this.label35.TabIndex = 690;
            this.label35.Text = "= Kreditorreference";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.BackColor = System.Drawing.Color.Transparent;
            this.label38.Location = new System.Drawing.Point(350, 148);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(89, 13);
            this.label38.TabIndex = 651;
            this.label38.Text = "= Kreditornummer";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(4, 16);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(103, 13);
            this.label40.TabIndex = 689;
            this.label40.Text = "Varelinje beskrivelse";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(110, 148);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(84, 13);
            this.label39.TabIndex = 677;
            this.label39.Text = "= Varenummeret";
            // 
            // TbxPoDescriptionTags
            // 
            this.TbxPoDescriptionTags.AcceptsReturn = true;
            this.TbxPoDescriptionTags.BackColor = System.Drawing.Color.White;
            this.TbxPoDescriptionTags.Location = new System.Drawing.Point(7, 32);
            this.TbxPoDescriptionTags.Multiline = true;
            this.TbxPoDescriptionTags.Name = "TbxPoDescriptionTags";
            this.TbxPoDescriptionTags.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TbxPoDescriptionTags.Size = new System.Drawing.Size(450, 109);
            this.TbxPoDescriptionTags.TabIndex = 10;
            // 
            // ultraGroupBox47
            // 
            this.ultraGroupBox47.Controls.Add(this.ultraLabel73);
            this.ultraGroupBox47.Controls.Add(this.ultraLabel74);
            this.ultraGroupBox47.Controls.Add(this.Cb_CrePostEndDate);
            this.ultraGroupBox47.Controls.Add(this.Cb_CrePostStartDate);
            this.ultraGroupBox47.Controls.Add(this.ultraLabel75);
            this.ultraGroupBox47.Controls.Add(this.Btn_ShowCrePosts);
            this.ultraGroupBox47.Location = new System.Drawing.Point(3, 74);
            this.ultraGroupBox47.Name = "ultraGroupBox47";
            this.ultraGroupBox47.Size = new System.Drawing.Size(400, 96);
            this.ultraGroupBox47.TabIndex = 24;
            this.ultraGroupBox47.Text = "Kreditorposter";
            // 
            // ultraLabel73
            // 
            this.ultraLabel73.AutoSize = true;
            this.ultraLabel73.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel73.Location = new System.Drawing.Point(163, 22);
            this.ultraLabel73.Name = "ultraLabel73";
            this.ultraLabel73.Size = new System.Drawing.Size(20, 17);
            this.ultraLabel73.TabIndex = 84;
            this.ultraLabel73.Text = "Til";
            // 
            // ultraLabel74
            // 
            this.ultraLabel74.AutoSize = true;
            this.ultraLabel74.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel74.Location = new System.Drawing.Point(15, 22);
            this.ultraLabel74.Name = "ultraLabel74";
            this.ultraLabel74.Size = new System.Drawing.Size(26, 17);
            this.ultraLabel74.TabIndex = 83;
            this.ultraLabel74.Text = "Fra";
            // 
            // Cb_CrePostEndDate
            // 
            appearance31.BackColor = System.Drawing.Color.White;
            appearance31.BackColorDisabled = System.Drawing.Color.White;
            this.Cb_CrePostEndDate.Appearance = appearance31;
            this.Cb_CrePostEndDate.DateTime = new System.DateTime(2019, 11, 28, 0, 0, 0, 0);
            this.Cb_CrePostEndDate.Location = new System.Drawing.Point(195, 19);
            this.Cb_CrePostEndDate.Name = "Cb_CrePostEndDate";
            this.Cb_CrePostEndDate.Size = new System.Drawing.Size(88, 21);
            this.Cb_CrePostEndDate.TabIndex = 20;
            this.Cb_CrePostEndDate.Value = new System.DateTime(2019, 11, 28, 0, 0, 0, 0);
            // 
            // Cb_CrePostStartDate
            // 
            appearance10.BackColor = System.Drawing.Color.White;
            appearance10.BackColorDisabled = System.Drawing.Color.White;
            this.Cb_CrePostStartDate.Appearance = appearance10;
            this.Cb_CrePostStartDate.DateTime = new System.DateTime(2019, 11, 28, 0, 0, 0, 0);
            this.Cb_CrePostStartDate.Location = new System.Drawing.Point(47, 19);
            this.Cb_CrePostStartDate.Name = "Cb_CrePostStartDate";
            this.Cb_CrePostStartDate.Size = new System.Drawing.Size(88, 21);
            this.Cb_CrePostStartDate.TabIndex = 10;
            this.Cb_CrePostStartDate.Value = new System.DateTime(2019, 11, 28, 0, 0, 0, 0);
            // 
            // ultraLabel75
            // 
            this.ultraLabel75.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel75.Location = new System.Drawing.Point(19, 62);
            this.ultraLabel75.Name = "ultraLabel75";
            this.ultraLabel75.Size = new System.Drawing.Size(238, 18);
            this.ultraLabel75.TabIndex = 9;
            this.ultraLabel75.Text = "Hent kreditorposter til Excel / CSV";
            // 
            // Btn_ShowCrePosts
            // 
            this.Btn_ShowCrePosts.Location = new System.Drawing.Point(318, 56);
            this.Btn_ShowCrePosts.Name = "Btn_ShowCrePosts";
            this.Btn_ShowCrePosts.Size = new System.Drawing.Size(60, 29);
            this.Btn_ShowCrePosts.TabIndex = 30;
            this.Btn_ShowCrePosts.Text = "VIS";
            this.Btn_ShowCrePosts.Click += new System.EventHandler(this.Btn_ShowCrePosts_Click);
            // 
            // ultraGroupBox19
            // 
            this.ultraGroupBox19.Controls.Add(this.ultraLabel34);
            this.ultraGroupBox19.Controls.Add(this.ultraButton20);
            this.ultraGroupBox19.Controls.Add(this.ultraLabel35);
            this.ultraGroupBox19.Controls.Add(this.ultraButton21);
            this.ultraGroupBox19.Location = new System.Drawing.Point(5, 176);
            this.ultraGroupBox19.Name = "ultraGroupBox19";
            this.ultraGroupBox19.Size = new System.Drawing.Size(400, 140);
            this.ultraGroupBox19.TabIndex = 23;
            this.ultraGroupBox19.Text = "Kreditor aktiv/inaktiv";
            // 
            // ultraLabel34
            // 
            appearance50.TextVAlignAsString = "Middle";
            this.ultraLabel34.Appearance = appearance50;
            this.ultraLabel34.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel34.Location = new System.Drawing.Point(6, 84);
            this.ultraLabel34.Name = "ultraLabel34";
            this.ultraLabel34.Size = new System.Drawing.Size(300, 39);
            this.ultraLabel34.TabIndex = 11;
            this.ultraLabel34.Text = "Sæt alle t alle kreditorer til inaktive";
            // 
            // ultraButton20
            // 
            this.ultraButton20.Location = new System.Drawing.Point(318, 85);
            this.ultraButton20.Name = "ultraButton20";
            this.ultraButton20.Size = new System.Drawing.Size(60, 29);
            this.ultraButton20.TabIndex = 12;
            this.ultraButton20.Text = "KØR";
            this.ultraButton20.Click += new System.EventHandler(this.ultraButton20_Click);
            // 
            // ultraLabel35
            // 
            appearance51.TextVAlignAsString = "Middle";
            this.ultraLabel35.Appearance = appearance51;
            this.ultraLabel35.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel35.Location = new System.Drawing.Point(6, 19);
            this.ultraLabel35.Name = "ultraLabel35";
            this.ultraLabel35.Size = new System.Drawing.Size(300, 39);
            this.ultraLabel35.TabIndex = 9;
            this.ultraLabel35.Text = "Sæt alle kreditorer til aktive";
            // 
            // ultraButton21
            // 
            this.ultraButton21.Location = new System.Drawing.Point(318, 20);
            this.ultraButton21.Name = "ultraButton21";
            this.ultraButton21.Size = new System.Drawing.Size(60, 29);
            this.ultraButton21.TabIndex = 10;
            this.ultraButton21.Text = "KØR";
            this.ultraButton21.Click += new System.EventHandler(this.ultraButton21_Click);
            // 
            // ultraGroupBox17
            // 
            this.ultraGroupBox17.Controls.Add(this.ultraLabel31);
            this.ultraGroupBox17.Controls.Add(this.ultraButton17);
            this.ultraGroupBox17.Location = new System.Drawing.Point(5, 4);
            this.ultraGroupBox17.Name = "ultraGroupBox17";
            this.ultraGroupBox17.Size = new System.Drawing.Size(400, 64);
            this.ultraGroupBox17.TabIndex = 22;
            this.ultraGroupBox17.Text = "Kreditor Kassekladde linje";
            // 
            // ultraLabel31
            // 
            appearance12.TextVAlignAsString = "Middle";
            this.ultraLabel31.Appearance = appearance12;
            this.ultraLabel31.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel31.Location = new System.Drawing.Point(6, 19);
            this.ultraLabel31.Name = "ultraLabel31";
            this.ultraLabel31.Size = new System.Drawing.Size(300, 39);
            this.ultraLabel31.TabIndex = 9;
            this.ultraLabel31.Text = "Sæt Kassekladde linjetekst til kreditornavn";
            // 
            // ultraButton17
            // 
            this.ultraButton17.Location = new System.Drawing.Point(318, 20);
            this.ultraButton17.Name = "ultraButton17";
            this.ultraButton17.Size = new System.Drawing.Size(60, 29);
            this.ultraButton17.TabIndex = 10;
            this.ultraButton17.Text = "KØR";
            this.ultraButton17.Click += new System.EventHandler(this.ultraButton17_Click);
            // 
            // ultraTabPageControl15
            // 
            this.ultraTabPageControl15.Controls.Add(this.ultraGroupBox63);
            this.ultraTabPageControl15.Controls.Add(this.ultraGroupBox45);
            this.ultraTabPageControl15.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl15.Name = "ultraTabPageControl15";
            this.ultraTabPageControl15.Size = new System.Drawing.Size(1699, 879);
            // 
            // ultraGroupBox63
            // 
            this.ultraGroupBox63.Controls.Add(this.ultraLabel94);
            this.ultraGroupBox63.Controls.Add(this.ultraTextEditor2);
            this.ultraGroupBox63.Controls.Add(this.ultraLabel92);
            this.ultraGroupBox63.Controls.Add(this.ultraButton47);
            this.ultraGroupBox63.Controls.Add(this.ultraLabel91);
            this.ultraGroupBox63.Controls.Add(this.ultraButton46);
            this.ultraGroupBox63.Location = new System.Drawing.Point(5, 143);
            this.ultraGroupBox63.Name = "ultraGroupBox63";
            this.ultraGroupBox63.Size = new System.Drawing.Size(400, 209);
            this.ultraGroupBox63.TabIndex = 21;
            this.ultraGroupBox63.Text = "El-Dallalio bogført Arbejdsordre bilag 0 ";
            // 
            // ultraLabel94
            // 
            appearance14.TextVAlignAsString = "Top";
            this.ultraLabel94.Appearance = appearance14;
            this.ultraLabel94.AutoSize = true;
            this.ultraLabel94.Location = new System.Drawing.Point(6, 158);
            this.ultraLabel94.Name = "ultraLabel94";
            this.ultraLabel94.Size = new System.Drawing.Size(77, 14);
            this.ultraLabel94.TabIndex = 12;
            this.ultraLabel94.Text = "Skift til Debitor";
            // 
            // ultraTextEditor2
            // 
            this.ultraTextEditor2.Location = new System.Drawing.Point(125, 155);
            this.ultraTextEditor2.Name = "ultraTextEditor2";
            this.ultraTextEditor2.Size = new System.Drawing.Size(163, 21);
            this.ultraTextEditor2.TabIndex = 11;
            // 
            // ultraLabel92
            // 
            appearance15.TextVAlignAsString = "Top";
            this.ultraLabel92.Appearance = appearance15;
            this.ultraLabel92.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel92.Location = new System.Drawing.Point(6, 107);
            this.ultraLabel92.Name = "ultraLabel92";
            this.ultraLabel92.Size = new System.Drawing.Size(300, 52);
            this.ultraLabel92.TabIndex = 9;
            this.ultraLabel92.Text = "Finder arkiveret AO med bilag 0 og sætter bilagsnr ud fra bilagsnr fra linjerne. " +
    "Opdatere hoved med en valgt debitor.  ";
            // 
            // ultraButton47
            // 
            this.ultraButton47.Location = new System.Drawing.Point(318, 147);
            this.ultraButton47.Name = "ultraButton47";
            this.ultraButton47.Size = new System.Drawing.Size(60, 29);
            this.ultraButton47.TabIndex = 10;
            this.ultraButton47.Text = "KØR";
            this.ultraButton47.Click += new System.EventHandler(this.ultraButton47_Click);
            // 
            // ultraLabel91
            // 
            appearance16.TextVAlignAsString = "Top";
            this.ultraLabel91.Appearance = appearance16;
            this.ultraLabel91.Location = new System.Drawing.Point(6, 34);
            this.ultraLabel91.Name = "ultraLabel91";
            this.ultraLabel91.Size = new System.Drawing.Size(300, 67);
            this.ultraLabel91.TabIndex = 7;
            this.ultraLabel91.Text = "Oprydning af arkiveret AO hvos HVD har bilag 0 og alle samme data, men linjer har" +
    " det rigtig bilagsnr. og kan finde debitor via FAKHVD";
            // 
            // ultraButton46
            // 
            this.ultraButton46.Location = new System.Drawing.Point(318, 35);
            this.ultraButton46.Name = "ultraButton46";
            this.ultraButton46.Size = new System.Drawing.Size(60, 29);
            this.ultraButton46.TabIndex = 8;
            this.ultraButton46.Text = "KØR";
            this.ultraButton46.Click += new System.EventHandler(this.ultraButton46_Click);
            // 
            // ultraGroupBox45
            // 
            this.ultraGroupBox45.Controls.Add(this.ultraLabel68);
            this.ultraGroupBox45.Controls.Add(this.ultraButton33);
            this.ultraGroupBox45.Controls.Add(this.ultraLabel69);
            this.ultraGroupBox45.Controls.Add(this.ultraButton34);
            this.ultraGroupBox45.Location = new System.Drawing.Point(5, 3);
            this.ultraGroupBox45.Name = "ultraGroupBox45";
            this.ultraGroupBox45.Size = new System.Drawing.Size(400, 134);
            this.ultraGroupBox45.TabIndex = 20;
            this.ultraGroupBox45.Text = "RV beløb (Kørsler køre på alle regnskaber)";
            // 
            // ultraLabel68
            // 
            this.ultraLabel68.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel68.Location = new System.Drawing.Point(6, 84);
            this.ultraLabel68.Name = "ultraLabel68";
            this.ultraLabel68.Size = new System.Drawing.Size(300, 39);
            this.ultraLabel68.TabIndex = 11;
            this.ultraLabel68.Text = "Udfyld RV beløb på akiveret Arbejdsordre";
            // 
            // ultraButton33
            // 
            this.ultraButton33.Location = new System.Drawing.Point(318, 85);
            this.ultraButton33.Name = "ultraButton33";
            this.ultraButton33.Size = new System.Drawing.Size(60, 29);
            this.ultraButton33.TabIndex = 12;
            this.ultraButton33.Text = "KØR";
            this.ultraButton33.Click += new System.EventHandler(this.ultraButton33_Click);
            // 
            // ultraLabel69
            // 
            this.ultraLabel69.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel69.Location = new System.Drawing.Point(6, 19);
            this.ultraLabel69.Name = "ultraLabel69";
            this.ultraLabel69.Size = new System.Drawing.Size(300, 39);
            this.ultraLabel69.TabIndex = 9;
            this.ultraLabel69.Text = "Udfyld RV beløb på igangværende Arbejdsordre";
            // 
            // ultraButton34
            // 
            this.ultraButton34.Location = new System.Drawing.Point(318, 20);
            this.ultraButton34.Name = "ultraButton34";
            this.ultraButton34.Size = new System.Drawing.Size(60, 29);
            this.ultraButton34.TabIndex = 10;
            this.ultraButton34.Text = "KØR";
            this.ultraButton34.Click += new System.EventHandler(this.ultraButton34_Click);
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.ultraGroupBox52);
            this.ultraTabPageControl7.Controls.Add(this.ultraGroupBox51);
            this.ultraTabPageControl7.Controls.Add(this.ultraGroupBox49);
            this.ultraTabPageControl7.Controls.Add(this.ultraGroupBox48);
            this.ultraTabPageControl7.Controls.Add(this.ultraGroupBox32);
            this.ultraTabPageControl7.Controls.Add(this.ultraGroupBox31);
            this.ultraTabPageControl7.Controls.Add(this.ultraGroupBox26);
            this.ultraTabPageControl7.Controls.Add(this.ultraGroupBox25);
            this.ultraTabPageControl7.Controls.Add(this.ultraGroupBox11);
            this.ultraTabPageControl7.Controls.Add(this.ultraGroupBox6);
            this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(1699, 879);
            // 
            // ultraGroupBox52
            // 
            this.ultraGroupBox52.Controls.Add(this.ultraLabel79);
            this.ultraGroupBox52.Controls.Add(this.ultraButton36);
            this.ultraGroupBox52.Location = new System.Drawing.Point(815, 212);
            this.ultraGroupBox52.Name = "ultraGroupBox52";
            this.ultraGroupBox52.Size = new System.Drawing.Size(400, 64);
            this.ultraGroupBox52.TabIndex = 27;
            this.ultraGroupBox52.Text = "Produktion";
            // 
            // ultraLabel79
            // 
            appearance7.TextVAlignAsString = "Middle";
            this.ultraLabel79.Appearance = appearance7;
            this.ultraLabel79.Location = new System.Drawing.Point(6, 19);
            this.ultraLabel79.Name = "ultraLabel79";
            this.ultraLabel79.Size = new System.Drawing.Size(300, 39);
            this.ultraLabel79.TabIndex = 9;
            this.ultraLabel79.Text = "Opdatere lagerposter på igangværende produktioner til status fra den nye ordreflo" +
    "w";
            // 
            // ultraButton36
            // 
            this.ultraButton36.Location = new System.Drawing.Point(318, 20);
            this.ultraButton36.Name = "ultraButton36";
            this.ultraButton36.Size = new System.Drawing.Size(60, 29);
            this.ultraButton36.TabIndex = 10;
            this.ultraButton36.Text = "KØR";
            this.ultraButton36.Click += new System.EventHandler(this.ultraButton36_Click);
            // 
            // ultraGroupBox51
            // 
            this.ultraGroupBox51.Controls.Add(this.ultraLabel78);
            this.ultraGroupBox51.Controls.Add(this.ultraButton35);
            this.ultraGroupBox51.Location = new System.Drawing.Point(815, 142);
            this.ultraGroupBox51.Name = "ultraGroupBox51";
            this.ultraGroupBox51.Size = new System.Drawing.Size(400, 64);
            this.ultraGroupBox51.TabIndex = 26;
            this.ultraGroupBox51.Text = "Arbejdsordre";
            // 
            // ultraLabel78
            // 
            appearance6.TextVAlignAsString = "Middle";
            this.ultraLabel78.Appearance = appearance6;
            this.ultraLabel78.Location = new System.Drawing.Point(6, 19);
            this.ultraLabel78.Name = "ultraLabel78";
            this.ultraLabel78.Size = new System.Drawing.Size(300, 39);
            this.ultraLabel78.TabIndex = 9;
            this.ultraLabel78.Text = "Opdatere lagerposter på igangværende arbejdsordrelinjer til status fra den nye or" +
    "dreflow";
            // 
            // ultraButton35
            // 
            this.ultraButton35.Location = new System.Drawing.Point(318, 20);
            this.ultraButton35.Name = "ultraButton35";
            this.ultraButton35.Size = new System.Drawing.Size(60, 29);
            this.ultraButton35.TabIndex = 10;
            this.ultraButton35.Text = "KØR";
            this.ultraButton35.Click += new System.EventHandler(this.ultraButton35_Click);
            // 
            // ultraGroupBox49
            // 
            this.ultraGroupBox49.Controls.Add(this.ultraLabel77);
            this.ultraGroupBox49.Controls.Add(this.ultraButton14);
            this.ultraGroupBox49.Location = new System.Drawing.Point(815, 72);
            this.ultraGroupBox49.Name = "ultraGroupBox49";
            this.ultraGroupBox49.Size = new System.Drawing.Size(400, 64);
            this.ultraGroupBox49.TabIndex = 25;
            this.ultraGroupBox49.Text = "Købsordre";
            // 
            // ultraLabel77
            // 
            appearance2.TextVAlignAsString = "Middle";
            this.ultraLabel77.Appearance = appearance2;
            this.ultraLabel77.Location = new System.Drawing.Point(6, 19);
            this.ultraLabel77.Name = "ultraLabel77";
            this.ultraLabel77.Size = new System.Drawing.Size(300, 39);
            this.ultraLabel77.TabIndex = 9;
            this.ultraLabel77.Text = "Opdatere lagerposter på igangværende købsordrelinjer til status fra den nye ordr" +
    "eflow";
            // 
            // ultraButton14
            // 
            this.ultraButton14.Location = new System.Drawing.Point(318, 20);
            this.ultraButton14.Name = "ultraButton14";
            this.ultraButton14.Size = new System.Drawing.Size(60, 29);
            this.ultraButton14.TabIndex = 10;
            this.ultraButton14.Text = "KØR";
            this.ultraButton14.Click += new System.EventHandler(this.ultraButton14_Click_1);
            // 
            // ultraGroupBox48
            // 
            this.ultraGroupBox48.Controls.Add(this.ultraLabel76);
            this.ultraGroupBox48.Controls.Add(this.ultraButton13);
            this.ultraGroupBox48.Location = new System.Drawing.Point(815, 3);
            this.ultraGroupBox48.Name = "ultraGroupBox48";
            this.ultraGroupBox48.Size = new System.Drawing.Size(400, 64);
            this.ultraGroupBox48.TabIndex = 17;
            this.ultraGroupBox48.Text = "Salgsordre";
            // 
            // ultraLabel76
            // 
            appearance13.TextVAlignAsString = "Middle";
            this.ultraLabel76.Appearance = appearance13;
            this.ultraLabel76.Location = new System.Drawing.Point(6, 19);
            this.ultraLabel76.Name = "ultraLabel76";
            this.ultraLabel76.Size = new System.Drawing.Size(300, 39);
            this.ultraLabel76.TabIndex = 9;
            this.ultraLabel76.Text = "Opdatere lagerposter på igangværende salgsordrelinjer til status fra den nye orde" +
    "rflow";
            // 
            // ultraButton13
            // 
            this.ultraButton13.Location = new System.Drawing.Point(318, 20);
            this.ultraButton13.Name = "ultraButton13";
            this.ultraButton13.Size = new System.Drawing.Size(60, 29);
            this.ultraButton13.TabIndex = 10;
            this.ultraButton13.Text = "KØR";
            this.ultraButton13.Click += new System.EventHandler(this.ultraButton13_Click);
            // 
            // ultraGroupBox32
            // 
            this.ultraGroupBox32.Controls.Add(this.label11);
            this.ultraGroupBox32.Controls.Add(this.CbxInvenOrderOnlyNull);
            this.ultraGroupBox32.Controls.Add(this.CbInvenOrderStatusCompany);
            this.ultraGroupBox32.Controls.Add(this.label8);
            this.ultraGroupBox32.Controls.Add(this.ultraButton32);
            this.ultraGroupBox32.Location = new System.Drawing.Point(409, 92);
        }
        #endregion

    }
}
