/*
 * Creates every control on the employee journal form, pauses layout on them, and sets up the
 * resource-line and item-line detail tabs before handing off to three further setup methods.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Drawing;
using System.Windows.Forms;
using Landaro.DataAccess;
using Landaro.Utilities;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

namespace Landaro.Functions
{
    public partial class MedarbejderKladde : Form
    {
        /// <summary>
        /// All control fields are created here before InitializeComponentPart2, 3 and 4 run, so
        /// those later calls can configure existing objects.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance144 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement2 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance145 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance171 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement3 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance178 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement4 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance179 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement5 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance180 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance182 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance170 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement6 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance175 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance181 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance172 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement7 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance173 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance174 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance176 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance177 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance143 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance145106 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance145107 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance145108 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance145109 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance145110 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance145111 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance145112 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance145113 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance145114 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance145115 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbLineResInfo = new Infragistics.Win.Misc.UltraGroupBox();
            this.gbLineRes = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbInternaNote = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label40 = new System.Windows.Forms.Label();
            this.tbTimeEnd = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label13 = new System.Windows.Forms.Label();
            this.tbTextMore = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label14 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.ultraDateTimeEditor1 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.tbDateStart = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraDateTimeEditor2 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label12 = new System.Windows.Forms.Label();
            this.tbText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbQuantityTimespan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbTimeStart = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label11 = new System.Windows.Forms.Label();
            this.tbCountTime = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbCountTimeReal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label15 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbDateEnd = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbLineVareInfo = new Infragistics.Win.Misc.UltraGroupBox();
            this.gbLineVare = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbVareBeløb = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label22 = new System.Windows.Forms.Label();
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
            this.gridKladde = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.Context_menu_lines = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.item_book_line = new System.Windows.Forms.ToolStripMenuItem();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tcLinjeInfoType = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage3 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabSharedControlsPage4 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbDebinfo = new Infragistics.Win.Misc.UltraGroupBox();
            this.gbTotaler = new Infragistics.Win.Misc.UltraGroupBox();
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
            this.tbFakPostNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbFakAdr2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbFakAdr1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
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
            this.lMedgaetTid = new Infragistics.Win.Misc.UltraLabel();
            this.cbValgAfProjekt = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lValgAfProjekt = new System.Windows.Forms.Label();
            this.MedarbejderKladde_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.ultraSplitter1 = new Infragistics.Win.Misc.UltraSplitter();
            this.tcLinjeInfo = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.panelRight = new Infragistics.Win.Misc.UltraPanel();
            this.ultraExplorerBarLeft = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.pTop = new Infragistics.Win.Misc.UltraPanel();
            this.gbLineTop = new Infragistics.Win.Misc.UltraGroupBox();
            this.lUnderMin = new Infragistics.Win.Misc.UltraLabel();
            this.lHandling = new Infragistics.Win.Misc.UltraLabel();
            this.label39 = new System.Windows.Forms.Label();
            this.Tb_hvd_id = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbShowBookedLines = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.gbPeriodeTotaler = new Infragistics.Win.Misc.UltraGroupBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.ultraPanel4 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.pStreg1 = new Infragistics.Win.Misc.UltraPanel();
            this.lThisWeek = new System.Windows.Forms.Label();
            this.lThisDate = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.tbPeriodeTotalUgeThis = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lTimerSelectedWeekThis = new System.Windows.Forms.Label();
            this.tbPeriodeTotalUge = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lTimerSelectedWeek = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.tbPeriodeVareAntal = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label23 = new System.Windows.Forms.Label();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.tbPeriodeVareBelob = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label21 = new System.Windows.Forms.Label();
            this.tbPeriodeIntern = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbPeriodeProjekt = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbPeriodeArbejdsOrdre = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbPeriodeFaktura = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbPeriodeTotalDag = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lTimerSelectedDay = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lToday = new System.Windows.Forms.Label();
            this.tbPeriodeTotalDD = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbPeriodeTotal = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.cbMedarbejder = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbLineInvoiceTypes = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label16 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.cbLineTypes = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this._MedarbejderKladde_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._MedarbejderKladde_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._MedarbejderKladde_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._MedarbejderKladde_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.Tb_hvd_company = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.gridNavigator1 = new GridNavigator();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.ultraTabPageControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbLineResInfo)).BeginInit();
            this.gbLineResInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbLineRes)).BeginInit();
            this.gbLineRes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbInternaNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTimeEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTextMore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDateStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbQuantityTimespan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTimeStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCountTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCountTimeReal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDateEnd)).BeginInit();
            this.ultraTabPageControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbLineVareInfo)).BeginInit();
            this.gbLineVareInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbLineVare)).BeginInit();
            this.gbLineVare.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbVareBeløb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVarePris)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVareNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVareDato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVareBeskrivelse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAntal)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridKladde)).BeginInit();
            this.Context_menu_lines.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcLinjeInfoType)).BeginInit();
            this.tcLinjeInfoType.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbDebinfo)).BeginInit();
            this.gbDebinfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbTotaler)).BeginInit();
            this.gbTotaler.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSubtotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMoms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomsPct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomspligtigt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFragt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBundRabatPct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakPostNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakAdr2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakAdr1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakAtt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLinjeFinans)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFakKundeNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbValgAfProjekt)).BeginInit();
            this.MedarbejderKladde_Fill_Panel.ClientArea.SuspendLayout();
            this.MedarbejderKladde_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcLinjeInfo)).BeginInit();
            this.tcLinjeInfo.SuspendLayout();
            this.panelRight.ClientArea.SuspendLayout();
            this.panelRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarLeft)).BeginInit();
            this.pTop.ClientArea.SuspendLayout();
            this.pTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbLineTop)).BeginInit();
            this.gbLineTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Tb_hvd_id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowBookedLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbPeriodeTotaler)).BeginInit();
            this.gbPeriodeTotaler.SuspendLayout();
            this.ultraPanel4.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.pStreg1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbPeriodeTotalUgeThis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPeriodeTotalUge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPeriodeVareAntal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPeriodeVareBelob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPeriodeIntern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPeriodeProjekt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPeriodeArbejdsOrdre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPeriodeFaktura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPeriodeTotalDag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPeriodeTotalDD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPeriodeTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMedarbejder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLineInvoiceTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLineTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tb_hvd_company)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.gbLineResInfo);
            this.ultraTabPageControl7.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(1275, 396);
            // 
            // gbLineResInfo
            // 
            this.gbLineResInfo.Controls.Add(this.gbLineRes);
            this.gbLineResInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbLineResInfo.Location = new System.Drawing.Point(0, 0);
            this.gbLineResInfo.Name = "gbLineResInfo";
            this.gbLineResInfo.Size = new System.Drawing.Size(1275, 396);
            this.gbLineResInfo.TabIndex = 565;
            this.gbLineResInfo.Text = "Linje informationer (Ressource)";
            // 
            // gbLineRes
            // 
            this.gbLineRes.Controls.Add(this.tbInternaNote);
            this.gbLineRes.Controls.Add(this.label40);
            this.gbLineRes.Controls.Add(this.tbTimeEnd);
            this.gbLineRes.Controls.Add(this.label13);
            this.gbLineRes.Controls.Add(this.tbTextMore);
            this.gbLineRes.Controls.Add(this.label14);
            this.gbLineRes.Controls.Add(this.label18);
            this.gbLineRes.Controls.Add(this.ultraDateTimeEditor1);
            this.gbLineRes.Controls.Add(this.tbDateStart);
            this.gbLineRes.Controls.Add(this.ultraDateTimeEditor2);
            this.gbLineRes.Controls.Add(this.label12);
            this.gbLineRes.Controls.Add(this.tbText);
            this.gbLineRes.Controls.Add(this.tbQuantityTimespan);
            this.gbLineRes.Controls.Add(this.tbTimeStart);
            this.gbLineRes.Controls.Add(this.label11);
            this.gbLineRes.Controls.Add(this.tbCountTime);
            this.gbLineRes.Controls.Add(this.tbCountTimeReal);
            this.gbLineRes.Controls.Add(this.label15);
            this.gbLineRes.Controls.Add(this.label4);
            this.gbLineRes.Controls.Add(this.tbDateEnd);
            this.gbLineRes.Controls.Add(this.label5);
            this.gbLineRes.Controls.Add(this.label6);
            this.gbLineRes.Controls.Add(this.label7);
            this.gbLineRes.Controls.Add(this.label8);
            this.gbLineRes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbLineRes.Location = new System.Drawing.Point(3, 16);
            this.gbLineRes.Name = "gbLineRes";
            this.gbLineRes.Size = new System.Drawing.Size(1269, 377);
            this.gbLineRes.TabIndex = 559;
            this.gbLineRes.Text = "Ressource indberetning";
            // 
            // tbInternaNote
            // 
            this.tbInternaNote.AcceptsReturn = true;
            appearance11.BackColor = System.Drawing.Color.White;
            appearance11.BackColorDisabled = System.Drawing.Color.White;
            appearance11.ForeColor = System.Drawing.Color.Black;
            appearance11.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbInternaNote.Appearance = appearance11;
            this.tbInternaNote.BackColor = System.Drawing.Color.White;
            this.tbInternaNote.Location = new System.Drawing.Point(30, 213);
            this.tbInternaNote.Multiline = true;
            this.tbInternaNote.Name = "tbInternaNote";
            this.tbInternaNote.ReadOnly = true;
            this.tbInternaNote.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbInternaNote.Size = new System.Drawing.Size(856, 109);
            this.tbInternaNote.TabIndex = 112;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(27, 197);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(90, 13);
            this.label40.TabIndex = 113;
            this.label40.Text = "Intern beskrivelse";
            // 
            // tbTimeEnd
            // 
            appearance144.BackColor = System.Drawing.Color.White;
            this.tbTimeEnd.Appearance = appearance144;
            this.tbTimeEnd.BackColor = System.Drawing.Color.White;
            this.tbTimeEnd.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.tbTimeEnd.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.tbTimeEnd.Location = new System.Drawing.Point(708, 45);
            this.tbTimeEnd.MaskInput = "{LOC}hh:mm";
            this.tbTimeEnd.Name = "tbTimeEnd";
            this.tbTimeEnd.NullText = "00:00";
            this.tbTimeEnd.ReadOnly = true;
            this.tbTimeEnd.Size = new System.Drawing.Size(80, 21);
            this.tbTimeEnd.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement2.Minutes = 15;
            this.tbTimeEnd.SpinIncrement = dateTimeIncrement2;
            this.tbTimeEnd.TabIndex = 50;
            this.tbTimeEnd.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbTimeEnd.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.tbTimeEnd.Enter += new System.EventHandler(this.tbTimeEnd_Enter);
            this.tbTimeEnd.Validating += new System.ComponentModel.CancelEventHandler(this.Time_Validating);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(117, 325);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(79, 13);
            this.label13.TabIndex = 104;
            this.label13.Text = "Faktisk: Slut tid";
            this.label13.Visible = false;
            // 
            // tbTextMore
            // 
            this.tbTextMore.AcceptsReturn = true;
            appearance145.BackColor = System.Drawing.Color.White;
            appearance145.BackColorDisabled = System.Drawing.Color.White;
            appearance145.ForeColor = System.Drawing.Color.Black;
            appearance145.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbTextMore.Appearance = appearance145;
            this.tbTextMore.BackColor = System.Drawing.Color.White;
            this.tbTextMore.Location = new System.Drawing.Point(30, 85);
            this.tbTextMore.Multiline = true;
            this.tbTextMore.Name = "tbTextMore";
            this.tbTextMore.ReadOnly = true;
            this.tbTextMore.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbTextMore.Size = new System.Drawing.Size(856, 109);
            this.tbTextMore.TabIndex = 70;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(31, 325);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(83, 13);
            this.label14.TabIndex = 103;
            this.label14.Text = "Faktisk: Start tid";
            this.label14.Visible = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(27, 69);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(87, 13);
            this.label18.TabIndex = 111;
            this.label18.Text = "Lang beskrivelse";
            // 
            // ultraDateTimeEditor1
            // 
            appearance171.BackColor = System.Drawing.Color.White;
            this.ultraDateTimeEditor1.Appearance = appearance171;
            this.ultraDateTimeEditor1.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Year;
            this.ultraDateTimeEditor1.BackColor = System.Drawing.Color.White;
            this.ultraDateTimeEditor1.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.ultraDateTimeEditor1.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.ultraDateTimeEditor1.Location = new System.Drawing.Point(34, 341);
            this.ultraDateTimeEditor1.MaskInput = "{longtime}";
            this.ultraDateTimeEditor1.Name = "ultraDateTimeEditor1";
            this.ultraDateTimeEditor1.NullText = "00:00:00";
            this.ultraDateTimeEditor1.ReadOnly = true;
            this.ultraDateTimeEditor1.Size = new System.Drawing.Size(80, 21);
            this.ultraDateTimeEditor1.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement3.Minutes = 15;
            this.ultraDateTimeEditor1.SpinIncrement = dateTimeIncrement3;
            this.ultraDateTimeEditor1.TabIndex = 80;
            this.ultraDateTimeEditor1.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.ultraDateTimeEditor1.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.ultraDateTimeEditor1.Visible = false;
            // 
            // tbDateStart
            // 
            appearance178.BackColor = System.Drawing.Color.White;
            appearance178.BackColorDisabled = System.Drawing.Color.White;
            appearance178.ForeColor = System.Drawing.Color.Black;
            appearance178.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbDateStart.Appearance = appearance178;
            this.tbDateStart.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.tbDateStart.BackColor = System.Drawing.Color.White;
            this.tbDateStart.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.tbDateStart.Location = new System.Drawing.Point(30, 45);
            this.tbDateStart.MaskInput = "{date}";
            this.tbDateStart.Name = "tbDateStart";
            this.tbDateStart.NullText = "00-00-0000";
            this.tbDateStart.ReadOnly = true;
            this.tbDateStart.Size = new System.Drawing.Size(120, 21);
            this.tbDateStart.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement4.Days = 1;
            this.tbDateStart.SpinIncrement = dateTimeIncrement4;
            this.tbDateStart.TabIndex = 10;
            this.tbDateStart.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.tbDateStart.Validating += new System.ComponentModel.CancelEventHandler(this.Time_Validating);
            // 
            // ultraDateTimeEditor2
            // 
            appearance179.BackColor = System.Drawing.Color.White;
            this.ultraDateTimeEditor2.Appearance = appearance179;
            this.ultraDateTimeEditor2.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Year;
            this.ultraDateTimeEditor2.BackColor = System.Drawing.Color.White;
            this.ultraDateTimeEditor2.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.ultraDateTimeEditor2.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.ultraDateTimeEditor2.Location = new System.Drawing.Point(120, 341);
            this.ultraDateTimeEditor2.MaskInput = "{longtime}";
            this.ultraDateTimeEditor2.Name = "ultraDateTimeEditor2";
            this.ultraDateTimeEditor2.NullText = "00-00-0000";
            this.ultraDateTimeEditor2.ReadOnly = true;
            this.ultraDateTimeEditor2.Size = new System.Drawing.Size(80, 21);
            this.ultraDateTimeEditor2.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement5.Minutes = 30;
            this.ultraDateTimeEditor2.SpinIncrement = dateTimeIncrement5;
            this.ultraDateTimeEditor2.TabIndex = 90;
            this.ultraDateTimeEditor2.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.ultraDateTimeEditor2.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.ultraDateTimeEditor2.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(820, 325);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(62, 13);
            this.label12.TabIndex = 100;
            this.label12.Text = "Faktisk Tid:";
            // 
            // tbText
            // 
            appearance180.BackColor = System.Drawing.Color.White;
            appearance180.BackColorDisabled = System.Drawing.Color.White;
            appearance180.ForeColor = System.Drawing.Color.Black;
            appearance180.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbText.Appearance = appearance180;
            this.tbText.BackColor = System.Drawing.Color.White;
            this.tbText.Location = new System.Drawing.Point(282, 45);
            this.tbText.MaxLength = 60;
            this.tbText.Name = "tbText";
            this.tbText.ReadOnly = true;
            this.tbText.Size = new System.Drawing.Size(334, 21);
            this.tbText.TabIndex = 30;
            // 
            // tbQuantityTimespan
            // 
            appearance182.BackColor = System.Drawing.Color.White;
            appearance182.BackColorDisabled = System.Drawing.Color.White;
            appearance182.ForeColor = System.Drawing.Color.Black;
            appearance182.ForeColorDisabled = System.Drawing.Color.Black;
            appearance182.TextHAlignAsString = "Center";
            this.tbQuantityTimespan.Appearance = appearance182;
            this.tbQuantityTimespan.BackColor = System.Drawing.Color.White;
            this.tbQuantityTimespan.Location = new System.Drawing.Point(807, 341);
            this.tbQuantityTimespan.Name = "tbQuantityTimespan";
            this.tbQuantityTimespan.ReadOnly = true;
            this.tbQuantityTimespan.Size = new System.Drawing.Size(82, 21);
            this.tbQuantityTimespan.TabIndex = 110;
            this.tbQuantityTimespan.TabStop = false;
            this.tbQuantityTimespan.Text = "00:00:00:00";
            // 
            // tbTimeStart
            // 
            appearance170.BackColor = System.Drawing.Color.White;
            this.tbTimeStart.Appearance = appearance170;
            this.tbTimeStart.BackColor = System.Drawing.Color.White;
            this.tbTimeStart.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.tbTimeStart.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.tbTimeStart.Location = new System.Drawing.Point(622, 45);
            this.tbTimeStart.MaskInput = "{LOC}hh:mm";
            this.tbTimeStart.Name = "tbTimeStart";
            this.tbTimeStart.NullText = "00:00";
            this.tbTimeStart.ReadOnly = true;
            this.tbTimeStart.Size = new System.Drawing.Size(80, 21);
            this.tbTimeStart.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement6.Minutes = 15;
            this.tbTimeStart.SpinIncrement = dateTimeIncrement6;
            this.tbTimeStart.TabIndex = 40;
            this.tbTimeStart.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbTimeStart.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.tbTimeStart.Enter += new System.EventHandler(this.tbTimeStart_Enter);
            this.tbTimeStart.Validating += new System.ComponentModel.CancelEventHandler(this.Time_Validating);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(732, 325);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(62, 13);
            this.label11.TabIndex = 98;
            this.label11.Text = "Faktisk Tid:";
            // 
            // tbCountTime
            // 
            appearance175.BackColor = System.Drawing.Color.White;
            appearance175.BackColorDisabled = System.Drawing.Color.White;
            appearance175.ForeColor = System.Drawing.Color.Black;
            appearance175.ForeColorDisabled = System.Drawing.Color.Black;
            appearance175.TextHAlignAsString = "Center";
            this.tbCountTime.Appearance = appearance175;
            this.tbCountTime.BackColor = System.Drawing.Color.White;
            this.tbCountTime.Location = new System.Drawing.Point(794, 45);
            this.tbCountTime.Name = "tbCountTime";
            this.tbCountTime.Size = new System.Drawing.Size(92, 21);
            this.tbCountTime.TabIndex = 60;
            // 
            // tbCountTimeReal
            // 
            appearance181.BackColor = System.Drawing.Color.White;
            appearance181.BackColorDisabled = System.Drawing.Color.White;
            appearance181.ForeColor = System.Drawing.Color.Black;
            appearance181.ForeColorDisabled = System.Drawing.Color.Black;
            appearance181.TextHAlignAsString = "Center";
            this.tbCountTimeReal.Appearance = appearance181;
            this.tbCountTimeReal.BackColor = System.Drawing.Color.White;
            this.tbCountTimeReal.Location = new System.Drawing.Point(735, 341);
            this.tbCountTimeReal.Name = "tbCountTimeReal";
            this.tbCountTimeReal.ReadOnly = true;
            this.tbCountTimeReal.Size = new System.Drawing.Size(66, 21);
            this.tbCountTimeReal.TabIndex = 100;
            this.tbCountTimeReal.TabStop = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(153, 29);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(57, 13);
            this.label15.TabIndex = 106;
            this.label15.Text = "Dato (Slut)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(30, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 13);
            this.label4.TabIndex = 86;
            this.label4.Text = "Dato (Start)";
            // 
            // tbDateEnd
            // 
            appearance172.BackColor = System.Drawing.Color.White;
            appearance172.BackColorDisabled = System.Drawing.Color.White;
            appearance172.ForeColor = System.Drawing.Color.Black;
            appearance172.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbDateEnd.Appearance = appearance172;
            this.tbDateEnd.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.tbDateEnd.BackColor = System.Drawing.Color.White;
            this.tbDateEnd.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.tbDateEnd.Location = new System.Drawing.Point(156, 45);
            this.tbDateEnd.MaskInput = "{date}";
            this.tbDateEnd.Name = "tbDateEnd";
            this.tbDateEnd.NullText = "00-00-0000";
            this.tbDateEnd.ReadOnly = true;
            this.tbDateEnd.Size = new System.Drawing.Size(120, 21);
            this.tbDateEnd.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement7.Days = 1;
            this.tbDateEnd.SpinIncrement = dateTimeIncrement7;
            this.tbDateEnd.TabIndex = 20;
            this.tbDateEnd.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.tbDateEnd.Validating += new System.ComponentModel.CancelEventHandler(this.Time_Validating);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(279, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(132, 13);
            this.label5.TabIndex = 87;
            this.label5.Text = "Beskrivelse (Max. 60 tegn)";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(619, 29);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(43, 13);
            this.label6.TabIndex = 88;
            this.label6.Text = "Start tid";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(705, 29);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(39, 13);
            this.label7.TabIndex = 89;
            this.label7.Text = "Slut tid";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(791, 29);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(95, 13);
            this.label8.TabIndex = 90;
            this.label8.Text = "Faktura tid (1/100)";
            // 
            // ultraTabPageControl8
            // 
            this.ultraTabPageControl8.Controls.Add(this.gbLineVareInfo);
            this.ultraTabPageControl8.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            this.ultraTabPageControl8.Size = new System.Drawing.Size(1275, 396);
            // 
            // gbLineVareInfo
            // 
            this.gbLineVareInfo.Controls.Add(this.gbLineVare);
            this.gbLineVareInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbLineVareInfo.Location = new System.Drawing.Point(0, 0);
            this.gbLineVareInfo.Name = "gbLineVareInfo";
            this.gbLineVareInfo.Size = new System.Drawing.Size(1275, 396);
            this.gbLineVareInfo.TabIndex = 566;
            this.gbLineVareInfo.Text = "Linje informationer (Vare)";
            // 
            // gbLineVare
            // 
            this.gbLineVare.Controls.Add(this.tbVareBeløb);
            this.gbLineVare.Controls.Add(this.label22);
            this.gbLineVare.Controls.Add(this.tbVarePris);
            this.gbLineVare.Controls.Add(this.label19);
            this.gbLineVare.Controls.Add(this.cbVareNr);
            this.gbLineVare.Controls.Add(this.label20);
            this.gbLineVare.Controls.Add(this.tbVareDato);
            this.gbLineVare.Controls.Add(this.tbVareBeskrivelse);
            this.gbLineVare.Controls.Add(this.tbAntal);
            this.gbLineVare.Controls.Add(this.label25);
            this.gbLineVare.Controls.Add(this.label26);
            this.gbLineVare.Controls.Add(this.label29);
            this.gbLineVare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbLineVare.Location = new System.Drawing.Point(3, 16);
            this.gbLineVare.Name = "gbLineVare";
            this.gbLineVare.Size = new System.Drawing.Size(1269, 377);
            this.gbLineVare.TabIndex = 560;
            this.gbLineVare.Text = "Vare indberetning";
            // 
            // tbVareBeløb
            // 
            appearance143.BackColor = System.Drawing.Color.White;
            appearance143.BackColorDisabled = System.Drawing.Color.White;
            appearance143.ForeColor = System.Drawing.Color.Black;
            appearance143.ForeColorDisabled = System.Drawing.Color.Black;
            appearance143.TextHAlignAsString = "Center";
            this.tbVareBeløb.Appearance = appearance143;
            this.tbVareBeløb.BackColor = System.Drawing.Color.White;
            this.tbVareBeløb.Location = new System.Drawing.Point(782, 45);
            this.tbVareBeløb.Name = "tbVareBeløb";
            this.tbVareBeløb.ReadOnly = true;
            this.tbVareBeløb.Size = new System.Drawing.Size(78, 21);
            this.tbVareBeløb.TabIndex = 6;
            this.tbVareBeløb.TabStop = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(779, 29);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(34, 13);
            this.label22.TabIndex = 119;
            this.label22.Text = "Beløb";
            // 
            // tbVarePris
            // 
            appearance145106.BackColor = System.Drawing.Color.White;
            appearance145106.BackColorDisabled = System.Drawing.Color.White;
            appearance145106.ForeColor = System.Drawing.Color.Black;
            appearance145106.ForeColorDisabled = System.Drawing.Color.Black;
            appearance145106.TextHAlignAsString = "Center";
            this.tbVarePris.Appearance = appearance145106;
            this.tbVarePris.BackColor = System.Drawing.Color.White;
            this.tbVarePris.Location = new System.Drawing.Point(710, 45);
            this.tbVarePris.Name = "tbVarePris";
            this.tbVarePris.ReadOnly = true;
            this.tbVarePris.Size = new System.Drawing.Size(66, 21);
            this.tbVarePris.TabIndex = 5;
            this.tbVarePris.Leave += new System.EventHandler(this.tbVarePris_Leave);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(707, 29);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(24, 13);
            this.label19.TabIndex = 117;
            this.label19.Text = "Pris";
            // 
            // cbVareNr
            // 
            appearance145107.BackColor = System.Drawing.Color.White;
            this.cbVareNr.Appearance = appearance145107;
            appearance145108.BackColor = System.Drawing.SystemColors.Window;
            appearance145108.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbVareNr.DisplayLayout.Appearance = appearance145108;
            this.cbVareNr.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbVareNr.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance145109.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance145109.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance145109.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance145109.BorderColor = System.Drawing.SystemColors.Window;
            this.cbVareNr.DisplayLayout.GroupByBox.Appearance = appearance145109;
            appearance145110.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbVareNr.DisplayLayout.GroupByBox.BandLabelAppearance = appearance145110;
            this.cbVareNr.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance145111.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance145111.BackColor2 = System.Drawing.SystemColors.Control;
            appearance145111.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance145111.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbVareNr.DisplayLayout.GroupByBox.PromptAppearance = appearance145111;
            this.cbVareNr.DisplayLayout.MaxColScrollRegions = 1;
            this.cbVareNr.DisplayLayout.MaxRowScrollRegions = 1;
            appearance145112.BackColor = System.Drawing.SystemColors.Window;
            appearance145112.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbVareNr.DisplayLayout.Override.ActiveCellAppearance = appearance145112;
            appearance145113.BackColor = System.Drawing.SystemColors.Highlight;
            appearance145113.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbVareNr.DisplayLayout.Override.ActiveRowAppearance = appearance145113;
            this.cbVareNr.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbVareNr.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance145114.BackColor = System.Drawing.SystemColors.Window;
            this.cbVareNr.DisplayLayout.Override.CardAreaAppearance = appearance145114;
            appearance145115.BorderColor = System.Drawing.Color.Silver;
            appearance145115.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbVareNr.DisplayLayout.Override.CellAppearance = appearance145115;
            this.cbVareNr.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbVareNr.DisplayLayout.Override.CellPadding = 0;
            appearance177.BackColor = System.Drawing.SystemColors.Control;
            appearance177.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance177.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance177.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance177.BorderColor = System.Drawing.SystemColors.Window;
            this.cbVareNr.DisplayLayout.Override.GroupByRowAppearance = appearance177;
            appearance173.TextHAlignAsString = "Left";
            this.cbVareNr.DisplayLayout.Override.HeaderAppearance = appearance173;
            this.cbVareNr.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbVareNr.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance174.BackColor = System.Drawing.SystemColors.Window;
            appearance174.BorderColor = System.Drawing.Color.Silver;
            this.cbVareNr.DisplayLayout.Override.RowAppearance = appearance174;
            this.cbVareNr.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance176.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbVareNr.DisplayLayout.Override.TemplateAddRowAppearance = appearance176;
            this.cbVareNr.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbVareNr.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbVareNr.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbVareNr.Location = new System.Drawing.Point(156, 45);
            this.cbVareNr.Name = "cbVareNr";
            this.cbVareNr.ReadOnly = true;
            this.cbVareNr.Size = new System.Drawing.Size(136, 22);
            this.cbVareNr.TabIndex = 2;
            this.cbVareNr.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbVareNr_InitializeLayout);
            this.cbVareNr.AfterCloseUp += new System.EventHandler(this.cbVareNr_AfterCloseUp);
            this.cbVareNr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbVareNr_KeyDown);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }
    }
}
