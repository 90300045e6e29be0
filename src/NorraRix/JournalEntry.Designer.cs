namespace NorraRix
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Security;
    using System.Security.Authentication;

    using Infragistics;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinGrid;


    using Landaro.Utilities;
    using Landaro.BusinessLogic;

    using Landaro.Functions;
    using Landaro.DAL;

    using Infragistics.Win.AppStyling;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinSchedule;
    using Landaro.GemDocuments;

    public partial class JournalEntry
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance103 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance117 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance118 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance119 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance120 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance121 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance122 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance123 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance124 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance125 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance126 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance127 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance128 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance129 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance130 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance131 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance132 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance133 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance134 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance135 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance136 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance137 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance138 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance139 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance140 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance141 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance142 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance143 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance144 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance145 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance146 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance147 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance148 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance149 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance150 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance151 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance152 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance153 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance154 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance155 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance156 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance157 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance158 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance159 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance160 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance161 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance162 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance163 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance164 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance165 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance166 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance167 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance168 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance169 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance170 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance171 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance172 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance173 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance174 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance175 = new Infragistics.Win.Appearance();
            this.FinansKassekladde_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.gridFinansLinje = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.PanelBund = new Infragistics.Win.Misc.UltraPanel();
            this.gbTotaler = new Infragistics.Win.Misc.UltraGroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.lbl_belobRV = new System.Windows.Forms.Label();
            this.tbNettoBelobRV = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbl_line_note = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label17 = new System.Windows.Forms.Label();
            this.tb_identifikation = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label18 = new System.Windows.Forms.Label();
            this.tb_eksternt_bilagsnr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label16 = new System.Windows.Forms.Label();
            this.tbNettoBelob_modkonto = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cal_due_date = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.cb_post_type = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lbl_posttype_old = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.tbDkontoNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label14 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbMomsBelob = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbMkontoNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbMomsProcent = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbKurs = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbNettoBelob = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label7 = new System.Windows.Forms.Label();
            this.cbValuta = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.PanelTop = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.cb_tax_code = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbValutaGrid = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraButton3 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.cb_employee = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cb_art = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cb_proj = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lbl_error = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label9 = new System.Windows.Forms.Label();
            this.cbTextArchiv = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.l_Bev9 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Bev8 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Bev7 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Bev6 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Bev5 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Bev4 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Bev3 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Bev2 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Bev1 = new Infragistics.Win.Misc.UltraLabel();
            this.lKtoNr9 = new Infragistics.Win.Misc.UltraLabel();
            this.lKtoNr8 = new Infragistics.Win.Misc.UltraLabel();
            this.lKtoNr7 = new Infragistics.Win.Misc.UltraLabel();
            this.lKtoNr6 = new Infragistics.Win.Misc.UltraLabel();
            this.lKtoNr5 = new Infragistics.Win.Misc.UltraLabel();
            this.lKtoNr4 = new Infragistics.Win.Misc.UltraLabel();
            this.lKtoNr3 = new Infragistics.Win.Misc.UltraLabel();
            this.lKtoNr2 = new Infragistics.Win.Misc.UltraLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.lKtoNr1 = new Infragistics.Win.Misc.UltraLabel();
            this.tbBalanceSaldo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbl_balance = new System.Windows.Forms.Label();
            this.l_Efter8 = new Infragistics.Win.Misc.UltraLabel();
            this.tbKreditSaldo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.l_Efter7 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_credited = new System.Windows.Forms.Label();
            this.l_Efter6 = new Infragistics.Win.Misc.UltraLabel();
            this.tbDebitSaldo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.l_Efter5 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_charged = new System.Windows.Forms.Label();
            this.l_Efter4 = new Infragistics.Win.Misc.UltraLabel();
            this.cbDimension = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.l_Efter3 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Efter2 = new Infragistics.Win.Misc.UltraLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.l_Efter1 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Start9 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Start8 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Start7 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Start6 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Start5 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Start4 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Start3 = new Infragistics.Win.Misc.UltraLabel();
            this.l_Start2 = new Infragistics.Win.Misc.UltraLabel();
            this.l_StartSaldi = new System.Windows.Forms.Label();
            this.l_Start1 = new Infragistics.Win.Misc.UltraLabel();
            this.tbSaldoO9 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbSaldoO8 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbSaldoO7 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbSaldoO6 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbSaldoO5 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.l_Saldo = new System.Windows.Forms.Label();
            this.l_Konti = new System.Windows.Forms.Label();
            this.tbSaldoO4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbSaldoO3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbSaldoO2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbSaldoO1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.l_Efter9 = new Infragistics.Win.Misc.UltraLabel();
            this._FinansKassekladde_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._FinansKassekladde_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FinansKassekladde_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FinansKassekladde_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.appStylistRuntime1 = new Infragistics.Win.AppStyling.Runtime.AppStylistRuntime(this.components);
            this.ultraDesktopAlert1 = new Infragistics.Win.Misc.UltraDesktopAlert(this.components);
            this.FinansKassekladde_Fill_Panel.ClientArea.SuspendLayout();
            this.FinansKassekladde_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFinansLinje)).BeginInit();
            this.PanelBund.ClientArea.SuspendLayout();
            this.PanelBund.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbTotaler)).BeginInit();
            this.gbTotaler.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbNettoBelobRV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_line_note)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_identifikation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_eksternt_bilagsnr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNettoBelob_modkonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cal_due_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_post_type)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDkontoNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomsBelob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMkontoNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomsProcent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbKurs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNettoBelob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbValuta)).BeginInit();
            this.PanelTop.ClientArea.SuspendLayout();
            this.PanelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_tax_code)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbValutaGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_employee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_art)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_proj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_error)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTextArchiv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBalanceSaldo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbKreditSaldo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDebitSaldo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDimension)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoO9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoO8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoO7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoO6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoO5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoO4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoO3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoO2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoO1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert1)).BeginInit();
            this.SuspendLayout();
            // 
            // FinansKassekladde_Fill_Panel.ClientArea
            // 
            this.FinansKassekladde_Fill_Panel.ClientArea.Controls.Add(this.gridFinansLinje);
            this.FinansKassekladde_Fill_Panel.ClientArea.Controls.Add(this.PanelBund);
            this.FinansKassekladde_Fill_Panel.ClientArea.Controls.Add(this.PanelTop);
            this.FinansKassekladde_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FinansKassekladde_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FinansKassekladde_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.FinansKassekladde_Fill_Panel.Name = "FinansKassekladde_Fill_Panel";
            this.FinansKassekladde_Fill_Panel.Size = new System.Drawing.Size(942, 567);
            this.FinansKassekladde_Fill_Panel.TabIndex = 0;
            // 
            // gridFinansLinje
            // 
            this.gridFinansLinje.AllowDrop = true;
            this.gridFinansLinje.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.gridFinansLinje.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridFinansLinje.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridFinansLinje.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.gridFinansLinje.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            this.gridFinansLinje.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.ExtendRowSelector;
            this.gridFinansLinje.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridFinansLinje.DisplayLayout.GroupByBox.Hidden = true;
            this.gridFinansLinje.DisplayLayout.MaxColScrollRegions = 1;
            this.gridFinansLinje.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridFinansLinje.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.gridFinansLinje.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridFinansLinje.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this.gridFinansLinje.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridFinansLinje.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gridFinansLinje.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridFinansLinje.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridFinansLinje.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridFinansLinje.DisplayLayout.Override.CellPadding = 0;
            appearance31.TextHAlignAsString = "Left";
            this.gridFinansLinje.DisplayLayout.Override.HeaderAppearance = appearance31;
            this.gridFinansLinje.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridFinansLinje.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gridFinansLinje.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.VisibleIndex;
            this.gridFinansLinje.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridFinansLinje.DisplayLayout.Override.RowSelectorWidth = 45;
            this.gridFinansLinje.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.gridFinansLinje.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridFinansLinje.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gridFinansLinje.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.ExtendedAutoDrag;
            this.gridFinansLinje.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridFinansLinje.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridFinansLinje.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridFinansLinje.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFinansLinje.Location = new System.Drawing.Point(0, 175);
            this.gridFinansLinje.Name = "gridFinansLinje";
            this.gridFinansLinje.Size = new System.Drawing.Size(942, 292);
            this.gridFinansLinje.TabIndex = 20;
            this.gridFinansLinje.TabStop = false;
            this.gridFinansLinje.AfterCellActivate += new System.EventHandler(this.gridFinansLinje_AfterCellActivate);
            this.gridFinansLinje.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridFinansLinje_AfterCellUpdate);
            this.gridFinansLinje.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridFinansLinje_InitializeLayout);
            this.gridFinansLinje.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridFinansLinje_InitializeRow);
            this.gridFinansLinje.InitializeTemplateAddRow += new Infragistics.Win.UltraWinGrid.InitializeTemplateAddRowEventHandler(this.gridFinansLinje_InitializeTemplateAddRow);
            this.gridFinansLinje.AfterRowActivate += new System.EventHandler(this.gridFinansLinje_AfterRowActivate);
            this.gridFinansLinje.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.gridFinansLinje_AfterRowUpdate);
            this.gridFinansLinje.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.gridFinansLinje_BeforeRowActivate);
            this.gridFinansLinje.BeforeRowUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.gridFinansLinje_BeforeRowUpdate);
            this.gridFinansLinje.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridFinansLinje_CellChange);
            this.gridFinansLinje.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridFinansLinje_ClickCellButton);
            this.gridFinansLinje.AfterCellListCloseUp += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridFinansLinje_AfterCellListCloseUp);
            this.gridFinansLinje.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.gridFinansLinje_BeforeCellActivate);
            this.gridFinansLinje.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.gridFinansLinje_BeforeCellDeactivate);
            this.gridFinansLinje.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.gridFinansLinje_BeforeRowDeactivate);
            this.gridFinansLinje.SelectionDrag += new System.ComponentModel.CancelEventHandler(this.gridFinansLinje_SelectionDrag);
            this.gridFinansLinje.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.BeforeColumnChooserDisplayed);
            this.gridFinansLinje.DragDrop += new System.Windows.Forms.DragEventHandler(this.gridFinansLinje_DragDrop);
            this.gridFinansLinje.DragOver += new System.Windows.Forms.DragEventHandler(this.gridFinansLinje_DragOver);
            this.gridFinansLinje.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridFinansLinje_KeyDown);
            this.gridFinansLinje.Leave += new System.EventHandler(this.gridFinansLinje_Leave);
            // 
            // PanelBund.ClientArea
            // 
            this.PanelBund.ClientArea.Controls.Add(this.gbTotaler);
            this.PanelBund.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelBund.Location = new System.Drawing.Point(0, 467);
            this.PanelBund.Name = "PanelBund";
            this.PanelBund.Size = new System.Drawing.Size(942, 100);
            this.PanelBund.TabIndex = 1;
            this.PanelBund.TabStop = false;
            // 
            // gbTotaler
            // 
            this.gbTotaler.Controls.Add(this.label13);
            this.gbTotaler.Controls.Add(this.lbl_belobRV);
            this.gbTotaler.Controls.Add(this.tbNettoBelobRV);
            this.gbTotaler.Controls.Add(this.lbl_line_note);
            this.gbTotaler.Controls.Add(this.label17);
            this.gbTotaler.Controls.Add(this.tb_identifikation);
            this.gbTotaler.Controls.Add(this.label18);
            this.gbTotaler.Controls.Add(this.tb_eksternt_bilagsnr);
            this.gbTotaler.Controls.Add(this.label16);
            this.gbTotaler.Controls.Add(this.tbNettoBelob_modkonto);
            this.gbTotaler.Controls.Add(this.cal_due_date);
            this.gbTotaler.Controls.Add(this.cb_post_type);
            this.gbTotaler.Controls.Add(this.lbl_posttype_old);
            this.gbTotaler.Controls.Add(this.label15);
            this.gbTotaler.Controls.Add(this.tbDkontoNavn);
            this.gbTotaler.Controls.Add(this.label14);
            this.gbTotaler.Controls.Add(this.label2);
            this.gbTotaler.Controls.Add(this.tbMomsBelob);
            this.gbTotaler.Controls.Add(this.tbMkontoNavn);
            this.gbTotaler.Controls.Add(this.label8);
            this.gbTotaler.Controls.Add(this.label3);
            this.gbTotaler.Controls.Add(this.tbMomsProcent);
            this.gbTotaler.Controls.Add(this.label6);
            this.gbTotaler.Controls.Add(this.label5);
            this.gbTotaler.Controls.Add(this.tbKurs);
            this.gbTotaler.Controls.Add(this.tbNettoBelob);
            this.gbTotaler.Controls.Add(this.label7);
            this.gbTotaler.Controls.Add(this.cbValuta);
            this.gbTotaler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbTotaler.Location = new System.Drawing.Point(0, 0);
            this.gbTotaler.Name = "gbTotaler";
            this.gbTotaler.Size = new System.Drawing.Size(942, 100);
            this.gbTotaler.TabIndex = 30;
            this.gbTotaler.Text = "Linje informationer";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(512, 57);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 13);
            this.label13.TabIndex = 101;
            this.label13.Text = "Linje note";
            // 
            // lbl_belobRV
            // 
            this.lbl_belobRV.AutoSize = true;
            this.lbl_belobRV.Location = new System.Drawing.Point(658, 17);
            this.lbl_belobRV.Name = "lbl_belobRV";
            this.lbl_belobRV.Size = new System.Drawing.Size(65, 13);
            this.lbl_belobRV.TabIndex = 100;
            this.lbl_belobRV.Text = "Beløb (DKK)";
            // 
            // tbNettoBelobRV
            // 
            appearance3.BackColor = System.Drawing.Color.Silver;
            appearance3.BackColorDisabled = System.Drawing.Color.Silver;
            appearance3.TextHAlignAsString = "Right";
            this.tbNettoBelobRV.Appearance = appearance3;
            this.tbNettoBelobRV.BackColor = System.Drawing.Color.Silver;
            this.tbNettoBelobRV.Location = new System.Drawing.Point(661, 33);
            this.tbNettoBelobRV.Name = "tbNettoBelobRV";
            this.tbNettoBelobRV.ReadOnly = true;
            this.tbNettoBelobRV.Size = new System.Drawing.Size(105, 19);
            this.tbNettoBelobRV.TabIndex = 99;
            this.tbNettoBelobRV.TabStop = false;
            this.tbNettoBelobRV.UseAppStyling = false;
            this.tbNettoBelobRV.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // lbl_line_note
            // 
            appearance4.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance4.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance4.TextVAlignAsString = "Middle";
            this.lbl_line_note.Appearance = appearance4;
            this.lbl_line_note.Location = new System.Drawing.Point(515, 72);
            this.lbl_line_note.Multiline = true;
            this.lbl_line_note.Name = "lbl_line_note";
            this.lbl_line_note.Size = new System.Drawing.Size(251, 20);
            this.lbl_line_note.TabIndex = 98;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(125, 57);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(67, 13);
            this.label17.TabIndex = 58;
            this.label17.Text = "Identifikation";
            this.label17.Visible = false;
            // 
            // tb_identifikation
            // 
            appearance17.BackColor = System.Drawing.Color.Silver;
            appearance17.BackColorDisabled = System.Drawing.Color.Silver;
            appearance17.TextHAlignAsString = "Right";
            this.tb_identifikation.Appearance = appearance17;
            this.tb_identifikation.BackColor = System.Drawing.Color.Silver;
            this.tb_identifikation.Location = new System.Drawing.Point(128, 73);
            this.tb_identifikation.Name = "tb_identifikation";
            this.tb_identifikation.ReadOnly = true;
            this.tb_identifikation.Size = new System.Drawing.Size(106, 19);
            this.tb_identifikation.TabIndex = 57;
            this.tb_identifikation.TabStop = false;
            this.tb_identifikation.UseAppStyling = false;
            this.tb_identifikation.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tb_identifikation.Visible = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(126, 17);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(85, 13);
            this.label18.TabIndex = 56;
            this.label18.Text = "Eksternt bilagsnr";
            // 
            // tb_eksternt_bilagsnr
            // 
            this.tb_eksternt_bilagsnr.Location = new System.Drawing.Point(129, 33);
            this.tb_eksternt_bilagsnr.Name = "tb_eksternt_bilagsnr";
            this.tb_eksternt_bilagsnr.Size = new System.Drawing.Size(105, 19);
            this.tb_eksternt_bilagsnr.TabIndex = 55;
            this.tb_eksternt_bilagsnr.TabStop = false;
            this.tb_eksternt_bilagsnr.UseAppStyling = false;
            this.tb_eksternt_bilagsnr.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(400, 57);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(84, 13);
            this.label16.TabIndex = 54;
            this.label16.Text = "Modkonto beløb";
            // 
            // tbNettoBelob_modkonto
            // 
            appearance5.BackColor = System.Drawing.Color.Silver;
            appearance5.BackColorDisabled = System.Drawing.Color.Silver;
            appearance5.TextHAlignAsString = "Right";
            this.tbNettoBelob_modkonto.Appearance = appearance5;
            this.tbNettoBelob_modkonto.BackColor = System.Drawing.Color.Silver;
            this.tbNettoBelob_modkonto.Location = new System.Drawing.Point(403, 73);
            this.tbNettoBelob_modkonto.Name = "tbNettoBelob_modkonto";
            this.tbNettoBelob_modkonto.ReadOnly = true;
            this.tbNettoBelob_modkonto.Size = new System.Drawing.Size(106, 19);
            this.tbNettoBelob_modkonto.TabIndex = 53;
            this.tbNettoBelob_modkonto.TabStop = false;
            this.tbNettoBelob_modkonto.UseAppStyling = false;
            this.tbNettoBelob_modkonto.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // cal_due_date
            // 
            this.cal_due_date.DateButtons.Add(dateButton2);
            this.cal_due_date.Location = new System.Drawing.Point(6, 73);
            this.cal_due_date.Name = "cal_due_date";
            this.cal_due_date.NonAutoSizeHeight = 21;
            this.cal_due_date.Size = new System.Drawing.Size(111, 21);
            this.cal_due_date.TabIndex = 52;
            this.cal_due_date.Value = new System.DateTime(2016, 4, 8, 13, 38, 11, 0);
            // 
            // cb_post_type
            // 
            appearance26.StyleResourceName = "Rainbow 02 Deep Red";
            this.cb_post_type.Appearance = appearance26;
            this.cb_post_type.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem14.DataValue = "finance";
            valueListItem14.DisplayText = "Finans";
            valueListItem15.DataValue = "invoice";
            valueListItem15.DisplayText = "Faktura";
            valueListItem16.DataValue = "deposit";
            valueListItem16.DisplayText = "Indbetaling";
            valueListItem17.DataValue = "payout";
            valueListItem17.DisplayText = "Udbetaling";
            valueListItem18.DataValue = "credit note";
            valueListItem18.DisplayText = "Kreditnota";
            this.cb_post_type.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem14,
            valueListItem15,
            valueListItem16,
            valueListItem17,
            valueListItem18});
            this.cb_post_type.Location = new System.Drawing.Point(6, 31);
            this.cb_post_type.Name = "cb_post_type";
            this.cb_post_type.Size = new System.Drawing.Size(111, 21);
            this.cb_post_type.TabIndex = 51;
            this.cb_post_type.ValueChanged += new System.EventHandler(this.cb_post_type_ValueChanged);
            // 
            // lbl_posttype_old
            // 
            this.lbl_posttype_old.AutoSize = true;
            this.lbl_posttype_old.Location = new System.Drawing.Point(6, 15);
            this.lbl_posttype_old.Name = "lbl_posttype_old";
            this.lbl_posttype_old.Size = new System.Drawing.Size(48, 13);
            this.lbl_posttype_old.TabIndex = 47;
            this.lbl_posttype_old.Text = "Posttype";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 58);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 13);
            this.label15.TabIndex = 49;
            this.label15.Text = "Forfaldsdato";
            // 
            // tbDkontoNavn
            // 
            appearance13.BackColor = System.Drawing.Color.Silver;
            appearance13.BackColorDisabled = System.Drawing.Color.Silver;
            appearance13.TextHAlignAsString = "Left";
            this.tbDkontoNavn.Appearance = appearance13;
            this.tbDkontoNavn.BackColor = System.Drawing.Color.Silver;
            this.tbDkontoNavn.Location = new System.Drawing.Point(248, 33);
            this.tbDkontoNavn.Name = "tbDkontoNavn";
            this.tbDkontoNavn.ReadOnly = true;
            this.tbDkontoNavn.Size = new System.Drawing.Size(150, 19);
            this.tbDkontoNavn.TabIndex = 16;
            this.tbDkontoNavn.TabStop = false;
            this.tbDkontoNavn.UseAppStyling = false;
            this.tbDkontoNavn.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(567, 17);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(61, 13);
            this.label14.TabIndex = 45;
            this.label14.Text = "Momsbeløb";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(248, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 13);
            this.label2.TabIndex = 23;
            this.label2.Text = "Kontonavn";
            // 
            // tbMomsBelob
            // 
            appearance14.BackColor = System.Drawing.Color.Silver;
            appearance14.BackColorDisabled = System.Drawing.Color.Silver;
            appearance14.TextHAlignAsString = "Right";
            this.tbMomsBelob.Appearance = appearance14;
            this.tbMomsBelob.BackColor = System.Drawing.Color.Silver;
            this.tbMomsBelob.Location = new System.Drawing.Point(570, 33);
            this.tbMomsBelob.Name = "tbMomsBelob";
            this.tbMomsBelob.ReadOnly = true;
            this.tbMomsBelob.Size = new System.Drawing.Size(84, 19);
            this.tbMomsBelob.TabIndex = 44;
            this.tbMomsBelob.TabStop = false;
            this.tbMomsBelob.UseAppStyling = false;
            this.tbMomsBelob.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // tbMkontoNavn
            // 
            appearance15.BackColor = System.Drawing.Color.Silver;
            appearance15.BackColorDisabled = System.Drawing.Color.Silver;
            appearance15.TextHAlignAsString = "Left";
            this.tbMkontoNavn.Appearance = appearance15;
            this.tbMkontoNavn.BackColor = System.Drawing.Color.Silver;
            this.tbMkontoNavn.Location = new System.Drawing.Point(248, 73);
            this.tbMkontoNavn.Name = "tbMkontoNavn";
            this.tbMkontoNavn.ReadOnly = true;
            this.tbMkontoNavn.Size = new System.Drawing.Size(150, 19);
            this.tbMkontoNavn.TabIndex = 24;
            this.tbMkontoNavn.TabStop = false;
            this.tbMkontoNavn.UseAppStyling = false;
            this.tbMkontoNavn.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(512, 17);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(43, 13);
            this.label8.TabIndex = 43;
            this.label8.Text = "Moms%";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(244, 57);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(109, 13);
            this.label3.TabIndex = 25;
            this.label3.Text = "Modkonto kontonavn";
            // 
            // tbMomsProcent
            // 
            appearance16.BackColor = System.Drawing.Color.Silver;
            appearance16.BackColorDisabled = System.Drawing.Color.Silver;
            appearance16.TextHAlignAsString = "Center";
            this.tbMomsProcent.Appearance = appearance16;
            this.tbMomsProcent.BackColor = System.Drawing.Color.Silver;
            this.tbMomsProcent.Location = new System.Drawing.Point(515, 33);
            this.tbMomsProcent.Name = "tbMomsProcent";
            this.tbMomsProcent.ReadOnly = true;
            this.tbMomsProcent.Size = new System.Drawing.Size(48, 19);
            this.tbMomsProcent.TabIndex = 42;
            this.tbMomsProcent.TabStop = false;
            this.tbMomsProcent.UseAppStyling = false;
            this.tbMomsProcent.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(777, 14);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 13);
            this.label6.TabIndex = 31;
            this.label6.Text = "Valuta";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(401, 17);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(34, 13);
            this.label5.TabIndex = 41;
            this.label5.Text = "Beløb";
            // 
            // tbKurs
            // 
            appearance19.BackColor = System.Drawing.Color.Silver;
            appearance19.BackColorDisabled = System.Drawing.Color.Silver;
            appearance19.TextHAlignAsString = "Right";
            this.tbKurs.Appearance = appearance19;
            this.tbKurs.BackColor = System.Drawing.Color.Silver;
            this.tbKurs.Location = new System.Drawing.Point(780, 72);
            this.tbKurs.Name = "tbKurs";
            this.tbKurs.ReadOnly = true;
            this.tbKurs.Size = new System.Drawing.Size(75, 19);
            this.tbKurs.TabIndex = 32;
            this.tbKurs.TabStop = false;
            this.tbKurs.UseAppStyling = false;
            this.tbKurs.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // tbNettoBelob
            // 
            appearance20.BackColor = System.Drawing.Color.Silver;
            appearance20.BackColorDisabled = System.Drawing.Color.Silver;
            appearance20.TextHAlignAsString = "Right";
            this.tbNettoBelob.Appearance = appearance20;
            this.tbNettoBelob.BackColor = System.Drawing.Color.Silver;
            this.tbNettoBelob.Location = new System.Drawing.Point(404, 33);
            this.tbNettoBelob.Name = "tbNettoBelob";
            this.tbNettoBelob.ReadOnly = true;
            this.tbNettoBelob.Size = new System.Drawing.Size(105, 19);
            this.tbNettoBelob.TabIndex = 40;
            this.tbNettoBelob.TabStop = false;
            this.tbNettoBelob.UseAppStyling = false;
            this.tbNettoBelob.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(777, 56);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(57, 13);
            this.label7.TabIndex = 33;
            this.label7.Text = "Valutakurs";
            // 
            // cbValuta
            // 
            appearance27.BackColor = System.Drawing.SystemColors.Window;
            appearance27.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbValuta.DisplayLayout.Appearance = appearance27;
            this.cbValuta.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbValuta.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance29.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance29.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance29.BorderColor = System.Drawing.SystemColors.Window;
            this.cbValuta.DisplayLayout.GroupByBox.Appearance = appearance29;
            appearance28.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbValuta.DisplayLayout.GroupByBox.BandLabelAppearance = appearance28;
            this.cbValuta.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance30.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance30.BackColor2 = System.Drawing.SystemColors.Control;
            appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance30.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbValuta.DisplayLayout.GroupByBox.PromptAppearance = appearance30;
            this.cbValuta.DisplayLayout.MaxColScrollRegions = 1;
            this.cbValuta.DisplayLayout.MaxRowScrollRegions = 1;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            appearance32.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbValuta.DisplayLayout.Override.ActiveCellAppearance = appearance32;
            appearance33.BackColor = System.Drawing.SystemColors.Highlight;
            appearance33.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbValuta.DisplayLayout.Override.ActiveRowAppearance = appearance33;
            this.cbValuta.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbValuta.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance34.BackColor = System.Drawing.SystemColors.Window;
            this.cbValuta.DisplayLayout.Override.CardAreaAppearance = appearance34;
            appearance35.BorderColor = System.Drawing.Color.Silver;
            appearance35.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbValuta.DisplayLayout.Override.CellAppearance = appearance35;
            this.cbValuta.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbValuta.DisplayLayout.Override.CellPadding = 0;
            appearance36.BackColor = System.Drawing.SystemColors.Control;
            appearance36.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance36.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance36.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance36.BorderColor = System.Drawing.SystemColors.Window;
            this.cbValuta.DisplayLayout.Override.GroupByRowAppearance = appearance36;
            appearance37.TextHAlignAsString = "Left";
            this.cbValuta.DisplayLayout.Override.HeaderAppearance = appearance37;
            this.cbValuta.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.cbValuta.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            appearance38.BorderColor = System.Drawing.Color.Silver;
            this.cbValuta.DisplayLayout.Override.RowAppearance = appearance38;
            this.cbValuta.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance39.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbValuta.DisplayLayout.Override.TemplateAddRowAppearance = appearance39;
            this.cbValuta.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbValuta.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbValuta.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbValuta.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbValuta.Location = new System.Drawing.Point(780, 30);
            this.cbValuta.Name = "cbValuta";
            this.cbValuta.ReadOnly = true;
            this.cbValuta.Size = new System.Drawing.Size(75, 22);
            this.cbValuta.TabIndex = 39;
            this.cbValuta.TabStop = false;
            this.cbValuta.UseAppStyling = false;
            this.cbValuta.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbValuta_InitializeLayout);
            this.cbValuta.AfterCloseUp += new System.EventHandler(this.cbValuta_AfterCloseUp);
            this.cbValuta.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.cbValuta_RowSelected);
            // 
            // PanelTop.ClientArea
            // 
            this.PanelTop.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.PanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelTop.Location = new System.Drawing.Point(0, 0);
            this.PanelTop.Name = "PanelTop";
            this.PanelTop.Size = new System.Drawing.Size(942, 175);
            this.PanelTop.TabIndex = 0;
            this.PanelTop.TabStop = false;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.cb_tax_code);
            this.ultraGroupBox1.Controls.Add(this.cbValutaGrid);
            this.ultraGroupBox1.Controls.Add(this.ultraButton3);
            this.ultraGroupBox1.Controls.Add(this.ultraButton2);
            this.ultraGroupBox1.Controls.Add(this.ultraButton1);
            this.ultraGroupBox1.Controls.Add(this.cb_employee);
            this.ultraGroupBox1.Controls.Add(this.cb_art);
            this.ultraGroupBox1.Controls.Add(this.cb_proj);
            this.ultraGroupBox1.Controls.Add(this.lbl_error);
            this.ultraGroupBox1.Controls.Add(this.label9);
            this.ultraGroupBox1.Controls.Add(this.cbTextArchiv);
            this.ultraGroupBox1.Controls.Add(this.l_Bev9);
            this.ultraGroupBox1.Controls.Add(this.l_Bev8);
            this.ultraGroupBox1.Controls.Add(this.l_Bev7);
            this.ultraGroupBox1.Controls.Add(this.l_Bev6);
            this.ultraGroupBox1.Controls.Add(this.l_Bev5);
            this.ultraGroupBox1.Controls.Add(this.l_Bev4);
            this.ultraGroupBox1.Controls.Add(this.l_Bev3);
            this.ultraGroupBox1.Controls.Add(this.l_Bev2);
            this.ultraGroupBox1.Controls.Add(this.l_Bev1);
            this.ultraGroupBox1.Controls.Add(this.lKtoNr9);
            this.ultraGroupBox1.Controls.Add(this.lKtoNr8);
            this.ultraGroupBox1.Controls.Add(this.lKtoNr7);
            this.ultraGroupBox1.Controls.Add(this.lKtoNr6);
            this.ultraGroupBox1.Controls.Add(this.lKtoNr5);
            this.ultraGroupBox1.Controls.Add(this.lKtoNr4);
            this.ultraGroupBox1.Controls.Add(this.lKtoNr3);
            this.ultraGroupBox1.Controls.Add(this.lKtoNr2);
            this.ultraGroupBox1.Controls.Add(this.label4);
            this.ultraGroupBox1.Controls.Add(this.lKtoNr1);
            this.ultraGroupBox1.Controls.Add(this.tbBalanceSaldo);
            this.ultraGroupBox1.Controls.Add(this.lbl_balance);
            this.ultraGroupBox1.Controls.Add(this.l_Efter8);
            this.ultraGroupBox1.Controls.Add(this.tbKreditSaldo);
            this.ultraGroupBox1.Controls.Add(this.l_Efter7);
            this.ultraGroupBox1.Controls.Add(this.lbl_credited);
            this.ultraGroupBox1.Controls.Add(this.l_Efter6);
            this.ultraGroupBox1.Controls.Add(this.tbDebitSaldo);
            this.ultraGroupBox1.Controls.Add(this.l_Efter5);
            this.ultraGroupBox1.Controls.Add(this.lbl_charged);
            this.ultraGroupBox1.Controls.Add(this.l_Efter4);
            this.ultraGroupBox1.Controls.Add(this.cbDimension);
            this.ultraGroupBox1.Controls.Add(this.l_Efter3);
            this.ultraGroupBox1.Controls.Add(this.l_Efter2);
            this.ultraGroupBox1.Controls.Add(this.label1);
            this.ultraGroupBox1.Controls.Add(this.l_Efter1);
            this.ultraGroupBox1.Controls.Add(this.l_Start9);
            this.ultraGroupBox1.Controls.Add(this.l_Start8);
            this.ultraGroupBox1.Controls.Add(this.l_Start7);
            this.ultraGroupBox1.Controls.Add(this.l_Start6);
            this.ultraGroupBox1.Controls.Add(this.l_Start5);
            this.ultraGroupBox1.Controls.Add(this.l_Start4);
            this.ultraGroupBox1.Controls.Add(this.l_Start3);
            this.ultraGroupBox1.Controls.Add(this.l_Start2);
            this.ultraGroupBox1.Controls.Add(this.l_StartSaldi);
            this.ultraGroupBox1.Controls.Add(this.l_Start1);
            this.ultraGroupBox1.Controls.Add(this.tbSaldoO9);
            this.ultraGroupBox1.Controls.Add(this.tbSaldoO8);
            this.ultraGroupBox1.Controls.Add(this.tbSaldoO7);
            this.ultraGroupBox1.Controls.Add(this.tbSaldoO6);
            this.ultraGroupBox1.Controls.Add(this.tbSaldoO5);
            this.ultraGroupBox1.Controls.Add(this.l_Saldo);
            this.ultraGroupBox1.Controls.Add(this.l_Konti);
            this.ultraGroupBox1.Controls.Add(this.tbSaldoO4);
            this.ultraGroupBox1.Controls.Add(this.tbSaldoO3);
            this.ultraGroupBox1.Controls.Add(this.tbSaldoO2);
            this.ultraGroupBox1.Controls.Add(this.tbSaldoO1);
            this.ultraGroupBox1.Controls.Add(this.l_Efter9);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(942, 175);
            this.ultraGroupBox1.TabIndex = 10;
            this.ultraGroupBox1.Text = "Beholdninger";
            this.ultraGroupBox1.UseAppStyling = false;
            // 
            // cb_tax_code
            // 
            appearance40.BackColor = System.Drawing.SystemColors.Window;
            appearance40.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_tax_code.DisplayLayout.Appearance = appearance40;
            this.cb_tax_code.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_tax_code.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance42.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance42.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance42.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance42.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_tax_code.DisplayLayout.GroupByBox.Appearance = appearance42;
            appearance41.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_tax_code.DisplayLayout.GroupByBox.BandLabelAppearance = appearance41;
            this.cb_tax_code.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance43.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance43.BackColor2 = System.Drawing.SystemColors.Control;
            appearance43.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance43.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_tax_code.DisplayLayout.GroupByBox.PromptAppearance = appearance43;
            this.cb_tax_code.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_tax_code.DisplayLayout.MaxRowScrollRegions = 1;
            appearance45.BackColor = System.Drawing.SystemColors.Window;
            appearance45.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_tax_code.DisplayLayout.Override.ActiveCellAppearance = appearance45;
            appearance46.BackColor = System.Drawing.SystemColors.Highlight;
            appearance46.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_tax_code.DisplayLayout.Override.ActiveRowAppearance = appearance46;
            this.cb_tax_code.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_tax_code.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance47.BackColor = System.Drawing.SystemColors.Window;
            this.cb_tax_code.DisplayLayout.Override.CardAreaAppearance = appearance47;
            appearance48.BorderColor = System.Drawing.Color.Silver;
            appearance48.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_tax_code.DisplayLayout.Override.CellAppearance = appearance48;
            this.cb_tax_code.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_tax_code.DisplayLayout.Override.CellPadding = 0;
            appearance51.BackColor = System.Drawing.SystemColors.Control;
            appearance51.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance51.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance51.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance51.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_tax_code.DisplayLayout.Override.GroupByRowAppearance = appearance51;
            appearance52.TextHAlignAsString = "Left";
            this.cb_tax_code.DisplayLayout.Override.HeaderAppearance = appearance52;
            this.cb_tax_code.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.cb_tax_code.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance53.BackColor = System.Drawing.SystemColors.Window;
            appearance53.BorderColor = System.Drawing.Color.Silver;
            this.cb_tax_code.DisplayLayout.Override.RowAppearance = appearance53;
            this.cb_tax_code.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance54.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_tax_code.DisplayLayout.Override.TemplateAddRowAppearance = appearance54;
            this.cb_tax_code.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_tax_code.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_tax_code.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_tax_code.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cb_tax_code.LimitToList = true;
            this.cb_tax_code.Location = new System.Drawing.Point(916, 68);
            this.cb_tax_code.Name = "cb_tax_code";
            this.cb_tax_code.Size = new System.Drawing.Size(20, 22);
            this.cb_tax_code.TabIndex = 679;
            this.cb_tax_code.Visible = false;
            this.cb_tax_code.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_tax_code_InitializeLayout);
            // 
            // cbValutaGrid
            // 
            appearance55.BackColor = System.Drawing.SystemColors.Window;
            appearance55.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbValutaGrid.DisplayLayout.Appearance = appearance55;
            this.cbValutaGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbValutaGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance57.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance57.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance57.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance57.BorderColor = System.Drawing.SystemColors.Window;
            this.cbValutaGrid.DisplayLayout.GroupByBox.Appearance = appearance57;
            appearance56.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbValutaGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance56;
            this.cbValutaGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance58.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance58.BackColor2 = System.Drawing.SystemColors.Control;
            appearance58.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance58.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbValutaGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance58;
            this.cbValutaGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.cbValutaGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance59.BackColor = System.Drawing.SystemColors.Window;
            appearance59.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbValutaGrid.DisplayLayout.Override.ActiveCellAppearance = appearance59;
            appearance60.BackColor = System.Drawing.SystemColors.Highlight;
            appearance60.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbValutaGrid.DisplayLayout.Override.ActiveRowAppearance = appearance60;
            this.cbValutaGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbValutaGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance61.BackColor = System.Drawing.SystemColors.Window;
            this.cbValutaGrid.DisplayLayout.Override.CardAreaAppearance = appearance61;
            appearance62.BorderColor = System.Drawing.Color.Silver;
            appearance62.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbValutaGrid.DisplayLayout.Override.CellAppearance = appearance62;
            this.cbValutaGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbValutaGrid.DisplayLayout.Override.CellPadding = 0;
            appearance63.BackColor = System.Drawing.SystemColors.Control;
            appearance63.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance63.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance63.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance63.BorderColor = System.Drawing.SystemColors.Window;
            this.cbValutaGrid.DisplayLayout.Override.GroupByRowAppearance = appearance63;
            appearance64.TextHAlignAsString = "Left";
            this.cbValutaGrid.DisplayLayout.Override.HeaderAppearance = appearance64;
            this.cbValutaGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.cbValutaGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance65.BackColor = System.Drawing.SystemColors.Window;
            appearance65.BorderColor = System.Drawing.Color.Silver;
            this.cbValutaGrid.DisplayLayout.Override.RowAppearance = appearance65;
            this.cbValutaGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance66.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbValutaGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance66;
            this.cbValutaGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbValutaGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbValutaGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbValutaGrid.LimitToList = true;
            this.cbValutaGrid.Location = new System.Drawing.Point(916, 104);
            this.cbValutaGrid.Name = "cbValutaGrid";
            this.cbValutaGrid.Size = new System.Drawing.Size(20, 22);
            this.cbValutaGrid.TabIndex = 104;
            this.cbValutaGrid.Text = "cbValutaGrid";
            this.cbValutaGrid.Visible = false;
            this.cbValutaGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbValutaGrid_InitializeLayout);
            // 
            // ultraButton3
            // 
            this.ultraButton3.Location = new System.Drawing.Point(754, 146);
            this.ultraButton3.Name = "ultraButton3";
            this.ultraButton3.Size = new System.Drawing.Size(48, 23);
            this.ultraButton3.TabIndex = 103;
            this.ultraButton3.Text = "Poster";
            this.ultraButton3.Visible = false;
            // 
            // ultraButton2
            // 
            this.ultraButton2.Location = new System.Drawing.Point(700, 146);
            this.ultraButton2.Name = "ultraButton2";
            this.ultraButton2.Size = new System.Drawing.Size(48, 23);
            this.ultraButton2.TabIndex = 102;
            this.ultraButton2.Text = "Reset";
            this.ultraButton2.Visible = false;
            this.ultraButton2.Click += new System.EventHandler(this.ultraButton2_Click);
            // 
            // ultraButton1
            // 
            this.ultraButton1.Location = new System.Drawing.Point(646, 146);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(48, 23);
            this.ultraButton1.TabIndex = 101;
            this.ultraButton1.Text = "Save";
            this.ultraButton1.Visible = false;
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // cb_employee
            // 
            appearance67.BackColor = System.Drawing.SystemColors.Window;
            appearance67.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_employee.DisplayLayout.Appearance = appearance67;
            this.cb_employee.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_employee.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance69.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance69.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance69.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance69.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_employee.DisplayLayout.GroupByBox.Appearance = appearance69;
            appearance68.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_employee.DisplayLayout.GroupByBox.BandLabelAppearance = appearance68;
            this.cb_employee.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance70.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance70.BackColor2 = System.Drawing.SystemColors.Control;
            appearance70.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance70.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_employee.DisplayLayout.GroupByBox.PromptAppearance = appearance70;
            this.cb_employee.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_employee.DisplayLayout.MaxRowScrollRegions = 1;
            appearance71.BackColor = System.Drawing.SystemColors.Window;
            appearance71.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_employee.DisplayLayout.Override.ActiveCellAppearance = appearance71;
            appearance72.BackColor = System.Drawing.SystemColors.Highlight;
            appearance72.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_employee.DisplayLayout.Override.ActiveRowAppearance = appearance72;
            this.cb_employee.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_employee.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance73.BackColor = System.Drawing.SystemColors.Window;
            this.cb_employee.DisplayLayout.Override.CardAreaAppearance = appearance73;
            appearance74.BorderColor = System.Drawing.Color.Silver;
            appearance74.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_employee.DisplayLayout.Override.CellAppearance = appearance74;
            this.cb_employee.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_employee.DisplayLayout.Override.CellPadding = 0;
            appearance75.BackColor = System.Drawing.SystemColors.Control;
            appearance75.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance75.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance75.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance75.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_employee.DisplayLayout.Override.GroupByRowAppearance = appearance75;
            appearance76.TextHAlignAsString = "Left";
            this.cb_employee.DisplayLayout.Override.HeaderAppearance = appearance76;
            this.cb_employee.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.cb_employee.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance77.BackColor = System.Drawing.SystemColors.Window;
            appearance77.BorderColor = System.Drawing.Color.Silver;
            this.cb_employee.DisplayLayout.Override.RowAppearance = appearance77;
            this.cb_employee.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance78.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_employee.DisplayLayout.Override.TemplateAddRowAppearance = appearance78;
            this.cb_employee.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_employee.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_employee.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_employee.LimitToList = true;
            this.cb_employee.Location = new System.Drawing.Point(890, 132);
            this.cb_employee.Name = "cb_employee";
            this.cb_employee.Size = new System.Drawing.Size(20, 22);
            this.cb_employee.TabIndex = 100;
            this.cb_employee.Text = "ultraCombo1";
            this.cb_employee.Visible = false;
            this.cb_employee.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_employee_InitializeLayout);
            // 
            // cb_art
            // 
            appearance79.BackColor = System.Drawing.SystemColors.Window;
            appearance79.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_art.DisplayLayout.Appearance = appearance79;
            this.cb_art.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_art.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance81.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance81.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance81.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance81.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_art.DisplayLayout.GroupByBox.Appearance = appearance81;
            appearance80.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_art.DisplayLayout.GroupByBox.BandLabelAppearance = appearance80;
            this.cb_art.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance82.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance82.BackColor2 = System.Drawing.SystemColors.Control;
            appearance82.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance82.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_art.DisplayLayout.GroupByBox.PromptAppearance = appearance82;
            this.cb_art.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_art.DisplayLayout.MaxRowScrollRegions = 1;
            appearance83.BackColor = System.Drawing.SystemColors.Window;
            appearance83.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_art.DisplayLayout.Override.ActiveCellAppearance = appearance83;
            appearance84.BackColor = System.Drawing.SystemColors.Highlight;
            appearance84.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_art.DisplayLayout.Override.ActiveRowAppearance = appearance84;
            this.cb_art.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_art.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance85.BackColor = System.Drawing.SystemColors.Window;
            this.cb_art.DisplayLayout.Override.CardAreaAppearance = appearance85;
            appearance86.BorderColor = System.Drawing.Color.Silver;
            appearance86.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_art.DisplayLayout.Override.CellAppearance = appearance86;
            this.cb_art.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_art.DisplayLayout.Override.CellPadding = 0;
            appearance87.BackColor = System.Drawing.SystemColors.Control;
            appearance87.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance87.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance87.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance87.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_art.DisplayLayout.Override.GroupByRowAppearance = appearance87;
            appearance88.TextHAlignAsString = "Left";
            this.cb_art.DisplayLayout.Override.HeaderAppearance = appearance88;
            this.cb_art.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.cb_art.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance89.BackColor = System.Drawing.SystemColors.Window;
            appearance89.BorderColor = System.Drawing.Color.Silver;
            this.cb_art.DisplayLayout.Override.RowAppearance = appearance89;
            this.cb_art.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance90.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_art.DisplayLayout.Override.TemplateAddRowAppearance = appearance90;
            this.cb_art.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_art.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_art.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_art.LimitToList = true;
            this.cb_art.Location = new System.Drawing.Point(864, 132);
            this.cb_art.Name = "cb_art";
            this.cb_art.Size = new System.Drawing.Size(20, 22);
            this.cb_art.TabIndex = 99;
            this.cb_art.Text = "ultraCombo1";
            this.cb_art.Visible = false;
            this.cb_art.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_art_InitializeLayout);
            // 
            // cb_proj
            // 
            appearance91.BackColor = System.Drawing.SystemColors.Window;
            appearance91.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_proj.DisplayLayout.Appearance = appearance91;
            this.cb_proj.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_proj.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance93.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance93.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance93.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance93.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_proj.DisplayLayout.GroupByBox.Appearance = appearance93;
            appearance92.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_proj.DisplayLayout.GroupByBox.BandLabelAppearance = appearance92;
            this.cb_proj.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance94.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance94.BackColor2 = System.Drawing.SystemColors.Control;
            appearance94.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance94.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_proj.DisplayLayout.GroupByBox.PromptAppearance = appearance94;
            this.cb_proj.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_proj.DisplayLayout.MaxRowScrollRegions = 1;
            appearance95.BackColor = System.Drawing.SystemColors.Window;
            appearance95.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_proj.DisplayLayout.Override.ActiveCellAppearance = appearance95;
            appearance96.BackColor = System.Drawing.SystemColors.Highlight;
            appearance96.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_proj.DisplayLayout.Override.ActiveRowAppearance = appearance96;
            this.cb_proj.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_proj.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance97.BackColor = System.Drawing.SystemColors.Window;
            this.cb_proj.DisplayLayout.Override.CardAreaAppearance = appearance97;
            appearance98.BorderColor = System.Drawing.Color.Silver;
            appearance98.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_proj.DisplayLayout.Override.CellAppearance = appearance98;
            this.cb_proj.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_proj.DisplayLayout.Override.CellPadding = 0;
            appearance99.BackColor = System.Drawing.SystemColors.Control;
            appearance99.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance99.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance99.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance99.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_proj.DisplayLayout.Override.GroupByRowAppearance = appearance99;
            appearance100.TextHAlignAsString = "Left";
            this.cb_proj.DisplayLayout.Override.HeaderAppearance = appearance100;
            this.cb_proj.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.cb_proj.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance101.BackColor = System.Drawing.SystemColors.Window;
            appearance101.BorderColor = System.Drawing.Color.Silver;
            this.cb_proj.DisplayLayout.Override.RowAppearance = appearance101;
            this.cb_proj.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance102.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_proj.DisplayLayout.Override.TemplateAddRowAppearance = appearance102;
            this.cb_proj.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_proj.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_proj.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_proj.LimitToList = true;
            this.cb_proj.Location = new System.Drawing.Point(838, 132);
            this.cb_proj.Name = "cb_proj";
            this.cb_proj.Size = new System.Drawing.Size(20, 22);
            this.cb_proj.TabIndex = 98;
            this.cb_proj.Text = "ultraCombo1";
            this.cb_proj.Visible = false;
            this.cb_proj.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_proj_InitializeLayout);
            // 
            // lbl_error
            // 
            appearance103.BackColor = System.Drawing.Color.White;
            appearance103.BackColor2 = System.Drawing.Color.White;
            appearance103.BackHatchStyle = Infragistics.Win.BackHatchStyle.None;
            appearance103.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            appearance103.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            appearance103.FontData.BoldAsString = "False";
            appearance103.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            appearance103.TextVAlignAsString = "Top";
            this.lbl_error.Appearance = appearance103;
            this.lbl_error.BackColor = System.Drawing.Color.White;
            this.lbl_error.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.lbl_error.Location = new System.Drawing.Point(12, 133);
            this.lbl_error.Multiline = true;
            this.lbl_error.Name = "lbl_error";
            this.lbl_error.ReadOnly = true;
            this.lbl_error.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.lbl_error.Size = new System.Drawing.Size(327, 36);
            this.lbl_error.TabIndex = 97;
            this.lbl_error.UseAppStyling = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Firebrick;
            this.label9.Location = new System.Drawing.Point(643, 8);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(219, 13);
            this.label9.TabIndex = 96;
            this.label9.Text = "Modkonto arbejder med en fast moms type !!!";
            this.label9.Visible = false;
            // 
            // cbTextArchiv
            // 
            appearance104.BackColor = System.Drawing.SystemColors.Window;
            appearance104.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbTextArchiv.DisplayLayout.Appearance = appearance104;
            this.cbTextArchiv.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbTextArchiv.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance106.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance106.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance106.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance106.BorderColor = System.Drawing.SystemColors.Window;
            this.cbTextArchiv.DisplayLayout.GroupByBox.Appearance = appearance106;
            appearance105.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbTextArchiv.DisplayLayout.GroupByBox.BandLabelAppearance = appearance105;
            this.cbTextArchiv.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance107.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance107.BackColor2 = System.Drawing.SystemColors.Control;
            appearance107.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance107.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbTextArchiv.DisplayLayout.GroupByBox.PromptAppearance = appearance107;
            this.cbTextArchiv.DisplayLayout.MaxColScrollRegions = 1;
            this.cbTextArchiv.DisplayLayout.MaxRowScrollRegions = 1;
            appearance108.BackColor = System.Drawing.SystemColors.Window;
            appearance108.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbTextArchiv.DisplayLayout.Override.ActiveCellAppearance = appearance108;
            appearance109.BackColor = System.Drawing.SystemColors.Highlight;
            appearance109.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbTextArchiv.DisplayLayout.Override.ActiveRowAppearance = appearance109;
            this.cbTextArchiv.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbTextArchiv.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance110.BackColor = System.Drawing.SystemColors.Window;
            this.cbTextArchiv.DisplayLayout.Override.CardAreaAppearance = appearance110;
            appearance111.BorderColor = System.Drawing.Color.Silver;
            appearance111.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbTextArchiv.DisplayLayout.Override.CellAppearance = appearance111;
            this.cbTextArchiv.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbTextArchiv.DisplayLayout.Override.CellPadding = 0;
            appearance112.BackColor = System.Drawing.SystemColors.Control;
            appearance112.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance112.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance112.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance112.BorderColor = System.Drawing.SystemColors.Window;
            this.cbTextArchiv.DisplayLayout.Override.GroupByRowAppearance = appearance112;
            appearance113.TextHAlignAsString = "Left";
            this.cbTextArchiv.DisplayLayout.Override.HeaderAppearance = appearance113;
            this.cbTextArchiv.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.cbTextArchiv.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance114.BackColor = System.Drawing.SystemColors.Window;
            appearance114.BorderColor = System.Drawing.Color.Silver;
            this.cbTextArchiv.DisplayLayout.Override.RowAppearance = appearance114;
            this.cbTextArchiv.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance115.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbTextArchiv.DisplayLayout.Override.TemplateAddRowAppearance = appearance115;
            this.cbTextArchiv.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbTextArchiv.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbTextArchiv.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbTextArchiv.LimitToList = true;
            this.cbTextArchiv.Location = new System.Drawing.Point(890, 68);
            this.cbTextArchiv.Name = "cbTextArchiv";
            this.cbTextArchiv.Size = new System.Drawing.Size(20, 22);
            this.cbTextArchiv.TabIndex = 94;
            this.cbTextArchiv.Text = "cbTextArchiv";
            this.cbTextArchiv.Visible = false;
            this.cbTextArchiv.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbTextArchiv_InitializeLayout);
            // 
            // l_Bev9
            // 
            appearance116.ForeColor = System.Drawing.Color.Black;
            appearance116.ForeColorDisabled = System.Drawing.Color.Black;
            appearance116.TextHAlignAsString = "Right";
            this.l_Bev9.Appearance = appearance116;
            this.l_Bev9.Enabled = false;
            this.l_Bev9.Location = new System.Drawing.Point(783, 86);
            this.l_Bev9.Name = "l_Bev9";
            this.l_Bev9.Padding = new System.Drawing.Size(2, 0);
            this.l_Bev9.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Bev9.Size = new System.Drawing.Size(83, 12);
            this.l_Bev9.TabIndex = 92;
            this.l_Bev9.Text = "Bevægelse";
            this.l_Bev9.UseAppStyling = false;
            this.l_Bev9.Visible = false;
            // 
            // l_Bev8
            // 
            appearance117.ForeColor = System.Drawing.Color.Black;
            appearance117.ForeColorDisabled = System.Drawing.Color.Black;
            appearance117.TextHAlignAsString = "Right";
            this.l_Bev8.Appearance = appearance117;
            this.l_Bev8.Enabled = false;
            this.l_Bev8.Location = new System.Drawing.Point(693, 86);
            this.l_Bev8.Name = "l_Bev8";
            this.l_Bev8.Padding = new System.Drawing.Size(2, 0);
            this.l_Bev8.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Bev8.Size = new System.Drawing.Size(83, 12);
            this.l_Bev8.TabIndex = 91;
            this.l_Bev8.Text = "Bevægelse";
            this.l_Bev8.UseAppStyling = false;
            this.l_Bev8.Visible = false;
            // 
            // l_Bev7
            // 
            appearance118.ForeColor = System.Drawing.Color.Black;
            appearance118.ForeColorDisabled = System.Drawing.Color.Black;
            appearance118.TextHAlignAsString = "Right";
            this.l_Bev7.Appearance = appearance118;
            this.l_Bev7.Enabled = false;
            this.l_Bev7.Location = new System.Drawing.Point(601, 86);
            this.l_Bev7.Name = "l_Bev7";
            this.l_Bev7.Padding = new System.Drawing.Size(2, 0);
            this.l_Bev7.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Bev7.Size = new System.Drawing.Size(83, 12);
            this.l_Bev7.TabIndex = 90;
            this.l_Bev7.Text = "Bevægelse";
            this.l_Bev7.UseAppStyling = false;
            this.l_Bev7.Visible = false;
            // 
            // l_Bev6
            // 
            appearance119.ForeColor = System.Drawing.Color.Black;
            appearance119.ForeColorDisabled = System.Drawing.Color.Black;
            appearance119.TextHAlignAsString = "Right";
            this.l_Bev6.Appearance = appearance119;
            this.l_Bev6.Enabled = false;
            this.l_Bev6.Location = new System.Drawing.Point(511, 86);
            this.l_Bev6.Name = "l_Bev6";
            this.l_Bev6.Padding = new System.Drawing.Size(2, 0);
            this.l_Bev6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Bev6.Size = new System.Drawing.Size(83, 12);
            this.l_Bev6.TabIndex = 89;
            this.l_Bev6.Text = "Bevægelse";
            this.l_Bev6.UseAppStyling = false;
            this.l_Bev6.Visible = false;
            // 
            // l_Bev5
            // 
            appearance120.ForeColor = System.Drawing.Color.Black;
            appearance120.ForeColorDisabled = System.Drawing.Color.Black;
            appearance120.TextHAlignAsString = "Right";
            this.l_Bev5.Appearance = appearance120;
            this.l_Bev5.Enabled = false;
            this.l_Bev5.Location = new System.Drawing.Point(420, 86);
            this.l_Bev5.Name = "l_Bev5";
            this.l_Bev5.Padding = new System.Drawing.Size(2, 0);
            this.l_Bev5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Bev5.Size = new System.Drawing.Size(83, 12);
            this.l_Bev5.TabIndex = 88;
            this.l_Bev5.Text = "Bevægelse";
            this.l_Bev5.UseAppStyling = false;
            this.l_Bev5.Visible = false;
            // 
            // l_Bev4
            // 
            appearance121.ForeColor = System.Drawing.Color.Black;
            appearance121.ForeColorDisabled = System.Drawing.Color.Black;
            appearance121.TextHAlignAsString = "Right";
            this.l_Bev4.Appearance = appearance121;
            this.l_Bev4.Enabled = false;
            this.l_Bev4.Location = new System.Drawing.Point(329, 86);
            this.l_Bev4.Name = "l_Bev4";
            this.l_Bev4.Padding = new System.Drawing.Size(2, 0);
            this.l_Bev4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Bev4.Size = new System.Drawing.Size(83, 12);
            this.l_Bev4.TabIndex = 87;
            this.l_Bev4.Text = "Bevægelse";
            this.l_Bev4.UseAppStyling = false;
            this.l_Bev4.Visible = false;
            // 
            // l_Bev3
            // 
            appearance122.ForeColor = System.Drawing.Color.Black;
            appearance122.ForeColorDisabled = System.Drawing.Color.Black;
            appearance122.TextHAlignAsString = "Right";
            this.l_Bev3.Appearance = appearance122;
            this.l_Bev3.Enabled = false;
            this.l_Bev3.Location = new System.Drawing.Point(238, 86);
            this.l_Bev3.Name = "l_Bev3";
            this.l_Bev3.Padding = new System.Drawing.Size(2, 0);
            this.l_Bev3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Bev3.Size = new System.Drawing.Size(83, 12);
            this.l_Bev3.TabIndex = 86;
            this.l_Bev3.Text = "Bevægelse";
            this.l_Bev3.UseAppStyling = false;
            this.l_Bev3.Visible = false;
            // 
            // l_Bev2
            // 
            appearance123.ForeColor = System.Drawing.Color.Black;
            appearance123.ForeColorDisabled = System.Drawing.Color.Black;
            appearance123.TextHAlignAsString = "Right";
            this.l_Bev2.Appearance = appearance123;
            this.l_Bev2.Enabled = false;
            this.l_Bev2.Location = new System.Drawing.Point(146, 86);
            this.l_Bev2.Name = "l_Bev2";
            this.l_Bev2.Padding = new System.Drawing.Size(2, 0);
            this.l_Bev2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Bev2.Size = new System.Drawing.Size(83, 12);
            this.l_Bev2.TabIndex = 85;
            this.l_Bev2.Text = "Bevægelse";
            this.l_Bev2.UseAppStyling = false;
            this.l_Bev2.Visible = false;
            // 
            // l_Bev1
            // 
            appearance124.ForeColor = System.Drawing.Color.Black;
            appearance124.ForeColorDisabled = System.Drawing.Color.Black;
            appearance124.TextHAlignAsString = "Right";
            this.l_Bev1.Appearance = appearance124;
            this.l_Bev1.Enabled = false;
            this.l_Bev1.Location = new System.Drawing.Point(55, 87);
            this.l_Bev1.Name = "l_Bev1";
            this.l_Bev1.Padding = new System.Drawing.Size(2, 0);
            this.l_Bev1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Bev1.Size = new System.Drawing.Size(85, 12);
            this.l_Bev1.TabIndex = 84;
            this.l_Bev1.Text = "Bevægelse";
            this.l_Bev1.UseAppStyling = false;
            this.l_Bev1.Visible = false;
            // 
            // lKtoNr9
            // 
            appearance125.TextHAlignAsString = "Center";
            this.lKtoNr9.Appearance = appearance125;
            this.lKtoNr9.Enabled = false;
            this.lKtoNr9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lKtoNr9.Location = new System.Drawing.Point(781, 24);
            this.lKtoNr9.Name = "lKtoNr9";
            this.lKtoNr9.Padding = new System.Drawing.Size(2, 0);
            this.lKtoNr9.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lKtoNr9.Size = new System.Drawing.Size(83, 12);
            this.lKtoNr9.TabIndex = 83;
            this.lKtoNr9.Text = "KtoNr";
            this.lKtoNr9.UseAppStyling = false;
            this.lKtoNr9.Visible = false;
            // 
            // lKtoNr8
            // 
            appearance126.TextHAlignAsString = "Center";
            this.lKtoNr8.Appearance = appearance126;
            this.lKtoNr8.Enabled = false;
            this.lKtoNr8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lKtoNr8.Location = new System.Drawing.Point(691, 24);
            this.lKtoNr8.Name = "lKtoNr8";
            this.lKtoNr8.Padding = new System.Drawing.Size(2, 0);
            this.lKtoNr8.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lKtoNr8.Size = new System.Drawing.Size(83, 12);
            this.lKtoNr8.TabIndex = 82;
            this.lKtoNr8.Text = "KtoNr";
            this.lKtoNr8.UseAppStyling = false;
            this.lKtoNr8.Visible = false;
            // 
            // lKtoNr7
            // 
            appearance127.TextHAlignAsString = "Center";
            this.lKtoNr7.Appearance = appearance127;
            this.lKtoNr7.Enabled = false;
            this.lKtoNr7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lKtoNr7.Location = new System.Drawing.Point(599, 24);
            this.lKtoNr7.Name = "lKtoNr7";
            this.lKtoNr7.Padding = new System.Drawing.Size(2, 0);
            this.lKtoNr7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lKtoNr7.Size = new System.Drawing.Size(83, 12);
            this.lKtoNr7.TabIndex = 81;
            this.lKtoNr7.Text = "KtoNr";
            this.lKtoNr7.UseAppStyling = false;
            this.lKtoNr7.Visible = false;
            // 
            // lKtoNr6
            // 
            appearance128.TextHAlignAsString = "Center";
            this.lKtoNr6.Appearance = appearance128;
            this.lKtoNr6.Enabled = false;
            this.lKtoNr6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lKtoNr6.Location = new System.Drawing.Point(509, 24);
            this.lKtoNr6.Name = "lKtoNr6";
            this.lKtoNr6.Padding = new System.Drawing.Size(2, 0);
            this.lKtoNr6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lKtoNr6.Size = new System.Drawing.Size(83, 12);
            this.lKtoNr6.TabIndex = 80;
            this.lKtoNr6.Text = "KtoNr";
            this.lKtoNr6.UseAppStyling = false;
            this.lKtoNr6.Visible = false;
            // 
            // lKtoNr5
            // 
            appearance129.TextHAlignAsString = "Center";
            this.lKtoNr5.Appearance = appearance129;
            this.lKtoNr5.Enabled = false;
            this.lKtoNr5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lKtoNr5.Location = new System.Drawing.Point(418, 24);
            this.lKtoNr5.Name = "lKtoNr5";
            this.lKtoNr5.Padding = new System.Drawing.Size(2, 0);
            this.lKtoNr5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lKtoNr5.Size = new System.Drawing.Size(83, 12);
            this.lKtoNr5.TabIndex = 79;
            this.lKtoNr5.Text = "KtoNr";
            this.lKtoNr5.UseAppStyling = false;
            this.lKtoNr5.Visible = false;
            // 
            // lKtoNr4
            // 
            appearance130.TextHAlignAsString = "Center";
            this.lKtoNr4.Appearance = appearance130;
            this.lKtoNr4.Enabled = false;
            this.lKtoNr4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lKtoNr4.Location = new System.Drawing.Point(327, 24);
            this.lKtoNr4.Name = "lKtoNr4";
            this.lKtoNr4.Padding = new System.Drawing.Size(2, 0);
            this.lKtoNr4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lKtoNr4.Size = new System.Drawing.Size(83, 12);
            this.lKtoNr4.TabIndex = 78;
            this.lKtoNr4.Text = "KtoNr";
            this.lKtoNr4.UseAppStyling = false;
            this.lKtoNr4.Visible = false;
            // 
            // lKtoNr3
            // 
            appearance131.TextHAlignAsString = "Center";
            this.lKtoNr3.Appearance = appearance131;
            this.lKtoNr3.Enabled = false;
            this.lKtoNr3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lKtoNr3.Location = new System.Drawing.Point(236, 24);
            this.lKtoNr3.Name = "lKtoNr3";
            this.lKtoNr3.Padding = new System.Drawing.Size(2, 0);
            this.lKtoNr3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lKtoNr3.Size = new System.Drawing.Size(83, 12);
            this.lKtoNr3.TabIndex = 77;
            this.lKtoNr3.Text = "KtoNr";
            this.lKtoNr3.UseAppStyling = false;
            this.lKtoNr3.Visible = false;
            // 
            // lKtoNr2
            // 
            appearance132.TextHAlignAsString = "Center";
            this.lKtoNr2.Appearance = appearance132;
            this.lKtoNr2.Enabled = false;
            this.lKtoNr2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lKtoNr2.Location = new System.Drawing.Point(144, 24);
            this.lKtoNr2.Name = "lKtoNr2";
            this.lKtoNr2.Padding = new System.Drawing.Size(2, 0);
            this.lKtoNr2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lKtoNr2.Size = new System.Drawing.Size(83, 12);
            this.lKtoNr2.TabIndex = 76;
            this.lKtoNr2.Text = "KtoNr";
            this.lKtoNr2.UseAppStyling = false;
            this.lKtoNr2.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 24);
            this.label4.Name = "label4";
            this.label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label4.Size = new System.Drawing.Size(46, 13);
            this.label4.TabIndex = 75;
            this.label4.Text = "KontoNr";
            // 
            // lKtoNr1
            // 
            appearance133.TextHAlignAsString = "Center";
            this.lKtoNr1.Appearance = appearance133;
            this.lKtoNr1.Enabled = false;
            this.lKtoNr1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lKtoNr1.Location = new System.Drawing.Point(53, 25);
            this.lKtoNr1.Name = "lKtoNr1";
            this.lKtoNr1.Padding = new System.Drawing.Size(2, 0);
            this.lKtoNr1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lKtoNr1.Size = new System.Drawing.Size(85, 12);
            this.lKtoNr1.TabIndex = 74;
            this.lKtoNr1.Text = "KtoNr";
            this.lKtoNr1.UseAppStyling = false;
            this.lKtoNr1.Visible = false;
            // 
            // tbBalanceSaldo
            // 
            appearance134.BackColor = System.Drawing.Color.Silver;
            appearance134.BackColorDisabled = System.Drawing.Color.Silver;
            appearance134.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance134.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance134.TextHAlignAsString = "Right";
            this.tbBalanceSaldo.Appearance = appearance134;
            this.tbBalanceSaldo.BackColor = System.Drawing.Color.Silver;
            this.tbBalanceSaldo.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbBalanceSaldo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.tbBalanceSaldo.Enabled = false;
            this.tbBalanceSaldo.Location = new System.Drawing.Point(546, 150);
            this.tbBalanceSaldo.Name = "tbBalanceSaldo";
            this.tbBalanceSaldo.NullText = "0,00";
            this.tbBalanceSaldo.ReadOnly = true;
            this.tbBalanceSaldo.Size = new System.Drawing.Size(85, 19);
            this.tbBalanceSaldo.TabIndex = 25;
            this.tbBalanceSaldo.TabStop = false;
            this.tbBalanceSaldo.Text = "0,00";
            this.tbBalanceSaldo.UseAppStyling = false;
            this.tbBalanceSaldo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // lbl_balance
            // 
            this.lbl_balance.AutoSize = true;
            this.lbl_balance.Location = new System.Drawing.Point(543, 133);
            this.lbl_balance.Name = "lbl_balance";
            this.lbl_balance.Size = new System.Drawing.Size(49, 13);
            this.lbl_balance.TabIndex = 27;
            this.lbl_balance.Text = "Balance:";
            // 
            // l_Efter8
            // 
            appearance135.TextHAlignAsString = "Right";
            this.l_Efter8.Appearance = appearance135;
            this.l_Efter8.Enabled = false;
            this.l_Efter8.Location = new System.Drawing.Point(693, 108);
            this.l_Efter8.Name = "l_Efter8";
            this.l_Efter8.Padding = new System.Drawing.Size(2, 0);
            this.l_Efter8.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Efter8.Size = new System.Drawing.Size(83, 12);
            this.l_Efter8.TabIndex = 72;
            this.l_Efter8.Text = "Efter";
            this.l_Efter8.UseAppStyling = false;
            this.l_Efter8.Visible = false;
            // 
            // tbKreditSaldo
            // 
            appearance136.BackColor = System.Drawing.Color.Silver;
            appearance136.BackColorDisabled = System.Drawing.Color.Silver;
            appearance136.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance136.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance136.TextHAlignAsString = "Right";
            this.tbKreditSaldo.Appearance = appearance136;
            this.tbKreditSaldo.BackColor = System.Drawing.Color.Silver;
            this.tbKreditSaldo.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbKreditSaldo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.tbKreditSaldo.Enabled = false;
            this.tbKreditSaldo.Location = new System.Drawing.Point(445, 150);
            this.tbKreditSaldo.Name = "tbKreditSaldo";
            this.tbKreditSaldo.NullText = "0,00";
            this.tbKreditSaldo.ReadOnly = true;
            this.tbKreditSaldo.Size = new System.Drawing.Size(85, 19);
            this.tbKreditSaldo.TabIndex = 24;
            this.tbKreditSaldo.TabStop = false;
            this.tbKreditSaldo.Text = "0,00";
            this.tbKreditSaldo.UseAppStyling = false;
            this.tbKreditSaldo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // l_Efter7
            // 
            appearance137.TextHAlignAsString = "Right";
            this.l_Efter7.Appearance = appearance137;
            this.l_Efter7.Enabled = false;
            this.l_Efter7.Location = new System.Drawing.Point(601, 108);
            this.l_Efter7.Name = "l_Efter7";
            this.l_Efter7.Padding = new System.Drawing.Size(2, 0);
            this.l_Efter7.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Efter7.Size = new System.Drawing.Size(83, 12);
            this.l_Efter7.TabIndex = 71;
            this.l_Efter7.Text = "Efter";
            this.l_Efter7.UseAppStyling = false;
            this.l_Efter7.Visible = false;
            // 
            // lbl_credited
            // 
            this.lbl_credited.AutoSize = true;
            this.lbl_credited.Location = new System.Drawing.Point(442, 133);
            this.lbl_credited.Name = "lbl_credited";
            this.lbl_credited.Size = new System.Drawing.Size(55, 13);
            this.lbl_credited.TabIndex = 28;
            this.lbl_credited.Text = "Krediteret:";
            // 
            // l_Efter6
            // 
            appearance138.TextHAlignAsString = "Right";
            this.l_Efter6.Appearance = appearance138;
            this.l_Efter6.Enabled = false;
            this.l_Efter6.Location = new System.Drawing.Point(511, 108);
            this.l_Efter6.Name = "l_Efter6";
            this.l_Efter6.Padding = new System.Drawing.Size(2, 0);
            this.l_Efter6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Efter6.Size = new System.Drawing.Size(83, 12);
            this.l_Efter6.TabIndex = 70;
            this.l_Efter6.Text = "Efter";
            this.l_Efter6.UseAppStyling = false;
            this.l_Efter6.Visible = false;
            // 
            // tbDebitSaldo
            // 
            appearance139.BackColor = System.Drawing.Color.Silver;
            appearance139.BackColorDisabled = System.Drawing.Color.Silver;
            appearance139.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance139.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance139.TextHAlignAsString = "Right";
            this.tbDebitSaldo.Appearance = appearance139;
            this.tbDebitSaldo.BackColor = System.Drawing.Color.Silver;
            this.tbDebitSaldo.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbDebitSaldo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.tbDebitSaldo.Enabled = false;
            this.tbDebitSaldo.Location = new System.Drawing.Point(345, 150);
            this.tbDebitSaldo.Name = "tbDebitSaldo";
            this.tbDebitSaldo.NullText = "0,00";
            this.tbDebitSaldo.ReadOnly = true;
            this.tbDebitSaldo.Size = new System.Drawing.Size(85, 19);
            this.tbDebitSaldo.TabIndex = 23;
            this.tbDebitSaldo.TabStop = false;
            this.tbDebitSaldo.Text = "0,00";
            this.tbDebitSaldo.UseAppStyling = false;
            this.tbDebitSaldo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // l_Efter5
            // 
            appearance140.TextHAlignAsString = "Right";
            this.l_Efter5.Appearance = appearance140;
            this.l_Efter5.Enabled = false;
            this.l_Efter5.Location = new System.Drawing.Point(420, 108);
            this.l_Efter5.Name = "l_Efter5";
            this.l_Efter5.Padding = new System.Drawing.Size(2, 0);
            this.l_Efter5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Efter5.Size = new System.Drawing.Size(83, 12);
            this.l_Efter5.TabIndex = 69;
            this.l_Efter5.Text = "Efter";
            this.l_Efter5.UseAppStyling = false;
            this.l_Efter5.Visible = false;
            // 
            // lbl_charged
            // 
            this.lbl_charged.AutoSize = true;
            this.lbl_charged.Location = new System.Drawing.Point(345, 133);
            this.lbl_charged.Name = "lbl_charged";
            this.lbl_charged.Size = new System.Drawing.Size(53, 13);
            this.lbl_charged.TabIndex = 29;
            this.lbl_charged.Text = "Debiteret:";
            // 
            // l_Efter4
            // 
            appearance141.TextHAlignAsString = "Right";
            this.l_Efter4.Appearance = appearance141;
            this.l_Efter4.Enabled = false;
            this.l_Efter4.Location = new System.Drawing.Point(329, 108);
            this.l_Efter4.Name = "l_Efter4";
            this.l_Efter4.Padding = new System.Drawing.Size(2, 0);
            this.l_Efter4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Efter4.Size = new System.Drawing.Size(83, 12);
            this.l_Efter4.TabIndex = 68;
            this.l_Efter4.Text = "Efter";
            this.l_Efter4.UseAppStyling = false;
            this.l_Efter4.Visible = false;
            // 
            // cbDimension
            // 
            appearance142.BackColor = System.Drawing.SystemColors.Window;
            appearance142.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbDimension.DisplayLayout.Appearance = appearance142;
            this.cbDimension.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbDimension.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance144.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance144.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance144.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance144.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDimension.DisplayLayout.GroupByBox.Appearance = appearance144;
            appearance143.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDimension.DisplayLayout.GroupByBox.BandLabelAppearance = appearance143;
            this.cbDimension.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance145.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance145.BackColor2 = System.Drawing.SystemColors.Control;
            appearance145.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance145.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDimension.DisplayLayout.GroupByBox.PromptAppearance = appearance145;
            this.cbDimension.DisplayLayout.MaxColScrollRegions = 1;
            this.cbDimension.DisplayLayout.MaxRowScrollRegions = 1;
            appearance146.BackColor = System.Drawing.SystemColors.Window;
            appearance146.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbDimension.DisplayLayout.Override.ActiveCellAppearance = appearance146;
            appearance147.BackColor = System.Drawing.SystemColors.Highlight;
            appearance147.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbDimension.DisplayLayout.Override.ActiveRowAppearance = appearance147;
            this.cbDimension.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbDimension.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance148.BackColor = System.Drawing.SystemColors.Window;
            this.cbDimension.DisplayLayout.Override.CardAreaAppearance = appearance148;
            appearance149.BorderColor = System.Drawing.Color.Silver;
            appearance149.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbDimension.DisplayLayout.Override.CellAppearance = appearance149;
            this.cbDimension.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbDimension.DisplayLayout.Override.CellPadding = 0;
            appearance150.BackColor = System.Drawing.SystemColors.Control;
            appearance150.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance150.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance150.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance150.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDimension.DisplayLayout.Override.GroupByRowAppearance = appearance150;
            appearance151.TextHAlignAsString = "Left";
            this.cbDimension.DisplayLayout.Override.HeaderAppearance = appearance151;
            this.cbDimension.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.cbDimension.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance152.BackColor = System.Drawing.SystemColors.Window;
            appearance152.BorderColor = System.Drawing.Color.Silver;
            this.cbDimension.DisplayLayout.Override.RowAppearance = appearance152;
            this.cbDimension.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance153.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbDimension.DisplayLayout.Override.TemplateAddRowAppearance = appearance153;
            this.cbDimension.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbDimension.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbDimension.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbDimension.LimitToList = true;
            this.cbDimension.Location = new System.Drawing.Point(864, 104);
            this.cbDimension.Name = "cbDimension";
            this.cbDimension.Size = new System.Drawing.Size(20, 22);
            this.cbDimension.TabIndex = 65;
            this.cbDimension.Text = "cbDimension";
            this.cbDimension.Visible = false;
            this.cbDimension.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbDimension_InitializeLayout);
            this.cbDimension.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.cbDimension_RowSelected);
            // 
            // l_Efter3
            // 
            appearance154.TextHAlignAsString = "Right";
            this.l_Efter3.Appearance = appearance154;
            this.l_Efter3.Enabled = false;
            this.l_Efter3.Location = new System.Drawing.Point(238, 108);
            this.l_Efter3.Name = "l_Efter3";
            this.l_Efter3.Padding = new System.Drawing.Size(2, 0);
            this.l_Efter3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Efter3.Size = new System.Drawing.Size(83, 12);
            this.l_Efter3.TabIndex = 67;
            this.l_Efter3.Text = "Efter";
            this.l_Efter3.UseAppStyling = false;
            this.l_Efter3.Visible = false;
            // 
            // l_Efter2
            // 
            appearance155.TextHAlignAsString = "Right";
            this.l_Efter2.Appearance = appearance155;
            this.l_Efter2.Enabled = false;
            this.l_Efter2.Location = new System.Drawing.Point(146, 108);
            this.l_Efter2.Name = "l_Efter2";
            this.l_Efter2.Padding = new System.Drawing.Size(2, 0);
            this.l_Efter2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Efter2.Size = new System.Drawing.Size(83, 12);
            this.l_Efter2.TabIndex = 66;
            this.l_Efter2.Text = "Efter";
            this.l_Efter2.UseAppStyling = false;
            this.l_Efter2.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 108);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 65;
            this.label1.Text = "Efter";
            // 
            // l_Efter1
            // 
            appearance156.TextHAlignAsString = "Right";
            this.l_Efter1.Appearance = appearance156;
            this.l_Efter1.Enabled = false;
            this.l_Efter1.Location = new System.Drawing.Point(55, 109);
            this.l_Efter1.Name = "l_Efter1";
            this.l_Efter1.Padding = new System.Drawing.Size(2, 0);
            this.l_Efter1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Efter1.Size = new System.Drawing.Size(85, 12);
            this.l_Efter1.TabIndex = 64;
            this.l_Efter1.Text = "Efter";
            this.l_Efter1.UseAppStyling = false;
            this.l_Efter1.Visible = false;
            // 
            // l_Start9
            // 
            appearance157.ForeColor = System.Drawing.Color.Black;
            appearance157.ForeColorDisabled = System.Drawing.Color.Black;
            appearance157.TextHAlignAsString = "Right";
            this.l_Start9.Appearance = appearance157;
            this.l_Start9.Enabled = false;
            this.l_Start9.Location = new System.Drawing.Point(783, 67);
            this.l_Start9.Name = "l_Start9";
            this.l_Start9.Padding = new System.Drawing.Size(2, 0);
            this.l_Start9.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Start9.Size = new System.Drawing.Size(83, 12);
            this.l_Start9.TabIndex = 63;
            this.l_Start9.Text = "Start";
            this.l_Start9.UseAppStyling = false;
            this.l_Start9.Visible = false;
            // 
            // l_Start8
            // 
            appearance158.ForeColor = System.Drawing.Color.Black;
            appearance158.ForeColorDisabled = System.Drawing.Color.Black;
            appearance158.TextHAlignAsString = "Right";
            this.l_Start8.Appearance = appearance158;
            this.l_Start8.Enabled = false;
            this.l_Start8.Location = new System.Drawing.Point(693, 67);
            this.l_Start8.Name = "l_Start8";
            this.l_Start8.Padding = new System.Drawing.Size(2, 0);
            this.l_Start8.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Start8.Size = new System.Drawing.Size(83, 12);
            this.l_Start8.TabIndex = 62;
            this.l_Start8.Text = "Start";
            this.l_Start8.UseAppStyling = false;
            this.l_Start8.Visible = false;
            // 
            // l_Start7
            // 
            appearance159.ForeColor = System.Drawing.Color.Black;
            appearance159.ForeColorDisabled = System.Drawing.Color.Black;
            appearance159.TextHAlignAsString = "Right";
            this.l_Start7.Appearance = appearance159;
            this.l_Start7.Enabled = false;
            this.l_Start7.Location = new System.Drawing.Point(601, 67);
            this.l_Start7.Name = "l_Start7";
            this.l_Start7.Padding = new System.Drawing.Size(2, 0);
            this.l_Start7.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Start7.Size = new System.Drawing.Size(83, 12);
            this.l_Start7.TabIndex = 61;
            this.l_Start7.Text = "Start";
            this.l_Start7.UseAppStyling = false;
            this.l_Start7.Visible = false;
            // 
            // l_Start6
            // 
            appearance160.ForeColor = System.Drawing.Color.Black;
            appearance160.ForeColorDisabled = System.Drawing.Color.Black;
            appearance160.TextHAlignAsString = "Right";
            this.l_Start6.Appearance = appearance160;
            this.l_Start6.Enabled = false;
            this.l_Start6.Location = new System.Drawing.Point(511, 67);
            this.l_Start6.Name = "l_Start6";
            this.l_Start6.Padding = new System.Drawing.Size(2, 0);
            this.l_Start6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Start6.Size = new System.Drawing.Size(83, 12);
            this.l_Start6.TabIndex = 60;
            this.l_Start6.Text = "Start";
            this.l_Start6.UseAppStyling = false;
            this.l_Start6.Visible = false;
            // 
            // l_Start5
            // 
            appearance161.ForeColor = System.Drawing.Color.Black;
            appearance161.ForeColorDisabled = System.Drawing.Color.Black;
            appearance161.TextHAlignAsString = "Right";
            this.l_Start5.Appearance = appearance161;
            this.l_Start5.Enabled = false;
            this.l_Start5.Location = new System.Drawing.Point(420, 67);
            this.l_Start5.Name = "l_Start5";
            this.l_Start5.Padding = new System.Drawing.Size(2, 0);
            this.l_Start5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Start5.Size = new System.Drawing.Size(83, 12);
            this.l_Start5.TabIndex = 59;
            this.l_Start5.Text = "Start";
            this.l_Start5.UseAppStyling = false;
            this.l_Start5.Visible = false;
            // 
            // l_Start4
            // 
            appearance162.ForeColor = System.Drawing.Color.Black;
            appearance162.ForeColorDisabled = System.Drawing.Color.Black;
            appearance162.TextHAlignAsString = "Right";
            this.l_Start4.Appearance = appearance162;
            this.l_Start4.Enabled = false;
            this.l_Start4.Location = new System.Drawing.Point(329, 67);
            this.l_Start4.Name = "l_Start4";
            this.l_Start4.Padding = new System.Drawing.Size(2, 0);
            this.l_Start4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Start4.Size = new System.Drawing.Size(83, 12);
            this.l_Start4.TabIndex = 58;
            this.l_Start4.Text = "Start";
            this.l_Start4.UseAppStyling = false;
            this.l_Start4.Visible = false;
            // 
            // l_Start3
            // 
            appearance163.ForeColor = System.Drawing.Color.Black;
            appearance163.ForeColorDisabled = System.Drawing.Color.Black;
            appearance163.TextHAlignAsString = "Right";
            this.l_Start3.Appearance = appearance163;
            this.l_Start3.Enabled = false;
            this.l_Start3.Location = new System.Drawing.Point(238, 67);
            this.l_Start3.Name = "l_Start3";
            this.l_Start3.Padding = new System.Drawing.Size(2, 0);
            this.l_Start3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Start3.Size = new System.Drawing.Size(83, 12);
            this.l_Start3.TabIndex = 57;
            this.l_Start3.Text = "Start";
            this.l_Start3.UseAppStyling = false;
            this.l_Start3.Visible = false;
            // 
            // l_Start2
            // 
            appearance164.ForeColor = System.Drawing.Color.Black;
            appearance164.ForeColorDisabled = System.Drawing.Color.Black;
            appearance164.TextHAlignAsString = "Right";
            this.l_Start2.Appearance = appearance164;
            this.l_Start2.Enabled = false;
            this.l_Start2.Location = new System.Drawing.Point(146, 67);
            this.l_Start2.Name = "l_Start2";
            this.l_Start2.Padding = new System.Drawing.Size(2, 0);
            this.l_Start2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Start2.Size = new System.Drawing.Size(83, 12);
            this.l_Start2.TabIndex = 56;
            this.l_Start2.Text = "Start";
            this.l_Start2.UseAppStyling = false;
            this.l_Start2.Visible = false;
            // 
            // l_StartSaldi
            // 
            this.l_StartSaldi.AutoSize = true;
            this.l_StartSaldi.Location = new System.Drawing.Point(9, 67);
            this.l_StartSaldi.Name = "l_StartSaldi";
            this.l_StartSaldi.Size = new System.Drawing.Size(22, 13);
            this.l_StartSaldi.TabIndex = 55;
            this.l_StartSaldi.Text = "Før";
            this.l_StartSaldi.Visible = false;
            // 
            // l_Start1
            // 
            appearance165.ForeColor = System.Drawing.Color.Black;
            appearance165.ForeColorDisabled = System.Drawing.Color.Black;
            appearance165.TextHAlignAsString = "Right";
            this.l_Start1.Appearance = appearance165;
            this.l_Start1.Enabled = false;
            this.l_Start1.Location = new System.Drawing.Point(55, 68);
            this.l_Start1.Name = "l_Start1";
            this.l_Start1.Padding = new System.Drawing.Size(2, 0);
            this.l_Start1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Start1.Size = new System.Drawing.Size(85, 12);
            this.l_Start1.TabIndex = 54;
            this.l_Start1.Text = "Start";
            this.l_Start1.UseAppStyling = false;
            this.l_Start1.Visible = false;
            // 
            // tbSaldoO9
            // 
            appearance166.ForeColorDisabled = System.Drawing.Color.Black;
            appearance166.TextHAlignAsString = "Center";
            this.tbSaldoO9.Appearance = appearance166;
            this.tbSaldoO9.BorderStyle = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.tbSaldoO9.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.tbSaldoO9.Enabled = false;
            this.tbSaldoO9.Location = new System.Drawing.Point(782, 42);
            this.tbSaldoO9.Name = "tbSaldoO9";
            this.tbSaldoO9.ReadOnly = true;
            this.tbSaldoO9.Size = new System.Drawing.Size(85, 19);
            this.tbSaldoO9.TabIndex = 52;
            this.tbSaldoO9.TabStop = false;
            this.tbSaldoO9.UseAppStyling = false;
            this.tbSaldoO9.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbSaldoO9.Visible = false;
            // 
            // tbSaldoO8
            // 
            appearance167.ForeColorDisabled = System.Drawing.Color.Black;
            appearance167.TextHAlignAsString = "Center";
            this.tbSaldoO8.Appearance = appearance167;
            this.tbSaldoO8.BorderStyle = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.tbSaldoO8.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.tbSaldoO8.Enabled = false;
            this.tbSaldoO8.Location = new System.Drawing.Point(691, 42);
            this.tbSaldoO8.Name = "tbSaldoO8";
            this.tbSaldoO8.ReadOnly = true;
            this.tbSaldoO8.Size = new System.Drawing.Size(85, 19);
            this.tbSaldoO8.TabIndex = 50;
            this.tbSaldoO8.TabStop = false;
            this.tbSaldoO8.UseAppStyling = false;
            this.tbSaldoO8.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbSaldoO8.Visible = false;
            // 
            // tbSaldoO7
            // 
            appearance168.ForeColorDisabled = System.Drawing.Color.Black;
            appearance168.TextHAlignAsString = "Center";
            this.tbSaldoO7.Appearance = appearance168;
            this.tbSaldoO7.BorderStyle = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.tbSaldoO7.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.tbSaldoO7.Enabled = false;
            this.tbSaldoO7.Location = new System.Drawing.Point(600, 42);
            this.tbSaldoO7.Name = "tbSaldoO7";
            this.tbSaldoO7.ReadOnly = true;
            this.tbSaldoO7.Size = new System.Drawing.Size(85, 19);
            this.tbSaldoO7.TabIndex = 48;
            this.tbSaldoO7.TabStop = false;
            this.tbSaldoO7.UseAppStyling = false;
            this.tbSaldoO7.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbSaldoO7.Visible = false;
            // 
            // tbSaldoO6
            // 
            appearance169.ForeColorDisabled = System.Drawing.Color.Black;
            appearance169.TextHAlignAsString = "Center";
            this.tbSaldoO6.Appearance = appearance169;
            this.tbSaldoO6.BorderStyle = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.tbSaldoO6.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.tbSaldoO6.Enabled = false;
            this.tbSaldoO6.Location = new System.Drawing.Point(509, 42);
            this.tbSaldoO6.Name = "tbSaldoO6";
            this.tbSaldoO6.ReadOnly = true;
            this.tbSaldoO6.Size = new System.Drawing.Size(85, 19);
            this.tbSaldoO6.TabIndex = 46;
            this.tbSaldoO6.TabStop = false;
            this.tbSaldoO6.UseAppStyling = false;
            this.tbSaldoO6.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbSaldoO6.Visible = false;
            // 
            // tbSaldoO5
            // 
            appearance170.ForeColorDisabled = System.Drawing.Color.Black;
            appearance170.TextHAlignAsString = "Center";
            this.tbSaldoO5.Appearance = appearance170;
            this.tbSaldoO5.BorderStyle = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.tbSaldoO5.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.tbSaldoO5.Enabled = false;
            this.tbSaldoO5.Location = new System.Drawing.Point(418, 42);
            this.tbSaldoO5.Name = "tbSaldoO5";
            this.tbSaldoO5.ReadOnly = true;
            this.tbSaldoO5.Size = new System.Drawing.Size(85, 19);
            this.tbSaldoO5.TabIndex = 44;
            this.tbSaldoO5.TabStop = false;
            this.tbSaldoO5.UseAppStyling = false;
            this.tbSaldoO5.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbSaldoO5.Visible = false;
            // 
            // l_Saldo
            // 
            this.l_Saldo.AutoSize = true;
            this.l_Saldo.Location = new System.Drawing.Point(9, 86);
            this.l_Saldo.Name = "l_Saldo";
            this.l_Saldo.Size = new System.Drawing.Size(29, 13);
            this.l_Saldo.TabIndex = 40;
            this.l_Saldo.Text = "Bev.";
            this.l_Saldo.Visible = false;
            // 
            // l_Konti
            // 
            this.l_Konti.AutoSize = true;
            this.l_Konti.Location = new System.Drawing.Point(9, 46);
            this.l_Konti.Name = "l_Konti";
            this.l_Konti.Size = new System.Drawing.Size(33, 13);
            this.l_Konti.TabIndex = 39;
            this.l_Konti.Text = "Navn";
            this.l_Konti.Visible = false;
            // 
            // tbSaldoO4
            // 
            appearance171.ForeColorDisabled = System.Drawing.Color.Black;
            appearance171.TextHAlignAsString = "Center";
            this.tbSaldoO4.Appearance = appearance171;
            this.tbSaldoO4.BorderStyle = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.tbSaldoO4.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.tbSaldoO4.Enabled = false;
            this.tbSaldoO4.Location = new System.Drawing.Point(327, 42);
            this.tbSaldoO4.Name = "tbSaldoO4";
            this.tbSaldoO4.ReadOnly = true;
            this.tbSaldoO4.Size = new System.Drawing.Size(85, 19);
            this.tbSaldoO4.TabIndex = 34;
            this.tbSaldoO4.TabStop = false;
            this.tbSaldoO4.UseAppStyling = false;
            this.tbSaldoO4.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbSaldoO4.Visible = false;
            // 
            // tbSaldoO3
            // 
            appearance172.ForeColorDisabled = System.Drawing.Color.Black;
            appearance172.TextHAlignAsString = "Center";
            this.tbSaldoO3.Appearance = appearance172;
            this.tbSaldoO3.BorderStyle = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.tbSaldoO3.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.tbSaldoO3.Enabled = false;
            this.tbSaldoO3.Location = new System.Drawing.Point(236, 42);
            this.tbSaldoO3.Name = "tbSaldoO3";
            this.tbSaldoO3.ReadOnly = true;
            this.tbSaldoO3.Size = new System.Drawing.Size(85, 19);
            this.tbSaldoO3.TabIndex = 33;
            this.tbSaldoO3.TabStop = false;
            this.tbSaldoO3.UseAppStyling = false;
            this.tbSaldoO3.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbSaldoO3.Visible = false;
            // 
            // tbSaldoO2
            // 
            appearance173.ForeColorDisabled = System.Drawing.Color.Black;
            appearance173.TextHAlignAsString = "Center";
            this.tbSaldoO2.Appearance = appearance173;
            this.tbSaldoO2.BorderStyle = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.tbSaldoO2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.tbSaldoO2.Enabled = false;
            this.tbSaldoO2.Location = new System.Drawing.Point(145, 42);
            this.tbSaldoO2.Name = "tbSaldoO2";
            this.tbSaldoO2.ReadOnly = true;
            this.tbSaldoO2.Size = new System.Drawing.Size(85, 19);
            this.tbSaldoO2.TabIndex = 32;
            this.tbSaldoO2.TabStop = false;
            this.tbSaldoO2.UseAppStyling = false;
            this.tbSaldoO2.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbSaldoO2.Visible = false;
            // 
            // tbSaldoO1
            // 
            appearance174.BackColor2 = System.Drawing.Color.Yellow;
            appearance174.BackColorDisabled2 = System.Drawing.Color.Yellow;
            appearance174.ForeColorDisabled = System.Drawing.Color.Black;
            appearance174.TextHAlignAsString = "Center";
            this.tbSaldoO1.Appearance = appearance174;
            this.tbSaldoO1.BorderStyle = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.tbSaldoO1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.tbSaldoO1.Enabled = false;
            this.tbSaldoO1.Location = new System.Drawing.Point(55, 42);
            this.tbSaldoO1.Name = "tbSaldoO1";
            this.tbSaldoO1.ReadOnly = true;
            this.tbSaldoO1.Size = new System.Drawing.Size(85, 19);
            this.tbSaldoO1.TabIndex = 31;
            this.tbSaldoO1.TabStop = false;
            this.tbSaldoO1.UseAppStyling = false;
            this.tbSaldoO1.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbSaldoO1.Visible = false;
            // 
            // l_Efter9
            // 
            appearance175.TextHAlignAsString = "Right";
            this.l_Efter9.Appearance = appearance175;
            this.l_Efter9.Enabled = false;
            this.l_Efter9.Location = new System.Drawing.Point(783, 108);
            this.l_Efter9.Name = "l_Efter9";
            this.l_Efter9.Padding = new System.Drawing.Size(2, 0);
            this.l_Efter9.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_Efter9.Size = new System.Drawing.Size(83, 12);
            this.l_Efter9.TabIndex = 73;
            this.l_Efter9.Text = "Efter";
            this.l_Efter9.UseAppStyling = false;
            this.l_Efter9.Visible = false;
            // 
            // _FinansKassekladde_Toolbars_Dock_Area_Left
            // 
            this._FinansKassekladde_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FinansKassekladde_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FinansKassekladde_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FinansKassekladde_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FinansKassekladde_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._FinansKassekladde_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._FinansKassekladde_Toolbars_Dock_Area_Left.Name = "_FinansKassekladde_Toolbars_Dock_Area_Left";
            this._FinansKassekladde_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 567);
            this._FinansKassekladde_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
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
            // _FinansKassekladde_Toolbars_Dock_Area_Right
            // 
            this._FinansKassekladde_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FinansKassekladde_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FinansKassekladde_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FinansKassekladde_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FinansKassekladde_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._FinansKassekladde_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(950, 55);
            this._FinansKassekladde_Toolbars_Dock_Area_Right.Name = "_FinansKassekladde_Toolbars_Dock_Area_Right";
            this._FinansKassekladde_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 567);
            this._FinansKassekladde_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _FinansKassekladde_Toolbars_Dock_Area_Top
            // 
            this._FinansKassekladde_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FinansKassekladde_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FinansKassekladde_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FinansKassekladde_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FinansKassekladde_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FinansKassekladde_Toolbars_Dock_Area_Top.Name = "_FinansKassekladde_Toolbars_Dock_Area_Top";
            this._FinansKassekladde_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(958, 55);
            this._FinansKassekladde_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _FinansKassekladde_Toolbars_Dock_Area_Bottom
            // 
            this._FinansKassekladde_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FinansKassekladde_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FinansKassekladde_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FinansKassekladde_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FinansKassekladde_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._FinansKassekladde_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 622);
            this._FinansKassekladde_Toolbars_Dock_Area_Bottom.Name = "_FinansKassekladde_Toolbars_Dock_Area_Bottom";
            this._FinansKassekladde_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(958, 8);
            this._FinansKassekladde_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // JournalEntry
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(958, 630);
            this.Controls.Add(this.FinansKassekladde_Fill_Panel);
            this.Controls.Add(this._FinansKassekladde_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FinansKassekladde_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FinansKassekladde_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._FinansKassekladde_Toolbars_Dock_Area_Top);
            this.Name = "JournalEntry";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Finans Kassekladde";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FinansKassekladde_FormClosing);
            this.Load += new System.EventHandler(this.FinansKassekladde_Load);
            this.Shown += new System.EventHandler(this.FinansKassekladde_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FinansKassekladde_KeyDown);
            this.FinansKassekladde_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FinansKassekladde_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridFinansLinje)).EndInit();
            this.PanelBund.ClientArea.ResumeLayout(false);
            this.PanelBund.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbTotaler)).EndInit();
            this.gbTotaler.ResumeLayout(false);
            this.gbTotaler.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbNettoBelobRV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_line_note)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_identifikation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_eksternt_bilagsnr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNettoBelob_modkonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cal_due_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_post_type)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDkontoNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomsBelob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMkontoNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomsProcent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbKurs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNettoBelob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbValuta)).EndInit();
            this.PanelTop.ClientArea.ResumeLayout(false);
            this.PanelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_tax_code)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbValutaGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_employee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_art)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_proj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_error)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTextArchiv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBalanceSaldo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbKreditSaldo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDebitSaldo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDimension)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoO9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoO8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoO7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoO6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoO5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoO4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoO3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoO2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoO1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert1)).EndInit();
            this.ResumeLayout(false);

        }

        #region Windows Form Designer generated code

 


        #endregion
    }
}
