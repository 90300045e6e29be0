using System;
using System.Drawing;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Shared_forms;
using Landaro.Functions;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ToolLib;


namespace Landaro.Opgaver
{
    public partial class EmployeeJournal : Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Genvej (Ctrl+4)", Infragistics.Win.ToolTipImage.Default, "Arbejdsordre", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("", Infragistics.Win.ToolTipImage.Default, "3. Sektion", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement1 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("", Infragistics.Win.ToolTipImage.Default, "2. Sektion", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo4 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("", Infragistics.Win.ToolTipImage.Default, "1. Sektion", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement2 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement3 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo5 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Genvej (Ctrl+3)", Infragistics.Win.ToolTipImage.Default, "Salgsfaktura", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo6 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Genvej (Ctrl+2)", Infragistics.Win.ToolTipImage.Default, "Intern", Infragistics.Win.DefaultableBoolean.Default);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeeJournal));
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GbLineSettings = new Infragistics.Win.Misc.UltraGroupBox();
            this.GbTimer = new Infragistics.Win.Misc.UltraGroupBox();
            this.LblRunningTime = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.BtnEditWorkOrder = new Infragistics.Win.Misc.UltraButton();
            this.TbxCountTime = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.TbxDateEnd = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraPanel7 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel6 = new Infragistics.Win.Misc.UltraPanel();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.LblAction = new Infragistics.Win.Misc.UltraLabel();
            this.LblMinimumTime = new Infragistics.Win.Misc.UltraLabel();
            this.TbxInternaNote = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxTimeEnd = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.TbxTextMore = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxTimeStart = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.TbxDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.BtnSalesOrder = new Infragistics.Win.Misc.UltraButton();
            this.BtnInternal = new Infragistics.Win.Misc.UltraButton();
            this.cbMedarbejder = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.TbxDateStart = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.BtnWorkOrder = new Infragistics.Win.Misc.UltraButton();
            this.ultraPanel5 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GbLineProduct = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbVareBeløb = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label22 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.cbLineTypes = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.tbVarePris = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label19 = new System.Windows.Forms.Label();
            this.cbVareNr = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label20 = new System.Windows.Forms.Label();
            this.tbVareDato = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.tbVareBeskrivelse = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbAntal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GridList = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.Context_menu_lines = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.item_book_line = new System.Windows.Forms.ToolStripMenuItem();
            this.Separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.item_open_salesorder = new System.Windows.Forms.ToolStripMenuItem();
            this.item_open_workorder = new System.Windows.Forms.ToolStripMenuItem();
            this.PnlListTop = new Infragistics.Win.Misc.UltraPanel();
            this.PnlListSettings = new Infragistics.Win.Misc.UltraPanel();
            this.CbQuickStartOutsidePeriod = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbNotBookedOutsidePeriod = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbBookedLinesInPeriod = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.PnlListTotals = new Infragistics.Win.Misc.UltraPanel();
            this.GbThisMonth = new Infragistics.Win.Misc.UltraGroupBox();
            this.label44 = new System.Windows.Forms.Label();
            this.TbxThisMonthTotal = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxThisMonthInternal = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.TbxThisMonthWorkOrder = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxThisMonthInvoice = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.GbThisWeek = new Infragistics.Win.Misc.UltraGroupBox();
            this.label40 = new System.Windows.Forms.Label();
            this.TbxThisWeekTotal = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxThisWeekInternal = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.TbxThisWeekWorkOrder = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxThisWeekInvoice = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.GbYesterday = new Infragistics.Win.Misc.UltraGroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.TbxYesterdayTotal = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxYesterdayInternal = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label15 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.TbxYesterdayWorkOrder = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxYesterdayInvoice = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.GbToday = new Infragistics.Win.Misc.UltraGroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.TbxTodayTotal = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxTodayInternal = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label30 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.TbxTodayWorkOrder = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxTodayInvoice = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.GbLast7Days = new Infragistics.Win.Misc.UltraGroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.TbxLast7DaysTotal = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxLast7DaysInternal = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.TbxLast7DaysWorkOrder = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxLast7DaysInvoice = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.GbPeriod = new Infragistics.Win.Misc.UltraGroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.TbxPeriodTotal = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxPeriodInternal = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.TbxPeriodWorkOrder = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxPeriodInvoice = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tcLinjeInfoType = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage3 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabSharedControlsPage4 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GbCustomer = new Infragistics.Win.Misc.UltraGroupBox();
            this.GbCustomerTotals = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbSubtotal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbTotal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.tbMoms = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label33 = new System.Windows.Forms.Label();
            this.tbMomsPct = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label34 = new System.Windows.Forms.Label();
            this.tbMomspligtigt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label35 = new System.Windows.Forms.Label();
            this.tbFragt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label36 = new System.Windows.Forms.Label();
            this.tbBundRabatPct = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.tbFakBy = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbPeriodeVareAntal = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbFakPostNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbPeriodeVareBelob = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbFakAdr2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label23 = new System.Windows.Forms.Label();
            this.tbFakAdr1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label24 = new System.Windows.Forms.Label();
            this.tbFakAtt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbFakNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbLinjeFinans = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbFakKundeNr = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.EmployeeJournal_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.ultraSplitter1 = new Infragistics.Win.Misc.UltraSplitter();
            this.mcTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.panelRight = new Infragistics.Win.Misc.UltraPanel();
            this.ultraExplorerBarLeft = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.gridNavigator1 = new Landaro.Functions.GridNavigator();
            this._EmployeeJournal_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._EmployeeJournal_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._EmployeeJournal_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._EmployeeJournal_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.QuickStartTimer = new System.Windows.Forms.Timer(this.components);
            this.ultraDesktopAlert1 = new Infragistics.Win.Misc.UltraDesktopAlert(this.components);
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.ultraTabPageControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbLineSettings)).BeginInit();
            this.GbLineSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbTimer)).BeginInit();
            this.GbTimer.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxCountTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxDateEnd)).BeginInit();
            this.ultraPanel7.SuspendLayout();
            this.ultraPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxInternaNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTimeEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTextMore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTimeStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMedarbejder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxDateStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.ultraPanel5.SuspendLayout();
            this.ultraTabPageControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbLineProduct)).BeginInit();
            this.GbLineProduct.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbVareBeløb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLineTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVarePris)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVareNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVareDato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVareBeskrivelse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAntal)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridList)).BeginInit();
            this.Context_menu_lines.SuspendLayout();
            this.PnlListTop.ClientArea.SuspendLayout();
            this.PnlListTop.SuspendLayout();
            this.PnlListSettings.ClientArea.SuspendLayout();
            this.PnlListSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbQuickStartOutsidePeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbNotBookedOutsidePeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbBookedLinesInPeriod)).BeginInit();
            this.PnlListTotals.ClientArea.SuspendLayout();
            this.PnlListTotals.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbThisMonth)).BeginInit();
            this.GbThisMonth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxThisMonthTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxThisMonthInternal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxThisMonthWorkOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxThisMonthInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbThisWeek)).BeginInit();
            this.GbThisWeek.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxThisWeekTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxThisWeekInternal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxThisWeekWorkOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxThisWeekInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbYesterday)).BeginInit();
            this.GbYesterday.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxYesterdayTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxYesterdayInternal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxYesterdayWorkOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxYesterdayInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbToday)).BeginInit();
            this.GbToday.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTodayTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTodayInternal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTodayWorkOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTodayInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbLast7Days)).BeginInit();
            this.GbLast7Days.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxLast7DaysTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxLast7DaysInternal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxLast7DaysWorkOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxLast7DaysInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbPeriod)).BeginInit();
            this.GbPeriod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxPeriodTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxPeriodInternal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxPeriodWorkOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxPeriodInvoice)).BeginInit();
            this.ultraPanel1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcLinjeInfoType)).BeginInit();
            this.tcLinjeInfoType.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbCustomer)).BeginInit();
            this.GbCustomer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbCustomerTotals)).BeginInit();
            this.GbCustomerTotals.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSubtotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMoms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomsPct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomspligtigt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFragt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBundRabatPct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPeriodeVareAntal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakPostNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPeriodeVareBelob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakAdr2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakAdr1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakAtt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLinjeFinans)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFakKundeNr)).BeginInit();
            this.EmployeeJournal_Fill_Panel.ClientArea.SuspendLayout();
            this.EmployeeJournal_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mcTab)).BeginInit();
            this.mcTab.SuspendLayout();
            this.panelRight.ClientArea.SuspendLayout();
            this.panelRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert1)).BeginInit();
            this.SuspendLayout();
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.GbLineSettings);
            this.ultraTabPageControl7.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(1108, 616);
            // 
            // GbLineSettings
            // 
            this.GbLineSettings.Controls.Add(this.GbTimer);
            this.GbLineSettings.Controls.Add(this.ultraPanel3);
            this.GbLineSettings.Controls.Add(this.BtnEditWorkOrder);
            this.GbLineSettings.Controls.Add(this.TbxCountTime);
            this.GbLineSettings.Controls.Add(this.pictureBox2);
            this.GbLineSettings.Controls.Add(this.TbxDateEnd);
            this.GbLineSettings.Controls.Add(this.ultraPanel7);
            this.GbLineSettings.Controls.Add(this.ultraLabel4);
            this.GbLineSettings.Controls.Add(this.ultraPanel6);
            this.GbLineSettings.Controls.Add(this.pictureBox9);
            this.GbLineSettings.Controls.Add(this.pictureBox6);
            this.GbLineSettings.Controls.Add(this.LblAction);
            this.GbLineSettings.Controls.Add(this.LblMinimumTime);
            this.GbLineSettings.Controls.Add(this.TbxInternaNote);
            this.GbLineSettings.Controls.Add(this.TbxTimeEnd);
            this.GbLineSettings.Controls.Add(this.TbxTextMore);
            this.GbLineSettings.Controls.Add(this.TbxTimeStart);
            this.GbLineSettings.Controls.Add(this.TbxDescription);
            this.GbLineSettings.Controls.Add(this.BtnSalesOrder);
            this.GbLineSettings.Controls.Add(this.BtnInternal);
            this.GbLineSettings.Controls.Add(this.cbMedarbejder);
            this.GbLineSettings.Controls.Add(this.ultraLabel1);
            this.GbLineSettings.Controls.Add(this.ultraLabel2);
            this.GbLineSettings.Controls.Add(this.ultraLabel3);
            this.GbLineSettings.Controls.Add(this.ultraLabel5);
            this.GbLineSettings.Controls.Add(this.ultraLabel6);
            this.GbLineSettings.Controls.Add(this.ultraLabel9);
            this.GbLineSettings.Controls.Add(this.ultraLabel10);
            this.GbLineSettings.Controls.Add(this.TbxDateStart);
            this.GbLineSettings.Controls.Add(this.pictureBox4);
            this.GbLineSettings.Controls.Add(this.BtnWorkOrder);
            this.GbLineSettings.Controls.Add(this.ultraPanel5);
            this.GbLineSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GbLineSettings.Location = new System.Drawing.Point(0, 0);
            this.GbLineSettings.Name = "GbLineSettings";
            this.GbLineSettings.Size = new System.Drawing.Size(1108, 616);
            this.GbLineSettings.TabIndex = 569;
            this.GbLineSettings.Text = "Indberetning";
            // 
            // GbTimer
            // 
            this.GbTimer.Controls.Add(this.LblRunningTime);
            this.GbTimer.Location = new System.Drawing.Point(814, 78);
            this.GbTimer.Name = "GbTimer";
            this.GbTimer.Size = new System.Drawing.Size(161, 65);
            this.GbTimer.TabIndex = 659;
            // 
            // LblRunningTime
            // 
            appearance1.ForeColor = System.Drawing.Color.Maroon;
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.LblRunningTime.Appearance = appearance1;
            this.LblRunningTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblRunningTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblRunningTime.Location = new System.Drawing.Point(3, 3);
            this.LblRunningTime.Name = "LblRunningTime";
            this.LblRunningTime.Size = new System.Drawing.Size(155, 59);
            this.LblRunningTime.TabIndex = 96;
            this.LblRunningTime.Text = "00:00";
            this.LblRunningTime.UseAppStyling = false;
            this.LblRunningTime.Visible = false;
            // 
            // ultraPanel3
            // 
            appearance2.BackColor = System.Drawing.Color.Black;
            this.ultraPanel3.Appearance = appearance2;
            this.ultraPanel3.Location = new System.Drawing.Point(428, 171);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(3, 30);
            this.ultraPanel3.TabIndex = 658;
            this.ultraPanel3.UseAppStyling = false;
            // 
            // BtnEditWorkOrder
            // 
            appearance3.StyleResourceName = "Rainbow 15 Light Yellow";
            this.BtnEditWorkOrder.Appearance = appearance3;
            this.BtnEditWorkOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnEditWorkOrder.Location = new System.Drawing.Point(195, 168);
            this.BtnEditWorkOrder.Name = "BtnEditWorkOrder";
            this.BtnEditWorkOrder.Padding = new System.Drawing.Size(3, 0);
            this.BtnEditWorkOrder.ShowOutline = false;
            this.BtnEditWorkOrder.Size = new System.Drawing.Size(209, 22);
            this.BtnEditWorkOrder.TabIndex = 55;
            this.BtnEditWorkOrder.Text = "Rediger Arbejdsordre";
            ultraToolTipInfo1.ToolTipText = "Genvej (Ctrl+4)";
            ultraToolTipInfo1.ToolTipTitle = "Arbejdsordre";
            this.ultraToolTipManager1.SetUltraToolTip(this.BtnEditWorkOrder, ultraToolTipInfo1);
            this.BtnEditWorkOrder.Click += new System.EventHandler(this.BtnEditWorkOrder_Click);
            // 
            // TbxCountTime
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            this.TbxCountTime.Appearance = appearance4;
            this.TbxCountTime.BackColor = System.Drawing.Color.White;
            this.TbxCountTime.Location = new System.Drawing.Point(474, 169);
            this.TbxCountTime.MaskInput = "{double:-6.2}";
            this.TbxCountTime.Name = "TbxCountTime";
            this.TbxCountTime.Nullable = true;
            this.TbxCountTime.NullText = "0";
            this.TbxCountTime.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.TbxCountTime.PromptChar = ' ';
            this.TbxCountTime.ReadOnly = true;
            this.TbxCountTime.Size = new System.Drawing.Size(80, 21);
            this.TbxCountTime.TabIndex = 100;
            this.TbxCountTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.TbxCountTime.UseAppStyling = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(428, 147);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(20, 20);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 653;
            this.pictureBox2.TabStop = false;
            ultraToolTipInfo2.ToolTipTitle = "3. Sektion";
            this.ultraToolTipManager1.SetUltraToolTip(this.pictureBox2, ultraToolTipInfo2);
            // 
            // TbxDateEnd
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            this.TbxDateEnd.Appearance = appearance5;
            this.TbxDateEnd.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.TbxDateEnd.BackColor = System.Drawing.Color.White;
            this.TbxDateEnd.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.TbxDateEnd.Location = new System.Drawing.Point(581, 90);
            this.TbxDateEnd.MaskInput = "{date}";
            this.TbxDateEnd.Name = "TbxDateEnd";
            this.TbxDateEnd.NullText = "00-00-0000";
            this.TbxDateEnd.ReadOnly = true;
            this.TbxDateEnd.Size = new System.Drawing.Size(120, 21);
            this.TbxDateEnd.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement1.Days = 1;
            this.TbxDateEnd.SpinIncrement = dateTimeIncrement1;
            this.TbxDateEnd.TabIndex = 90;
            this.TbxDateEnd.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.TbxDateEnd.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.TbxDateEnd.Click += new System.EventHandler(this.DateTime_on_Enter);
            this.TbxDateEnd.Enter += new System.EventHandler(this.DateTime_on_Enter);
            this.TbxDateEnd.Leave += new System.EventHandler(this.Fill_rest_date);
            this.TbxDateEnd.Validating += new System.ComponentModel.CancelEventHandler(this.Time_Validating);
            // 
            // ultraPanel7
            // 
            appearance6.BackColor = System.Drawing.Color.Black;
            this.ultraPanel7.Appearance = appearance6;
            this.ultraPanel7.Location = new System.Drawing.Point(22, 242);
            this.ultraPanel7.Name = "ultraPanel7";
            this.ultraPanel7.Size = new System.Drawing.Size(3, 190);
            this.ultraPanel7.TabIndex = 652;
            this.ultraPanel7.UseAppStyling = false;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(474, 154);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(68, 14);
            this.ultraLabel4.TabIndex = 644;
            this.ultraLabel4.Text = "Tid i decimal";
            // 
            // ultraPanel6
            // 
            appearance7.BackColor = System.Drawing.Color.Black;
            this.ultraPanel6.Appearance = appearance7;
            this.ultraPanel6.Location = new System.Drawing.Point(428, 43);
            this.ultraPanel6.Name = "ultraPanel6";
            this.ultraPanel6.Size = new System.Drawing.Size(3, 95);
            this.ultraPanel6.TabIndex = 640;
            this.ultraPanel6.UseAppStyling = false;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox9.Image")));
            this.pictureBox9.Location = new System.Drawing.Point(428, 19);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(20, 20);
            this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox9.TabIndex = 620;
            this.pictureBox9.TabStop = false;
            ultraToolTipInfo3.ToolTipTitle = "2. Sektion";
            this.ultraToolTipManager1.SetUltraToolTip(this.pictureBox9, ultraToolTipInfo3);
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(22, 19);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(20, 20);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox6.TabIndex = 617;
            this.pictureBox6.TabStop = false;
            ultraToolTipInfo4.ToolTipTitle = "1. Sektion";
            this.ultraToolTipManager1.SetUltraToolTip(this.pictureBox6, ultraToolTipInfo4);
            // 
            // LblAction
            // 
            appearance8.ForeColor = System.Drawing.Color.Maroon;
            appearance8.TextHAlignAsString = "Center";
            this.LblAction.Appearance = appearance8;
            this.LblAction.Location = new System.Drawing.Point(738, 40);
            this.LblAction.Name = "LblAction";
            this.LblAction.Size = new System.Drawing.Size(312, 15);
            this.LblAction.TabIndex = 566;
            this.LblAction.Tag = "";
            this.LblAction.Text = "Tryk: Gem/Fortryd.";
            this.LblAction.UseAppStyling = false;
            this.LblAction.Visible = false;
            // 
            // LblMinimumTime
            // 
            appearance9.ForeColor = System.Drawing.Color.Maroon;
            this.LblMinimumTime.Appearance = appearance9;
            this.LblMinimumTime.AutoSize = true;
            this.LblMinimumTime.Location = new System.Drawing.Point(782, 58);
            this.LblMinimumTime.Name = "LblMinimumTime";
            this.LblMinimumTime.Size = new System.Drawing.Size(224, 14);
            this.LblMinimumTime.TabIndex = 567;
            this.LblMinimumTime.Tag = "";
            this.LblMinimumTime.Text = "( Bemærk: tid under 1 min. registeres ikke! )";
            this.LblMinimumTime.UseAppStyling = false;
            this.LblMinimumTime.Visible = false;
            // 
            // TbxInternaNote
            // 
            this.TbxInternaNote.AcceptsReturn = true;
            appearance10.BackColor = System.Drawing.Color.White;
            appearance10.BackColorDisabled = System.Drawing.Color.White;
            appearance10.ForeColor = System.Drawing.Color.Black;
            appearance10.ForeColorDisabled = System.Drawing.Color.Black;
            this.TbxInternaNote.Appearance = appearance10;
            this.TbxInternaNote.BackColor = System.Drawing.Color.White;
            this.TbxInternaNote.Location = new System.Drawing.Point(499, 234);
            this.TbxInternaNote.Multiline = true;
            this.TbxInternaNote.Name = "TbxInternaNote";
            this.TbxInternaNote.ReadOnly = true;
            this.TbxInternaNote.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.TbxInternaNote.Size = new System.Drawing.Size(400, 203);
            this.TbxInternaNote.TabIndex = 120;
            // 
            // TbxTimeEnd
            // 
            appearance11.BackColor = System.Drawing.Color.White;
            this.TbxTimeEnd.Appearance = appearance11;
            this.TbxTimeEnd.BackColor = System.Drawing.Color.White;
            this.TbxTimeEnd.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.TbxTimeEnd.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.TbxTimeEnd.Location = new System.Drawing.Point(474, 90);
            this.TbxTimeEnd.MaskInput = "{LOC}hh:mm";
            this.TbxTimeEnd.Name = "TbxTimeEnd";
            this.TbxTimeEnd.NullText = "00:00";
            this.TbxTimeEnd.ReadOnly = true;
            this.TbxTimeEnd.Size = new System.Drawing.Size(80, 21);
            this.TbxTimeEnd.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement2.Minutes = 15;
            this.TbxTimeEnd.SpinIncrement = dateTimeIncrement2;
            this.TbxTimeEnd.TabIndex = 80;
            this.TbxTimeEnd.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.TbxTimeEnd.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.TbxTimeEnd.Click += new System.EventHandler(this.DateTime_on_Enter);
            this.TbxTimeEnd.Enter += new System.EventHandler(this.DateTime_on_Enter);
            this.TbxTimeEnd.Validating += new System.ComponentModel.CancelEventHandler(this.Time_Validating);
            // 
            // TbxTextMore
            // 
            this.TbxTextMore.AcceptsReturn = true;
            appearance12.BackColor = System.Drawing.Color.White;
            appearance12.BackColorDisabled = System.Drawing.Color.White;
            appearance12.ForeColor = System.Drawing.Color.Black;
            appearance12.ForeColorDisabled = System.Drawing.Color.Black;
            this.TbxTextMore.Appearance = appearance12;
            this.TbxTextMore.BackColor = System.Drawing.Color.White;
            this.TbxTextMore.Location = new System.Drawing.Point(64, 234);
            this.TbxTextMore.Multiline = true;
            this.TbxTextMore.Name = "TbxTextMore";
            this.TbxTextMore.ReadOnly = true;
            this.TbxTextMore.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.TbxTextMore.Size = new System.Drawing.Size(400, 203);
            this.TbxTextMore.TabIndex = 110;
            // 
            // TbxTimeStart
            // 
            appearance13.BackColor = System.Drawing.Color.White;
            this.TbxTimeStart.Appearance = appearance13;
            this.TbxTimeStart.BackColor = System.Drawing.Color.White;
            this.TbxTimeStart.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.TbxTimeStart.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.TbxTimeStart.Location = new System.Drawing.Point(474, 42);
            this.TbxTimeStart.MaskInput = "{LOC}hh:mm";
            this.TbxTimeStart.Name = "TbxTimeStart";
            this.TbxTimeStart.NullText = "00:00";
            this.TbxTimeStart.ReadOnly = true;
            this.TbxTimeStart.Size = new System.Drawing.Size(80, 21);
            this.TbxTimeStart.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement3.Minutes = 15;
            this.TbxTimeStart.SpinIncrement = dateTimeIncrement3;
            this.TbxTimeStart.TabIndex = 60;
            this.TbxTimeStart.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.TbxTimeStart.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.TbxTimeStart.Click += new System.EventHandler(this.DateTime_on_Enter);
            this.TbxTimeStart.Enter += new System.EventHandler(this.DateTime_on_Enter);
            this.TbxTimeStart.Validating += new System.ComponentModel.CancelEventHandler(this.Time_Validating);
            // 
            // TbxDescription
            // 
            this.TbxDescription.AcceptsReturn = true;
            this.TbxDescription.AccessibleDescription = "";
            this.TbxDescription.AccessibleName = "";
            appearance14.BackColor = System.Drawing.Color.White;
            appearance14.BackColorDisabled = System.Drawing.Color.White;
            appearance14.TextHAlignAsString = "Left";
            this.TbxDescription.Appearance = appearance14;
            this.TbxDescription.BackColor = System.Drawing.Color.White;
            this.TbxDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TbxDescription.Location = new System.Drawing.Point(195, 70);
            this.TbxDescription.Multiline = true;
            this.TbxDescription.Name = "TbxDescription";
            this.TbxDescription.ReadOnly = true;
            this.TbxDescription.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.TbxDescription.ShowOverflowIndicator = true;
            this.TbxDescription.Size = new System.Drawing.Size(209, 92);
            this.TbxDescription.TabIndex = 50;
            this.TbxDescription.TabStop = false;
            this.TbxDescription.UseAppStyling = false;
            // 
            // BtnSalesOrder
            // 
            this.BtnSalesOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnSalesOrder.Enabled = false;
            this.BtnSalesOrder.Location = new System.Drawing.Point(64, 120);
            this.BtnSalesOrder.Name = "BtnSalesOrder";
            this.BtnSalesOrder.Padding = new System.Drawing.Size(3, 0);
            this.BtnSalesOrder.ShowOutline = false;
            this.BtnSalesOrder.Size = new System.Drawing.Size(120, 40);
            this.BtnSalesOrder.TabIndex = 20;
            this.BtnSalesOrder.Text = "Salgsfaktura";
            ultraToolTipInfo5.ToolTipText = "Genvej (Ctrl+3)";
            ultraToolTipInfo5.ToolTipTitle = "Salgsfaktura";
            this.ultraToolTipManager1.SetUltraToolTip(this.BtnSalesOrder, ultraToolTipInfo5);
            this.BtnSalesOrder.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnSalesOrder.Click += new System.EventHandler(this.BtnSalesOrder_Click);
            // 
            // BtnInternal
            // 
            this.BtnInternal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnInternal.Enabled = false;
            this.BtnInternal.Location = new System.Drawing.Point(64, 74);
            this.BtnInternal.Name = "BtnInternal";
            this.BtnInternal.Padding = new System.Drawing.Size(3, 0);
            this.BtnInternal.ShowOutline = false;
            this.BtnInternal.Size = new System.Drawing.Size(120, 40);
            this.BtnInternal.TabIndex = 10;
            this.BtnInternal.Text = "Intern";
            ultraToolTipInfo6.ToolTipText = "Genvej (Ctrl+2)";
            ultraToolTipInfo6.ToolTipTitle = "Intern";
            this.ultraToolTipManager1.SetUltraToolTip(this.BtnInternal, ultraToolTipInfo6);
            this.BtnInternal.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnInternal.Click += new System.EventHandler(this.BtnInternal_Click);
            // 
            // cbMedarbejder
            // 
            appearance15.BackColor = System.Drawing.Color.White;
            appearance15.BackColorDisabled = System.Drawing.Color.White;
            appearance15.ForeColor = System.Drawing.Color.Black;
            appearance15.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbMedarbejder.Appearance = appearance15;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            appearance16.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbMedarbejder.DisplayLayout.Appearance = appearance16;
            this.cbMedarbejder.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbMedarbejder.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance17.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance17.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance17.BorderColor = System.Drawing.SystemColors.Window;
            this.cbMedarbejder.DisplayLayout.GroupByBox.Appearance = appearance17;
            appearance18.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbMedarbejder.DisplayLayout.GroupByBox.BandLabelAppearance = appearance18;
            this.cbMedarbejder.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance19.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance19.BackColor2 = System.Drawing.SystemColors.Control;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance19.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbMedarbejder.DisplayLayout.GroupByBox.PromptAppearance = appearance19;
            this.cbMedarbejder.DisplayLayout.MaxColScrollRegions = 1;
            this.cbMedarbejder.DisplayLayout.MaxRowScrollRegions = 1;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbMedarbejder.DisplayLayout.Override.ActiveCellAppearance = appearance20;
            appearance21.BackColor = System.Drawing.SystemColors.Highlight;
            appearance21.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbMedarbejder.DisplayLayout.Override.ActiveRowAppearance = appearance21;
            this.cbMedarbejder.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbMedarbejder.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            this.cbMedarbejder.DisplayLayout.Override.CardAreaAppearance = appearance22;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            appearance23.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbMedarbejder.DisplayLayout.Override.CellAppearance = appearance23;
            this.cbMedarbejder.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbMedarbejder.DisplayLayout.Override.CellPadding = 0;
            appearance24.BackColor = System.Drawing.SystemColors.Control;
            appearance24.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance24.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance24.BorderColor = System.Drawing.SystemColors.Window;
            this.cbMedarbejder.DisplayLayout.Override.GroupByRowAppearance = appearance24;
            appearance25.TextHAlignAsString = "Left";
            this.cbMedarbejder.DisplayLayout.Override.HeaderAppearance = appearance25;
            this.cbMedarbejder.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbMedarbejder.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;

            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
        }
    }
}
