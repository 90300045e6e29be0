using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Landaro.CRM
{
    public partial class CRMActivitys : System.Windows.Forms.Form
    {
        #region Designer generated code
        /// <summary>
        /// Action buttons start disabled, the Handlinger tab hidden; timer1 ticks every second.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CRMActivitys));
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement1 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.UltraGauge.Resources.LinearGauge linearGauge1 = new Infragistics.UltraGauge.Resources.LinearGauge();
            Infragistics.UltraGauge.Resources.BrushElementGroup brushElementGroup1 = new Infragistics.UltraGauge.Resources.BrushElementGroup();
            Infragistics.UltraGauge.Resources.SimpleGradientBrushElement simpleGradientBrushElement1 = new Infragistics.UltraGauge.Resources.SimpleGradientBrushElement();
            Infragistics.UltraGauge.Resources.SimpleGradientBrushElement simpleGradientBrushElement2 = new Infragistics.UltraGauge.Resources.SimpleGradientBrushElement();
            Infragistics.UltraGauge.Resources.LinearGaugeScale linearGaugeScale1 = new Infragistics.UltraGauge.Resources.LinearGaugeScale();
            Infragistics.UltraGauge.Resources.NumericAxis numericAxis1 = new Infragistics.UltraGauge.Resources.NumericAxis();
            Infragistics.UltraGauge.Resources.LinearGaugeBarMarker linearGaugeBarMarker1 = new Infragistics.UltraGauge.Resources.LinearGaugeBarMarker();
            Infragistics.UltraGauge.Resources.SimpleGradientBrushElement simpleGradientBrushElement3 = new Infragistics.UltraGauge.Resources.SimpleGradientBrushElement();
            Infragistics.UltraGauge.Resources.MultiStopLinearGradientBrushElement multiStopLinearGradientBrushElement1 = new Infragistics.UltraGauge.Resources.MultiStopLinearGradientBrushElement();
            Infragistics.UltraGauge.Resources.ColorStop colorStop1 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop2 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop3 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop4 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.StrokeElement strokeElement1 = new Infragistics.UltraGauge.Resources.StrokeElement();
            Infragistics.UltraGauge.Resources.LinearGaugeScale linearGaugeScale2 = new Infragistics.UltraGauge.Resources.LinearGaugeScale();
            Infragistics.UltraGauge.Resources.NumericAxis numericAxis2 = new Infragistics.UltraGauge.Resources.NumericAxis();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement1 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.LinearGaugeScale linearGaugeScale3 = new Infragistics.UltraGauge.Resources.LinearGaugeScale();
            Infragistics.UltraGauge.Resources.NumericAxis numericAxis3 = new Infragistics.UltraGauge.Resources.NumericAxis();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement2 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement3 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement4 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.SegmentedDigitalGauge segmentedDigitalGauge1 = new Infragistics.UltraGauge.Resources.SegmentedDigitalGauge();
            Infragistics.UltraGauge.Resources.BrushElementGroup brushElementGroup2 = new Infragistics.UltraGauge.Resources.BrushElementGroup();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement5 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement6 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.RadialGauge radialGauge1 = new Infragistics.UltraGauge.Resources.RadialGauge();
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
            Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup localmenu = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem OpenAction = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup localmenu1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ThisAcvityDo = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridSales = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.gridHandlinger = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gb_adresse = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbTitle = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.tb_adress_name = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cb_job_title_id = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.tb_adress_att = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eMobil = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.label15 = new System.Windows.Forms.Label();
            this.cbAddresseTypes = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label18 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.eLand = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label24 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.eHjemmeside = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label28 = new System.Windows.Forms.Label();
            this.eEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eAdresse1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eTelefon = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eAdresse2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eBynavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ePostNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.gbSales3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.bu_create_invoice = new Infragistics.Win.Misc.UltraButton();
            this.buActionDelete = new Infragistics.Win.Misc.UltraButton();
            this.buActionEdit = new Infragistics.Win.Misc.UltraButton();
            this.label10 = new System.Windows.Forms.Label();
            this.buActionAdd = new Infragistics.Win.Misc.UltraButton();
            this.tbTimeStart = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.tbLukketsalg = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbNextkontakt = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label19 = new System.Windows.Forms.Label();
            this.tbForventetlukket = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label17 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbLukket = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.gbSales2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.cb_valuta = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label25 = new System.Windows.Forms.Label();
            this.cbMedarbejderToDo = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label9 = new System.Windows.Forms.Label();
            this.buDown = new Infragistics.Win.Misc.UltraButton();
            this.cbActivityType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.buUp = new Infragistics.Win.Misc.UltraButton();
            this.label7 = new System.Windows.Forms.Label();
            this.tbGuageValue = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.cbKlasse = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.tbTekst = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tgSansynlighed = new Infragistics.Win.UltraWinGauge.UltraGauge();
            this.label21 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.tbBeskrivelse = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label5 = new System.Windows.Forms.Label();
            this.tbAnslaaetindaegt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.gbSales1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.gb_invoice = new Infragistics.Win.Misc.UltraGroupBox();
            this.grid_invoice = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.tb_debitor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label11 = new System.Windows.Forms.Label();
            this.cbActionTypeList = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbActivityTypeList = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.tbCreatedDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cbMedarbejderToDoList = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbCreatedBy = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label8 = new System.Windows.Forms.Label();
            this.tbAttention = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.lMemberCustomer_1 = new System.Windows.Forms.Label();
            this.tbEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbTelefon = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbSID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbMobil = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbAdr2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label142 = new System.Windows.Forms.Label();
            this.tbBy = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbPostNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label151 = new System.Windows.Forms.Label();
            this.label138 = new System.Windows.Forms.Label();
            this.lMemberContact_4 = new System.Windows.Forms.Label();
            this.label135 = new System.Windows.Forms.Label();
            this.label150 = new System.Windows.Forms.Label();
            this.tbAdr1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraSplitter2 = new Infragistics.Win.Misc.UltraSplitter();
            this.gbHandlinger = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ExplorerBarLeftActions = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.CRMActivitys_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcSales = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraSplitter1 = new Infragistics.Win.Misc.UltraSplitter();
            this.panelRight = new Infragistics.Win.Misc.UltraPanel();
            this.ultraExplorerBarLeft = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.gridNavigator1 = new Landaro.Functions.GridNavigator();
            this._CRMActivitys_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._CRMActivitys_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CRMActivitys_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CRMActivitys_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraDesktopAlert1 = new Infragistics.Win.Misc.UltraDesktopAlert(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSales)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridHandlinger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_adresse)).BeginInit();
            this.gb_adresse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_adress_name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_job_title_id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_adress_att)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eMobil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAddresseTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eLand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eHjemmeside)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eAdresse1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eTelefon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eAdresse2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eBynavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePostNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbSales3)).BeginInit();
            this.gbSales3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbTimeStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLukketsalg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNextkontakt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbForventetlukket)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLukket)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbSales2)).BeginInit();
            this.gbSales2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_valuta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMedarbejderToDo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbActivityType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGuageValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbKlasse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTekst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBeskrivelse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAnslaaetindaegt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbSales1)).BeginInit();
            this.gbSales1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_invoice)).BeginInit();
            this.gb_invoice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_invoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_debitor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbActionTypeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbActivityTypeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCreatedDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMedarbejderToDoList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCreatedBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAttention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTelefon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMobil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAdr2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPostNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAdr1)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbHandlinger)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExplorerBarLeftActions)).BeginInit();
            this.CRMActivitys_Fill_Panel.ClientArea.SuspendLayout();
            this.CRMActivitys_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcSales)).BeginInit();
            this.tcSales.SuspendLayout();
            this.panelRight.ClientArea.SuspendLayout();
            this.panelRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.gridSales);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1216, 718);
            // 
            // gridSales
            // 
            this.gridSales.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.gridSales.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridSales.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridSales.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridSales.DisplayLayout.GroupByBox.Hidden = true;
            this.gridSales.DisplayLayout.MaxColScrollRegions = 1;
            this.gridSales.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridSales.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridSales.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridSales.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridSales.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridSales.DisplayLayout.Override.CellPadding = 0;
            this.gridSales.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridSales.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridSales.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridSales.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gridSales.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridSales.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridSales.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridSales.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridSales.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridSales.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridSales.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridSales.DisplayLayout.UseFixedHeaders = true;
            this.gridSales.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridSales.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSales.Location = new System.Drawing.Point(0, 0);
            this.gridSales.Name = "gridSales";
            this.gridSales.Size = new System.Drawing.Size(1216, 718);
            this.gridSales.TabIndex = 8;
            this.gridSales.Text = "ultraGrid1";
            this.gridSales.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridSales_InitializeLayout);
            this.gridSales.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridSales_InitializeRow);
            this.gridSales.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.gridSales_AfterSelectChange);
            this.gridSales.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridSales_DoubleClickRow);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.AutoScroll = true;
            this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox1);
            this.ultraTabPageControl2.Controls.Add(this.gbSales3);
            this.ultraTabPageControl2.Controls.Add(this.gbSales2);
            this.ultraTabPageControl2.Controls.Add(this.gbSales1);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl2.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1216, 718);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.gridHandlinger);
            this.ultraGroupBox1.Controls.Add(this.gb_adresse);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(650, 147);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(566, 571);
            this.ultraGroupBox1.TabIndex = 560;
            this.ultraGroupBox1.Text = "Handlinger";
            // 
            // gridHandlinger
            // 
            this.gridHandlinger.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.gridHandlinger.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridHandlinger.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridHandlinger.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridHandlinger.DisplayLayout.GroupByBox.Hidden = true;
            appearance1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance1.BackColor2 = System.Drawing.SystemColors.Control;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            this.gridHandlinger.DisplayLayout.GroupByBox.PromptAppearance = appearance1;
            this.gridHandlinger.DisplayLayout.MaxColScrollRegions = 1;
            this.gridHandlinger.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridHandlinger.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridHandlinger.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridHandlinger.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridHandlinger.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridHandlinger.DisplayLayout.Override.CellPadding = 0;
            this.gridHandlinger.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridHandlinger.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridHandlinger.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridHandlinger.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gridHandlinger.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridHandlinger.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridHandlinger.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridHandlinger.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridHandlinger.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridHandlinger.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridHandlinger.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridHandlinger.DisplayLayout.UseFixedHeaders = true;
            this.gridHandlinger.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridHandlinger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridHandlinger.Location = new System.Drawing.Point(3, 16);
            this.gridHandlinger.Name = "gridHandlinger";
            this.gridHandlinger.Size = new System.Drawing.Size(560, 362);
            this.gridHandlinger.TabIndex = 10;
            this.gridHandlinger.Text = "ultraGrid1";
            this.gridHandlinger.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridHandlinger_InitializeLayout);
            this.gridHandlinger.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridHandlinger_InitializeRow);
            this.gridHandlinger.AfterRowActivate += new System.EventHandler(this.gridHandlinger_AfterRowActivate);
            // 
            // gb_adresse
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.gb_adresse.Appearance = appearance2;
            this.gb_adresse.ContentPadding.Bottom = 3;
            this.gb_adresse.ContentPadding.Left = 3;
            this.gb_adresse.ContentPadding.Right = 3;
            this.gb_adresse.ContentPadding.Top = 3;
            this.gb_adresse.Controls.Add(this.tbTitle);
            this.gb_adresse.Controls.Add(this.ultraLabel1);
            this.gb_adresse.Controls.Add(this.tb_adress_name);
            this.gb_adresse.Controls.Add(this.cb_job_title_id);
            this.gb_adresse.Controls.Add(this.tb_adress_att);
            this.gb_adresse.Controls.Add(this.eMobil);
            this.gb_adresse.Controls.Add(this.label12);
            this.gb_adresse.Controls.Add(this.label13);
            this.gb_adresse.Controls.Add(this.label14);
            this.gb_adresse.Controls.Add(this.ultraLabel3);
            this.gb_adresse.Controls.Add(this.label15);
            this.gb_adresse.Controls.Add(this.cbAddresseTypes);
            this.gb_adresse.Controls.Add(this.label18);
            this.gb_adresse.Controls.Add(this.label20);
            this.gb_adresse.Controls.Add(this.label22);
            this.gb_adresse.Controls.Add(this.label23);
            this.gb_adresse.Controls.Add(this.eLand);
            this.gb_adresse.Controls.Add(this.label24);
            this.gb_adresse.Controls.Add(this.label46);
            this.gb_adresse.Controls.Add(this.label26);
            this.gb_adresse.Controls.Add(this.eHjemmeside);
            this.gb_adresse.Controls.Add(this.label28);
            this.gb_adresse.Controls.Add(this.eEmail);
            this.gb_adresse.Controls.Add(this.eAdresse1);
            this.gb_adresse.Controls.Add(this.eTelefon);
            this.gb_adresse.Controls.Add(this.eAdresse2);
            this.gb_adresse.Controls.Add(this.eBynavn);
            this.gb_adresse.Controls.Add(this.ePostNr);
            this.gb_adresse.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gb_adresse.Location = new System.Drawing.Point(3, 378);
            this.gb_adresse.Name = "gb_adresse";
            this.gb_adresse.Size = new System.Drawing.Size(560, 190);
            this.gb_adresse.TabIndex = 1042;
            this.gb_adresse.Text = "Tilknyttet adresse/kontaktperson";
            // 
            // tbTitle
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            this.tbTitle.Appearance = appearance3;
            this.tbTitle.BackColor = System.Drawing.Color.White;
            this.tbTitle.Location = new System.Drawing.Point(69, 22);
            this.tbTitle.MaxLength = 100;
            this.tbTitle.Name = "tbTitle";
            this.tbTitle.ReadOnly = true;
            this.tbTitle.Size = new System.Drawing.Size(192, 21);
            this.tbTitle.TabIndex = 1009;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(10, 134);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(53, 14);
            this.ultraLabel1.TabIndex = 1039;
            this.ultraLabel1.Text = "Jobbeskr.";
            // 
            // tb_adress_name
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.BackColorDisabled = System.Drawing.Color.White;
            this.tb_adress_name.Appearance = appearance4;
            this.tb_adress_name.BackColor = System.Drawing.Color.White;
            this.tb_adress_name.Location = new System.Drawing.Point(69, 76);
            this.tb_adress_name.Name = "tb_adress_name";
            this.tb_adress_name.ReadOnly = true;
            this.tb_adress_name.Size = new System.Drawing.Size(192, 21);
            this.tb_adress_name.TabIndex = 1006;
            // 
            // cb_job_title_id
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            this.cb_job_title_id.Appearance = appearance5;
            this.cb_job_title_id.BackColor = System.Drawing.Color.White;
            this.cb_job_title_id.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cb_job_title_id.Location = new System.Drawing.Point(69, 130);
            this.cb_job_title_id.Name = "cb_job_title_id";
            this.cb_job_title_id.ReadOnly = true;
            this.cb_job_title_id.Size = new System.Drawing.Size(192, 21);
            this.cb_job_title_id.SyncWithCurrencyManager = true;
            this.cb_job_title_id.TabIndex = 1022;
            this.cb_job_title_id.UseAppStyling = false;
            // 
            // tb_adress_att
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            appearance6.BackColorDisabled = System.Drawing.Color.White;
            this.tb_adress_att.Appearance = appearance6;
            this.tb_adress_att.BackColor = System.Drawing.Color.White;
            this.tb_adress_att.Location = new System.Drawing.Point(69, 103);
            this.tb_adress_att.Name = "tb_adress_att";
            this.tb_adress_att.ReadOnly = true;
            this.tb_adress_att.Size = new System.Drawing.Size(192, 21);
            this.tb_adress_att.TabIndex = 1008;
            // 
            // eMobil
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            this.eMobil.Appearance = appearance7;
            this.eMobil.BackColor = System.Drawing.Color.White;
            this.eMobil.Location = new System.Drawing.Point(454, 103);
            this.eMobil.MaxLength = 20;
            this.eMobil.Name = "eMobil";
            this.eMobil.ReadOnly = true;
            this.eMobil.Size = new System.Drawing.Size(93, 21);
            this.eMobil.TabIndex = 1029;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 80);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(36, 13);
            this.label12.TabIndex = 1010;
            this.label12.Text = "Navn:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(413, 107);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(35, 13);
            this.label13.TabIndex = 1038;
            this.label13.Text = "Mobil:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 161);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(29, 13);
            this.label14.TabIndex = 1011;
            this.label14.Text = "Adr1";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(10, 53);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(49, 14);
            this.ultraLabel3.TabIndex = 1035;
            this.ultraLabel3.Text = "Adr. type";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(267, 26);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(29, 13);
            this.label15.TabIndex = 1012;
            this.label15.Text = "Adr2";
            // 
            // cbAddresseTypes
            // 
            appearance8.BackColor = System.Drawing.Color.White;
            this.cbAddresseTypes.Appearance = appearance8;
            this.cbAddresseTypes.BackColor = System.Drawing.Color.White;
            this.cbAddresseTypes.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbAddresseTypes.Location = new System.Drawing.Point(69, 49);
            this.cbAddresseTypes.Name = "cbAddresseTypes";
            this.cbAddresseTypes.ReadOnly = true;
            this.cbAddresseTypes.Size = new System.Drawing.Size(192, 21);
            this.cbAddresseTypes.SyncWithCurrencyManager = true;
            this.cbAddresseTypes.TabIndex = 1017;
            this.cbAddresseTypes.UseAppStyling = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(267, 53);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(46, 13);
            this.label18.TabIndex = 1013;
            this.label18.Text = "Post nr.:";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(402, 53);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(22, 13);
            this.label20.TabIndex = 1014;
            this.label20.Text = "By:";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(10, 26);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(27, 13);
            this.label22.TabIndex = 1034;
            this.label22.Text = "Titel";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(267, 107);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(46, 13);
            this.label23.TabIndex = 1015;
            this.label23.Text = "Telefon:";
            // 
            // eLand
            // 
            appearance9.BackColor = System.Drawing.Color.White;
            this.eLand.Appearance = appearance9;
            this.eLand.BackColor = System.Drawing.Color.White;
            this.eLand.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.eLand.Location = new System.Drawing.Point(319, 76);
            this.eLand.Name = "eLand";
            this.eLand.ReadOnly = true;
            this.eLand.Size = new System.Drawing.Size(228, 21);
            this.eLand.TabIndex = 1027;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(267, 134);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(35, 13);
            this.label24.TabIndex = 1016;
            this.label24.Text = "Email:";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(267, 80);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(34, 13);
            this.label46.TabIndex = 1033;
            this.label46.Text = "Land:";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(267, 161);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(32, 13);
            this.label26.TabIndex = 1018;
            this.label26.Text = "URL:";
            // 
            // eHjemmeside
            // 
            appearance10.BackColor = System.Drawing.Color.White;
            this.eHjemmeside.Appearance = appearance10;
            this.eHjemmeside.BackColor = System.Drawing.Color.White;
            this.eHjemmeside.Location = new System.Drawing.Point(319, 157);
            this.eHjemmeside.MaxLength = 100;
            this.eHjemmeside.Name = "eHjemmeside";
            this.eHjemmeside.ReadOnly = true;
            this.eHjemmeside.Size = new System.Drawing.Size(228, 21);
            this.eHjemmeside.TabIndex = 1031;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(10, 107);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(31, 13);
            this.label28.TabIndex = 1019;
            this.label28.Text = "ATT:";
            // 
            // eEmail
            // 
            appearance11.BackColor = System.Drawing.Color.White;
            this.eEmail.Appearance = appearance11;
            this.eEmail.BackColor = System.Drawing.Color.White;
            this.eEmail.Location = new System.Drawing.Point(319, 130);
            this.eEmail.MaxLength = 100;
            this.eEmail.Name = "eEmail";
            this.eEmail.ReadOnly = true;
            this.eEmail.Size = new System.Drawing.Size(228, 21);
            this.eEmail.TabIndex = 1030;
            // 
            // eAdresse1
            // 
            appearance12.BackColor = System.Drawing.Color.White;
            this.eAdresse1.Appearance = appearance12;
            this.eAdresse1.BackColor = System.Drawing.Color.White;
            this.eAdresse1.Location = new System.Drawing.Point(69, 157);
            this.eAdresse1.MaxLength = 100;
            this.eAdresse1.Name = "eAdresse1";
            this.eAdresse1.ReadOnly = true;
            this.eAdresse1.Size = new System.Drawing.Size(192, 21);
            this.eAdresse1.TabIndex = 1023;
            // 
            // eTelefon
            // 
            appearance13.BackColor = System.Drawing.Color.White;
            this.eTelefon.Appearance = appearance13;
            this.eTelefon.BackColor = System.Drawing.Color.White;
            this.eTelefon.Location = new System.Drawing.Point(319, 103);
            this.eTelefon.MaxLength = 20;
            this.eTelefon.Name = "eTelefon";
            this.eTelefon.ReadOnly = true;
            this.eTelefon.Size = new System.Drawing.Size(88, 21);
            this.eTelefon.TabIndex = 1028;
            // 
            // eAdresse2
            // 
            appearance14.BackColor = System.Drawing.Color.White;
            this.eAdresse2.Appearance = appearance14;
            this.eAdresse2.BackColor = System.Drawing.Color.White;
            this.eAdresse2.Location = new System.Drawing.Point(319, 22);
            this.eAdresse2.MaxLength = 100;
            this.eAdresse2.Name = "eAdresse2";
            this.eAdresse2.ReadOnly = true;
            this.eAdresse2.Size = new System.Drawing.Size(228, 21);
            this.eAdresse2.TabIndex = 1024;
            // 
            // eBynavn
            // 
            appearance15.BackColor = System.Drawing.Color.White;
            this.eBynavn.Appearance = appearance15;
            this.eBynavn.BackColor = System.Drawing.Color.White;
            this.eBynavn.Location = new System.Drawing.Point(430, 49);
            this.eBynavn.MaxLength = 100;
            this.eBynavn.Name = "eBynavn";
            this.eBynavn.ReadOnly = true;
            this.eBynavn.Size = new System.Drawing.Size(117, 21);
            this.eBynavn.TabIndex = 1026;
            this.eBynavn.TabStop = false;
            // 
            // ePostNr
            // 
            appearance16.BackColor = System.Drawing.Color.White;
            this.ePostNr.Appearance = appearance16;
            this.ePostNr.BackColor = System.Drawing.Color.White;
            this.ePostNr.Location = new System.Drawing.Point(319, 49);
            this.ePostNr.MaxLength = 10;
            this.ePostNr.Name = "ePostNr";
            this.ePostNr.ReadOnly = true;
            this.ePostNr.Size = new System.Drawing.Size(77, 21);
            this.ePostNr.TabIndex = 1025;
            // 
            // gbSales3
            // 
            this.gbSales3.Controls.Add(this.bu_create_invoice);
            this.gbSales3.Controls.Add(this.buActionDelete);
            this.gbSales3.Controls.Add(this.buActionEdit);
            this.gbSales3.Controls.Add(this.label10);
            this.gbSales3.Controls.Add(this.buActionAdd);
            this.gbSales3.Controls.Add(this.tbTimeStart);
            this.gbSales3.Controls.Add(this.tbLukketsalg);
            this.gbSales3.Controls.Add(this.tbNextkontakt);
            this.gbSales3.Controls.Add(this.label19);
            this.gbSales3.Controls.Add(this.tbForventetlukket);
            this.gbSales3.Controls.Add(this.label17);
            this.gbSales3.Controls.Add(this.label3);
            this.gbSales3.Controls.Add(this.cbLukket);
            this.gbSales3.Controls.Add(this.label6);
            this.gbSales3.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbSales3.Location = new System.Drawing.Point(650, 0);
            this.gbSales3.Name = "gbSales3";
            this.gbSales3.Size = new System.Drawing.Size(566, 147);
            this.gbSales3.TabIndex = 559;
            this.gbSales3.Text = "Næste kontakt / Lukket m.m.";
            // 
            // bu_create_invoice
            // 
            appearance17.StyleLibraryName = "LandaroStyle";
            appearance17.StyleResourceName = "btn_blue_120_40";
            this.bu_create_invoice.Appearance = appearance17;
            this.bu_create_invoice.Enabled = false;
            this.bu_create_invoice.Location = new System.Drawing.Point(329, 27);
            this.bu_create_invoice.Name = "bu_create_invoice";
            this.bu_create_invoice.Padding = new System.Drawing.Size(3, 0);
            this.bu_create_invoice.ShowOutline = false;
            this.bu_create_invoice.Size = new System.Drawing.Size(139, 55);
            this.bu_create_invoice.TabIndex = 1020;
            this.bu_create_invoice.Text = "Ret/Opret tilbud";
            this.bu_create_invoice.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.bu_create_invoice.Click += new System.EventHandler(this.bu_create_invoice_Click);
            // 
            // buActionDelete
            // 
            appearance18.Image = ((object)(resources.GetObject("appearance18.Image")));
            appearance18.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance18.ImageBackground")));
            this.buActionDelete.Appearance = appearance18;
            this.buActionDelete.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.buActionDelete.Enabled = false;
            this.buActionDelete.Location = new System.Drawing.Point(308, 102);
            this.buActionDelete.Name = "buActionDelete";
            this.buActionDelete.Padding = new System.Drawing.Size(3, 0);
            this.buActionDelete.ShowOutline = false;
            this.buActionDelete.Size = new System.Drawing.Size(30, 27);
            this.buActionDelete.TabIndex = 1006;
            this.buActionDelete.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buActionDelete.Click += new System.EventHandler(this.buActionDelete_Click);
            // 
            // buActionEdit
            // 
            appearance19.Image = ((object)(resources.GetObject("appearance19.Image")));
            appearance19.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance19.ImageBackground")));
            this.buActionEdit.Appearance = appearance19;
            this.buActionEdit.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.buActionEdit.Enabled = false;
            this.buActionEdit.Location = new System.Drawing.Point(272, 102);
            this.buActionEdit.Name = "buActionEdit";
            this.buActionEdit.Padding = new System.Drawing.Size(3, 0);
            this.buActionEdit.ShowOutline = false;
            this.buActionEdit.Size = new System.Drawing.Size(30, 27);
            this.buActionEdit.TabIndex = 1005;
            this.buActionEdit.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buActionEdit.Click += new System.EventHandler(this.buActionEdit_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(257, 85);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(58, 13);
            this.label10.TabIndex = 1004;
            this.label10.Text = "Handlinger";
            // 
            // buActionAdd
            // 
            appearance20.Image = ((object)(resources.GetObject("appearance20.Image")));
            appearance20.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance20.ImageBackground")));
            this.buActionAdd.Appearance = appearance20;
            this.buActionAdd.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.buActionAdd.Enabled = false;
            this.buActionAdd.Location = new System.Drawing.Point(236, 102);
            this.buActionAdd.Name = "buActionAdd";
            this.buActionAdd.Padding = new System.Drawing.Size(3, 0);
            this.buActionAdd.ShowOutline = false;
            this.buActionAdd.Size = new System.Drawing.Size(30, 27);
            this.buActionAdd.TabIndex = 1003;
            this.buActionAdd.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buActionAdd.Click += new System.EventHandler(this.buActionAdd_Click);
            // 
            // tbTimeStart
            // 
            appearance21.BackColor = System.Drawing.Color.White;
            this.tbTimeStart.Appearance = appearance21;
            this.tbTimeStart.BackColor = System.Drawing.Color.White;
            this.tbTimeStart.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.tbTimeStart.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.tbTimeStart.Location = new System.Drawing.Point(207, 54);
            this.tbTimeStart.MaskInput = "{LOC}hh:mm";
            this.tbTimeStart.Name = "tbTimeStart";
            this.tbTimeStart.NullText = "00:00";
            this.tbTimeStart.ReadOnly = true;
            this.tbTimeStart.Size = new System.Drawing.Size(80, 21);
            this.tbTimeStart.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            dateTimeIncrement1.Minutes = 15;
            this.tbTimeStart.SpinIncrement = dateTimeIncrement1;
            this.tbTimeStart.TabIndex = 1002;
            this.tbTimeStart.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbTimeStart.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.tbTimeStart.Validating += new System.ComponentModel.CancelEventHandler(this.tbTimeStart_Validating);
            // 
            // tbLukketsalg
            // 
            appearance22.BackColor = System.Drawing.Color.White;
            appearance22.TextHAlignAsString = "Right";
            this.tbLukketsalg.Appearance = appearance22;
            this.tbLukketsalg.BackColor = System.Drawing.Color.White;
            this.tbLukketsalg.Location = new System.Drawing.Point(106, 27);
            this.tbLukketsalg.Name = "tbLukketsalg";
            this.tbLukketsalg.ReadOnly = true;
            this.tbLukketsalg.Size = new System.Drawing.Size(181, 21);
            this.tbLukketsalg.TabIndex = 220;
            // 
            // tbNextkontakt
            // 
            appearance23.BackColor = System.Drawing.Color.White;
            this.tbNextkontakt.Appearance = appearance23;
            this.tbNextkontakt.BackColor = System.Drawing.Color.White;
            this.tbNextkontakt.Location = new System.Drawing.Point(106, 54);
            this.tbNextkontakt.Name = "tbNextkontakt";
            this.tbNextkontakt.ReadOnly = true;
            this.tbNextkontakt.Size = new System.Drawing.Size(95, 21);
            this.tbNextkontakt.TabIndex = 230;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(16, 62);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(78, 13);
            this.label19.TabIndex = 595;
            this.label19.Text = "Næste kontakt";
            // 
            // tbForventetlukket
            // 
            appearance24.BackColor = System.Drawing.Color.White;
            this.tbForventetlukket.Appearance = appearance24;
            this.tbForventetlukket.BackColor = System.Drawing.Color.White;
            this.tbForventetlukket.Location = new System.Drawing.Point(106, 81);
            this.tbForventetlukket.Name = "tbForventetlukket";
            this.tbForventetlukket.ReadOnly = true;
            this.tbForventetlukket.Size = new System.Drawing.Size(95, 21);
            this.tbForventetlukket.TabIndex = 240;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(16, 35);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(62, 13);
            this.label17.TabIndex = 591;
            this.label17.Text = "Lukket salg";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 116);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 13);
            this.label3.TabIndex = 604;
            this.label3.Text = "Afsluttet";
            // 
            // cbLukket
            // 
            appearance25.BackColor = System.Drawing.Color.White;
            this.cbLukket.Appearance = appearance25;
            this.cbLukket.BackColor = System.Drawing.Color.White;
            valueListItem1.DataValue = false;
            valueListItem1.DisplayText = "Nej";
            valueListItem2.DataValue = true;
            valueListItem2.DisplayText = "Ja";
            this.cbLukket.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.cbLukket.Location = new System.Drawing.Point(106, 108);
            this.cbLukket.Name = "cbLukket";
            this.cbLukket.ReadOnly = true;
            this.cbLukket.Size = new System.Drawing.Size(95, 21);
            this.cbLukket.TabIndex = 250;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 89);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(84, 13);
            this.label6.TabIndex = 608;
            this.label6.Text = "Forventet lukket";
            // 
            // gbSales2
            // 
            this.gbSales2.Controls.Add(this.cb_valuta);
            this.gbSales2.Controls.Add(this.label25);
            this.gbSales2.Controls.Add(this.cbMedarbejderToDo);
            this.gbSales2.Controls.Add(this.label9);
            this.gbSales2.Controls.Add(this.buDown);
            this.gbSales2.Controls.Add(this.cbActivityType);
            this.gbSales2.Controls.Add(this.buUp);
            this.gbSales2.Controls.Add(this.label7);
            this.gbSales2.Controls.Add(this.tbGuageValue);
            this.gbSales2.Controls.Add(this.label2);
            this.gbSales2.Controls.Add(this.cbKlasse);
            this.gbSales2.Controls.Add(this.tbTekst);
            this.gbSales2.Controls.Add(this.tgSansynlighed);
            this.gbSales2.Controls.Add(this.label21);
            this.gbSales2.Controls.Add(this.label16);
            this.gbSales2.Controls.Add(this.tbBeskrivelse);
            this.gbSales2.Controls.Add(this.label5);
            this.gbSales2.Controls.Add(this.tbAnslaaetindaegt);
            this.gbSales2.Controls.Add(this.label4);
            this.gbSales2.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbSales2.Location = new System.Drawing.Point(325, 0);
            this.gbSales2.Name = "gbSales2";
            this.gbSales2.Size = new System.Drawing.Size(325, 718);
            this.gbSales2.TabIndex = 558;
            this.gbSales2.Text = "Medarbejder / Beskrivelse / Type";
            // 
            // cb_valuta
            // 
            appearance27.BackColor = System.Drawing.Color.White;
            this.cb_valuta.Appearance = appearance27;
            this.cb_valuta.BackColor = System.Drawing.Color.White;
            this.cb_valuta.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cb_valuta.Location = new System.Drawing.Point(147, 441);
            this.cb_valuta.Name = "cb_valuta";
            this.cb_valuta.ReadOnly = true;
            this.cb_valuta.Size = new System.Drawing.Size(92, 21);
            this.cb_valuta.TabIndex = 1023;
            this.cb_valuta.Tag = "Generalt - Valuta";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(9, 446);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(37, 13);
            this.label25.TabIndex = 1022;
            this.label25.Text = "Valuta";
            // 
            // cbMedarbejderToDo
            // 
            appearance28.BackColor = System.Drawing.Color.White;
            appearance28.FontData.SizeInPoints = 10F;
            this.cbMedarbejderToDo.Appearance = appearance28;
            this.cbMedarbejderToDo.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbMedarbejderToDo.BackColor = System.Drawing.Color.White;
            this.cbMedarbejderToDo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbMedarbejderToDo.Location = new System.Drawing.Point(82, 27);
            this.cbMedarbejderToDo.Name = "cbMedarbejderToDo";
            this.cbMedarbejderToDo.ReadOnly = true;
            this.cbMedarbejderToDo.Size = new System.Drawing.Size(236, 24);
            this.cbMedarbejderToDo.TabIndex = 130;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 31);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(66, 13);
            this.label9.TabIndex = 606;
            this.label9.Text = "Medarbejder";
            // 
            // buDown
            // 
            appearance29.Image = ((object)(resources.GetObject("appearance28.Image")));
            appearance29.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance28.ImageBackground")));
            this.buDown.Appearance = appearance29;
            this.buDown.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.buDown.Enabled = false;
            this.buDown.Location = new System.Drawing.Point(233, 496);
            this.buDown.Name = "buDown";
            this.buDown.Padding = new System.Drawing.Size(3, 0);
            this.buDown.ShowOutline = false;
            this.buDown.Size = new System.Drawing.Size(30, 27);
            this.buDown.TabIndex = 210;
            this.buDown.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buDown.Click += new System.EventHandler(this.buDown_Click);
            // 
            // cbActivityType
            // 
            appearance30.BackColor = System.Drawing.Color.White;
            appearance30.FontData.SizeInPoints = 10F;
            this.cbActivityType.Appearance = appearance30;
            this.cbActivityType.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbActivityType.BackColor = System.Drawing.Color.White;
            this.cbActivityType.Location = new System.Drawing.Point(82, 57);
            this.cbActivityType.Name = "cbActivityType";
            this.cbActivityType.ReadOnly = true;
            this.cbActivityType.Size = new System.Drawing.Size(236, 24);
            this.cbActivityType.TabIndex = 140;
            // 
            // buUp
            // 
            appearance31.Image = ((object)(resources.GetObject("appearance30.Image")));
            appearance31.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance30.ImageBackground")));
            this.buUp.Appearance = appearance31;
            this.buUp.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.buUp.Enabled = false;
            this.buUp.Location = new System.Drawing.Point(197, 496);
            this.buUp.Name = "buUp";
            this.buUp.Padding = new System.Drawing.Size(3, 0);
            this.buUp.ShowOutline = false;
            this.buUp.Size = new System.Drawing.Size(30, 27);
            this.buUp.TabIndex = 200;
            this.buUp.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buUp.Click += new System.EventHandler(this.buUp_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 61);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 13);
            this.label7.TabIndex = 604;
            this.label7.Text = "Aktivitetstype";
            // 
            // tbGuageValue
            // 
            appearance32.BackColor = System.Drawing.Color.White;
            this.tbGuageValue.Appearance = appearance32;
            this.tbGuageValue.BackColor = System.Drawing.Color.White;
            this.tbGuageValue.Enabled = false;
            this.tbGuageValue.Location = new System.Drawing.Point(147, 496);
            this.tbGuageValue.Name = "tbGuageValue";
            this.tbGuageValue.ReadOnly = true;
            this.tbGuageValue.Size = new System.Drawing.Size(44, 21);
            this.tbGuageValue.TabIndex = 190;
            this.tbGuageValue.TextChanged += new System.EventHandler(this.tbGuageValue_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 132);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 600;
            this.label2.Text = "Note:";
            // 
            // cbKlasse
            // 
            appearance33.BackColor = System.Drawing.Color.White;
            this.cbKlasse.Appearance = appearance33;
            this.cbKlasse.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbKlasse.BackColor = System.Drawing.Color.White;
            this.cbKlasse.Location = new System.Drawing.Point(147, 469);
            this.cbKlasse.Name = "cbKlasse";
            this.cbKlasse.ReadOnly = true;
            this.cbKlasse.Size = new System.Drawing.Size(171, 21);
            this.cbKlasse.TabIndex = 180;
            // 
            // tbTekst
            // 
            appearance34.BackColor = System.Drawing.Color.White;
            this.tbTekst.Appearance = appearance34;
            this.tbTekst.BackColor = System.Drawing.Color.White;
            this.tbTekst.Location = new System.Drawing.Point(9, 106);
            this.tbTekst.Name = "tbTekst";
            this.tbTekst.ReadOnly = true;
            this.tbTekst.Size = new System.Drawing.Size(309, 21);
            this.tbTekst.TabIndex = 150;
            // 
            // tgSansynlighed
            // 
            this.tgSansynlighed.BackColor = System.Drawing.Color.Transparent;
            simpleGradientBrushElement1.EndColor = System.Drawing.Color.DimGray;
            simpleGradientBrushElement1.StartColor = System.Drawing.Color.Black;
            simpleGradientBrushElement2.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            simpleGradientBrushElement2.RelativeBounds = new System.Drawing.Rectangle(2, 10, 96, 50);
            simpleGradientBrushElement2.RelativeBoundsMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            simpleGradientBrushElement2.RelativeClipBoundsMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            simpleGradientBrushElement2.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            brushElementGroup1.BrushElements.AddRange(new Infragistics.UltraGauge.Resources.BrushElement[] {
            simpleGradientBrushElement1,
            simpleGradientBrushElement2});
            linearGauge1.BrushElements.AddRange(new Infragistics.UltraGauge.Resources.BrushElement[] {
            brushElementGroup1});
            linearGauge1.CornerExtent = 50D;
            linearGauge1.Margin = new Infragistics.UltraGauge.Resources.Margin(2D, 10D, 2D, 10D, Infragistics.UltraGauge.Resources.Measure.Pixels);
            numericAxis1.EndValue = 100D;
            numericAxis1.TickmarkInterval = 12.5D;
            linearGaugeScale1.Axes.Add(numericAxis1);
            linearGaugeScale1.EndExtent = 70D;
            linearGaugeScale1.MajorTickmarks.EndExtent = 35D;
            linearGaugeScale1.MajorTickmarks.StartExtent = 22D;
            linearGaugeScale1.MajorTickmarks.StrokeElement.Color = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(135)))), ((int)(((byte)(135)))));
            simpleGradientBrushElement3.EndColor = System.Drawing.Color.DimGray;
            simpleGradientBrushElement3.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            linearGaugeBarMarker1.Background.BrushElements.AddRange(new Infragistics.UltraGauge.Resources.BrushElement[] {
            simpleGradientBrushElement3});
            multiStopLinearGradientBrushElement1.Angle = 90F;
            colorStop1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(119)))), ((int)(((byte)(119)))));
            colorStop2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            colorStop2.Stop = 0.4172414F;
            colorStop3.Color = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            colorStop3.Stop = 0.4288991F;
            colorStop4.Color = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            colorStop4.Stop = 1F;
            multiStopLinearGradientBrushElement1.ColorStops.AddRange(new Infragistics.UltraGauge.Resources.ColorStop[] {
            colorStop1,
            colorStop2,
            colorStop3,
            colorStop4});
            linearGaugeBarMarker1.BrushElements.AddRange(new Infragistics.UltraGauge.Resources.BrushElement[] {
            multiStopLinearGradientBrushElement1});
            linearGaugeBarMarker1.BulbSpan = 10D;
            linearGaugeBarMarker1.InnerExtent = 18D;
            linearGaugeBarMarker1.OuterExtent = 40D;
            linearGaugeBarMarker1.SegmentSpan = 99D;
            linearGaugeBarMarker1.Value = ((object)(50D));
            linearGaugeScale1.Markers.Add(linearGaugeBarMarker1);
            linearGaugeScale1.StartExtent = 5D;
            strokeElement1.Color = System.Drawing.Color.Transparent;
            linearGaugeScale1.StrokeElement = strokeElement1;
            numericAxis2.EndValue = 100D;
            numericAxis2.TickmarkInterval = 25D;
            linearGaugeScale2.Axes.Add(numericAxis2);
            linearGaugeScale2.EndExtent = 70D;
            solidFillBrushElement1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(61)))), ((int)(((byte)(22)))));
            linearGaugeScale2.MajorTickmarks.BrushElements.AddRange(new Infragistics.UltraGauge.Resources.BrushElement[] {
            solidFillBrushElement1});
            linearGaugeScale2.MajorTickmarks.EndExtent = 38D;
            linearGaugeScale2.MajorTickmarks.StartExtent = 18D;
            linearGaugeScale2.MajorTickmarks.StrokeElement.Color = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            linearGaugeScale2.StartExtent = 5D;
            numericAxis3.EndValue = 100D;
            numericAxis3.TickmarkInterval = 12.5D;
            linearGaugeScale3.Axes.Add(numericAxis3);
            linearGaugeScale3.EndExtent = 70D;
            solidFillBrushElement2.Color = System.Drawing.Color.White;
            solidFillBrushElement2.RelativeBounds = new System.Drawing.Rectangle(0, 0, 80, 0);
            solidFillBrushElement2.RelativeBoundsMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            linearGaugeScale3.Labels.BrushElements.AddRange(new Infragistics.UltraGauge.Resources.BrushElement[] {
            solidFillBrushElement2});
            linearGaugeScale3.Labels.Extent = 70D;
            linearGaugeScale3.Labels.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold);
            linearGaugeScale3.Labels.Shadow.BrushElements.AddRange(new Infragistics.UltraGauge.Resources.BrushElement[] {
            solidFillBrushElement3});
            linearGaugeScale3.Labels.Shadow.Depth = 2;
            linearGaugeScale3.Labels.ZPosition = Infragistics.UltraGauge.Resources.LinearTickmarkZPosition.Behind;
            solidFillBrushElement4.Color = System.Drawing.Color.White;
            linearGaugeScale3.MajorTickmarks.BrushElements.AddRange(new Infragistics.UltraGauge.Resources.BrushElement[] {
            solidFillBrushElement4});
            linearGaugeScale3.MajorTickmarks.EndExtent = 45D;
            linearGaugeScale3.MajorTickmarks.EndWidth = 2;
            linearGaugeScale3.MajorTickmarks.StartExtent = 15D;
            linearGaugeScale3.MajorTickmarks.StartWidth = 2;
            linearGaugeScale3.MajorTickmarks.StrokeElement.Color = System.Drawing.Color.DimGray;
            linearGaugeScale3.MinorTickmarks.EndExtent = 75D;
            linearGaugeScale3.MinorTickmarks.Frequency = 0.2D;
            linearGaugeScale3.MinorTickmarks.StartExtent = 65D;
            linearGaugeScale3.MinorTickmarks.StrokeElement.Color = System.Drawing.Color.Transparent;
            linearGaugeScale3.StartExtent = 5D;
            linearGauge1.Scales.AddRange(new Infragistics.UltraGauge.Resources.GaugeScale[] {
            linearGaugeScale1,
            linearGaugeScale2,
            linearGaugeScale3});
            segmentedDigitalGauge1.BrushElements.AddRange(new Infragistics.UltraGauge.Resources.BrushElement[] {
            brushElementGroup2});
            segmentedDigitalGauge1.Digits = 3;
            solidFillBrushElement5.Color = System.Drawing.Color.Red;
            segmentedDigitalGauge1.FontBrushElements.AddRange(new Infragistics.UltraGauge.Resources.BrushElement[] {
            solidFillBrushElement5});
            segmentedDigitalGauge1.Margin = new Infragistics.UltraGauge.Resources.Margin(78D, 30D, 4D, 25D, Infragistics.UltraGauge.Resources.Measure.Percent);
            segmentedDigitalGauge1.Mode = Infragistics.UltraGauge.Resources.SegmentMode.Display;
            segmentedDigitalGauge1.Text = "50";
            solidFillBrushElement6.Color = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            segmentedDigitalGauge1.UnlitBrushElements.AddRange(new Infragistics.UltraGauge.Resources.BrushElement[] {
            solidFillBrushElement6});
            this.tgSansynlighed.Gauges.AddRange(new Infragistics.UltraGauge.Resources.Gauge[] {
            linearGauge1,
            segmentedDigitalGauge1,
            radialGauge1});
            this.tgSansynlighed.Location = new System.Drawing.Point(9, 530);
            this.tgSansynlighed.Name = "tgSansynlighed";
            this.tgSansynlighed.Size = new System.Drawing.Size(309, 58);
            this.tgSansynlighed.TabIndex = 1000;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 90);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(37, 13);
            this.label21.TabIndex = 599;
            this.label21.Text = "Emne:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(9, 502);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(76, 13);
            this.label16.TabIndex = 589;
            this.label16.Text = "Sandsynlighed";
            // 
            // tbBeskrivelse
            // 
            this.tbBeskrivelse.AcceptsReturn = true;
            this.tbBeskrivelse.AcceptsTab = true;
            appearance35.BackColor = System.Drawing.Color.White;
            this.tbBeskrivelse.Appearance = appearance35;
            this.tbBeskrivelse.BackColor = System.Drawing.Color.White;
            this.tbBeskrivelse.Location = new System.Drawing.Point(9, 148);
            this.tbBeskrivelse.Multiline = true;
            this.tbBeskrivelse.Name = "tbBeskrivelse";
            this.tbBeskrivelse.OverflowIndicatorImage = ((System.Drawing.Image)(resources.GetObject("tbBeskrivelse.OverflowIndicatorImage")));
            this.tbBeskrivelse.ReadOnly = true;
            this.tbBeskrivelse.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbBeskrivelse.ShowOverflowIndicator = true;
            this.tbBeskrivelse.Size = new System.Drawing.Size(309, 246);
            this.tbBeskrivelse.TabIndex = 160;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 473);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 13);
            this.label5.TabIndex = 587;
            this.label5.Text = "Klassefisering";
            // 
            // tbAnslaaetindaegt
            // 
            appearance36.BackColor = System.Drawing.Color.White;
            appearance36.TextHAlignAsString = "Right";
            this.tbAnslaaetindaegt.Appearance = appearance36;
            this.tbAnslaaetindaegt.BackColor = System.Drawing.Color.White;
            this.tbAnslaaetindaegt.Location = new System.Drawing.Point(147, 414);
            this.tbAnslaaetindaegt.Name = "tbAnslaaetindaegt";
            this.tbAnslaaetindaegt.ReadOnly = true;
            this.tbAnslaaetindaegt.Size = new System.Drawing.Size(171, 21);
            this.tbAnslaaetindaegt.TabIndex = 170;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 418);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(81, 13);
            this.label4.TabIndex = 585;
            this.label4.Text = "Anslået indtægt";
            // 
            // gbSales1
            // 
            this.gbSales1.Controls.Add(this.gb_invoice);
            this.gbSales1.Controls.Add(this.tb_debitor);
            this.gbSales1.Controls.Add(this.label11);
            this.gbSales1.Controls.Add(this.cbActionTypeList);
            this.gbSales1.Controls.Add(this.cbActivityTypeList);
            this.gbSales1.Controls.Add(this.tbCreatedDate);
            this.gbSales1.Controls.Add(this.cbMedarbejderToDoList);
            this.gbSales1.Controls.Add(this.cbCreatedBy);
            this.gbSales1.Controls.Add(this.label8);
            this.gbSales1.Controls.Add(this.tbAttention);
            this.gbSales1.Controls.Add(this.label1);
            this.gbSales1.Controls.Add(this.label29);
            this.gbSales1.Controls.Add(this.label27);
            this.gbSales1.Controls.Add(this.lMemberCustomer_1);
            this.gbSales1.Controls.Add(this.tbEmail);
            this.gbSales1.Controls.Add(this.tbNavn);
            this.gbSales1.Controls.Add(this.tbTelefon);
            this.gbSales1.Controls.Add(this.tbSID);
            this.gbSales1.Controls.Add(this.tbMobil);
            this.gbSales1.Controls.Add(this.tbAdr2);
            this.gbSales1.Controls.Add(this.label142);
            this.gbSales1.Controls.Add(this.tbBy);
            this.gbSales1.Controls.Add(this.tbPostNr);
            this.gbSales1.Controls.Add(this.label151);
            this.gbSales1.Controls.Add(this.label138);
            this.gbSales1.Controls.Add(this.lMemberContact_4);
            this.gbSales1.Controls.Add(this.label135);
            this.gbSales1.Controls.Add(this.label150);
            this.gbSales1.Controls.Add(this.tbAdr1);
            this.gbSales1.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbSales1.Location = new System.Drawing.Point(0, 0);
            this.gbSales1.Name = "gbSales1";
            this.gbSales1.Size = new System.Drawing.Size(325, 718);
            this.gbSales1.TabIndex = 556;
            this.gbSales1.Text = "Aktivitet / Salgsmulighed";
            // 
            // gb_invoice
            // 
            appearance37.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gb_invoice.Appearance = appearance37;
            this.gb_invoice.Controls.Add(this.grid_invoice);
            this.gb_invoice.Location = new System.Drawing.Point(8, 381);
            this.gb_invoice.Name = "gb_invoice";
            this.gb_invoice.Size = new System.Drawing.Size(308, 142);
            this.gb_invoice.TabIndex = 1005;
            this.gb_invoice.Text = "Faktura/Ordre ( Igangværende )";
            // 
            // grid_invoice
            // 
            this.grid_invoice.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_invoice.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_invoice.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_invoice.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_invoice.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_invoice.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_invoice.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_invoice.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.grid_invoice.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_invoice.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_invoice.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grid_invoice.DisplayLayout.Override.CellPadding = 0;
            this.grid_invoice.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.grid_invoice.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_invoice.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_invoice.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.grid_invoice.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_invoice.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_invoice.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_invoice.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_invoice.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_invoice.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_invoice.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_invoice.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_invoice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_invoice.Location = new System.Drawing.Point(3, 16);
            this.grid_invoice.Name = "grid_invoice";
            this.grid_invoice.Size = new System.Drawing.Size(302, 123);
            this.grid_invoice.TabIndex = 8;
            this.grid_invoice.Text = "ultraGrid1";
            this.grid_invoice.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_invoice_InitializeLayout);
            this.grid_invoice.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grid_invoice_DoubleClickRow);
            // 
            // tb_debitor
            // 
            appearance38.BackColor = System.Drawing.Color.White;
            this.tb_debitor.Appearance = appearance38;
            this.tb_debitor.BackColor = System.Drawing.Color.White;
            this.tb_debitor.Enabled = false;
            this.tb_debitor.Location = new System.Drawing.Point(78, 286);
            this.tb_debitor.Name = "tb_debitor";
            this.tb_debitor.ReadOnly = true;
            this.tb_debitor.Size = new System.Drawing.Size(234, 21);
            this.tb_debitor.TabIndex = 1003;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(9, 290);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 13);
            this.label11.TabIndex = 1004;
            this.label11.Text = "Debitor";
            // 
            // cbActionTypeList
            // 
            appearance39.BackColor = System.Drawing.Color.White;
            appearance39.BackColorDisabled = System.Drawing.Color.White;
            appearance39.ForeColor = System.Drawing.Color.Black;
            appearance39.ForeColorDisabled = System.Drawing.Color.Black;
            appearance39.TextHAlignAsString = "Left";
            this.cbActionTypeList.Appearance = appearance39;
            this.cbActionTypeList.AutoSize = false;
            this.cbActionTypeList.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance40.BackColor = System.Drawing.SystemColors.Window;
            appearance40.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbActionTypeList.DisplayLayout.Appearance = appearance40;
            this.cbActionTypeList.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbActionTypeList.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance41.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance41.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance41.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance41.BorderColor = System.Drawing.SystemColors.Window;
            this.cbActionTypeList.DisplayLayout.GroupByBox.Appearance = appearance41;
            appearance42.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbActionTypeList.DisplayLayout.GroupByBox.BandLabelAppearance = appearance42;
            this.cbActionTypeList.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance43.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance43.BackColor2 = System.Drawing.SystemColors.Control;
            appearance43.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance43.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbActionTypeList.DisplayLayout.GroupByBox.PromptAppearance = appearance43;
            this.cbActionTypeList.DisplayLayout.MaxColScrollRegions = 1;
            this.cbActionTypeList.DisplayLayout.MaxRowScrollRegions = 1;
            appearance44.BackColor = System.Drawing.SystemColors.Window;
            appearance44.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbActionTypeList.DisplayLayout.Override.ActiveCellAppearance = appearance44;
            appearance45.BackColor = System.Drawing.SystemColors.Highlight;
            appearance45.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbActionTypeList.DisplayLayout.Override.ActiveRowAppearance = appearance45;
            this.cbActionTypeList.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbActionTypeList.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance46.BackColor = System.Drawing.SystemColors.Window;
            this.cbActionTypeList.DisplayLayout.Override.CardAreaAppearance = appearance46;
            appearance47.BorderColor = System.Drawing.Color.Silver;
            appearance47.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbActionTypeList.DisplayLayout.Override.CellAppearance = appearance47;
            this.cbActionTypeList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbActionTypeList.DisplayLayout.Override.CellPadding = 0;
            appearance48.BackColor = System.Drawing.SystemColors.Control;
            appearance48.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance48.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance48.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance48.BorderColor = System.Drawing.SystemColors.Window;
            this.cbActionTypeList.DisplayLayout.Override.GroupByRowAppearance = appearance48;
            appearance49.TextHAlignAsString = "Left";
            this.cbActionTypeList.DisplayLayout.Override.HeaderAppearance = appearance49;
            this.cbActionTypeList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbActionTypeList.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance50.BackColor = System.Drawing.SystemColors.Window;
            appearance50.BorderColor = System.Drawing.Color.Silver;
            this.cbActionTypeList.DisplayLayout.Override.RowAppearance = appearance50;
            this.cbActionTypeList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance51.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbActionTypeList.DisplayLayout.Override.TemplateAddRowAppearance = appearance51;
            this.cbActionTypeList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbActionTypeList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbActionTypeList.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbActionTypeList.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbActionTypeList.Location = new System.Drawing.Point(262, 652);
            this.cbActionTypeList.Name = "cbActionTypeList";
            this.cbActionTypeList.Size = new System.Drawing.Size(28, 23);
            this.cbActionTypeList.TabIndex = 1002;
            this.cbActionTypeList.UseAppStyling = false;
            this.cbActionTypeList.Visible = false;
            // 
            // cbActivityTypeList
            // 
            appearance52.BackColor = System.Drawing.Color.White;
            appearance52.BackColorDisabled = System.Drawing.Color.White;
            appearance52.ForeColor = System.Drawing.Color.Black;
            appearance52.ForeColorDisabled = System.Drawing.Color.Black;
            appearance52.TextHAlignAsString = "Left";
            this.cbActivityTypeList.Appearance = appearance52;
            this.cbActivityTypeList.AutoSize = false;
            this.cbActivityTypeList.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance53.BackColor = System.Drawing.SystemColors.Window;
            appearance53.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbActivityTypeList.DisplayLayout.Appearance = appearance53;
            this.cbActivityTypeList.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbActivityTypeList.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance54.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance54.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance54.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance54.BorderColor = System.Drawing.SystemColors.Window;
            this.cbActivityTypeList.DisplayLayout.GroupByBox.Appearance = appearance54;
            appearance55.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbActivityTypeList.DisplayLayout.GroupByBox.BandLabelAppearance = appearance55;
            this.cbActivityTypeList.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance56.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance56.BackColor2 = System.Drawing.SystemColors.Control;
            appearance56.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance56.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbActivityTypeList.DisplayLayout.GroupByBox.PromptAppearance = appearance56;
            this.cbActivityTypeList.DisplayLayout.MaxColScrollRegions = 1;
            this.cbActivityTypeList.DisplayLayout.MaxRowScrollRegions = 1;
            appearance57.BackColor = System.Drawing.SystemColors.Window;
            appearance57.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbActivityTypeList.DisplayLayout.Override.ActiveCellAppearance = appearance57;
            appearance58.BackColor = System.Drawing.SystemColors.Highlight;
            appearance58.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbActivityTypeList.DisplayLayout.Override.ActiveRowAppearance = appearance58;
            this.cbActivityTypeList.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbActivityTypeList.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance59.BackColor = System.Drawing.SystemColors.Window;
            this.cbActivityTypeList.DisplayLayout.Override.CardAreaAppearance = appearance59;
            appearance60.BorderColor = System.Drawing.Color.Silver;
            appearance60.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbActivityTypeList.DisplayLayout.Override.CellAppearance = appearance60;
            this.cbActivityTypeList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbActivityTypeList.DisplayLayout.Override.CellPadding = 0;
            appearance61.BackColor = System.Drawing.SystemColors.Control;
            appearance61.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance61.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance61.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance61.BorderColor = System.Drawing.SystemColors.Window;
            this.cbActivityTypeList.DisplayLayout.Override.GroupByRowAppearance = appearance61;
            appearance62.TextHAlignAsString = "Left";
            this.cbActivityTypeList.DisplayLayout.Override.HeaderAppearance = appearance62;
            this.cbActivityTypeList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbActivityTypeList.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance63.BackColor = System.Drawing.SystemColors.Window;
            appearance63.BorderColor = System.Drawing.Color.Silver;
            this.cbActivityTypeList.DisplayLayout.Override.RowAppearance = appearance63;
            this.cbActivityTypeList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance64.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbActivityTypeList.DisplayLayout.Override.TemplateAddRowAppearance = appearance64;
            this.cbActivityTypeList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbActivityTypeList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbActivityTypeList.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbActivityTypeList.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbActivityTypeList.Location = new System.Drawing.Point(228, 681);
            this.cbActivityTypeList.Name = "cbActivityTypeList";
            this.cbActivityTypeList.Size = new System.Drawing.Size(28, 23);
            this.cbActivityTypeList.TabIndex = 1001;
            this.cbActivityTypeList.UseAppStyling = false;
            this.cbActivityTypeList.Visible = false;
            // 
            // tbCreatedDate
            // 
            appearance65.BackColor = System.Drawing.Color.White;
            appearance65.ForeColor = System.Drawing.Color.Black;
            appearance65.ForeColorDisabled = System.Drawing.Color.Black;
            appearance65.TextHAlignAsString = "Center";
            this.tbCreatedDate.Appearance = appearance65;
            this.tbCreatedDate.BackColor = System.Drawing.Color.White;
            this.tbCreatedDate.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.tbCreatedDate.Enabled = false;
            this.tbCreatedDate.Location = new System.Drawing.Point(216, 343);
            this.tbCreatedDate.Name = "tbCreatedDate";
            this.tbCreatedDate.ReadOnly = true;
            this.tbCreatedDate.Size = new System.Drawing.Size(95, 21);
            this.tbCreatedDate.TabIndex = 120;
            // 
            // cbMedarbejderToDoList
            // 
            appearance66.BackColor = System.Drawing.Color.White;
            appearance66.BackColorDisabled = System.Drawing.Color.White;
            appearance66.ForeColor = System.Drawing.Color.Black;
            appearance66.ForeColorDisabled = System.Drawing.Color.Black;
            appearance66.TextHAlignAsString = "Left";
            this.cbMedarbejderToDoList.Appearance = appearance66;
            this.cbMedarbejderToDoList.AutoSize = false;
            this.cbMedarbejderToDoList.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance67.BackColor = System.Drawing.SystemColors.Window;
            appearance67.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbMedarbejderToDoList.DisplayLayout.Appearance = appearance67;
            this.cbMedarbejderToDoList.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbMedarbejderToDoList.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance68.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance68.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance68.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance68.BorderColor = System.Drawing.SystemColors.Window;
            this.cbMedarbejderToDoList.DisplayLayout.GroupByBox.Appearance = appearance68;
            appearance69.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbMedarbejderToDoList.DisplayLayout.GroupByBox.BandLabelAppearance = appearance69;
            this.cbMedarbejderToDoList.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance70.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance70.BackColor2 = System.Drawing.SystemColors.Control;
            appearance70.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance70.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbMedarbejderToDoList.DisplayLayout.GroupByBox.PromptAppearance = appearance70;
            this.cbMedarbejderToDoList.DisplayLayout.MaxColScrollRegions = 1;
            this.cbMedarbejderToDoList.DisplayLayout.MaxRowScrollRegions = 1;
            appearance71.BackColor = System.Drawing.SystemColors.Window;
            appearance71.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbMedarbejderToDoList.DisplayLayout.Override.ActiveCellAppearance = appearance71;
            appearance72.BackColor = System.Drawing.SystemColors.Highlight;
            appearance72.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbMedarbejderToDoList.DisplayLayout.Override.ActiveRowAppearance = appearance72;
            this.cbMedarbejderToDoList.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbMedarbejderToDoList.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance73.BackColor = System.Drawing.SystemColors.Window;
            this.cbMedarbejderToDoList.DisplayLayout.Override.CardAreaAppearance = appearance73;
            appearance74.BorderColor = System.Drawing.Color.Silver;
            appearance74.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbMedarbejderToDoList.DisplayLayout.Override.CellAppearance = appearance74;
            this.cbMedarbejderToDoList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbMedarbejderToDoList.DisplayLayout.Override.CellPadding = 0;
            appearance75.BackColor = System.Drawing.SystemColors.Control;
            appearance75.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance75.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance75.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance75.BorderColor = System.Drawing.SystemColors.Window;
            this.cbMedarbejderToDoList.DisplayLayout.Override.GroupByRowAppearance = appearance75;
            appearance76.TextHAlignAsString = "Left";
            this.cbMedarbejderToDoList.DisplayLayout.Override.HeaderAppearance = appearance76;
            this.cbMedarbejderToDoList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbMedarbejderToDoList.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance77.BackColor = System.Drawing.SystemColors.Window;
            appearance77.BorderColor = System.Drawing.Color.Silver;
            this.cbMedarbejderToDoList.DisplayLayout.Override.RowAppearance = appearance77;
            this.cbMedarbejderToDoList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance78.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbMedarbejderToDoList.DisplayLayout.Override.TemplateAddRowAppearance = appearance78;
            this.cbMedarbejderToDoList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbMedarbejderToDoList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbMedarbejderToDoList.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbMedarbejderToDoList.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbMedarbejderToDoList.Location = new System.Drawing.Point(228, 652);
            this.cbMedarbejderToDoList.Name = "cbMedarbejderToDoList";
            this.cbMedarbejderToDoList.Size = new System.Drawing.Size(28, 23);
            this.cbMedarbejderToDoList.TabIndex = 607;
            this.cbMedarbejderToDoList.UseAppStyling = false;
            this.cbMedarbejderToDoList.Visible = false;
            // 
            // cbCreatedBy
            // 
            appearance79.BackColor = System.Drawing.Color.White;
            appearance79.BackColorDisabled = System.Drawing.Color.White;
            appearance79.ForeColor = System.Drawing.Color.Black;
            appearance79.ForeColorDisabled = System.Drawing.Color.Black;
            appearance79.TextHAlignAsString = "Center";
            this.cbCreatedBy.Appearance = appearance79;
            appearance80.BackColor = System.Drawing.SystemColors.Window;
            appearance80.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbCreatedBy.DisplayLayout.Appearance = appearance80;
            this.cbCreatedBy.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbCreatedBy.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance81.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance81.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance81.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance81.BorderColor = System.Drawing.SystemColors.Window;
            this.cbCreatedBy.DisplayLayout.GroupByBox.Appearance = appearance81;
            appearance82.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbCreatedBy.DisplayLayout.GroupByBox.BandLabelAppearance = appearance82;
            this.cbCreatedBy.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance83.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance83.BackColor2 = System.Drawing.SystemColors.Control;
            appearance83.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance83.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbCreatedBy.DisplayLayout.GroupByBox.PromptAppearance = appearance83;
            this.cbCreatedBy.DisplayLayout.MaxColScrollRegions = 1;
            this.cbCreatedBy.DisplayLayout.MaxRowScrollRegions = 1;
            appearance84.BackColor = System.Drawing.SystemColors.Window;
            appearance84.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbCreatedBy.DisplayLayout.Override.ActiveCellAppearance = appearance84;
            appearance85.BackColor = System.Drawing.SystemColors.Highlight;
            appearance85.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbCreatedBy.DisplayLayout.Override.ActiveRowAppearance = appearance85;
            this.cbCreatedBy.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbCreatedBy.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance86.BackColor = System.Drawing.SystemColors.Window;
            this.cbCreatedBy.DisplayLayout.Override.CardAreaAppearance = appearance86;
            appearance87.BorderColor = System.Drawing.Color.Silver;
            appearance87.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbCreatedBy.DisplayLayout.Override.CellAppearance = appearance87;
            this.cbCreatedBy.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbCreatedBy.DisplayLayout.Override.CellPadding = 0;
            appearance88.BackColor = System.Drawing.SystemColors.Control;
            appearance88.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance88.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance88.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance88.BorderColor = System.Drawing.SystemColors.Window;
            this.cbCreatedBy.DisplayLayout.Override.GroupByRowAppearance = appearance88;
            appearance89.TextHAlignAsString = "Left";
            this.cbCreatedBy.DisplayLayout.Override.HeaderAppearance = appearance89;
            this.cbCreatedBy.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbCreatedBy.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance90.BackColor = System.Drawing.SystemColors.Window;
            appearance90.BorderColor = System.Drawing.Color.Silver;
            this.cbCreatedBy.DisplayLayout.Override.RowAppearance = appearance90;
            this.cbCreatedBy.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance91.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbCreatedBy.DisplayLayout.Override.TemplateAddRowAppearance = appearance91;
            this.cbCreatedBy.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbCreatedBy.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbCreatedBy.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbCreatedBy.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.cbCreatedBy.Enabled = false;
            this.cbCreatedBy.Location = new System.Drawing.Point(77, 343);
            this.cbCreatedBy.Name = "cbCreatedBy";
            this.cbCreatedBy.ReadOnly = true;
            this.cbCreatedBy.Size = new System.Drawing.Size(133, 22);
            this.cbCreatedBy.TabIndex = 110;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 348);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(45, 13);
            this.label8.TabIndex = 604;
            this.label8.Text = "Oprettet";
            // 
            // tbAttention
            // 
            appearance92.BackColor = System.Drawing.Color.White;
            this.tbAttention.Appearance = appearance92;
            this.tbAttention.BackColor = System.Drawing.Color.White;
            this.tbAttention.Location = new System.Drawing.Point(77, 259);
            this.tbAttention.Name = "tbAttention";
            this.tbAttention.ReadOnly = true;
            this.tbAttention.Size = new System.Drawing.Size(234, 21);
            this.tbAttention.TabIndex = 100;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 263);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 602;
            this.label1.Text = "Attention";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label29.Location = new System.Drawing.Point(77, 78);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(60, 17);
            this.label29.TabIndex = 599;
            this.label29.Text = "Adresse";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label27.Location = new System.Drawing.Point(77, 185);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(104, 17);
            this.label27.TabIndex = 598;
            this.label27.Text = "Kommunikation";
            // 
            // lMemberCustomer_1
            // 
            this.lMemberCustomer_1.AutoSize = true;
            this.lMemberCustomer_1.Location = new System.Drawing.Point(11, 31);
            this.lMemberCustomer_1.Name = "lMemberCustomer_1";
            this.lMemberCustomer_1.Size = new System.Drawing.Size(21, 13);
            this.lMemberCustomer_1.TabIndex = 586;
            this.lMemberCustomer_1.Text = "ID:";
            // 
            // tbEmail
            // 
            appearance93.BackColor = System.Drawing.Color.White;
            this.tbEmail.Appearance = appearance93;
            this.tbEmail.BackColor = System.Drawing.Color.White;
            this.tbEmail.Location = new System.Drawing.Point(77, 232);
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.ReadOnly = true;
            this.tbEmail.Size = new System.Drawing.Size(234, 21);
            this.tbEmail.TabIndex = 90;
            // 
            // tbNavn
            // 
            appearance94.BackColor = System.Drawing.Color.White;
            this.tbNavn.Appearance = appearance94;
            this.tbNavn.BackColor = System.Drawing.Color.White;
            this.tbNavn.Location = new System.Drawing.Point(78, 54);
            this.tbNavn.Name = "tbNavn";
            this.tbNavn.ReadOnly = true;
            this.tbNavn.Size = new System.Drawing.Size(235, 21);
            this.tbNavn.TabIndex = 20;
            // 
            // tbTelefon
            // 
            appearance95.BackColor = System.Drawing.Color.White;
            this.tbTelefon.Appearance = appearance95;
            this.tbTelefon.BackColor = System.Drawing.Color.White;
            this.tbTelefon.Location = new System.Drawing.Point(77, 205);
            this.tbTelefon.Name = "tbTelefon";
            this.tbTelefon.ReadOnly = true;
            this.tbTelefon.Size = new System.Drawing.Size(117, 21);
            this.tbTelefon.TabIndex = 70;
            // 
            // tbSID
            // 
            appearance96.BackColor = System.Drawing.Color.White;
            this.tbSID.Appearance = appearance96;
            this.tbSID.BackColor = System.Drawing.Color.White;
            this.tbSID.Location = new System.Drawing.Point(77, 27);
            this.tbSID.Name = "tbSID";
            this.tbSID.ReadOnly = true;
            this.tbSID.Size = new System.Drawing.Size(102, 21);
            this.tbSID.TabIndex = 10;
            // 
            // tbMobil
            // 
            appearance97.BackColor = System.Drawing.Color.White;
            this.tbMobil.Appearance = appearance97;
            this.tbMobil.BackColor = System.Drawing.Color.White;
            this.tbMobil.Location = new System.Drawing.Point(200, 205);
            this.tbMobil.Name = "tbMobil";
            this.tbMobil.ReadOnly = true;
            this.tbMobil.Size = new System.Drawing.Size(111, 21);
            this.tbMobil.TabIndex = 80;
            // 
            // tbAdr2
            // 
            appearance98.BackColor = System.Drawing.Color.White;
            this.tbAdr2.Appearance = appearance98;
            this.tbAdr2.BackColor = System.Drawing.Color.White;
            this.tbAdr2.Location = new System.Drawing.Point(77, 126);
            this.tbAdr2.Name = "tbAdr2";
            this.tbAdr2.ReadOnly = true;
            this.tbAdr2.Size = new System.Drawing.Size(234, 21);
            this.tbAdr2.TabIndex = 40;
            // 
            // label142
            // 
            this.label142.AutoSize = true;
            this.label142.Location = new System.Drawing.Point(10, 58);
            this.label142.Name = "label142";
            this.label142.Size = new System.Drawing.Size(63, 13);
            this.label142.TabIndex = 582;
            this.label142.Text = "Firma/Navn";
            // 
            // tbBy
            // 
            appearance99.BackColor = System.Drawing.Color.White;
            this.tbBy.Appearance = appearance99;
            this.tbBy.BackColor = System.Drawing.Color.White;
            this.tbBy.Location = new System.Drawing.Point(162, 153);
            this.tbBy.Name = "tbBy";
            this.tbBy.ReadOnly = true;
            this.tbBy.Size = new System.Drawing.Size(149, 21);
            this.tbBy.TabIndex = 60;
            // 
            // tbPostNr
            // 
            appearance100.BackColor = System.Drawing.Color.White;
            this.tbPostNr.Appearance = appearance100;
            this.tbPostNr.BackColor = System.Drawing.Color.White;
            this.tbPostNr.Location = new System.Drawing.Point(77, 152);
            this.tbPostNr.Name = "tbPostNr";
            this.tbPostNr.ReadOnly = true;
            this.tbPostNr.Size = new System.Drawing.Size(79, 21);
            this.tbPostNr.TabIndex = 50;
            this.tbPostNr.Leave += new System.EventHandler(this.tbPostNr_Leave);
            // 
            // label151
            // 
            this.label151.AutoSize = true;
            this.label151.Location = new System.Drawing.Point(6, 103);
            this.label151.Name = "label151";
            this.label151.Size = new System.Drawing.Size(45, 13);
            this.label151.TabIndex = 583;
            this.label151.Text = "Adresse";
            // 
            // label138
            // 
            this.label138.AutoSize = true;
            this.label138.Location = new System.Drawing.Point(6, 209);
            this.label138.Name = "label138";
            this.label138.Size = new System.Drawing.Size(64, 13);
            this.label138.TabIndex = 589;
            this.label138.Text = "Telf. / Mobil";
            // 
            // lMemberContact_4
            // 
            this.lMemberContact_4.AutoSize = true;
            this.lMemberContact_4.Location = new System.Drawing.Point(8, 236);
            this.lMemberContact_4.Name = "lMemberContact_4";
            this.lMemberContact_4.Size = new System.Drawing.Size(35, 13);
            this.lMemberContact_4.TabIndex = 591;
            this.lMemberContact_4.Text = "E-mail";
            // 
            // label135
            // 
            this.label135.AutoSize = true;
            this.label135.Location = new System.Drawing.Point(5, 156);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(60, 13);
            this.label135.TabIndex = 580;
            this.label135.Text = "Postnr / By";
            // 
            // label150
            // 
            this.label150.AutoSize = true;
            this.label150.Location = new System.Drawing.Point(5, 130);
            this.label150.Name = "label150";
            this.label150.Size = new System.Drawing.Size(54, 13);
            this.label150.TabIndex = 584;
            this.label150.Text = "Adresse 2";
            // 
            // tbAdr1
            // 
            appearance101.BackColor = System.Drawing.Color.White;
            this.tbAdr1.Appearance = appearance101;
            this.tbAdr1.BackColor = System.Drawing.Color.White;
            this.tbAdr1.Location = new System.Drawing.Point(78, 99);
            this.tbAdr1.Name = "tbAdr1";
            this.tbAdr1.ReadOnly = true;
            this.tbAdr1.Size = new System.Drawing.Size(233, 21);
            this.tbAdr1.TabIndex = 30;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.ultraSplitter2);
            this.ultraTabPageControl3.Controls.Add(this.gbHandlinger);
            this.ultraTabPageControl3.Controls.Add(this.ultraPanel1);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(1216, 718);
            // 
            // ultraSplitter2
            // 
            this.ultraSplitter2.BackColor = System.Drawing.SystemColors.Control;
            this.ultraSplitter2.Dock = System.Windows.Forms.DockStyle.Right;
            this.ultraSplitter2.Location = new System.Drawing.Point(1206, 0);
            this.ultraSplitter2.Name = "ultraSplitter2";
            this.ultraSplitter2.RestoreExtent = 161;
            this.ultraSplitter2.Size = new System.Drawing.Size(10, 718);
            this.ultraSplitter2.TabIndex = 558;
            // 
            // gbHandlinger
            // 
            this.gbHandlinger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbHandlinger.Location = new System.Drawing.Point(0, 0);
            this.gbHandlinger.Name = "gbHandlinger";
            this.gbHandlinger.Size = new System.Drawing.Size(1216, 718);
            this.gbHandlinger.TabIndex = 557;
            this.gbHandlinger.Text = "Handlinger på denne aktivitet";
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ExplorerBarLeftActions);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ultraPanel1.Location = new System.Drawing.Point(1216, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(0, 718);
            this.ultraPanel1.TabIndex = 0;
            // 
            // ExplorerBarLeftActions
            // 
            this.ExplorerBarLeftActions.Dock = System.Windows.Forms.DockStyle.Fill;
            OpenAction.Key = "OpenAction";
            OpenAction.Text = "Åben handling";
            OpenAction.ToolTipText = "Udføre en handling på denne aktivitet";
            localmenu.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            OpenAction});
            localmenu.Key = "localmenu";
            localmenu.Text = "Lokalmenu";
            this.ExplorerBarLeftActions.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            localmenu});
            this.ExplorerBarLeftActions.Location = new System.Drawing.Point(0, 0);
            this.ExplorerBarLeftActions.Name = "ExplorerBarLeftActions";
            this.ExplorerBarLeftActions.Size = new System.Drawing.Size(0, 718);
            this.ExplorerBarLeftActions.StyleLibraryName = "MenuSub";
            this.ExplorerBarLeftActions.TabIndex = 1;
            this.ExplorerBarLeftActions.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.ExplorerBarLeftActions.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2003Toolbar;
            this.ExplorerBarLeftActions.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.ExplorerBarLeftActions_ItemClick);
            this.ExplorerBarLeftActions.Leave += new System.EventHandler(this.ExplorerBarLeftActions_Leave);
            // 
            // CRMActivitys_Fill_Panel
            // 
            // 
            // CRMActivitys_Fill_Panel.ClientArea
            // 
            this.CRMActivitys_Fill_Panel.ClientArea.Controls.Add(this.tcSales);
            this.CRMActivitys_Fill_Panel.ClientArea.Controls.Add(this.ultraSplitter1);
            this.CRMActivitys_Fill_Panel.ClientArea.Controls.Add(this.panelRight);
            this.CRMActivitys_Fill_Panel.ClientArea.Controls.Add(this.gridNavigator1);
            this.CRMActivitys_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.CRMActivitys_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CRMActivitys_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.CRMActivitys_Fill_Panel.Name = "CRMActivitys_Fill_Panel";
            this.CRMActivitys_Fill_Panel.Size = new System.Drawing.Size(1230, 776);
            this.CRMActivitys_Fill_Panel.TabIndex = 0;
            // 
            // tcSales
            // 
            this.tcSales.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcSales.Controls.Add(this.ultraTabPageControl1);
            this.tcSales.Controls.Add(this.ultraTabPageControl2);
            this.tcSales.Controls.Add(this.ultraTabPageControl3);
            this.tcSales.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcSales.Location = new System.Drawing.Point(0, 0);
            this.tcSales.Margin = new System.Windows.Forms.Padding(4);
            this.tcSales.Name = "tcSales";
            this.tcSales.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcSales.Size = new System.Drawing.Size(1220, 744);
            this.tcSales.TabIndex = 13;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Generelt";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Handlinger";
            ultraTab3.Visible = false;
            this.tcSales.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1216, 718);
            // 
            // ultraSplitter1
            // 
            this.ultraSplitter1.BackColor = System.Drawing.SystemColors.Control;
            this.ultraSplitter1.ButtonExtent = 100;
            this.ultraSplitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ultraSplitter1.Location = new System.Drawing.Point(1220, 0);
            this.ultraSplitter1.Name = "ultraSplitter1";
            this.ultraSplitter1.RestoreExtent = 171;
            this.ultraSplitter1.Size = new System.Drawing.Size(10, 744);
            this.ultraSplitter1.TabIndex = 15;
            // 
            // panelRight
            // 
            // 
            // panelRight.ClientArea
            // 
            this.panelRight.ClientArea.Controls.Add(this.ultraExplorerBarLeft);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(1230, 0);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(0, 744);
            this.panelRight.TabIndex = 14;
            // 
            // ultraExplorerBarLeft
            // 
            this.ultraExplorerBarLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            ThisAcvityDo.Key = "ThisAcvityDo";
            ThisAcvityDo.Text = "opret handling";
            ThisAcvityDo.ToolTipText = "Udføre en handling på denne aktivitet";
            localmenu1.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ThisAcvityDo});
            localmenu1.Key = "localmenu";
            localmenu1.Text = "Lokalmenu";
            this.ultraExplorerBarLeft.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            localmenu1});
            this.ultraExplorerBarLeft.Location = new System.Drawing.Point(0, 0);
            this.ultraExplorerBarLeft.Name = "ultraExplorerBarLeft";
            this.ultraExplorerBarLeft.Size = new System.Drawing.Size(0, 744);
            this.ultraExplorerBarLeft.StyleLibraryName = "LandaroStyle";
            this.ultraExplorerBarLeft.StyleSetName = "ExplorerBar_sub";
            this.ultraExplorerBarLeft.TabIndex = 0;
            this.ultraExplorerBarLeft.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.ultraExplorerBarLeft.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2003Toolbar;
            this.ultraExplorerBarLeft.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.ultraExplorerBarLeft_ItemClick);
            this.ultraExplorerBarLeft.Leave += new System.EventHandler(this.ultraExplorerBarLeft_Leave);
            // 
            // gridNavigator1
            // 
            this.gridNavigator1._TitleColumnName = "Firma";
            this.gridNavigator1._Ultragrid = this.gridSales;
            this.gridNavigator1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridNavigator1.Location = new System.Drawing.Point(0, 744);
            this.gridNavigator1.Name = "gridNavigator1";
            this.gridNavigator1.Size = new System.Drawing.Size(1230, 32);
            this.gridNavigator1.TabIndex = 0;
            // 
            // _CRMActivitys_Toolbars_Dock_Area_Left
            // 
            this._CRMActivitys_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CRMActivitys_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._CRMActivitys_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._CRMActivitys_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CRMActivitys_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._CRMActivitys_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._CRMActivitys_Toolbars_Dock_Area_Left.Name = "_CRMActivitys_Toolbars_Dock_Area_Left";
            this._CRMActivitys_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 776);
            this._CRMActivitys_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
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
            // _CRMActivitys_Toolbars_Dock_Area_Right
            // 
            this._CRMActivitys_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CRMActivitys_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._CRMActivitys_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._CRMActivitys_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CRMActivitys_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._CRMActivitys_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1238, 55);
            this._CRMActivitys_Toolbars_Dock_Area_Right.Name = "_CRMActivitys_Toolbars_Dock_Area_Right";
            this._CRMActivitys_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 776);
            this._CRMActivitys_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CRMActivitys_Toolbars_Dock_Area_Top
            // 
            this._CRMActivitys_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CRMActivitys_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._CRMActivitys_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._CRMActivitys_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CRMActivitys_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._CRMActivitys_Toolbars_Dock_Area_Top.Name = "_CRMActivitys_Toolbars_Dock_Area_Top";
            this._CRMActivitys_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1246, 55);
            this._CRMActivitys_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CRMActivitys_Toolbars_Dock_Area_Bottom
            // 
            this._CRMActivitys_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CRMActivitys_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._CRMActivitys_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._CRMActivitys_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CRMActivitys_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._CRMActivitys_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 831);
            this._CRMActivitys_Toolbars_Dock_Area_Bottom.Name = "_CRMActivitys_Toolbars_Dock_Area_Bottom";
            this._CRMActivitys_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1246, 8);
            this._CRMActivitys_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraDesktopAlert1
            // 
            this.ultraDesktopAlert1.AnimationSpeed = Infragistics.Win.Misc.AnimationSpeed.Fast;
            this.ultraDesktopAlert1.AnimationStyleAutoClose = Infragistics.Win.Misc.AnimationStyle.SlideIn;
            this.ultraDesktopAlert1.AnimationStyleShow = Infragistics.Win.Misc.AnimationStyle.SlideIn;
            this.ultraDesktopAlert1.AutoClose = Infragistics.Win.DefaultableBoolean.False;
            this.ultraDesktopAlert1.DropDownButtonVisible = Infragistics.Win.DefaultableBoolean.True;
            this.ultraDesktopAlert1.MultipleWindowDisplayStyle = Infragistics.Win.Misc.MultipleWindowDisplayStyle.WrappedTiled;
            this.ultraDesktopAlert1.Style = Infragistics.Win.Misc.DesktopAlertStyle.Office2003;
            this.ultraDesktopAlert1.UseAppStyling = false;
            this.ultraDesktopAlert1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // CRMActivitys
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1246, 839);
            this.Controls.Add(this.CRMActivitys_Fill_Panel);
            this.Controls.Add(this._CRMActivitys_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._CRMActivitys_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._CRMActivitys_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._CRMActivitys_Toolbars_Dock_Area_Top);
            this.Name = "CRMActivitys";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "CRMActivitys";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CRMActivitys_FormClosing);
            this.Load += new System.EventHandler(this.CRMActivitys_Load);
            this.Shown += new System.EventHandler(this.CRMActivitys_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CRMActivitys_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSales)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridHandlinger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_adresse)).EndInit();
            this.gb_adresse.ResumeLayout(false);
            this.gb_adresse.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_adress_name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_job_title_id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_adress_att)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eMobil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAddresseTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eLand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eHjemmeside)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eAdresse1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eTelefon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eAdresse2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eBynavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePostNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbSales3)).EndInit();
            this.gbSales3.ResumeLayout(false);
            this.gbSales3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbTimeStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLukketsalg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNextkontakt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbForventetlukket)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLukket)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbSales2)).EndInit();
            this.gbSales2.ResumeLayout(false);
            this.gbSales2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_valuta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMedarbejderToDo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbActivityType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGuageValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbKlasse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTekst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBeskrivelse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAnslaaetindaegt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbSales1)).EndInit();
            this.gbSales1.ResumeLayout(false);
            this.gbSales1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_invoice)).EndInit();
            this.gb_invoice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_invoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_debitor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbActionTypeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbActivityTypeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCreatedDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMedarbejderToDoList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCreatedBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAttention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTelefon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMobil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAdr2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPostNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAdr1)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbHandlinger)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ExplorerBarLeftActions)).EndInit();
            this.CRMActivitys_Fill_Panel.ClientArea.ResumeLayout(false);
            this.CRMActivitys_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcSales)).EndInit();
            this.tcSales.ResumeLayout(false);
            this.panelRight.ClientArea.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
