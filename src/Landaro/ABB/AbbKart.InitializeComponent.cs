/*
 * Builds the subscription window ("Abonnement") as a toolbar-managed form holding one tab control
 * with four pages: a filterable subscription list, a header page with the debtor's card and master
 * data, a lines page pairing a lines grid with detail editors, and a notes grid. Every control is
 * suspended or put in BeginInit before its properties are set, and resumed or ended afterwards.
 * This lets each property apply without intermediate layout passes. Almost every editor starts
 * read-only or disabled. User actions are wired to handler methods of this partial class.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolTip;

namespace Landaro.ABB
{
    public partial class AbbKart : Form
    {

        /// <summary>
        /// Designer-built layout; the TEST list items and 2013 dates are placeholders, so runtime
        /// code must replace them before use.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Rediger tekst i popup", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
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
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridAbbList = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbAbbCard = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbDimension = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label40 = new System.Windows.Forms.Label();
            this.btn_change_debitor = new Infragistics.Win.Misc.UltraButton();
            this.tbDebKontaktNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbStatus = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.tbRettetAf = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lMemberCustomer_1 = new System.Windows.Forms.Label();
            this.tbAbbNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbRettet = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbOprettetAf = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbOprettet = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label151 = new System.Windows.Forms.Label();
            this.label135 = new System.Windows.Forms.Label();
            this.label150 = new System.Windows.Forms.Label();
            this.Gb_DebitorStamdata = new Infragistics.Win.Misc.UltraGroupBox();
            this.ePopupNotat = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label47 = new System.Windows.Forms.Label();
            this.eKontakt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eHjemmeside = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbDebNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eTelefon = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eBynavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ePostNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eAdresse2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eAdresse1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eCVRNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label28 = new System.Windows.Forms.Label();
            this.tbDebitorNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label142 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pDebKontakt = new System.Windows.Forms.Panel();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbx_line_description = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.gbAbbLine = new Infragistics.Win.Misc.UltraGroupBox();
            this.rdo_period_direction = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.btn_line_text_popup = new Infragistics.Win.Misc.UltraButton();
            this.label30 = new System.Windows.Forms.Label();
            this.cbPrintPeriodText = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbPrintTypeText = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbPrintTextLine = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.tbTypeVareNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbPriceFromVare = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label24 = new System.Windows.Forms.Label();
            this.tbVareNummer = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbInterval = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label18 = new System.Windows.Forms.Label();
            this.tbTekst = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label19 = new System.Windows.Forms.Label();
            this.tbSlut = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label17 = new System.Windows.Forms.Label();
            this.tbStart = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label16 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbLAbbNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label41 = new System.Windows.Forms.Label();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.gb_line = new Infragistics.Win.Misc.UltraGroupBox();
            this.Lbl_CostPrice = new Infragistics.Win.Misc.UltraLabel();
            this.Lbl_Ialt = new Infragistics.Win.Misc.UltraLabel();
            this.Lbl_Pris = new Infragistics.Win.Misc.UltraLabel();
            this.label31 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tbCostPrice = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label12 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.tbAntal = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbPris = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbRabat = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbIalt = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbDesc = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.gb_extra = new Infragistics.Win.Misc.UltraGroupBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tbLOprettet = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbId = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLOprettetAf = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label7 = new System.Windows.Forms.Label();
            this.tbLRettet = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbLRettetAf = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLastInvoice = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label23 = new System.Windows.Forms.Label();
            this.tbNextInvoice = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label25 = new System.Windows.Forms.Label();
            this.cbBetaling = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label21 = new System.Windows.Forms.Label();
            this.tbSaldo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.gridLinjer = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grid_notes = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbx_full_text = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.AbbCard_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.mcTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this._AbbKart_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._AbbKart_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._AbbKart_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._AbbKart_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.val_Lines = new Infragistics.Win.Misc.UltraValidator(this.components);
            this.Tool_tip = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAbbList)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbAbbCard)).BeginInit();
            this.gbAbbCard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDimension)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDebKontaktNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRettetAf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAbbNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRettet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOprettetAf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOprettet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Gb_DebitorStamdata)).BeginInit();
            this.Gb_DebitorStamdata.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ePopupNotat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eKontakt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eHjemmeside)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDebNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eTelefon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eBynavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePostNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eAdresse2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eAdresse1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eCVRNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDebitorNr)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            this.pDebKontakt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_line_description)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAbbLine)).BeginInit();
            this.gbAbbLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdo_period_direction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrintPeriodText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrintTypeText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrintTextLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTypeVareNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPriceFromVare)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVareNummer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTekst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSlut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLAbbNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_line)).BeginInit();
            this.gb_line.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbCostPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAntal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPris)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRabat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbIalt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_extra)).BeginInit();
            this.gb_extra.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbLOprettet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLOprettetAf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLRettet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLRettetAf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLastInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNextInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBetaling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLinjer)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_notes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_full_text)).BeginInit();
            this.AbbCard_Fill_Panel.ClientArea.SuspendLayout();
            this.AbbCard_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mcTab)).BeginInit();
            this.mcTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.val_Lines)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.gridAbbList);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1049, 667);
            // 
            // gridAbbList
            // 
            this.gridAbbList.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.gridAbbList.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridAbbList.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridAbbList.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridAbbList.DisplayLayout.GroupByBox.Hidden = true;
            this.gridAbbList.DisplayLayout.MaxColScrollRegions = 1;
            this.gridAbbList.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridAbbList.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridAbbList.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridAbbList.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridAbbList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridAbbList.DisplayLayout.Override.CellPadding = 0;
            this.gridAbbList.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridAbbList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridAbbList.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridAbbList.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.gridAbbList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridAbbList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridAbbList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridAbbList.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridAbbList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAbbList.Location = new System.Drawing.Point(0, 0);
            this.gridAbbList.Name = "gridAbbList";
            this.gridAbbList.Size = new System.Drawing.Size(1049, 667);
            this.gridAbbList.TabIndex = 0;
            this.gridAbbList.Text = "ultraGrid1";
            this.gridAbbList.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridAbbList_InitializeLayout);
            this.gridAbbList.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridAbbList_InitializeRow);
            this.gridAbbList.AfterRowActivate += new System.EventHandler(this.gridAbbList_AfterRowActivate);
            this.gridAbbList.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridAbbList_DoubleClickRow);
            this.gridAbbList.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.gridAbbList_BeforeColumnChooserDisplayed);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.gbAbbCard);
            this.ultraTabPageControl2.Controls.Add(this.Gb_DebitorStamdata);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1049, 667);
            // 
            // gbAbbCard
            // 
            this.gbAbbCard.Controls.Add(this.cbDimension);
            this.gbAbbCard.Controls.Add(this.label40);
            this.gbAbbCard.Controls.Add(this.btn_change_debitor);
            this.gbAbbCard.Controls.Add(this.tbDebKontaktNavn);
            this.gbAbbCard.Controls.Add(this.tbStatus);
            this.gbAbbCard.Controls.Add(this.tbRettetAf);
            this.gbAbbCard.Controls.Add(this.label2);
            this.gbAbbCard.Controls.Add(this.label1);
            this.gbAbbCard.Controls.Add(this.label3);
            this.gbAbbCard.Controls.Add(this.lMemberCustomer_1);
            this.gbAbbCard.Controls.Add(this.tbAbbNr);
            this.gbAbbCard.Controls.Add(this.tbRettet);
            this.gbAbbCard.Controls.Add(this.tbOprettetAf);
            this.gbAbbCard.Controls.Add(this.tbOprettet);
            this.gbAbbCard.Controls.Add(this.label151);
            this.gbAbbCard.Controls.Add(this.label135);
            this.gbAbbCard.Controls.Add(this.label150);
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbAbbCard.HeaderAppearance = appearance1;
            this.gbAbbCard.Location = new System.Drawing.Point(0, 3);
            this.gbAbbCard.Name = "gbAbbCard";
            this.gbAbbCard.Size = new System.Drawing.Size(370, 378);
            this.gbAbbCard.TabIndex = 556;
            this.gbAbbCard.Text = "Debitor";
            // 
            // cbDimension
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BackColorDisabled = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.Black;
            appearance2.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbDimension.Appearance = appearance2;
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            appearance3.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbDimension.DisplayLayout.Appearance = appearance3;
            this.cbDimension.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbDimension.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance4.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance4.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDimension.DisplayLayout.GroupByBox.Appearance = appearance4;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDimension.DisplayLayout.GroupByBox.BandLabelAppearance = appearance5;
            this.cbDimension.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance6.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance6.BackColor2 = System.Drawing.SystemColors.Control;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDimension.DisplayLayout.GroupByBox.PromptAppearance = appearance6;
            this.cbDimension.DisplayLayout.MaxColScrollRegions = 1;
            this.cbDimension.DisplayLayout.MaxRowScrollRegions = 1;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbDimension.DisplayLayout.Override.ActiveCellAppearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.Highlight;
            appearance8.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbDimension.DisplayLayout.Override.ActiveRowAppearance = appearance8;
            this.cbDimension.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbDimension.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            this.cbDimension.DisplayLayout.Override.CardAreaAppearance = appearance9;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbDimension.DisplayLayout.Override.CellAppearance = appearance10;
            this.cbDimension.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.cbDimension.DisplayLayout.Override.CellPadding = 0;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDimension.DisplayLayout.Override.GroupByRowAppearance = appearance11;
            appearance12.TextHAlignAsString = "Left";
            this.cbDimension.DisplayLayout.Override.HeaderAppearance = appearance12;
            this.cbDimension.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbDimension.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            this.cbDimension.DisplayLayout.Override.RowAppearance = appearance13;
            this.cbDimension.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbDimension.DisplayLayout.Override.TemplateAddRowAppearance = appearance14;
            this.cbDimension.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbDimension.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbDimension.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbDimension.Location = new System.Drawing.Point(78, 115);
            this.cbDimension.Name = "cbDimension";
            this.cbDimension.ReadOnly = true;
            this.cbDimension.Size = new System.Drawing.Size(183, 22);
            this.cbDimension.TabIndex = 40;
            this.cbDimension.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbDimension_InitializeLayout);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(10, 118);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(56, 13);
            this.label40.TabIndex = 5018;
            this.label40.Text = "Dimension";
            // 
            // btn_change_debitor
            // 
            appearance15.Image = global::Landaro.ABB.Properties.Resources.change;
            this.btn_change_debitor.Appearance = appearance15;
            this.btn_change_debitor.Location = new System.Drawing.Point(300, 118);
            this.btn_change_debitor.Name = "btn_change_debitor";
            this.btn_change_debitor.Size = new System.Drawing.Size(60, 20);
            this.btn_change_debitor.TabIndex = 1027;
            this.btn_change_debitor.Text = "skift";
            this.btn_change_debitor.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btn_change_debitor.Visible = false;
            this.btn_change_debitor.Click += new System.EventHandler(this.btn_change_debitor_Click);
            // 
            // tbDebKontaktNavn
            // 
            appearance16.BackColor = System.Drawing.Color.White;
            appearance16.BackColorDisabled = System.Drawing.Color.White;
            appearance16.ForeColor = System.Drawing.Color.Black;
            appearance16.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbDebKontaktNavn.Appearance = appearance16;
            this.tbDebKontaktNavn.BackColor = System.Drawing.Color.White;
            this.tbDebKontaktNavn.Location = new System.Drawing.Point(78, 88);
            this.tbDebKontaktNavn.Name = "tbDebKontaktNavn";
            this.tbDebKontaktNavn.ReadOnly = true;
            this.tbDebKontaktNavn.Size = new System.Drawing.Size(282, 21);
            this.tbDebKontaktNavn.TabIndex = 30;
            // 
            // tbStatus
            // 
            appearance17.BackColor = System.Drawing.Color.White;
            this.tbStatus.Appearance = appearance17;
            this.tbStatus.BackColor = System.Drawing.Color.White;
            this.tbStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.tbStatus.Location = new System.Drawing.Point(78, 60);
            this.tbStatus.Name = "tbStatus";
            this.tbStatus.ReadOnly = true;
            this.tbStatus.Size = new System.Drawing.Size(122, 21);
            this.tbStatus.TabIndex = 20;
            // 
            // tbRettetAf
            // 
            appearance18.BackColor = System.Drawing.Color.White;
            appearance18.BackColorDisabled = System.Drawing.Color.White;
            appearance18.ForeColor = System.Drawing.Color.Black;
            appearance18.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbRettetAf.Appearance = appearance18;
            this.tbRettetAf.BackColor = System.Drawing.Color.White;
            this.tbRettetAf.Location = new System.Drawing.Point(245, 325);
            this.tbRettetAf.Name = "tbRettetAf";
            this.tbRettetAf.ReadOnly = true;
            this.tbRettetAf.Size = new System.Drawing.Size(67, 21);
            this.tbRettetAf.TabIndex = 90;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(213, 328);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 13);
            this.label2.TabIndex = 607;
            this.label2.Text = "af";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(213, 302);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 13);
            this.label1.TabIndex = 606;
            this.label1.Text = "af";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 13);
            this.label3.TabIndex = 604;
            this.label3.Text = "Status";
            // 
            // lMemberCustomer_1
            // 
            this.lMemberCustomer_1.AutoSize = true;
            this.lMemberCustomer_1.Location = new System.Drawing.Point(11, 38);
            this.lMemberCustomer_1.Name = "lMemberCustomer_1";
            this.lMemberCustomer_1.Size = new System.Drawing.Size(46, 13);
            this.lMemberCustomer_1.TabIndex = 586;
            this.lMemberCustomer_1.Text = "Abb. Nr.";
            // 
            // tbAbbNr
            // 
            appearance19.BackColor = System.Drawing.Color.White;
            appearance19.BackColorDisabled = System.Drawing.Color.White;
            appearance19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance19.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance19.TextHAlignAsString = "Right";
            this.tbAbbNr.Appearance = appearance19;
            this.tbAbbNr.BackColor = System.Drawing.Color.White;
            this.tbAbbNr.Location = new System.Drawing.Point(78, 33);
            this.tbAbbNr.Name = "tbAbbNr";
            this.tbAbbNr.ReadOnly = true;
            this.tbAbbNr.Size = new System.Drawing.Size(102, 21);
            this.tbAbbNr.TabIndex = 10;
            // 
            // tbRettet
            // 
            appearance20.BackColor = System.Drawing.Color.White;
            appearance20.BackColorDisabled = System.Drawing.Color.White;
            appearance20.ForeColor = System.Drawing.Color.Black;
            appearance20.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbRettet.Appearance = appearance20;
            this.tbRettet.BackColor = System.Drawing.Color.White;
            this.tbRettet.Location = new System.Drawing.Point(78, 324);
            this.tbRettet.Name = "tbRettet";
            this.tbRettet.ReadOnly = true;
            this.tbRettet.Size = new System.Drawing.Size(122, 21);
            this.tbRettet.TabIndex = 80;
            // 
            // tbOprettetAf
            // 
            appearance21.BackColor = System.Drawing.Color.White;
            appearance21.BackColorDisabled = System.Drawing.Color.White;
            appearance21.ForeColor = System.Drawing.Color.Black;
            appearance21.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbOprettetAf.Appearance = appearance21;
            this.tbOprettetAf.BackColor = System.Drawing.Color.White;
            this.tbOprettetAf.Location = new System.Drawing.Point(244, 298);
            this.tbOprettetAf.Name = "tbOprettetAf";
            this.tbOprettetAf.ReadOnly = true;
            this.tbOprettetAf.Size = new System.Drawing.Size(67, 21);
            this.tbOprettetAf.TabIndex = 70;
            // 
            // tbOprettet
            // 
            appearance22.BackColor = System.Drawing.Color.White;
            appearance22.BackColorDisabled = System.Drawing.Color.White;
            appearance22.ForeColor = System.Drawing.Color.Black;
            appearance22.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbOprettet.Appearance = appearance22;
            this.tbOprettet.BackColor = System.Drawing.Color.White;
            this.tbOprettet.Location = new System.Drawing.Point(78, 297);
            this.tbOprettet.Name = "tbOprettet";
            this.tbOprettet.ReadOnly = true;
            this.tbOprettet.Size = new System.Drawing.Size(122, 21);
            this.tbOprettet.TabIndex = 60;
            // 
            // label151
            // 
            this.label151.AutoSize = true;
            this.label151.Location = new System.Drawing.Point(11, 92);
            this.label151.Name = "label151";
            this.label151.Size = new System.Drawing.Size(44, 13);
            this.label151.TabIndex = 583;
            this.label151.Text = "Kontakt";
            // 
            // label135
            // 
            this.label135.AutoSize = true;
            this.label135.Location = new System.Drawing.Point(11, 301);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(45, 13);
            this.label135.TabIndex = 580;
            this.label135.Text = "Oprettet";
            // 
            // label150
            // 
            this.label150.AutoSize = true;
            this.label150.Location = new System.Drawing.Point(11, 328);
            this.label150.Name = "label150";
            this.label150.Size = new System.Drawing.Size(36, 13);
            this.label150.TabIndex = 584;
            this.label150.Text = "Rettet";
            // 
            // Gb_DebitorStamdata
            // 
            this.Gb_DebitorStamdata.Controls.Add(this.ePopupNotat);
            this.Gb_DebitorStamdata.Controls.Add(this.label47);
            this.Gb_DebitorStamdata.Controls.Add(this.eKontakt);
            this.Gb_DebitorStamdata.Controls.Add(this.eHjemmeside);
            this.Gb_DebitorStamdata.Controls.Add(this.eEmail);
            this.Gb_DebitorStamdata.Controls.Add(this.tbDebNavn);
            this.Gb_DebitorStamdata.Controls.Add(this.eTelefon);
            this.Gb_DebitorStamdata.Controls.Add(this.eBynavn);
            this.Gb_DebitorStamdata.Controls.Add(this.ePostNr);
            this.Gb_DebitorStamdata.Controls.Add(this.eAdresse2);
            this.Gb_DebitorStamdata.Controls.Add(this.eAdresse1);
            this.Gb_DebitorStamdata.Controls.Add(this.eCVRNr);
            this.Gb_DebitorStamdata.Controls.Add(this.label28);
            this.Gb_DebitorStamdata.Controls.Add(this.tbDebitorNr);
            this.Gb_DebitorStamdata.Controls.Add(this.label32);
            this.Gb_DebitorStamdata.Controls.Add(this.label33);
            this.Gb_DebitorStamdata.Controls.Add(this.label34);
            this.Gb_DebitorStamdata.Controls.Add(this.label142);
            this.Gb_DebitorStamdata.Controls.Add(this.label35);
            this.Gb_DebitorStamdata.Controls.Add(this.label36);
            this.Gb_DebitorStamdata.Controls.Add(this.label37);
            this.Gb_DebitorStamdata.Controls.Add(this.label38);
            this.Gb_DebitorStamdata.Controls.Add(this.label39);
            appearance23.FontData.SizeInPoints = 10F;
            appearance23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.Gb_DebitorStamdata.HeaderAppearance = appearance23;
            this.Gb_DebitorStamdata.Location = new System.Drawing.Point(376, 3);
            this.Gb_DebitorStamdata.Name = "Gb_DebitorStamdata";
            this.Gb_DebitorStamdata.Size = new System.Drawing.Size(370, 378);
            this.Gb_DebitorStamdata.TabIndex = 1028;
            this.Gb_DebitorStamdata.Text = "Stamdata";
            // 
            // ePopupNotat
            // 
            appearance24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ePopupNotat.Appearance = appearance24;
            this.ePopupNotat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ePopupNotat.Location = new System.Drawing.Point(21, 295);
            this.ePopupNotat.Multiline = true;
            this.ePopupNotat.Name = "ePopupNotat";
            this.ePopupNotat.ReadOnly = true;
            this.ePopupNotat.Size = new System.Drawing.Size(332, 63);
            this.ePopupNotat.TabIndex = 120;
            this.ePopupNotat.Tag = "Generalt - Popup bemærkning";
            this.ePopupNotat.UseAppStyling = false;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(20, 279);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(100, 13);
            this.label47.TabIndex = 311;
            this.label47.Text = "Popup bemærkning";
            // 
            // eKontakt
            // 
            appearance25.BackColor = System.Drawing.Color.White;
            this.eKontakt.Appearance = appearance25;
            this.eKontakt.BackColor = System.Drawing.Color.White;
            this.eKontakt.Location = new System.Drawing.Point(93, 84);
            this.eKontakt.MaxLength = 100;
            this.eKontakt.Name = "eKontakt";
            this.eKontakt.ReadOnly = true;
            this.eKontakt.Size = new System.Drawing.Size(260, 21);
            this.eKontakt.TabIndex = 50;
            this.eKontakt.Tag = "Generalt - ATT";
            // 
            // eHjemmeside
            // 
            appearance26.BackColor = System.Drawing.Color.White;
            this.eHjemmeside.Appearance = appearance26;
            this.eHjemmeside.BackColor = System.Drawing.Color.White;
            this.eHjemmeside.Location = new System.Drawing.Point(93, 246);
            this.eHjemmeside.MaxLength = 100;
            this.eHjemmeside.Name = "eHjemmeside";
            this.eHjemmeside.ReadOnly = true;
            this.eHjemmeside.Size = new System.Drawing.Size(260, 21);
            this.eHjemmeside.TabIndex = 110;
            this.eHjemmeside.Tag = "Generalt - Hjemmeside";
            // 
            // eEmail
            // 
            appearance27.BackColor = System.Drawing.Color.White;
            this.eEmail.Appearance = appearance27;
            this.eEmail.BackColor = System.Drawing.Color.White;
            this.eEmail.Location = new System.Drawing.Point(93, 219);
            this.eEmail.MaxLength = 100;
            this.eEmail.Name = "eEmail";
            this.eEmail.ReadOnly = true;
            this.eEmail.Size = new System.Drawing.Size(260, 21);
            this.eEmail.TabIndex = 100;
            this.eEmail.Tag = "Generalt - EMail";
            // 
            // tbDebNavn
            // 
            appearance28.BackColor = System.Drawing.Color.White;
            appearance28.BackColorDisabled = System.Drawing.Color.White;
            appearance28.ForeColor = System.Drawing.Color.Black;
            appearance28.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbDebNavn.Appearance = appearance28;
            this.tbDebNavn.BackColor = System.Drawing.Color.White;
            this.tbDebNavn.Location = new System.Drawing.Point(192, 57);
            this.tbDebNavn.Name = "tbDebNavn";
            this.tbDebNavn.ReadOnly = true;
            this.tbDebNavn.Size = new System.Drawing.Size(161, 21);
            this.tbDebNavn.TabIndex = 40;
            // 
            // eTelefon
            // 
            appearance29.BackColor = System.Drawing.Color.White;
            this.eTelefon.Appearance = appearance29;
            this.eTelefon.BackColor = System.Drawing.Color.White;
            this.eTelefon.Location = new System.Drawing.Point(93, 192);
            this.eTelefon.MaxLength = 20;
            this.eTelefon.Name = "eTelefon";
            this.eTelefon.ReadOnly = true;
            this.eTelefon.Size = new System.Drawing.Size(93, 21);
            this.eTelefon.TabIndex = 90;
            this.eTelefon.Tag = "Generalt - Telefon";
            // 
            // eBynavn
            // 
            appearance30.BackColor = System.Drawing.Color.White;
            this.eBynavn.Appearance = appearance30;
            this.eBynavn.BackColor = System.Drawing.Color.White;
            this.eBynavn.Location = new System.Drawing.Point(233, 165);
            this.eBynavn.MaxLength = 100;
            this.eBynavn.Name = "eBynavn";
            this.eBynavn.ReadOnly = true;
            this.eBynavn.Size = new System.Drawing.Size(120, 21);
            this.eBynavn.TabIndex = 80;
            this.eBynavn.Tag = "Generalt - by";
            // 
            // ePostNr
            // 
            appearance31.BackColor = System.Drawing.Color.White;
            this.ePostNr.Appearance = appearance31;
            this.ePostNr.BackColor = System.Drawing.Color.White;
            this.ePostNr.Location = new System.Drawing.Point(93, 165);
            this.ePostNr.MaxLength = 10;
            this.ePostNr.Name = "ePostNr";
            this.ePostNr.ReadOnly = true;
            this.ePostNr.Size = new System.Drawing.Size(93, 21);
            this.ePostNr.TabIndex = 70;
            this.ePostNr.Tag = "Generalt - Post nr.";
            // 
            // eAdresse2
            // 
            appearance32.BackColor = System.Drawing.Color.White;
            this.eAdresse2.Appearance = appearance32;
            this.eAdresse2.BackColor = System.Drawing.Color.White;
            this.eAdresse2.Location = new System.Drawing.Point(93, 138);
            this.eAdresse2.MaxLength = 100;
            this.eAdresse2.Name = "eAdresse2";
            this.eAdresse2.ReadOnly = true;
            this.eAdresse2.Size = new System.Drawing.Size(260, 21);
            this.eAdresse2.TabIndex = 60;
            this.eAdresse2.Tag = "Generalt - Adresse 2";
            // 
            // eAdresse1
            // 
            appearance33.BackColor = System.Drawing.Color.White;
            this.eAdresse1.Appearance = appearance33;
            this.eAdresse1.BackColor = System.Drawing.Color.White;
            this.eAdresse1.Location = new System.Drawing.Point(93, 111);
            this.eAdresse1.MaxLength = 100;
            this.eAdresse1.Name = "eAdresse1";
            this.eAdresse1.ReadOnly = true;
            this.eAdresse1.Size = new System.Drawing.Size(260, 21);
            this.eAdresse1.TabIndex = 50;
            this.eAdresse1.Tag = "Generalt - Adresse 1";
            // 
            // eCVRNr
            // 
            appearance34.BackColor = System.Drawing.Color.White;
            this.eCVRNr.Appearance = appearance34;
            this.eCVRNr.BackColor = System.Drawing.Color.White;
            this.eCVRNr.Location = new System.Drawing.Point(93, 30);
            this.eCVRNr.MaxLength = 50;
            this.eCVRNr.Name = "eCVRNr";
            this.eCVRNr.ReadOnly = true;
            this.eCVRNr.Size = new System.Drawing.Size(93, 21);
            this.eCVRNr.TabIndex = 20;
            this.eCVRNr.Tag = "Generalt - CVR-Nr";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(20, 35);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(46, 13);
            this.label28.TabIndex = 45;
            this.label28.Text = "CVR-Nr:";
            // 
            // tbDebitorNr
            // 
            appearance35.BackColor = System.Drawing.Color.White;
            appearance35.BackColorDisabled = System.Drawing.Color.White;
            appearance35.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance35.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance35.TextHAlignAsString = "Right";
            this.tbDebitorNr.Appearance = appearance35;
            this.tbDebitorNr.BackColor = System.Drawing.Color.White;
            this.tbDebitorNr.Location = new System.Drawing.Point(93, 57);
            this.tbDebitorNr.Name = "tbDebitorNr";
            this.tbDebitorNr.ReadOnly = true;
            this.tbDebitorNr.Size = new System.Drawing.Size(93, 21);
            this.tbDebitorNr.TabIndex = 30;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(20, 88);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(31, 13);
            this.label32.TabIndex = 32;
            this.label32.Text = "ATT:";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(20, 250);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(67, 13);
            this.label33.TabIndex = 31;
            this.label33.Text = "Hjemmeside:";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(20, 223);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(35, 13);
            this.label34.TabIndex = 30;
            this.label34.Text = "Email:";
            // 
            // label142
            // 
            this.label142.AutoSize = true;
            this.label142.Location = new System.Drawing.Point(18, 61);
            this.label142.Name = "label142";
            this.label142.Size = new System.Drawing.Size(52, 13);
            this.label142.TabIndex = 582;
            this.label142.Text = "DebitorNr";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(20, 196);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(46, 13);
            this.label35.TabIndex = 29;
            this.label35.Text = "Telefon:";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(205, 169);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(22, 13);
            this.label36.TabIndex = 28;
            this.label36.Text = "By:";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(20, 169);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(46, 13);
            this.label37.TabIndex = 27;
            this.label37.Text = "Post nr.:";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(20, 142);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(57, 13);
            this.label38.TabIndex = 26;
            this.label38.Text = "Adresse 2:";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(20, 115);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(57, 13);
            this.label39.TabIndex = 25;
            this.label39.Text = "Adresse 1:";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.pDebKontakt);
            this.ultraTabPageControl3.Controls.Add(this.gridLinjer);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(1065, 891);
            // 
            // pDebKontakt
            // 
            this.pDebKontakt.AutoScroll = true;
            this.pDebKontakt.Controls.Add(this.ultraGroupBox2);
            this.pDebKontakt.Controls.Add(this.gbAbbLine);
            this.pDebKontakt.Controls.Add(this.gb_line);
            this.pDebKontakt.Controls.Add(this.gb_extra);
            this.pDebKontakt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pDebKontakt.Location = new System.Drawing.Point(0, 246);
            this.pDebKontakt.Name = "pDebKontakt";
            this.pDebKontakt.Size = new System.Drawing.Size(1065, 645);
            this.pDebKontakt.TabIndex = 9;
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.tbx_line_description);
            this.ultraGroupBox2.Location = new System.Drawing.Point(831, 292);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(310, 161);
            this.ultraGroupBox2.TabIndex = 663;
            this.ultraGroupBox2.Text = "Eksempel af linje beskrivelsen";
            // 
            // tbx_line_description
            // 
            this.tbx_line_description.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbx_line_description.Location = new System.Drawing.Point(3, 16);
            this.tbx_line_description.Multiline = true;
            this.tbx_line_description.Name = "tbx_line_description";
            this.tbx_line_description.ReadOnly = true;
            this.tbx_line_description.Size = new System.Drawing.Size(304, 142);
            this.tbx_line_description.TabIndex = 654;
            // 
            // gbAbbLine
            // 
            this.gbAbbLine.Controls.Add(this.rdo_period_direction);
            this.gbAbbLine.Controls.Add(this.btn_line_text_popup);
            this.gbAbbLine.Controls.Add(this.label30);
            this.gbAbbLine.Controls.Add(this.cbPrintPeriodText);
            this.gbAbbLine.Controls.Add(this.cbPrintTypeText);
            this.gbAbbLine.Controls.Add(this.cbPrintTextLine);
            this.gbAbbLine.Controls.Add(this.label27);
            this.gbAbbLine.Controls.Add(this.label26);
            this.gbAbbLine.Controls.Add(this.tbTypeVareNr);
            this.gbAbbLine.Controls.Add(this.cbPriceFromVare);
            this.gbAbbLine.Controls.Add(this.label24);
            this.gbAbbLine.Controls.Add(this.tbVareNummer);
            this.gbAbbLine.Controls.Add(this.cbType);
            this.gbAbbLine.Controls.Add(this.cbInterval);
            this.gbAbbLine.Controls.Add(this.label18);
            this.gbAbbLine.Controls.Add(this.tbTekst);
            this.gbAbbLine.Controls.Add(this.label19);
            this.gbAbbLine.Controls.Add(this.tbSlut);
            this.gbAbbLine.Controls.Add(this.label17);
            this.gbAbbLine.Controls.Add(this.tbStart);
            this.gbAbbLine.Controls.Add(this.label16);
            this.gbAbbLine.Controls.Add(this.label8);
            this.gbAbbLine.Controls.Add(this.label6);
            this.gbAbbLine.Controls.Add(this.tbLAbbNr);
            this.gbAbbLine.Controls.Add(this.label41);
            this.gbAbbLine.Controls.Add(this.ultraLabel1);
            this.gbAbbLine.Location = new System.Drawing.Point(13, 0);
            this.gbAbbLine.Name = "gbAbbLine";
            this.gbAbbLine.Size = new System.Drawing.Size(812, 286);
            this.gbAbbLine.TabIndex = 557;
            this.gbAbbLine.Text = "Linje";
            // 
            // rdo_period_direction
            // 
            this.rdo_period_direction.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.rdo_period_direction.CheckedIndex = 0;
            this.rdo_period_direction.Enabled = false;
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = "forward";
            valueListItem1.DisplayText = "Fremadrettet";
            valueListItem2.DataValue = "backward";
            valueListItem2.DisplayText = "Bagudrettet";
            this.rdo_period_direction.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.rdo_period_direction.ItemSpacingVertical = 5;
            this.rdo_period_direction.Location = new System.Drawing.Point(502, 115);
            this.rdo_period_direction.Name = "rdo_period_direction";
            this.rdo_period_direction.Size = new System.Drawing.Size(96, 36);
            this.rdo_period_direction.TabIndex = 100;
            this.rdo_period_direction.Text = "Fremadrettet";
            this.rdo_period_direction.ValueChanged += new System.EventHandler(this.rdo_period_direction_ValueChanged);
            // 
            // btn_line_text_popup
            // 
            appearance36.Image = global::Landaro.ABB.Properties.Resources.popup_dialog;
            appearance36.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.btn_line_text_popup.Appearance = appearance36;
            this.btn_line_text_popup.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.btn_line_text_popup.Enabled = false;
            this.btn_line_text_popup.Location = new System.Drawing.Point(444, 236);
            this.btn_line_text_popup.Margin = new System.Windows.Forms.Padding(0);
            this.btn_line_text_popup.Name = "btn_line_text_popup";
            this.btn_line_text_popup.Size = new System.Drawing.Size(25, 19);
            this.btn_line_text_popup.TabIndex = 661;
            ultraToolTipInfo1.ToolTipText = "Rediger tekst i popup";
            this.Tool_tip.SetUltraToolTip(this.btn_line_text_popup, ultraToolTipInfo1);
            this.btn_line_text_popup.Click += new System.EventHandler(this.btn_line_text_popup_Click);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(11, 129);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(42, 13);
            this.label30.TabIndex = 660;
            this.label30.Text = "Interval";
            // 
            // cbPrintPeriodText
            // 
            this.cbPrintPeriodText.AutoSize = true;
            this.cbPrintPeriodText.BackColor = System.Drawing.Color.Transparent;
            this.cbPrintPeriodText.BackColorInternal = System.Drawing.Color.Transparent;
            this.cbPrintPeriodText.Enabled = false;
            this.cbPrintPeriodText.Location = new System.Drawing.Point(502, 70);
            this.cbPrintPeriodText.Name = "cbPrintPeriodText";
            this.cbPrintPeriodText.Size = new System.Drawing.Size(166, 17);
            this.cbPrintPeriodText.TabIndex = 90;
            this.cbPrintPeriodText.Text = "Print periode dato i tekst linje";
            this.cbPrintPeriodText.UseAppStyling = false;
            this.cbPrintPeriodText.CheckedChanged += new System.EventHandler(this.cbPrintPeriodText_CheckedChanged);
            // 
            // cbPrintTypeText
            // 
            this.cbPrintTypeText.AutoSize = true;
            this.cbPrintTypeText.BackColor = System.Drawing.Color.Transparent;
            this.cbPrintTypeText.BackColorInternal = System.Drawing.Color.Transparent;
            this.cbPrintTypeText.Enabled = false;
            this.cbPrintTypeText.Location = new System.Drawing.Point(502, 47);
            this.cbPrintTypeText.Name = "cbPrintTypeText";
            this.cbPrintTypeText.Size = new System.Drawing.Size(167, 17);
            this.cbPrintTypeText.TabIndex = 80;
            this.cbPrintTypeText.Text = "Print interval tekst i tekst linje";
            this.cbPrintTypeText.UseAppStyling = false;
            this.cbPrintTypeText.CheckedChanged += new System.EventHandler(this.cbPrintTypeText_CheckedChanged);
            // 
            // cbPrintTextLine
            // 
            this.cbPrintTextLine.AutoSize = true;
            this.cbPrintTextLine.BackColor = System.Drawing.Color.Transparent;
            this.cbPrintTextLine.BackColorInternal = System.Drawing.Color.Transparent;
            this.cbPrintTextLine.Enabled = false;
            this.cbPrintTextLine.Location = new System.Drawing.Point(485, 26);
            this.cbPrintTextLine.Name = "cbPrintTextLine";
            this.cbPrintTextLine.Size = new System.Drawing.Size(169, 17);
            this.cbPrintTextLine.TabIndex = 70;
            this.cbPrintTextLine.Text = "Print tekst linje før denne linje";
            this.cbPrintTextLine.UseAppStyling = false;
            this.cbPrintTextLine.CheckedChanged += new System.EventHandler(this.cbPrintTextLine_CheckedChanged);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(115, 159);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(53, 13);
            this.label27.TabIndex = 654;
            this.label27.Text = "Start dato";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(12, 78);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(85, 13);
            this.label26.TabIndex = 653;
            this.label26.Text = "Varenr. fra typen";
            // 
            // tbTypeVareNr
            // 
            appearance37.TextHAlignAsString = "Right";
            this.tbTypeVareNr.Appearance = appearance37;
            this.tbTypeVareNr.Enabled = false;
            this.tbTypeVareNr.Location = new System.Drawing.Point(118, 76);
            this.tbTypeVareNr.Name = "tbTypeVareNr";
            this.tbTypeVareNr.ReadOnly = true;
            this.tbTypeVareNr.Size = new System.Drawing.Size(156, 21);
            this.tbTypeVareNr.TabIndex = 15;
            this.tbTypeVareNr.TabStop = false;
            // 
            // cbPriceFromVare
            // 
            this.cbPriceFromVare.AutoSize = true;
            this.cbPriceFromVare.BackColor = System.Drawing.Color.Transparent;
            this.cbPriceFromVare.BackColorInternal = System.Drawing.Color.Transparent;
            this.cbPriceFromVare.Enabled = false;
            this.cbPriceFromVare.Location = new System.Drawing.Point(485, 212);
            this.cbPriceFromVare.Name = "cbPriceFromVare";
            this.cbPriceFromVare.Size = new System.Drawing.Size(161, 17);
            this.cbPriceFromVare.TabIndex = 110;
            this.cbPriceFromVare.Text = "Pris hentes fra varenummer";
            this.cbPriceFromVare.UseAppStyling = false;
            this.cbPriceFromVare.CheckedChanged += new System.EventHandler(this.cbPriceFromVare_CheckedChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(12, 210);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(90, 13);
            this.label24.TabIndex = 651;
            this.label24.Text = "Varenr.( F5=Søg )";
            // 
            // tbVareNummer
            // 
            appearance38.BackColor = System.Drawing.Color.White;
            appearance38.BackColorDisabled = System.Drawing.Color.White;
            appearance38.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance38.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance38.TextHAlignAsString = "Right";
            this.tbVareNummer.Appearance = appearance38;
            this.tbVareNummer.BackColor = System.Drawing.Color.White;
            this.tbVareNummer.Location = new System.Drawing.Point(118, 209);
            this.tbVareNummer.Name = "tbVareNummer";
            this.tbVareNummer.ReadOnly = true;
            this.tbVareNummer.Size = new System.Drawing.Size(189, 21);
            this.tbVareNummer.TabIndex = 50;
            this.tbVareNummer.ValueChanged += new System.EventHandler(this.tbVareNummer_ValueChanged);
            this.tbVareNummer.Enter += new System.EventHandler(this.tbVareNummer_Enter);
            this.tbVareNummer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbVareNummer_KeyDown);
            this.tbVareNummer.Leave += new System.EventHandler(this.tbVareNummer_Leave);
            // 
            // cbType
            // 
            appearance39.BackColor = System.Drawing.Color.White;
            this.cbType.Appearance = appearance39;
            this.cbType.BackColor = System.Drawing.Color.White;
            this.cbType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbType.Enabled = false;
            valueListItem3.DataValue = "ValueListItem0";
            valueListItem3.DisplayText = "TEST 1";
            valueListItem4.DataValue = "ValueListItem1";
            valueListItem4.DisplayText = "TEST 2";
            valueListItem5.DataValue = "ValueListItem2";
            valueListItem5.DisplayText = "TEST 3";
            this.cbType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4,
            valueListItem5});
            this.cbType.LimitToList = true;
            this.cbType.Location = new System.Drawing.Point(118, 49);
            this.cbType.Name = "cbType";
            this.cbType.ReadOnly = true;
            this.cbType.Size = new System.Drawing.Size(317, 21);
            this.cbType.TabIndex = 10;
            this.cbType.SelectionChangeCommitted += new System.EventHandler(this.cbType_SelectionChangeCommitted);
            this.cbType.ValueChanged += new System.EventHandler(this.cbType_ValueChanged);
            this.cbType.Enter += new System.EventHandler(this.cbType_Enter);
            this.cbType.Leave += new System.EventHandler(this.cbType_Leave);
            // 
            // cbInterval
            // 
            appearance40.BackColor = System.Drawing.Color.White;
            this.cbInterval.Appearance = appearance40;
            this.cbInterval.BackColor = System.Drawing.Color.White;
            this.cbInterval.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbInterval.Enabled = false;
            valueListItem6.DataValue = "ValueListItem0";
            valueListItem6.DisplayText = "TEST 1";
            valueListItem7.DataValue = "ValueListItem1";
            valueListItem7.DisplayText = "TEST 2";
            valueListItem8.DataValue = "ValueListItem2";
            valueListItem8.DisplayText = "TEST 3";
            this.cbInterval.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem6,
            valueListItem7,
            valueListItem8});
            this.cbInterval.LimitToList = true;
            this.cbInterval.Location = new System.Drawing.Point(118, 128);
            this.cbInterval.Name = "cbInterval";
            this.cbInterval.ReadOnly = true;
            this.cbInterval.Size = new System.Drawing.Size(155, 21);
            this.cbInterval.TabIndex = 20;
            this.cbInterval.ValueChanged += new System.EventHandler(this.cbInterval_ValueChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(12, 237);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(73, 13);
            this.label18.TabIndex = 645;
            this.label18.Text = "Varelinje tekst";
            // 
            // tbTekst
            // 
            appearance41.BackColor = System.Drawing.Color.White;
            appearance41.BackColorDisabled = System.Drawing.Color.White;
            appearance41.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance41.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance41.TextHAlignAsString = "Left";
            this.tbTekst.Appearance = appearance41;
            this.tbTekst.BackColor = System.Drawing.Color.White;
            this.tbTekst.Location = new System.Drawing.Point(118, 236);
            this.tbTekst.Name = "tbTekst";
            this.tbTekst.ReadOnly = true;
            this.tbTekst.Size = new System.Drawing.Size(317, 21);
            this.tbTekst.TabIndex = 60;
            this.tbTekst.ValueChanged += new System.EventHandler(this.tbTekst_ValueChanged);
            this.tbTekst.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbTekst_KeyDown);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label19.Location = new System.Drawing.Point(12, 109);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(69, 13);
            this.label19.TabIndex = 631;
            this.label19.Text = "Opkræves:";
            // 
            // tbSlut
            // 
            appearance42.BackColor = System.Drawing.Color.White;
            this.tbSlut.Appearance = appearance42;
            this.tbSlut.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.tbSlut.BackColor = System.Drawing.Color.White;
            this.tbSlut.DateTime = new System.DateTime(2013, 4, 27, 0, 0, 0, 0);
            this.tbSlut.Location = new System.Drawing.Point(181, 182);
            this.tbSlut.Name = "tbSlut";
            this.tbSlut.NullText = "00-00-0000";
            this.tbSlut.ReadOnly = true;
            this.tbSlut.Size = new System.Drawing.Size(92, 21);
            this.tbSlut.TabIndex = 40;
            this.tbSlut.Value = new System.DateTime(2013, 4, 27, 0, 0, 0, 0);
            this.tbSlut.ValueChanged += new System.EventHandler(this.tbSlut_ValueChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(115, 186);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(49, 13);
            this.label17.TabIndex = 627;
            this.label17.Text = "Slut dato";
            // 
            // tbStart
            // 
            appearance43.BackColor = System.Drawing.Color.White;
            this.tbStart.Appearance = appearance43;
            this.tbStart.BackColor = System.Drawing.Color.White;
            this.tbStart.DateTime = new System.DateTime(2013, 4, 27, 0, 0, 0, 0);
            this.tbStart.Location = new System.Drawing.Point(181, 155);
            this.tbStart.Name = "tbStart";
            this.tbStart.ReadOnly = true;
            this.tbStart.Size = new System.Drawing.Size(92, 21);
            this.tbStart.TabIndex = 30;
            this.tbStart.Value = new System.DateTime(2013, 4, 27, 0, 0, 0, 0);
            this.tbStart.ValueChanged += new System.EventHandler(this.tbStart_ValueChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 158);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(43, 13);
            this.label16.TabIndex = 625;
            this.label16.Text = "Periode";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 50);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(31, 13);
            this.label8.TabIndex = 612;
            this.label8.Text = "Type";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 23);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(46, 13);
            this.label6.TabIndex = 610;
            this.label6.Text = "Abb. Nr.";
            // 
            // tbLAbbNr
            // 
            appearance44.BackColor = System.Drawing.Color.White;
            appearance44.BackColorDisabled = System.Drawing.Color.White;
            appearance44.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance44.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance44.TextHAlignAsString = "Right";
            this.tbLAbbNr.Appearance = appearance44;
            this.tbLAbbNr.BackColor = System.Drawing.Color.White;
            this.tbLAbbNr.Enabled = false;
            this.tbLAbbNr.Location = new System.Drawing.Point(118, 22);
            this.tbLAbbNr.Name = "tbLAbbNr";
            this.tbLAbbNr.ReadOnly = true;
            this.tbLAbbNr.Size = new System.Drawing.Size(91, 21);
            this.tbLAbbNr.TabIndex = 5;
            this.tbLAbbNr.TabStop = false;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(118, 258);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(152, 13);
            this.label41.TabIndex = 662;
            this.label41.Text = "Ctrl+F for at hente en fast tekst";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(485, 97);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(100, 23);
            this.ultraLabel1.TabIndex = 664;
            this.ultraLabel1.Text = "Køre abonnement:";
            // 
            // gb_line
            // 
            this.gb_line.Controls.Add(this.Lbl_CostPrice);
            this.gb_line.Controls.Add(this.Lbl_Ialt);
            this.gb_line.Controls.Add(this.Lbl_Pris);
            this.gb_line.Controls.Add(this.label31);
            this.gb_line.Controls.Add(this.label20);
            this.gb_line.Controls.Add(this.label9);
            this.gb_line.Controls.Add(this.tbCostPrice);
            this.gb_line.Controls.Add(this.label12);
            this.gb_line.Controls.Add(this.label29);
            this.gb_line.Controls.Add(this.label13);
            this.gb_line.Controls.Add(this.label14);
            this.gb_line.Controls.Add(this.label15);
            this.gb_line.Controls.Add(this.tbAntal);
            this.gb_line.Controls.Add(this.tbPris);
            this.gb_line.Controls.Add(this.tbRabat);
            this.gb_line.Controls.Add(this.tbIalt);
            this.gb_line.Controls.Add(this.tbDesc);
            this.gb_line.Location = new System.Drawing.Point(13, 292);
            this.gb_line.Name = "gb_line";
            this.gb_line.Size = new System.Drawing.Size(812, 161);
            this.gb_line.TabIndex = 662;
            this.gb_line.Text = "Vare";
            // 
            // Lbl_CostPrice
            // 
            appearance45.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(173)))), ((int)(((byte)(179)))));
            appearance45.TextHAlignAsString = "Right";
            appearance45.TextVAlignAsString = "Middle";
            this.Lbl_CostPrice.Appearance = appearance45;
            this.Lbl_CostPrice.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this.Lbl_CostPrice.Location = new System.Drawing.Point(613, 127);
            this.Lbl_CostPrice.Name = "Lbl_CostPrice";
            this.Lbl_CostPrice.Size = new System.Drawing.Size(80, 21);
            this.Lbl_CostPrice.TabIndex = 670;
            this.Lbl_CostPrice.Text = "Pris";
            // 
            // Lbl_Ialt
            // 
            appearance46.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(173)))), ((int)(((byte)(179)))));
            appearance46.TextHAlignAsString = "Right";
            appearance46.TextVAlignAsString = "Middle";
            this.Lbl_Ialt.Appearance = appearance46;
            this.Lbl_Ialt.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this.Lbl_Ialt.Location = new System.Drawing.Point(699, 70);
            this.Lbl_Ialt.Name = "Lbl_Ialt";
            this.Lbl_Ialt.Size = new System.Drawing.Size(100, 21);
            this.Lbl_Ialt.TabIndex = 669;
            this.Lbl_Ialt.Text = "I alt";
            // 
            // Lbl_Pris
            // 
            appearance47.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(173)))), ((int)(((byte)(179)))));
            appearance47.TextHAlignAsString = "Right";
            appearance47.TextVAlignAsString = "Middle";
            this.Lbl_Pris.Appearance = appearance47;
            this.Lbl_Pris.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this.Lbl_Pris.Location = new System.Drawing.Point(527, 70);
            this.Lbl_Pris.Name = "Lbl_Pris";
            this.Lbl_Pris.Size = new System.Drawing.Size(80, 21);
            this.Lbl_Pris.TabIndex = 667;
            this.Lbl_Pris.Text = "Pris";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(583, 111);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(24, 13);
            this.label31.TabIndex = 660;
            this.label31.Text = "Pris";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(14, 43);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(49, 13);
            this.label20.TabIndex = 648;
            this.label20.Text = "Salgspris";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(115, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(93, 13);
            this.label9.TabIndex = 615;
            this.label9.Text = "Ekstra beskrivelse";
            // 
            // tbCostPrice
            // 
            appearance48.BackColor = System.Drawing.Color.White;
            appearance48.ForeColor = System.Drawing.Color.DarkGreen;
            appearance48.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tbCostPrice.Appearance = appearance48;
            this.tbCostPrice.BackColor = System.Drawing.Color.White;
            this.tbCostPrice.Location = new System.Drawing.Point(527, 127);
            this.tbCostPrice.MaskInput = "{double:-6.2}";
            this.tbCostPrice.Name = "tbCostPrice";
            this.tbCostPrice.Nullable = true;
            this.tbCostPrice.NullText = "0";
            this.tbCostPrice.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbCostPrice.PromptChar = ' ';
            this.tbCostPrice.ReadOnly = true;
            this.tbCostPrice.Size = new System.Drawing.Size(80, 21);
            this.tbCostPrice.TabIndex = 60;
            this.tbCostPrice.UseAppStyling = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(438, 23);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(31, 13);
            this.label12.TabIndex = 617;
            this.label12.Text = "Antal";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(14, 131);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(44, 13);
            this.label29.TabIndex = 659;
            this.label29.Text = "Kostpris";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(583, 23);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(24, 13);
            this.label13.TabIndex = 619;
            this.label13.Text = "Pris";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(678, 24);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(15, 13);
            this.label14.TabIndex = 621;
            this.label14.Text = "%";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(775, 24);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(24, 13);
            this.label15.TabIndex = 623;
            this.label15.Text = "I alt";
            // 
            // tbAntal
            // 
            appearance49.BackColor = System.Drawing.Color.White;
            appearance49.ForeColor = System.Drawing.Color.DarkGreen;
            appearance49.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tbAntal.Appearance = appearance49;
            this.tbAntal.BackColor = System.Drawing.Color.White;
            this.tbAntal.Location = new System.Drawing.Point(441, 40);
            this.tbAntal.MaskInput = "{double:-6.2}";
            this.tbAntal.Name = "tbAntal";
            this.tbAntal.Nullable = true;
            this.tbAntal.NullText = "0";
            this.tbAntal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbAntal.PromptChar = ' ';
            this.tbAntal.ReadOnly = true;
            this.tbAntal.Size = new System.Drawing.Size(80, 21);
            this.tbAntal.TabIndex = 20;
            this.tbAntal.UseAppStyling = false;
            this.tbAntal.AfterExitEditMode += new System.EventHandler(this.tbPris_AfterExitEditMode);
            this.tbAntal.Enter += new System.EventHandler(this.tbx_enter);
            // 
            // tbPris
            // 
            appearance50.BackColor = System.Drawing.Color.White;
            appearance50.ForeColor = System.Drawing.Color.DarkGreen;
            appearance50.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tbPris.Appearance = appearance50;
            this.tbPris.BackColor = System.Drawing.Color.White;
            this.tbPris.Location = new System.Drawing.Point(527, 40);
            this.tbPris.MaskInput = "{double:-6.2}";
            this.tbPris.Name = "tbPris";
            this.tbPris.Nullable = true;
            this.tbPris.NullText = "0";
            this.tbPris.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbPris.PromptChar = ' ';
            this.tbPris.ReadOnly = true;
            this.tbPris.Size = new System.Drawing.Size(80, 21);
            this.tbPris.TabIndex = 30;
            this.tbPris.UseAppStyling = false;
            this.tbPris.AfterExitEditMode += new System.EventHandler(this.tbPris_AfterExitEditMode);
            this.tbPris.Enter += new System.EventHandler(this.tbx_enter);
            // 
            // tbRabat
            // 
            appearance51.BackColor = System.Drawing.Color.White;
            appearance51.ForeColor = System.Drawing.Color.DarkGreen;
            appearance51.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tbRabat.Appearance = appearance51;
            this.tbRabat.BackColor = System.Drawing.Color.White;
            this.tbRabat.Location = new System.Drawing.Point(613, 40);
            this.tbRabat.MaskInput = "{double:-6.2}";
            this.tbRabat.Name = "tbRabat";
            this.tbRabat.Nullable = true;
            this.tbRabat.NullText = "0";
            this.tbRabat.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbRabat.PromptChar = ' ';
            this.tbRabat.ReadOnly = true;
            this.tbRabat.Size = new System.Drawing.Size(80, 21);
            this.tbRabat.TabIndex = 40;
            this.tbRabat.UseAppStyling = false;
            this.tbRabat.AfterExitEditMode += new System.EventHandler(this.tbPris_AfterExitEditMode);
            this.tbRabat.Enter += new System.EventHandler(this.tbx_enter);
            // 
            // tbIalt
            // 
            appearance52.BackColor = System.Drawing.Color.White;
            appearance52.ForeColor = System.Drawing.Color.DarkGreen;
            appearance52.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tbIalt.Appearance = appearance52;
            this.tbIalt.BackColor = System.Drawing.Color.White;
            this.tbIalt.Location = new System.Drawing.Point(699, 40);
            this.tbIalt.MaskInput = "{double:-6.2}";
            this.tbIalt.Name = "tbIalt";
            this.tbIalt.Nullable = true;
            this.tbIalt.NullText = "0";
            this.tbIalt.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbIalt.PromptChar = ' ';
            this.tbIalt.ReadOnly = true;
            this.tbIalt.Size = new System.Drawing.Size(100, 21);
            this.tbIalt.TabIndex = 50;
            this.tbIalt.TabStop = false;
            this.tbIalt.UseAppStyling = false;
            this.tbIalt.Enter += new System.EventHandler(this.tbx_enter);
            // 
            // tbDesc
            // 
            appearance53.BackColor = System.Drawing.Color.White;
            appearance53.BackColorDisabled = System.Drawing.Color.White;
            appearance53.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance53.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance53.TextHAlignAsString = "Left";
            this.tbDesc.Appearance = appearance53;
            this.tbDesc.BackColor = System.Drawing.Color.White;
            this.tbDesc.Location = new System.Drawing.Point(118, 40);
            this.tbDesc.Multiline = true;
            this.tbDesc.Name = "tbDesc";
            this.tbDesc.ReadOnly = true;
            this.tbDesc.Size = new System.Drawing.Size(317, 78);
            this.tbDesc.TabIndex = 10;
            this.tbDesc.ValueChanged += new System.EventHandler(this.tbDesc_ValueChanged);
            this.tbDesc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbDesc_KeyDown);
            // 
            // gb_extra
            // 
            this.gb_extra.Controls.Add(this.label22);
            this.gb_extra.Controls.Add(this.label11);
            this.gb_extra.Controls.Add(this.label10);
            this.gb_extra.Controls.Add(this.tbLOprettet);
            this.gb_extra.Controls.Add(this.tbId);
            this.gb_extra.Controls.Add(this.tbLOprettetAf);
            this.gb_extra.Controls.Add(this.label7);
            this.gb_extra.Controls.Add(this.tbLRettet);
            this.gb_extra.Controls.Add(this.label5);
            this.gb_extra.Controls.Add(this.label4);
            this.gb_extra.Controls.Add(this.tbLRettetAf);
            this.gb_extra.Controls.Add(this.tbLastInvoice);
            this.gb_extra.Controls.Add(this.label23);
            this.gb_extra.Controls.Add(this.tbNextInvoice);
            this.gb_extra.Controls.Add(this.label25);
            this.gb_extra.Controls.Add(this.cbBetaling);
            this.gb_extra.Controls.Add(this.label21);
            this.gb_extra.Controls.Add(this.tbSaldo);
            this.gb_extra.Location = new System.Drawing.Point(831, 3);
            this.gb_extra.Name = "gb_extra";
            this.gb_extra.Size = new System.Drawing.Size(310, 283);
            this.gb_extra.TabIndex = 661;
            this.gb_extra.Text = "Info";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(13, 25);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(84, 13);
            this.label22.TabIndex = 636;
            this.label22.Text = "Sidste faktureret";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(13, 135);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(36, 13);
            this.label11.TabIndex = 584;
            this.label11.Text = "Rettet";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(13, 80);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(57, 13);
            this.label10.TabIndex = 580;
            this.label10.Text = "Oprettet d.";
            // 
            // tbLOprettet
            // 
            appearance54.BackColor = System.Drawing.Color.White;
            appearance54.BackColorDisabled = System.Drawing.Color.White;
            appearance54.ForeColor = System.Drawing.Color.Black;
            appearance54.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbLOprettet.Appearance = appearance54;
            this.tbLOprettet.BackColor = System.Drawing.Color.White;
            this.tbLOprettet.Location = new System.Drawing.Point(135, 71);
            this.tbLOprettet.Name = "tbLOprettet";
            this.tbLOprettet.ReadOnly = true;
            this.tbLOprettet.Size = new System.Drawing.Size(92, 21);
            this.tbLOprettet.TabIndex = 60;
            this.tbLOprettet.TabStop = false;
            // 
            // tbId
            // 
            appearance55.BackColor = System.Drawing.Color.White;
            appearance55.BackColorDisabled = System.Drawing.Color.White;
            appearance55.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance55.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance55.TextHAlignAsString = "Right";
            this.tbId.Appearance = appearance55;
            this.tbId.BackColor = System.Drawing.Color.White;
            this.tbId.Enabled = false;
            this.tbId.Location = new System.Drawing.Point(135, 179);
            this.tbId.Name = "tbId";
            this.tbId.ReadOnly = true;
            this.tbId.Size = new System.Drawing.Size(92, 21);
            this.tbId.TabIndex = 30;
            this.tbId.TabStop = false;
            this.tbId.Visible = false;
            // 
            // tbLOprettetAf
            // 
            appearance56.BackColor = System.Drawing.Color.White;
            appearance56.BackColorDisabled = System.Drawing.Color.White;
            appearance56.ForeColor = System.Drawing.Color.Black;
            appearance56.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbLOprettetAf.Appearance = appearance56;
            this.tbLOprettetAf.BackColor = System.Drawing.Color.White;
            this.tbLOprettetAf.Location = new System.Drawing.Point(135, 98);
            this.tbLOprettetAf.Name = "tbLOprettetAf";
            this.tbLOprettetAf.ReadOnly = true;
            this.tbLOprettetAf.Size = new System.Drawing.Size(92, 21);
            this.tbLOprettetAf.TabIndex = 70;
            this.tbLOprettetAf.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(13, 183);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(43, 13);
            this.label7.TabIndex = 586;
            this.label7.Text = "Linje ID";
            this.label7.Visible = false;
            // 
            // tbLRettet
            // 
            appearance57.BackColor = System.Drawing.Color.White;
            appearance57.BackColorDisabled = System.Drawing.Color.White;
            appearance57.ForeColor = System.Drawing.Color.Black;
            appearance57.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbLRettet.Appearance = appearance57;
            this.tbLRettet.BackColor = System.Drawing.Color.White;
            this.tbLRettet.Location = new System.Drawing.Point(135, 125);
            this.tbLRettet.Name = "tbLRettet";
            this.tbLRettet.ReadOnly = true;
            this.tbLRettet.Size = new System.Drawing.Size(92, 21);
            this.tbLRettet.TabIndex = 80;
            this.tbLRettet.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 108);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 13);
            this.label5.TabIndex = 606;
            this.label5.Text = "Oprettet af";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 162);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 13);
            this.label4.TabIndex = 607;
            this.label4.Text = "Rettet af";
            // 
            // tbLRettetAf
            // 
            appearance58.BackColor = System.Drawing.Color.White;
            appearance58.BackColorDisabled = System.Drawing.Color.White;
            appearance58.ForeColor = System.Drawing.Color.Black;
            appearance58.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbLRettetAf.Appearance = appearance58;
            this.tbLRettetAf.BackColor = System.Drawing.Color.White;
            this.tbLRettetAf.Location = new System.Drawing.Point(135, 152);
            this.tbLRettetAf.Name = "tbLRettetAf";
            this.tbLRettetAf.ReadOnly = true;
            this.tbLRettetAf.Size = new System.Drawing.Size(92, 21);
            this.tbLRettetAf.TabIndex = 90;
            this.tbLRettetAf.TabStop = false;
            // 
            // tbLastInvoice
            // 
            appearance59.BackColor = System.Drawing.Color.White;
            this.tbLastInvoice.Appearance = appearance59;
            this.tbLastInvoice.BackColor = System.Drawing.Color.White;
            this.tbLastInvoice.DateTime = new System.DateTime(2013, 4, 27, 0, 0, 0, 0);
            this.tbLastInvoice.Location = new System.Drawing.Point(135, 15);
            this.tbLastInvoice.Name = "tbLastInvoice";
            this.tbLastInvoice.NullText = "00-00-0000";
            this.tbLastInvoice.ReadOnly = true;
            this.tbLastInvoice.Size = new System.Drawing.Size(92, 21);
            this.tbLastInvoice.TabIndex = 10;
            this.tbLastInvoice.TabStop = false;
            this.tbLastInvoice.Value = new System.DateTime(2013, 4, 27, 0, 0, 0, 0);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(13, 51);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(75, 13);
            this.label23.TabIndex = 638;
            this.label23.Text = "Næste faktura";
            // 
            // tbNextInvoice
            // 
            appearance60.BackColor = System.Drawing.Color.White;
            this.tbNextInvoice.Appearance = appearance60;
            this.tbNextInvoice.BackColor = System.Drawing.Color.White;
            this.tbNextInvoice.DateTime = new System.DateTime(2013, 4, 27, 0, 0, 0, 0);
            this.tbNextInvoice.Location = new System.Drawing.Point(135, 42);
            this.tbNextInvoice.Name = "tbNextInvoice";
            this.tbNextInvoice.NullText = "00-00-0000";
            this.tbNextInvoice.ReadOnly = true;
            this.tbNextInvoice.Size = new System.Drawing.Size(92, 21);
            this.tbNextInvoice.TabIndex = 20;
            this.tbNextInvoice.TabStop = false;
            this.tbNextInvoice.Value = new System.DateTime(2013, 4, 27, 0, 0, 0, 0);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(13, 228);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(34, 13);
            this.label25.TabIndex = 642;
            this.label25.Text = "Saldo";
            this.label25.Visible = false;
            // 
            // cbBetaling
            // 
            appearance61.BackColor = System.Drawing.Color.White;
            this.cbBetaling.Appearance = appearance61;
            this.cbBetaling.BackColor = System.Drawing.Color.White;
            this.cbBetaling.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem9.DataValue = "ValueListItem0";
            valueListItem9.DisplayText = "TEST 1";
            valueListItem10.DataValue = "ValueListItem1";
            valueListItem10.DisplayText = "TEST 2";
            valueListItem11.DataValue = "ValueListItem2";
            valueListItem11.DisplayText = "TEST 3";
            this.cbBetaling.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem9,
            valueListItem10,
            valueListItem11});
            this.cbBetaling.LimitToList = true;
            this.cbBetaling.Location = new System.Drawing.Point(135, 201);
            this.cbBetaling.Name = "cbBetaling";
            this.cbBetaling.ReadOnly = true;
            this.cbBetaling.Size = new System.Drawing.Size(92, 21);
            this.cbBetaling.TabIndex = 40;
            this.cbBetaling.Visible = false;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(13, 205);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(45, 13);
            this.label21.TabIndex = 649;
            this.label21.Text = "Betaling";
            this.label21.Visible = false;
            // 
            // tbSaldo
            // 
            appearance62.BackColor = System.Drawing.Color.White;
            appearance62.BackColorDisabled = System.Drawing.Color.White;
            appearance62.ForeColor = System.Drawing.Color.Black;
            appearance62.ForeColorDisabled = System.Drawing.Color.Black;
            appearance62.TextHAlignAsString = "Right";
            this.tbSaldo.Appearance = appearance62;
            this.tbSaldo.BackColor = System.Drawing.Color.White;
            this.tbSaldo.Location = new System.Drawing.Point(135, 223);
            this.tbSaldo.Name = "tbSaldo";
            this.tbSaldo.ReadOnly = true;
            this.tbSaldo.Size = new System.Drawing.Size(92, 21);
            this.tbSaldo.TabIndex = 50;
            this.tbSaldo.Visible = false;
            // 
            // gridLinjer
            // 
            this.gridLinjer.AllowDrop = true;
            this.gridLinjer.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridLinjer.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridLinjer.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridLinjer.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridLinjer.DisplayLayout.GroupByBox.Hidden = true;
            this.gridLinjer.DisplayLayout.MaxColScrollRegions = 1;
            this.gridLinjer.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridLinjer.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gridLinjer.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridLinjer.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridLinjer.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridLinjer.DisplayLayout.Override.CellPadding = 0;
            this.gridLinjer.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridLinjer.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridLinjer.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridLinjer.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridLinjer.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridLinjer.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridLinjer.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.gridLinjer.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridLinjer.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridLinjer.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridLinjer.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridLinjer.Location = new System.Drawing.Point(0, 0);
            this.gridLinjer.Name = "gridLinjer";
            this.gridLinjer.Size = new System.Drawing.Size(1065, 246);
            this.gridLinjer.TabIndex = 8;
            this.gridLinjer.Text = "ultraGrid1";
            this.gridLinjer.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridLinjer_InitializeLayout);
            this.gridLinjer.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridLinjer_InitializeRow);
            this.gridLinjer.AfterRowActivate += new System.EventHandler(this.gridLinjer_AfterRowActivate);
            this.gridLinjer.SelectionDrag += new System.ComponentModel.CancelEventHandler(this.gridLinjer_SelectionDrag);
            this.gridLinjer.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.gridLinjer_BeforeColumnChooserDisplayed);
            this.gridLinjer.DragDrop += new System.Windows.Forms.DragEventHandler(this.gridLinjer_DragDrop);
            this.gridLinjer.DragOver += new System.Windows.Forms.DragEventHandler(this.gridLinjer_DragOver);
            this.gridLinjer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridLinjer_KeyDown);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.grid_notes);
            this.ultraTabPageControl4.Controls.Add(this.ultraGroupBox1);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(1276, 702);
            // 
            // grid_notes
            // 
            this.grid_notes.AllowDrop = true;
            this.grid_notes.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.grid_notes.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_notes.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_notes.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.grid_notes.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            this.grid_notes.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.AlwaysShowCellDisplayValue;
            this.grid_notes.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_notes.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_notes.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_notes.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_notes.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.grid_notes.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinBand;
            this.grid_notes.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Synchronized;
            this.grid_notes.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinBand;
            this.grid_notes.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_notes.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_notes.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_notes.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grid_notes.DisplayLayout.Override.CellPadding = 0;
            this.grid_notes.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_notes.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_notes.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.grid_notes.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_notes.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.grid_notes.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_notes.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.grid_notes.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_notes.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_notes.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_notes.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_notes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_notes.Location = new System.Drawing.Point(0, 0);
            this.grid_notes.Name = "grid_notes";
            this.grid_notes.Size = new System.Drawing.Size(1276, 592);
            this.grid_notes.TabIndex = 22;
            this.grid_notes.TabStop = false;
            this.grid_notes.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_notes_InitializeLayout);
            this.grid_notes.AfterRowActivate += new System.EventHandler(this.grid_notes_AfterRowActivate);
            this.grid_notes.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grid_notes_AfterRowUpdate);
            this.grid_notes.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grid_notes_BeforeRowActivate);
            this.grid_notes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_notes_KeyDown);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.tbx_full_text);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 592);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(1276, 110);
            this.ultraGroupBox1.TabIndex = 23;
            // 
            // tbx_full_text
            // 
            this.tbx_full_text.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbx_full_text.Location = new System.Drawing.Point(6, 6);
            this.tbx_full_text.Multiline = true;
            this.tbx_full_text.Name = "tbx_full_text";
            this.tbx_full_text.ReadOnly = true;
            this.tbx_full_text.Size = new System.Drawing.Size(1264, 98);
            this.tbx_full_text.TabIndex = 118;
            this.tbx_full_text.Tag = "Generalt - Kassekladde linje tekst";
            this.tbx_full_text.UseAppStyling = false;
            // 
            // AbbCard_Fill_Panel
            // 
            // 
            // AbbCard_Fill_Panel.ClientArea
            // 
            this.AbbCard_Fill_Panel.ClientArea.Controls.Add(this.mcTab);
            this.AbbCard_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.AbbCard_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AbbCard_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.AbbCard_Fill_Panel.Name = "AbbCard_Fill_Panel";
            this.AbbCard_Fill_Panel.Size = new System.Drawing.Size(1069, 917);
            this.AbbCard_Fill_Panel.TabIndex = 0;
            // 
            // mcTab
            // 
            this.mcTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.mcTab.Controls.Add(this.ultraTabPageControl1);
            this.mcTab.Controls.Add(this.ultraTabPageControl2);
            this.mcTab.Controls.Add(this.ultraTabPageControl3);
            this.mcTab.Controls.Add(this.ultraTabPageControl4);
            this.mcTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcTab.Location = new System.Drawing.Point(0, 0);
            this.mcTab.Margin = new System.Windows.Forms.Padding(4);
            this.mcTab.Name = "mcTab";
            this.mcTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.mcTab.Size = new System.Drawing.Size(1069, 917);
            this.mcTab.TabIndex = 14;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Generelt";
            ultraTab5.TabPage = this.ultraTabPageControl3;
            ultraTab5.Text = "Linjer";
            ultraTab6.TabPage = this.ultraTabPageControl4;
            ultraTab6.Text = "Note";
            this.mcTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab5,
            ultraTab6});
            this.mcTab.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tcAbbCards_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1065, 891);
            // 
            // _AbbKart_Toolbars_Dock_Area_Left
            // 
            this._AbbKart_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbKart_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AbbKart_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._AbbKart_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbKart_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._AbbKart_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._AbbKart_Toolbars_Dock_Area_Left.Name = "_AbbKart_Toolbars_Dock_Area_Left";
            this._AbbKart_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 917);
            this._AbbKart_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _AbbKart_Toolbars_Dock_Area_Right
            // 
            this._AbbKart_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbKart_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AbbKart_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._AbbKart_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbKart_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._AbbKart_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1077, 55);
            this._AbbKart_Toolbars_Dock_Area_Right.Name = "_AbbKart_Toolbars_Dock_Area_Right";
            this._AbbKart_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 917);
            this._AbbKart_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _AbbKart_Toolbars_Dock_Area_Top
            // 
            this._AbbKart_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbKart_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AbbKart_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._AbbKart_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbKart_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._AbbKart_Toolbars_Dock_Area_Top.Name = "_AbbKart_Toolbars_Dock_Area_Top";
            this._AbbKart_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1085, 55);
            this._AbbKart_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _AbbKart_Toolbars_Dock_Area_Bottom
            // 
            this._AbbKart_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbKart_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AbbKart_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._AbbKart_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbKart_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._AbbKart_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 972);
            this._AbbKart_Toolbars_Dock_Area_Bottom.Name = "_AbbKart_Toolbars_Dock_Area_Bottom";
            this._AbbKart_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1085, 8);
            this._AbbKart_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // val_Lines
            // 
            this.val_Lines.Validating += new Infragistics.Win.Misc.ValidatingHandler(this.val_Lines_Validating);
            // 
            // Tool_tip
            // 
            this.Tool_tip.ContainingControl = this;
            this.Tool_tip.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.BalloonTip;
            // 
            // AbbKart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1085, 980);
            this.Controls.Add(this.AbbCard_Fill_Panel);
            this.Controls.Add(this._AbbKart_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._AbbKart_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._AbbKart_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._AbbKart_Toolbars_Dock_Area_Top);
            this.Name = "AbbKart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Abonnement";
            this.Load += new System.EventHandler(this.AbbCard_Load);
            this.Shown += new System.EventHandler(this.AbbKart_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AbbKart_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridAbbList)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbAbbCard)).EndInit();
            this.gbAbbCard.ResumeLayout(false);
            this.gbAbbCard.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDimension)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDebKontaktNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRettetAf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAbbNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRettet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOprettetAf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOprettet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Gb_DebitorStamdata)).EndInit();
            this.Gb_DebitorStamdata.ResumeLayout(false);
            this.Gb_DebitorStamdata.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ePopupNotat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eKontakt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eHjemmeside)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDebNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eTelefon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eBynavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePostNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eAdresse2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eAdresse1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eCVRNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDebitorNr)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.pDebKontakt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_line_description)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAbbLine)).EndInit();
            this.gbAbbLine.ResumeLayout(false);
            this.gbAbbLine.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdo_period_direction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrintPeriodText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrintTypeText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrintTextLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTypeVareNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPriceFromVare)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVareNummer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTekst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSlut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLAbbNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_line)).EndInit();
            this.gb_line.ResumeLayout(false);
            this.gb_line.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbCostPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAntal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPris)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRabat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbIalt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_extra)).EndInit();
            this.gb_extra.ResumeLayout(false);
            this.gb_extra.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbLOprettet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLOprettetAf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLRettet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLRettetAf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLastInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNextInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBetaling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLinjer)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_notes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_full_text)).EndInit();
            this.AbbCard_Fill_Panel.ClientArea.ResumeLayout(false);
            this.AbbCard_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mcTab)).EndInit();
            this.mcTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.val_Lines)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// ultraToolbarsManager1, val_Lines and Tool_tip are constructed with this container, so it
        /// must be created before them, as InitializeComponent does first.
        /// </summary>
        private System.ComponentModel.Container components;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        /// <summary>
        /// Single band with a filter row, multi-column sort on header click and whole-row selection
        /// on click. Its events go to the gridAbbList_ handlers.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid gridAbbList;
        /// <summary>
        /// The "Generelt" page places the two group boxes side by side: gbAbbCard at x 0 and
        /// Gb_DebitorStamdata at x 376, each 370 wide, which leaves a 6-pixel gap.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraGroupBox gbAbbCard;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbDimension;
        private System.Windows.Forms.Label label40;
        /// <summary>
        /// Starts hidden, so its Click handler can only fire after other code sets Visible.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton btn_change_debitor;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbDebKontaktNavn;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor tbStatus;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbRettetAf;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lMemberCustomer_1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAbbNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbRettet;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbOprettetAf;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbOprettet;
        private System.Windows.Forms.Label label151;
        private System.Windows.Forms.Label label135;
        private System.Windows.Forms.Label label150;
        private Infragistics.Win.Misc.UltraGroupBox Gb_DebitorStamdata;
        /// <summary>
        /// Multiline and read-only with a pale yellow background. UseAppStyling is false so the
        /// application style does not replace that colour.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ePopupNotat;
        private System.Windows.Forms.Label label47;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eKontakt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eHjemmeside;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eEmail;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbDebNavn;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eTelefon;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eBynavn;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ePostNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eAdresse2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eAdresse1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eCVRNr;
        private System.Windows.Forms.Label label28;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbDebitorNr;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label142;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        /// <summary>
        /// gridLinjer is added after pDebKontakt, so it docks Top first (246 high) and the panel
        /// fills the rest: 891 - 246 = 645. Swapping the Add order changes this split.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        /// <summary>
        /// AutoScroll matters here: ultraGroupBox2 ends at x 831 + 310 = 1141, past the 1065-wide
        /// panel, so a horizontal scrollbar appears.
        /// </summary>
        private System.Windows.Forms.Panel pDebKontakt;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_line_description;
        private Infragistics.Win.Misc.UltraGroupBox gbAbbLine;
        /// <summary>
        /// Item data values are "forward" and "backward", with index 0 checked. ValueChanged is the
        /// only event handled.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet rdo_period_direction;
        private Infragistics.Win.Misc.UltraButton btn_line_text_popup;
        private System.Windows.Forms.Label label30;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbPrintPeriodText;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbPrintTypeText;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbPrintTextLine;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbTypeVareNr;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbPriceFromVare;
        private System.Windows.Forms.Label label24;
        /// <summary>
        /// Read-only at start. Its KeyDown, Enter, Leave and ValueChanged events each have a
        /// handler.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbVareNummer;
        /// <summary>
        /// DropDownList with LimitToList accepts only list items. Both SelectionChangeCommitted and
        /// ValueChanged are handled, so one user pick can raise both events.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbInterval;
        private System.Windows.Forms.Label label18;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbTekst;
        private System.Windows.Forms.Label label19;
        /// <summary>
        /// AutoFillDate completes a partly typed date with month and year. NullText is what shows
        /// when the value is empty.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tbSlut;
        private System.Windows.Forms.Label label17;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tbStart;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLAbbNr;
        private System.Windows.Forms.Label label41;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraGroupBox gb_line;
        private Infragistics.Win.Misc.UltraLabel Lbl_CostPrice;
        private Infragistics.Win.Misc.UltraLabel Lbl_Ialt;
        private Infragistics.Win.Misc.UltraLabel Lbl_Pris;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Mask {double:-6.2} allows a sign, up to six integer digits and two decimals. Nullable
        /// with NullText "0" shows an empty value as 0.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbCostPrice;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// tbAntal, tbPris and tbRabat all route AfterExitEditMode to tbPris_AfterExitEditMode, so
        /// leaving any of the three runs the same code. tbIalt is not wired to it.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbAntal;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbPris;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbRabat;
        /// <summary>
        /// TabStop is false, so tabbing skips it. Only its Enter event shares tbx_enter with the
        /// other numeric editors.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbIalt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbDesc;
        private Infragistics.Win.Misc.UltraGroupBox gb_extra;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLOprettet;
        /// <summary>
        /// Hidden and disabled, like its label7. It can hold a value without being shown.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbId;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLOprettetAf;
        private System.Windows.Forms.Label label7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLRettet;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLRettetAf;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tbLastInvoice;
        private System.Windows.Forms.Label label23;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tbNextInvoice;
        private System.Windows.Forms.Label label25;
        /// <summary>
        /// Hidden together with label21. tbSaldo and label25 below are hidden the same way.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbBetaling;
        private System.Windows.Forms.Label label21;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbSaldo;
        /// <summary>
        /// AllowDrop plus the SelectionDrag, DragOver and DragDrop handlers enable drag-and-drop
        /// onto this grid. Row filtering is off even though FilterUIType is set.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid gridLinjer;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        /// <summary>
        /// A fixed add-row sits on top, and rows and cells select singly. Handlers run before and
        /// after row activation and after a row update.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_notes;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        /// <summary>
        /// Anchored on all four sides inside ultraGroupBox1, which is docked Bottom at 110 high, so
        /// it resizes with the form's width.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_full_text;
        private Infragistics.Win.Misc.UltraPanel AbbCard_Fill_Panel;
        /// <summary>
        /// Tabs in order: Liste, Generelt, Linjer, Note. A page change raises
        /// tcAbbCards_SelectedTabChanged.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl mcTab;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AbbKart_Toolbars_Dock_Area_Left;
        /// <summary>
        /// Shows a ribbon docked within this form. The top dock area is 55 high, which is why the
        /// fill panel starts at y 55; the client height is 980 = 55 + 917 + 8.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AbbKart_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AbbKart_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AbbKart_Toolbars_Dock_Area_Bottom;
        /// <summary>
        /// Only its Validating event is wired here. No controls are given validation settings in
        /// this method.
        /// </summary>
        private Infragistics.Win.Misc.UltraValidator val_Lines;
        /// <summary>
        /// Balloon-style tips. Only btn_line_text_popup is given a tip.
        /// </summary>
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager Tool_tip;
    }
}
