namespace Landaro.Shared_forms
{
    using Infragistics.Documents.Excel;
    using Infragistics.Win.Misc;
    using Infragistics.Win.SchedulesCommon;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinListView;
    using Infragistics.Win.UltraWinSchedule;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinToolbars;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class landaro_settings_form : Form
    {
        private void InitializeComponentPart7()
        {
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Felter der skal opdateres hvis man ændre vare-/finansnummer", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            ComponentResourceManager resources = new ComponentResourceManager(typeof(landaro_settings_form));
            #region ultraTabPageControl34
            this.ultraTabPageControl34.Controls.Add(this.PnlSaleShipmentScroll);
            this.ultraTabPageControl34.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl34.Name = "ultraTabPageControl34";
            this.ultraTabPageControl34.Size = new System.Drawing.Size(777, 679);
            #endregion
            #region PnlSaleShipmentScroll
            this.PnlSaleShipmentScroll.AutoScroll = true;
            //
            // PnlSaleShipmentScroll.ClientArea
            //
            this.PnlSaleShipmentScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox16);
            this.PnlSaleShipmentScroll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlSaleShipmentScroll.Location = new System.Drawing.Point(0, 0);
            this.PnlSaleShipmentScroll.Name = "PnlSaleShipmentScroll";
            this.PnlSaleShipmentScroll.Size = new System.Drawing.Size(777, 679);
            this.PnlSaleShipmentScroll.TabIndex = 568;
            #endregion
            #region ultraExpandableGroupBox16
            this.ultraExpandableGroupBox16.Controls.Add(this.ultraExpandableGroupBoxPanel16);
            this.ultraExpandableGroupBox16.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraExpandableGroupBox16.ExpandedSize = new System.Drawing.Size(777, 472);
            this.ultraExpandableGroupBox16.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this.ultraExpandableGroupBox16.Location = new System.Drawing.Point(0, 0);
            this.ultraExpandableGroupBox16.Name = "ultraExpandableGroupBox16";
            this.ultraExpandableGroupBox16.Size = new System.Drawing.Size(777, 472);
            this.ultraExpandableGroupBox16.TabIndex = 699;
            this.ultraExpandableGroupBox16.Text = "Shipmondo";
            //
            // ultraExpandableGroupBoxPanel16
            //
            this.ultraExpandableGroupBoxPanel16.Controls.Add(this.CbxShipmondiCarrier);
            this.ultraExpandableGroupBoxPanel16.Controls.Add(this.CbxShipmondoTestMode);
            this.ultraExpandableGroupBoxPanel16.Controls.Add(this.label244);
            this.ultraExpandableGroupBoxPanel16.Controls.Add(this.LvShipmondoPrintAt);
            this.ultraExpandableGroupBoxPanel16.Controls.Add(this.CbxShipmondoProductCode);
            this.ultraExpandableGroupBoxPanel16.Controls.Add(this.CbxShipmondoAutomaticServicePoint);
            this.ultraExpandableGroupBoxPanel16.Controls.Add(this.label245);
            this.ultraExpandableGroupBoxPanel16.Controls.Add(this.CbShipmondoLabelFormat);
            this.ultraExpandableGroupBoxPanel16.Controls.Add(this.CbxShipmondoPrint);
            this.ultraExpandableGroupBoxPanel16.Controls.Add(this.LblShipmondoLabelFormat);
            this.ultraExpandableGroupBoxPanel16.Controls.Add(this.label239);
            this.ultraExpandableGroupBoxPanel16.Controls.Add(this.CbxShipmondoOwnAgreement);
            this.ultraExpandableGroupBoxPanel16.Controls.Add(this.TbxShipmondoKey);
            this.ultraExpandableGroupBoxPanel16.Controls.Add(this.label233);
            this.ultraExpandableGroupBoxPanel16.Controls.Add(this.label235);
            this.ultraExpandableGroupBoxPanel16.Controls.Add(this.TbxShipmondoUser);
            this.ultraExpandableGroupBoxPanel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel16.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel16.Name = "ultraExpandableGroupBoxPanel16";
            this.ultraExpandableGroupBoxPanel16.Size = new System.Drawing.Size(771, 450);
            this.ultraExpandableGroupBoxPanel16.TabIndex = 0;
            //
            // CbxShipmondiCarrier
            //
            appearance.BackColor = Color.White;
            this.CbxShipmondiCarrier.Appearance = appearance;
            this.CbxShipmondiCarrier.BackColor = Color.White;
            this.CbxShipmondiCarrier.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.CbxShipmondiCarrier.Location = new System.Drawing.Point(132, 295);
            this.CbxShipmondiCarrier.Name = "CbxShipmondiCarrier";
            this.CbxShipmondiCarrier.Nullable = false;
            this.CbxShipmondiCarrier.Size = new System.Drawing.Size(193, 21);
            this.CbxShipmondiCarrier.TabIndex = 770;
            this.CbxShipmondiCarrier.ValueChanged += new System.EventHandler(CbxCarrier_ValueChanged);
            //
            // CbxShipmondoTestMode
            //
            this.CbxShipmondoTestMode.CheckAlign = ContentAlignment.MiddleRight;
            this.CbxShipmondoTestMode.Location = new System.Drawing.Point(8, 11);
            this.CbxShipmondoTestMode.Name = "CbxShipmondoTestMode";
            this.CbxShipmondoTestMode.Size = new System.Drawing.Size(317, 20);
            this.CbxShipmondoTestMode.TabIndex = 748;
            this.CbxShipmondoTestMode.Text = "Testmiljø";
            //
            // label244
            //
            this.label244.AutoSize = true;
            this.label244.ImeMode = ImeMode.NoControl;
            this.label244.Location = new System.Drawing.Point(8, 299);
            this.label244.Name = "label244";
            this.label244.Size = new System.Drawing.Size(61, 13);
            this.label244.TabIndex = 773;
            this.label244.Text = "Transportør";
            //
            // LvShipmondoPrintAt
            //
            this.LvShipmondoPrintAt.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.LvShipmondoPrintAt.Location = new System.Drawing.Point(132, 151);
            this.LvShipmondoPrintAt.Name = "LvShipmondoPrintAt";
            this.LvShipmondoPrintAt.Size = new System.Drawing.Size(193, 138);
            this.LvShipmondoPrintAt.TabIndex = 769;
            this.LvShipmondoPrintAt.Text = "ultraListView1";
            this.LvShipmondoPrintAt.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.SmallIcon;
            this.LvShipmondoPrintAt.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            //
            // CbxShipmondoProductCode
            //
            appearance2.BackColor = Color.White;
            this.CbxShipmondoProductCode.Appearance = appearance2;
            this.CbxShipmondoProductCode.BackColor = Color.White;
            this.CbxShipmondoProductCode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.CbxShipmondoProductCode.Location = new System.Drawing.Point(132, 322);
            this.CbxShipmondoProductCode.Name = "CbxShipmondoProductCode";
            this.CbxShipmondoProductCode.Nullable = false;
            this.CbxShipmondoProductCode.Size = new System.Drawing.Size(193, 21);
            this.CbxShipmondoProductCode.TabIndex = 771;
            //
            // CbxShipmondoAutomaticServicePoint
            //
            this.CbxShipmondoAutomaticServicePoint.CheckAlign = ContentAlignment.MiddleRight;
            this.CbxShipmondoAutomaticServicePoint.Location = new System.Drawing.Point(8, 413);
            this.CbxShipmondoAutomaticServicePoint.Name = "CbxShipmondoAutomaticServicePoint";
            this.CbxShipmondoAutomaticServicePoint.Size = new System.Drawing.Size(317, 20);
            this.CbxShipmondoAutomaticServicePoint.TabIndex = 756;
            this.CbxShipmondoAutomaticServicePoint.Text = "Transportør vælger nærmeste udleveringssted";
            //
            // label245
            //
            this.label245.AutoSize = true;
            this.label245.ImeMode = ImeMode.NoControl;
            this.label245.Location = new System.Drawing.Point(8, 326);
            this.label245.Name = "label245";
            this.label245.Size = new System.Drawing.Size(44, 13);
            this.label245.TabIndex = 772;
            this.label245.Text = "Produkt";
            //
            // CbShipmondoLabelFormat
            //
            appearance9.BackColor = Color.White;
            this.CbShipmondoLabelFormat.Appearance = appearance9;
            this.CbShipmondoLabelFormat.BackColor = Color.White;
            this.CbShipmondoLabelFormat.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem.DataValue = "a4_pdf";
            valueListItem.DisplayText = "a4_pdf";
            valueListItem2.DataValue = "10x19_pdf";
            valueListItem2.DisplayText = "10x19_pdf";
            valueListItem3.DataValue = "png";
            valueListItem3.DisplayText = "png";
            valueListItem4.DataValue = "zpl";
            valueListItem4.DisplayText = "zpl";
            this.CbShipmondoLabelFormat.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem,
            valueListItem2,
            valueListItem3,
            valueListItem4});
            this.CbShipmondoLabelFormat.LimitToList = true;
            this.CbShipmondoLabelFormat.Location = new System.Drawing.Point(135, 375);
            this.CbShipmondoLabelFormat.Name = "CbShipmondoLabelFormat";
            this.CbShipmondoLabelFormat.Size = new System.Drawing.Size(193, 21);
            this.CbShipmondoLabelFormat.TabIndex = 751;
            //
            // CbxShipmondoPrint
            //
            this.CbxShipmondoPrint.CheckAlign = ContentAlignment.MiddleRight;
            this.CbxShipmondoPrint.Location = new System.Drawing.Point(8, 125);
            this.CbxShipmondoPrint.Name = "CbxShipmondoPrint";
            this.CbxShipmondoPrint.Size = new System.Drawing.Size(317, 20);
            this.CbxShipmondoPrint.TabIndex = 767;
            this.CbxShipmondoPrint.Text = "Print";
            //
            // LblShipmondoLabelFormat
            //
            this.LblShipmondoLabelFormat.AutoSize = true;
            this.LblShipmondoLabelFormat.Location = new System.Drawing.Point(8, 379);
            this.LblShipmondoLabelFormat.Name = "LblShipmondoLabelFormat";
            this.LblShipmondoLabelFormat.Size = new System.Drawing.Size(65, 13);
            this.LblShipmondoLabelFormat.TabIndex = 750;
            this.LblShipmondoLabelFormat.Text = "Label format";
            //
            // label239
            //
            this.label239.AutoSize = true;
            this.label239.Location = new System.Drawing.Point(8, 155);
            this.label239.Name = "label239";
            this.label239.Size = new System.Drawing.Size(38, 13);
            this.label239.TabIndex = 768;
            this.label239.Text = "Print til";
            //
            // CbxShipmondoOwnAgreement
            //
            this.CbxShipmondoOwnAgreement.CheckAlign = ContentAlignment.MiddleRight;
            this.CbxShipmondoOwnAgreement.Location = new System.Drawing.Point(8, 349);
            this.CbxShipmondoOwnAgreement.Name = "CbxShipmondoOwnAgreement";
            this.CbxShipmondoOwnAgreement.Size = new System.Drawing.Size(317, 20);
            this.CbxShipmondoOwnAgreement.TabIndex = 749;
            this.CbxShipmondoOwnAgreement.Text = "Egen fragtaftale";
            //
            // TbxShipmondoKey
            //
            this.TbxShipmondoKey.Location = new System.Drawing.Point(132, 68);
            this.TbxShipmondoKey.Name = "TbxShipmondoKey";
            this.TbxShipmondoKey.Size = new System.Drawing.Size(193, 21);
            this.TbxShipmondoKey.TabIndex = 765;
            this.TbxShipmondoKey.Enter += new System.EventHandler(this.TbxShipmondoKey_Enter);
            this.TbxShipmondoKey.Leave += new System.EventHandler(this.TbxShipmondoKey_Leave);
            //
            // label233
            //
            this.label233.AutoSize = true;
            this.label233.Location = new System.Drawing.Point(8, 45);
            this.label233.Name = "label233";
            this.label233.Size = new System.Drawing.Size(62, 13);
            this.label233.TabIndex = 764;
            this.label233.Text = "Brugernavn";
            //
            // label235
            //
            this.label235.AutoSize = true;
            this.label235.Location = new System.Drawing.Point(8, 72);
            this.label235.Name = "label235";
            this.label235.Size = new System.Drawing.Size(35, 13);
            this.label235.TabIndex = 766;
            this.label235.Text = "Nøgle";
            //
            // TbxShipmondoUser
            //
            this.TbxShipmondoUser.Location = new System.Drawing.Point(132, 41);
            this.TbxShipmondoUser.Name = "TbxShipmondoUser";
            this.TbxShipmondoUser.Size = new System.Drawing.Size(193, 21);
            this.TbxShipmondoUser.TabIndex = 763;
            this.TbxShipmondoUser.Enter += new System.EventHandler(this.TbxShipmondoUser_Enter);
            this.TbxShipmondoUser.Leave += new System.EventHandler(this.TbxShipmondoUser_Leave);
            #endregion
            #region ultraTabPageControl26
            this.ultraTabPageControl26.Controls.Add(this.PnlSaleLabelsScroll);
            this.ultraTabPageControl26.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl26.Name = "ultraTabPageControl26";
            this.ultraTabPageControl26.Size = new System.Drawing.Size(777, 679);
            #endregion
            #region PnlSaleLabelsScroll
            this.PnlSaleLabelsScroll.AutoScroll = true;
            //
            // PnlSaleLabelsScroll.ClientArea
            //
            this.PnlSaleLabelsScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox17);
            this.PnlSaleLabelsScroll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlSaleLabelsScroll.Location = new System.Drawing.Point(0, 0);
            this.PnlSaleLabelsScroll.Name = "PnlSaleLabelsScroll";
            this.PnlSaleLabelsScroll.Size = new System.Drawing.Size(777, 679);
            this.PnlSaleLabelsScroll.TabIndex = 566;
            #endregion
            #region ultraExpandableGroupBox17
            this.ultraExpandableGroupBox17.Controls.Add(this.ultraExpandableGroupBoxPanel17);
            this.ultraExpandableGroupBox17.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraExpandableGroupBox17.ExpandedSize = new System.Drawing.Size(777, 204);
            this.ultraExpandableGroupBox17.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this.ultraExpandableGroupBox17.Location = new System.Drawing.Point(0, 0);
            this.ultraExpandableGroupBox17.Name = "ultraExpandableGroupBox17";
            this.ultraExpandableGroupBox17.Size = new System.Drawing.Size(777, 204);
            this.ultraExpandableGroupBox17.TabIndex = 699;
            this.ultraExpandableGroupBox17.Text = "Labels";
            //
            // ultraExpandableGroupBoxPanel17
            //
            this.ultraExpandableGroupBoxPanel17.Controls.Add(this.label204);
            this.ultraExpandableGroupBoxPanel17.Controls.Add(this.TbSalesTranslateAlfa1);
            this.ultraExpandableGroupBoxPanel17.Controls.Add(this.label205);
            this.ultraExpandableGroupBoxPanel17.Controls.Add(this.label183);
            this.ultraExpandableGroupBoxPanel17.Controls.Add(this.label206);
            this.ultraExpandableGroupBoxPanel17.Controls.Add(this.label184);
            this.ultraExpandableGroupBoxPanel17.Controls.Add(this.label207);
            this.ultraExpandableGroupBoxPanel17.Controls.Add(this.label185);
            this.ultraExpandableGroupBoxPanel17.Controls.Add(this.label208);
            this.ultraExpandableGroupBoxPanel17.Controls.Add(this.TbSalesTranslateAlfa3);
            this.ultraExpandableGroupBoxPanel17.Controls.Add(this.label209);
            this.ultraExpandableGroupBoxPanel17.Controls.Add(this.TbSalesTranslateAlfa2);
            this.ultraExpandableGroupBoxPanel17.Controls.Add(this.TbSalesTranslateAlfa4);
            this.ultraExpandableGroupBoxPanel17.Controls.Add(this.label197);
            this.ultraExpandableGroupBoxPanel17.Controls.Add(this.TbSalesTranslateAlfa5);
            this.ultraExpandableGroupBoxPanel17.Controls.Add(this.label196);
            this.ultraExpandableGroupBoxPanel17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel17.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel17.Name = "ultraExpandableGroupBoxPanel17";
            this.ultraExpandableGroupBoxPanel17.Size = new System.Drawing.Size(771, 182);
            this.ultraExpandableGroupBoxPanel17.TabIndex = 0;
            //
            // label204
            //
            this.label204.AutoSize = true;
            this.label204.Location = new System.Drawing.Point(247, 142);
            this.label204.Name = "label204";
            this.label204.Size = new System.Drawing.Size(31, 13);
            this.label204.TabIndex = 1059;
            this.label204.Text = "Alfa5";
            //
            // TbSalesTranslateAlfa1
            //
            this.TbSalesTranslateAlfa1.Location = new System.Drawing.Point(83, 30);
            this.TbSalesTranslateAlfa1.Name = "TbSalesTranslateAlfa1";
            this.TbSalesTranslateAlfa1.Size = new System.Drawing.Size(137, 21);
            this.TbSalesTranslateAlfa1.TabIndex = 10;
            //
            // label205
            //
            this.label205.AutoSize = true;
            this.label205.Location = new System.Drawing.Point(247, 88);
            this.label205.Name = "label205";
            this.label205.Size = new System.Drawing.Size(31, 13);
            this.label205.TabIndex = 1058;
            this.label205.Text = "Alfa3";
            //
            // label183
            //
            this.label183.AutoSize = true;
            this.label183.Location = new System.Drawing.Point(8, 34);
            this.label183.Name = "label183";
            this.label183.Size = new System.Drawing.Size(59, 13);
            this.label183.TabIndex = 1039;
            this.label183.Text = "Ordrettekst";
            //
            // label206
            //
            this.label206.AutoSize = true;
            this.label206.Location = new System.Drawing.Point(247, 115);
            this.label206.Name = "label206";
            this.label206.Size = new System.Drawing.Size(31, 13);
            this.label206.TabIndex = 1057;
            this.label206.Text = "Alfa4";
            //
            // label184
            //
            this.label184.AutoSize = true;
            this.label184.Location = new System.Drawing.Point(8, 61);
            this.label184.Name = "label184";
            this.label184.Size = new System.Drawing.Size(46, 13);
            this.label184.TabIndex = 1041;
            this.label184.Text = "Tekst(1)";
            //
            // label207
            //
            this.label207.AutoSize = true;
            this.label207.Location = new System.Drawing.Point(247, 34);
            this.label207.Name = "label207";
            this.label207.Size = new System.Drawing.Size(31, 13);
            this.label207.TabIndex = 1056;
            this.label207.Text = "Alfa1";
            //
            // label185
            //
            this.label185.AutoSize = true;
            this.label185.Location = new System.Drawing.Point(8, 88);
            this.label185.Name = "label185";
            this.label185.Size = new System.Drawing.Size(46, 13);
            this.label185.TabIndex = 1043;
            this.label185.Text = "Tekst(2)";
            //
            // label208
            //
            this.label208.AutoSize = true;
            this.label208.Location = new System.Drawing.Point(247, 61);
            this.label208.Name = "label208";
            this.label208.Size = new System.Drawing.Size(31, 13);
            this.label208.TabIndex = 1055;
            this.label208.Text = "Alfa2";
            //
            // TbSalesTranslateAlfa3
            //
            this.TbSalesTranslateAlfa3.Location = new System.Drawing.Point(83, 84);
            this.TbSalesTranslateAlfa3.Name = "TbSalesTranslateAlfa3";
            this.TbSalesTranslateAlfa3.Size = new System.Drawing.Size(137, 21);
            this.TbSalesTranslateAlfa3.TabIndex = 30;
            //
            // label209
            //
            this.label209.AutoSize = true;
            this.label209.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label209.Location = new System.Drawing.Point(226, 10);
            this.label209.Name = "label209";
            this.label209.Size = new System.Drawing.Size(88, 15);
            this.label209.TabIndex = 1054;
            this.label209.Text = "Databasefelt";
            //
            // TbSalesTranslateAlfa2
            //
            this.TbSalesTranslateAlfa2.Location = new System.Drawing.Point(83, 57);
            this.TbSalesTranslateAlfa2.Name = "TbSalesTranslateAlfa2";
            this.TbSalesTranslateAlfa2.Size = new System.Drawing.Size(137, 21);
            this.TbSalesTranslateAlfa2.TabIndex = 20;
            //
            // TbSalesTranslateAlfa4
            //
            this.TbSalesTranslateAlfa4.Location = new System.Drawing.Point(83, 111);
            this.TbSalesTranslateAlfa4.Name = "TbSalesTranslateAlfa4";
            this.TbSalesTranslateAlfa4.Size = new System.Drawing.Size(137, 21);
            this.TbSalesTranslateAlfa4.TabIndex = 40;
            //
            // label197
            //
            this.label197.AutoSize = true;
            this.label197.Location = new System.Drawing.Point(8, 115);
            this.label197.Name = "label197";
            this.label197.Size = new System.Drawing.Size(46, 13);
            this.label197.TabIndex = 1046;
            this.label197.Text = "Tekst(3)";
            //
            // TbSalesTranslateAlfa5
            //
            this.TbSalesTranslateAlfa5.Location = new System.Drawing.Point(83, 138);
            this.TbSalesTranslateAlfa5.Name = "TbSalesTranslateAlfa5";
            this.TbSalesTranslateAlfa5.Size = new System.Drawing.Size(137, 21);
            this.TbSalesTranslateAlfa5.TabIndex = 50;
            //
            // label196
            //
            this.label196.AutoSize = true;
            this.label196.Location = new System.Drawing.Point(8, 142);
            this.label196.Name = "label196";
            this.label196.Size = new System.Drawing.Size(46, 13);
            this.label196.TabIndex = 1047;
            this.label196.Text = "Tekst(4)";
            #endregion
            #region ultraTabPageControl14
            this.ultraTabPageControl14.Controls.Add(this.PnlPurchaseGenerelScroll);
            this.ultraTabPageControl14.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl14.Name = "ultraTabPageControl14";
            this.ultraTabPageControl14.Size = new System.Drawing.Size(777, 679);
            #endregion
            #region PnlPurchaseGenerelScroll
            this.PnlPurchaseGenerelScroll.AutoScroll = true;
            //
            // PnlPurchaseGenerelScroll.ClientArea
            //
            this.PnlPurchaseGenerelScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox23);
            this.PnlPurchaseGenerelScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox27);
            this.PnlPurchaseGenerelScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox25);
            this.PnlPurchaseGenerelScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox24);
            this.PnlPurchaseGenerelScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox22);
            this.PnlPurchaseGenerelScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox18);
            this.PnlPurchaseGenerelScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox20);
            this.PnlPurchaseGenerelScroll.ClientArea.Controls.Add(this.ultraExpandableGroupBox21);
            this.PnlPurchaseGenerelScroll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlPurchaseGenerelScroll.Location = new System.Drawing.Point(0, 0);
            this.PnlPurchaseGenerelScroll.Name = "PnlPurchaseGenerelScroll";
            this.PnlPurchaseGenerelScroll.Size = new System.Drawing.Size(777, 679);
            this.PnlPurchaseGenerelScroll.TabIndex = 563;
            #endregion
            #region ultraExpandableGroupBox23
            this.ultraExpandableGroupBox23.Controls.Add(this.ultraExpandableGroupBoxPanel23);
            this.ultraExpandableGroupBox23.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraExpandableGroupBox23.ExpandedSize = new System.Drawing.Size(777, 73);
            this.ultraExpandableGroupBox23.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this.ultraExpandableGroupBox23.Location = new System.Drawing.Point(0, 1206);
            this.ultraExpandableGroupBox23.Name = "ultraExpandableGroupBox23";
            this.ultraExpandableGroupBox23.Size = new System.Drawing.Size(777, 73);
            this.ultraExpandableGroupBox23.TabIndex = 746;
            this.ultraExpandableGroupBox23.Text = "Scannet bilag";
            this.ultraExpandableGroupBox23.Visible = false;
            //
            // ultraExpandableGroupBoxPanel23
            //
            this.ultraExpandableGroupBoxPanel23.Controls.Add(this.label176);
            this.ultraExpandableGroupBoxPanel23.Controls.Add(this.cb_scan_doc_no_line_add_finance_line);
            this.ultraExpandableGroupBoxPanel23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel23.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel23.Name = "ultraExpandableGroupBoxPanel23";
            this.ultraExpandableGroupBoxPanel23.Size = new System.Drawing.Size(771, 51);
            this.ultraExpandableGroupBoxPanel23.TabIndex = 0;
            //
            // label176
            //
            this.label176.AutoSize = true;
            this.label176.Location = new System.Drawing.Point(8, 13);
            this.label176.Name = "label176";
            this.label176.Size = new System.Drawing.Size(231, 13);
            this.label176.TabIndex = 704;
            this.label176.Text = "Opret en finanslinje på faktura der ikke har linjer";
            //
            // cb_scan_doc_no_line_add_finance_line
            //
            this.cb_scan_doc_no_line_add_finance_line.Location = new System.Drawing.Point(390, 10);
            this.cb_scan_doc_no_line_add_finance_line.Name = "cb_scan_doc_no_line_add_finance_line";
            this.cb_scan_doc_no_line_add_finance_line.Size = new System.Drawing.Size(17, 20);
            this.cb_scan_doc_no_line_add_finance_line.TabIndex = 703;
            #endregion
            #region ultraExpandableGroupBox27
            this.ultraExpandableGroupBox27.Controls.Add(this.ultraExpandableGroupBoxPanel27);
            this.ultraExpandableGroupBox27.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraExpandableGroupBox27.ExpandedSize = new System.Drawing.Size(777, 692);
            this.ultraExpandableGroupBox27.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this.ultraExpandableGroupBox27.Location = new System.Drawing.Point(0, 514);
            this.ultraExpandableGroupBox27.Name = "ultraExpandableGroupBox27";
            this.ultraExpandableGroupBox27.Size = new System.Drawing.Size(777, 692);
            this.ultraExpandableGroupBox27.TabIndex = 750;
            this.ultraExpandableGroupBox27.Text = "Indtastning af linjer";
            //
            // ultraExpandableGroupBoxPanel27
            //
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.label141);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cb_buy_default_linetype);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_serie_no_tab);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_serie_no);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.label118);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_batch_no_tab);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_batch_no);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.label95);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cb_buy_product_lines_list_price_is_zero);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_employee_ini);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.label230);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_location_upd);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cb_buy_product_lines_auto_complete);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cb_buy_product_lines_upd_sales_prices);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.label76);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cb_buy_product_lines_upd_cost_prices);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.label36);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cb_buy_product_lines_upd_list_prices);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_external_type);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_quantity_upd);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_external_type_tab);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.label66);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.label75);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_unit_upd);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_external_art);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_list_price);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_external_art_tab);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_description_upd);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.label42);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_employee_ini_tab);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.label61);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.ultraPictureBox9);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_unit);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_list_price_upd);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.label57);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_sales_price_upd);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_location);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_discount_upd);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_location_tab);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_price_upd);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.label227);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.label35);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_tax_code_tab);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.label29);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_tax_code);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.label28);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.label226);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_description);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_internal_note_tab);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_description_tab);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_internal_note);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.label72);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.label225);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_quantity);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_avance_tab);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_quantity_tab);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cb_BO_cal_avance_from);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.label73);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.label223);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_discount);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_avance);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_discount_tab);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.label224);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.label56);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_linetype_tab);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_price);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.label146);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_price_tab);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_linedate_tab);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.label74);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.label222);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_external_no);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_dim_tab);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_external_no_tab);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_dim);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.label77);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.label91);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_sales_price);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_unit_tab);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_sales_price_tab);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.cbx_BO_list_price_tab);
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.label71);
            this.ultraExpandableGroupBoxPanel27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel27.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel27.Name = "ultraExpandableGroupBoxPanel27";
            this.ultraExpandableGroupBoxPanel27.Size = new System.Drawing.Size(771, 670);
            this.ultraExpandableGroupBoxPanel27.TabIndex = 0;
            //
            // label141
            //
            this.label141.AutoSize = true;
            this.label141.Location = new System.Drawing.Point(9, 169);
            this.label141.Name = "label141";
            this.label141.Size = new System.Drawing.Size(91, 13);
            this.label141.TabIndex = 786;
            this.label141.Text = "Standard linjetype";
            //
            // cb_buy_default_linetype
            //
            this.cb_buy_default_linetype.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem5.DataValue = ((short)(1));
            valueListItem5.DisplayText = "Vare";
            valueListItem6.DataValue = ((short)(2));
            valueListItem6.DisplayText = "Finans";
            this.cb_buy_default_linetype.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6});
            this.cb_buy_default_linetype.Location = new System.Drawing.Point(315, 165);
            this.cb_buy_default_linetype.Name = "cb_buy_default_linetype";
            this.cb_buy_default_linetype.Size = new System.Drawing.Size(91, 21);
            this.cb_buy_default_linetype.TabIndex = 787;
            //
            // cbx_BO_serie_no_tab
            //
            this.cbx_BO_serie_no_tab.Location = new System.Drawing.Point(202, 642);
            this.cbx_BO_serie_no_tab.Name = "cbx_BO_serie_no_tab";
            this.cbx_BO_serie_no_tab.Size = new System.Drawing.Size(17, 20);
            this.cbx_BO_serie_no_tab.TabIndex = 777;
            this.cbx_BO_serie_no_tab.TabStop = false;
            this.cbx_BO_serie_no_tab.Visible = false;
            //
            // cbx_BO_serie_no
            //
            this.cbx_BO_serie_no.Location = new System.Drawing.Point(128, 642);
            this.cbx_BO_serie_no.Name = "cbx_BO_serie_no";
            this.cbx_BO_serie_no.Size = new System.Drawing.Size(17, 20);
            this.cbx_BO_serie_no.TabIndex = 776;
            this.cbx_BO_serie_no.TabStop = false;
            //
            // label118
            //
            this.label118.AutoSize = true;
            this.label118.Location = new System.Drawing.Point(8, 646);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(46, 13);
            this.label118.TabIndex = 775;
            this.label118.Text = "Serie nr.";
            //
            // cbx_BO_batch_no_tab
            //
            this.cbx_BO_batch_no_tab.Location = new System.Drawing.Point(202, 617);
            this.cbx_BO_batch_no_tab.Name = "cbx_BO_batch_no_tab";
            this.cbx_BO_batch_no_tab.Size = new System.Drawing.Size(17, 20);
            this.cbx_BO_batch_no_tab.TabIndex = 774;
            this.cbx_BO_batch_no_tab.TabStop = false;
            this.cbx_BO_batch_no_tab.Visible = false;
            //
            // cbx_BO_batch_no
            //
            this.cbx_BO_batch_no.Location = new System.Drawing.Point(128, 617);
            this.cbx_BO_batch_no.Name = "cbx_BO_batch_no";
            this.cbx_BO_batch_no.Size = new System.Drawing.Size(17, 20);
            this.cbx_BO_batch_no.TabIndex = 773;
            this.cbx_BO_batch_no.TabStop = false;
            //
            // label95
            //
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(8, 621);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(50, 13);
            this.label95.TabIndex = 772;
            this.label95.Text = "Batch nr.";
            //
            // cb_buy_product_lines_list_price_is_zero
            //
            this.cb_buy_product_lines_list_price_is_zero.CheckAlign = ContentAlignment.MiddleRight;
            this.cb_buy_product_lines_list_price_is_zero.Location = new System.Drawing.Point(8, 35);
            this.cb_buy_product_lines_list_price_is_zero.Name = "cb_buy_product_lines_list_price_is_zero";
            this.cb_buy_product_lines_list_price_is_zero.Size = new System.Drawing.Size(398, 22);
            this.cb_buy_product_lines_list_price_is_zero.TabIndex = 717;
            this.cb_buy_product_lines_list_price_is_zero.Text = "Sæt listepris til kostpris hvis listeprisen = 0,00";
            //
            // cbx_BO_employee_ini
            //
            this.cbx_BO_employee_ini.Location = new System.Drawing.Point(482, 238);
            this.cbx_BO_employee_ini.Name = "cbx_BO_employee_ini";
            this.cbx_BO_employee_ini.Size = new System.Drawing.Size(17, 20);
            this.cbx_BO_employee_ini.TabIndex = 739;
            this.cbx_BO_employee_ini.TabStop = false;
            this.cbx_BO_employee_ini.Visible = false;
            //
            // label230
            //
            this.label230.AutoSize = true;
            this.label230.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label230.Location = new System.Drawing.Point(8, 70);
            this.label230.Name = "label230";
            this.label230.Size = new System.Drawing.Size(130, 13);
            this.label230.TabIndex = 716;
            this.label230.Text = "Opdater pris på varen";
            //
            // cbx_BO_location_upd
            //
            this.cbx_BO_location_upd.Location = new System.Drawing.Point(276, 317);
            this.cbx_BO_location_upd.Name = "cbx_BO_location_upd";
            this.cbx_BO_location_upd.Size = new System.Drawing.Size(17, 20);
            this.cbx_BO_location_upd.TabIndex = 771;
            this.cbx_BO_location_upd.TabStop = false;
            //
            // cb_buy_product_lines_auto_complete
            //
            this.cb_buy_product_lines_auto_complete.CheckAlign = ContentAlignment.MiddleRight;
            this.cb_buy_product_lines_auto_complete.Location = new System.Drawing.Point(8, 10);
            this.cb_buy_product_lines_auto_complete.Name = "cb_buy_product_lines_auto_complete";
            this.cb_buy_product_lines_auto_complete.Size = new System.Drawing.Size(398, 22);
            this.cb_buy_product_lines_auto_complete.TabIndex = 113;
            this.cb_buy_product_lines_auto_complete.Text = "Auto udfyld ved indtasting  af vare på linjer";
            //
            // cb_buy_product_lines_upd_sales_prices
            //
            this.cb_buy_product_lines_upd_sales_prices.CheckAlign = ContentAlignment.MiddleRight;
            this.cb_buy_product_lines_upd_sales_prices.Location = new System.Drawing.Point(8, 137);
            this.cb_buy_product_lines_upd_sales_prices.Name = "cb_buy_product_lines_upd_sales_prices";
            this.cb_buy_product_lines_upd_sales_prices.Size = new System.Drawing.Size(398, 22);
            this.cb_buy_product_lines_upd_sales_prices.TabIndex = 715;
            this.cb_buy_product_lines_upd_sales_prices.Text = "Opdater salgspris";
            //
            // label76
            //
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(362, 282);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(44, 13);
            this.label76.TabIndex = 724;
            this.label76.Text = "AP.type";
            this.label76.Visible = false;
            //
            // cb_buy_product_lines_upd_cost_prices
            //
            this.cb_buy_product_lines_upd_cost_prices.CheckAlign = ContentAlignment.MiddleRight;
            this.cb_buy_product_lines_upd_cost_prices.Location = new System.Drawing.Point(8, 86);
            this.cb_buy_product_lines_upd_cost_prices.Name = "cb_buy_product_lines_upd_cost_prices";
            this.cb_buy_product_lines_upd_cost_prices.Size = new System.Drawing.Size(398, 22);
            this.cb_buy_product_lines_upd_cost_prices.TabIndex = 711;
            this.cb_buy_product_lines_upd_cost_prices.Text = "Opdater kostpris";
            //
            // label36
            //
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.Location = new System.Drawing.Point(7, 197);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(89, 13);
            this.label36.TabIndex = 706;
            this.label36.Text = "Kolonne navn:";
            //
            // cb_buy_product_lines_upd_list_prices
            //
            this.cb_buy_product_lines_upd_list_prices.CheckAlign = ContentAlignment.MiddleRight;
            this.cb_buy_product_lines_upd_list_prices.Location = new System.Drawing.Point(8, 112);
            this.cb_buy_product_lines_upd_list_prices.Name = "cb_buy_product_lines_upd_list_prices";
            this.cb_buy_product_lines_upd_list_prices.Size = new System.Drawing.Size(398, 22);
            this.cb_buy_product_lines_upd_list_prices.TabIndex = 713;
            this.cb_buy_product_lines_upd_list_prices.Text = "Opdater listepris";
            //
            // cbx_BO_external_type
            //
            this.cbx_BO_external_type.Location = new System.Drawing.Point(482, 278);
            this.cbx_BO_external_type.Name = "cbx_BO_external_type";
            this.cbx_BO_external_type.Size = new System.Drawing.Size(17, 20);
            this.cbx_BO_external_type.TabIndex = 725;
            this.cbx_BO_external_type.TabStop = false;
            this.cbx_BO_external_type.Visible = false;
            //
            // cbx_BO_quantity_upd
            //
            this.cbx_BO_quantity_upd.Location = new System.Drawing.Point(276, 292);
            this.cbx_BO_quantity_upd.Name = "cbx_BO_quantity_upd";
            this.cbx_BO_quantity_upd.Size = new System.Drawing.Size(17, 20);
            this.cbx_BO_quantity_upd.TabIndex = 770;
            this.cbx_BO_quantity_upd.TabStop = false;
            //
            // cbx_BO_external_type_tab
            //
            this.cbx_BO_external_type_tab.Location = new System.Drawing.Point(556, 278);
            this.cbx_BO_external_type_tab.Name = "cbx_BO_external_type_tab";
            this.cbx_BO_external_type_tab.Size = new System.Drawing.Size(17, 20);
            this.cbx_BO_external_type_tab.TabIndex = 726;
            this.cbx_BO_external_type_tab.TabStop = false;
            this.cbx_BO_external_type_tab.Visible = false;
            //
            // label66
            //
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(8, 446);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(45, 13);
            this.label66.TabIndex = 4;
            this.label66.Text = "Listepris";
            //
            // label75
            //
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(362, 262);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(30, 13);
            this.label75.TabIndex = 727;
            this.label75.Text = "P.Art";
            this.label75.Visible = false;
            //
            // cbx_BO_unit_upd
            //
            this.cbx_BO_unit_upd.Location = new System.Drawing.Point(276, 567);
            this.cbx_BO_unit_upd.Name = "cbx_BO_unit_upd";
            this.cbx_BO_unit_upd.Size = new System.Drawing.Size(17, 20);
            this.cbx_BO_unit_upd.TabIndex = 769;
            this.cbx_BO_unit_upd.TabStop = false;
            //
            // cbx_BO_external_art
            //
            this.cbx_BO_external_art.Location = new System.Drawing.Point(482, 258);
            this.cbx_BO_external_art.Name = "cbx_BO_external_art";
            this.cbx_BO_external_art.Size = new System.Drawing.Size(17, 20);
            this.cbx_BO_external_art.TabIndex = 728;
            this.cbx_BO_external_art.TabStop = false;
            this.cbx_BO_external_art.Visible = false;
            //
            // cbx_BO_list_price
            //
            this.cbx_BO_list_price.Location = new System.Drawing.Point(128, 442);
            this.cbx_BO_list_price.Name = "cbx_BO_list_price";
            this.cbx_BO_list_price.Size = new System.Drawing.Size(17, 20);
            this.cbx_BO_list_price.TabIndex = 5;
            this.cbx_BO_list_price.TabStop = false;
            //
            // cbx_BO_external_art_tab
            //
            this.cbx_BO_external_art_tab.Location = new System.Drawing.Point(556, 258);
            this.cbx_BO_external_art_tab.Name = "cbx_BO_external_art_tab";
            this.cbx_BO_external_art_tab.Size = new System.Drawing.Size(17, 20);
            this.cbx_BO_external_art_tab.TabIndex = 729;
            this.cbx_BO_external_art_tab.TabStop = false;
            this.cbx_BO_external_art_tab.Visible = false;
            //
            // cbx_BO_description_upd
            //
            this.cbx_BO_description_upd.Location = new System.Drawing.Point(276, 267);
            this.cbx_BO_description_upd.Name = "cbx_BO_description_upd";
            this.cbx_BO_description_upd.Size = new System.Drawing.Size(17, 20);
            this.cbx_BO_description_upd.TabIndex = 768;
            this.cbx_BO_description_upd.TabStop = false;
            //
            // label42
            //
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(362, 242);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(30, 13);
            this.label42.TabIndex = 738;
            this.label42.Text = "M.Ini";
            this.label42.Visible = false;
            //
            // cbx_BO_employee_ini_tab
            //
            this.cbx_BO_employee_ini_tab.Location = new System.Drawing.Point(556, 238);
            this.cbx_BO_employee_ini_tab.Name = "cbx_BO_employee_ini_tab";
            this.cbx_BO_employee_ini_tab.Size = new System.Drawing.Size(17, 20);
            this.cbx_BO_employee_ini_tab.TabIndex = 740;
            this.cbx_BO_employee_ini_tab.TabStop = false;
            this.cbx_BO_employee_ini_tab.Visible = false;
            //
            // label61
            //
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(8, 571);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(38, 13);
            this.label61.TabIndex = 121;
            this.label61.Text = "Enhed";
            //
            // ultraPictureBox9
            //
            this.ultraPictureBox9.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox9.Image = ((object)(resources.GetObject("ultraPictureBox9.Image")));
            this.ultraPictureBox9.Location = new System.Drawing.Point(304, 199);
            this.ultraPictureBox9.Name = "ultraPictureBox9";
            this.ultraPictureBox9.Size = new System.Drawing.Size(12, 12);
            this.ultraPictureBox9.TabIndex = 767;
            ultraToolTipInfo.ToolTipText = "Felter der skal opdateres hvis man ændre vare-/finansnummer";
            this.ToolTips.SetUltraToolTip(this.ultraPictureBox9, ultraToolTipInfo);
            //
            // cbx_BO_unit
            //
            this.cbx_BO_unit.Location = new System.Drawing.Point(128, 567);
            this.cbx_BO_unit.Name = "cbx_BO_unit";
            this.cbx_BO_unit.Size = new System.Drawing.Size(17, 20);
            this.cbx_BO_unit.TabIndex = 122;
            this.cbx_BO_unit.TabStop = false;
            //
            // cbx_BO_list_price_upd
            //
            this.cbx_BO_list_price_upd.Location = new System.Drawing.Point(276, 442);
            this.cbx_BO_list_price_upd.Name = "cbx_BO_list_price_upd";
            this.cbx_BO_list_price_upd.Size = new System.Drawing.Size(17, 20);
            this.cbx_BO_list_price_upd.TabIndex = 765;
            this.cbx_BO_list_price_upd.TabStop = false;
            //
            // label57
            //
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(8, 321);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(54, 13);
            this.label57.TabIndex = 129;
            this.label57.Text = "Lagersted";
            #endregion
        }
    }
}
