/*
 * Builds the contacts form: a three-tab control holding a filterable contact list grid, a mostly
 * read-only detail page and four related-record grids, plus toolbar dock areas and a side menu.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.Functions.Langauge;
using Landaro.Parameters;
using Landaro.Shared_forms;
using Landaro.Shared_forms.Services;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinExplorerBar;
using Landaro.Utilities;
using LicensLib;

namespace Landaro.Shared_forms
{
    public partial class CRMContacts : System.Windows.Forms.Form
    {
        /// <summary>
        /// Each control's layout is suspended and its initialization begun before its properties
        /// are set, and then resumed in the closing block, so the form lays out once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            Infragistics.Win.Appearance appearance131 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance132 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance140 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem6 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem7 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem8 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem9 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem10 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CRMContacts));
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridCrm = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.GbContacts = new Infragistics.Win.Misc.UltraGroupBox();
            this.TbxPhone3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label30 = new System.Windows.Forms.Label();
            this.TbxPhone2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label29 = new System.Windows.Forms.Label();
            this.CbCountry = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label47 = new System.Windows.Forms.Label();
            this.CbSalesPerson = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label36 = new System.Windows.Forms.Label();
            this.TbxLocation = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label28 = new System.Windows.Forms.Label();
            this.TbxRequisitionNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label27 = new System.Windows.Forms.Label();
            this.TbxEAN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label33 = new System.Windows.Forms.Label();
            this.TbxUrl4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label26 = new System.Windows.Forms.Label();
            this.TbxUrl3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label23 = new System.Windows.Forms.Label();
            this.TbxUrl2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label22 = new System.Windows.Forms.Label();
            this.TbxUrl1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label21 = new System.Windows.Forms.Label();
            this.TbxEmail3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label20 = new System.Windows.Forms.Label();
            this.TbxEmail2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label19 = new System.Windows.Forms.Label();
            this.CbBirthday = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label24 = new System.Windows.Forms.Label();
            this.TbxTitle = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label18 = new System.Windows.Forms.Label();
            this.TbxCallName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.TbxLastName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.TbxMiddleName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label3 = new System.Windows.Forms.Label();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.CbJobTitleId = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.CbValuta = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label25 = new System.Windows.Forms.Label();
            this.bu_create_invoice = new Infragistics.Win.Misc.UltraButton();
            this.cbSpærret = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.TbxMemberName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label8 = new System.Windows.Forms.Label();
            this.CbMemberNo = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.TbxCreditorName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label5 = new System.Windows.Forms.Label();
            this.CbCreditorNo = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.TbxDebitorName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.CbDebtorNo = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.CbOurSellerID = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.TbxContact = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbHjemmeside = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxEmail1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxPhone1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxCity = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbPostNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxAddress2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxAddress1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxId = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label7 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.GbNotes = new Infragistics.Win.Misc.UltraGroupBox();
            this.TbxComments = new System.Windows.Forms.TextBox();
            this.GbKeywords = new Infragistics.Win.Misc.UltraGroupBox();
            this.lbcMemberGroups = new System.Windows.Forms.CheckedListBox();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.gb_invoice = new Infragistics.Win.Misc.UltraGroupBox();
            this.grid_invoice = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gb_workorder = new Infragistics.Win.Misc.UltraGroupBox();
            this.grid_workorders = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gb_subscriptions = new Infragistics.Win.Misc.UltraGroupBox();
            this.grid_abb = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gb_service = new Infragistics.Win.Misc.UltraGroupBox();
            this.grid_service = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.CRMKartotek_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcCrmContacts = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.Local_menu_splitter = new Infragistics.Win.Misc.UltraSplitter();
            this.panelRight = new Infragistics.Win.Misc.UltraPanel();
            this.ultraExplorerBarLeft = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this._CRMKartotek_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._CRMKartotek_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CRMKartotek_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CRMKartotek_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCrm)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbContacts)).BeginInit();
            this.GbContacts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxPhone3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxPhone2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbSalesPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxRequisitionNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxEAN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxUrl4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxUrl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxUrl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxUrl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxEmail3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxEmail2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbBirthday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxCallName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxLastName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxMiddleName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbJobTitleId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbValuta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSpærret)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxMemberName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbMemberNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxCreditorName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbCreditorNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxDebitorName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbDebtorNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbOurSellerID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxContact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbHjemmeside)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxEmail1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxPhone1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPostNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxAddress2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxAddress1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbNotes)).BeginInit();
            this.GbNotes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbKeywords)).BeginInit();
            this.GbKeywords.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_invoice)).BeginInit();
            this.gb_invoice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_invoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_workorder)).BeginInit();
            this.gb_workorder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_workorders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_subscriptions)).BeginInit();
            this.gb_subscriptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_abb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_service)).BeginInit();
            this.gb_service.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_service)).BeginInit();
            this.CRMKartotek_Fill_Panel.ClientArea.SuspendLayout();
            this.CRMKartotek_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcCrmContacts)).BeginInit();
            this.tcCrmContacts.SuspendLayout();
            this.panelRight.ClientArea.SuspendLayout();
            this.panelRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.gridCrm);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1886, 839);
            // 
            // gridCrm
            // 
            this.gridCrm.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.gridCrm.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridCrm.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridCrm.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridCrm.DisplayLayout.GroupByBox.Hidden = true;
            this.gridCrm.DisplayLayout.MaxColScrollRegions = 1;
            this.gridCrm.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridCrm.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridCrm.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridCrm.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridCrm.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridCrm.DisplayLayout.Override.CellPadding = 0;
            this.gridCrm.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Row;
            this.gridCrm.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridCrm.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridCrm.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Unsorted;
            this.gridCrm.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridCrm.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridCrm.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridCrm.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridCrm.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.gridCrm.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridCrm.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridCrm.DisplayLayout.UseFixedHeaders = true;
            this.gridCrm.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridCrm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCrm.Location = new System.Drawing.Point(0, 0);
            this.gridCrm.Name = "gridCrm";
            this.gridCrm.Size = new System.Drawing.Size(1886, 839);
            this.gridCrm.TabIndex = 7;
            this.gridCrm.Text = "ultraGrid1";
            this.gridCrm.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridCrm_InitializeLayout);
            this.gridCrm.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridCrm_InitializeRow);
            this.gridCrm.AfterRowActivate += new System.EventHandler(this.gridCrm_AfterRowActivate);
            this.gridCrm.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.gridCrm_AfterSelectChange);
            this.gridCrm.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridCrm_DoubleClickRow);
            this.gridCrm.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.gridCrm_BeforeColumnChooserDisplayed);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ultraPanel1);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1886, 839);
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.GbContacts);
            this.ultraPanel1.ClientArea.Controls.Add(this.GbNotes);
            this.ultraPanel1.ClientArea.Controls.Add(this.GbKeywords);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(1886, 839);
            this.ultraPanel1.TabIndex = 191;
            // 
            // GbContacts
            // 
            this.GbContacts.Controls.Add(this.TbxPhone3);
            this.GbContacts.Controls.Add(this.label30);
            this.GbContacts.Controls.Add(this.TbxPhone2);
            this.GbContacts.Controls.Add(this.label29);
            this.GbContacts.Controls.Add(this.CbCountry);
            this.GbContacts.Controls.Add(this.label47);
            this.GbContacts.Controls.Add(this.CbSalesPerson);
            this.GbContacts.Controls.Add(this.label36);
            this.GbContacts.Controls.Add(this.TbxLocation);
            this.GbContacts.Controls.Add(this.label28);
            this.GbContacts.Controls.Add(this.TbxRequisitionNumber);
            this.GbContacts.Controls.Add(this.label27);
            this.GbContacts.Controls.Add(this.TbxEAN);
            this.GbContacts.Controls.Add(this.label33);
            this.GbContacts.Controls.Add(this.TbxUrl4);
            this.GbContacts.Controls.Add(this.label26);
            this.GbContacts.Controls.Add(this.TbxUrl3);
            this.GbContacts.Controls.Add(this.label23);
            this.GbContacts.Controls.Add(this.TbxUrl2);
            this.GbContacts.Controls.Add(this.label22);
            this.GbContacts.Controls.Add(this.TbxUrl1);
            this.GbContacts.Controls.Add(this.label21);
            this.GbContacts.Controls.Add(this.TbxEmail3);
            this.GbContacts.Controls.Add(this.label20);
            this.GbContacts.Controls.Add(this.TbxEmail2);
            this.GbContacts.Controls.Add(this.label19);
            this.GbContacts.Controls.Add(this.CbBirthday);
            this.GbContacts.Controls.Add(this.label24);
            this.GbContacts.Controls.Add(this.TbxTitle);
            this.GbContacts.Controls.Add(this.label18);
            this.GbContacts.Controls.Add(this.TbxCallName);
            this.GbContacts.Controls.Add(this.label6);
            this.GbContacts.Controls.Add(this.TbxLastName);
            this.GbContacts.Controls.Add(this.label4);
            this.GbContacts.Controls.Add(this.TbxMiddleName);
            this.GbContacts.Controls.Add(this.label3);
            this.GbContacts.Controls.Add(this.ultraLabel1);
            this.GbContacts.Controls.Add(this.CbJobTitleId);
            this.GbContacts.Controls.Add(this.CbValuta);
            this.GbContacts.Controls.Add(this.label25);
            this.GbContacts.Controls.Add(this.bu_create_invoice);
            this.GbContacts.Controls.Add(this.cbSpærret);
            this.GbContacts.Controls.Add(this.TbxMemberName);
            this.GbContacts.Controls.Add(this.label8);
            this.GbContacts.Controls.Add(this.CbMemberNo);
            this.GbContacts.Controls.Add(this.TbxCreditorName);
            this.GbContacts.Controls.Add(this.label5);
            this.GbContacts.Controls.Add(this.CbCreditorNo);
            this.GbContacts.Controls.Add(this.TbxDebitorName);
            this.GbContacts.Controls.Add(this.label2);
            this.GbContacts.Controls.Add(this.CbDebtorNo);
            this.GbContacts.Controls.Add(this.label1);
            this.GbContacts.Controls.Add(this.CbOurSellerID);
            this.GbContacts.Controls.Add(this.TbxContact);
            this.GbContacts.Controls.Add(this.tbHjemmeside);
            this.GbContacts.Controls.Add(this.TbxEmail1);
            this.GbContacts.Controls.Add(this.TbxPhone1);
            this.GbContacts.Controls.Add(this.TbxCity);
            this.GbContacts.Controls.Add(this.tbPostNr);
            this.GbContacts.Controls.Add(this.TbxAddress2);
            this.GbContacts.Controls.Add(this.TbxAddress1);
            this.GbContacts.Controls.Add(this.TbxName);
            this.GbContacts.Controls.Add(this.TbxId);
            this.GbContacts.Controls.Add(this.label7);
            this.GbContacts.Controls.Add(this.label10);
            this.GbContacts.Controls.Add(this.label9);
            this.GbContacts.Controls.Add(this.label11);
            this.GbContacts.Controls.Add(this.label12);
            this.GbContacts.Controls.Add(this.label13);
            this.GbContacts.Controls.Add(this.label14);
            this.GbContacts.Controls.Add(this.label15);
            this.GbContacts.Controls.Add(this.label16);
            this.GbContacts.Controls.Add(this.label17);
            this.GbContacts.Location = new System.Drawing.Point(0, 0);
            this.GbContacts.Name = "GbContacts";
            this.GbContacts.Size = new System.Drawing.Size(776, 601);
            this.GbContacts.TabIndex = 0;
            this.GbContacts.Text = "Kontakt";
            // 
            // TbxPhone3
            // 
            appearance13.BackColor = System.Drawing.Color.White;
            this.TbxPhone3.Appearance = appearance13;
            this.TbxPhone3.BackColor = System.Drawing.Color.White;
            this.TbxPhone3.Location = new System.Drawing.Point(93, 275);
            this.TbxPhone3.Margin = new System.Windows.Forms.Padding(2);
            this.TbxPhone3.Name = "TbxPhone3";
            this.TbxPhone3.ReadOnly = true;
            this.TbxPhone3.Size = new System.Drawing.Size(92, 21);
            this.TbxPhone3.TabIndex = 11;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(9, 279);
            this.label30.Margin = new System.Windows.Forms.Padding(2);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(49, 13);
            this.label30.TabIndex = 5031;
            this.label30.Text = "Telefon3";
            // 
            // TbxPhone2
            // 
            appearance14.BackColor = System.Drawing.Color.White;
            this.TbxPhone2.Appearance = appearance14;
            this.TbxPhone2.BackColor = System.Drawing.Color.White;
            this.TbxPhone2.Location = new System.Drawing.Point(93, 250);
            this.TbxPhone2.Margin = new System.Windows.Forms.Padding(2);
            this.TbxPhone2.Name = "TbxPhone2";
            this.TbxPhone2.ReadOnly = true;
            this.TbxPhone2.Size = new System.Drawing.Size(92, 21);
            this.TbxPhone2.TabIndex = 10;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(9, 254);
            this.label29.Margin = new System.Windows.Forms.Padding(2);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(49, 13);
            this.label29.TabIndex = 5029;
            this.label29.Text = "Telefon2";
            // 
            // CbCountry
            // 
            this.CbCountry.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            appearance15.BackColor = System.Drawing.Color.White;
            appearance15.BackColorDisabled = System.Drawing.Color.White;
            appearance15.ForeColor = System.Drawing.Color.Black;
            appearance15.ForeColorDisabled = System.Drawing.Color.Black;
            this.CbCountry.Appearance = appearance15;
            this.CbCountry.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.CbCountry.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Custom;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            appearance16.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbCountry.DisplayLayout.Appearance = appearance16;
            this.CbCountry.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbCountry.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance17.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance17.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance17.BorderColor = System.Drawing.SystemColors.Window;
            this.CbCountry.DisplayLayout.GroupByBox.Appearance = appearance17;
            appearance18.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbCountry.DisplayLayout.GroupByBox.BandLabelAppearance = appearance18;
            this.CbCountry.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance19.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance19.BackColor2 = System.Drawing.SystemColors.Control;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance19.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbCountry.DisplayLayout.GroupByBox.PromptAppearance = appearance19;
            this.CbCountry.DisplayLayout.MaxColScrollRegions = 1;
            this.CbCountry.DisplayLayout.MaxRowScrollRegions = 1;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbCountry.DisplayLayout.Override.ActiveCellAppearance = appearance20;
            appearance21.BackColor = System.Drawing.SystemColors.Highlight;
            appearance21.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbCountry.DisplayLayout.Override.ActiveRowAppearance = appearance21;
            this.CbCountry.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.CbCountry.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            this.CbCountry.DisplayLayout.Override.CardAreaAppearance = appearance22;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            appearance23.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbCountry.DisplayLayout.Override.CellAppearance = appearance23;
            this.CbCountry.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.CbCountry.DisplayLayout.Override.CellPadding = 0;
            appearance24.BackColor = System.Drawing.SystemColors.Control;
            appearance24.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance24.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance24.BorderColor = System.Drawing.SystemColors.Window;
            this.CbCountry.DisplayLayout.Override.GroupByRowAppearance = appearance24;
            appearance25.TextHAlignAsString = "Left";
            this.CbCountry.DisplayLayout.Override.HeaderAppearance = appearance25;
            this.CbCountry.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbCountry.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.BorderColor = System.Drawing.Color.Silver;
            this.CbCountry.DisplayLayout.Override.RowAppearance = appearance26;
            this.CbCountry.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance27.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbCountry.DisplayLayout.Override.TemplateAddRowAppearance = appearance27;
            this.CbCountry.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbCountry.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbCountry.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbCountry.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDown;
            this.CbCountry.LimitToList = true;
            this.CbCountry.Location = new System.Drawing.Point(93, 549);
            this.CbCountry.Margin = new System.Windows.Forms.Padding(2);
            this.CbCountry.Name = "CbCountry";
            this.CbCountry.ReadOnly = true;
            this.CbCountry.Size = new System.Drawing.Size(267, 22);
            this.CbCountry.TabIndex = 23;
            this.CbCountry.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbCountry_InitializeLayout);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(9, 554);
            this.label47.Margin = new System.Windows.Forms.Padding(2);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(31, 13);
            this.label47.TabIndex = 5028;
            this.label47.Text = "Land";
            // 
            // CbSalesPerson
            // 
            appearance28.BackColor = System.Drawing.Color.White;
            appearance28.BackColorDisabled = System.Drawing.Color.White;
            appearance28.ForeColor = System.Drawing.Color.Black;
            appearance28.ForeColorDisabled = System.Drawing.Color.Black;
            this.CbSalesPerson.Appearance = appearance28;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            appearance29.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbSalesPerson.DisplayLayout.Appearance = appearance29;
            this.CbSalesPerson.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbSalesPerson.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance30.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance30.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance30.BorderColor = System.Drawing.SystemColors.Window;
            this.CbSalesPerson.DisplayLayout.GroupByBox.Appearance = appearance30;
            appearance31.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbSalesPerson.DisplayLayout.GroupByBox.BandLabelAppearance = appearance31;
            this.CbSalesPerson.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance32.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance32.BackColor2 = System.Drawing.SystemColors.Control;
            appearance32.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance32.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbSalesPerson.DisplayLayout.GroupByBox.PromptAppearance = appearance32;
            this.CbSalesPerson.DisplayLayout.MaxColScrollRegions = 1;
            this.CbSalesPerson.DisplayLayout.MaxRowScrollRegions = 1;
            appearance33.BackColor = System.Drawing.SystemColors.Window;
            appearance33.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbSalesPerson.DisplayLayout.Override.ActiveCellAppearance = appearance33;
            appearance34.BackColor = System.Drawing.SystemColors.Highlight;
            appearance34.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbSalesPerson.DisplayLayout.Override.ActiveRowAppearance = appearance34;
            this.CbSalesPerson.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.CbSalesPerson.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            this.CbSalesPerson.DisplayLayout.Override.CardAreaAppearance = appearance35;
            appearance36.BorderColor = System.Drawing.Color.Silver;
            appearance36.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbSalesPerson.DisplayLayout.Override.CellAppearance = appearance36;
            this.CbSalesPerson.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.CbSalesPerson.DisplayLayout.Override.CellPadding = 0;
            appearance37.BackColor = System.Drawing.SystemColors.Control;
            appearance37.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance37.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance37.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance37.BorderColor = System.Drawing.SystemColors.Window;
            this.CbSalesPerson.DisplayLayout.Override.GroupByRowAppearance = appearance37;
            appearance38.TextHAlignAsString = "Left";
            this.CbSalesPerson.DisplayLayout.Override.HeaderAppearance = appearance38;
            this.CbSalesPerson.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbSalesPerson.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance39.BackColor = System.Drawing.SystemColors.Window;
            appearance39.BorderColor = System.Drawing.Color.Silver;
            this.CbSalesPerson.DisplayLayout.Override.RowAppearance = appearance39;
            this.CbSalesPerson.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance40.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbSalesPerson.DisplayLayout.Override.TemplateAddRowAppearance = appearance40;
            this.CbSalesPerson.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbSalesPerson.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbSalesPerson.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbSalesPerson.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDown;
            this.CbSalesPerson.Location = new System.Drawing.Point(482, 171);
            this.CbSalesPerson.Margin = new System.Windows.Forms.Padding(2);
            this.CbSalesPerson.Name = "CbSalesPerson";
            this.CbSalesPerson.ReadOnly = true;
            this.CbSalesPerson.Size = new System.Drawing.Size(173, 22);
            this.CbSalesPerson.TabIndex = 29;
            this.CbSalesPerson.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbSalesPerson_InitializeLayout);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(400, 176);
            this.label36.Margin = new System.Windows.Forms.Padding(2);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(41, 13);
            this.label36.TabIndex = 5026;
            this.label36.Text = "Sælger";
            // 
            // TbxLocation
            // 
            this.TbxLocation.AccessibleDescription = "";
            this.TbxLocation.AccessibleName = "";
            appearance41.BackColor = System.Drawing.Color.White;
            appearance41.TextHAlignAsString = "Center";
            this.TbxLocation.Appearance = appearance41;
            this.TbxLocation.BackColor = System.Drawing.Color.White;
            this.TbxLocation.Location = new System.Drawing.Point(482, 146);
            this.TbxLocation.Margin = new System.Windows.Forms.Padding(2);
            this.TbxLocation.Name = "TbxLocation";
            this.TbxLocation.ReadOnly = true;
            this.TbxLocation.Size = new System.Drawing.Size(173, 21);
            this.TbxLocation.TabIndex = 28;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(400, 150);
            this.label28.Margin = new System.Windows.Forms.Padding(2);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(48, 13);
            this.label28.TabIndex = 1051;
            this.label28.Text = "Lokation";
            // 
            // TbxRequisitionNumber
            // 
            this.TbxRequisitionNumber.AccessibleDescription = "";
            this.TbxRequisitionNumber.AccessibleName = "";
            appearance42.BackColor = System.Drawing.Color.White;
            appearance42.TextHAlignAsString = "Center";
            this.TbxRequisitionNumber.Appearance = appearance42;
            this.TbxRequisitionNumber.BackColor = System.Drawing.Color.White;
            this.TbxRequisitionNumber.Location = new System.Drawing.Point(482, 121);
            this.TbxRequisitionNumber.Margin = new System.Windows.Forms.Padding(2);
            this.TbxRequisitionNumber.Name = "TbxRequisitionNumber";
            this.TbxRequisitionNumber.ReadOnly = true;
            this.TbxRequisitionNumber.Size = new System.Drawing.Size(173, 21);
            this.TbxRequisitionNumber.TabIndex = 27;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(400, 125);
            this.label27.Margin = new System.Windows.Forms.Padding(2);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(67, 13);
            this.label27.TabIndex = 1049;
            this.label27.Text = "Std. Rekv.nr";
            // 
            // TbxEAN
            // 
            this.TbxEAN.AccessibleDescription = "";
            this.TbxEAN.AccessibleName = "";
            appearance43.BackColor = System.Drawing.Color.White;
            appearance43.TextHAlignAsString = "Center";
            this.TbxEAN.Appearance = appearance43;
            this.TbxEAN.BackColor = System.Drawing.Color.White;
            this.TbxEAN.Location = new System.Drawing.Point(482, 96);
            this.TbxEAN.Margin = new System.Windows.Forms.Padding(2);
            this.TbxEAN.Name = "TbxEAN";
            this.TbxEAN.ReadOnly = true;
            this.TbxEAN.Size = new System.Drawing.Size(173, 21);
            this.TbxEAN.TabIndex = 26;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(400, 100);
            this.label33.Margin = new System.Windows.Forms.Padding(2);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(77, 13);
            this.label33.TabIndex = 1047;
            this.label33.Text = "GLN / CVR nr.";
            // 
            // TbxUrl4
            // 
            appearance44.BackColor = System.Drawing.Color.White;
            this.TbxUrl4.Appearance = appearance44;
            this.TbxUrl4.BackColor = System.Drawing.Color.White;
            this.TbxUrl4.Location = new System.Drawing.Point(93, 450);
            this.TbxUrl4.Margin = new System.Windows.Forms.Padding(2);
            this.TbxUrl4.Name = "TbxUrl4";
            this.TbxUrl4.ReadOnly = true;
            this.TbxUrl4.Size = new System.Drawing.Size(267, 21);
            this.TbxUrl4.TabIndex = 18;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(9, 454);
            this.label26.Margin = new System.Windows.Forms.Padding(2);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(26, 13);
            this.label26.TabIndex = 1045;
            this.label26.Text = "Url4";
            // 
            // TbxUrl3
            // 
            appearance45.BackColor = System.Drawing.Color.White;
            this.TbxUrl3.Appearance = appearance45;
            this.TbxUrl3.BackColor = System.Drawing.Color.White;
            this.TbxUrl3.Location = new System.Drawing.Point(93, 425);
            this.TbxUrl3.Margin = new System.Windows.Forms.Padding(2);
            this.TbxUrl3.Name = "TbxUrl3";
            this.TbxUrl3.ReadOnly = true;
            this.TbxUrl3.Size = new System.Drawing.Size(267, 21);
            this.TbxUrl3.TabIndex = 17;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(9, 429);
            this.label23.Margin = new System.Windows.Forms.Padding(2);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(26, 13);
            this.label23.TabIndex = 1043;
            this.label23.Text = "Url3";
            // 
            // TbxUrl2
            // 
            appearance46.BackColor = System.Drawing.Color.White;
            this.TbxUrl2.Appearance = appearance46;
            this.TbxUrl2.BackColor = System.Drawing.Color.White;
            this.TbxUrl2.Location = new System.Drawing.Point(93, 400);
            this.TbxUrl2.Margin = new System.Windows.Forms.Padding(2);
            this.TbxUrl2.Name = "TbxUrl2";
            this.TbxUrl2.ReadOnly = true;
            this.TbxUrl2.Size = new System.Drawing.Size(267, 21);
            this.TbxUrl2.TabIndex = 16;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(9, 404);
            this.label22.Margin = new System.Windows.Forms.Padding(2);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(26, 13);
            this.label22.TabIndex = 1041;
            this.label22.Text = "Url2";
            // 
            // TbxUrl1
            // 
            appearance47.BackColor = System.Drawing.Color.White;
            this.TbxUrl1.Appearance = appearance47;
            this.TbxUrl1.BackColor = System.Drawing.Color.White;
            this.TbxUrl1.Location = new System.Drawing.Point(93, 375);
            this.TbxUrl1.Margin = new System.Windows.Forms.Padding(2);
            this.TbxUrl1.Name = "TbxUrl1";
            this.TbxUrl1.ReadOnly = true;
            this.TbxUrl1.Size = new System.Drawing.Size(267, 21);
            this.TbxUrl1.TabIndex = 15;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(9, 379);
            this.label21.Margin = new System.Windows.Forms.Padding(2);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(26, 13);
            this.label21.TabIndex = 1039;
            this.label21.Text = "Url1";
            // 
            // TbxEmail3
            // 
            appearance48.BackColor = System.Drawing.Color.White;
            this.TbxEmail3.Appearance = appearance48;
            this.TbxEmail3.BackColor = System.Drawing.Color.White;
            this.TbxEmail3.Location = new System.Drawing.Point(93, 350);
            this.TbxEmail3.Margin = new System.Windows.Forms.Padding(2);
            this.TbxEmail3.Name = "TbxEmail3";
            this.TbxEmail3.ReadOnly = true;
            this.TbxEmail3.Size = new System.Drawing.Size(267, 21);
            this.TbxEmail3.TabIndex = 14;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(9, 354);
            this.label20.Margin = new System.Windows.Forms.Padding(2);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(38, 13);
            this.label20.TabIndex = 1037;
            this.label20.Text = "Email3";
            // 
            // TbxEmail2
            // 
            appearance49.BackColor = System.Drawing.Color.White;
            this.TbxEmail2.Appearance = appearance49;
            this.TbxEmail2.BackColor = System.Drawing.Color.White;
            this.TbxEmail2.Location = new System.Drawing.Point(93, 325);
            this.TbxEmail2.Margin = new System.Windows.Forms.Padding(2);
            this.TbxEmail2.Name = "TbxEmail2";
            this.TbxEmail2.ReadOnly = true;
            this.TbxEmail2.Size = new System.Drawing.Size(267, 21);
            this.TbxEmail2.TabIndex = 13;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(9, 329);
            this.label19.Margin = new System.Windows.Forms.Padding(2);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(38, 13);
            this.label19.TabIndex = 1035;
            this.label19.Text = "Email2";
            // 
            // CbBirthday
            // 
            appearance50.BackColor = System.Drawing.Color.White;
            appearance50.BackColorDisabled = System.Drawing.Color.White;
            this.CbBirthday.Appearance = appearance50;
            this.CbBirthday.BackColor = System.Drawing.Color.White;
            this.CbBirthday.DateTime = new System.DateTime(2019, 11, 28, 0, 0, 0, 0);
            this.CbBirthday.Location = new System.Drawing.Point(93, 175);
            this.CbBirthday.Margin = new System.Windows.Forms.Padding(2);
            this.CbBirthday.Name = "CbBirthday";
            this.CbBirthday.Size = new System.Drawing.Size(92, 21);
            this.CbBirthday.TabIndex = 7;
            this.CbBirthday.Value = new System.DateTime(2019, 11, 28, 0, 0, 0, 0);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(9, 179);
            this.label24.Margin = new System.Windows.Forms.Padding(2);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(61, 13);
            this.label24.TabIndex = 1034;
            this.label24.Text = "Fødselsdag";
            // 
            // TbxTitle
            // 
            appearance51.BackColor = System.Drawing.Color.White;
            this.TbxTitle.Appearance = appearance51;
            this.TbxTitle.BackColor = System.Drawing.Color.White;
            this.TbxTitle.Location = new System.Drawing.Point(93, 50);
            this.TbxTitle.Margin = new System.Windows.Forms.Padding(2);
            this.TbxTitle.Name = "TbxTitle";
            this.TbxTitle.ReadOnly = true;
            this.TbxTitle.Size = new System.Drawing.Size(267, 21);
            this.TbxTitle.TabIndex = 2;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(9, 54);
            this.label18.Margin = new System.Windows.Forms.Padding(2);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(27, 13);
            this.label18.TabIndex = 1032;
            this.label18.Text = "Titel";
            // 
            // TbxCallName
            // 
            appearance52.BackColor = System.Drawing.Color.White;
            this.TbxCallName.Appearance = appearance52;
            this.TbxCallName.BackColor = System.Drawing.Color.White;
            this.TbxCallName.Location = new System.Drawing.Point(93, 150);
            this.TbxCallName.Margin = new System.Windows.Forms.Padding(2);
            this.TbxCallName.Name = "TbxCallName";
            this.TbxCallName.ReadOnly = true;
            this.TbxCallName.Size = new System.Drawing.Size(267, 21);
            this.TbxCallName.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 154);
            this.label6.Margin = new System.Windows.Forms.Padding(2);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(58, 13);
            this.label6.TabIndex = 1030;
            this.label6.Text = "Kaldenavn";
            // 
            // TbxLastName
            // 
            appearance53.BackColor = System.Drawing.Color.White;
            this.TbxLastName.Appearance = appearance53;
            this.TbxLastName.BackColor = System.Drawing.Color.White;
            this.TbxLastName.Location = new System.Drawing.Point(93, 125);
            this.TbxLastName.Margin = new System.Windows.Forms.Padding(2);
            this.TbxLastName.Name = "TbxLastName";
            this.TbxLastName.ReadOnly = true;
            this.TbxLastName.Size = new System.Drawing.Size(267, 21);
            this.TbxLastName.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 129);
            this.label4.Margin = new System.Windows.Forms.Padding(2);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 13);
            this.label4.TabIndex = 1028;
            this.label4.Text = "Efternavn";
            // 
            // TbxMiddleName
            // 
            appearance54.BackColor = System.Drawing.Color.White;
            this.TbxMiddleName.Appearance = appearance54;
            this.TbxMiddleName.BackColor = System.Drawing.Color.White;
            this.TbxMiddleName.Location = new System.Drawing.Point(93, 100);
            this.TbxMiddleName.Margin = new System.Windows.Forms.Padding(2);
            this.TbxMiddleName.Name = "TbxMiddleName";
            this.TbxMiddleName.ReadOnly = true;
            this.TbxMiddleName.Size = new System.Drawing.Size(267, 21);
            this.TbxMiddleName.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 104);
            this.label3.Margin = new System.Windows.Forms.Padding(2);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 13);
            this.label3.TabIndex = 1026;
            this.label3.Text = "Mellemnavn";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(400, 74);
            this.ultraLabel1.Margin = new System.Windows.Forms.Padding(2);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(53, 14);
            this.ultraLabel1.TabIndex = 1024;
            this.ultraLabel1.Text = "Jobbeskr.";
            // 
            // CbJobTitleId
            // 
            this.CbJobTitleId.AccessibleName = "CbJobTitleId";
            appearance55.BackColor = System.Drawing.Color.White;
            this.CbJobTitleId.Appearance = appearance55;
            this.CbJobTitleId.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.CbJobTitleId.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Custom;
            this.CbJobTitleId.BackColor = System.Drawing.Color.White;
            this.CbJobTitleId.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.CbJobTitleId.Location = new System.Drawing.Point(482, 71);
            this.CbJobTitleId.Margin = new System.Windows.Forms.Padding(2);
            this.CbJobTitleId.Name = "CbJobTitleId";
            this.CbJobTitleId.ReadOnly = true;
            this.CbJobTitleId.Size = new System.Drawing.Size(267, 21);
            this.CbJobTitleId.SyncWithCurrencyManager = true;
            this.CbJobTitleId.TabIndex = 25;
            // 
            // CbValuta
            // 
            this.CbValuta.AccessibleName = "CbValuta";
            appearance56.BackColor = System.Drawing.Color.White;
            this.CbValuta.Appearance = appearance56;
            this.CbValuta.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.CbValuta.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Custom;
            this.CbValuta.BackColor = System.Drawing.Color.White;
            this.CbValuta.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.CbValuta.Location = new System.Drawing.Point(482, 197);
            this.CbValuta.Margin = new System.Windows.Forms.Padding(2);
            this.CbValuta.Name = "CbValuta";
            this.CbValuta.ReadOnly = true;
            this.CbValuta.Size = new System.Drawing.Size(173, 21);
            this.CbValuta.TabIndex = 30;
            this.CbValuta.Tag = "Generalt - Valuta";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(400, 201);
            this.label25.Margin = new System.Windows.Forms.Padding(2);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(37, 13);
            this.label25.TabIndex = 1020;
            this.label25.Text = "Valuta";
            // 
            // bu_create_invoice
            // 
            appearance57.StyleResourceName = "btn_blue_120_40";
            this.bu_create_invoice.Appearance = appearance57;
            this.bu_create_invoice.Location = new System.Drawing.Point(600, 502);
            this.bu_create_invoice.Margin = new System.Windows.Forms.Padding(2);
            this.bu_create_invoice.Name = "bu_create_invoice";
            this.bu_create_invoice.Padding = new System.Drawing.Size(3, 0);
            this.bu_create_invoice.ShowOutline = false;
            this.bu_create_invoice.Size = new System.Drawing.Size(149, 69);
            this.bu_create_invoice.TabIndex = 37;
            this.bu_create_invoice.Text = "Ret/Opret tilbud";
            this.bu_create_invoice.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.bu_create_invoice.Click += new System.EventHandler(this.bu_create_invoice_Click);
            // 
            // cbSpærret
            // 
            appearance58.TextVAlignAsString = "Bottom";
            this.cbSpærret.Appearance = appearance58;
            this.cbSpærret.AutoSize = true;
            this.cbSpærret.Enabled = false;
            this.cbSpærret.Location = new System.Drawing.Point(298, 24);
            this.cbSpærret.Margin = new System.Windows.Forms.Padding(2);
            this.cbSpærret.Name = "cbSpærret";
            this.cbSpærret.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbSpærret.Size = new System.Drawing.Size(62, 17);
            this.cbSpærret.TabIndex = 1;
            this.cbSpærret.TabStop = false;
            this.cbSpærret.Text = "Spærret";
            // 
            // TbxMemberName
            // 
            appearance59.BackColor = System.Drawing.Color.White;
            appearance59.BackColorDisabled = System.Drawing.Color.White;
            appearance59.ForeColorDisabled = System.Drawing.Color.FromArgb(64, 64, 64);
            this.TbxMemberName.Appearance = appearance59;
            this.TbxMemberName.BackColor = System.Drawing.Color.White;
            this.TbxMemberName.Enabled = false;
            this.TbxMemberName.Location = new System.Drawing.Point(475, 378);
            this.TbxMemberName.Margin = new System.Windows.Forms.Padding(2);
            this.TbxMemberName.Name = "TbxMemberName";
            this.TbxMemberName.ReadOnly = true;
            this.TbxMemberName.Size = new System.Drawing.Size(274, 21);
            this.TbxMemberName.TabIndex = 36;
            this.TbxMemberName.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(400, 357);
            this.label8.Margin = new System.Windows.Forms.Padding(2);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(69, 13);
            this.label8.TabIndex = 620;
            this.label8.Text = "E_Debitor nr.";
            // 
            // CbMemberNo
            // 
            this.CbMemberNo.AccessibleName = "cbMedlem";
            appearance60.BackColor = System.Drawing.Color.White;
            appearance60.BackColorDisabled = System.Drawing.Color.White;
            appearance60.ForeColor = System.Drawing.Color.Black;
            appearance60.ForeColorDisabled = System.Drawing.Color.Black;
            this.CbMemberNo.Appearance = appearance60;
            appearance61.BackColor = System.Drawing.SystemColors.Window;
            appearance61.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbMemberNo.DisplayLayout.Appearance = appearance61;
            this.CbMemberNo.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbMemberNo.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance62.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance62.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance62.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance62.BorderColor = System.Drawing.SystemColors.Window;
            this.CbMemberNo.DisplayLayout.GroupByBox.Appearance = appearance62;
            appearance63.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbMemberNo.DisplayLayout.GroupByBox.BandLabelAppearance = appearance63;
            this.CbMemberNo.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance64.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance64.BackColor2 = System.Drawing.SystemColors.Control;
            appearance64.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance64.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbMemberNo.DisplayLayout.GroupByBox.PromptAppearance = appearance64;
            this.CbMemberNo.DisplayLayout.MaxColScrollRegions = 1;
            this.CbMemberNo.DisplayLayout.MaxRowScrollRegions = 1;
            appearance65.BackColor = System.Drawing.SystemColors.Window;
            appearance65.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbMemberNo.DisplayLayout.Override.ActiveCellAppearance = appearance65;
            appearance66.BackColor = System.Drawing.SystemColors.Highlight;
            appearance66.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbMemberNo.DisplayLayout.Override.ActiveRowAppearance = appearance66;
            this.CbMemberNo.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.CbMemberNo.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance67.BackColor = System.Drawing.SystemColors.Window;
            this.CbMemberNo.DisplayLayout.Override.CardAreaAppearance = appearance67;
            appearance68.BorderColor = System.Drawing.Color.Silver;
            appearance68.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbMemberNo.DisplayLayout.Override.CellAppearance = appearance68;
            this.CbMemberNo.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.CbMemberNo.DisplayLayout.Override.CellPadding = 0;
            appearance69.BackColor = System.Drawing.SystemColors.Control;
            appearance69.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance69.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance69.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance69.BorderColor = System.Drawing.SystemColors.Window;
            this.CbMemberNo.DisplayLayout.Override.GroupByRowAppearance = appearance69;
            appearance70.TextHAlignAsString = "Left";
            this.CbMemberNo.DisplayLayout.Override.HeaderAppearance = appearance70;
            this.CbMemberNo.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbMemberNo.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance71.BackColor = System.Drawing.SystemColors.Window;
            appearance71.BorderColor = System.Drawing.Color.Silver;
            this.CbMemberNo.DisplayLayout.Override.RowAppearance = appearance71;
            this.CbMemberNo.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance72.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbMemberNo.DisplayLayout.Override.TemplateAddRowAppearance = appearance72;
            this.CbMemberNo.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbMemberNo.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbMemberNo.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbMemberNo.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDown;
            this.CbMemberNo.Location = new System.Drawing.Point(475, 352);
            this.CbMemberNo.Margin = new System.Windows.Forms.Padding(2);
            this.CbMemberNo.Name = "CbMemberNo";
            this.CbMemberNo.ReadOnly = true;
            this.CbMemberNo.Size = new System.Drawing.Size(180, 22);
            this.CbMemberNo.SyncWithCurrencyManager = true;
            this.CbMemberNo.TabIndex = 35;
            this.CbMemberNo.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbMedlem_InitializeLayout);
            this.CbMemberNo.AfterCloseUp += new System.EventHandler(this.cbMedlem_AfterCloseUp);
            // 
            // TbxCreditorName
            // 
            appearance73.BackColor = System.Drawing.Color.White;
            appearance73.BackColorDisabled = System.Drawing.Color.White;
            appearance73.ForeColorDisabled = System.Drawing.Color.FromArgb(64, 64, 64);
            this.TbxCreditorName.Appearance = appearance73;
            this.TbxCreditorName.BackColor = System.Drawing.Color.White;
            this.TbxCreditorName.Enabled = false;
            this.TbxCreditorName.Location = new System.Drawing.Point(475, 327);
            this.TbxCreditorName.Margin = new System.Windows.Forms.Padding(2);
            this.TbxCreditorName.Name = "TbxCreditorName";
            this.TbxCreditorName.ReadOnly = true;
            this.TbxCreditorName.Size = new System.Drawing.Size(274, 21);
            this.TbxCreditorName.TabIndex = 34;
            this.TbxCreditorName.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(400, 306);
            this.label5.Margin = new System.Windows.Forms.Padding(2);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 13);
            this.label5.TabIndex = 616;
            this.label5.Text = "Kreditor nr.";
            // 
            // CbCreditorNo
            // 
            this.CbCreditorNo.AccessibleName = "cbKreditor";
            appearance74.BackColor = System.Drawing.Color.White;
            appearance74.BackColorDisabled = System.Drawing.Color.White;
            appearance74.ForeColor = System.Drawing.Color.Black;
            appearance74.ForeColorDisabled = System.Drawing.Color.Black;
            this.CbCreditorNo.Appearance = appearance74;
            this.CbCreditorNo.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.CbCreditorNo.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Custom;
            appearance75.BackColor = System.Drawing.SystemColors.Window;
            appearance75.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbCreditorNo.DisplayLayout.Appearance = appearance75;
            this.CbCreditorNo.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbCreditorNo.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance76.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance76.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance76.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance76.BorderColor = System.Drawing.SystemColors.Window;
            this.CbCreditorNo.DisplayLayout.GroupByBox.Appearance = appearance76;
            appearance77.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbCreditorNo.DisplayLayout.GroupByBox.BandLabelAppearance = appearance77;
            this.CbCreditorNo.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance78.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance78.BackColor2 = System.Drawing.SystemColors.Control;
            appearance78.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance78.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbCreditorNo.DisplayLayout.GroupByBox.PromptAppearance = appearance78;
            this.CbCreditorNo.DisplayLayout.MaxColScrollRegions = 1;
            this.CbCreditorNo.DisplayLayout.MaxRowScrollRegions = 1;
            appearance79.BackColor = System.Drawing.SystemColors.Window;
            appearance79.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbCreditorNo.DisplayLayout.Override.ActiveCellAppearance = appearance79;
            appearance80.BackColor = System.Drawing.SystemColors.Highlight;
            appearance80.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbCreditorNo.DisplayLayout.Override.ActiveRowAppearance = appearance80;
            this.CbCreditorNo.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.CbCreditorNo.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance81.BackColor = System.Drawing.SystemColors.Window;
            this.CbCreditorNo.DisplayLayout.Override.CardAreaAppearance = appearance81;
            appearance82.BorderColor = System.Drawing.Color.Silver;
            appearance82.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbCreditorNo.DisplayLayout.Override.CellAppearance = appearance82;
            this.CbCreditorNo.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.CbCreditorNo.DisplayLayout.Override.CellPadding = 0;
            appearance83.BackColor = System.Drawing.SystemColors.Control;
            appearance83.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance83.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance83.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance83.BorderColor = System.Drawing.SystemColors.Window;
            this.CbCreditorNo.DisplayLayout.Override.GroupByRowAppearance = appearance83;
            appearance84.TextHAlignAsString = "Left";
            this.CbCreditorNo.DisplayLayout.Override.HeaderAppearance = appearance84;
            this.CbCreditorNo.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbCreditorNo.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance85.BackColor = System.Drawing.SystemColors.Window;
            appearance85.BorderColor = System.Drawing.Color.Silver;
            this.CbCreditorNo.DisplayLayout.Override.RowAppearance = appearance85;
            this.CbCreditorNo.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance86.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbCreditorNo.DisplayLayout.Override.TemplateAddRowAppearance = appearance86;
            this.CbCreditorNo.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbCreditorNo.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbCreditorNo.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbCreditorNo.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDown;
            this.CbCreditorNo.Location = new System.Drawing.Point(475, 301);
            this.CbCreditorNo.Margin = new System.Windows.Forms.Padding(2);
            this.CbCreditorNo.Name = "CbCreditorNo";
            this.CbCreditorNo.ReadOnly = true;
            this.CbCreditorNo.Size = new System.Drawing.Size(180, 22);
            this.CbCreditorNo.SyncWithCurrencyManager = true;
            this.CbCreditorNo.TabIndex = 33;
            this.CbCreditorNo.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbKreditor_InitializeLayout);
            this.CbCreditorNo.AfterCloseUp += new System.EventHandler(this.cbKreditor_AfterCloseUp);
            // 
            // TbxDebitorName
            // 
            appearance87.BackColor = System.Drawing.Color.White;
            appearance87.BackColorDisabled = System.Drawing.Color.White;
            appearance87.ForeColorDisabled = System.Drawing.Color.FromArgb(64, 64, 64);
            this.TbxDebitorName.Appearance = appearance87;
            this.TbxDebitorName.BackColor = System.Drawing.Color.White;
            this.TbxDebitorName.Enabled = false;
            this.TbxDebitorName.Location = new System.Drawing.Point(475, 276);
            this.TbxDebitorName.Margin = new System.Windows.Forms.Padding(2);
            this.TbxDebitorName.Name = "TbxDebitorName";
            this.TbxDebitorName.ReadOnly = true;
            this.TbxDebitorName.Size = new System.Drawing.Size(274, 21);
            this.TbxDebitorName.TabIndex = 32;
            this.TbxDebitorName.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(400, 255);
            this.label2.Margin = new System.Windows.Forms.Padding(2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 612;
            this.label2.Text = "Debitor nr.";
            // 
            // CbDebtorNo
            // 
            this.CbDebtorNo.AccessibleName = "CbDebitor";
            appearance88.BackColor = System.Drawing.Color.White;
            appearance88.BackColorDisabled = System.Drawing.Color.White;
            appearance88.ForeColor = System.Drawing.Color.Black;
            appearance88.ForeColorDisabled = System.Drawing.Color.Black;
            this.CbDebtorNo.Appearance = appearance88;
            this.CbDebtorNo.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.CbDebtorNo.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Custom;
            appearance89.BackColor = System.Drawing.SystemColors.Window;
            appearance89.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbDebtorNo.DisplayLayout.Appearance = appearance89;
            this.CbDebtorNo.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbDebtorNo.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance90.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance90.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance90.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance90.BorderColor = System.Drawing.SystemColors.Window;
            this.CbDebtorNo.DisplayLayout.GroupByBox.Appearance = appearance90;
            appearance91.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbDebtorNo.DisplayLayout.GroupByBox.BandLabelAppearance = appearance91;
            this.CbDebtorNo.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance92.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance92.BackColor2 = System.Drawing.SystemColors.Control;
            appearance92.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance92.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbDebtorNo.DisplayLayout.GroupByBox.PromptAppearance = appearance92;
            this.CbDebtorNo.DisplayLayout.MaxColScrollRegions = 1;
            this.CbDebtorNo.DisplayLayout.MaxRowScrollRegions = 1;
            appearance93.BackColor = System.Drawing.SystemColors.Window;
            appearance93.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbDebtorNo.DisplayLayout.Override.ActiveCellAppearance = appearance93;
            appearance94.BackColor = System.Drawing.SystemColors.Highlight;
            appearance94.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbDebtorNo.DisplayLayout.Override.ActiveRowAppearance = appearance94;
            this.CbDebtorNo.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.CbDebtorNo.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance95.BackColor = System.Drawing.SystemColors.Window;
            this.CbDebtorNo.DisplayLayout.Override.CardAreaAppearance = appearance95;
            appearance96.BorderColor = System.Drawing.Color.Silver;
            appearance96.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbDebtorNo.DisplayLayout.Override.CellAppearance = appearance96;
            this.CbDebtorNo.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.CbDebtorNo.DisplayLayout.Override.CellPadding = 0;
            appearance97.BackColor = System.Drawing.SystemColors.Control;
            appearance97.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance97.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance97.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance97.BorderColor = System.Drawing.SystemColors.Window;
            this.CbDebtorNo.DisplayLayout.Override.GroupByRowAppearance = appearance97;
            appearance98.TextHAlignAsString = "Left";
            this.CbDebtorNo.DisplayLayout.Override.HeaderAppearance = appearance98;
            this.CbDebtorNo.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbDebtorNo.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance99.BackColor = System.Drawing.SystemColors.Window;
            appearance99.BorderColor = System.Drawing.Color.Silver;
            this.CbDebtorNo.DisplayLayout.Override.RowAppearance = appearance99;
            this.CbDebtorNo.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance100.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbDebtorNo.DisplayLayout.Override.TemplateAddRowAppearance = appearance100;
            this.CbDebtorNo.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbDebtorNo.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbDebtorNo.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbDebtorNo.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDown;
            this.CbDebtorNo.Location = new System.Drawing.Point(475, 250);
            this.CbDebtorNo.Margin = new System.Windows.Forms.Padding(2);
            this.CbDebtorNo.Name = "CbDebtorNo";
            this.CbDebtorNo.ReadOnly = true;
            this.CbDebtorNo.Size = new System.Drawing.Size(180, 22);
            this.CbDebtorNo.SyncWithCurrencyManager = true;
            this.CbDebtorNo.TabIndex = 31;
            this.CbDebtorNo.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbDebitor_InitializeLayout);
            this.CbDebtorNo.AfterCloseUp += new System.EventHandler(this.cbDebitor_AfterCloseUp);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(400, 429);
            this.label1.Margin = new System.Windows.Forms.Padding(2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 610;
            this.label1.Text = "Ansvarlig";
            // 
            // CbOurSellerID
            // 
            appearance101.BackColor = System.Drawing.Color.White;
            appearance101.BackColorDisabled = System.Drawing.Color.White;
            appearance101.ForeColor = System.Drawing.Color.Black;
            appearance101.ForeColorDisabled = System.Drawing.Color.Black;
            this.CbOurSellerID.Appearance = appearance101;
            appearance102.BackColor = System.Drawing.SystemColors.Window;
            appearance102.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbOurSellerID.DisplayLayout.Appearance = appearance102;
            this.CbOurSellerID.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbOurSellerID.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance103.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance103.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance103.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance103.BorderColor = System.Drawing.SystemColors.Window;
            this.CbOurSellerID.DisplayLayout.GroupByBox.Appearance = appearance103;
            appearance104.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbOurSellerID.DisplayLayout.GroupByBox.BandLabelAppearance = appearance104;
            this.CbOurSellerID.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance105.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance105.BackColor2 = System.Drawing.SystemColors.Control;
            appearance105.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance105.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbOurSellerID.DisplayLayout.GroupByBox.PromptAppearance = appearance105;
            this.CbOurSellerID.DisplayLayout.MaxColScrollRegions = 1;
            this.CbOurSellerID.DisplayLayout.MaxRowScrollRegions = 1;
            appearance106.BackColor = System.Drawing.SystemColors.Window;
            appearance106.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbOurSellerID.DisplayLayout.Override.ActiveCellAppearance = appearance106;
            appearance107.BackColor = System.Drawing.SystemColors.Highlight;
            appearance107.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbOurSellerID.DisplayLayout.Override.ActiveRowAppearance = appearance107;
            this.CbOurSellerID.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.CbOurSellerID.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance108.BackColor = System.Drawing.SystemColors.Window;
            this.CbOurSellerID.DisplayLayout.Override.CardAreaAppearance = appearance108;
            appearance109.BorderColor = System.Drawing.Color.Silver;
            appearance109.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbOurSellerID.DisplayLayout.Override.CellAppearance = appearance109;
            this.CbOurSellerID.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.CbOurSellerID.DisplayLayout.Override.CellPadding = 0;
            appearance110.BackColor = System.Drawing.SystemColors.Control;
            appearance110.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance110.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance110.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance110.BorderColor = System.Drawing.SystemColors.Window;
            this.CbOurSellerID.DisplayLayout.Override.GroupByRowAppearance = appearance110;
            appearance111.TextHAlignAsString = "Left";
            this.CbOurSellerID.DisplayLayout.Override.HeaderAppearance = appearance111;
            this.CbOurSellerID.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbOurSellerID.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance112.BackColor = System.Drawing.SystemColors.Window;
            appearance112.BorderColor = System.Drawing.Color.Silver;
            this.CbOurSellerID.DisplayLayout.Override.RowAppearance = appearance112;
            this.CbOurSellerID.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance113.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbOurSellerID.DisplayLayout.Override.TemplateAddRowAppearance = appearance113;
            this.CbOurSellerID.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbOurSellerID.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbOurSellerID.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbOurSellerID.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDown;
            this.CbOurSellerID.Location = new System.Drawing.Point(475, 425);
            this.CbOurSellerID.Margin = new System.Windows.Forms.Padding(2);
            this.CbOurSellerID.Name = "CbOurSellerID";
            this.CbOurSellerID.ReadOnly = true;
            this.CbOurSellerID.Size = new System.Drawing.Size(199, 22);
            this.CbOurSellerID.TabIndex = 38;
            this.CbOurSellerID.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbResponsible_InitializeLayout);
            // 
            // TbxContact
            // 
            appearance114.BackColor = System.Drawing.Color.White;
            this.TbxContact.Appearance = appearance114;
            this.TbxContact.BackColor = System.Drawing.Color.White;
            this.TbxContact.Location = new System.Drawing.Point(482, 46);
            this.TbxContact.Margin = new System.Windows.Forms.Padding(2);
            this.TbxContact.Name = "TbxContact";
            this.TbxContact.ReadOnly = true;
            this.TbxContact.Size = new System.Drawing.Size(267, 21);
            this.TbxContact.TabIndex = 24;
            // 
            // tbHjemmeside
            // 
            appearance115.BackColor = System.Drawing.Color.White;
            this.tbHjemmeside.Appearance = appearance115;
            this.tbHjemmeside.BackColor = System.Drawing.Color.White;
            this.tbHjemmeside.Location = new System.Drawing.Point(93, 200);
            this.tbHjemmeside.Margin = new System.Windows.Forms.Padding(2);
            this.tbHjemmeside.Name = "tbHjemmeside";
            this.tbHjemmeside.ReadOnly = true;
            this.tbHjemmeside.Size = new System.Drawing.Size(267, 21);
            this.tbHjemmeside.TabIndex = 8;
            // 
            // TbxEmail1
            // 
            appearance116.BackColor = System.Drawing.Color.White;
            this.TbxEmail1.Appearance = appearance116;
            this.TbxEmail1.BackColor = System.Drawing.Color.White;
            this.TbxEmail1.Location = new System.Drawing.Point(93, 300);
            this.TbxEmail1.Margin = new System.Windows.Forms.Padding(2);
            this.TbxEmail1.Name = "TbxEmail1";
            this.TbxEmail1.ReadOnly = true;
            this.TbxEmail1.Size = new System.Drawing.Size(267, 21);
            this.TbxEmail1.TabIndex = 12;
            // 
            // TbxPhone1
            // 
            appearance117.BackColor = System.Drawing.Color.White;
            this.TbxPhone1.Appearance = appearance117;
            this.TbxPhone1.BackColor = System.Drawing.Color.White;
            this.TbxPhone1.Location = new System.Drawing.Point(93, 225);
            this.TbxPhone1.Margin = new System.Windows.Forms.Padding(2);
            this.TbxPhone1.Name = "TbxPhone1";
            this.TbxPhone1.ReadOnly = true;
            this.TbxPhone1.Size = new System.Drawing.Size(92, 21);
            this.TbxPhone1.TabIndex = 9;
            // 
            // TbxCity
            // 
            appearance118.BackColor = System.Drawing.Color.White;
            this.TbxCity.Appearance = appearance118;
            this.TbxCity.BackColor = System.Drawing.Color.White;
            this.TbxCity.Location = new System.Drawing.Point(219, 525);
            this.TbxCity.Margin = new System.Windows.Forms.Padding(2);
            this.TbxCity.Name = "TbxCity";
            this.TbxCity.ReadOnly = true;
            this.TbxCity.Size = new System.Drawing.Size(141, 21);
            this.TbxCity.TabIndex = 22;
            // 
            // tbPostNr
            // 
            appearance119.BackColor = System.Drawing.Color.White;
            this.tbPostNr.Appearance = appearance119;
            this.tbPostNr.BackColor = System.Drawing.Color.White;
            this.tbPostNr.Location = new System.Drawing.Point(93, 525);
            this.tbPostNr.Margin = new System.Windows.Forms.Padding(2);
            this.tbPostNr.Name = "tbPostNr";
            this.tbPostNr.ReadOnly = true;
            this.tbPostNr.Size = new System.Drawing.Size(92, 21);
            this.tbPostNr.TabIndex = 21;
            this.tbPostNr.Leave += new System.EventHandler(this.tbPostNr_Leave);
            // 
            // TbxAddress2
            // 
            appearance120.BackColor = System.Drawing.Color.White;
            this.TbxAddress2.Appearance = appearance120;
            this.TbxAddress2.BackColor = System.Drawing.Color.White;
            this.TbxAddress2.Location = new System.Drawing.Point(93, 500);
            this.TbxAddress2.Margin = new System.Windows.Forms.Padding(2);
            this.TbxAddress2.Name = "TbxAddress2";
            this.TbxAddress2.ReadOnly = true;
            this.TbxAddress2.Size = new System.Drawing.Size(267, 21);
            this.TbxAddress2.TabIndex = 20;
            // 
            // TbxAddress1
            // 
            appearance121.BackColor = System.Drawing.Color.White;
            this.TbxAddress1.Appearance = appearance121;
            this.TbxAddress1.BackColor = System.Drawing.Color.White;
            this.TbxAddress1.Location = new System.Drawing.Point(93, 475);
            this.TbxAddress1.Margin = new System.Windows.Forms.Padding(2);
            this.TbxAddress1.Name = "TbxAddress1";
            this.TbxAddress1.ReadOnly = true;
            this.TbxAddress1.Size = new System.Drawing.Size(267, 21);
            this.TbxAddress1.TabIndex = 19;
            // 
            // TbxName
            // 
            appearance122.BackColor = System.Drawing.Color.White;
            this.TbxName.Appearance = appearance122;
            this.TbxName.BackColor = System.Drawing.Color.White;
            this.TbxName.Location = new System.Drawing.Point(93, 75);
            this.TbxName.Margin = new System.Windows.Forms.Padding(2);
            this.TbxName.Name = "TbxName";
            this.TbxName.ReadOnly = true;
            this.TbxName.Size = new System.Drawing.Size(267, 21);
            this.TbxName.TabIndex = 3;
            // 
            // TbxId
            // 
            appearance123.BackColor = System.Drawing.Color.White;
            this.TbxId.Appearance = appearance123;
            this.TbxId.BackColor = System.Drawing.Color.White;
            this.TbxId.Location = new System.Drawing.Point(93, 23);
            this.TbxId.Margin = new System.Windows.Forms.Padding(2);
            this.TbxId.Name = "TbxId";
            this.TbxId.ReadOnly = true;
            this.TbxId.Size = new System.Drawing.Size(92, 21);
            this.TbxId.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 27);
            this.label7.Margin = new System.Windows.Forms.Padding(2);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 13);
            this.label7.TabIndex = 43;
            this.label7.Text = "CRM Nr:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(400, 50);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(47, 13);
            this.label10.TabIndex = 32;
            this.label10.Text = "Kontakt:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 204);
            this.label9.Margin = new System.Windows.Forms.Padding(2);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(64, 13);
            this.label9.TabIndex = 31;
            this.label9.Text = "Hjemmeside";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(9, 304);
            this.label11.Margin = new System.Windows.Forms.Padding(2);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(32, 13);
            this.label11.TabIndex = 30;
            this.label11.Text = "Email";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(9, 229);
            this.label12.Margin = new System.Windows.Forms.Padding(2);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(49, 13);
            this.label12.TabIndex = 29;
            this.label12.Text = "Telefon1";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(191, 529);
            this.label13.Margin = new System.Windows.Forms.Padding(2);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(22, 13);
            this.label13.TabIndex = 28;
            this.label13.Text = "By:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(9, 529);
            this.label14.Margin = new System.Windows.Forms.Padding(2);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(46, 13);
            this.label14.TabIndex = 27;
            this.label14.Text = "Post nr.:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(9, 504);
            this.label15.Margin = new System.Windows.Forms.Padding(2);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(57, 13);
            this.label15.TabIndex = 26;
            this.label15.Text = "Adresse 2:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(9, 479);
            this.label16.Margin = new System.Windows.Forms.Padding(2);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(57, 13);
            this.label16.TabIndex = 25;
            this.label16.Text = "Adresse 1:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(9, 79);
            this.label17.Margin = new System.Windows.Forms.Padding(2);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(46, 13);
            this.label17.TabIndex = 24;
            this.label17.Text = "Fornavn";
            // 
            // GbNotes
            // 
            this.GbNotes.ContentPadding.Bottom = 3;
            this.GbNotes.ContentPadding.Left = 3;
            this.GbNotes.ContentPadding.Right = 3;
            this.GbNotes.ContentPadding.Top = 3;
            this.GbNotes.Controls.Add(this.TbxComments);
            this.GbNotes.Location = new System.Drawing.Point(1037, 0);
            this.GbNotes.Margin = new System.Windows.Forms.Padding(2);
            this.GbNotes.Name = "GbNotes";
            this.GbNotes.Size = new System.Drawing.Size(604, 601);
            this.GbNotes.TabIndex = 190;
            this.GbNotes.Text = "Notat";
            // 
            // TbxComments
            // 
            this.TbxComments.AcceptsReturn = true;
            this.TbxComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TbxComments.Location = new System.Drawing.Point(6, 19);
            this.TbxComments.Multiline = true;
            this.TbxComments.Name = "TbxComments";
            this.TbxComments.ReadOnly = true;
            this.TbxComments.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TbxComments.Size = new System.Drawing.Size(592, 576);
            this.TbxComments.TabIndex = 40;
            // 
            // GbKeywords
            // 
            this.GbKeywords.ContentPadding.Bottom = 3;
            this.GbKeywords.ContentPadding.Left = 3;
            this.GbKeywords.ContentPadding.Right = 3;
            this.GbKeywords.ContentPadding.Top = 3;
            this.GbKeywords.Controls.Add(this.lbcMemberGroups);
            this.GbKeywords.Location = new System.Drawing.Point(781, 0);
            this.GbKeywords.Margin = new System.Windows.Forms.Padding(2);
            this.GbKeywords.Name = "GbKeywords";
            this.GbKeywords.Size = new System.Drawing.Size(252, 601);
            this.GbKeywords.TabIndex = 180;
            this.GbKeywords.Text = "Nøgleord";
            // 
            // lbcMemberGroups
            // 
            this.lbcMemberGroups.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbcMemberGroups.CheckOnClick = true;
            this.lbcMemberGroups.ColumnWidth = 145;
            this.lbcMemberGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbcMemberGroups.Enabled = false;
            this.lbcMemberGroups.Location = new System.Drawing.Point(6, 19);
            this.lbcMemberGroups.Margin = new System.Windows.Forms.Padding(5);
            this.lbcMemberGroups.Name = "lbcMemberGroups";
            this.lbcMemberGroups.Size = new System.Drawing.Size(240, 576);
            this.lbcMemberGroups.TabIndex = 39;
            this.lbcMemberGroups.TabStop = false;
            this.lbcMemberGroups.ThreeDCheckBoxes = true;
            this.lbcMemberGroups.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lbcMemberGroups_ItemCheck);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.ultraPanel3);
            this.ultraTabPageControl3.Controls.Add(this.ultraPanel2);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(1886, 839);
            // 
            // ultraPanel3
            // 
            // 
            // ultraPanel3.ClientArea
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraGroupBox2);
            this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel3.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(1186, 839);
            this.ultraPanel3.TabIndex = 7;
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(1186, 839);
            this.ultraGroupBox2.TabIndex = 5;
            this.ultraGroupBox2.Text = "Andre informationer";
            // 
            // ultraPanel2
            // 
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.gb_invoice);
            this.ultraPanel2.ClientArea.Controls.Add(this.gb_workorder);
            this.ultraPanel2.ClientArea.Controls.Add(this.gb_subscriptions);
            this.ultraPanel2.ClientArea.Controls.Add(this.gb_service);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.ultraPanel2.Location = new System.Drawing.Point(1186, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(700, 839);
            this.ultraPanel2.TabIndex = 6;
            // 
            // gb_invoice
            // 
            appearance131.BorderColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.gb_invoice.Appearance = appearance131;
            this.gb_invoice.Controls.Add(this.grid_invoice);
            this.gb_invoice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_invoice.Location = new System.Drawing.Point(0, 430);
            this.gb_invoice.Name = "gb_invoice";
            this.gb_invoice.Size = new System.Drawing.Size(700, 409);
            this.gb_invoice.TabIndex = 5;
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
            this.grid_invoice.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grid_invoice.DisplayLayout.Override.CellPadding = 0;
            this.grid_invoice.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Row;
            this.grid_invoice.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_invoice.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_invoice.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Unsorted;
            this.grid_invoice.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_invoice.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_invoice.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_invoice.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_invoice.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.grid_invoice.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_invoice.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_invoice.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_invoice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_invoice.Location = new System.Drawing.Point(3, 16);
            this.grid_invoice.Name = "grid_invoice";
            this.grid_invoice.Size = new System.Drawing.Size(694, 390);
            this.grid_invoice.TabIndex = 8;
            this.grid_invoice.Text = "ultraGrid1";
            this.grid_invoice.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_invoice_InitializeLayout);
            this.grid_invoice.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grid_invoice_DoubleClickRow);
            // 
            // gb_workorder
            // 
            appearance132.BorderColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.gb_workorder.Appearance = appearance132;
            this.gb_workorder.Controls.Add(this.grid_workorders);
            this.gb_workorder.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_workorder.Location = new System.Drawing.Point(0, 309);
            this.gb_workorder.Name = "gb_workorder";
            this.gb_workorder.Size = new System.Drawing.Size(700, 121);
            this.gb_workorder.TabIndex = 6;
            this.gb_workorder.Text = "Arbejdsordre ( Igangværende )";
            // 
            // grid_workorders
            // 
            this.grid_workorders.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_workorders.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_workorders.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_workorders.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_workorders.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_workorders.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_workorders.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_workorders.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.grid_workorders.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_workorders.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_workorders.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grid_workorders.DisplayLayout.Override.CellPadding = 0;
            this.grid_workorders.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Row;
            this.grid_workorders.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_workorders.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_workorders.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Unsorted;
            this.grid_workorders.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_workorders.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_workorders.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_workorders.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_workorders.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.grid_workorders.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_workorders.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_workorders.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_workorders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_workorders.Location = new System.Drawing.Point(3, 16);
            this.grid_workorders.Name = "grid_workorders";
            this.grid_workorders.Size = new System.Drawing.Size(694, 102);
            this.grid_workorders.TabIndex = 7;
            this.grid_workorders.Text = "ultraGrid1";
            this.grid_workorders.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_workorders_InitializeLayout);
            this.grid_workorders.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grid_workorders_DoubleClickRow);
            // 
            // gb_subscriptions
            // 
            appearance140.BorderColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.gb_subscriptions.Appearance = appearance140;
            this.gb_subscriptions.Controls.Add(this.grid_abb);
            this.gb_subscriptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_subscriptions.Location = new System.Drawing.Point(0, 150);
            this.gb_subscriptions.Name = "gb_subscriptions";
            this.gb_subscriptions.Size = new System.Drawing.Size(700, 159);
            this.gb_subscriptions.TabIndex = 3;
            this.gb_subscriptions.Text = "Abonnement aftaler";
            // 
            // grid_abb
            // 
            this.grid_abb.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_abb.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_abb.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_abb.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_abb.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_abb.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_abb.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_abb.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.grid_abb.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.grid_abb.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_abb.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_abb.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grid_abb.DisplayLayout.Override.CellPadding = 0;
            this.grid_abb.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Row;
            this.grid_abb.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_abb.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_abb.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Unsorted;
            this.grid_abb.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_abb.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_abb.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_abb.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_abb.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.grid_abb.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_abb.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_abb.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_abb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_abb.Location = new System.Drawing.Point(3, 16);
            this.grid_abb.Name = "grid_abb";
            this.grid_abb.Size = new System.Drawing.Size(694, 140);
            this.grid_abb.TabIndex = 10;
            this.grid_abb.Text = "ultraGrid1";
            this.grid_abb.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_abb_InitializeLayout);
            this.grid_abb.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_abb_InitializeRow);
            this.grid_abb.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grid_abb_DoubleClickRow);
            // 
            // gb_service
            // 
            this.gb_service.Controls.Add(this.grid_service);
            this.gb_service.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_service.Location = new System.Drawing.Point(0, 0);
            this.gb_service.Name = "gb_service";
            this.gb_service.Size = new System.Drawing.Size(700, 150);
            this.gb_service.TabIndex = 4;
            this.gb_service.Text = "Service aftaler";
            // 
            // grid_service
            // 
            this.grid_service.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_service.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_service.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_service.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_service.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_service.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_service.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_service.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.grid_service.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_service.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_service.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grid_service.DisplayLayout.Override.CellPadding = 0;
            this.grid_service.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Row;
            this.grid_service.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_service.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_service.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Unsorted;
            this.grid_service.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_service.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_service.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_service.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_service.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.grid_service.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_service.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_service.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_service.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_service.Location = new System.Drawing.Point(3, 16);
            this.grid_service.Name = "grid_service";
            this.grid_service.Size = new System.Drawing.Size(694, 131);
            this.grid_service.TabIndex = 9;
            this.grid_service.Text = "ultraGrid1";
            this.grid_service.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_service_InitializeLayout);
            this.grid_service.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_service_InitializeRow);
            this.grid_service.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grid_service_DoubleClickRow);
            // 
            // CRMKartotek_Fill_Panel
            // 
            // 
            // CRMKartotek_Fill_Panel.ClientArea
            // 
            this.CRMKartotek_Fill_Panel.ClientArea.Controls.Add(this.tcCrmContacts);
            this.CRMKartotek_Fill_Panel.ClientArea.Controls.Add(this.Local_menu_splitter);
            this.CRMKartotek_Fill_Panel.ClientArea.Controls.Add(this.panelRight);
            this.CRMKartotek_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.CRMKartotek_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CRMKartotek_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.CRMKartotek_Fill_Panel.Name = "CRMKartotek_Fill_Panel";
            this.CRMKartotek_Fill_Panel.Size = new System.Drawing.Size(1900, 865);
            this.CRMKartotek_Fill_Panel.TabIndex = 0;
            // 
            // tcCrmContacts
            // 
            this.tcCrmContacts.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcCrmContacts.Controls.Add(this.ultraTabPageControl1);
            this.tcCrmContacts.Controls.Add(this.ultraTabPageControl2);
            this.tcCrmContacts.Controls.Add(this.ultraTabSharedControlsPage2);
            this.tcCrmContacts.Controls.Add(this.ultraTabPageControl3);
            this.tcCrmContacts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcCrmContacts.Location = new System.Drawing.Point(0, 0);
            this.tcCrmContacts.Name = "tcCrmContacts";
            this.tcCrmContacts.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.tcCrmContacts.Size = new System.Drawing.Size(1890, 865);
            this.tcCrmContacts.TabIndex = 0;
            ultraTab2.TabPage = this.ultraTabPageControl1;
            ultraTab2.Text = "Liste";
            ultraTab1.TabPage = this.ultraTabPageControl2;
            ultraTab1.Text = "Kontakt";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Informationer";
            this.tcCrmContacts.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab2,
            ultraTab1,
            ultraTab3});
            this.tcCrmContacts.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tcCrmContacts_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(871, 491);
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(1886, 839);
            // 
            // Local_menu_splitter
            // 
            this.Local_menu_splitter.BackColor = System.Drawing.SystemColors.Control;
            this.Local_menu_splitter.ButtonExtent = 100;
            this.Local_menu_splitter.Dock = System.Windows.Forms.DockStyle.Right;
            this.Local_menu_splitter.Location = new System.Drawing.Point(1890, 0);
            this.Local_menu_splitter.Name = "Local_menu_splitter";
            this.Local_menu_splitter.RestoreExtent = 171;
            this.Local_menu_splitter.Size = new System.Drawing.Size(10, 865);
            this.Local_menu_splitter.TabIndex = 9;
            // 
            // panelRight
            // 
            // 
            // panelRight.ClientArea
            // 
            this.panelRight.ClientArea.Controls.Add(this.ultraExplorerBarLeft);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(1900, 0);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(0, 865);
            this.panelRight.TabIndex = 8;
            // 
            // ultraExplorerBarLeft
            // 
            this.ultraExplorerBarLeft.Dock = System.Windows.Forms.DockStyle.Right;
            ultraExplorerBarItem1.Key = "ThisAcvity";
            ultraExplorerBarItem1.Text = "Aktiviteter";
            ultraExplorerBarItem1.ToolTipText = "Vise aktiviteter tilhørende denne kontakt";
            ultraExplorerBarItem2.Settings.SeparatorStyle = Infragistics.Win.UltraWinExplorerBar.SeparatorStyle.MiddleLine;
            ultraExplorerBarItem2.Settings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.SeparatorLabel;
            ultraExplorerBarItem2.Text = "New Item";
            ultraExplorerBarItem3.Key = "Mail";
            ultraExplorerBarItem3.Text = "Mail (en)";
            ultraExplorerBarItem4.Key = "MasseMails";
            ultraExplorerBarItem4.Text = "Mail (til flere)";
            ultraExplorerBarItem5.Settings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.SeparatorLabel;
            ultraExplorerBarItem5.Text = "New Item";
            ultraExplorerBarItem6.Key = "CreateAll";
            ultraExplorerBarItem6.Text = "Opret flere";
            ultraExplorerBarItem6.ToolTipText = "Opret flere/alle debitor/kreditor";
            ultraExplorerBarItem7.Settings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.SeparatorLabel;
            ultraExplorerBarItem7.Text = "New Item";
            ultraExplorerBarItem8.Key = "Adresses";
            ultraExplorerBarItem8.Text = "Vis adresser";
            ultraExplorerBarItem9.Settings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.SeparatorLabel;
            ultraExplorerBarItem9.Text = "New Item";
            ultraExplorerBarItem10.Key = "grid_to_excel";
            ultraExplorerBarItem10.Text = "List/data til Excel";
            ultraExplorerBarGroup1.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem1,
            ultraExplorerBarItem2,
            ultraExplorerBarItem3,
            ultraExplorerBarItem4,
            ultraExplorerBarItem5,
            ultraExplorerBarItem6,
            ultraExplorerBarItem7,
            ultraExplorerBarItem8,
            ultraExplorerBarItem9,
            ultraExplorerBarItem10});
            ultraExplorerBarGroup1.Key = "localmenu";
            ultraExplorerBarGroup1.Text = "Lokalmenu";
            this.ultraExplorerBarLeft.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1});
            this.ultraExplorerBarLeft.Location = new System.Drawing.Point(-165, 0);
            this.ultraExplorerBarLeft.Name = "ultraExplorerBarLeft";
            this.ultraExplorerBarLeft.Size = new System.Drawing.Size(165, 865);
            this.ultraExplorerBarLeft.StyleLibraryName = "ExploreSubMenu";
            this.ultraExplorerBarLeft.TabIndex = 0;
            this.ultraExplorerBarLeft.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.ultraExplorerBarLeft.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.OutlookDayView;
            this.ultraExplorerBarLeft.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.ultraExplorerBarLeft_ItemClick);
            this.ultraExplorerBarLeft.Leave += new System.EventHandler(this.ultraExplorerBarLeft_Leave);
            // 
            // _CRMKartotek_Toolbars_Dock_Area_Left
            // 
            this._CRMKartotek_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CRMKartotek_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._CRMKartotek_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._CRMKartotek_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CRMKartotek_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._CRMKartotek_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._CRMKartotek_Toolbars_Dock_Area_Left.Name = "_CRMKartotek_Toolbars_Dock_Area_Left";
            this._CRMKartotek_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 865);
            this._CRMKartotek_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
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
            // _CRMKartotek_Toolbars_Dock_Area_Right
            // 
            this._CRMKartotek_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CRMKartotek_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._CRMKartotek_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._CRMKartotek_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CRMKartotek_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._CRMKartotek_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1908, 55);
            this._CRMKartotek_Toolbars_Dock_Area_Right.Name = "_CRMKartotek_Toolbars_Dock_Area_Right";
            this._CRMKartotek_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 865);
            this._CRMKartotek_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CRMKartotek_Toolbars_Dock_Area_Top
            // 
            this._CRMKartotek_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CRMKartotek_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._CRMKartotek_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._CRMKartotek_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CRMKartotek_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._CRMKartotek_Toolbars_Dock_Area_Top.Name = "_CRMKartotek_Toolbars_Dock_Area_Top";
            this._CRMKartotek_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1916, 55);
            this._CRMKartotek_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CRMKartotek_Toolbars_Dock_Area_Bottom
            // 
            this._CRMKartotek_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CRMKartotek_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._CRMKartotek_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._CRMKartotek_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CRMKartotek_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._CRMKartotek_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 920);
            this._CRMKartotek_Toolbars_Dock_Area_Bottom.Name = "_CRMKartotek_Toolbars_Dock_Area_Bottom";
            this._CRMKartotek_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1916, 8);
            this._CRMKartotek_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // CRMContacts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1916, 928);
            this.Controls.Add(this.CRMKartotek_Fill_Panel);
            this.Controls.Add(this._CRMKartotek_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._CRMKartotek_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._CRMKartotek_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._CRMKartotek_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CRMContacts";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "CRM Kontakter";
            this.Load += new System.EventHandler(this.CRMKartotek_Load);
            this.Shown += new System.EventHandler(this.CRMKartotek_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CRMKartotek_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCrm)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbContacts)).EndInit();
            this.GbContacts.ResumeLayout(false);
            this.GbContacts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxPhone3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxPhone2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbSalesPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxRequisitionNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxEAN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxUrl4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxUrl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxUrl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxUrl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxEmail3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxEmail2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbBirthday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxCallName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxLastName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxMiddleName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbJobTitleId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbValuta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSpærret)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxMemberName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbMemberNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxCreditorName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbCreditorNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxDebitorName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbDebtorNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbOurSellerID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxContact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbHjemmeside)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxEmail1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxPhone1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPostNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxAddress2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxAddress1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbNotes)).EndInit();
            this.GbNotes.ResumeLayout(false);
            this.GbNotes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbKeywords)).EndInit();
            this.GbKeywords.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_invoice)).EndInit();
            this.gb_invoice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_invoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_workorder)).EndInit();
            this.gb_workorder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_workorders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_subscriptions)).EndInit();
            this.gb_subscriptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_abb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_service)).EndInit();
            this.gb_service.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_service)).EndInit();
            this.CRMKartotek_Fill_Panel.ClientArea.ResumeLayout(false);
            this.CRMKartotek_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcCrmContacts)).EndInit();
            this.tcCrmContacts.ResumeLayout(false);
            this.panelRight.ClientArea.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
