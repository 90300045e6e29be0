/*
 * Lays out and styles the form's maintenance group boxes, and wires their buttons and combo boxes
 * to event handlers.
 */
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Appearance = Infragistics.Win.Appearance;

namespace Landaro
{

    public partial class DataBase_check : Form
    {

        /// <summary>
        /// Each Appearance object is created fresh here and assigned to exactly one control or grid
        /// element.
        /// </summary>
        private void InitializeComponentPart5()
        {
            Appearance appearance20584 = new Appearance();
            Appearance appearance191 = new Appearance();
            Appearance appearance20585 = new Appearance();
            Appearance appearance20586 = new Appearance();
            Appearance appearance20587 = new Appearance();
            Appearance appearance20588 = new Appearance();
            Appearance appearance20589 = new Appearance();
            Appearance appearance20590 = new Appearance();
            Appearance appearance20591 = new Appearance();
            Appearance appearance20592 = new Appearance();
            Appearance appearance20593 = new Appearance();
            Appearance appearance20594 = new Appearance();
            Appearance appearance20595 = new Appearance();
            Appearance appearance20596 = new Appearance();
            Appearance appearance20597 = new Appearance();
            Appearance appearance20598 = new Appearance();
            Appearance appearance20599 = new Appearance();
            Appearance appearance20600 = new Appearance();
            Appearance appearance20601 = new Appearance();
            Appearance appearance20602 = new Appearance();
            Appearance appearance20603 = new Appearance();
            Appearance appearance20604 = new Appearance();
            Appearance appearance20605 = new Appearance();
            Appearance appearance20606 = new Appearance();
            Appearance appearance20607 = new Appearance();
            Appearance appearance20608 = new Appearance();
            Appearance appearance20609 = new Appearance();
            Appearance appearance20610 = new Appearance();
            Appearance appearance20611 = new Appearance();
            Appearance appearance20612 = new Appearance();
            Appearance appearance20613 = new Appearance();
            Appearance appearance20614 = new Appearance();
            Appearance appearance20615 = new Appearance();
            Appearance appearance20616 = new Appearance();
            Appearance appearance20617 = new Appearance();
            Appearance appearance20618 = new Appearance();
            Appearance appearance20619 = new Appearance();
            Appearance appearance20620 = new Appearance();

            // 
            // ultraGroupBox32
            // 
            ultraGroupBox32.Name = "ultraGroupBox32";
            ultraGroupBox32.Size = new Size(400, 176);
            ultraGroupBox32.TabIndex = 313;
            ultraGroupBox32.Text = "Ordre status på lagerposterne.";
            ultraGroupBox32.Visible = false;
            // 
            // label11
            // 
            label11.Location = new Point(6, 117);
            label11.Name = "label11";
            label11.Size = new Size(237, 39);
            label11.TabIndex = 751;
            label11.Text = "Har gemt den fordi jeg ikke er sikker på om den virker med de nye ordreflow statusser";
            // 
            // CbxInvenOrderOnlyNull
            // 
            CbxInvenOrderOnlyNull.Checked = true;
            CbxInvenOrderOnlyNull.CheckState = CheckState.Checked;
            CbxInvenOrderOnlyNull.Location = new Point(18, 54);
            CbxInvenOrderOnlyNull.Name = "CbxInvenOrderOnlyNull";
            CbxInvenOrderOnlyNull.Size = new Size(203, 20);
            CbxInvenOrderOnlyNull.TabIndex = 750;
            CbxInvenOrderOnlyNull.Text = "Kun der hvor ordre status er NULL";
            // 
            // CbInvenOrderStatusCompany
            // 
            appearance20584.BackColor = Color.White;
            CbInvenOrderStatusCompany.Appearance = appearance20584;
            CbInvenOrderStatusCompany.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            CbInvenOrderStatusCompany.Location = new Point(107, 23);
            CbInvenOrderStatusCompany.Name = "CbInvenOrderStatusCompany";
            CbInvenOrderStatusCompany.Size = new Size(211, 21);
            CbInvenOrderStatusCompany.TabIndex = 749;
            CbInvenOrderStatusCompany.Tag = "Generalt - Indbetalingsmåde";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(15, 27);
            label8.Name = "label8";
            label8.Size = new Size(56, 13);
            label8.TabIndex = 748;
            label8.Text = "Regnskab";
            // 
            // ultraButton32
            // 
            ultraButton32.Location = new Point(318, 85);
            ultraButton32.Name = "ultraButton32";
            ultraButton32.Size = new Size(60, 29);
            ultraButton32.TabIndex = 10;
            ultraButton32.Text = "KØR";
            ultraButton32.Click += ultraButton32_Click;
            // 
            // ultraGroupBox31
            // 
            ultraGroupBox31.Controls.Add(ultraButton31);
            ultraGroupBox31.Controls.Add(ultraLabel48);
            ultraGroupBox31.Location = new Point(409, 3);
            ultraGroupBox31.Name = "ultraGroupBox31";
            ultraGroupBox31.Size = new Size(400, 83);
            ultraGroupBox31.TabIndex = 312;
            ultraGroupBox31.Text = "APACTA";
            // 
            // ultraButton31
            // 
            ultraButton31.Location = new Point(318, 45);
            ultraButton31.Name = "ultraButton31";
            ultraButton31.Size = new Size(60, 29);
            ultraButton31.TabIndex = 10;
            ultraButton31.Text = "KØR";
            ultraButton31.Click += ultraButton31_Click;
            // 
            // ultraLabel48
            // 
            appearance191.TextVAlignAsString = "Middle";
            ultraLabel48.Appearance = appearance191;
            ultraLabel48.Location = new Point(6, 19);
            ultraLabel48.Name = "ultraLabel48";
            ultraLabel48.Size = new Size(372, 41);
            ultraLabel48.TabIndex = 11;
            ultraLabel48.Text = "Gennemgå Apacta vare og fjerner duppleter og vare som ikke ligger i Landaro Databasen";
            // 
            // ultraGroupBox26
            // 
            ultraGroupBox26.Controls.Add(cbInvetoryDate);
            ultraGroupBox26.Controls.Add(ultraLabel43);
            ultraGroupBox26.Controls.Add(ultraButton27);
            ultraGroupBox26.Location = new Point(5, 274);
            ultraGroupBox26.Name = "ultraGroupBox26";
            ultraGroupBox26.Size = new Size(400, 85);
            ultraGroupBox26.TabIndex = 311;
            ultraGroupBox26.Text = "Lagerbeholdning";
            // 
            // cbInvetoryDate
            // 
            appearance20585.BackColor = Color.White;
            appearance20585.BackColorDisabled = Color.White;
            appearance20585.ForeColorDisabled = Color.Black;
            appearance20585.TextHAlignAsString = "Center";
            cbInvetoryDate.Appearance = appearance20585;
            cbInvetoryDate.Location = new Point(113, 24);
            cbInvetoryDate.Name = "cbInvetoryDate";
            cbInvetoryDate.NonAutoSizeHeight = 21;
            cbInvetoryDate.Size = new Size(106, 21);
            cbInvetoryDate.TabIndex = 221;
            cbInvetoryDate.Value = "";
            // 
            // ultraLabel43
            // 
            appearance20586.ForeColor = Color.FromArgb(0, 132, 200);
            appearance20586.TextVAlignAsString = "Middle";
            ultraLabel43.Appearance = appearance20586;
            ultraLabel43.Location = new Point(6, 19);
            ultraLabel43.Name = "ultraLabel43";
            ultraLabel43.Size = new Size(388, 30);
            ultraLabel43.TabIndex = 9;
            ultraLabel43.Text = "Til og med Dato";
            // 
            // ultraButton27
            // 
            ultraButton27.Location = new Point(318, 45);
            ultraButton27.Name = "ultraButton27";
            ultraButton27.Size = new Size(60, 29);
            ultraButton27.TabIndex = 10;
            ultraButton27.Text = "KØR";
            ultraButton27.Click += ultraButton27_Click;
            // 
            // ultraGroupBox25
            // 
            ultraGroupBox25.Controls.Add(ultraButton26);
            ultraGroupBox25.Controls.Add(ultraLabel42);
            ultraGroupBox25.Location = new Point(5, 183);
            ultraGroupBox25.Name = "ultraGroupBox25";
            ultraGroupBox25.Size = new Size(400, 85);
            ultraGroupBox25.TabIndex = 310;
            ultraGroupBox25.Text = "Lagersteder";
            // 
            // ultraButton26
            // 
            ultraButton26.Location = new Point(318, 45);
            ultraButton26.Name = "ultraButton26";
            ultraButton26.Size = new Size(60, 29);
            ultraButton26.TabIndex = 10;
            ultraButton26.Text = "KØR";
            ultraButton26.Click += ultraButton26_Click;
            // 
            // ultraLabel42
            // 
            appearance20587.ForeColor = Color.FromArgb(0, 132, 200);
            appearance20587.TextVAlignAsString = "Middle";
            ultraLabel42.Appearance = appearance20587;
            ultraLabel42.Location = new Point(6, 19);
            ultraLabel42.Name = "ultraLabel42";
            ultraLabel42.Size = new Size(388, 30);
            ultraLabel42.TabIndex = 9;
            ultraLabel42.Text = "Udfylder standard lagersted på vare, i nuværende regnskab, der har null i lagersted.";
            // 
            // ultraGroupBox11
            // 
            ultraGroupBox11.Controls.Add(label52);
            ultraGroupBox11.Controls.Add(cbKostPrisModel);
            ultraGroupBox11.Controls.Add(ultraLabel25);
            ultraGroupBox11.Controls.Add(btn_Vare_Kostpris_model);
            ultraGroupBox11.Location = new Point(5, 92);
            ultraGroupBox11.Name = "ultraGroupBox11";
            ultraGroupBox11.Size = new Size(400, 85);
            ultraGroupBox11.TabIndex = 18;
            ultraGroupBox11.Text = "Vare Kostpris model";
            // 
            // label52
            // 
            label52.AutoSize = true;
            label52.Location = new Point(6, 52);
            label52.Name = "label52";
            label52.Size = new Size(75, 13);
            label52.TabIndex = 309;
            label52.Text = "Kostpris model";
            // 
            // cbKostPrisModel
            // 
            appearance20588.BackColor = Color.White;
            cbKostPrisModel.Appearance = appearance20588;
            cbKostPrisModel.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            cbKostPrisModel.LimitToList = true;
            cbKostPrisModel.Location = new Point(94, 48);
            cbKostPrisModel.Name = "cbKostPrisModel";
            cbKostPrisModel.Size = new Size(173, 21);
            cbKostPrisModel.TabIndex = 308;
            // 
            // ultraLabel25
            // 
            appearance20589.ForeColor = Color.FromArgb(0, 132, 200);
            appearance20589.TextVAlignAsString = "Middle";
            ultraLabel25.Appearance = appearance20589;
            ultraLabel25.Location = new Point(6, 19);
            ultraLabel25.Name = "ultraLabel25";
            ultraLabel25.Size = new Size(300, 30);
            ultraLabel25.TabIndex = 9;
            ultraLabel25.Text = "Ændre Kostpris model på alle vare i det aktive regnskab";
            // 
            // btn_Vare_Kostpris_model
            // 
            btn_Vare_Kostpris_model.Location = new Point(318, 45);
            btn_Vare_Kostpris_model.Name = "btn_Vare_Kostpris_model";
            btn_Vare_Kostpris_model.Size = new Size(60, 29);
            btn_Vare_Kostpris_model.TabIndex = 10;
            btn_Vare_Kostpris_model.Text = "KØR";
            btn_Vare_Kostpris_model.Click += btn_Vare_Kostpris_model_Click;
            // 
            // ultraGroupBox6
            // 
            ultraGroupBox6.Controls.Add(eLagerkode);
            ultraGroupBox6.Controls.Add(label32);
            ultraGroupBox6.Controls.Add(ultraButton10);
            ultraGroupBox6.Controls.Add(ultraLabel20);
            ultraGroupBox6.Location = new Point(3, 3);
            ultraGroupBox6.Name = "ultraGroupBox6";
            ultraGroupBox6.Size = new Size(400, 83);
            ultraGroupBox6.TabIndex = 15;
            ultraGroupBox6.Text = "Produktkartotek";
            // 
            // eLagerkode
            // 
            appearance20590.BackColor = Color.White;
            eLagerkode.Appearance = appearance20590;
            eLagerkode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            eLagerkode.LimitToList = true;
            eLagerkode.Location = new Point(74, 43);
            eLagerkode.Name = "eLagerkode";
            eLagerkode.Size = new Size(193, 21);
            eLagerkode.TabIndex = 52;
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.Location = new Point(6, 47);
            label32.Name = "label32";
            label32.Size = new Size(62, 13);
            label32.TabIndex = 51;
            label32.Text = "Lagermodel";
            // 
            // ultraButton10
            // 
            ultraButton10.Location = new Point(318, 35);
            ultraButton10.Name = "ultraButton10";
            ultraButton10.Size = new Size(60, 29);
            ultraButton10.TabIndex = 10;
            ultraButton10.Text = "KØR";
            ultraButton10.Click += Change_lagerkoder;
            // 
            // ultraLabel20
            // 
            appearance20591.TextVAlignAsString = "Middle";
            ultraLabel20.Appearance = appearance20591;
            ultraLabel20.Location = new Point(6, 19);
            ultraLabel20.Name = "ultraLabel20";
            ultraLabel20.Size = new Size(372, 23);
            ultraLabel20.TabIndex = 9;
            ultraLabel20.Text = "Ændre lagermodel på alle vare inde for det aktuelle regnskab";
            // 
            // ultraTabPageControl11
            // 
            ultraTabPageControl11.Controls.Add(ultraGroupBox59);
            ultraTabPageControl11.Controls.Add(ultraGroupBox62);
            ultraTabPageControl11.Controls.Add(ultraGroupBox50);
            ultraTabPageControl11.Controls.Add(ultraGroupBox29);
            ultraTabPageControl11.Controls.Add(ultraGroupBox27);
            ultraTabPageControl11.Controls.Add(CB_VatCodeCompany);
            ultraTabPageControl11.Controls.Add(label9);
            ultraTabPageControl11.Controls.Add(ultraGroupBox23);
            ultraTabPageControl11.Controls.Add(ultraGroupBox24);
            ultraTabPageControl11.Location = new Point(-10000, -10000);
            ultraTabPageControl11.Name = "ultraTabPageControl11";
            ultraTabPageControl11.Size = new Size(1699, 879);
            // 
            // ultraGroupBox59
            // 
            ultraGroupBox59.Controls.Add(ultraLabel93);
            ultraGroupBox59.Controls.Add(ultraButton43);
            ultraGroupBox59.Location = new Point(880, 284);
            ultraGroupBox59.Name = "ultraGroupBox59";
            ultraGroupBox59.Size = new Size(400, 76);
            ultraGroupBox59.TabIndex = 85;
            ultraGroupBox59.Text = "Momskoder på linjerne";
            // 
            // ultraLabel93
            // 
            ultraLabel93.Location = new Point(19, 32);
            ultraLabel93.Name = "ultraLabel93";
            ultraLabel93.Size = new Size(293, 29);
            ultraLabel93.TabIndex = 9;
            ultraLabel93.Text = "Sæt momskoder på de fak linjer som ikke har nogen.";
            // 
            // ultraButton43
            // 
            ultraButton43.Location = new Point(318, 32);
            ultraButton43.Name = "ultraButton43";
            ultraButton43.Size = new Size(60, 29);
            ultraButton43.TabIndex = 30;
            ultraButton43.Text = "KØR";
            ultraButton43.Click += ultraButton43_Click;
            // 
            // ultraGroupBox62
            // 
            ultraGroupBox62.Controls.Add(Cbx_VatUpdAllCompanies);
            ultraGroupBox62.Controls.Add(label16);
            ultraGroupBox62.Controls.Add(label15);
            ultraGroupBox62.Controls.Add(ultraButton44);
            ultraGroupBox62.Controls.Add(label14);
            ultraGroupBox62.Location = new Point(880, 370);
            ultraGroupBox62.Name = "ultraGroupBox62";
            ultraGroupBox62.Size = new Size(400, 180);
            ultraGroupBox62.TabIndex = 749;
            ultraGroupBox62.Text = "Skift momstype";
            // 
            // Cbx_VatUpdAllCompanies
            // 
            Cbx_VatUpdAllCompanies.CheckAlign = ContentAlignment.MiddleRight;
            Cbx_VatUpdAllCompanies.Location = new Point(22, 128);
            Cbx_VatUpdAllCompanies.Name = "Cbx_VatUpdAllCompanies";
            Cbx_VatUpdAllCompanies.Size = new Size(120, 20);
            Cbx_VatUpdAllCompanies.TabIndex = 753;
            Cbx_VatUpdAllCompanies.Text = "Alle regnskaber";
            // 
            // label16
            // 
            label16.Location = new Point(19, 78);
            label16.Name = "label16";
            label16.Size = new Size(294, 15);
            label16.TabIndex = 752;
            label16.Text = "Indgående (Køb) -> Udgående (Salg)";
            // 
            // label15
            // 
            label15.Location = new Point(19, 50);
            label15.Name = "label15";
            label15.Size = new Size(294, 15);
            label15.TabIndex = 751;
            label15.Text = "Udgående (Salg) -> Indgående (Køb)";
            // 
            // ultraButton44
            // 
            ultraButton44.Location = new Point(318, 123);
            ultraButton44.Name = "ultraButton44";
            ultraButton44.Size = new Size(60, 29);
            ultraButton44.TabIndex = 750;
            ultraButton44.Text = "KØR";
            ultraButton44.Click += ultraButton44_Click;
            // 
            // label14
            // 
            label14.Location = new Point(19, 25);
            label14.Name = "label14";
            label14.Size = new Size(294, 15);
            label14.TabIndex = 703;
            label14.Text = "Skift momstype fra";
            // 
            // ultraGroupBox50
            // 
            ultraGroupBox50.Controls.Add(ultraButton29);
            ultraGroupBox50.Controls.Add(cb_finance_default_tax_code);
            ultraGroupBox50.Controls.Add(label179);
            ultraGroupBox50.Location = new Point(5, 458);
            ultraGroupBox50.Name = "ultraGroupBox50";
            ultraGroupBox50.Size = new Size(324, 94);
            ultraGroupBox50.TabIndex = 748;
            ultraGroupBox50.Text = "Moms";
            // 
            // ultraButton29
            // 
            ultraButton29.Location = new Point(254, 54);
            ultraButton29.Name = "ultraButton29";
            ultraButton29.Size = new Size(60, 29);
            ultraButton29.TabIndex = 750;
            ultraButton29.Text = "GEM";
            ultraButton29.Click += ultraButton29_Click;
            // 
            // cb_finance_default_tax_code
            // 
            cb_finance_default_tax_code.DisplayLayout.AllowAutoScrollOnMouseActivation = true;
            appearance20592.BackColor = SystemColors.Window;
            appearance20592.BorderColor = SystemColors.InactiveCaption;
            cb_finance_default_tax_code.DisplayLayout.Appearance = appearance20592;
            cb_finance_default_tax_code.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            cb_finance_default_tax_code.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            appearance20593.BackColor = SystemColors.ActiveBorder;
            appearance20593.BackColor2 = SystemColors.ControlDark;
            appearance20593.BackGradientStyle = GradientStyle.Vertical;
            appearance20593.BorderColor = SystemColors.Window;
            cb_finance_default_tax_code.DisplayLayout.GroupByBox.Appearance = appearance20593;
            appearance20594.ForeColor = SystemColors.GrayText;
            cb_finance_default_tax_code.DisplayLayout.GroupByBox.BandLabelAppearance = appearance20594;
            cb_finance_default_tax_code.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            appearance20595.BackColor = SystemColors.ControlLightLight;
            appearance20595.BackColor2 = SystemColors.Control;
            appearance20595.BackGradientStyle = GradientStyle.Horizontal;
            appearance20595.ForeColor = SystemColors.GrayText;
            cb_finance_default_tax_code.DisplayLayout.GroupByBox.PromptAppearance = appearance20595;
            cb_finance_default_tax_code.DisplayLayout.MaxColScrollRegions = 1;
            cb_finance_default_tax_code.DisplayLayout.MaxRowScrollRegions = 1;
            appearance20596.BackColor = SystemColors.Window;
            appearance20596.ForeColor = SystemColors.ControlText;
            cb_finance_default_tax_code.DisplayLayout.Override.ActiveCellAppearance = appearance20596;
            appearance20597.BackColor = SystemColors.Highlight;
            appearance20597.ForeColor = SystemColors.HighlightText;
            cb_finance_default_tax_code.DisplayLayout.Override.ActiveRowAppearance = appearance20597;
            cb_finance_default_tax_code.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            cb_finance_default_tax_code.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance20598.BackColor = SystemColors.Window;
            cb_finance_default_tax_code.DisplayLayout.Override.CardAreaAppearance = appearance20598;
            appearance20599.BorderColor = Color.Silver;
            appearance20599.TextTrimming = TextTrimming.EllipsisCharacter;
            cb_finance_default_tax_code.DisplayLayout.Override.CellAppearance = appearance20599;
            cb_finance_default_tax_code.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            cb_finance_default_tax_code.DisplayLayout.Override.CellPadding = 0;
            appearance20600.BackColor = SystemColors.Control;
            appearance20600.BackColor2 = SystemColors.ControlDark;
            appearance20600.BackGradientAlignment = GradientAlignment.Element;
            appearance20600.BackGradientStyle = GradientStyle.Horizontal;
            appearance20600.BorderColor = SystemColors.Window;
            cb_finance_default_tax_code.DisplayLayout.Override.GroupByRowAppearance = appearance20600;
            appearance20601.TextHAlignAsString = "Left";
            cb_finance_default_tax_code.DisplayLayout.Override.HeaderAppearance = appearance20601;
            cb_finance_default_tax_code.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            cb_finance_default_tax_code.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance20602.BackColor = SystemColors.Window;
            appearance20602.BorderColor = Color.Silver;
            cb_finance_default_tax_code.DisplayLayout.Override.RowAppearance = appearance20602;
            cb_finance_default_tax_code.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            appearance20603.BackColor = SystemColors.ControlLight;
            cb_finance_default_tax_code.DisplayLayout.Override.TemplateAddRowAppearance = appearance20603;
            cb_finance_default_tax_code.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            cb_finance_default_tax_code.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            cb_finance_default_tax_code.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            cb_finance_default_tax_code.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            cb_finance_default_tax_code.Location = new Point(140, 21);
            cb_finance_default_tax_code.Name = "cb_finance_default_tax_code";
            cb_finance_default_tax_code.Size = new Size(151, 22);
            cb_finance_default_tax_code.TabIndex = 705;
            cb_finance_default_tax_code.InitializeLayout += cb_finance_default_tax_code_InitializeLayout;
            // 
            // label179
            // 
            label179.AutoSize = true;
            label179.Location = new Point(19, 25);
            label179.Name = "label179";
            label179.Size = new Size(115, 13);
            label179.TabIndex = 703;
            label179.Text = "Standard momsfri kode";
            // 
            // ultraGroupBox29
            // 
            ultraGroupBox29.Controls.Add(BtnDebKreFinaceVat);
            ultraGroupBox29.Controls.Add(ultraLabel46);
            ultraGroupBox29.Location = new Point(5, 373);
            ultraGroupBox29.Name = "ultraGroupBox29";
            ultraGroupBox29.Size = new Size(324, 79);
            ultraGroupBox29.TabIndex = 740;
            ultraGroupBox29.Text = "Sammentællingskonti";
            // 
            // BtnDebKreFinaceVat
            // 
            BtnDebKreFinaceVat.Location = new Point(254, 39);
            BtnDebKreFinaceVat.Name = "BtnDebKreFinaceVat";
            BtnDebKreFinaceVat.Size = new Size(60, 29);
            BtnDebKreFinaceVat.TabIndex = 749;
            BtnDebKreFinaceVat.Text = "KØR";
            BtnDebKreFinaceVat.Click += BtnDebKreFinaceVat_Click;
            // 
            // ultraLabel46
            // 
            appearance20604.TextVAlignAsString = "Middle";
            ultraLabel46.Appearance = appearance20604;
            ultraLabel46.AutoSize = true;
            ultraLabel46.Location = new Point(6, 19);
            ultraLabel46.Name = "ultraLabel46";
            ultraLabel46.Size = new Size(308, 14);
            ultraLabel46.TabIndex = 748;
            ultraLabel46.Text = "Fjerne moms på finansposter med konto deb/kre samlekonto";
            // 
            // ultraGroupBox27
            // 
            ultraGroupBox27.Controls.Add(LblNewVatNo_id);
            ultraGroupBox27.Controls.Add(LblNewVatIn_id);
            ultraGroupBox27.Controls.Add(LblNewVatOut_id);
            ultraGroupBox27.Controls.Add(ultraLabel51);
            ultraGroupBox27.Controls.Add(label7);
            ultraGroupBox27.Controls.Add(CbNewVatNo);
            ultraGroupBox27.Controls.Add(LblTestContent);
            ultraGroupBox27.Controls.Add(BtnCheckVatCodes);
            ultraGroupBox27.Controls.Add(LblTblLoaded);
            ultraGroupBox27.Controls.Add(LblLoadStatus);
            ultraGroupBox27.Controls.Add(ProgressBar_03);
            ultraGroupBox27.Controls.Add(label5);
            ultraGroupBox27.Controls.Add(CbNewVatIn);
            ultraGroupBox27.Controls.Add(CbNewVatOut);
            ultraGroupBox27.Controls.Add(label6);
            ultraGroupBox27.Controls.Add(ultraLabel44);
            ultraGroupBox27.Controls.Add(BtnChangeVatCodes);
            ultraGroupBox27.Location = new Point(335, 45);
            ultraGroupBox27.Name = "ultraGroupBox27";
            ultraGroupBox27.Size = new Size(539, 507);
            ultraGroupBox27.TabIndex = 738;
            ultraGroupBox27.Text = "Konverter momskoder";
            // 
            // LblNewVatNo_id
            // 
            appearance20605.TextHAlignAsString = "Center";
            appearance20605.TextVAlignAsString = "Middle";
            LblNewVatNo_id.Appearance = appearance20605;
            LblNewVatNo_id.AutoSize = true;
            LblNewVatNo_id.Location = new Point(494, 122);
            LblNewVatNo_id.Name = "LblNewVatNo_id";
            LblNewVatNo_id.Size = new Size(10, 14);
            LblNewVatNo_id.TabIndex = 749;
            LblNewVatNo_id.Text = "_";
            // 
            // LblNewVatIn_id
            // 
            appearance20606.TextHAlignAsString = "Center";
            appearance20606.TextVAlignAsString = "Middle";
            LblNewVatIn_id.Appearance = appearance20606;
            LblNewVatIn_id.AutoSize = true;
            LblNewVatIn_id.Location = new Point(494, 94);
            LblNewVatIn_id.Name = "LblNewVatIn_id";
            LblNewVatIn_id.Size = new Size(10, 14);
            LblNewVatIn_id.TabIndex = 748;
            LblNewVatIn_id.Text = "_";
            // 
            // LblNewVatOut_id
            // 
            appearance20607.TextHAlignAsString = "Center";
            appearance20607.TextVAlignAsString = "Middle";
            LblNewVatOut_id.Appearance = appearance20607;
            LblNewVatOut_id.AutoSize = true;
            LblNewVatOut_id.Location = new Point(494, 68);
            LblNewVatOut_id.Name = "LblNewVatOut_id";
            LblNewVatOut_id.Size = new Size(10, 14);
            LblNewVatOut_id.TabIndex = 747;
            LblNewVatOut_id.Text = "_";
            // 
            // ultraLabel51
            // 
            appearance20608.TextHAlignAsString = "Center";
            appearance20608.TextVAlignAsString = "Middle";
            ultraLabel51.Appearance = appearance20608;
            ultraLabel51.AutoSize = true;
            ultraLabel51.Location = new Point(494, 44);
            ultraLabel51.Name = "ultraLabel51";
            ultraLabel51.Size = new Size(15, 14);
            ultraLabel51.TabIndex = 746;
            ultraLabel51.Text = "ID";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(204, 122);
            label7.Name = "label7";
            label7.Size = new Size(85, 13);
            label7.TabIndex = 741;
            label7.Text = "Ingen moms () ->";
            // 
            // CbNewVatNo
            // 
            appearance20609.BackColor = Color.White;
            CbNewVatNo.Appearance = appearance20609;
            CbNewVatNo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            CbNewVatNo.Location = new Point(296, 118);
            CbNewVatNo.Name = "CbNewVatNo";
            CbNewVatNo.Size = new Size(193, 21);
            CbNewVatNo.TabIndex = 740;
            CbNewVatNo.Tag = "Generalt - Indbetalingsmåde";
            CbNewVatNo.ValueChanged += CbNewVatNo_ValueChanged;
            // 
            // LblTestContent
            // 
            LblTestContent.Location = new Point(12, 198);
            LblTestContent.Multiline = true;
            LblTestContent.Name = "LblTestContent";
            LblTestContent.Size = new Size(514, 268);
            LblTestContent.TabIndex = 743;
            // 
            // BtnCheckVatCodes
            // 
            BtnCheckVatCodes.Location = new Point(466, 472);
            BtnCheckVatCodes.Name = "BtnCheckVatCodes";
            BtnCheckVatCodes.Size = new Size(60, 29);
            BtnCheckVatCodes.TabIndex = 742;
            BtnCheckVatCodes.Text = "TEST";
            BtnCheckVatCodes.Click += BtnCheckVatCodes_Click;
            // 
            // LblTblLoaded
            // 
            appearance20610.TextVAlignAsString = "Middle";
            LblTblLoaded.Appearance = appearance20610;
            LblTblLoaded.Location = new Point(207, 141);
            LblTblLoaded.Name = "LblTblLoaded";
            LblTblLoaded.Size = new Size(231, 14);
            LblTblLoaded.TabIndex = 738;
            LblTblLoaded.Text = "...............";
            // 
            // LblLoadStatus
            // 
            LblLoadStatus.Location = new Point(12, 42);
            LblLoadStatus.Multiline = true;
            LblLoadStatus.Name = "LblLoadStatus";
            LblLoadStatus.Size = new Size(185, 150);
            LblLoadStatus.TabIndex = 739;
            LblLoadStatus.Text = "FinansKonti, Debpost, DebpostRykker, FAKHVD, FAKHVD_TMP, Finansposter, KasseKladde, KasseKladdeBogf, Krepost, OPGHVD, OPGHVD_TMP, PurchTable, PurchTable_TMP, Firma standard momskode";
            // 
            // ProgressBar_03
            // 
            ProgressBar_03.Location = new Point(207, 163);
            ProgressBar_03.Name = "ProgressBar_03";
            ProgressBar_03.Size = new Size(247, 29);
            ProgressBar_03.Step = 1;
            ProgressBar_03.TabIndex = 737;
            ProgressBar_03.Text = "[Formatted]";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(204, 95);
            label5.Name = "label5";
            label5.Size = new Size(82, 13);
            label5.TabIndex = 234;
            label5.Text = "Indgående (I) ->";
            // 
            // CbNewVatIn
            // 
            appearance20611.BackColor = Color.White;
            CbNewVatIn.Appearance = appearance20611;
            CbNewVatIn.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            CbNewVatIn.Location = new Point(296, 91);
            CbNewVatIn.Name = "CbNewVatIn";
            CbNewVatIn.Size = new Size(193, 21);
            CbNewVatIn.TabIndex = 233;
            CbNewVatIn.Tag = "Generalt - Indbetalingsmåde";
            CbNewVatIn.ValueChanged += CbNewVatIn_ValueChanged;
            // 
            // CbNewVatOut
            // 
            appearance20612.BackColor = Color.White;
            CbNewVatOut.Appearance = appearance20612;
            CbNewVatOut.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            CbNewVatOut.Location = new Point(296, 64);
            CbNewVatOut.Name = "CbNewVatOut";
            CbNewVatOut.Size = new Size(193, 21);
            CbNewVatOut.TabIndex = 232;
            CbNewVatOut.Tag = "Generalt - Indbetalingsmåde";
            CbNewVatOut.ValueChanged += CbNewVatOut_ValueChanged;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(204, 68);
            label6.Name = "label6";
            label6.Size = new Size(86, 13);
            label6.TabIndex = 231;
            label6.Text = "Udgående (U) ->";
            // 
            // ultraLabel44
            // 
            appearance20613.TextVAlignAsString = "Middle";
            ultraLabel44.Appearance = appearance20613;
            ultraLabel44.AutoSize = true;
            ultraLabel44.Location = new Point(9, 19);
            ultraLabel44.Name = "ultraLabel44";
            ultraLabel44.Size = new Size(324, 14);
            ultraLabel44.TabIndex = 9;
            ultraLabel44.Text = "Sætte ny momskode på alle tabeller med den gamle momskode";
            ultraLabel44.Click += ultraLabel44_Click;
            // 
            // BtnChangeVatCodes
            // 
            BtnChangeVatCodes.Location = new Point(459, 163);
            BtnChangeVatCodes.Name = "BtnChangeVatCodes";
            BtnChangeVatCodes.Size = new Size(67, 29);
            BtnChangeVatCodes.TabIndex = 10;
            BtnChangeVatCodes.Text = "KØR";
            BtnChangeVatCodes.Click += BtnChangeVatCodes_Click;
            // 
            // CB_VatCodeCompany
            // 
            appearance20614.BackColor = Color.White;
            CB_VatCodeCompany.Appearance = appearance20614;
            CB_VatCodeCompany.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            CB_VatCodeCompany.Location = new Point(106, 18);
            CB_VatCodeCompany.Name = "CB_VatCodeCompany";
            CB_VatCodeCompany.Size = new Size(211, 21);
            CB_VatCodeCompany.TabIndex = 747;
            CB_VatCodeCompany.Tag = "Generalt - Indbetalingsmåde";
            CB_VatCodeCompany.ValueChanged += CB_VatCodeCompany_ValueChanged;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(14, 22);
            label9.Name = "label9";
            label9.Size = new Size(56, 13);
            label9.TabIndex = 746;
            label9.Text = "Regnskab";
            // 
            // ultraGroupBox23
            // 
            ultraGroupBox23.Controls.Add(Lbl_vat_to_sales_id);
            ultraGroupBox23.Controls.Add(Lbl_vat_from_id);
            ultraGroupBox23.Controls.Add(ultraLabel50);
            ultraGroupBox23.Controls.Add(progress_bar);
            ultraGroupBox23.Controls.Add(label2);
            ultraGroupBox23.Controls.Add(cb_vat_to_sales);
            ultraGroupBox23.Controls.Add(cb_vat_from_sales);
            ultraGroupBox23.Controls.Add(label1);
            ultraGroupBox23.Controls.Add(ultraLabel39);
            ultraGroupBox23.Controls.Add(bu_change_vat_on_debitor);
            ultraGroupBox23.Location = new Point(5, 45);
            ultraGroupBox23.Name = "ultraGroupBox23";
            ultraGroupBox23.Size = new Size(324, 155);
            ultraGroupBox23.TabIndex = 21;
            ultraGroupBox23.Text = "Debitor momskode";
            // 
            // Lbl_vat_to_sales_id
            // 
            appearance20615.TextHAlignAsString = "Center";
            appearance20615.TextVAlignAsString = "Middle";
            Lbl_vat_to_sales_id.Appearance = appearance20615;
            Lbl_vat_to_sales_id.AutoSize = true;
            Lbl_vat_to_sales_id.Location = new Point(286, 72);
            Lbl_vat_to_sales_id.Name = "Lbl_vat_to_sales_id";
            Lbl_vat_to_sales_id.Size = new Size(10, 14);
            Lbl_vat_to_sales_id.TabIndex = 745;
            Lbl_vat_to_sales_id.Text = "_";
            // 
            // Lbl_vat_from_id
            // 
            appearance20616.TextHAlignAsString = "Center";
            appearance20616.TextVAlignAsString = "Middle";
            Lbl_vat_from_id.Appearance = appearance20616;
            Lbl_vat_from_id.AutoSize = true;
            Lbl_vat_from_id.Location = new Point(286, 46);
            Lbl_vat_from_id.Name = "Lbl_vat_from_id";
            Lbl_vat_from_id.Size = new Size(10, 14);
            Lbl_vat_from_id.TabIndex = 744;
            Lbl_vat_from_id.Text = "_";
            // 
            // ultraLabel50
            // 
            appearance20617.TextHAlignAsString = "Center";
            appearance20617.TextVAlignAsString = "Middle";
            ultraLabel50.Appearance = appearance20617;
            ultraLabel50.AutoSize = true;
            ultraLabel50.Location = new Point(286, 22);
            ultraLabel50.Name = "ultraLabel50";
            ultraLabel50.Size = new Size(15, 14);
            ultraLabel50.TabIndex = 743;
            ultraLabel50.Text = "ID";
            // 
            // progress_bar
            // 
            progress_bar.Location = new Point(14, 95);
            progress_bar.Name = "progress_bar";
            progress_bar.Size = new Size(300, 21);
            progress_bar.Step = 1;
            progress_bar.TabIndex = 737;
            progress_bar.Text = "[Formatted]";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(9, 72);
            label2.Name = "label2";
            label2.Size = new Size(18, 13);
            label2.TabIndex = 234;
            label2.Text = "Til";
            // 
            // cb_vat_to_sales
            // 
            appearance20618.BackColor = Color.White;
            cb_vat_to_sales.Appearance = appearance20618;
            cb_vat_to_sales.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            cb_vat_to_sales.Location = new Point(37, 68);
            cb_vat_to_sales.Name = "cb_vat_to_sales";
            cb_vat_to_sales.Size = new Size(236, 21);
            cb_vat_to_sales.TabIndex = 233;
            cb_vat_to_sales.Tag = "Generalt - Indbetalingsmåde";
            cb_vat_to_sales.ValueChanged += cb_vat_to_sales_ValueChanged;
            // 
            // cb_vat_from_sales
            // 
            appearance20619.BackColor = Color.White;
            cb_vat_from_sales.Appearance = appearance20619;
            cb_vat_from_sales.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            cb_vat_from_sales.Location = new Point(37, 41);
            cb_vat_from_sales.Name = "cb_vat_from_sales";
            cb_vat_from_sales.Size = new Size(236, 21);
            cb_vat_from_sales.TabIndex = 232;
            cb_vat_from_sales.Tag = "Generalt - Indbetalingsmåde";
            cb_vat_from_sales.ValueChanged += cb_vat_from_sales_ValueChanged;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(9, 45);
            label1.Name = "label1";
            label1.Size = new Size(22, 13);
            label1.TabIndex = 231;
            label1.Text = "Fra";
            // 
            // ultraLabel39
            // 
            appearance20620.TextVAlignAsString = "Middle";
            ultraLabel39.Appearance = appearance20620;
            ultraLabel39.AutoSize = true;
            ultraLabel39.Location = new Point(9, 19);
            ultraLabel39.Name = "ultraLabel39";
            ultraLabel39.Size = new Size(192, 14);
            ultraLabel39.TabIndex = 9;
            ultraLabel39.Text = "Sætte ny momskode på alle debitorer";
            // 
            // bu_change_vat_on_debitor
            // 
            bu_change_vat_on_debitor.Location = new Point(254, 120);
        }

    }


}
