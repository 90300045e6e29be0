using Landaro.DAL;
using Landaro.Shared_forms;
using Z.BulkOperations;
using Landaro.Mailservice;
using Landaro.MailService;
using System.CodeDom;
using System.Data.OleDb;
using System.Drawing;
using Landaro.Reports;
using Infragistics.Win.Misc;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTree;
using System.IO.IsolatedStorage;

namespace Landaro.Shared_forms
{
    /// <summary>
    /// LandaroServiceKartotek
    /// </summary>
    public partial class LandaroServiceKartotek : System.Windows.Forms.Form
    {
        #region Designer
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart3()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement4 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement5 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement6 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement7 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LandaroServiceKartotek));

            
            
            this.GbInvoiceAdr.Controls.Add(this.label13);
            this.GbInvoiceAdr.Controls.Add(this.label12);
            this.GbInvoiceAdr.Controls.Add(this.label11);
            this.GbInvoiceAdr.Controls.Add(this.label10);
            this.GbInvoiceAdr.Controls.Add(this.TbxCustomerName);
            this.GbInvoiceAdr.Controls.Add(this.TbxCustomerAdr1);
            this.GbInvoiceAdr.Controls.Add(this.TbxCustomerAdr2);
            this.GbInvoiceAdr.Controls.Add(this.TbxCustomerZipcode);
            this.GbInvoiceAdr.Controls.Add(this.TbxCustomerTown);
            this.GbInvoiceAdr.Controls.Add(this.TbxCustomerPhone);
            this.GbInvoiceAdr.Controls.Add(this.TbxCustomerEmail);
            this.GbInvoiceAdr.Controls.Add(this.TbxCustomerAtt);
            this.GbInvoiceAdr.Controls.Add(this.CbCustomerNo);
            this.GbInvoiceAdr.Location = new System.Drawing.Point(359, 3);
            this.GbInvoiceAdr.Name = "GbInvoiceAdr";
            this.GbInvoiceAdr.Size = new System.Drawing.Size(350, 280);
            this.GbInvoiceAdr.TabIndex = 20;
            this.GbInvoiceAdr.Text = "Fakturaadresse";
            // 
            // TbxCustomerMobile
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.TbxCustomerMobile.Appearance = appearance1;
            this.TbxCustomerMobile.BackColor = System.Drawing.Color.White;
            this.TbxCustomerMobile.Location = new System.Drawing.Point(86, 226);
            this.TbxCustomerMobile.Name = "TbxCustomerMobile";
            this.TbxCustomerMobile.ReadOnly = true;
            this.TbxCustomerMobile.Size = new System.Drawing.Size(245, 21);
            this.TbxCustomerMobile.TabIndex = 75;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(9, 230);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(32, 13);
            this.label27.TabIndex = 1071;
            this.label27.Text = "Mobil";
            // 
            // CbCustomerCountry
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            this.CbCustomerCountry.Appearance = appearance7;
            this.CbCustomerCountry.BackColor = System.Drawing.Color.White;
            this.CbCustomerCountry.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.CbCustomerCountry.Location = new System.Drawing.Point(86, 178);
            this.CbCustomerCountry.Name = "CbCustomerCountry";
            this.CbCustomerCountry.ReadOnly = true;
            this.CbCustomerCountry.Size = new System.Drawing.Size(245, 21);
            this.CbCustomerCountry.TabIndex = 65;
            this.CbCustomerCountry.Tag = "Generalt - Land";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 182);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(34, 13);
            this.label9.TabIndex = 690;
            this.label9.Text = "Land:";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(235, 37);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(96, 13);
            this.label46.TabIndex = 689;
            this.label46.Text = "Tryk F5 for at søge";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 612;
            this.label2.Text = "Debitor nr.";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(9, 62);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(36, 13);
            this.label17.TabIndex = 24;
            this.label17.Text = "Navn:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(9, 110);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(57, 13);
            this.label16.TabIndex = 25;
            this.label16.Text = "Adresse 1:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(9, 134);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(57, 13);
            this.label15.TabIndex = 26;
            this.label15.Text = "Adresse 2:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(9, 158);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(46, 13);
            this.label14.TabIndex = 27;
            this.label14.Text = "Post nr.:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(158, 158);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(22, 13);
            this.label13.TabIndex = 28;
            this.label13.Text = "By:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(9, 206);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(46, 13);
            this.label12.TabIndex = 29;
            this.label12.Text = "Telefon:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(9, 254);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 13);
            this.label11.TabIndex = 30;
            this.label11.Text = "Email:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Enabled = false;
            this.label10.Location = new System.Drawing.Point(9, 86);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(23, 13);
            this.label10.TabIndex = 32;
            this.label10.Text = "Att:";
            // 
            // TbxCustomerName
            // 
            appearance9.BackColor = System.Drawing.Color.White;
            this.TbxCustomerName.Appearance = appearance9;
            this.TbxCustomerName.BackColor = System.Drawing.Color.White;
            this.TbxCustomerName.Location = new System.Drawing.Point(86, 58);
            this.TbxCustomerName.Name = "TbxCustomerName";
            this.TbxCustomerName.ReadOnly = true;
            this.TbxCustomerName.Size = new System.Drawing.Size(245, 21);
            this.TbxCustomerName.TabIndex = 20;
            // 
            // TbxCustomerAdr1
            // 
            appearance10.BackColor = System.Drawing.Color.White;
            this.TbxCustomerAdr1.Appearance = appearance10;
            this.TbxCustomerAdr1.BackColor = System.Drawing.Color.White;
            this.TbxCustomerAdr1.Location = new System.Drawing.Point(86, 106);
            this.TbxCustomerAdr1.Name = "TbxCustomerAdr1";
            this.TbxCustomerAdr1.ReadOnly = true;
            this.TbxCustomerAdr1.Size = new System.Drawing.Size(245, 21);
            this.TbxCustomerAdr1.TabIndex = 30;
            // 
            // TbxCustomerAdr2
            // 
            appearance26.BackColor = System.Drawing.Color.White;
            this.TbxCustomerAdr2.Appearance = appearance26;
            this.TbxCustomerAdr2.BackColor = System.Drawing.Color.White;
            this.TbxCustomerAdr2.Location = new System.Drawing.Point(86, 130);
            this.TbxCustomerAdr2.Name = "TbxCustomerAdr2";
            this.TbxCustomerAdr2.ReadOnly = true;
            this.TbxCustomerAdr2.Size = new System.Drawing.Size(245, 21);
            this.TbxCustomerAdr2.TabIndex = 40;
            // 
            // TbxCustomerZipcode
            // 
            appearance27.BackColor = System.Drawing.Color.White;
            this.TbxCustomerZipcode.Appearance = appearance27;
            this.TbxCustomerZipcode.BackColor = System.Drawing.Color.White;
            this.TbxCustomerZipcode.Location = new System.Drawing.Point(86, 154);
            this.TbxCustomerZipcode.Name = "TbxCustomerZipcode";
            this.TbxCustomerZipcode.ReadOnly = true;
            this.TbxCustomerZipcode.Size = new System.Drawing.Size(66, 21);
            this.TbxCustomerZipcode.TabIndex = 50;
            // 
            // TbxCustomerTown
            // 
            appearance28.BackColor = System.Drawing.Color.White;
            this.TbxCustomerTown.Appearance = appearance28;
            this.TbxCustomerTown.BackColor = System.Drawing.Color.White;
            this.TbxCustomerTown.Location = new System.Drawing.Point(186, 154);
            this.TbxCustomerTown.Name = "TbxCustomerTown";
            this.TbxCustomerTown.ReadOnly = true;
            this.TbxCustomerTown.Size = new System.Drawing.Size(145, 21);
            this.TbxCustomerTown.TabIndex = 60;
            // 
            // TbxCustomerPhone
            // 
            appearance29.BackColor = System.Drawing.Color.White;
            this.TbxCustomerPhone.Appearance = appearance29;
            this.TbxCustomerPhone.BackColor = System.Drawing.Color.White;
            this.TbxCustomerPhone.Location = new System.Drawing.Point(86, 202);
            this.TbxCustomerPhone.Name = "TbxCustomerPhone";
            this.TbxCustomerPhone.ReadOnly = true;
            this.TbxCustomerPhone.Size = new System.Drawing.Size(245, 21);
            this.TbxCustomerPhone.TabIndex = 70;
            // 
            // TbxCustomerEmail
            // 
            appearance30.BackColor = System.Drawing.Color.White;
            this.TbxCustomerEmail.Appearance = appearance30;
            this.TbxCustomerEmail.BackColor = System.Drawing.Color.White;
            this.TbxCustomerEmail.Location = new System.Drawing.Point(86, 250);
            this.TbxCustomerEmail.Name = "TbxCustomerEmail";
            this.TbxCustomerEmail.ReadOnly = true;
            this.TbxCustomerEmail.Size = new System.Drawing.Size(245, 21);
            this.TbxCustomerEmail.TabIndex = 80;
            // 
            // TbxCustomerAtt
            // 
            appearance31.BackColor = System.Drawing.Color.White;
            this.TbxCustomerAtt.Appearance = appearance31;
            this.TbxCustomerAtt.BackColor = System.Drawing.Color.White;
            this.TbxCustomerAtt.Location = new System.Drawing.Point(86, 82);
            this.TbxCustomerAtt.Name = "TbxCustomerAtt";
            this.TbxCustomerAtt.ReadOnly = true;
            this.TbxCustomerAtt.Size = new System.Drawing.Size(245, 21);
            this.TbxCustomerAtt.TabIndex = 25;
            // 
            // CbCustomerNo
            // 
            appearance33.BackColor = System.Drawing.Color.White;
            appearance33.BackColorDisabled = System.Drawing.Color.White;
            appearance33.ForeColor = System.Drawing.Color.Black;
            appearance33.ForeColorDisabled = System.Drawing.Color.Black;
            this.CbCustomerNo.Appearance = appearance33;
            appearance34.BackColor = System.Drawing.SystemColors.Window;
            appearance34.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbCustomerNo.DisplayLayout.Appearance = appearance34;
            this.CbCustomerNo.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbCustomerNo.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance35.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance35.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance35.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance35.BorderColor = System.Drawing.SystemColors.Window;
            this.CbCustomerNo.DisplayLayout.GroupByBox.Appearance = appearance35;
            appearance36.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbCustomerNo.DisplayLayout.GroupByBox.BandLabelAppearance = appearance36;
            this.CbCustomerNo.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance37.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance37.BackColor2 = System.Drawing.SystemColors.Control;
            appearance37.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance37.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbCustomerNo.DisplayLayout.GroupByBox.PromptAppearance = appearance37;
            this.CbCustomerNo.DisplayLayout.MaxColScrollRegions = 1;
            this.CbCustomerNo.DisplayLayout.MaxRowScrollRegions = 1;
            appearance42.BackColor = System.Drawing.SystemColors.Window;
            appearance42.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbCustomerNo.DisplayLayout.Override.ActiveCellAppearance = appearance42;
            appearance43.BackColor = System.Drawing.SystemColors.Highlight;
            appearance43.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbCustomerNo.DisplayLayout.Override.ActiveRowAppearance = appearance43;
            this.CbCustomerNo.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.CbCustomerNo.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance46.BackColor = System.Drawing.SystemColors.Window;
            this.CbCustomerNo.DisplayLayout.Override.CardAreaAppearance = appearance46;
            appearance47.BorderColor = System.Drawing.Color.Silver;
            appearance47.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbCustomerNo.DisplayLayout.Override.CellAppearance = appearance47;
            this.CbCustomerNo.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.CbCustomerNo.DisplayLayout.Override.CellPadding = 0;
            appearance48.BackColor = System.Drawing.SystemColors.Control;
            appearance48.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance48.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance48.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance48.BorderColor = System.Drawing.SystemColors.Window;
            this.CbCustomerNo.DisplayLayout.Override.GroupByRowAppearance = appearance48;
            appearance49.TextHAlignAsString = "Left";
            this.CbCustomerNo.DisplayLayout.Override.HeaderAppearance = appearance49;
            this.CbCustomerNo.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbCustomerNo.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance51.BackColor = System.Drawing.SystemColors.Window;
            appearance51.BorderColor = System.Drawing.Color.Silver;
            this.CbCustomerNo.DisplayLayout.Override.RowAppearance = appearance51;
            this.CbCustomerNo.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance52.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbCustomerNo.DisplayLayout.Override.TemplateAddRowAppearance = appearance52;
            this.CbCustomerNo.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbCustomerNo.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbCustomerNo.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbCustomerNo.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.CbCustomerNo.Location = new System.Drawing.Point(86, 33);
            this.CbCustomerNo.Name = "CbCustomerNo";
            this.CbCustomerNo.ReadOnly = true;
            this.CbCustomerNo.Size = new System.Drawing.Size(138, 22);
            this.CbCustomerNo.SyncWithCurrencyManager = true;
            this.CbCustomerNo.TabIndex = 10;
            this.CbCustomerNo.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbDebitor_InitializeLayout);
            this.CbCustomerNo.ValueChanged += new System.EventHandler(this.cbDebitor_ValueChanged);
            this.CbCustomerNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbDebitor_KeyDown);
            // 
            // GbSettings
            // 
            this.GbSettings.Controls.Add(this.label49);
            this.GbSettings.Controls.Add(this.label8);
            this.GbSettings.Controls.Add(this.RdoZeroServiceLinesToSO);
            this.GbSettings.Controls.Add(this.label64);
            this.GbSettings.Controls.Add(this.RdoUseForTemplate);
            this.GbSettings.Controls.Add(this.RdoIsActive);
            this.GbSettings.Controls.Add(this.label62);
            this.GbSettings.Location = new System.Drawing.Point(3, 575);
            this.GbSettings.Name = "GbSettings";
            this.GbSettings.Size = new System.Drawing.Size(350, 189);
            this.GbSettings.TabIndex = 60;
            this.GbSettings.Text = "Opsætning";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.BackColor = System.Drawing.Color.Transparent;
            this.label49.Location = new System.Drawing.Point(6, 103);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(228, 13);
            this.label49.TabIndex = 680;
            this.label49.Text = "med salgspris 0.00, flyttes op på første varelinje";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(6, 62);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(134, 13);
            this.label8.TabIndex = 679;
            this.label8.Text = "Brug service som skabelon";
            // 
            // RdoZeroServiceLinesToSO
            // 
            this.RdoZeroServiceLinesToSO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RdoZeroServiceLinesToSO.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.RdoZeroServiceLinesToSO.Enabled = false;
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = 1;
            valueListItem1.DisplayText = "Ja";
            valueListItem2.DataValue = 0;
            valueListItem2.DisplayText = "Nej";
            this.RdoZeroServiceLinesToSO.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.RdoZeroServiceLinesToSO.Location = new System.Drawing.Point(264, 105);
            this.RdoZeroServiceLinesToSO.Name = "RdoZeroServiceLinesToSO";
            this.RdoZeroServiceLinesToSO.Size = new System.Drawing.Size(77, 15);
            this.RdoZeroServiceLinesToSO.TabIndex = 678;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.BackColor = System.Drawing.Color.Transparent;
            this.label64.Location = new System.Drawing.Point(6, 87);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(280, 13);
            this.label64.TabIndex = 651;
            this.label64.Text = "Ved overførelse til faktura skal kostprisen, fra ydelseslinjen";
            // 
            // RdoUseForTemplate
            // 
            this.RdoUseForTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RdoUseForTemplate.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.RdoUseForTemplate.Enabled = false;
            valueListItem3.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem3.DataValue = 1;
            valueListItem3.DisplayText = "Ja";
            valueListItem4.DataValue = 0;
            valueListItem4.DisplayText = "Nej";
            this.RdoUseForTemplate.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
            this.RdoUseForTemplate.Location = new System.Drawing.Point(264, 60);
            this.RdoUseForTemplate.Name = "RdoUseForTemplate";
            this.RdoUseForTemplate.Size = new System.Drawing.Size(77, 15);
            this.RdoUseForTemplate.TabIndex = 20;
            // 
            // RdoIsActive
            // 
            this.RdoIsActive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RdoIsActive.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.RdoIsActive.Enabled = false;
            valueListItem5.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem5.DataValue = 1;
            valueListItem5.DisplayText = "Ja";
            valueListItem6.DataValue = 0;
            valueListItem6.DisplayText = "Nej";
            this.RdoIsActive.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6});
            this.RdoIsActive.Location = new System.Drawing.Point(264, 35);
            this.RdoIsActive.Name = "RdoIsActive";
            this.RdoIsActive.Size = new System.Drawing.Size(77, 15);
            this.RdoIsActive.TabIndex = 10;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(6, 36);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(146, 13);
            this.label62.TabIndex = 677;
            this.label62.Text = "Aktiv (Er denne service aktiv)";
            // 
            // GbMasterData
            // 
            this.GbMasterData.Controls.Add(this.label45);
            this.GbMasterData.Controls.Add(this.label28);
            this.GbMasterData.Controls.Add(this.tbVareNummer);
            this.GbMasterData.Controls.Add(this.tbFastPris);
            this.GbMasterData.Controls.Add(this.label19);
            this.GbMasterData.Controls.Add(this.cbFastPris);
            this.GbMasterData.Controls.Add(this.tbNextDate);
            this.GbMasterData.Controls.Add(this.label23);
            this.GbMasterData.Controls.Add(this.tbLastDate);
            this.GbMasterData.Controls.Add(this.label22);
            this.GbMasterData.Controls.Add(this.tbSlutDate);
            this.GbMasterData.Controls.Add(this.label5);
            this.GbMasterData.Controls.Add(this.tbStartDate);
            this.GbMasterData.Controls.Add(this.label6);
            this.GbMasterData.Controls.Add(this.label4);
            this.GbMasterData.Controls.Add(this.cbInterval);
            this.GbMasterData.Controls.Add(this.label3);
            this.GbMasterData.Controls.Add(this.tbServiceText);
            this.GbMasterData.Controls.Add(this.cbSpærret);
            this.GbMasterData.Controls.Add(this.tbServiceNr);
            this.GbMasterData.Controls.Add(this.label7);
            this.GbMasterData.Location = new System.Drawing.Point(3, 3);
            this.GbMasterData.Name = "GbMasterData";
            this.GbMasterData.Size = new System.Drawing.Size(350, 280);
            this.GbMasterData.TabIndex = 10;
            this.GbMasterData.Text = "Service Stamdata";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(247, 134);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(96, 13);
            this.label45.TabIndex = 688;
            this.label45.Text = "Tryk F5 for at søge";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(6, 134);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(41, 13);
            this.label28.TabIndex = 687;
            this.label28.Text = "Varenr.";
            // 
            // tbVareNummer
            // 
            appearance13.BackColor = System.Drawing.Color.White;
            appearance13.BackColorDisabled = System.Drawing.Color.White;
            this.tbVareNummer.Appearance = appearance13;
            this.tbVareNummer.BackColor = System.Drawing.Color.White;
            this.tbVareNummer.Location = new System.Drawing.Point(86, 130);
            this.tbVareNummer.Name = "tbVareNummer";
            this.tbVareNummer.ReadOnly = true;
            this.tbVareNummer.Size = new System.Drawing.Size(155, 21);
            this.tbVareNummer.TabIndex = 60;
            this.tbVareNummer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbVareNummer_KeyDown);
            // 
            // tbFastPris
            // 
            appearance17.BackColor = System.Drawing.Color.White;
            appearance17.TextHAlignAsString = "Right";
            this.tbFastPris.Appearance = appearance17;
            this.tbFastPris.BackColor = System.Drawing.Color.White;
            this.tbFastPris.Location = new System.Drawing.Point(86, 106);
            this.tbFastPris.Name = "tbFastPris";
            this.tbFastPris.ReadOnly = true;
            this.tbFastPris.Size = new System.Drawing.Size(92, 21);
            this.tbFastPris.TabIndex = 40;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 110);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(33, 13);
            this.label19.TabIndex = 662;
            this.label19.Text = "Priser";
            // 
            // cbFastPris
            // 
            appearance21.TextVAlignAsString = "Bottom";
            this.cbFastPris.Appearance = appearance21;
            this.cbFastPris.AutoSize = true;
            this.cbFastPris.Enabled = false;
            this.cbFastPris.Location = new System.Drawing.Point(184, 107);
            this.cbFastPris.Name = "cbFastPris";
            this.cbFastPris.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbFastPris.Size = new System.Drawing.Size(62, 17);
            this.cbFastPris.TabIndex = 50;
            this.cbFastPris.TabStop = false;
            this.cbFastPris.Text = "Fastpris";
            // 
            // tbNextDate
            // 
            appearance84.BackColor = System.Drawing.Color.White;
            this.tbNextDate.Appearance = appearance84;
            this.tbNextDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.ClosestDate;
            this.tbNextDate.BackColor = System.Drawing.Color.White;
            this.tbNextDate.DateTime = new System.DateTime(2013, 4, 27, 0, 0, 0, 0);
            this.tbNextDate.Location = new System.Drawing.Point(239, 178);
            this.tbNextDate.Name = "tbNextDate";
            this.tbNextDate.NullText = "00-00-0000";
            this.tbNextDate.ReadOnly = true;
            this.tbNextDate.Size = new System.Drawing.Size(92, 21);
            dateTimeIncrement4.Days = 1;
            this.tbNextDate.SpinIncrement = dateTimeIncrement4;
            this.tbNextDate.TabIndex = 100;
            this.tbNextDate.Value = new System.DateTime(2013, 4, 27, 0, 0, 0, 0);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(184, 182);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(39, 13);
            this.label23.TabIndex = 659;
            this.label23.Text = "Næste";
            // 
            // tbLastDate
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.tbLastDate.Appearance = appearance2;
            this.tbLastDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.ClosestDate;
            this.tbLastDate.BackColor = System.Drawing.Color.White;
            this.tbLastDate.DateTime = new System.DateTime(2013, 4, 27, 0, 0, 0, 0);
            this.tbLastDate.Location = new System.Drawing.Point(86, 178);
            this.tbLastDate.Name = "tbLastDate";
            this.tbLastDate.NullText = "00-00-0000";
            this.tbLastDate.ReadOnly = true;
            this.tbLastDate.Size = new System.Drawing.Size(92, 21);
            dateTimeIncrement5.Days = 1;
            this.tbLastDate.SpinIncrement = dateTimeIncrement5;
            this.tbLastDate.TabIndex = 90;
            this.tbLastDate.Value = new System.DateTime(2013, 4, 27, 0, 0, 0, 0);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 182);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(36, 13);
            this.label22.TabIndex = 657;
            this.label22.Text = "Sidste";
            // 
            // tbSlutDate
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            this.tbSlutDate.Appearance = appearance3;
            this.tbSlutDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.ClosestDate;
            this.tbSlutDate.BackColor = System.Drawing.Color.White;
            this.tbSlutDate.DateTime = new System.DateTime(2013, 4, 27, 0, 0, 0, 0);
            this.tbSlutDate.Location = new System.Drawing.Point(239, 154);
            this.tbSlutDate.Name = "tbSlutDate";
            this.tbSlutDate.NullText = "00-00-0000";
            this.tbSlutDate.ReadOnly = true;
            this.tbSlutDate.Size = new System.Drawing.Size(92, 21);
            dateTimeIncrement6.Days = 1;
            this.tbSlutDate.SpinIncrement = dateTimeIncrement6;
            this.tbSlutDate.TabIndex = 80;
            this.tbSlutDate.Value = new System.DateTime(2013, 4, 27, 0, 0, 0, 0);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(184, 158);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(25, 13);
            this.label5.TabIndex = 655;
            this.label5.Text = "Slut";
            // 
            // tbStartDate
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            this.tbStartDate.Appearance = appearance4;
            this.tbStartDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.ClosestDate;
            this.tbStartDate.BackColor = System.Drawing.Color.White;
            this.tbStartDate.DateTime = new System.DateTime(2013, 4, 27, 0, 0, 0, 0);
            this.tbStartDate.Location = new System.Drawing.Point(86, 154);
            this.tbStartDate.Name = "tbStartDate";
            this.tbStartDate.NullText = "00-00-0000";
            this.tbStartDate.ReadOnly = true;
            this.tbStartDate.Size = new System.Drawing.Size(92, 21);
            dateTimeIncrement7.Days = 1;
            this.tbStartDate.SpinIncrement = dateTimeIncrement7;
            this.tbStartDate.TabIndex = 70;
            this.tbStartDate.Value = new System.DateTime(2013, 4, 27, 0, 0, 0, 0);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 158);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 13);
            this.label6.TabIndex = 653;
            this.label6.Text = "Start";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 86);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 13);
            this.label4.TabIndex = 652;
            this.label4.Text = "Interval";
            // 
            // cbInterval
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            this.cbInterval.Appearance = appearance5;
            this.cbInterval.BackColor = System.Drawing.Color.White;
            this.cbInterval.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem7.DataValue = "ValueListItem0";
            valueListItem7.DisplayText = "TEST 1";
            valueListItem8.DataValue = "ValueListItem1";
            valueListItem8.DisplayText = "TEST 2";
            valueListItem9.DataValue = "ValueListItem2";
            valueListItem9.DisplayText = "TEST 3";
            this.cbInterval.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem7,
            valueListItem8,
            valueListItem9});
            this.cbInterval.Location = new System.Drawing.Point(86, 82);
            this.cbInterval.Name = "cbInterval";
            this.cbInterval.ReadOnly = true;
            this.cbInterval.Size = new System.Drawing.Size(155, 21);
            this.cbInterval.TabIndex = 30;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 13);
            this.label3.TabIndex = 614;
            this.label3.Text = "Tekst";
            // 
            // tbServiceText
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            this.tbServiceText.Appearance = appearance6;
            this.tbServiceText.BackColor = System.Drawing.Color.White;
            this.tbServiceText.Location = new System.Drawing.Point(86, 58);
            this.tbServiceText.Name = "tbServiceText";
            this.tbServiceText.ReadOnly = true;
            this.tbServiceText.Size = new System.Drawing.Size(245, 21);
            this.tbServiceText.TabIndex = 20;
            // 
            // cbSpærret
            // 
            appearance53.TextVAlignAsString = "Bottom";
            this.cbSpærret.Appearance = appearance53;
            this.cbSpærret.AutoSize = true;
            this.cbSpærret.Enabled = false;
            this.cbSpærret.Location = new System.Drawing.Point(269, 34);
            this.cbSpærret.Name = "cbSpærret";
            this.cbSpærret.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbSpærret.Size = new System.Drawing.Size(62, 17);
            this.cbSpærret.TabIndex = 20;
            this.cbSpærret.TabStop = false;
            this.cbSpærret.Text = "Spærret";
            this.cbSpærret.Visible = false;
            // 
            // tbServiceNr
            // 
            appearance54.BackColor = System.Drawing.Color.White;
            this.tbServiceNr.Appearance = appearance54;
            this.tbServiceNr.BackColor = System.Drawing.Color.White;
            this.tbServiceNr.Location = new System.Drawing.Point(86, 33);
            this.tbServiceNr.Name = "tbServiceNr";
            this.tbServiceNr.ReadOnly = true;
            this.tbServiceNr.Size = new System.Drawing.Size(92, 21);
            this.tbServiceNr.TabIndex = 10;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 37);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(61, 13);
            this.label7.TabIndex = 43;
            this.label7.Text = "Service nr.:";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.gbProdukt);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(1623, 930);
            // 
            // gbProdukt
            // 
            this.gbProdukt.Controls.Add(this.label25);
            this.gbProdukt.Controls.Add(this.tbProduktSerieNummer);
            this.gbProdukt.Controls.Add(this.label24);
            this.gbProdukt.Controls.Add(this.tbProduktNavn);
            this.gbProdukt.Controls.Add(this.tbGarantiStartDate);
            this.gbProdukt.Controls.Add(this.label18);
            this.gbProdukt.Controls.Add(this.tbProduktModel);
            this.gbProdukt.Controls.Add(this.rowEditProduktLinjer);
            this.gbProdukt.Controls.Add(this.gbProduktLinjer);
            this.gbProdukt.Controls.Add(this.tbGarantiSlutDate);
            this.gbProdukt.Controls.Add(this.label20);
            this.gbProdukt.Controls.Add(this.label21);
            this.gbProdukt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbProdukt.Location = new System.Drawing.Point(0, 0);
            this.gbProdukt.Name = "gbProdukt";
            this.gbProdukt.Size = new System.Drawing.Size(1623, 930);
            this.gbProdukt.TabIndex = 563;
            this.gbProdukt.Text = "Service Stamdata produkter";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(6, 83);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(68, 13);
            this.label25.TabIndex = 669;
            this.label25.Text = "Serienummer";
            // 
            // tbProduktSerieNummer
            // 
            appearance56.BackColor = System.Drawing.Color.White;
            this.tbProduktSerieNummer.Appearance = appearance56;
            this.tbProduktSerieNummer.BackColor = System.Drawing.Color.White;
            this.tbProduktSerieNummer.Location = new System.Drawing.Point(83, 79);
            this.tbProduktSerieNummer.Name = "tbProduktSerieNummer";
            this.tbProduktSerieNummer.ReadOnly = true;
            this.tbProduktSerieNummer.Size = new System.Drawing.Size(267, 21);
            this.tbProduktSerieNummer.TabIndex = 30;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(6, 29);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(68, 13);
            this.label24.TabIndex = 667;
            this.label24.Text = "Produktnavn";
            // 
            // tbProduktNavn
            // 
            appearance57.BackColor = System.Drawing.Color.White;
            this.tbProduktNavn.Appearance = appearance57;
            this.tbProduktNavn.BackColor = System.Drawing.Color.White;
            this.tbProduktNavn.Location = new System.Drawing.Point(83, 25);
            this.tbProduktNavn.Name = "tbProduktNavn";
            this.tbProduktNavn.ReadOnly = true;
            this.tbProduktNavn.Size = new System.Drawing.Size(267, 21);
            this.tbProduktNavn.TabIndex = 10;
            // 
            // tbGarantiStartDate
            // 
            appearance66.BackColor = System.Drawing.Color.White;
            this.tbGarantiStartDate.Appearance = appearance66;
            this.tbGarantiStartDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.ClosestDate;
            this.tbGarantiStartDate.BackColor = System.Drawing.Color.White;
            this.tbGarantiStartDate.DateTime = new System.DateTime(2013, 4, 27, 0, 0, 0, 0);
            this.tbGarantiStartDate.Location = new System.Drawing.Point(83, 106);
            this.tbGarantiStartDate.Name = "tbGarantiStartDate";
            this.tbGarantiStartDate.NullText = "00-00-0000";
            this.tbGarantiStartDate.ReadOnly = true;
            this.tbGarantiStartDate.Size = new System.Drawing.Size(92, 21);
            this.tbGarantiStartDate.TabIndex = 40;
            this.tbGarantiStartDate.Value = new System.DateTime(2013, 4, 27, 0, 0, 0, 0);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 56);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(72, 13);
            this.label18.TabIndex = 664;
            this.label18.Text = "Produktmodel";
            // 
            // tbProduktModel
            // 
            appearance67.BackColor = System.Drawing.Color.White;
            this.tbProduktModel.Appearance = appearance67;
            this.tbProduktModel.BackColor = System.Drawing.Color.White;
            this.tbProduktModel.Location = new System.Drawing.Point(83, 52);
            this.tbProduktModel.Name = "tbProduktModel";
            this.tbProduktModel.ReadOnly = true;
            this.tbProduktModel.Size = new System.Drawing.Size(267, 21);
            this.tbProduktModel.TabIndex = 20;
            // 
            // rowEditProduktLinjer
            // 
            appearance72.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.rowEditProduktLinjer.Appearance = appearance72;
            this.rowEditProduktLinjer.AutoScroll = true;
            this.rowEditProduktLinjer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.rowEditProduktLinjer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rowEditProduktLinjer.Controls.Add(this.ultraLabel1);
            this.rowEditProduktLinjer.Controls.Add(this.ultraGridCellProxy1);
            this.rowEditProduktLinjer.Controls.Add(this.ultraLabel12);
            this.rowEditProduktLinjer.Controls.Add(this.tbFakColumn);
            this.rowEditProduktLinjer.Controls.Add(this.ultraLabel2);
            this.rowEditProduktLinjer.Controls.Add(this.tbPriceGroupAntal);
            this.rowEditProduktLinjer.Controls.Add(this.buPrisDelete);
            this.rowEditProduktLinjer.Controls.Add(this.lblTitleOfCourtesy1);
            this.rowEditProduktLinjer.Controls.Add(this.buPrisCancel);
            this.rowEditProduktLinjer.Controls.Add(this.buPrisSave);
            this.rowEditProduktLinjer.Controls.Add(this.tbPriceGroup);
            this.rowEditProduktLinjer.DialogSettings.AcceptButton = this.buPrisSave;
            this.rowEditProduktLinjer.DialogSettings.CancelButton = this.buPrisCancel;
            this.rowEditProduktLinjer.DialogSettings.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.rowEditProduktLinjer.DialogSettings.Icon = ((System.Drawing.Icon)(resources.GetObject("rowEditProduktLinjer.DialogSettings.Icon")));
            this.rowEditProduktLinjer.Location = new System.Drawing.Point(359, 332);
            this.rowEditProduktLinjer.Name = "rowEditProduktLinjer";
            this.rowEditProduktLinjer.Size = new System.Drawing.Size(474, 101);
            this.rowEditProduktLinjer.TabIndex = 662;
            this.rowEditProduktLinjer.Visible = false;
            // 
            // ultraLabel1
            // 
            appearance73.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Appearance = appearance73;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel1.Location = new System.Drawing.Point(130, 3);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(56, 14);
            this.ultraLabel1.TabIndex = 23;
            this.ultraLabel1.Tag = "Varenavn";
            this.ultraLabel1.Text = "Varenavn:";
            // 
            // ultraGridCellProxy1
            // 
            appearance74.BackColor = System.Drawing.Color.White;
            appearance74.BackColor2 = System.Drawing.Color.White;
            appearance74.BackColorDisabled = System.Drawing.Color.White;
            appearance74.BackColorDisabled2 = System.Drawing.Color.White;
            this.ultraGridCellProxy1.Appearance = appearance74;
            this.ultraGridCellProxy1.BackColor = System.Drawing.Color.White;
            this.ultraGridCellProxy1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGridCellProxy1.ColumnKey = "VareNavn";
            this.ultraGridCellProxy1.Location = new System.Drawing.Point(130, 23);
            this.ultraGridCellProxy1.Name = "ultraGridCellProxy1";
            this.ultraGridCellProxy1.Size = new System.Drawing.Size(239, 23);
            this.ultraGridCellProxy1.TabIndex = 22;
        }
        #endregion


    }
}
