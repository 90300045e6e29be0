using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Drawing;
using System.Windows.Forms;
using Appearance = Infragistics.Win.Appearance;

namespace Landaro.Shared_forms
{
    public partial class VatDeclarationApi : Form
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Appearance appearance1 = new Appearance();
            Appearance appearance42 = new Appearance();
            Appearance appearance43 = new Appearance();
            Appearance appearance3 = new Appearance();
            Appearance appearance4 = new Appearance();
            Appearance appearance5 = new Appearance();
            Appearance appearance6 = new Appearance();
            Appearance appearance7 = new Appearance();
            Appearance appearance8 = new Appearance();
            Appearance appearance9 = new Appearance();
            Appearance appearance10 = new Appearance();
            Appearance appearance11 = new Appearance();
            Appearance appearance12 = new Appearance();
            Appearance appearance13 = new Appearance();
            Appearance appearance14 = new Appearance();
            Appearance appearance15 = new Appearance();
            Appearance appearance16 = new Appearance();
            Appearance appearance17 = new Appearance();
            Appearance appearance18 = new Appearance();
            Appearance appearance19 = new Appearance();
            Appearance appearance20 = new Appearance();
            Appearance appearance21 = new Appearance();
            Appearance appearance27 = new Appearance();
            Appearance appearance28 = new Appearance();
            Appearance appearance29 = new Appearance();
            Appearance appearance30 = new Appearance();
            Appearance appearance31 = new Appearance();
            Appearance appearance32 = new Appearance();
            Appearance appearance33 = new Appearance();
            Appearance appearance34 = new Appearance();
            Appearance appearance35 = new Appearance();
            Appearance appearance47 = new Appearance();
            Appearance appearance48 = new Appearance();
            Appearance appearance50 = new Appearance();
            Appearance appearance51 = new Appearance();
            Appearance appearance49 = new Appearance();
            Appearance appearance52 = new Appearance();
            Appearance appearance53 = new Appearance();
            Appearance appearance54 = new Appearance();
            Appearance appearance55 = new Appearance();
            Appearance appearance56 = new Appearance();
            Appearance appearance57 = new Appearance();
            Appearance appearance58 = new Appearance();
            Appearance appearance59 = new Appearance();
            Appearance appearance68 = new Appearance();
            Appearance appearance69 = new Appearance();
            Appearance appearance36 = new Appearance();
            Appearance appearance70 = new Appearance();
            Appearance appearance37 = new Appearance();
            Appearance appearance71 = new Appearance();
            Appearance appearance38 = new Appearance();
            Appearance appearance72 = new Appearance();
            Appearance appearance39 = new Appearance();
            Appearance appearance73 = new Appearance();
            Appearance appearance40 = new Appearance();
            Appearance appearance74 = new Appearance();
            Appearance appearance41 = new Appearance();
            Appearance appearance75 = new Appearance();
            Appearance appearance76 = new Appearance();
            Appearance appearance77 = new Appearance();
            Appearance appearance78 = new Appearance();
            Appearance appearance79 = new Appearance();
            Appearance appearance80 = new Appearance();
            Appearance appearance81 = new Appearance();
            Appearance appearance82 = new Appearance();
            Appearance appearance83 = new Appearance();
            Appearance appearance84 = new Appearance();
            Appearance appearance85 = new Appearance();
            Appearance appearance86 = new Appearance();
            Appearance appearance87 = new Appearance();
            Appearance appearance88 = new Appearance();
            Appearance appearance89 = new Appearance();
            Appearance appearance90 = new Appearance();
            Appearance appearance91 = new Appearance();
            Appearance appearance92 = new Appearance();
            Appearance appearance93 = new Appearance();
            Appearance appearance94 = new Appearance();
            Appearance appearance95 = new Appearance();
            Appearance appearance96 = new Appearance();
            Appearance appearance97 = new Appearance();
            Appearance appearance98 = new Appearance();
            Appearance appearance99 = new Appearance();
            Appearance appearance100 = new Appearance();
            Appearance appearance101 = new Appearance();
            Appearance appearance102 = new Appearance();
            Appearance appearance103 = new Appearance();
            Appearance appearance104 = new Appearance();
            Appearance appearance105 = new Appearance();
            Appearance appearance106 = new Appearance();
            Appearance appearance107 = new Appearance();
            Appearance appearance108 = new Appearance();
            Appearance appearance109 = new Appearance();
            Appearance appearance110 = new Appearance();
            Appearance appearance111 = new Appearance();
            Appearance appearance2 = new Appearance();
            Appearance appearance22 = new Appearance();
            Appearance appearance23 = new Appearance();
            Appearance appearance24 = new Appearance();
            Appearance appearance25 = new Appearance();
            Appearance appearance26 = new Appearance();
            Appearance appearance44 = new Appearance();
            Appearance appearance45 = new Appearance();
            Appearance appearance46 = new Appearance();
            Appearance appearance60 = new Appearance();
            Appearance appearance61 = new Appearance();
            Appearance appearance62 = new Appearance();
            Appearance appearance63 = new Appearance();
            Appearance appearance64 = new Appearance();
            Appearance appearance65 = new Appearance();
            Appearance appearance66 = new Appearance();
            Appearance appearance67 = new Appearance();
            UltraTab ultraTab1 = new UltraTab();
            UltraTab ultraTab2 = new UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VatDeclarationApi));
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.BtnPeriode = new Infragistics.Win.Misc.UltraButton();
            this.BtnKvittering = new Infragistics.Win.Misc.UltraButton();
            this.TbxKvitteringID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.PnlTab01 = new Infragistics.Win.Misc.UltraPanel();
            this.PnlFill = new Infragistics.Win.Misc.UltraPanel();
            this.GbVatDeclarationApi = new Infragistics.Win.Misc.UltraGroupBox();
            this.PnlTableLayoutPanel = new Infragistics.Win.Misc.UltraPanel();
            this.TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.ultraLabel87 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel83 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel80 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel77 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel74 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel71 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel62 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel59 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel56 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel53 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel50 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel47 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel44 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel41 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel35 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel32 = new Infragistics.Win.Misc.UltraLabel();
            this.LblHeaderAmount = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel24 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
            this.LblHeaderArt = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.LblSubHeader01 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.LblSubHeader02 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.LblSubHeader03 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel27 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.Tbx_SalgsMomsBeloeb = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.Tbx_KoebsMomsBeloeb = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.Tbx_MomsEUKoebBeloeb = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraPanel4 = new Infragistics.Win.Misc.UltraPanel();
            this.Tbx_MomsEUYdelserBeloeb = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraPanel5 = new Infragistics.Win.Misc.UltraPanel();
            this.Tbx_EUKoebBeloeb = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraPanel6 = new Infragistics.Win.Misc.UltraPanel();
            this.Tbx_EUKoebYdelseBeloeb = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraPanel7 = new Infragistics.Win.Misc.UltraPanel();
            this.Tbx_EUSalgBeloebVarerBeloeb = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraPanel8 = new Infragistics.Win.Misc.UltraPanel();
            this.Tbx_IkkeEUSalgBeloebVarerBeloeb = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraPanel9 = new Infragistics.Win.Misc.UltraPanel();
            this.Tbx_EUSalgYdelseBeloeb = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraPanel10 = new Infragistics.Win.Misc.UltraPanel();
            this.Tbx_EksportOmsaetningBeloeb = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraPanel12 = new Infragistics.Win.Misc.UltraPanel();
            this.Tbx_ElAfgiftBeloeb = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraPanel13 = new Infragistics.Win.Misc.UltraPanel();
            this.Tbx_GasAfgiftBeloeb = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraPanel14 = new Infragistics.Win.Misc.UltraPanel();
            this.Tbx_KulAfgiftBeloeb = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraPanel15 = new Infragistics.Win.Misc.UltraPanel();
            this.Tbx_CO2AfgiftBeloeb = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraPanel16 = new Infragistics.Win.Misc.UltraPanel();
            this.Tbx_VandAfgiftBeloeb = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraPanel18 = new Infragistics.Win.Misc.UltraPanel();
            this.Tbx_AfgiftTilsvarBeloeb = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraPanel11 = new Infragistics.Win.Misc.UltraPanel();
            this.Tbx_OlieAfgiftBeloeb = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel65 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel20 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel17 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel21 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel22 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel23 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel24 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel25 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel26 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel27 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel28 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel29 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel30 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel31 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel32 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel33 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel34 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel35 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel36 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel37 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel38 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel19 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel39 = new Infragistics.Win.Misc.UltraPanel();
            this.BtnSend = new Infragistics.Win.Misc.UltraButton();
            this.PnlTop = new Infragistics.Win.Misc.UltraPanel();
            this.GbSelectPeriod = new Infragistics.Win.Misc.UltraGroupBox();
            this.LblDisplayDeadline = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.LblDisplayPeriod = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.CbVatPeriod = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.LblSelectPeriod = new System.Windows.Forms.Label();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this._VatDeclarationApi_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._VatDeclarationApi_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._VatDeclarationApi_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._VatDeclarationApi_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.PnlMain = new Infragistics.Win.Misc.UltraPanel();
            this.TabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.DesktopAlert = new Infragistics.Win.Misc.UltraDesktopAlert(this.components);
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxKvitteringID)).BeginInit();
            this.PnlTab01.ClientArea.SuspendLayout();
            this.PnlTab01.SuspendLayout();
            this.PnlFill.ClientArea.SuspendLayout();
            this.PnlFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbVatDeclarationApi)).BeginInit();
            this.GbVatDeclarationApi.SuspendLayout();
            this.PnlTableLayoutPanel.ClientArea.SuspendLayout();
            this.PnlTableLayoutPanel.SuspendLayout();
            this.TableLayoutPanel.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_SalgsMomsBeloeb)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_KoebsMomsBeloeb)).BeginInit();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_MomsEUKoebBeloeb)).BeginInit();
            this.ultraPanel4.ClientArea.SuspendLayout();
            this.ultraPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_MomsEUYdelserBeloeb)).BeginInit();
            this.ultraPanel5.ClientArea.SuspendLayout();
            this.ultraPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_EUKoebBeloeb)).BeginInit();
            this.ultraPanel6.ClientArea.SuspendLayout();
            this.ultraPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_EUKoebYdelseBeloeb)).BeginInit();
            this.ultraPanel7.ClientArea.SuspendLayout();
            this.ultraPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_EUSalgBeloebVarerBeloeb)).BeginInit();
            this.ultraPanel8.ClientArea.SuspendLayout();
            this.ultraPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_IkkeEUSalgBeloebVarerBeloeb)).BeginInit();
            this.ultraPanel9.ClientArea.SuspendLayout();
            this.ultraPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_EUSalgYdelseBeloeb)).BeginInit();
            this.ultraPanel10.ClientArea.SuspendLayout();
            this.ultraPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_EksportOmsaetningBeloeb)).BeginInit();
            this.ultraPanel12.ClientArea.SuspendLayout();
            this.ultraPanel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_ElAfgiftBeloeb)).BeginInit();
            this.ultraPanel13.ClientArea.SuspendLayout();
            this.ultraPanel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_GasAfgiftBeloeb)).BeginInit();
            this.ultraPanel14.ClientArea.SuspendLayout();
            this.ultraPanel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_KulAfgiftBeloeb)).BeginInit();
            this.ultraPanel15.ClientArea.SuspendLayout();
            this.ultraPanel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_CO2AfgiftBeloeb)).BeginInit();
            this.ultraPanel16.ClientArea.SuspendLayout();
            this.ultraPanel16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_VandAfgiftBeloeb)).BeginInit();
            this.ultraPanel18.ClientArea.SuspendLayout();
            this.ultraPanel18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_AfgiftTilsvarBeloeb)).BeginInit();
            this.ultraPanel11.ClientArea.SuspendLayout();
            this.ultraPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_OlieAfgiftBeloeb)).BeginInit();
            this.ultraPanel20.SuspendLayout();
            this.ultraPanel17.SuspendLayout();
            this.ultraPanel21.SuspendLayout();
            this.ultraPanel22.SuspendLayout();
            this.ultraPanel23.SuspendLayout();
            this.ultraPanel24.SuspendLayout();
            this.ultraPanel25.SuspendLayout();
            this.ultraPanel26.SuspendLayout();
            this.ultraPanel27.SuspendLayout();
            this.ultraPanel28.SuspendLayout();
            this.ultraPanel29.SuspendLayout();
            this.ultraPanel30.SuspendLayout();
            this.ultraPanel31.SuspendLayout();
            this.ultraPanel32.SuspendLayout();
            this.ultraPanel33.SuspendLayout();
            this.ultraPanel34.SuspendLayout();
            this.ultraPanel35.SuspendLayout();
            this.ultraPanel36.SuspendLayout();
            this.ultraPanel37.SuspendLayout();
            this.ultraPanel38.SuspendLayout();
            this.ultraPanel19.SuspendLayout();
            this.ultraPanel39.ClientArea.SuspendLayout();
            this.ultraPanel39.SuspendLayout();
            this.PnlTop.ClientArea.SuspendLayout();
            this.PnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbSelectPeriod)).BeginInit();
            this.GbSelectPeriod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbVatPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.PnlMain.ClientArea.SuspendLayout();
            this.PnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DesktopAlert)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ultraGroupBox1);
            this.ultraTabPageControl1.Controls.Add(this.PnlTab01);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1309, 787);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.BtnPeriode);
            this.ultraGroupBox1.Controls.Add(this.BtnKvittering);
            this.ultraGroupBox1.Controls.Add(this.TbxKvitteringID);
            this.ultraGroupBox1.Location = new System.Drawing.Point(756, 35);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(400, 138);
            this.ultraGroupBox1.TabIndex = 566;
            this.ultraGroupBox1.Text = "Vælg periode";
            this.ultraGroupBox1.Visible = false;
            // 
            // BtnPeriode
            // 
            this.BtnPeriode.Location = new System.Drawing.Point(30, 80);
            this.BtnPeriode.Name = "BtnPeriode";
            this.BtnPeriode.Size = new System.Drawing.Size(125, 30);
            this.BtnPeriode.TabIndex = 5021;
            this.BtnPeriode.Text = "Periode";
            this.BtnPeriode.Click += new System.EventHandler(this.BtnPeriode_Click);
            // 
            // BtnKvittering
            // 
            this.BtnKvittering.Location = new System.Drawing.Point(232, 67);
            this.BtnKvittering.Name = "BtnKvittering";
            this.BtnKvittering.Size = new System.Drawing.Size(138, 48);
            this.BtnKvittering.TabIndex = 107;
            this.BtnKvittering.Text = "Kvittering";
            this.BtnKvittering.Click += new System.EventHandler(this.BtnKvittering_Click);
            // 
            // TbxKvitteringID
            // 
            this.TbxKvitteringID.Location = new System.Drawing.Point(60, 36);
            this.TbxKvitteringID.Name = "TbxKvitteringID";
            this.TbxKvitteringID.Size = new System.Drawing.Size(258, 21);
            this.TbxKvitteringID.TabIndex = 5022;
            // 
            // PnlTab01
            // 
            this.PnlTab01.ClientArea.Controls.Add(this.PnlFill);
            this.PnlTab01.ClientArea.Controls.Add(this.PnlTop);
            this.PnlTab01.Dock = System.Windows.Forms.DockStyle.Left;
            this.PnlTab01.Location = new System.Drawing.Point(0, 0);
            this.PnlTab01.Name = "PnlTab01";
            this.PnlTab01.Size = new System.Drawing.Size(690, 787);
            this.PnlTab01.TabIndex = 565;
            // 
            // PnlFill.ClientArea
            // 
            this.PnlFill.ClientArea.Controls.Add(this.GbVatDeclarationApi);
            this.PnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlFill.Location = new System.Drawing.Point(0, 115);
            this.PnlFill.Name = "PnlFill";
            this.PnlFill.Size = new System.Drawing.Size(690, 672);
            this.PnlFill.TabIndex = 3;
            // 
            // GbVatDeclarationApi
            // 
            this.GbVatDeclarationApi.Controls.Add(this.PnlTableLayoutPanel);
            this.GbVatDeclarationApi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GbVatDeclarationApi.Location = new System.Drawing.Point(0, 0);
            this.GbVatDeclarationApi.Name = "GbVatDeclarationApi";
            this.GbVatDeclarationApi.Size = new System.Drawing.Size(690, 672);
            this.GbVatDeclarationApi.TabIndex = 563;
            this.GbVatDeclarationApi.Text = "Indberetning";
            // 
            // PnlTableLayoutPanel.Appearance
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.PnlTableLayoutPanel.Appearance = appearance1;
            this.PnlTableLayoutPanel.AutoScroll = true;
            this.PnlTableLayoutPanel.AutoSize = true;
            // 
            // PnlTableLayoutPanel.ClientArea
            // 
            this.PnlTableLayoutPanel.ClientArea.Controls.Add(this.TableLayoutPanel);
            this.PnlTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlTableLayoutPanel.Location = new System.Drawing.Point(3, 16);
            this.PnlTableLayoutPanel.Name = "PnlTableLayoutPanel";
            this.PnlTableLayoutPanel.Size = new System.Drawing.Size(684, 653);
            this.PnlTableLayoutPanel.TabIndex = 2;
            // 
            // TableLayoutPanel
            // 
            this.TableLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
            this.TableLayoutPanel.ColumnCount = 5;
            this.TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 500F));
            this.TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanel.Controls.Add(this.ultraLabel87, 1, 21);
            this.TableLayoutPanel.Controls.Add(this.ultraLabel83, 1, 20);
            this.TableLayoutPanel.Controls.Add(this.ultraLabel80, 1, 19);
            this.TableLayoutPanel.Controls.Add(this.ultraLabel77, 1, 18);
            this.TableLayoutPanel.Controls.Add(this.ultraLabel74, 1, 17);
            this.TableLayoutPanel.Controls.Add(this.ultraLabel71, 1, 16);
            this.TableLayoutPanel.Controls.Add(this.ultraLabel62, 1, 13);
            this.TableLayoutPanel.Controls.Add(this.ultraLabel59, 1, 12);
            this.TableLayoutPanel.Controls.Add(this.ultraLabel56, 1, 11);
            this.TableLayoutPanel.Controls.Add(this.ultraLabel53, 1, 10);
            this.TableLayoutPanel.Controls.Add(this.ultraLabel50, 1, 9);
            this.TableLayoutPanel.Controls.Add(this.ultraLabel47, 1, 8);
            this.TableLayoutPanel.Controls.Add(this.ultraLabel44, 1, 7);
            this.TableLayoutPanel.Controls.Add(this.ultraLabel41, 1, 6);
            this.TableLayoutPanel.Controls.Add(this.ultraLabel35, 1, 4);
            this.TableLayoutPanel.Controls.Add(this.ultraLabel32, 1, 3);
            this.TableLayoutPanel.Controls.Add(this.LblHeaderAmount, 3, 0);
            this.TableLayoutPanel.Controls.Add(this.ultraLabel24, 2, 0);
            this.TableLayoutPanel.Controls.Add(this.ultraLabel23, 1, 0);
            this.TableLayoutPanel.Controls.Add(this.LblHeaderArt, 0, 0);
            this.TableLayoutPanel.Controls.Add(this.ultraLabel2, 0, 1);
            this.TableLayoutPanel.Controls.Add(this.LblSubHeader01, 0, 2);
            this.TableLayoutPanel.Controls.Add(this.ultraLabel4, 0, 3);
            this.TableLayoutPanel.Controls.Add(this.ultraLabel5, 0, 4);
            this.TableLayoutPanel.Controls.Add(this.LblSubHeader02, 0, 5);
            this.TableLayoutPanel.Controls.Add(this.ultraLabel7, 0, 6);
            this.TableLayoutPanel.Controls.Add(this.ultraLabel8, 0, 7);
            this.TableLayoutPanel.Controls.Add(this.ultraLabel9, 0, 8);
            this.TableLayoutPanel.Controls.Add(this.ultraLabel10, 0, 9);
            this.TableLayoutPanel.Controls.Add(this.ultraLabel11, 0, 10);
            this.TableLayoutPanel.Controls.Add(this.ultraLabel12, 0, 11);
            this.TableLayoutPanel.Controls.Add(this.ultraLabel13, 0, 12);
            this.TableLayoutPanel.Controls.Add(this.ultraLabel14, 0, 13);
            this.TableLayoutPanel.Controls.Add(this.LblSubHeader03, 0, 14);
            this.TableLayoutPanel.Controls.Add(this.ultraLabel16, 0, 15);
            this.TableLayoutPanel.Controls.Add(this.ultraLabel17, 0, 16);
            this.TableLayoutPanel.Controls.Add(this.ultraLabel18, 0, 17);
            this.TableLayoutPanel.Controls.Add(this.ultraLabel19, 0, 18);
            this.TableLayoutPanel.Controls.Add(this.ultraLabel20, 0, 19);
            this.TableLayoutPanel.Controls.Add(this.ultraLabel21, 0, 20);
            this.TableLayoutPanel.Controls.Add(this.ultraLabel22, 0, 22);
            this.TableLayoutPanel.Controls.Add(this.ultraLabel27, 1, 22);
            this.TableLayoutPanel.Controls.Add(this.ultraPanel1, 3, 3);
            this.TableLayoutPanel.Controls.Add(this.ultraPanel2, 3, 4);
            this.TableLayoutPanel.Controls.Add(this.ultraPanel3, 3, 6);
            this.TableLayoutPanel.Controls.Add(this.ultraPanel4, 3, 7);
            this.TableLayoutPanel.Controls.Add(this.ultraPanel5, 3, 8);
            this.TableLayoutPanel.Controls.Add(this.ultraPanel6, 3, 9);
            this.TableLayoutPanel.Controls.Add(this.ultraPanel7, 3, 10);
            this.TableLayoutPanel.Controls.Add(this.ultraPanel8, 3, 11);
            this.TableLayoutPanel.Controls.Add(this.ultraPanel9, 3, 12);
            this.TableLayoutPanel.Controls.Add(this.ultraPanel10, 3, 13);
            this.TableLayoutPanel.Controls.Add(this.ultraPanel12, 3, 16);
            this.TableLayoutPanel.Controls.Add(this.ultraPanel13, 3, 17);
            this.TableLayoutPanel.Controls.Add(this.ultraPanel14, 3, 18);
            this.TableLayoutPanel.Controls.Add(this.ultraPanel15, 3, 19);
            this.TableLayoutPanel.Controls.Add(this.ultraPanel16, 3, 20);
            this.TableLayoutPanel.Controls.Add(this.ultraPanel18, 3, 22);
            this.TableLayoutPanel.Controls.Add(this.ultraPanel11, 3, 15);
            this.TableLayoutPanel.Controls.Add(this.ultraLabel65, 1, 15);
            this.TableLayoutPanel.Controls.Add(this.ultraPanel20, 3, 1);
            this.TableLayoutPanel.Controls.Add(this.ultraPanel17, 4, 0);
            this.TableLayoutPanel.Controls.Add(this.ultraPanel21, 4, 1);
            this.TableLayoutPanel.Controls.Add(this.ultraPanel22, 4, 3);
            this.TableLayoutPanel.Controls.Add(this.ultraPanel23, 4, 4);
            this.TableLayoutPanel.Controls.Add(this.ultraPanel24, 4, 6);
            this.TableLayoutPanel.Controls.Add(this.ultraPanel25, 4, 7);
            this.TableLayoutPanel.Controls.Add(this.ultraPanel26, 4, 8);
            this.TableLayoutPanel.Controls.Add(this.ultraPanel27, 4, 9);
            this.TableLayoutPanel.Controls.Add(this.ultraPanel28, 4, 10);
            this.TableLayoutPanel.Controls.Add(this.ultraPanel29, 4, 11);
            this.TableLayoutPanel.Controls.Add(this.ultraPanel30, 4, 12);
            this.TableLayoutPanel.Controls.Add(this.ultraPanel31, 4, 13);
            this.TableLayoutPanel.Controls.Add(this.ultraPanel32, 4, 15);
            this.TableLayoutPanel.Controls.Add(this.ultraPanel33, 4, 16);
            this.TableLayoutPanel.Controls.Add(this.ultraPanel34, 4, 17);
            this.TableLayoutPanel.Controls.Add(this.ultraPanel35, 4, 18);
            this.TableLayoutPanel.Controls.Add(this.ultraPanel36, 4, 19);
            this.TableLayoutPanel.Controls.Add(this.ultraPanel37, 4, 20);
            this.TableLayoutPanel.Controls.Add(this.ultraPanel38, 4, 22);
            this.TableLayoutPanel.Controls.Add(this.ultraPanel19, 0, 23);
            this.TableLayoutPanel.Controls.Add(this.ultraPanel39, 3, 23);
            this.TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.TableLayoutPanel.Name = "TableLayoutPanel";
            this.TableLayoutPanel.RowCount = 24;
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TableLayoutPanel.Size = new System.Drawing.Size(667, 975);
            this.TableLayoutPanel.TabIndex = 1;
            // 
            // ultraLabel87
            // 
            appearance3.TextHAlignAsString = "Right";
            appearance3.TextVAlignAsString = "Middle";
            this.ultraLabel87.Appearance = appearance3;
            this.ultraLabel87.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel87.Location = new System.Drawing.Point(503, 823);
            this.ultraLabel87.Name = "ultraLabel87";
            this.ultraLabel87.Size = new System.Drawing.Size(1, 34);
            this.ultraLabel87.TabIndex = 86;
            this.ultraLabel87.Text = "0,00";
            this.ultraLabel87.Visible = false;
            // 
            // ultraLabel83
            // 
            appearance4.TextHAlignAsString = "Right";
            appearance4.TextVAlignAsString = "Middle";
            this.ultraLabel83.Appearance = appearance4;
            this.ultraLabel83.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel83.Location = new System.Drawing.Point(503, 783);
            this.ultraLabel83.Name = "ultraLabel83";
            this.ultraLabel83.Size = new System.Drawing.Size(1, 34);
            this.ultraLabel83.TabIndex = 82;
            this.ultraLabel83.Text = "0,00";
            this.ultraLabel83.Visible = false;
            // 
            // ultraLabel80
            // 
            appearance5.TextHAlignAsString = "Right";
            appearance5.TextVAlignAsString = "Middle";
            this.ultraLabel80.Appearance = appearance5;
            this.ultraLabel80.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel80.Location = new System.Drawing.Point(503, 743);
            this.ultraLabel80.Name = "ultraLabel80";
            this.ultraLabel80.Size = new System.Drawing.Size(1, 34);
            this.ultraLabel80.TabIndex = 79;
            this.ultraLabel80.Text = "0,00";
            this.ultraLabel80.Visible = false;
            // 
            // ultraLabel77
            // 
            appearance6.TextHAlignAsString = "Right";
            appearance6.TextVAlignAsString = "Middle";
            this.ultraLabel77.Appearance = appearance6;
            this.ultraLabel77.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel77.Location = new System.Drawing.Point(503, 703);
            this.ultraLabel77.Name = "ultraLabel77";
            this.ultraLabel77.Size = new System.Drawing.Size(1, 34);
            this.ultraLabel77.TabIndex = 76;
            this.ultraLabel77.Text = "0,00";
            this.ultraLabel77.Visible = false;
            // 
            // ultraLabel74
            // 
            appearance7.TextHAlignAsString = "Right";
            appearance7.TextVAlignAsString = "Middle";
            this.ultraLabel74.Appearance = appearance7;
            this.ultraLabel74.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel74.Location = new System.Drawing.Point(503, 663);
            this.ultraLabel74.Name = "ultraLabel74";
            this.ultraLabel74.Size = new System.Drawing.Size(1, 34);
            this.ultraLabel74.TabIndex = 73;
            this.ultraLabel74.Text = "0,00";
            this.ultraLabel74.Visible = false;
            // 
            // ultraLabel71
            // 
            appearance8.TextHAlignAsString = "Right";
            appearance8.TextVAlignAsString = "Middle";
            this.ultraLabel71.Appearance = appearance8;
            this.ultraLabel71.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel71.Location = new System.Drawing.Point(503, 623);
            this.ultraLabel71.Name = "ultraLabel71";
            this.ultraLabel71.Size = new System.Drawing.Size(1, 34);
            this.ultraLabel71.TabIndex = 70;
            this.ultraLabel71.Text = "0,00";
            this.ultraLabel71.Visible = false;
            // 
            // ultraLabel62
            // 
            appearance9.TextHAlignAsString = "Right";
            appearance9.TextVAlignAsString = "Middle";
            this.ultraLabel62.Appearance = appearance9;
            this.ultraLabel62.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel62.Location = new System.Drawing.Point(503, 503);
            this.ultraLabel62.Name = "ultraLabel62";
            this.ultraLabel62.Size = new System.Drawing.Size(1, 34);
            this.ultraLabel62.TabIndex = 61;
            this.ultraLabel62.Text = "0,00";
            this.ultraLabel62.Visible = false;
            // 
            // ultraLabel59
            // 
            appearance10.TextHAlignAsString = "Right";
            appearance10.TextVAlignAsString = "Middle";
            this.ultraLabel59.Appearance = appearance10;
            this.ultraLabel59.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel59.Location = new System.Drawing.Point(503, 463);
            this.ultraLabel59.Name = "ultraLabel59";
            this.ultraLabel59.Size = new System.Drawing.Size(1, 34);
            this.ultraLabel59.TabIndex = 58;
            this.ultraLabel59.Text = "0,00";
            this.ultraLabel59.Visible = false;
            // 
            // ultraLabel56
            // 
            appearance11.TextHAlignAsString = "Right";
            appearance11.TextVAlignAsString = "Middle";
            this.ultraLabel56.Appearance = appearance11;
            this.ultraLabel56.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel56.Location = new System.Drawing.Point(503, 423);
            this.ultraLabel56.Name = "ultraLabel56";
            this.ultraLabel56.Size = new System.Drawing.Size(1, 34);
            this.ultraLabel56.TabIndex = 55;
            this.ultraLabel56.Text = "0,00";
            this.ultraLabel56.Visible = false;
            // 
            // ultraLabel53
            // 
            appearance12.TextHAlignAsString = "Right";
            appearance12.TextVAlignAsString = "Middle";
            this.ultraLabel53.Appearance = appearance12;
            this.ultraLabel53.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel53.Location = new System.Drawing.Point(503, 383);
            this.ultraLabel53.Name = "ultraLabel53";
            this.ultraLabel53.Size = new System.Drawing.Size(1, 34);
            this.ultraLabel53.TabIndex = 52;
            this.ultraLabel53.Text = "0,00";
            this.ultraLabel53.Visible = false;
            // 
            // ultraLabel50
            // 
            appearance13.TextHAlignAsString = "Right";
            appearance13.TextVAlignAsString = "Middle";
            this.ultraLabel50.Appearance = appearance13;
            this.ultraLabel50.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel50.Location = new System.Drawing.Point(503, 343);
            this.ultraLabel50.Name = "ultraLabel50";
            this.ultraLabel50.Size = new System.Drawing.Size(1, 34);
            this.ultraLabel50.TabIndex = 49;
            this.ultraLabel50.Text = "0,00";
            this.ultraLabel50.Visible = false;
            // 
            // ultraLabel47
            // 
            appearance14.TextHAlignAsString = "Right";
            appearance14.TextVAlignAsString = "Middle";
            this.ultraLabel47.Appearance = appearance14;
            this.ultraLabel47.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel47.Location = new System.Drawing.Point(503, 303);
            this.ultraLabel47.Name = "ultraLabel47";
            this.ultraLabel47.Size = new System.Drawing.Size(1, 34);
            this.ultraLabel47.TabIndex = 46;
            this.ultraLabel47.Text = "0,00";
            this.ultraLabel47.Visible = false;
            // 
            // ultraLabel44
            // 
            appearance15.TextHAlignAsString = "Right";
            appearance15.TextVAlignAsString = "Middle";
            this.ultraLabel44.Appearance = appearance15;
            this.ultraLabel44.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel44.Location = new System.Drawing.Point(503, 263);
            this.ultraLabel44.Name = "ultraLabel44";
            this.ultraLabel44.Size = new System.Drawing.Size(1, 34);
            this.ultraLabel44.TabIndex = 43;
            this.ultraLabel44.Text = "0,00";
            this.ultraLabel44.Visible = false;
            // 
            // ultraLabel41
            // 
            appearance16.TextHAlignAsString = "Right";
            appearance16.TextVAlignAsString = "Middle";
            this.ultraLabel41.Appearance = appearance16;
            this.ultraLabel41.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel41.Location = new System.Drawing.Point(503, 223);
            this.ultraLabel41.Name = "ultraLabel41";
            this.ultraLabel41.Size = new System.Drawing.Size(1, 34);
            this.ultraLabel41.TabIndex = 40;
            this.ultraLabel41.Text = "0,00";
            this.ultraLabel41.Visible = false;
            // 
            // ultraLabel35
            // 
            appearance17.TextHAlignAsString = "Right";
            appearance17.TextVAlignAsString = "Middle";
            this.ultraLabel35.Appearance = appearance17;
            this.ultraLabel35.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel35.Location = new System.Drawing.Point(503, 143);
            this.ultraLabel35.Name = "ultraLabel35";
            this.ultraLabel35.Size = new System.Drawing.Size(1, 34);
            this.ultraLabel35.TabIndex = 34;
            this.ultraLabel35.Text = "0,00";
            this.ultraLabel35.Visible = false;
            // 
            // ultraLabel32
            // 
            appearance18.TextHAlignAsString = "Right";
            appearance18.TextVAlignAsString = "Middle";
            this.ultraLabel32.Appearance = appearance18;
            this.ultraLabel32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel32.Location = new System.Drawing.Point(503, 103);
            this.ultraLabel32.Name = "ultraLabel32";
            this.ultraLabel32.Size = new System.Drawing.Size(1, 34);
            this.ultraLabel32.TabIndex = 31;
            this.ultraLabel32.Text = "0,00";
            this.ultraLabel32.Visible = false;
            // 
            // LblHeaderAmount
            // 
            appearance19.BackColor = System.Drawing.Color.White;
            appearance19.TextHAlignAsString = "Right";
            appearance19.TextVAlignAsString = "Middle";
            this.LblHeaderAmount.Appearance = appearance19;
            this.LblHeaderAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblHeaderAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblHeaderAmount.Location = new System.Drawing.Point(500, 0);
            this.LblHeaderAmount.Margin = new System.Windows.Forms.Padding(0);
            this.LblHeaderAmount.Name = "LblHeaderAmount";
            this.LblHeaderAmount.Size = new System.Drawing.Size(150, 40);
            this.LblHeaderAmount.TabIndex = 24;
            this.LblHeaderAmount.Text = "Beløb";
            this.LblHeaderAmount.UseAppStyling = false;
            // 
            // ultraLabel24
            // 
            appearance20.TextHAlignAsString = "Right";
            appearance20.TextVAlignAsString = "Middle";
            this.ultraLabel24.Appearance = appearance20;
            this.ultraLabel24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel24.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel24.Location = new System.Drawing.Point(503, 3);
            this.ultraLabel24.Name = "ultraLabel24";
            this.ultraLabel24.Size = new System.Drawing.Size(1, 34);
            this.ultraLabel24.TabIndex = 23;
            this.ultraLabel24.Text = "Ændringer";
            this.ultraLabel24.Visible = false;
            // 
            // ultraLabel23
            // 
            appearance21.TextHAlignAsString = "Right";
            appearance21.TextVAlignAsString = "Middle";
            this.ultraLabel23.Appearance = appearance21;
            this.ultraLabel23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel23.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel23.Location = new System.Drawing.Point(503, 3);
            this.ultraLabel23.Name = "ultraLabel23";
            this.ultraLabel23.Size = new System.Drawing.Size(1, 34);
            this.ultraLabel23.TabIndex = 22;
            this.ultraLabel23.Text = "Tidligere indberetninger";
            this.ultraLabel23.Visible = false;
            // 
            // LblHeaderArt
            // 
            appearance27.BackColor = System.Drawing.Color.White;
            appearance27.TextVAlignAsString = "Middle";
            this.LblHeaderArt.Appearance = appearance27;
            this.LblHeaderArt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblHeaderArt.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblHeaderArt.Location = new System.Drawing.Point(0, 0);
            this.LblHeaderArt.Margin = new System.Windows.Forms.Padding(0);
            this.LblHeaderArt.Name = "LblHeaderArt";
            this.LblHeaderArt.Padding = new System.Drawing.Size(3, 0);
            this.LblHeaderArt.Size = new System.Drawing.Size(500, 40);
            this.LblHeaderArt.TabIndex = 0;
            this.LblHeaderArt.Text = "Art";
            this.LblHeaderArt.UseAppStyling = false;
            // 
            // ultraLabel2
            // 
            appearance28.BackColor = System.Drawing.Color.White;
            this.ultraLabel2.Appearance = appearance28;
            this.ultraLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel2.Location = new System.Drawing.Point(0, 40);
            this.ultraLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Padding = new System.Drawing.Size(3, 0);
            this.ultraLabel2.Size = new System.Drawing.Size(500, 20);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Skriv negative beløb med minustegn (-) foran";
            // 
            // LblSubHeader01
            // 
            appearance29.TextVAlignAsString = "Bottom";
            this.LblSubHeader01.Appearance = appearance29;
            this.LblSubHeader01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblSubHeader01.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblSubHeader01.Location = new System.Drawing.Point(3, 63);
            this.LblSubHeader01.Name = "LblSubHeader01";
            this.LblSubHeader01.Size = new System.Drawing.Size(494, 34);
            this.LblSubHeader01.TabIndex = 2;
            this.LblSubHeader01.Text = "Dansk salgs-og købsmoms";
            // 
            // ultraLabel4
            // 
            appearance30.BackColor = System.Drawing.Color.White;
            appearance30.TextVAlignAsString = "Middle";
            this.ultraLabel4.Appearance = appearance30;
            this.ultraLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel4.Location = new System.Drawing.Point(0, 103);
            this.ultraLabel4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Padding = new System.Drawing.Size(10, 0);
            this.ultraLabel4.Size = new System.Drawing.Size(500, 34);
            this.ultraLabel4.TabIndex = 3;
            this.ultraLabel4.Text = "Salgsmoms (udgående moms)";
            // 
            // ultraLabel5
            // 
            appearance31.BackColor = System.Drawing.Color.White;
            appearance31.TextVAlignAsString = "Middle";
            this.ultraLabel5.Appearance = appearance31;
            this.ultraLabel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel5.Location = new System.Drawing.Point(0, 143);
            this.ultraLabel5.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Padding = new System.Drawing.Size(10, 0);
            this.ultraLabel5.Size = new System.Drawing.Size(500, 34);
            this.ultraLabel5.TabIndex = 4;
            this.ultraLabel5.Text = "Købsmoms (indgående moms)";
            // 
            // LblSubHeader02
            // 
            appearance32.TextVAlignAsString = "Bottom";
            this.LblSubHeader02.Appearance = appearance32;
            this.LblSubHeader02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblSubHeader02.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblSubHeader02.Location = new System.Drawing.Point(3, 183);
            this.LblSubHeader02.Name = "LblSubHeader02";
            this.LblSubHeader02.Size = new System.Drawing.Size(494, 34);
            this.LblSubHeader02.TabIndex = 5;
            this.LblSubHeader02.Text = "Handel med udlandet";
            this.LblSubHeader02.UseAppStyling = false;
            // 
            // ultraLabel7
            // 
            appearance33.BackColor = System.Drawing.Color.White;
            appearance33.TextVAlignAsString = "Middle";
            this.ultraLabel7.Appearance = appearance33;
            this.ultraLabel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel7.Location = new System.Drawing.Point(0, 223);
            this.ultraLabel7.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Padding = new System.Drawing.Size(10, 0);
            this.ultraLabel7.Size = new System.Drawing.Size(500, 34);
            this.ultraLabel7.TabIndex = 6;
            this.ultraLabel7.Text = "Moms af varekøb i udlandet (både EU og lande uden for EU) ";
            // 
            // ultraLabel8
            // 
            appearance34.BackColor = System.Drawing.Color.White;
            appearance34.TextVAlignAsString = "Middle";
            this.ultraLabel8.Appearance = appearance34;
            this.ultraLabel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel8.Location = new System.Drawing.Point(0, 263);
            this.ultraLabel8.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Padding = new System.Drawing.Size(10, 0);
            this.ultraLabel8.Size = new System.Drawing.Size(500, 34);
            this.ultraLabel8.TabIndex = 7;
            this.ultraLabel8.Text = "Moms af ydelseskøb i udlandet (byggeydelser og arbejdsudleje) ";
            // 
            // ultraLabel9
            // 
            appearance35.BackColor = System.Drawing.Color.White;
            appearance35.TextVAlignAsString = "Middle";
            this.ultraLabel9.Appearance = appearance35;
            this.ultraLabel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel9.Location = new System.Drawing.Point(0, 303);
            this.ultraLabel9.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Padding = new System.Drawing.Size(10, 0);
            this.ultraLabel9.Size = new System.Drawing.Size(500, 34);
            this.ultraLabel9.TabIndex = 8;
            this.ultraLabel9.Text = "Rubrik A - varer. Værdien uden moms af varekøb i andre EU-lande (EU-erhvervelser)";
            // 
            // ultraLabel10
            // 
            appearance47.BackColor = System.Drawing.Color.White;
            appearance47.TextVAlignAsString = "Middle";
            this.ultraLabel10.Appearance = appearance47;
            this.ultraLabel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel10.Location = new System.Drawing.Point(0, 343);
            this.ultraLabel10.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Padding = new System.Drawing.Size(10, 0);
            this.ultraLabel10.Size = new System.Drawing.Size(500, 34);
            this.ultraLabel10.TabIndex = 9;
            this.ultraLabel10.Text = "Rubrik A - ydelser. Værdien uden moms af ydelseskøb i andre EU-lande ";
            // 
            // ultraLabel11
            // 
            appearance48.BackColor = System.Drawing.Color.White;
            appearance48.TextVAlignAsString = "Middle";
            this.ultraLabel11.Appearance = appearance48;
            this.ultraLabel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel11.Location = new System.Drawing.Point(0, 383);
            this.ultraLabel11.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Padding = new System.Drawing.Size(10, 0);
            this.ultraLabel11.Size = new System.Drawing.Size(500, 34);
            this.ultraLabel11.TabIndex = 10;
            this.ultraLabel11.Text = "Rubrik B - varer. Indberettes til \"EU-salg uden moms\". Værdien af varesalg uden mo" +
    "ms til andre EU-lande. ";
            // 
            // ultraLabel12
            // 
            appearance50.BackColor = System.Drawing.Color.White;
            appearance50.TextVAlignAsString = "Middle";
            this.ultraLabel12.Appearance = appearance50;
            this.ultraLabel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel12.Location = new System.Drawing.Point(0, 423);
            this.ultraLabel12.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Padding = new System.Drawing.Size(10, 0);
            this.ultraLabel12.Size = new System.Drawing.Size(500, 34);
            this.ultraLabel12.TabIndex = 11;
            this.ultraLabel12.Text = "Rubrik B - varer. Indberettes til \"EU-salg uden moms\". Værdien af f.eks. installat" +
    "ion og montage, fjernsalg og nye transportmidler til ikke momsregistrerede kunde" +
    "r uden moms til andre EU-lande.";
            // 
            // ultraLabel13
            // 
            appearance49.BackColor = System.Drawing.Color.White;
            appearance49.TextVAlignAsString = "Middle";
            this.ultraLabel13.Appearance = appearance49;
            this.ultraLabel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel13.Location = new System.Drawing.Point(0, 463);
            this.ultraLabel13.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Padding = new System.Drawing.Size(10, 0);
            this.ultraLabel13.Size = new System.Drawing.Size(500, 34);
            this.ultraLabel13.TabIndex = 12;
            this.ultraLabel13.Text = "Rubrik B - ydelser. Værdien af visse ydelsessalg uden moms til andre EU-lande. In" +
    "dberettes til EU-salg uden moms (Rubrik B) ";
            // 
            // ultraLabel14
            // 
            appearance52.BackColor = System.Drawing.Color.White;
            appearance52.TextVAlignAsString = "Middle";
            this.ultraLabel14.Appearance = appearance52;
            this.ultraLabel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel14.Location = new System.Drawing.Point(0, 503);
            this.ultraLabel14.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Padding = new System.Drawing.Size(10, 0);
            this.ultraLabel14.Size = new System.Drawing.Size(500, 34);
            this.ultraLabel14.TabIndex = 13;
            this.ultraLabel14.Text = "Rubrik C - Værdien af andre varer og ydelser, der leveres uden afgift her i landet" +
    ", i andre EU-lande og i lande uden for EU (Momsbekendtgørelse § 79. stik 7, jf § " +
    "76, stk. 10) ";
            // 
            // LblSubHeader03
            // 
            appearance53.TextVAlignAsString = "Bottom";
            this.LblSubHeader03.Appearance = appearance53;
            this.LblSubHeader03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblSubHeader03.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblSubHeader03.Location = new System.Drawing.Point(3, 543);
            this.LblSubHeader03.Name = "LblSubHeader03";
            this.LblSubHeader03.Size = new System.Drawing.Size(494, 34);
            this.LblSubHeader03.TabIndex = 14;
            this.LblSubHeader03.Text = "Godtgørelse af energiafgifter";
            this.LblSubHeader03.UseAppStyling = false;
            // 
            // ultraLabel16
            // 
            appearance54.BackColor = System.Drawing.Color.White;
            appearance54.TextVAlignAsString = "Middle";
            this.ultraLabel16.Appearance = appearance54;
            this.ultraLabel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel16.Location = new System.Drawing.Point(0, 583);
            this.ultraLabel16.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Padding = new System.Drawing.Size(10, 0);
            this.ultraLabel16.Size = new System.Drawing.Size(500, 34);
            this.ultraLabel16.TabIndex = 15;
            this.ultraLabel16.Text = "Olie- og flaskegasafgift";
            // 
            // ultraLabel17
            // 
            appearance55.BackColor = System.Drawing.Color.White;
            appearance55.TextVAlignAsString = "Middle";
            this.ultraLabel17.Appearance = appearance55;
            this.ultraLabel17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel17.Location = new System.Drawing.Point(0, 623);
            this.ultraLabel17.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Padding = new System.Drawing.Size(10, 0);
            this.ultraLabel17.Size = new System.Drawing.Size(500, 34);
            this.ultraLabel17.TabIndex = 16;
            this.ultraLabel17.Text = "El-afgift ";
            // 
            // ultraLabel18
            // 
            appearance56.BackColor = System.Drawing.Color.White;
            appearance56.TextVAlignAsString = "Middle";
            this.ultraLabel18.Appearance = appearance56;
            this.ultraLabel18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel18.Location = new System.Drawing.Point(0, 663);
            this.ultraLabel18.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Padding = new System.Drawing.Size(10, 0);
            this.ultraLabel18.Size = new System.Drawing.Size(500, 34);
            this.ultraLabel18.TabIndex = 17;
            this.ultraLabel18.Text = "Naturgas- og bygasafgift ";
            // 
            // ultraLabel19
            // 
            appearance57.BackColor = System.Drawing.Color.White;
            appearance57.TextVAlignAsString = "Middle";
            this.ultraLabel19.Appearance = appearance57;
            this.ultraLabel19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel19.Location = new System.Drawing.Point(0, 703);
            this.ultraLabel19.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Padding = new System.Drawing.Size(10, 0);
            this.ultraLabel19.Size = new System.Drawing.Size(500, 34);
            this.ultraLabel19.TabIndex = 18;
            this.ultraLabel19.Text = "Kulafgift ";
            // 
            // ultraLabel20
            // 
            appearance58.BackColor = System.Drawing.Color.White;
            appearance58.TextVAlignAsString = "Middle";
            this.ultraLabel20.Appearance = appearance58;
            this.ultraLabel20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel20.Location = new System.Drawing.Point(0, 743);
            this.ultraLabel20.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraLabel20.Name = "ultraLabel20";
            this.ultraLabel20.Padding = new System.Drawing.Size(10, 0);
            this.ultraLabel20.Size = new System.Drawing.Size(500, 34);
            this.ultraLabel20.TabIndex = 19;
            this.ultraLabel20.Text = "CO2-afgift ";
            // 
            // ultraLabel21
            // 
            appearance59.BackColor = System.Drawing.Color.White;
            appearance59.TextVAlignAsString = "Middle";
            this.ultraLabel21.Appearance = appearance59;
            this.ultraLabel21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel21.Location = new System.Drawing.Point(0, 783);
            this.ultraLabel21.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraLabel21.Name = "ultraLabel21";
            this.ultraLabel21.Padding = new System.Drawing.Size(10, 0);
            this.ultraLabel21.Size = new System.Drawing.Size(500, 34);
            this.ultraLabel21.TabIndex = 20;
            this.ultraLabel21.Text = "Vandafgift";
            // 
            // ultraLabel22
            // 
            appearance68.BackColor = System.Drawing.Color.White;
            appearance68.TextVAlignAsString = "Middle";
            this.ultraLabel22.Appearance = appearance68;
            this.ultraLabel22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel22.Location = new System.Drawing.Point(0, 863);
            this.ultraLabel22.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraLabel22.Name = "ultraLabel22";
            this.ultraLabel22.Padding = new System.Drawing.Size(10, 0);
            this.ultraLabel22.Size = new System.Drawing.Size(500, 34);
            this.ultraLabel22.TabIndex = 21;
            this.ultraLabel22.Text = "Moms i alt (Angivelsens afgiftstilsvar) (Positivt beløb = betale, negativt beløb " +
    "= penge til gode)";
            // 
            // ultraLabel27
            // 
            appearance69.TextHAlignAsString = "Right";
            appearance69.TextVAlignAsString = "Middle";
            this.ultraLabel27.Appearance = appearance69;
            this.ultraLabel27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel27.Location = new System.Drawing.Point(503, 863);
            this.ultraLabel27.Name = "ultraLabel27";
            this.ultraLabel27.Size = new System.Drawing.Size(1, 34);
            this.ultraLabel27.TabIndex = 87;
            this.ultraLabel27.Text = "0,00";
            this.ultraLabel27.Visible = false;
            // 
            // ultraPanel1
            // 
            appearance36.BackColor = System.Drawing.Color.White;
            this.ultraPanel1.Appearance = appearance36;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.Tbx_SalgsMomsBeloeb);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel1.Location = new System.Drawing.Point(500, 103);
            this.ultraPanel1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(150, 34);
            this.ultraPanel1.TabIndex = 88;
            // 
            // Tbx_SalgsMomsBeloeb.Appearance
            // 
            appearance70.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Tbx_SalgsMomsBeloeb.Appearance = appearance70;
            this.Tbx_SalgsMomsBeloeb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Tbx_SalgsMomsBeloeb.AutoSize = false;
            this.Tbx_SalgsMomsBeloeb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Tbx_SalgsMomsBeloeb.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tbx_SalgsMomsBeloeb.Location = new System.Drawing.Point(42, 3);
            this.Tbx_SalgsMomsBeloeb.MaskInput = "{LOC}nn,nnn,nnn";
            this.Tbx_SalgsMomsBeloeb.MinValue = -2147483647;
            this.Tbx_SalgsMomsBeloeb.Name = "Tbx_SalgsMomsBeloeb";
            this.Tbx_SalgsMomsBeloeb.Nullable = true;
            this.Tbx_SalgsMomsBeloeb.NullText = "0";
            this.Tbx_SalgsMomsBeloeb.PromptChar = ' ';
            this.Tbx_SalgsMomsBeloeb.Size = new System.Drawing.Size(105, 30);
            this.Tbx_SalgsMomsBeloeb.TabIndex = 10;
            this.Tbx_SalgsMomsBeloeb.UseAppStyling = false;
            this.Tbx_SalgsMomsBeloeb.ValueChanged += new System.EventHandler(this.AmountTbx_ValueChanged);
            // 
            // ultraPanel2
            // 
            appearance42.BackColor = System.Drawing.Color.White;
            this.ultraPanel2.Appearance = appearance42;
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.Tbx_KoebsMomsBeloeb);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel2.Location = new System.Drawing.Point(500, 143);
            this.ultraPanel2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(150, 34);
            this.ultraPanel2.TabIndex = 89;
            // 
            // Tbx_KoebsMomsBeloeb.Appearance
            // 
            appearance71.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Tbx_KoebsMomsBeloeb.Appearance = appearance71;
            this.Tbx_KoebsMomsBeloeb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Tbx_KoebsMomsBeloeb.AutoSize = false;
            this.Tbx_KoebsMomsBeloeb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Tbx_KoebsMomsBeloeb.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tbx_KoebsMomsBeloeb.Location = new System.Drawing.Point(42, 3);
            this.Tbx_KoebsMomsBeloeb.MaskInput = "{LOC}nn,nnn,nnn";
            this.Tbx_KoebsMomsBeloeb.MinValue = -2147483647;
            this.Tbx_KoebsMomsBeloeb.Name = "Tbx_KoebsMomsBeloeb";
            this.Tbx_KoebsMomsBeloeb.Nullable = true;
            this.Tbx_KoebsMomsBeloeb.NullText = "0";
            this.Tbx_KoebsMomsBeloeb.PromptChar = ' ';
            this.Tbx_KoebsMomsBeloeb.Size = new System.Drawing.Size(105, 30);
            this.Tbx_KoebsMomsBeloeb.TabIndex = 20;
            this.Tbx_KoebsMomsBeloeb.UseAppStyling = false;
            this.Tbx_KoebsMomsBeloeb.ValueChanged += new System.EventHandler(this.AmountTbx_ValueChanged);
            // 
            // ultraPanel3
            // 
            appearance38.BackColor = System.Drawing.Color.White;
            this.ultraPanel3.Appearance = appearance38;
            // 
            // ultraPanel3.ClientArea
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.Tbx_MomsEUKoebBeloeb);
            this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel3.Location = new System.Drawing.Point(500, 223);
            this.ultraPanel3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(150, 34);
            this.ultraPanel3.TabIndex = 90;
            // 
            // Tbx_MomsEUKoebBeloeb.Appearance
            // 
            appearance72.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Tbx_MomsEUKoebBeloeb.Appearance = appearance72;
            this.Tbx_MomsEUKoebBeloeb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Tbx_MomsEUKoebBeloeb.AutoSize = false;
            this.Tbx_MomsEUKoebBeloeb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Tbx_MomsEUKoebBeloeb.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tbx_MomsEUKoebBeloeb.Location = new System.Drawing.Point(42, 3);
            this.Tbx_MomsEUKoebBeloeb.MaskInput = "{LOC}nn,nnn,nnn";
            this.Tbx_MomsEUKoebBeloeb.MinValue = -2147483647;
            this.Tbx_MomsEUKoebBeloeb.Name = "Tbx_MomsEUKoebBeloeb";
            this.Tbx_MomsEUKoebBeloeb.Nullable = true;
            this.Tbx_MomsEUKoebBeloeb.NullText = "0";
            this.Tbx_MomsEUKoebBeloeb.PromptChar = ' ';
            this.Tbx_MomsEUKoebBeloeb.Size = new System.Drawing.Size(105, 30);
            this.Tbx_MomsEUKoebBeloeb.TabIndex = 30;
            this.Tbx_MomsEUKoebBeloeb.UseAppStyling = false;
            this.Tbx_MomsEUKoebBeloeb.ValueChanged += new System.EventHandler(this.AmountTbx_ValueChanged);
            // 
            // ultraPanel4
            // 
            appearance39.BackColor = System.Drawing.Color.White;
            this.ultraPanel4.Appearance = appearance39;
            // 
            // ultraPanel4.ClientArea
            // 
            this.ultraPanel4.ClientArea.Controls.Add(this.Tbx_MomsEUYdelserBeloeb);
            this.ultraPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel4.Location = new System.Drawing.Point(500, 263);
            this.ultraPanel4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraPanel4.Name = "ultraPanel4";
            this.ultraPanel4.Size = new System.Drawing.Size(150, 34);
            this.ultraPanel4.TabIndex = 91;
            // 
            // Tbx_MomsEUYdelserBeloeb.Appearance
            // 
            appearance73.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Tbx_MomsEUYdelserBeloeb.Appearance = appearance73;
            this.Tbx_MomsEUYdelserBeloeb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Tbx_MomsEUYdelserBeloeb.AutoSize = false;
            this.Tbx_MomsEUYdelserBeloeb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Tbx_MomsEUYdelserBeloeb.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tbx_MomsEUYdelserBeloeb.Location = new System.Drawing.Point(42, 3);
            this.Tbx_MomsEUYdelserBeloeb.MaskInput = "{LOC}nn,nnn,nnn";
            this.Tbx_MomsEUYdelserBeloeb.MinValue = -2147483647;
            this.Tbx_MomsEUYdelserBeloeb.Name = "Tbx_MomsEUYdelserBeloeb";
            this.Tbx_MomsEUYdelserBeloeb.Nullable = true;
            this.Tbx_MomsEUYdelserBeloeb.NullText = "0";
            this.Tbx_MomsEUYdelserBeloeb.PromptChar = ' ';
            this.Tbx_MomsEUYdelserBeloeb.Size = new System.Drawing.Size(105, 30);
            this.Tbx_MomsEUYdelserBeloeb.TabIndex = 40;
            this.Tbx_MomsEUYdelserBeloeb.UseAppStyling = false;
            this.Tbx_MomsEUYdelserBeloeb.ValueChanged += new System.EventHandler(this.AmountTbx_ValueChanged);
            // 
            // ultraPanel5
            // 
            appearance40.BackColor = System.Drawing.Color.White;
            this.ultraPanel5.Appearance = appearance40;
            // 
            // ultraPanel5.ClientArea
            // 
            this.ultraPanel5.ClientArea.Controls.Add(this.Tbx_EUKoebBeloeb);
            this.ultraPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel5.Location = new System.Drawing.Point(500, 303);
            this.ultraPanel5.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraPanel5.Name = "ultraPanel5";
            this.ultraPanel5.Size = new System.Drawing.Size(150, 34);
            this.ultraPanel5.TabIndex = 92;
            // 
            // Tbx_EUKoebBeloeb.Appearance
            // 
            appearance74.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Tbx_EUKoebBeloeb.Appearance = appearance74;
            this.Tbx_EUKoebBeloeb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Tbx_EUKoebBeloeb.AutoSize = false;
            this.Tbx_EUKoebBeloeb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Tbx_EUKoebBeloeb.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tbx_EUKoebBeloeb.Location = new System.Drawing.Point(42, 3);
            this.Tbx_EUKoebBeloeb.MaskInput = "{LOC}nn,nnn,nnn";
            this.Tbx_EUKoebBeloeb.MinValue = -2147483647;
            this.Tbx_EUKoebBeloeb.Name = "Tbx_EUKoebBeloeb";
            this.Tbx_EUKoebBeloeb.Nullable = true;
            this.Tbx_EUKoebBeloeb.NullText = "0";
            this.Tbx_EUKoebBeloeb.PromptChar = ' ';
            this.Tbx_EUKoebBeloeb.Size = new System.Drawing.Size(105, 30);
            this.Tbx_EUKoebBeloeb.TabIndex = 50;
            this.Tbx_EUKoebBeloeb.UseAppStyling = false;
            this.Tbx_EUKoebBeloeb.ValueChanged += new System.EventHandler(this.AmountTbx_ValueChanged);
            // 
            // ultraPanel6
            // 
            appearance41.BackColor = System.Drawing.Color.White;
            this.ultraPanel6.Appearance = appearance41;
            // 
            // ultraPanel6.ClientArea
            // 
            this.ultraPanel6.ClientArea.Controls.Add(this.Tbx_EUKoebYdelseBeloeb);
            this.ultraPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel6.Location = new System.Drawing.Point(500, 343);
            this.ultraPanel6.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraPanel6.Name = "ultraPanel6";
            this.ultraPanel6.Size = new System.Drawing.Size(150, 34);
            this.ultraPanel6.TabIndex = 93;
            // 
            // Tbx_EUKoebYdelseBeloeb.Appearance
            // 
            appearance75.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Tbx_EUKoebYdelseBeloeb.Appearance = appearance75;
            this.Tbx_EUKoebYdelseBeloeb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Tbx_EUKoebYdelseBeloeb.AutoSize = false;
            this.Tbx_EUKoebYdelseBeloeb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Tbx_EUKoebYdelseBeloeb.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tbx_EUKoebYdelseBeloeb.Location = new System.Drawing.Point(42, 3);
            this.Tbx_EUKoebYdelseBeloeb.MaskInput = "{LOC}nn,nnn,nnn";
            this.Tbx_EUKoebYdelseBeloeb.MinValue = -2147483647;
            this.Tbx_EUKoebYdelseBeloeb.Name = "Tbx_EUKoebYdelseBeloeb";
            this.Tbx_EUKoebYdelseBeloeb.Nullable = true;
            this.Tbx_EUKoebYdelseBeloeb.NullText = "0";
            this.Tbx_EUKoebYdelseBeloeb.PromptChar = ' ';
            this.Tbx_EUKoebYdelseBeloeb.Size = new System.Drawing.Size(105, 30);
            this.Tbx_EUKoebYdelseBeloeb.TabIndex = 60;
            this.Tbx_EUKoebYdelseBeloeb.UseAppStyling = false;
            this.Tbx_EUKoebYdelseBeloeb.ValueChanged += new System.EventHandler(this.AmountTbx_ValueChanged);
            // 
            // ultraPanel7
            // 
            appearance37.BackColor = System.Drawing.Color.White;
            this.ultraPanel7.Appearance = appearance37;
            // 
            // ultraPanel7.ClientArea
            // 
            this.ultraPanel7.ClientArea.Controls.Add(this.Tbx_EUSalgBeloebVarerBeloeb);
            this.ultraPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel7.Location = new System.Drawing.Point(500, 383);
            this.ultraPanel7.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraPanel7.Name = "ultraPanel7";
            this.ultraPanel7.Size = new System.Drawing.Size(150, 34);
            this.ultraPanel7.TabIndex = 94;
            // 
            // Tbx_EUSalgBeloebVarerBeloeb.Appearance
            // 
            appearance76.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Tbx_EUSalgBeloebVarerBeloeb.Appearance = appearance76;
            this.Tbx_EUSalgBeloebVarerBeloeb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Tbx_EUSalgBeloebVarerBeloeb.AutoSize = false;
            this.Tbx_EUSalgBeloebVarerBeloeb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Tbx_EUSalgBeloebVarerBeloeb.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tbx_EUSalgBeloebVarerBeloeb.Location = new System.Drawing.Point(42, 3);
            this.Tbx_EUSalgBeloebVarerBeloeb.MaskInput = "{LOC}nn,nnn,nnn";
            this.Tbx_EUSalgBeloebVarerBeloeb.MinValue = -2147483647;
            this.Tbx_EUSalgBeloebVarerBeloeb.Name = "Tbx_EUSalgBeloebVarerBeloeb";
            this.Tbx_EUSalgBeloebVarerBeloeb.Nullable = true;
            this.Tbx_EUSalgBeloebVarerBeloeb.NullText = "0";
            this.Tbx_EUSalgBeloebVarerBeloeb.PromptChar = ' ';
            this.Tbx_EUSalgBeloebVarerBeloeb.Size = new System.Drawing.Size(105, 30);
            this.Tbx_EUSalgBeloebVarerBeloeb.TabIndex = 70;
            this.Tbx_EUSalgBeloebVarerBeloeb.UseAppStyling = false;
            this.Tbx_EUSalgBeloebVarerBeloeb.ValueChanged += new System.EventHandler(this.AmountTbx_ValueChanged);
            // 
            // ultraPanel8
            // 
            appearance43.BackColor = System.Drawing.Color.White;
            this.ultraPanel8.Appearance = appearance43;
            // 
            // ultraPanel8.ClientArea
            // 
            this.ultraPanel8.ClientArea.Controls.Add(this.Tbx_IkkeEUSalgBeloebVarerBeloeb);
            this.ultraPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel8.Location = new System.Drawing.Point(500, 423);
            this.ultraPanel8.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraPanel8.Name = "ultraPanel8";
            this.ultraPanel8.Size = new System.Drawing.Size(150, 34);
            this.ultraPanel8.TabIndex = 95;
            // 
            // Tbx_IkkeEUSalgBeloebVarerBeloeb.Appearance
            // 
            appearance77.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Tbx_IkkeEUSalgBeloebVarerBeloeb.Appearance = appearance77;
            this.Tbx_IkkeEUSalgBeloebVarerBeloeb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Tbx_IkkeEUSalgBeloebVarerBeloeb.AutoSize = false;
            this.Tbx_IkkeEUSalgBeloebVarerBeloeb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Tbx_IkkeEUSalgBeloebVarerBeloeb.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tbx_IkkeEUSalgBeloebVarerBeloeb.Location = new System.Drawing.Point(42, 3);
            this.Tbx_IkkeEUSalgBeloebVarerBeloeb.MaskInput = "{LOC}nn,nnn,nnn";
            this.Tbx_IkkeEUSalgBeloebVarerBeloeb.MinValue = -2147483647;
            this.Tbx_IkkeEUSalgBeloebVarerBeloeb.Name = "Tbx_IkkeEUSalgBeloebVarerBeloeb";
            this.Tbx_IkkeEUSalgBeloebVarerBeloeb.Nullable = true;
            this.Tbx_IkkeEUSalgBeloebVarerBeloeb.NullText = "0";
            this.Tbx_IkkeEUSalgBeloebVarerBeloeb.PromptChar = ' ';
            this.Tbx_IkkeEUSalgBeloebVarerBeloeb.Size = new System.Drawing.Size(105, 30);
            this.Tbx_IkkeEUSalgBeloebVarerBeloeb.TabIndex = 80;
            this.Tbx_IkkeEUSalgBeloebVarerBeloeb.UseAppStyling = false;
            this.Tbx_IkkeEUSalgBeloebVarerBeloeb.ValueChanged += new System.EventHandler(this.AmountTbx_ValueChanged);
            // 
            // ultraPanel9
            // 
            appearance44.BackColor = System.Drawing.Color.White;
            this.ultraPanel9.Appearance = appearance44;
            // 
            // ultraPanel9.ClientArea
            // 
            this.ultraPanel9.ClientArea.Controls.Add(this.Tbx_EUSalgYdelseBeloeb);
            this.ultraPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel9.Location = new System.Drawing.Point(500, 463);
            this.ultraPanel9.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraPanel9.Name = "ultraPanel9";
            this.ultraPanel9.Size = new System.Drawing.Size(150, 34);
            this.ultraPanel9.TabIndex = 96;
            // 
            // Tbx_EUSalgYdelseBeloeb.Appearance
            // 
            appearance78.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Tbx_EUSalgYdelseBeloeb.Appearance = appearance78;
            this.Tbx_EUSalgYdelseBeloeb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Tbx_EUSalgYdelseBeloeb.AutoSize = false;
            this.Tbx_EUSalgYdelseBeloeb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Tbx_EUSalgYdelseBeloeb.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tbx_EUSalgYdelseBeloeb.Location = new System.Drawing.Point(42, 3);
            this.Tbx_EUSalgYdelseBeloeb.MaskInput = "{LOC}nn,nnn,nnn";
            this.Tbx_EUSalgYdelseBeloeb.MinValue = -2147483647;
            this.Tbx_EUSalgYdelseBeloeb.Name = "Tbx_EUSalgYdelseBeloeb";
            this.Tbx_EUSalgYdelseBeloeb.Nullable = true;
            this.Tbx_EUSalgYdelseBeloeb.NullText = "0";
            this.Tbx_EUSalgYdelseBeloeb.PromptChar = ' ';
            this.Tbx_EUSalgYdelseBeloeb.Size = new System.Drawing.Size(105, 30);
            this.Tbx_EUSalgYdelseBeloeb.TabIndex = 90;
            this.Tbx_EUSalgYdelseBeloeb.UseAppStyling = false;
            this.Tbx_EUSalgYdelseBeloeb.ValueChanged += new System.EventHandler(this.AmountTbx_ValueChanged);
            // 
            // ultraPanel10
            // 
            appearance45.BackColor = System.Drawing.Color.White;
            this.ultraPanel10.Appearance = appearance45;
            // 
            // ultraPanel10.ClientArea
            // 
            this.ultraPanel10.ClientArea.Controls.Add(this.Tbx_EksportOmsaetningBeloeb);
            this.ultraPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel10.Location = new System.Drawing.Point(500, 503);
            this.ultraPanel10.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraPanel10.Name = "ultraPanel10";
            this.ultraPanel10.Size = new System.Drawing.Size(150, 34);
            this.ultraPanel10.TabIndex = 97;
            // 
            // Tbx_EksportOmsaetningBeloeb.Appearance
            // 
            appearance79.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Tbx_EksportOmsaetningBeloeb.Appearance = appearance79;
            this.Tbx_EksportOmsaetningBeloeb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Tbx_EksportOmsaetningBeloeb.AutoSize = false;
            this.Tbx_EksportOmsaetningBeloeb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Tbx_EksportOmsaetningBeloeb.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tbx_EksportOmsaetningBeloeb.Location = new System.Drawing.Point(42, 3);
            this.Tbx_EksportOmsaetningBeloeb.MaskInput = "{LOC}nn,nnn,nnn";
            this.Tbx_EksportOmsaetningBeloeb.MinValue = -2147483647;
            this.Tbx_EksportOmsaetningBeloeb.Name = "Tbx_EksportOmsaetningBeloeb";
            this.Tbx_EksportOmsaetningBeloeb.Nullable = true;
            this.Tbx_EksportOmsaetningBeloeb.NullText = "0";
            this.Tbx_EksportOmsaetningBeloeb.PromptChar = ' ';
            this.Tbx_EksportOmsaetningBeloeb.Size = new System.Drawing.Size(105, 30);
            this.Tbx_EksportOmsaetningBeloeb.TabIndex = 100;
            this.Tbx_EksportOmsaetningBeloeb.UseAppStyling = false;
            this.Tbx_EksportOmsaetningBeloeb.ValueChanged += new System.EventHandler(this.AmountTbx_ValueChanged);
            // 
            // ultraPanel12
            // 
            appearance46.BackColor = System.Drawing.Color.White;
            this.ultraPanel12.Appearance = appearance46;
            // 
            // ultraPanel12.ClientArea
            // 
            this.ultraPanel12.ClientArea.Controls.Add(this.Tbx_ElAfgiftBeloeb);
            this.ultraPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel12.Location = new System.Drawing.Point(500, 623);
            this.ultraPanel12.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraPanel12.Name = "ultraPanel12";
            this.ultraPanel12.Size = new System.Drawing.Size(150, 34);
            this.ultraPanel12.TabIndex = 99;
            // 
            // Tbx_ElAfgiftBeloeb.Appearance
            // 
            appearance80.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Tbx_ElAfgiftBeloeb.Appearance = appearance80;
            this.Tbx_ElAfgiftBeloeb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Tbx_ElAfgiftBeloeb.AutoSize = false;
            this.Tbx_ElAfgiftBeloeb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Tbx_ElAfgiftBeloeb.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tbx_ElAfgiftBeloeb.Location = new System.Drawing.Point(42, 3);
            this.Tbx_ElAfgiftBeloeb.MaskInput = "{LOC}nn,nnn,nnn";
            this.Tbx_ElAfgiftBeloeb.MinValue = -2147483647;
            this.Tbx_ElAfgiftBeloeb.Name = "Tbx_ElAfgiftBeloeb";
            this.Tbx_ElAfgiftBeloeb.Nullable = true;
            this.Tbx_ElAfgiftBeloeb.NullText = "0";
            this.Tbx_ElAfgiftBeloeb.PromptChar = ' ';
            this.Tbx_ElAfgiftBeloeb.Size = new System.Drawing.Size(105, 30);
            this.Tbx_ElAfgiftBeloeb.TabIndex = 120;
            this.Tbx_ElAfgiftBeloeb.UseAppStyling = false;
            this.Tbx_ElAfgiftBeloeb.ValueChanged += new System.EventHandler(this.AmountTbx_ValueChanged);
            // 
            // ultraPanel13
            // 
            appearance81.BackColor = System.Drawing.Color.White;
            this.ultraPanel13.Appearance = appearance81;
            // 
            // ultraPanel13.ClientArea
            // 
            this.ultraPanel13.ClientArea.Controls.Add(this.Tbx_GasAfgiftBeloeb);
            this.ultraPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel13.Location = new System.Drawing.Point(500, 663);
            this.ultraPanel13.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraPanel13.Name = "ultraPanel13";
            this.ultraPanel13.Size = new System.Drawing.Size(150, 34);
            this.ultraPanel13.TabIndex = 100;
            // 
            // Tbx_GasAfgiftBeloeb.Appearance
            // 
            appearance82.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Tbx_GasAfgiftBeloeb.Appearance = appearance82;
            this.Tbx_GasAfgiftBeloeb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Tbx_GasAfgiftBeloeb.AutoSize = false;
            this.Tbx_GasAfgiftBeloeb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Tbx_GasAfgiftBeloeb.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tbx_GasAfgiftBeloeb.Location = new System.Drawing.Point(42, 3);
            this.Tbx_GasAfgiftBeloeb.MaskInput = "{LOC}nn,nnn,nnn";
            this.Tbx_GasAfgiftBeloeb.MinValue = -2147483647;
            this.Tbx_GasAfgiftBeloeb.Name = "Tbx_GasAfgiftBeloeb";
            this.Tbx_GasAfgiftBeloeb.Nullable = true;
            this.Tbx_GasAfgiftBeloeb.NullText = "0";
            this.Tbx_GasAfgiftBeloeb.PromptChar = ' ';
            this.Tbx_GasAfgiftBeloeb.Size = new System.Drawing.Size(105, 30);
            this.Tbx_GasAfgiftBeloeb.TabIndex = 130;
            this.Tbx_GasAfgiftBeloeb.UseAppStyling = false;
            this.Tbx_GasAfgiftBeloeb.ValueChanged += new System.EventHandler(this.AmountTbx_ValueChanged);
            // 
            // ultraPanel14
            // 
            appearance83.BackColor = System.Drawing.Color.White;
            this.ultraPanel14.Appearance = appearance83;
            // 
            // ultraPanel14.ClientArea
            // 
            this.ultraPanel14.ClientArea.Controls.Add(this.Tbx_KulAfgiftBeloeb);
            this.ultraPanel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel14.Location = new System.Drawing.Point(500, 703);
            this.ultraPanel14.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraPanel14.Name = "ultraPanel14";
            this.ultraPanel14.Size = new System.Drawing.Size(150, 34);
            this.ultraPanel14.TabIndex = 101;
            // 
            // Tbx_KulAfgiftBeloeb.Appearance
            // 
            appearance84.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Tbx_KulAfgiftBeloeb.Appearance = appearance84;
            this.Tbx_KulAfgiftBeloeb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Tbx_KulAfgiftBeloeb.AutoSize = false;
            this.Tbx_KulAfgiftBeloeb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Tbx_KulAfgiftBeloeb.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tbx_KulAfgiftBeloeb.Location = new System.Drawing.Point(42, 3);
            this.Tbx_KulAfgiftBeloeb.MaskInput = "{LOC}nn,nnn,nnn";
            this.Tbx_KulAfgiftBeloeb.MinValue = -2147483647;
            this.Tbx_KulAfgiftBeloeb.Name = "Tbx_KulAfgiftBeloeb";
            this.Tbx_KulAfgiftBeloeb.Nullable = true;
            this.Tbx_KulAfgiftBeloeb.NullText = "0";
            this.Tbx_KulAfgiftBeloeb.PromptChar = ' ';
            this.Tbx_KulAfgiftBeloeb.Size = new System.Drawing.Size(105, 30);
            this.Tbx_KulAfgiftBeloeb.TabIndex = 140;
            this.Tbx_KulAfgiftBeloeb.UseAppStyling = false;
            this.Tbx_KulAfgiftBeloeb.ValueChanged += new System.EventHandler(this.AmountTbx_ValueChanged);
            // 
            // ultraPanel15
            // 
            appearance85.BackColor = System.Drawing.Color.White;
            this.ultraPanel15.Appearance = appearance85;
            // 
            // ultraPanel15.ClientArea
            // 
            this.ultraPanel15.ClientArea.Controls.Add(this.Tbx_CO2AfgiftBeloeb);
            this.ultraPanel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel15.Location = new System.Drawing.Point(500, 743);
            this.ultraPanel15.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraPanel15.Name = "ultraPanel15";
            this.ultraPanel15.Size = new System.Drawing.Size(150, 34);
            this.ultraPanel15.TabIndex = 102;
            // 
            // Tbx_CO2AfgiftBeloeb.Appearance
            // 
            appearance86.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Tbx_CO2AfgiftBeloeb.Appearance = appearance86;
            this.Tbx_CO2AfgiftBeloeb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Tbx_CO2AfgiftBeloeb.AutoSize = false;
            this.Tbx_CO2AfgiftBeloeb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Tbx_CO2AfgiftBeloeb.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tbx_CO2AfgiftBeloeb.Location = new System.Drawing.Point(42, 3);
            this.Tbx_CO2AfgiftBeloeb.MaskInput = "{LOC}nn,nnn,nnn";
            this.Tbx_CO2AfgiftBeloeb.MinValue = -2147483647;
            this.Tbx_CO2AfgiftBeloeb.Name = "Tbx_CO2AfgiftBeloeb";
            this.Tbx_CO2AfgiftBeloeb.Nullable = true;
            this.Tbx_CO2AfgiftBeloeb.NullText = "0";
            this.Tbx_CO2AfgiftBeloeb.PromptChar = ' ';
            this.Tbx_CO2AfgiftBeloeb.Size = new System.Drawing.Size(105, 30);
            this.Tbx_CO2AfgiftBeloeb.TabIndex = 150;
            this.Tbx_CO2AfgiftBeloeb.UseAppStyling = false;
            this.Tbx_CO2AfgiftBeloeb.ValueChanged += new System.EventHandler(this.AmountTbx_ValueChanged);
            // 
            // ultraPanel16
            // 
            appearance87.BackColor = System.Drawing.Color.White;
            this.ultraPanel16.Appearance = appearance87;
            // 
            // ultraPanel16.ClientArea
            // 
            this.ultraPanel16.ClientArea.Controls.Add(this.Tbx_VandAfgiftBeloeb);
            this.ultraPanel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel16.Location = new System.Drawing.Point(500, 783);
            this.ultraPanel16.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraPanel16.Name = "ultraPanel16";
            this.ultraPanel16.Size = new System.Drawing.Size(150, 34);
            this.ultraPanel16.TabIndex = 103;
            // 
            // Tbx_VandAfgiftBeloeb.Appearance
            // 
            appearance88.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Tbx_VandAfgiftBeloeb.Appearance = appearance88;
            this.Tbx_VandAfgiftBeloeb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Tbx_VandAfgiftBeloeb.AutoSize = false;
            this.Tbx_VandAfgiftBeloeb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Tbx_VandAfgiftBeloeb.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tbx_VandAfgiftBeloeb.Location = new System.Drawing.Point(42, 3);
            this.Tbx_VandAfgiftBeloeb.MaskInput = "{LOC}nn,nnn,nnn";
            this.Tbx_VandAfgiftBeloeb.MinValue = -2147483647;
            this.Tbx_VandAfgiftBeloeb.Name = "Tbx_VandAfgiftBeloeb";
            this.Tbx_VandAfgiftBeloeb.Nullable = true;
            this.Tbx_VandAfgiftBeloeb.NullText = "0";
            this.Tbx_VandAfgiftBeloeb.PromptChar = ' ';
            this.Tbx_VandAfgiftBeloeb.Size = new System.Drawing.Size(105, 30);
            this.Tbx_VandAfgiftBeloeb.TabIndex = 160;
            this.Tbx_VandAfgiftBeloeb.UseAppStyling = false;
            this.Tbx_VandAfgiftBeloeb.ValueChanged += new System.EventHandler(this.AmountTbx_ValueChanged);
            // 
            // ultraPanel18
            // 
            appearance89.BackColor = System.Drawing.Color.White;
            this.ultraPanel18.Appearance = appearance89;
            // 
            // ultraPanel18.ClientArea
            // 
            this.ultraPanel18.ClientArea.Controls.Add(this.Tbx_AfgiftTilsvarBeloeb);
            this.ultraPanel18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel18.Location = new System.Drawing.Point(500, 863);
            this.ultraPanel18.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraPanel18.Name = "ultraPanel18";
            this.ultraPanel18.Size = new System.Drawing.Size(150, 34);
            this.ultraPanel18.TabIndex = 105;
            // 
            // Tbx_AfgiftTilsvarBeloeb.Appearance
            // 
            appearance90.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Tbx_AfgiftTilsvarBeloeb.Appearance = appearance90;
            this.Tbx_AfgiftTilsvarBeloeb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Tbx_AfgiftTilsvarBeloeb.AutoSize = false;
            this.Tbx_AfgiftTilsvarBeloeb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Tbx_AfgiftTilsvarBeloeb.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tbx_AfgiftTilsvarBeloeb.Location = new System.Drawing.Point(42, 3);
            this.Tbx_AfgiftTilsvarBeloeb.MaskInput = "{LOC}nn,nnn,nnn";
            this.Tbx_AfgiftTilsvarBeloeb.MinValue = -2147483647;
            this.Tbx_AfgiftTilsvarBeloeb.Name = "Tbx_AfgiftTilsvarBeloeb";
            this.Tbx_AfgiftTilsvarBeloeb.Nullable = true;
            this.Tbx_AfgiftTilsvarBeloeb.NullText = "0";
            this.Tbx_AfgiftTilsvarBeloeb.PromptChar = ' ';
            this.Tbx_AfgiftTilsvarBeloeb.Size = new System.Drawing.Size(105, 30);
            this.Tbx_AfgiftTilsvarBeloeb.TabIndex = 180;
            this.Tbx_AfgiftTilsvarBeloeb.UseAppStyling = false;
            this.Tbx_AfgiftTilsvarBeloeb.ValueChanged += new System.EventHandler(this.AmountTbx_ValueChanged);
            // 
            // ultraPanel11
            // 
            appearance92.BackColor = System.Drawing.Color.White;
            this.ultraPanel11.Appearance = appearance92;
            // 
            // ultraPanel11.ClientArea
            // 
            this.ultraPanel11.ClientArea.Controls.Add(this.Tbx_OlieAfgiftBeloeb);
            this.ultraPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel11.Location = new System.Drawing.Point(500, 583);
            this.ultraPanel11.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraPanel11.Name = "ultraPanel11";
            this.ultraPanel11.Size = new System.Drawing.Size(150, 34);
            this.ultraPanel11.TabIndex = 98;
            // 
            // Tbx_OlieAfgiftBeloeb.Appearance
            // 
            appearance91.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Tbx_OlieAfgiftBeloeb.Appearance = appearance91;
            this.Tbx_OlieAfgiftBeloeb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Tbx_OlieAfgiftBeloeb.AutoSize = false;
            this.Tbx_OlieAfgiftBeloeb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Tbx_OlieAfgiftBeloeb.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tbx_OlieAfgiftBeloeb.Location = new System.Drawing.Point(42, 3);
            this.Tbx_OlieAfgiftBeloeb.MaskInput = "{LOC}nn,nnn,nnn";
            this.Tbx_OlieAfgiftBeloeb.MinValue = -2147483647;
            this.Tbx_OlieAfgiftBeloeb.Name = "Tbx_OlieAfgiftBeloeb";
            this.Tbx_OlieAfgiftBeloeb.Nullable = true;
            this.Tbx_OlieAfgiftBeloeb.NullText = "0";
            this.Tbx_OlieAfgiftBeloeb.PromptChar = ' ';
            this.Tbx_OlieAfgiftBeloeb.Size = new System.Drawing.Size(105, 30);
            this.Tbx_OlieAfgiftBeloeb.TabIndex = 110;
            this.Tbx_OlieAfgiftBeloeb.UseAppStyling = false;
            this.Tbx_OlieAfgiftBeloeb.ValueChanged += new System.EventHandler(this.AmountTbx_ValueChanged);
            // 
            // ultraLabel65
            // 
            appearance93.TextHAlignAsString = "Right";
            appearance93.TextVAlignAsString = "Middle";
            this.ultraLabel65.Appearance = appearance93;
            this.ultraLabel65.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel65.Location = new System.Drawing.Point(503, 583);
            this.ultraLabel65.Name = "ultraLabel65";
            this.ultraLabel65.Size = new System.Drawing.Size(1, 34);
            this.ultraLabel65.TabIndex = 64;
            this.ultraLabel65.Text = "0,00";
            this.ultraLabel65.Visible = false;
            // 
            // ultraPanel20
            // 
            appearance94.BackColor = System.Drawing.Color.White;
            this.ultraPanel20.Appearance = appearance94;
            this.ultraPanel20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel20.Location = new System.Drawing.Point(500, 40);
            this.ultraPanel20.Margin = new System.Windows.Forms.Padding(0);
            this.ultraPanel20.Name = "ultraPanel20";
            this.ultraPanel20.Size = new System.Drawing.Size(150, 20);
            this.ultraPanel20.TabIndex = 108;
            // 
            // ultraPanel17
            // 
            appearance95.BackColor = System.Drawing.Color.White;
            this.ultraPanel17.Appearance = appearance95;
            this.ultraPanel17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel17.Location = new System.Drawing.Point(650, 0);
            this.ultraPanel17.Margin = new System.Windows.Forms.Padding(0);
            this.ultraPanel17.Name = "ultraPanel17";
            this.ultraPanel17.Size = new System.Drawing.Size(200, 40);
            this.ultraPanel17.TabIndex = 109;
            // 
            // ultraPanel21
            // 
            appearance96.BackColor = System.Drawing.Color.White;
            this.ultraPanel21.Appearance = appearance96;
            this.ultraPanel21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel21.Location = new System.Drawing.Point(650, 40);
            this.ultraPanel21.Margin = new System.Windows.Forms.Padding(0);
            this.ultraPanel21.Name = "ultraPanel21";
            this.ultraPanel21.Size = new System.Drawing.Size(200, 20);
            this.ultraPanel21.TabIndex = 110;
            // 
            // ultraPanel22
            // 
            appearance97.BackColor = System.Drawing.Color.White;
            this.ultraPanel22.Appearance = appearance97;
            this.ultraPanel22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel22.Location = new System.Drawing.Point(650, 103);
            this.ultraPanel22.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraPanel22.Name = "ultraPanel22";
            this.ultraPanel22.Size = new System.Drawing.Size(200, 34);
            this.ultraPanel22.TabIndex = 111;
            // 
            // ultraPanel23
            // 
            appearance98.BackColor = System.Drawing.Color.White;
            this.ultraPanel23.Appearance = appearance98;
            this.ultraPanel23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel23.Location = new System.Drawing.Point(650, 143);
            this.ultraPanel23.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraPanel23.Name = "ultraPanel23";
            this.ultraPanel23.Size = new System.Drawing.Size(200, 34);
            this.ultraPanel23.TabIndex = 112;
            // 
            // ultraPanel24
            // 
            appearance99.BackColor = System.Drawing.Color.White;
            this.ultraPanel24.Appearance = appearance99;
            this.ultraPanel24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel24.Location = new System.Drawing.Point(650, 223);
            this.ultraPanel24.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraPanel24.Name = "ultraPanel24";
            this.ultraPanel24.Size = new System.Drawing.Size(200, 34);
            this.ultraPanel24.TabIndex = 113;
            // 
            // ultraPanel25
            // 
            appearance100.BackColor = System.Drawing.Color.White;
            this.ultraPanel25.Appearance = appearance100;
            this.ultraPanel25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel25.Location = new System.Drawing.Point(650, 263);
            this.ultraPanel25.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraPanel25.Name = "ultraPanel25";
            this.ultraPanel25.Size = new System.Drawing.Size(200, 34);
            this.ultraPanel25.TabIndex = 114;
            // 
            // ultraPanel26
            // 
            appearance101.BackColor = System.Drawing.Color.White;
            this.ultraPanel26.Appearance = appearance101;
            this.ultraPanel26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel26.Location = new System.Drawing.Point(650, 303);
            this.ultraPanel26.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraPanel26.Name = "ultraPanel26";
            this.ultraPanel26.Size = new System.Drawing.Size(200, 34);
            this.ultraPanel26.TabIndex = 115;
            // 
            // ultraPanel27
            // 
            appearance102.BackColor = System.Drawing.Color.White;
            this.ultraPanel27.Appearance = appearance102;
            this.ultraPanel27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel27.Location = new System.Drawing.Point(650, 343);
            this.ultraPanel27.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraPanel27.Name = "ultraPanel27";
            this.ultraPanel27.Size = new System.Drawing.Size(200, 34);
            this.ultraPanel27.TabIndex = 116;
            // 
            // ultraPanel28
            // 
            appearance103.BackColor = System.Drawing.Color.White;
            this.ultraPanel28.Appearance = appearance103;
            this.ultraPanel28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel28.Location = new System.Drawing.Point(650, 383);
            this.ultraPanel28.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraPanel28.Name = "ultraPanel28";
            this.ultraPanel28.Size = new System.Drawing.Size(200, 34);
            this.ultraPanel28.TabIndex = 117;
            // 
            // ultraPanel29
            // 
            appearance104.BackColor = System.Drawing.Color.White;
            this.ultraPanel29.Appearance = appearance104;
            this.ultraPanel29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel29.Location = new System.Drawing.Point(650, 423);
            this.ultraPanel29.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraPanel29.Name = "ultraPanel29";
            this.ultraPanel29.Size = new System.Drawing.Size(200, 34);
            this.ultraPanel29.TabIndex = 118;
            // 
            // ultraPanel30
            // 
            appearance105.BackColor = System.Drawing.Color.White;
            this.ultraPanel30.Appearance = appearance105;
            this.ultraPanel30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel30.Location = new System.Drawing.Point(650, 463);
            this.ultraPanel30.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraPanel30.Name = "ultraPanel30";
            this.ultraPanel30.Size = new System.Drawing.Size(200, 34);
            this.ultraPanel30.TabIndex = 119;
            // 
            // ultraPanel31
            // 
            appearance106.BackColor = System.Drawing.Color.White;
            this.ultraPanel31.Appearance = appearance106;
            this.ultraPanel31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel31.Location = new System.Drawing.Point(650, 503);
            this.ultraPanel31.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraPanel31.Name = "ultraPanel31";
            this.ultraPanel31.Size = new System.Drawing.Size(200, 34);
            this.ultraPanel31.TabIndex = 120;
            // 
            // ultraPanel32
            // 
            appearance107.BackColor = System.Drawing.Color.White;
            this.ultraPanel32.Appearance = appearance107;
            this.ultraPanel32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel32.Location = new System.Drawing.Point(650, 583);
            this.ultraPanel32.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraPanel32.Name = "ultraPanel32";
            this.ultraPanel32.Size = new System.Drawing.Size(200, 34);
            this.ultraPanel32.TabIndex = 121;
            // 
            // ultraPanel33
            // 
            appearance108.BackColor = System.Drawing.Color.White;
            this.ultraPanel33.Appearance = appearance108;
            this.ultraPanel33.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel33.Location = new System.Drawing.Point(650, 623);
            this.ultraPanel33.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraPanel33.Name = "ultraPanel33";
            this.ultraPanel33.Size = new System.Drawing.Size(200, 34);
            this.ultraPanel33.TabIndex = 122;
            // 
            // ultraPanel34
            // 
            appearance109.BackColor = System.Drawing.Color.White;
            this.ultraPanel34.Appearance = appearance109;
            this.ultraPanel34.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel34.Location = new System.Drawing.Point(650, 663);
            this.ultraPanel34.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraPanel34.Name = "ultraPanel34";
            this.ultraPanel34.Size = new System.Drawing.Size(200, 34);
            this.ultraPanel34.TabIndex = 123;
            // 
            // ultraPanel35
            // 
            appearance110.BackColor = System.Drawing.Color.White;
            this.ultraPanel35.Appearance = appearance110;
            this.ultraPanel35.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel35.Location = new System.Drawing.Point(650, 703);
            this.ultraPanel35.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraPanel35.Name = "ultraPanel35";
            this.ultraPanel35.Size = new System.Drawing.Size(200, 34);
            this.ultraPanel35.TabIndex = 124;
            // 
            // ultraPanel36
            // 
            appearance51.BackColor = System.Drawing.Color.White;
            this.ultraPanel36.Appearance = appearance51;
            this.ultraPanel36.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel36.Location = new System.Drawing.Point(650, 743);
            this.ultraPanel36.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraPanel36.Name = "ultraPanel36";
            this.ultraPanel36.Size = new System.Drawing.Size(200, 34);
            this.ultraPanel36.TabIndex = 125;
            // 
            // ultraPanel37
            // 
            appearance111.BackColor = System.Drawing.Color.White;
            this.ultraPanel37.Appearance = appearance111;
            this.ultraPanel37.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel37.Location = new System.Drawing.Point(650, 783);
            this.ultraPanel37.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraPanel37.Name = "ultraPanel37";
            this.ultraPanel37.Size = new System.Drawing.Size(200, 34);
            this.ultraPanel37.TabIndex = 126;
            // 
            // ultraPanel38
            // 
            appearance60.BackColor = System.Drawing.Color.White;
            this.ultraPanel38.Appearance = appearance60;
            this.ultraPanel38.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel38.Location = new System.Drawing.Point(650, 863);
            this.ultraPanel38.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ultraPanel38.Name = "ultraPanel38";
            this.ultraPanel38.Size = new System.Drawing.Size(200, 34);
            this.ultraPanel38.TabIndex = 127;
            // 
            // ultraPanel19
            // 
            this.TableLayoutPanel.SetColumnSpan(this.ultraPanel19, 3);
            this.ultraPanel19.Location = new System.Drawing.Point(3, 903);
            this.ultraPanel19.Name = "ultraPanel19";
            this.ultraPanel19.Size = new System.Drawing.Size(494, 69);
            this.ultraPanel19.TabIndex = 107;
            // 
            // ultraPanel39.ClientArea
            // 
            this.ultraPanel39.ClientArea.Controls.Add(this.BtnSend);
            this.ultraPanel39.Location = new System.Drawing.Point(503, 903);
            this.ultraPanel39.Name = "ultraPanel39";
            this.ultraPanel39.Size = new System.Drawing.Size(144, 69);
            this.ultraPanel39.TabIndex = 128;
            // 
            // BtnSend
            // 
            this.BtnSend.Location = new System.Drawing.Point(39, 12);
            this.BtnSend.Name = "BtnSend";
            this.BtnSend.Size = new System.Drawing.Size(105, 48);
            this.BtnSend.TabIndex = 106;
            this.BtnSend.Text = "Indsend";
            this.BtnSend.Click += new System.EventHandler(this.BtnSend_Click);
            // 
            // PnlTop
            // 
            this.PnlTop.ClientArea.Controls.Add(this.GbSelectPeriod);
            this.PnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlTop.Location = new System.Drawing.Point(0, 0);
            this.PnlTop.Name = "PnlTop";
            this.PnlTop.Size = new System.Drawing.Size(690, 115);
            this.PnlTop.TabIndex = 564;
            // 
            // GbSelectPeriod
            // 
            this.GbSelectPeriod.Controls.Add(this.LblDisplayDeadline);
            this.GbSelectPeriod.Controls.Add(this.label4);
            this.GbSelectPeriod.Controls.Add(this.LblDisplayPeriod);
            this.GbSelectPeriod.Controls.Add(this.label1);
            this.GbSelectPeriod.Controls.Add(this.CbVatPeriod);
            this.GbSelectPeriod.Controls.Add(this.LblSelectPeriod);
            this.GbSelectPeriod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GbSelectPeriod.Location = new System.Drawing.Point(0, 0);
            this.GbSelectPeriod.Name = "GbSelectPeriod";
            this.GbSelectPeriod.Size = new System.Drawing.Size(690, 115);
            this.GbSelectPeriod.TabIndex = 10;
            this.GbSelectPeriod.Text = "Vælg periode";
            // 
            // LblDisplayDeadline
            // 
            this.LblDisplayDeadline.Location = new System.Drawing.Point(361, 78);
            this.LblDisplayDeadline.Name = "LblDisplayDeadline";
            this.LblDisplayDeadline.Size = new System.Drawing.Size(226, 13);
            this.LblDisplayDeadline.TabIndex = 5024;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(283, 78);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 13);
            this.label4.TabIndex = 5023;
            this.label4.Text = "Betalingsfrist";
            // 
            // LblDisplayPeriod
            // 
            this.LblDisplayPeriod.Location = new System.Drawing.Point(361, 38);
            this.LblDisplayPeriod.Name = "LblDisplayPeriod";
            this.LblDisplayPeriod.Size = new System.Drawing.Size(226, 13);
            this.LblDisplayPeriod.TabIndex = 5022;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(283, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 5021;
            this.label1.Text = "Periode";
            // 
            // CbVatPeriod
            // 
            appearance22.FontData.SizeInPoints = 14F;
            this.CbVatPeriod.Appearance = appearance22;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbVatPeriod.DisplayLayout.Appearance = appearance2;
            this.CbVatPeriod.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbVatPeriod.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance23.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance23.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance23.BorderColor = System.Drawing.SystemColors.Window;
            this.CbVatPeriod.DisplayLayout.GroupByBox.Appearance = appearance23;
            appearance24.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbVatPeriod.DisplayLayout.GroupByBox.BandLabelAppearance = appearance24;
            this.CbVatPeriod.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance25.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance25.BackColor2 = System.Drawing.SystemColors.Control;
            appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance25.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbVatPeriod.DisplayLayout.GroupByBox.PromptAppearance = appearance25;
            this.CbVatPeriod.DisplayLayout.MaxColScrollRegions = 1;
            this.CbVatPeriod.DisplayLayout.MaxRowScrollRegions = 1;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbVatPeriod.DisplayLayout.Override.ActiveCellAppearance = appearance26;
            appearance61.BackColor = System.Drawing.SystemColors.Highlight;
            appearance61.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbVatPeriod.DisplayLayout.Override.ActiveRowAppearance = appearance61;
            this.CbVatPeriod.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.CbVatPeriod.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance62.BackColor = System.Drawing.SystemColors.Window;
            this.CbVatPeriod.DisplayLayout.Override.CardAreaAppearance = appearance62;
            appearance63.BorderColor = System.Drawing.Color.Silver;
            appearance63.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbVatPeriod.DisplayLayout.Override.CellAppearance = appearance63;
            this.CbVatPeriod.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.CbVatPeriod.DisplayLayout.Override.CellPadding = 0;
            appearance64.BackColor = System.Drawing.SystemColors.Control;
            appearance64.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance64.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance64.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance64.BorderColor = System.Drawing.SystemColors.Window;
            this.CbVatPeriod.DisplayLayout.Override.GroupByRowAppearance = appearance64;
            appearance65.TextHAlignAsString = "Left";
            this.CbVatPeriod.DisplayLayout.Override.HeaderAppearance = appearance65;
            this.CbVatPeriod.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbVatPeriod.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance66.BackColor = System.Drawing.SystemColors.Window;
            appearance66.BorderColor = System.Drawing.Color.Silver;
            this.CbVatPeriod.DisplayLayout.Override.RowAppearance = appearance66;
            this.CbVatPeriod.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance67.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbVatPeriod.DisplayLayout.Override.TemplateAddRowAppearance = appearance67;
            this.CbVatPeriod.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbVatPeriod.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbVatPeriod.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbVatPeriod.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.CbVatPeriod.Location = new System.Drawing.Point(69, 31);
            this.CbVatPeriod.Name = "CbVatPeriod";
            this.CbVatPeriod.Size = new System.Drawing.Size(162, 32);
            this.CbVatPeriod.TabIndex = 5019;
            this.CbVatPeriod.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbVatPeriod_InitializeLayout);
            this.CbVatPeriod.ValueChanged += new System.EventHandler(this.CbVatPeriod_ValueChanged);
            // 
            // LblSelectPeriod
            // 
            this.LblSelectPeriod.AutoSize = true;
            this.LblSelectPeriod.Location = new System.Drawing.Point(6, 42);
            this.LblSelectPeriod.Name = "LblSelectPeriod";
            this.LblSelectPeriod.Size = new System.Drawing.Size(43, 13);
            this.LblSelectPeriod.TabIndex = 5020;
            this.LblSelectPeriod.Text = "Periode";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1309, 787);
            // 
            // _VatDeclarationApi_Toolbars_Dock_Area_Top
            // 
            this._VatDeclarationApi_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._VatDeclarationApi_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._VatDeclarationApi_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._VatDeclarationApi_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._VatDeclarationApi_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._VatDeclarationApi_Toolbars_Dock_Area_Top.Name = "_VatDeclarationApi_Toolbars_Dock_Area_Top";
            this._VatDeclarationApi_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1329, 55);
            this._VatDeclarationApi_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MaxWidth = 1;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MinWidth = 1;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _VatDeclarationApi_Toolbars_Dock_Area_Bottom
            // 
            this._VatDeclarationApi_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._VatDeclarationApi_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._VatDeclarationApi_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._VatDeclarationApi_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._VatDeclarationApi_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._VatDeclarationApi_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 868);
            this._VatDeclarationApi_Toolbars_Dock_Area_Bottom.Name = "_VatDeclarationApi_Toolbars_Dock_Area_Bottom";
            this._VatDeclarationApi_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1329, 8);
            this._VatDeclarationApi_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _VatDeclarationApi_Toolbars_Dock_Area_Left
            // 
            this._VatDeclarationApi_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._VatDeclarationApi_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._VatDeclarationApi_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._VatDeclarationApi_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._VatDeclarationApi_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._VatDeclarationApi_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._VatDeclarationApi_Toolbars_Dock_Area_Left.Name = "_VatDeclarationApi_Toolbars_Dock_Area_Left";
            this._VatDeclarationApi_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 813);
            this._VatDeclarationApi_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _VatDeclarationApi_Toolbars_Dock_Area_Right
            // 
            this._VatDeclarationApi_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._VatDeclarationApi_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._VatDeclarationApi_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._VatDeclarationApi_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._VatDeclarationApi_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._VatDeclarationApi_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1321, 55);
            this._VatDeclarationApi_Toolbars_Dock_Area_Right.Name = "_VatDeclarationApi_Toolbars_Dock_Area_Right";
            this._VatDeclarationApi_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 813);
            this._VatDeclarationApi_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // PnlMain.ClientArea
            // 
            this.PnlMain.ClientArea.Controls.Add(this.TabControl);
            this.PnlMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.PnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlMain.Location = new System.Drawing.Point(8, 55);
            this.PnlMain.Name = "PnlMain";
            this.PnlMain.Size = new System.Drawing.Size(1313, 813);
            this.PnlMain.TabIndex = 568;
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.ultraTabPageControl1);
            this.TabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.TabControl.Controls.Add(this.ultraTabPageControl2);
            this.TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControl.Location = new System.Drawing.Point(0, 0);
            this.TabControl.Name = "TabControl";
            this.TabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.TabControl.Size = new System.Drawing.Size(1313, 813);
            this.TabControl.TabIndex = 564;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Indberet moms";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Tidligere indberetninger";
            this.TabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1309, 787);
            // 
            // VatDeclarationApi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1329, 876);
            this.Controls.Add(this.PnlMain);
            this.Controls.Add(this._VatDeclarationApi_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._VatDeclarationApi_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._VatDeclarationApi_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._VatDeclarationApi_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VatDeclarationApi";
            this.Text = "VatDeclarationApi";
            this.Load += new System.EventHandler(this.VatDeclarationApi_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VatDeclarationApi_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxKvitteringID)).EndInit();
            this.PnlTab01.ClientArea.ResumeLayout(false);
            this.PnlTab01.ResumeLayout(false);
            this.PnlFill.ClientArea.ResumeLayout(false);
            this.PnlFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbVatDeclarationApi)).EndInit();
            this.GbVatDeclarationApi.ResumeLayout(false);
            this.GbVatDeclarationApi.PerformLayout();
            this.PnlTableLayoutPanel.ClientArea.ResumeLayout(false);
            this.PnlTableLayoutPanel.ResumeLayout(false);
            this.PnlTableLayoutPanel.PerformLayout();
            this.TableLayoutPanel.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_SalgsMomsBeloeb)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_KoebsMomsBeloeb)).EndInit();
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_MomsEUKoebBeloeb)).EndInit();
            this.ultraPanel4.ClientArea.ResumeLayout(false);
            this.ultraPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_MomsEUYdelserBeloeb)).EndInit();
            this.ultraPanel5.ClientArea.ResumeLayout(false);
            this.ultraPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_EUKoebBeloeb)).EndInit();
            this.ultraPanel6.ClientArea.ResumeLayout(false);
            this.ultraPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_EUKoebYdelseBeloeb)).EndInit();
            this.ultraPanel7.ClientArea.ResumeLayout(false);
            this.ultraPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_EUSalgBeloebVarerBeloeb)).EndInit();
            this.ultraPanel8.ClientArea.ResumeLayout(false);
            this.ultraPanel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_IkkeEUSalgBeloebVarerBeloeb)).EndInit();
            this.ultraPanel9.ClientArea.ResumeLayout(false);
            this.ultraPanel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_EUSalgYdelseBeloeb)).EndInit();
            this.ultraPanel10.ClientArea.ResumeLayout(false);
            this.ultraPanel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_EksportOmsaetningBeloeb)).EndInit();
            this.ultraPanel12.ClientArea.ResumeLayout(false);
            this.ultraPanel12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_ElAfgiftBeloeb)).EndInit();
            this.ultraPanel13.ClientArea.ResumeLayout(false);
            this.ultraPanel13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_GasAfgiftBeloeb)).EndInit();
            this.ultraPanel14.ClientArea.ResumeLayout(false);
            this.ultraPanel14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_KulAfgiftBeloeb)).EndInit();
            this.ultraPanel15.ClientArea.ResumeLayout(false);
            this.ultraPanel15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_CO2AfgiftBeloeb)).EndInit();
            this.ultraPanel16.ClientArea.ResumeLayout(false);
            this.ultraPanel16.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_VandAfgiftBeloeb)).EndInit();
            this.ultraPanel18.ClientArea.ResumeLayout(false);
            this.ultraPanel18.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_AfgiftTilsvarBeloeb)).EndInit();
            this.ultraPanel11.ClientArea.ResumeLayout(false);
            this.ultraPanel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_OlieAfgiftBeloeb)).EndInit();
            this.ultraPanel20.ResumeLayout(false);
            this.ultraPanel17.ResumeLayout(false);
            this.ultraPanel21.ResumeLayout(false);
            this.ultraPanel22.ResumeLayout(false);
            this.ultraPanel23.ResumeLayout(false);
            this.ultraPanel24.ResumeLayout(false);
            this.ultraPanel25.ResumeLayout(false);
            this.ultraPanel26.ResumeLayout(false);
            this.ultraPanel27.ResumeLayout(false);
            this.ultraPanel28.ResumeLayout(false);
            this.ultraPanel29.ResumeLayout(false);
            this.ultraPanel30.ResumeLayout(false);
            this.ultraPanel31.ResumeLayout(false);
            this.ultraPanel32.ResumeLayout(false);
            this.ultraPanel33.ResumeLayout(false);
            this.ultraPanel34.ResumeLayout(false);
            this.ultraPanel35.ResumeLayout(false);
            this.ultraPanel36.ResumeLayout(false);
            this.ultraPanel37.ResumeLayout(false);
            this.ultraPanel38.ResumeLayout(false);
            this.ultraPanel19.ResumeLayout(false);
            this.ultraPanel39.ClientArea.ResumeLayout(false);
            this.ultraPanel39.ResumeLayout(false);
            this.PnlTop.ClientArea.ResumeLayout(false);
            this.PnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbSelectPeriod)).EndInit();
            this.GbSelectPeriod.ResumeLayout(false);
            this.GbSelectPeriod.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbVatPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.PnlMain.ClientArea.ResumeLayout(false);
            this.PnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
            this.TabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DesktopAlert)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
