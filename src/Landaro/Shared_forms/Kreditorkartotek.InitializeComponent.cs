/*
 * Builds the form's controls: six tab pages, a right-hand explorer-bar menu and a toolbar, with
 * their events wired to handlers in the rest of the partial class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GemBox.Spreadsheet;

using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;

using System.Data.Entity;
using Landaro.Shared_forms;
using Infragistics.Win.UltraWinListView;

namespace Landaro.Shared_forms
{
    public partial class Kreditorkartotek : Form
    {

        /// <summary>
        /// Layout is suspended and BeginInit is called before properties are set, then EndInit and
        /// ResumeLayout are called, so the settings take effect together.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance1031 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1032 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1033 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1034 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1035 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1036 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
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
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Opret");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Ret");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Gem");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Slet");
            Infragistics.Win.UltraWinTabControl.UltraTab mcTab_List;
            Infragistics.Win.UltraWinTabControl.UltraTab mcTab_General;
            Infragistics.Win.UltraWinTabControl.UltraTab mcTab_Posts;
            Infragistics.Win.UltraWinTabControl.UltraTab mcTab_Settings;
            Infragistics.Win.UltraWinTabControl.UltraTab mcTab_EMailaddresses;
            Infragistics.Win.UltraWinTabControl.UltraTab mcTab_Notes;
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup menu_function_group;
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem Posts;
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem Separator;
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem Adresser;
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem creditor;
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup reports;
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem turnover;
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem creditor_labels;
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup exports;
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem list_to_excel;
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem posts_to_excel;
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup vis;
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem creditor_active_item;
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem creditor_not_active_item;
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem Creditor_active_inactive;

            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridKreditor = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GbBin = new Infragistics.Win.Misc.UltraGroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.eEANNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eEANKontakt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label41 = new System.Windows.Forms.Label();
            this.eVortNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.eId = new System.Windows.Forms.TextBox();
            this.GbReports = new Infragistics.Win.Misc.UltraGroupBox();
            this.BtnContacts = new Infragistics.Win.Misc.UltraButton();
            this.bu_external_account_statement = new Infragistics.Win.Misc.UltraButton();
            this.btn_adr_lbl = new Infragistics.Win.Misc.UltraButton();
            this.bu_internal_account_statement = new Infragistics.Win.Misc.UltraButton();
            this.GbFinance = new Infragistics.Win.Misc.UltraGroupBox();
            this.eSaldo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbForfaldenSaldo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label25 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.eSidstebevægelse = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.GbBankInfo = new Infragistics.Win.Misc.UltraGroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbIndbetalArt = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbDanOCRLinje = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label32 = new System.Windows.Forms.Label();
            this.tbCreditorNoOCR = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbBankPaymentProposals = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label5 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.cbBankThisCreditor = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.tbBankNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbBankkonto = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbVortNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbBankIBAN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label18 = new System.Windows.Forms.Label();
            this.tbBankRegNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbBankSWITFT = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label29 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.tbBankAdr1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbPopupOCRKassekladde = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label27 = new System.Windows.Forms.Label();
            this.tbBankAdr2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.GbSuppliereInfo = new Infragistics.Win.Misc.UltraGroupBox();
            this.cb_vat_code = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label63 = new System.Windows.Forms.Label();
            this.eRentesats = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ePDFFak = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.eUdskrivKontoUdtog = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.eInclMoms = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.eSpærret = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.eGruppe = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.eValuta = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.eDim = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.eBetalingskode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.GbSupplliere = new Infragistics.Win.Misc.UltraGroupBox();
            this.btn_change_debitor_no = new Infragistics.Win.Misc.UltraButton();
            this.ePDFMail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label44 = new System.Windows.Forms.Label();
            this.btn_get_company_data = new Infragistics.Win.Misc.UltraButton();
            this.eLineText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label49 = new System.Windows.Forms.Label();
            this.eLand = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ePopupNotat = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label47 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.eKontakt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eHjemmeside = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eTelefon = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eBynavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ePostNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eAdresse2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eAdresse1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eCVRNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eKreditorNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label4 = new System.Windows.Forms.Label();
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
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridPoster = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.change_pay_date = new System.Windows.Forms.ToolStripMenuItem();
            this.open_annex = new System.Windows.Forms.ToolStripMenuItem();
            this.note = new System.Windows.Forms.ToolStripMenuItem();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GbTags = new Infragistics.Win.Misc.UltraGroupBox();
            this.TbxTags = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.GbPoDescription = new Infragistics.Win.Misc.UltraGroupBox();
            this.TbxTagSupplierName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label45 = new System.Windows.Forms.Label();
            this.TbxTagProductName2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label37 = new System.Windows.Forms.Label();
            this.TbxTagProductName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label36 = new System.Windows.Forms.Label();
            this.TbxTagQuickNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label34 = new System.Windows.Forms.Label();
            this.TbxTagRequisitionNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxTagSupplierRef = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxTagInvoiceNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxTagSupplierNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxTagProductNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label33 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.TbxPoDescriptionTags = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.GbDocImport = new Infragistics.Win.Misc.UltraGroupBox();
            this.rbIs_invoice_line_action = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.tbx_invoice_line_number = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cb_invoice_line_types = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.GbMoreSettings = new Infragistics.Win.Misc.UltraGroupBox();
            this.label64 = new System.Windows.Forms.Label();
            this.rbIs_use_for_template = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.rbIs_active = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.label62 = new System.Windows.Forms.Label();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GbEmailAdr = new Infragistics.Win.Misc.UltraGroupBox();
            this.label70 = new System.Windows.Forms.Label();
            this.tbx_email_p_delivery_note = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label67 = new System.Windows.Forms.Label();
            this.tbx_email_p_requisition = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label68 = new System.Windows.Forms.Label();
            this.tbx_email_p_request = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label66 = new System.Windows.Forms.Label();
            this.tbx_email_p_default = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label65 = new System.Windows.Forms.Label();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grid_notes = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.tbx_full_text = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this._Marked_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._Marked_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Marked_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Marked_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.Kreditorkartotek_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.mcTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.Local_menu_splitter = new Infragistics.Win.Misc.UltraSplitter();
            this.panelRight = new Infragistics.Win.Misc.UltraPanel();
            this.ultraExplorerBarLeft = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.val_kreditor = new Infragistics.Win.Misc.UltraValidator(this.components);
            this.ultraDesktopAlert1 = new Infragistics.Win.Misc.UltraDesktopAlert(this.components);
            mcTab_List = new Infragistics.Win.UltraWinTabControl.UltraTab();
            mcTab_General = new Infragistics.Win.UltraWinTabControl.UltraTab();
            mcTab_Posts = new Infragistics.Win.UltraWinTabControl.UltraTab();
            mcTab_Settings = new Infragistics.Win.UltraWinTabControl.UltraTab();
            mcTab_EMailaddresses = new Infragistics.Win.UltraWinTabControl.UltraTab();
            mcTab_Notes = new Infragistics.Win.UltraWinTabControl.UltraTab();
            menu_function_group = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Posts = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Separator = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Adresser = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            creditor = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            reports = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            turnover = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            creditor_labels = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            exports = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            list_to_excel = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            posts_to_excel = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            vis = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            creditor_active_item = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            creditor_not_active_item = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Creditor_active_inactive = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridKreditor)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbBin)).BeginInit();
            this.GbBin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eEANNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eEANKontakt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eVortNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbReports)).BeginInit();
            this.GbReports.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbFinance)).BeginInit();
            this.GbFinance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eSaldo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbForfaldenSaldo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eSidstebevægelse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbBankInfo)).BeginInit();
            this.GbBankInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbIndbetalArt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDanOCRLinje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCreditorNoOCR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBankPaymentProposals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBankThisCreditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankkonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVortNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankIBAN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankRegNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankSWITFT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankAdr1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPopupOCRKassekladde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankAdr2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbSuppliereInfo)).BeginInit();
            this.GbSuppliereInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_vat_code)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eRentesats)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePDFFak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eUdskrivKontoUdtog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eInclMoms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eSpærret)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eGruppe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eValuta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eDim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eBetalingskode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbSupplliere)).BeginInit();
            this.GbSupplliere.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ePDFMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eLineText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eLand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePopupNotat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eKontakt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eHjemmeside)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eTelefon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eBynavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePostNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eAdresse2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eAdresse1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eCVRNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eKreditorNr)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPoster)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbTags)).BeginInit();
            this.GbTags.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTags)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbPoDescription)).BeginInit();
            this.GbPoDescription.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagSupplierName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagProductName2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagProductName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagQuickNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagRequisitionNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagSupplierRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagInvoiceNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagSupplierNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagProductNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxPoDescriptionTags)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbDocImport)).BeginInit();
            this.GbDocImport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbIs_invoice_line_action)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_invoice_line_number)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_invoice_line_types)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbMoreSettings)).BeginInit();
            this.GbMoreSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbIs_use_for_template)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbIs_active)).BeginInit();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbEmailAdr)).BeginInit();
            this.GbEmailAdr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_email_p_delivery_note)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_email_p_requisition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_email_p_request)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_email_p_default)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_notes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_full_text)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.Kreditorkartotek_Fill_Panel.ClientArea.SuspendLayout();
            this.Kreditorkartotek_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mcTab)).BeginInit();
            this.mcTab.SuspendLayout();
            this.panelRight.ClientArea.SuspendLayout();
            this.panelRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.val_kreditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert1)).BeginInit();
            this.SuspendLayout();
            // 
            // mcTab_List
            // 
            this.ultraTabPageControl1.Controls.Add(this.gridKreditor);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1389, 947);
            // 
            // gridKreditor
            // 
            this.gridKreditor.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridKreditor.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridKreditor.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridKreditor.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridKreditor.DisplayLayout.GroupByBox.Hidden = true;
            this.gridKreditor.DisplayLayout.MaxColScrollRegions = 1;
            this.gridKreditor.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridKreditor.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridKreditor.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridKreditor.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridKreditor.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridKreditor.DisplayLayout.Override.CellPadding = 0;
            this.gridKreditor.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridKreditor.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridKreditor.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridKreditor.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.gridKreditor.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridKreditor.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridKreditor.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gridKreditor.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridKreditor.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridKreditor.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridKreditor.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridKreditor.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridKreditor.DisplayLayout.UseFixedHeaders = true;
            this.gridKreditor.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridKreditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridKreditor.Location = new System.Drawing.Point(0, 0);
            this.gridKreditor.Name = "gridKreditor";
            this.gridKreditor.Size = new System.Drawing.Size(1389, 947);
            this.gridKreditor.TabIndex = 6;
            this.gridKreditor.Text = "ultraGrid1";
            this.gridKreditor.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridKreditor_InitializeLayout);
            this.gridKreditor.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridKreditor_InitializeRow);
            this.gridKreditor.AfterRowActivate += new System.EventHandler(this.gridKreditor_AfterRowActivate);
            this.gridKreditor.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.gridKreditor_DoubleClickCell);
            this.gridKreditor.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.gridKreditor_BeforeColumnChooserDisplayed);
            this.gridKreditor.Click += new System.EventHandler(this.gridKreditor_Click);
            this.gridKreditor.DoubleClick += new System.EventHandler(this.gridKreditor_DoubleClick);
            this.gridKreditor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridKreditor_KeyDown);
            this.gridKreditor.Leave += new System.EventHandler(this.gridKreditor_Leave);
            // 
            // mcTab_General
            // 
            this.ultraTabPageControl2.AutoScroll = true;
            this.ultraTabPageControl2.Controls.Add(this.GbBin);
            this.ultraTabPageControl2.Controls.Add(this.GbReports);
            this.ultraTabPageControl2.Controls.Add(this.GbFinance);
            this.ultraTabPageControl2.Controls.Add(this.GbBankInfo);
            this.ultraTabPageControl2.Controls.Add(this.GbSuppliereInfo);
            this.ultraTabPageControl2.Controls.Add(this.GbSupplliere);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1389, 947);
            // 
            // GbBin
            // 
            this.GbBin.Controls.Add(this.label2);
            this.GbBin.Controls.Add(this.eEANNr);
            this.GbBin.Controls.Add(this.eEANKontakt);
            this.GbBin.Controls.Add(this.label41);
            this.GbBin.Controls.Add(this.eVortNr);
            this.GbBin.Controls.Add(this.label19);
            this.GbBin.Controls.Add(this.label20);
            this.GbBin.Controls.Add(this.eId);
            this.GbBin.Location = new System.Drawing.Point(850, 182);
            this.GbBin.Name = "GbBin";
            this.GbBin.Size = new System.Drawing.Size(400, 190);
            this.GbBin.TabIndex = 680;
            this.GbBin.Text = "Bin";
            this.GbBin.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 111);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(19, 13);
            this.label2.TabIndex = 146;
            this.label2.Text = "Id:";
            this.label2.Visible = false;
            // 
            // eEANNr
            // 
            this.eEANNr.Location = new System.Drawing.Point(114, 19);
            this.eEANNr.MaxLength = 20;
            this.eEANNr.Name = "eEANNr";
            this.eEANNr.ReadOnly = true;
            this.eEANNr.Size = new System.Drawing.Size(260, 21);
            this.eEANNr.TabIndex = 120;
            this.eEANNr.Visible = false;
            // 
            // eEANKontakt
            // 
            this.eEANKontakt.Location = new System.Drawing.Point(114, 46);
            this.eEANKontakt.MaxLength = 100;
            this.eEANKontakt.Name = "eEANKontakt";
            this.eEANKontakt.ReadOnly = true;
            this.eEANKontakt.Size = new System.Drawing.Size(260, 21);
            this.eEANKontakt.TabIndex = 130;
            this.eEANKontakt.Visible = false;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(14, 76);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(43, 13);
            this.label41.TabIndex = 71;
            this.label41.Text = "Vort Nr:";
            this.label41.Visible = false;
            // 
            // eVortNr
            // 
            this.eVortNr.Location = new System.Drawing.Point(114, 73);
            this.eVortNr.MaxLength = 100;
            this.eVortNr.Name = "eVortNr";
            this.eVortNr.ReadOnly = true;
            this.eVortNr.Size = new System.Drawing.Size(260, 21);
            this.eVortNr.TabIndex = 140;
            this.eVortNr.Visible = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(14, 50);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(78, 13);
            this.label19.TabIndex = 69;
            this.label19.Text = "Ordrereference";
            this.label19.Visible = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(14, 23);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(77, 13);
            this.label20.TabIndex = 67;
            this.label20.Text = "GLN / CVR nr.";
            this.label20.Visible = false;
            // 
            // eId
            // 
            this.eId.Location = new System.Drawing.Point(114, 111);
            this.eId.Name = "eId";
            this.eId.ReadOnly = true;
            this.eId.Size = new System.Drawing.Size(55, 20);
            this.eId.TabIndex = 145;
            this.eId.Visible = false;
            // 
            // GbReports
            // 
            this.GbReports.Controls.Add(this.BtnContacts);
            this.GbReports.Controls.Add(this.bu_external_account_statement);
            this.GbReports.Controls.Add(this.btn_adr_lbl);
            this.GbReports.Controls.Add(this.bu_internal_account_statement);
            this.GbReports.Location = new System.Drawing.Point(5, 533);
            this.GbReports.Name = "GbReports";
            this.GbReports.Size = new System.Drawing.Size(400, 112);
            this.GbReports.TabIndex = 1023;
            // 
            // BtnContacts
            // 
            this.BtnContacts.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.BtnContacts.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnContacts.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnContacts.Location = new System.Drawing.Point(137, 65);
            this.BtnContacts.Name = "BtnContacts";
            this.BtnContacts.Size = new System.Drawing.Size(125, 30);
            this.BtnContacts.TabIndex = 1021;
            this.BtnContacts.TabStop = false;
            this.BtnContacts.Text = "Kontakter";
            this.BtnContacts.Click += new System.EventHandler(this.BtnContacts_Click);
            // 
            // bu_external_account_statement
            // 
            this.bu_external_account_statement.Location = new System.Drawing.Point(6, 25);
            this.bu_external_account_statement.Name = "bu_external_account_statement";
            this.bu_external_account_statement.Size = new System.Drawing.Size(125, 30);
            this.bu_external_account_statement.TabIndex = 1019;
            this.bu_external_account_statement.Text = "Ekstern kontoudtog";
            this.bu_external_account_statement.Click += new System.EventHandler(this.bu_external_account_statement_Click);
            // 
            // btn_adr_lbl
            // 
            this.btn_adr_lbl.Location = new System.Drawing.Point(268, 25);
            this.btn_adr_lbl.Name = "btn_adr_lbl";
            this.btn_adr_lbl.Size = new System.Drawing.Size(125, 30);
            this.btn_adr_lbl.TabIndex = 1020;
            this.btn_adr_lbl.Text = "Print kreditor label";
            this.btn_adr_lbl.Click += new System.EventHandler(this.btn_adr_lbl_Click);
            // 
            // bu_internal_account_statement
            // 
            this.bu_internal_account_statement.Location = new System.Drawing.Point(137, 25);
            this.bu_internal_account_statement.Name = "bu_internal_account_statement";
            this.bu_internal_account_statement.Size = new System.Drawing.Size(125, 30);
            this.bu_internal_account_statement.TabIndex = 1018;
            this.bu_internal_account_statement.Text = "Intern kontoudtog";
            this.bu_internal_account_statement.Click += new System.EventHandler(this.bu_internal_account_statement_Click);
            // 
            // GbFinance
            // 
            this.GbFinance.Controls.Add(this.eSaldo);
            this.GbFinance.Controls.Add(this.tbForfaldenSaldo);
            this.GbFinance.Controls.Add(this.label25);
            this.GbFinance.Controls.Add(this.label48);
            this.GbFinance.Controls.Add(this.label31);
            this.GbFinance.Controls.Add(this.eSidstebevægelse);
            this.GbFinance.Location = new System.Drawing.Point(411, 533);
            this.GbFinance.Name = "GbFinance";
            this.GbFinance.Size = new System.Drawing.Size(400, 112);
            this.GbFinance.TabIndex = 1022;
            this.GbFinance.Text = "Finans";
            // 
            // eSaldo
            // 
            this.eSaldo.Location = new System.Drawing.Point(120, 25);
            this.eSaldo.Name = "eSaldo";
            this.eSaldo.ReadOnly = true;
            this.eSaldo.Size = new System.Drawing.Size(169, 21);
            this.eSaldo.TabIndex = 400;
            // 
            // tbForfaldenSaldo
            // 
            this.tbForfaldenSaldo.Location = new System.Drawing.Point(120, 53);
            this.tbForfaldenSaldo.Name = "tbForfaldenSaldo";
            this.tbForfaldenSaldo.ReadOnly = true;
            this.tbForfaldenSaldo.Size = new System.Drawing.Size(169, 21);
            this.tbForfaldenSaldo.TabIndex = 650;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(20, 29);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(37, 13);
            this.label25.TabIndex = 47;
            this.label25.Text = "Saldo:";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(20, 57);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(82, 13);
            this.label48.TabIndex = 649;
            this.label48.Text = "Forfalden saldo:";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(20, 84);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(95, 13);
            this.label31.TabIndex = 49;
            this.label31.Text = "Sidste bevægelse:";
            // 
            // eSidstebevægelse
            // 
            this.eSidstebevægelse.Location = new System.Drawing.Point(120, 80);
            this.eSidstebevægelse.Name = "eSidstebevægelse";
            this.eSidstebevægelse.ReadOnly = true;
            this.eSidstebevægelse.Size = new System.Drawing.Size(260, 21);
            this.eSidstebevægelse.TabIndex = 500;
            // 
            // GbBankInfo
            // 
            this.GbBankInfo.Controls.Add(this.label6);
            this.GbBankInfo.Controls.Add(this.cbIndbetalArt);
            this.GbBankInfo.Controls.Add(this.cbDanOCRLinje);
            this.GbBankInfo.Controls.Add(this.label32);
            this.GbBankInfo.Controls.Add(this.tbCreditorNoOCR);
            this.GbBankInfo.Controls.Add(this.cbBankPaymentProposals);
            this.GbBankInfo.Controls.Add(this.label5);
            this.GbBankInfo.Controls.Add(this.label30);
            this.GbBankInfo.Controls.Add(this.label24);
            this.GbBankInfo.Controls.Add(this.cbBankThisCreditor);
            this.GbBankInfo.Controls.Add(this.label23);
            this.GbBankInfo.Controls.Add(this.label22);
            this.GbBankInfo.Controls.Add(this.tbBankNavn);
            this.GbBankInfo.Controls.Add(this.tbBankkonto);
            this.GbBankInfo.Controls.Add(this.tbVortNr);
            this.GbBankInfo.Controls.Add(this.tbBankIBAN);
            this.GbBankInfo.Controls.Add(this.label18);
            this.GbBankInfo.Controls.Add(this.tbBankRegNr);
            this.GbBankInfo.Controls.Add(this.tbBankSWITFT);
            this.GbBankInfo.Controls.Add(this.label29);
            this.GbBankInfo.Controls.Add(this.label26);
            this.GbBankInfo.Controls.Add(this.label28);
            this.GbBankInfo.Controls.Add(this.tbBankAdr1);
            this.GbBankInfo.Controls.Add(this.cbPopupOCRKassekladde);
            this.GbBankInfo.Controls.Add(this.label27);
            this.GbBankInfo.Controls.Add(this.tbBankAdr2);
            this.GbBankInfo.Location = new System.Drawing.Point(411, 199);
            this.GbBankInfo.Name = "GbBankInfo";
            this.GbBankInfo.Size = new System.Drawing.Size(400, 328);
            this.GbBankInfo.TabIndex = 1021;
            this.GbBankInfo.Text = "Bank informationer";
            // 
            // label6
            // 
            this.label6.AccessibleDescription = " ";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 29);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 13);
            this.label6.TabIndex = 647;
            this.label6.Text = "Vores Kundenr.";
            // 
            // cbIndbetalArt
            // 
            this.cbIndbetalArt.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            this.cbIndbetalArt.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.cbIndbetalArt.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbIndbetalArt.DisplayLayout.Appearance = appearance14;
            this.cbIndbetalArt.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbIndbetalArt.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance18.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance18.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance18.BorderColor = System.Drawing.SystemColors.Window;
            this.cbIndbetalArt.DisplayLayout.GroupByBox.Appearance = appearance18;
            appearance19.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbIndbetalArt.DisplayLayout.GroupByBox.BandLabelAppearance = appearance19;
            this.cbIndbetalArt.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance20.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance20.BackColor2 = System.Drawing.SystemColors.Control;
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance20.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbIndbetalArt.DisplayLayout.GroupByBox.PromptAppearance = appearance20;
            this.cbIndbetalArt.DisplayLayout.MaxColScrollRegions = 1;
            this.cbIndbetalArt.DisplayLayout.MaxRowScrollRegions = 1;
            appearance44.BackColor = System.Drawing.SystemColors.Window;
            appearance44.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbIndbetalArt.DisplayLayout.Override.ActiveCellAppearance = appearance44;
            appearance45.BackColor = System.Drawing.SystemColors.Highlight;
            appearance45.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbIndbetalArt.DisplayLayout.Override.ActiveRowAppearance = appearance45;
            this.cbIndbetalArt.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbIndbetalArt.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance46.BackColor = System.Drawing.SystemColors.Window;
            this.cbIndbetalArt.DisplayLayout.Override.CardAreaAppearance = appearance46;
            appearance67.BorderColor = System.Drawing.Color.Silver;
            appearance67.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbIndbetalArt.DisplayLayout.Override.CellAppearance = appearance67;
            this.cbIndbetalArt.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbIndbetalArt.DisplayLayout.Override.CellPadding = 0;
            appearance68.BackColor = System.Drawing.SystemColors.Control;
            appearance68.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance68.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance68.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance68.BorderColor = System.Drawing.SystemColors.Window;
            this.cbIndbetalArt.DisplayLayout.Override.GroupByRowAppearance = appearance68;
            appearance69.TextHAlignAsString = "Left";
            this.cbIndbetalArt.DisplayLayout.Override.HeaderAppearance = appearance69;
            this.cbIndbetalArt.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbIndbetalArt.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance70.BackColor = System.Drawing.SystemColors.Window;
            appearance70.BorderColor = System.Drawing.Color.Silver;
            this.cbIndbetalArt.DisplayLayout.Override.RowAppearance = appearance70;
            this.cbIndbetalArt.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance71.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbIndbetalArt.DisplayLayout.Override.TemplateAddRowAppearance = appearance71;
            this.cbIndbetalArt.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbIndbetalArt.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbIndbetalArt.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbIndbetalArt.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbIndbetalArt.LimitToList = true;
            this.cbIndbetalArt.Location = new System.Drawing.Point(120, 267);
            this.cbIndbetalArt.Name = "cbIndbetalArt";
            this.cbIndbetalArt.ReadOnly = true;
            this.cbIndbetalArt.Size = new System.Drawing.Size(87, 22);
            this.cbIndbetalArt.TabIndex = 350;
            this.cbIndbetalArt.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbIndbetalArt_InitializeLayout);
            // 
            // cbDanOCRLinje
            // 
            this.cbDanOCRLinje.AutoSize = true;
            this.cbDanOCRLinje.Enabled = false;
            this.cbDanOCRLinje.Location = new System.Drawing.Point(120, 244);
            this.cbDanOCRLinje.Name = "cbDanOCRLinje";
            this.cbDanOCRLinje.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbDanOCRLinje.Size = new System.Drawing.Size(46, 17);
            this.cbDanOCRLinje.TabIndex = 320;
            this.cbDanOCRLinje.Text = "OCR";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(20, 221);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(73, 13);
            this.label32.TabIndex = 658;
            this.label32.Text = "Betalings type";
            // 
            // tbCreditorNoOCR
            // 
            this.tbCreditorNoOCR.Location = new System.Drawing.Point(279, 266);
            this.tbCreditorNoOCR.Name = "tbCreditorNoOCR";
            this.tbCreditorNoOCR.ReadOnly = true;
            this.tbCreditorNoOCR.Size = new System.Drawing.Size(101, 21);
            this.tbCreditorNoOCR.TabIndex = 360;
            this.tbCreditorNoOCR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NoWhiteSpace_KeyPress);
            // 
            // cbBankPaymentProposals
            // 
            this.cbBankPaymentProposals.AutoSize = false;
            this.cbBankPaymentProposals.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dashed;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbBankPaymentProposals.DisplayLayout.Appearance = appearance23;
            this.cbBankPaymentProposals.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbBankPaymentProposals.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance24.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance24.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance24.BorderColor = System.Drawing.SystemColors.Window;
            this.cbBankPaymentProposals.DisplayLayout.GroupByBox.Appearance = appearance24;
            appearance25.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbBankPaymentProposals.DisplayLayout.GroupByBox.BandLabelAppearance = appearance25;
            this.cbBankPaymentProposals.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance26.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance26.BackColor2 = System.Drawing.SystemColors.Control;
            appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance26.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbBankPaymentProposals.DisplayLayout.GroupByBox.PromptAppearance = appearance26;
            this.cbBankPaymentProposals.DisplayLayout.MaxColScrollRegions = 1;
            this.cbBankPaymentProposals.DisplayLayout.MaxRowScrollRegions = 1;
            appearance27.BackColor = System.Drawing.SystemColors.Window;
            appearance27.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbBankPaymentProposals.DisplayLayout.Override.ActiveCellAppearance = appearance27;
            appearance28.BackColor = System.Drawing.SystemColors.Highlight;
            appearance28.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbBankPaymentProposals.DisplayLayout.Override.ActiveRowAppearance = appearance28;
            this.cbBankPaymentProposals.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbBankPaymentProposals.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            this.cbBankPaymentProposals.DisplayLayout.Override.CardAreaAppearance = appearance29;
            appearance30.BorderColor = System.Drawing.Color.Silver;
            appearance30.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbBankPaymentProposals.DisplayLayout.Override.CellAppearance = appearance30;
            this.cbBankPaymentProposals.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbBankPaymentProposals.DisplayLayout.Override.CellPadding = 0;
            appearance31.BackColor = System.Drawing.SystemColors.Control;
            appearance31.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance31.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance31.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance31.BorderColor = System.Drawing.SystemColors.Window;
            this.cbBankPaymentProposals.DisplayLayout.Override.GroupByRowAppearance = appearance31;
            appearance32.TextHAlignAsString = "Left";
            this.cbBankPaymentProposals.DisplayLayout.Override.HeaderAppearance = appearance32;
            this.cbBankPaymentProposals.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbBankPaymentProposals.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance33.BackColor = System.Drawing.SystemColors.Window;
            appearance33.BorderColor = System.Drawing.Color.Silver;
            this.cbBankPaymentProposals.DisplayLayout.Override.RowAppearance = appearance33;
            this.cbBankPaymentProposals.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance34.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbBankPaymentProposals.DisplayLayout.Override.TemplateAddRowAppearance = appearance34;
            this.cbBankPaymentProposals.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbBankPaymentProposals.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbBankPaymentProposals.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbBankPaymentProposals.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbBankPaymentProposals.Location = new System.Drawing.Point(120, 215);
            this.cbBankPaymentProposals.Name = "cbBankPaymentProposals";
            this.cbBankPaymentProposals.ReadOnly = true;
            this.cbBankPaymentProposals.Size = new System.Drawing.Size(194, 23);
            this.cbBankPaymentProposals.TabIndex = 312;
            this.cbBankPaymentProposals.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbBankPaymentProposals_InitializeLayout);
            // 
            // label5
            // 
            this.label5.AccessibleDescription = " ";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(218, 270);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 13);
            this.label5.TabIndex = 273;
            this.label5.Text = "Kreditornr.";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(20, 302);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(56, 13);
            this.label30.TabIndex = 654;
            this.label30.Text = "Landaro bank";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(20, 55);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(56, 13);
            this.label24.TabIndex = 629;
            this.label24.Text = "Banknavn";
            // 
            // cbBankThisCreditor
            // 
            this.cbBankThisCreditor.AutoSize = false;
            this.cbBankThisCreditor.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dashed;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            appearance35.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbBankThisCreditor.DisplayLayout.Appearance = appearance35;
            this.cbBankThisCreditor.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbBankThisCreditor.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance36.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance36.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance36.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance36.BorderColor = System.Drawing.SystemColors.Window;
            this.cbBankThisCreditor.DisplayLayout.GroupByBox.Appearance = appearance36;
            appearance37.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbBankThisCreditor.DisplayLayout.GroupByBox.BandLabelAppearance = appearance37;
            this.cbBankThisCreditor.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance1031.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance1031.BackColor2 = System.Drawing.SystemColors.Control;
            appearance1031.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance1031.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbBankThisCreditor.DisplayLayout.GroupByBox.PromptAppearance = appearance1031;
            this.cbBankThisCreditor.DisplayLayout.MaxColScrollRegions = 1;
            this.cbBankThisCreditor.DisplayLayout.MaxRowScrollRegions = 1;
            appearance1032.BackColor = System.Drawing.SystemColors.Window;
            appearance1032.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbBankThisCreditor.DisplayLayout.Override.ActiveCellAppearance = appearance1032;
            appearance1033.BackColor = System.Drawing.SystemColors.Highlight;
            appearance1033.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbBankThisCreditor.DisplayLayout.Override.ActiveRowAppearance = appearance1033;
            this.cbBankThisCreditor.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbBankThisCreditor.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance1034.BackColor = System.Drawing.SystemColors.Window;
            this.cbBankThisCreditor.DisplayLayout.Override.CardAreaAppearance = appearance1034;
            appearance1035.BorderColor = System.Drawing.Color.Silver;
            appearance1035.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbBankThisCreditor.DisplayLayout.Override.CellAppearance = appearance1035;
            this.cbBankThisCreditor.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbBankThisCreditor.DisplayLayout.Override.CellPadding = 0;
            appearance1036.BackColor = System.Drawing.SystemColors.Control;
            appearance1036.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance1036.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance1036.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance1036.BorderColor = System.Drawing.SystemColors.Window;
            this.cbBankThisCreditor.DisplayLayout.Override.GroupByRowAppearance = appearance1036;
            appearance41.TextHAlignAsString = "Left";
            this.cbBankThisCreditor.DisplayLayout.Override.HeaderAppearance = appearance41;
            this.cbBankThisCreditor.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbBankThisCreditor.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance42.BackColor = System.Drawing.SystemColors.Window;
            appearance42.BorderColor = System.Drawing.Color.Silver;
            this.cbBankThisCreditor.DisplayLayout.Override.RowAppearance = appearance42;
            this.cbBankThisCreditor.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance43.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbBankThisCreditor.DisplayLayout.Override.TemplateAddRowAppearance = appearance43;
            this.cbBankThisCreditor.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbBankThisCreditor.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbBankThisCreditor.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbBankThisCreditor.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbBankThisCreditor.Location = new System.Drawing.Point(120, 295);
            this.cbBankThisCreditor.Name = "cbBankThisCreditor";
            this.cbBankThisCreditor.ReadOnly = true;
            this.cbBankThisCreditor.Size = new System.Drawing.Size(260, 23);
            this.cbBankThisCreditor.TabIndex = 653;
            this.cbBankThisCreditor.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbBankThisCreditor_InitializeLayout);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(20, 136);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(94, 13);
            this.label23.TabIndex = 630;
            this.label23.Text = "Bank regnr./konto";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(20, 163);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(60, 13);
            this.label22.TabIndex = 631;
            this.label22.Text = "Bank IBAN";
            // 
            // tbBankNavn
            // 
            this.tbBankNavn.Location = new System.Drawing.Point(120, 51);
            this.tbBankNavn.Name = "tbBankNavn";
            this.tbBankNavn.ReadOnly = true;
            this.tbBankNavn.Size = new System.Drawing.Size(260, 21);
            this.tbBankNavn.TabIndex = 250;
            // 
            // tbBankkonto
            // 
            this.tbBankkonto.Location = new System.Drawing.Point(213, 132);
            this.tbBankkonto.Name = "tbBankkonto";
            this.tbBankkonto.ReadOnly = true;
            this.tbBankkonto.Size = new System.Drawing.Size(167, 21);
            this.tbBankkonto.TabIndex = 290;
            this.tbBankkonto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NoWhiteSpace_KeyPress);
            // 
            // tbVortNr
            // 
            this.tbVortNr.Location = new System.Drawing.Point(120, 25);
            this.tbVortNr.MaxLength = 20;
            this.tbVortNr.Name = "tbVortNr";
            this.tbVortNr.ReadOnly = true;
            this.tbVortNr.Size = new System.Drawing.Size(169, 21);
            this.tbVortNr.TabIndex = 648;
            // 
            // tbBankIBAN
            // 
            this.tbBankIBAN.Location = new System.Drawing.Point(120, 159);
            this.tbBankIBAN.Name = "tbBankIBAN";
            this.tbBankIBAN.ReadOnly = true;
            this.tbBankIBAN.Size = new System.Drawing.Size(194, 21);
            this.tbBankIBAN.TabIndex = 300;
            this.tbBankIBAN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NoWhiteSpace_KeyPress);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(20, 190);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(76, 13);
            this.label18.TabIndex = 636;
            this.label18.Text = "Bank SWITFT";
            // 
            // tbBankRegNr
            // 
            this.tbBankRegNr.Location = new System.Drawing.Point(120, 132);
            this.tbBankRegNr.Name = "tbBankRegNr";
            this.tbBankRegNr.ReadOnly = true;
            this.tbBankRegNr.Size = new System.Drawing.Size(87, 21);
            this.tbBankRegNr.TabIndex = 280;
            this.tbBankRegNr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NoWhiteSpace_KeyPress);
            // 
            // tbBankSWITFT
            // 
            this.tbBankSWITFT.Location = new System.Drawing.Point(120, 186);
            this.tbBankSWITFT.Name = "tbBankSWITFT";
            this.tbBankSWITFT.ReadOnly = true;
            this.tbBankSWITFT.Size = new System.Drawing.Size(194, 21);
            this.tbBankSWITFT.TabIndex = 310;
            this.tbBankSWITFT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NoWhiteSpace_KeyPress);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(20, 274);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(74, 13);
            this.label29.TabIndex = 643;
            this.label29.Text = "Bank OCR Art";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(20, 82);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(69, 13);
            this.label26.TabIndex = 637;
            this.label26.Text = "Bankadresse";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(20, 247);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(58, 13);
            this.label28.TabIndex = 642;
            this.label28.Text = "Bank OCR";
            // 
            // tbBankAdr1
            // 
            this.tbBankAdr1.Location = new System.Drawing.Point(120, 78);
            this.tbBankAdr1.Name = "tbBankAdr1";
            this.tbBankAdr1.ReadOnly = true;
            this.tbBankAdr1.Size = new System.Drawing.Size(260, 21);
            this.tbBankAdr1.TabIndex = 260;
            // 
            // cbPopupOCRKassekladde
            // 
            this.cbPopupOCRKassekladde.AutoSize = true;
            this.cbPopupOCRKassekladde.Enabled = false;
            this.cbPopupOCRKassekladde.Location = new System.Drawing.Point(172, 244);
            this.cbPopupOCRKassekladde.Name = "cbPopupOCRKassekladde";
            this.cbPopupOCRKassekladde.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbPopupOCRKassekladde.Size = new System.Drawing.Size(120, 17);
            this.cbPopupOCRKassekladde.TabIndex = 340;
            this.cbPopupOCRKassekladde.Text = "Popup kassekladde";
            this.cbPopupOCRKassekladde.Visible = false;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(20, 109);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(93, 13);
            this.label27.TabIndex = 639;
            this.label27.Text = "Bank postnr og by";
            // 
            // tbBankAdr2
            // 
            this.tbBankAdr2.Location = new System.Drawing.Point(120, 105);
            this.tbBankAdr2.Name = "tbBankAdr2";
            this.tbBankAdr2.ReadOnly = true;
            this.tbBankAdr2.Size = new System.Drawing.Size(260, 21);
            this.tbBankAdr2.TabIndex = 270;
            // 
            // GbSuppliereInfo
            // 
            this.GbSuppliereInfo.Controls.Add(this.cb_vat_code);
            this.GbSuppliereInfo.Controls.Add(this.label63);
            this.GbSuppliereInfo.Controls.Add(this.eRentesats);
            this.GbSuppliereInfo.Controls.Add(this.ePDFFak);
            this.GbSuppliereInfo.Controls.Add(this.eUdskrivKontoUdtog);
            this.GbSuppliereInfo.Controls.Add(this.eInclMoms);
            this.GbSuppliereInfo.Controls.Add(this.eSpærret);
            this.GbSuppliereInfo.Controls.Add(this.eGruppe);
            this.GbSuppliereInfo.Controls.Add(this.eValuta);
            this.GbSuppliereInfo.Controls.Add(this.eDim);
            this.GbSuppliereInfo.Controls.Add(this.eBetalingskode);
            this.GbSuppliereInfo.Controls.Add(this.label8);
            this.GbSuppliereInfo.Controls.Add(this.label3);
            this.GbSuppliereInfo.Controls.Add(this.label1);
            this.GbSuppliereInfo.Controls.Add(this.label43);
            this.GbSuppliereInfo.Location = new System.Drawing.Point(411, 3);
            this.GbSuppliereInfo.Name = "GbSuppliereInfo";
            this.GbSuppliereInfo.Size = new System.Drawing.Size(400, 190);
            this.GbSuppliereInfo.TabIndex = 562;
            this.GbSuppliereInfo.Text = "Kredtor indstillinger";
            // 
            // cb_vat_code
            // 
            this.cb_vat_code.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            this.cb_vat_code.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cb_vat_code.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance47.BackColor = System.Drawing.SystemColors.Window;
            appearance47.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_vat_code.DisplayLayout.Appearance = appearance47;
            this.cb_vat_code.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_vat_code.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance48.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance48.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance48.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance48.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_vat_code.DisplayLayout.GroupByBox.Appearance = appearance48;
            appearance49.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_vat_code.DisplayLayout.GroupByBox.BandLabelAppearance = appearance49;
            this.cb_vat_code.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance50.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance50.BackColor2 = System.Drawing.SystemColors.Control;
            appearance50.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance50.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_vat_code.DisplayLayout.GroupByBox.PromptAppearance = appearance50;
            this.cb_vat_code.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_vat_code.DisplayLayout.MaxRowScrollRegions = 1;
            appearance51.BackColor = System.Drawing.SystemColors.Window;
            appearance51.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_vat_code.DisplayLayout.Override.ActiveCellAppearance = appearance51;
            appearance52.BackColor = System.Drawing.SystemColors.Highlight;
            appearance52.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_vat_code.DisplayLayout.Override.ActiveRowAppearance = appearance52;
            this.cb_vat_code.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_vat_code.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance53.BackColor = System.Drawing.SystemColors.Window;
            this.cb_vat_code.DisplayLayout.Override.CardAreaAppearance = appearance53;
            appearance54.BorderColor = System.Drawing.Color.Silver;
            appearance54.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_vat_code.DisplayLayout.Override.CellAppearance = appearance54;
            this.cb_vat_code.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_vat_code.DisplayLayout.Override.CellPadding = 0;
            appearance55.BackColor = System.Drawing.SystemColors.Control;
            appearance55.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance55.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance55.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance55.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_vat_code.DisplayLayout.Override.GroupByRowAppearance = appearance55;
            appearance56.TextHAlignAsString = "Left";
            this.cb_vat_code.DisplayLayout.Override.HeaderAppearance = appearance56;
            this.cb_vat_code.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_vat_code.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance57.BackColor = System.Drawing.SystemColors.Window;
            appearance57.BorderColor = System.Drawing.Color.Silver;
            this.cb_vat_code.DisplayLayout.Override.RowAppearance = appearance57;
            this.cb_vat_code.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance58.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_vat_code.DisplayLayout.Override.TemplateAddRowAppearance = appearance58;
            this.cb_vat_code.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_vat_code.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_vat_code.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_vat_code.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cb_vat_code.LimitToList = true;
            this.cb_vat_code.Location = new System.Drawing.Point(120, 79);
            this.cb_vat_code.Name = "cb_vat_code";
            this.cb_vat_code.ReadOnly = true;
            this.cb_vat_code.Size = new System.Drawing.Size(260, 22);
            this.cb_vat_code.TabIndex = 201;
            this.cb_vat_code.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_vat_code_InitializeLayout);
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(20, 83);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(59, 13);
            this.label63.TabIndex = 679;
            this.label63.Text = "Momskode";
            // 
            // eRentesats
            // 
            this.eRentesats.Location = new System.Drawing.Point(120, 134);
            this.eRentesats.MaxLength = 15;
            this.eRentesats.Name = "eRentesats";
            this.eRentesats.ReadOnly = true;
            this.eRentesats.Size = new System.Drawing.Size(260, 21);
            this.eRentesats.TabIndex = 220;
            // 
            // ePDFFak
            // 
            this.ePDFFak.AutoSize = true;
            this.ePDFFak.Enabled = false;
            this.ePDFFak.Location = new System.Drawing.Point(93, 25);
            this.ePDFFak.Name = "ePDFFak";
            this.ePDFFak.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ePDFFak.Size = new System.Drawing.Size(85, 17);
            this.ePDFFak.TabIndex = 180;
            this.ePDFFak.Text = "PDF Faktura";
            this.ePDFFak.Visible = false;
            // 
            // eUdskrivKontoUdtog
            // 
            this.eUdskrivKontoUdtog.AutoSize = true;
            this.eUdskrivKontoUdtog.Enabled = false;
            this.eUdskrivKontoUdtog.Location = new System.Drawing.Point(274, 25);
            this.eUdskrivKontoUdtog.Name = "eUdskrivKontoUdtog";
            this.eUdskrivKontoUdtog.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.eUdskrivKontoUdtog.Size = new System.Drawing.Size(79, 17);
            this.eUdskrivKontoUdtog.TabIndex = 170;
            this.eUdskrivKontoUdtog.Text = "Kontoudtog";
            this.eUdskrivKontoUdtog.Visible = false;
            // 
            // eInclMoms
            // 
            this.eInclMoms.AutoSize = true;
            this.eInclMoms.Enabled = false;
            this.eInclMoms.Location = new System.Drawing.Point(184, 25);
            this.eInclMoms.Name = "eInclMoms";
            this.eInclMoms.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.eInclMoms.Size = new System.Drawing.Size(76, 17);
            this.eInclMoms.TabIndex = 160;
            this.eInclMoms.Text = "Incl. Moms";
            this.eInclMoms.Visible = false;
            // 
            // eSpærret
            // 
            this.eSpærret.AutoSize = true;
            this.eSpærret.Enabled = false;
            this.eSpærret.Location = new System.Drawing.Point(20, 25);
            this.eSpærret.Name = "eSpærret";
            this.eSpærret.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.eSpærret.Size = new System.Drawing.Size(62, 17);
            this.eSpærret.TabIndex = 150;
            this.eSpærret.Text = "Spærret";
            this.eSpærret.Visible = false;
            // 
            // eGruppe
            // 
            this.eGruppe.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.eGruppe.Location = new System.Drawing.Point(120, 52);
            this.eGruppe.Name = "eGruppe";
            this.eGruppe.ReadOnly = true;
            this.eGruppe.Size = new System.Drawing.Size(260, 21);
            this.eGruppe.TabIndex = 190;
            // 
            // eValuta
            // 
            this.eValuta.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.eValuta.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            this.eValuta.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.eValuta.LimitToList = true;
            this.eValuta.Location = new System.Drawing.Point(120, 161);
            this.eValuta.Name = "eValuta";
            this.eValuta.ReadOnly = true;
            this.eValuta.Size = new System.Drawing.Size(117, 21);
            this.eValuta.TabIndex = 230;
            // 
            // eDim
            // 
            this.eDim.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.eDim.Location = new System.Drawing.Point(263, 161);
            this.eDim.Name = "eDim";
            this.eDim.ReadOnly = true;
            this.eDim.Size = new System.Drawing.Size(117, 21);
            this.eDim.TabIndex = 240;
            // 
            // eBetalingskode
            // 
            this.eBetalingskode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.eBetalingskode.Location = new System.Drawing.Point(120, 107);
            this.eBetalingskode.Name = "eBetalingskode";
            this.eBetalingskode.ReadOnly = true;
            this.eBetalingskode.Size = new System.Drawing.Size(260, 21);
            this.eBetalingskode.TabIndex = 210;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(20, 137);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(58, 13);
            this.label8.TabIndex = 47;
            this.label8.Text = "Rentesats:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 111);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 13);
            this.label3.TabIndex = 56;
            this.label3.Text = "Betaling:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 165);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 13);
            this.label1.TabIndex = 51;
            this.label1.Text = "Valuta/Dimension:";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(20, 56);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(45, 13);
            this.label43.TabIndex = 36;
            this.label43.Text = "Gruppe:";
            // 
            // GbSupplliere
            // 
            this.GbSupplliere.Controls.Add(this.btn_change_debitor_no);
            this.GbSupplliere.Controls.Add(this.ePDFMail);
            this.GbSupplliere.Controls.Add(this.label44);
            this.GbSupplliere.Controls.Add(this.btn_get_company_data);
            this.GbSupplliere.Controls.Add(this.eLineText);
            this.GbSupplliere.Controls.Add(this.label49);
            this.GbSupplliere.Controls.Add(this.eLand);
            this.GbSupplliere.Controls.Add(this.ePopupNotat);
            this.GbSupplliere.Controls.Add(this.label47);
            this.GbSupplliere.Controls.Add(this.label46);
            this.GbSupplliere.Controls.Add(this.eKontakt);
            this.GbSupplliere.Controls.Add(this.eHjemmeside);
            this.GbSupplliere.Controls.Add(this.eEmail);
            this.GbSupplliere.Controls.Add(this.eTelefon);
            this.GbSupplliere.Controls.Add(this.eBynavn);
            this.GbSupplliere.Controls.Add(this.ePostNr);
            this.GbSupplliere.Controls.Add(this.eAdresse2);
            this.GbSupplliere.Controls.Add(this.eAdresse1);
            this.GbSupplliere.Controls.Add(this.eNavn);
            this.GbSupplliere.Controls.Add(this.eCVRNr);
            this.GbSupplliere.Controls.Add(this.eKreditorNr);
            this.GbSupplliere.Controls.Add(this.label4);
            this.GbSupplliere.Controls.Add(this.label7);
            this.GbSupplliere.Controls.Add(this.label10);
            this.GbSupplliere.Controls.Add(this.label9);
            this.GbSupplliere.Controls.Add(this.label11);
            this.GbSupplliere.Controls.Add(this.label12);
            this.GbSupplliere.Controls.Add(this.label13);
            this.GbSupplliere.Controls.Add(this.label14);
            this.GbSupplliere.Controls.Add(this.label15);
            this.GbSupplliere.Controls.Add(this.label16);
            this.GbSupplliere.Controls.Add(this.label17);
            this.GbSupplliere.Location = new System.Drawing.Point(5, 3);
            this.GbSupplliere.Name = "GbSupplliere";
            this.GbSupplliere.Size = new System.Drawing.Size(400, 524);
            this.GbSupplliere.TabIndex = 561;
            this.GbSupplliere.Text = "Stamdata";
            // 
            // btn_change_debitor_no
            // 
            appearance59.Image = global::Landaro.Shared_forms.Properties.Resources.Edit;
            this.btn_change_debitor_no.Appearance = appearance59;
            this.btn_change_debitor_no.Enabled = false;
            this.btn_change_debitor_no.Location = new System.Drawing.Point(219, 26);
            this.btn_change_debitor_no.Name = "btn_change_debitor_no";
            this.btn_change_debitor_no.Size = new System.Drawing.Size(80, 20);
            this.btn_change_debitor_no.TabIndex = 1017;
            this.btn_change_debitor_no.Text = "Ændre";
            this.btn_change_debitor_no.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btn_change_debitor_no.Click += new System.EventHandler(this.btn_change_debitor_no_Click);
            // 
            // ePDFMail
            // 
            this.ePDFMail.Location = new System.Drawing.Point(120, 322);
            this.ePDFMail.MaxLength = 100;
            this.ePDFMail.Name = "ePDFMail";
            this.ePDFMail.ReadOnly = true;
            this.ePDFMail.Size = new System.Drawing.Size(260, 21);
            this.ePDFMail.TabIndex = 1016;
            this.ePDFMail.Tag = "Generalt - PDF Email";
            this.ePDFMail.ValueChanged += new System.EventHandler(this.ePDFMail_ValueChanged);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(20, 326);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(79, 13);
            this.label44.TabIndex = 1015;
            this.label44.Text = "Afsender email:";
            // 
            // btn_get_company_data
            // 
            appearance60.Image = global::Landaro.Shared_forms.Properties.Resources.get_data_16x16;
            this.btn_get_company_data.Appearance = appearance60;
            this.btn_get_company_data.ImageSize = new System.Drawing.Size(12, 12);
            this.btn_get_company_data.Location = new System.Drawing.Point(219, 51);
            this.btn_get_company_data.Margin = new System.Windows.Forms.Padding(0);
            this.btn_get_company_data.Name = "btn_get_company_data";
            this.btn_get_company_data.Size = new System.Drawing.Size(161, 20);
            this.btn_get_company_data.TabIndex = 25;
            this.btn_get_company_data.Text = "hent fra CVR-registeret";
            this.btn_get_company_data.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btn_get_company_data.Click += new System.EventHandler(this.btn_get_company_data_Click);
            // 
            // eLineText
            // 
            this.eLineText.Location = new System.Drawing.Point(21, 452);
            this.eLineText.Multiline = true;
            this.eLineText.Name = "eLineText";
            this.eLineText.ReadOnly = true;
            this.eLineText.Size = new System.Drawing.Size(359, 56);
            this.eLineText.TabIndex = 115;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(20, 436);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(115, 13);
            this.label49.TabIndex = 609;
            this.label49.Text = "Kassekladde linje tekst";
            // 
            // eLand
            // 
            this.eLand.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.eLand.Location = new System.Drawing.Point(120, 214);
            this.eLand.Name = "eLand";
            this.eLand.ReadOnly = true;
            this.eLand.Size = new System.Drawing.Size(260, 21);
            this.eLand.TabIndex = 75;
            // 
            // ePopupNotat
            // 
            appearance61.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ePopupNotat.Appearance = appearance61;
            this.ePopupNotat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ePopupNotat.Location = new System.Drawing.Point(21, 377);
            this.ePopupNotat.Multiline = true;
            this.ePopupNotat.Name = "ePopupNotat";
            this.ePopupNotat.ReadOnly = true;
            this.ePopupNotat.Size = new System.Drawing.Size(359, 56);
            this.ePopupNotat.TabIndex = 110;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(20, 361);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(100, 13);
            this.label47.TabIndex = 313;
            this.label47.Text = "Popup bemærkning";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(20, 218);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(34, 13);
            this.label46.TabIndex = 154;
            this.label46.Text = "Land:";
            // 
            // eKontakt
            // 
            this.eKontakt.Location = new System.Drawing.Point(120, 106);
            this.eKontakt.MaxLength = 100;
            this.eKontakt.Name = "eKontakt";
            this.eKontakt.ReadOnly = true;
            this.eKontakt.Size = new System.Drawing.Size(260, 21);
            this.eKontakt.TabIndex = 35;
            // 
            // eHjemmeside
            // 
            this.eHjemmeside.Location = new System.Drawing.Point(120, 295);
            this.eHjemmeside.MaxLength = 100;
            this.eHjemmeside.Name = "eHjemmeside";
            this.eHjemmeside.ReadOnly = true;
            this.eHjemmeside.Size = new System.Drawing.Size(260, 21);
            this.eHjemmeside.TabIndex = 100;
            // 
            // eEmail
            // 
            this.eEmail.Location = new System.Drawing.Point(120, 268);
            this.eEmail.MaxLength = 100;
            this.eEmail.Name = "eEmail";
            this.eEmail.ReadOnly = true;
            this.eEmail.Size = new System.Drawing.Size(260, 21);
            this.eEmail.TabIndex = 90;
            // 
            // eTelefon
            // 
            this.eTelefon.Location = new System.Drawing.Point(120, 241);
            this.eTelefon.MaxLength = 20;
            this.eTelefon.Name = "eTelefon";
            this.eTelefon.ReadOnly = true;
            this.eTelefon.Size = new System.Drawing.Size(93, 21);
            this.eTelefon.TabIndex = 80;
            // 
            // eBynavn
            // 
            this.eBynavn.Location = new System.Drawing.Point(260, 187);
            this.eBynavn.MaxLength = 100;
            this.eBynavn.Name = "eBynavn";
            this.eBynavn.ReadOnly = true;
            this.eBynavn.Size = new System.Drawing.Size(120, 21);
            this.eBynavn.TabIndex = 70;
            // 
            // ePostNr
            // 
            this.ePostNr.Location = new System.Drawing.Point(120, 187);
            this.ePostNr.MaxLength = 10;
            this.ePostNr.Name = "ePostNr";
            this.ePostNr.ReadOnly = true;
            this.ePostNr.Size = new System.Drawing.Size(93, 21);
            this.ePostNr.TabIndex = 60;
            this.ePostNr.Leave += new System.EventHandler(this.ePostNr_Leave);
            // 
            // eAdresse2
            // 
            this.eAdresse2.Location = new System.Drawing.Point(120, 160);
            this.eAdresse2.MaxLength = 100;
            this.eAdresse2.Name = "eAdresse2";
            this.eAdresse2.ReadOnly = true;
            this.eAdresse2.Size = new System.Drawing.Size(260, 21);
            this.eAdresse2.TabIndex = 50;
            // 
            // eAdresse1
            // 
            this.eAdresse1.Location = new System.Drawing.Point(120, 133);
            this.eAdresse1.MaxLength = 100;
            this.eAdresse1.Name = "eAdresse1";
            this.eAdresse1.ReadOnly = true;
            this.eAdresse1.Size = new System.Drawing.Size(260, 21);
            this.eAdresse1.TabIndex = 40;
            // 
            // eNavn
            // 
            this.eNavn.Location = new System.Drawing.Point(120, 79);
            this.eNavn.MaxLength = 100;
            this.eNavn.Name = "eNavn";
            this.eNavn.ReadOnly = true;
            this.eNavn.Size = new System.Drawing.Size(260, 21);
            this.eNavn.TabIndex = 30;
            // 
            // eCVRNr
            // 
            this.eCVRNr.Location = new System.Drawing.Point(120, 52);
            this.eCVRNr.MaxLength = 50;
            this.eCVRNr.Name = "eCVRNr";
            this.eCVRNr.ReadOnly = true;
            this.eCVRNr.Size = new System.Drawing.Size(93, 21);
            this.eCVRNr.TabIndex = 20;
            // 
            // eKreditorNr
            // 
            this.eKreditorNr.Location = new System.Drawing.Point(120, 25);
            this.eKreditorNr.MaxLength = 20;
            this.eKreditorNr.Name = "eKreditorNr";
            this.eKreditorNr.ReadOnly = true;
            this.eKreditorNr.Size = new System.Drawing.Size(93, 21);
            this.eKreditorNr.TabIndex = 10;
            this.eKreditorNr.Leave += new System.EventHandler(this.eKreditorNr_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(22, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 13);
            this.label4.TabIndex = 45;
            this.label4.Text = "CVR-Nr:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 29);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 13);
            this.label7.TabIndex = 43;
            this.label7.Text = "Kreditor Nr:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(20, 110);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(31, 13);
            this.label10.TabIndex = 32;
            this.label10.Text = "ATT:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(20, 297);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(67, 13);
            this.label9.TabIndex = 31;
            this.label9.Text = "Hjemmeside:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(20, 271);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 13);
            this.label11.TabIndex = 30;
            this.label11.Text = "Email:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(20, 245);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(46, 13);
            this.label12.TabIndex = 29;
            this.label12.Text = "Telefon:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(232, 191);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(22, 13);
            this.label13.TabIndex = 28;
            this.label13.Text = "By:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(20, 191);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(46, 13);
            this.label14.TabIndex = 27;
            this.label14.Text = "Post nr.:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(20, 164);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(57, 13);
            this.label15.TabIndex = 26;
            this.label15.Text = "Adresse 2:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(20, 137);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(57, 13);
            this.label16.TabIndex = 25;
            this.label16.Text = "Adresse 1:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(20, 83);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(36, 13);
            this.label17.TabIndex = 24;
            this.label17.Text = "Navn:";
            // 
            // mcTab_Posts
            // 
            this.ultraTabPageControl3.Controls.Add(this.gridPoster);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(1389, 947);
            // 
            // gridPoster
            // 
            this.gridPoster.ContextMenuStrip = this.contextMenuStrip1;
            this.gridPoster.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridPoster.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridPoster.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridPoster.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridPoster.DisplayLayout.GroupByBox.Hidden = true;
            this.gridPoster.DisplayLayout.MaxColScrollRegions = 1;
            this.gridPoster.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridPoster.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridPoster.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridPoster.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridPoster.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridPoster.DisplayLayout.Override.CellPadding = 0;
            this.gridPoster.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridPoster.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridPoster.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridPoster.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gridPoster.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridPoster.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridPoster.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridPoster.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.gridPoster.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridPoster.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridPoster.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridPoster.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridPoster.DisplayLayout.UseFixedHeaders = true;
            this.gridPoster.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridPoster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPoster.Location = new System.Drawing.Point(0, 0);
            this.gridPoster.Name = "gridPoster";
            this.gridPoster.Size = new System.Drawing.Size(1389, 947);
            this.gridPoster.TabIndex = 7;
            this.gridPoster.Text = "ultraGrid1";
            this.gridPoster.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridPoster_InitializeLayout);
            this.gridPoster.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridPoster_InitializeRow);
            this.gridPoster.AfterRowActivate += new System.EventHandler(this.gridPoster_AfterRowActivate);
            this.gridPoster.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.gridPoster_BeforeColumnChooserDisplayed);
            this.gridPoster.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridPoster_MouseDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.change_pay_date,
            this.open_annex,
            this.note});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(176, 70);
            // 
            // change_pay_date
            // 
            this.change_pay_date.Name = "change_pay_date";
            this.change_pay_date.Size = new System.Drawing.Size(175, 22);
            this.change_pay_date.Text = "Ændre forfaldsdato";
            this.change_pay_date.Click += new System.EventHandler(this.change_pay_date_Click);
            // 
            // open_annex
            // 
            this.open_annex.Name = "open_annex";
            this.open_annex.Size = new System.Drawing.Size(175, 22);
            this.open_annex.Text = "Åben";
            this.open_annex.Click += new System.EventHandler(this.open_annex_Click);
            // 
            // note
            // 
            this.note.Name = "note";
            this.note.Size = new System.Drawing.Size(175, 22);
            this.note.Text = "Note";
            this.note.Click += new System.EventHandler(this.note_Click);
            // 
            // mcTab_Settings
            // 
            this.ultraTabPageControl5.Controls.Add(this.GbTags);
            this.ultraTabPageControl5.Controls.Add(this.GbPoDescription);
            this.ultraTabPageControl5.Controls.Add(this.GbDocImport);
            this.ultraTabPageControl5.Controls.Add(this.GbMoreSettings);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(1389, 947);
            // 
            // GbTags
            // 
            this.GbTags.Controls.Add(this.TbxTags);
            this.GbTags.Location = new System.Drawing.Point(5, 286);
            this.GbTags.Name = "GbTags";
            this.GbTags.Size = new System.Drawing.Size(294, 211);
            this.GbTags.TabIndex = 10;
            this.GbTags.Text = "Søgeord";
            // 
            // TbxTags
            // 
            this.TbxTags.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TbxTags.Location = new System.Drawing.Point(3, 16);
            this.TbxTags.MaxLength = 100;
            this.TbxTags.Multiline = true;
            this.TbxTags.Name = "TbxTags";
            this.TbxTags.ReadOnly = true;
            this.TbxTags.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.TbxTags.Size = new System.Drawing.Size(288, 192);
            this.TbxTags.TabIndex = 20;
            this.TbxTags.Tag = "Generalt - Navn";
            // 
            // GbPoDescription
            // 
            this.GbPoDescription.Controls.Add(this.TbxTagSupplierName);
            this.GbPoDescription.Controls.Add(this.label45);
            this.GbPoDescription.Controls.Add(this.TbxTagProductName2);
            this.GbPoDescription.Controls.Add(this.label37);
            this.GbPoDescription.Controls.Add(this.TbxTagProductName);
            this.GbPoDescription.Controls.Add(this.label36);
            this.GbPoDescription.Controls.Add(this.TbxTagQuickNo);
            this.GbPoDescription.Controls.Add(this.label34);
            this.GbPoDescription.Controls.Add(this.TbxTagRequisitionNo);
            this.GbPoDescription.Controls.Add(this.TbxTagSupplierRef);
            this.GbPoDescription.Controls.Add(this.TbxTagInvoiceNo);
            this.GbPoDescription.Controls.Add(this.TbxTagSupplierNo);
            this.GbPoDescription.Controls.Add(this.TbxTagProductNo);
            this.GbPoDescription.Controls.Add(this.label33);
            this.GbPoDescription.Controls.Add(this.label42);
            this.GbPoDescription.Controls.Add(this.label35);
            this.GbPoDescription.Controls.Add(this.label38);
            this.GbPoDescription.Controls.Add(this.label40);
            this.GbPoDescription.Controls.Add(this.label39);
            this.GbPoDescription.Controls.Add(this.TbxPoDescriptionTags);
            this.GbPoDescription.Location = new System.Drawing.Point(305, 12);
            this.GbPoDescription.Name = "GbPoDescription";
            this.GbPoDescription.Size = new System.Drawing.Size(465, 268);
            this.GbPoDescription.TabIndex = 680;
            this.GbPoDescription.Text = "Købsordre";
            // 
            // TbxTagSupplierName
            // 
            this.TbxTagSupplierName.Location = new System.Drawing.Point(249, 174);
            this.TbxTagSupplierName.Name = "TbxTagSupplierName";
            this.TbxTagSupplierName.ReadOnly = true;
            this.TbxTagSupplierName.Size = new System.Drawing.Size(99, 21);
            this.TbxTagSupplierName.TabIndex = 700;
            this.TbxTagSupplierName.TabStop = false;
            this.TbxTagSupplierName.Text = "[KreditorNavn]";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.BackColor = System.Drawing.Color.Transparent;
            this.label45.Location = new System.Drawing.Point(350, 178);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(76, 13);
            this.label45.TabIndex = 701;
            this.label45.Text = "= Kreditornavn";
            // 
            // TbxTagProductName2
            // 
            this.TbxTagProductName2.Location = new System.Drawing.Point(9, 216);
            this.TbxTagProductName2.Name = "TbxTagProductName2";
            this.TbxTagProductName2.ReadOnly = true;
            this.TbxTagProductName2.Size = new System.Drawing.Size(99, 21);
            this.TbxTagProductName2.TabIndex = 698;
            this.TbxTagProductName2.TabStop = false;
            this.TbxTagProductName2.Text = "[VareNavn2]";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(110, 220);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(119, 13);
            this.label37.TabIndex = 699;
            this.label37.Text = "= Varenavn (sekundær)";
            // 
            // TbxTagProductName
            // 
            this.TbxTagProductName.Location = new System.Drawing.Point(9, 195);
            this.TbxTagProductName.Name = "TbxTagProductName";
            this.TbxTagProductName.ReadOnly = true;
            this.TbxTagProductName.Size = new System.Drawing.Size(99, 21);
            this.TbxTagProductName.TabIndex = 696;
            this.TbxTagProductName.TabStop = false;
            this.TbxTagProductName.Text = "[VareNavn]";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(110, 199);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(124, 13);
            this.label36.TabIndex = 697;
            this.label36.Text = "= Varenavn / kontonavn";
            // 
            // TbxTagQuickNo
            // 
            this.TbxTagQuickNo.Location = new System.Drawing.Point(9, 174);
            this.TbxTagQuickNo.Name = "TbxTagQuickNo";
            this.TbxTagQuickNo.ReadOnly = true;
            this.TbxTagQuickNo.Size = new System.Drawing.Size(99, 21);
            this.TbxTagQuickNo.TabIndex = 694;
            this.TbxTagQuickNo.TabStop = false;
            this.TbxTagQuickNo.Text = "[QuickNr]";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(110, 178);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(81, 13);
            this.label34.TabIndex = 695;
            this.label34.Text = "= Quicknummer";
            // 
            // TbxTagRequisitionNo
            // 
            this.TbxTagRequisitionNo.Location = new System.Drawing.Point(249, 237);
            this.TbxTagRequisitionNo.Name = "TbxTagRequisitionNo";
            this.TbxTagRequisitionNo.ReadOnly = true;
            this.TbxTagRequisitionNo.Size = new System.Drawing.Size(99, 21);
            this.TbxTagRequisitionNo.TabIndex = 60;
            this.TbxTagRequisitionNo.TabStop = false;
            this.TbxTagRequisitionNo.Text = "[RekvNr]";
            // 
            // TbxTagSupplierRef
            // 
            this.TbxTagSupplierRef.Location = new System.Drawing.Point(249, 216);
            this.TbxTagSupplierRef.Name = "TbxTagSupplierRef";
            this.TbxTagSupplierRef.ReadOnly = true;
            this.TbxTagSupplierRef.Size = new System.Drawing.Size(99, 21);
            this.TbxTagSupplierRef.TabIndex = 50;
            this.TbxTagSupplierRef.TabStop = false;
            this.TbxTagSupplierRef.Text = "[KreditorRef]";
            // 
            // TbxTagInvoiceNo
            // 
            this.TbxTagInvoiceNo.Location = new System.Drawing.Point(249, 195);
            this.TbxTagInvoiceNo.Name = "TbxTagInvoiceNo";
            this.TbxTagInvoiceNo.ReadOnly = true;
            this.TbxTagInvoiceNo.Size = new System.Drawing.Size(99, 21);
            this.TbxTagInvoiceNo.TabIndex = 40;
            this.TbxTagInvoiceNo.TabStop = false;
            this.TbxTagInvoiceNo.Text = "[EkstFaktura]";
            // 
            // TbxTagSupplierNo
            // 
            this.TbxTagSupplierNo.Location = new System.Drawing.Point(249, 153);
            this.TbxTagSupplierNo.Name = "TbxTagSupplierNo";
            this.TbxTagSupplierNo.ReadOnly = true;
            this.TbxTagSupplierNo.Size = new System.Drawing.Size(99, 21);
            this.TbxTagSupplierNo.TabIndex = 30;
            this.TbxTagSupplierNo.TabStop = false;
            this.TbxTagSupplierNo.Text = "[KreditorNr]";
            // 
            // TbxTagProductNo
            // 
            this.TbxTagProductNo.Location = new System.Drawing.Point(9, 153);
            this.TbxTagProductNo.Name = "TbxTagProductNo";
            this.TbxTagProductNo.ReadOnly = true;
            this.TbxTagProductNo.Size = new System.Drawing.Size(99, 21);
            this.TbxTagProductNo.TabIndex = 20;
            this.TbxTagProductNo.TabStop = false;
            this.TbxTagProductNo.Text = "[VareNr]";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.BackColor = System.Drawing.Color.Transparent;
            this.label33.Location = new System.Drawing.Point(350, 241);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(110, 13);
            this.label33.TabIndex = 693;
            this.label33.Text = "= Rekvisitionsnummer";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.BackColor = System.Drawing.Color.Transparent;
            this.label42.Location = new System.Drawing.Point(350, 199);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(88, 13);
            this.label42.TabIndex = 691;
            this.label42.Text = "= Ekstern faktura";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.BackColor = System.Drawing.Color.Transparent;
            this.label35.Location = new System.Drawing.Point(350, 220);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(97, 13);
            this.label35.TabIndex = 690;
            this.label35.Text = "= Kreditorreference";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.BackColor = System.Drawing.Color.Transparent;
            this.label38.Location = new System.Drawing.Point(350, 157);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(89, 13);
            this.label38.TabIndex = 651;
            this.label38.Text = "= Kreditornummer";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(4, 25);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(103, 13);
            this.label40.TabIndex = 689;
            this.label40.Text = "Varelinje beskrivelse";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(110, 157);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(100, 13);
            this.label39.TabIndex = 677;
            this.label39.Text = "= Varenr. / kontonr.";
            // 
            // TbxPoDescriptionTags
            // 
            this.TbxPoDescriptionTags.Location = new System.Drawing.Point(7, 40);
            this.TbxPoDescriptionTags.MaxLength = 100;
            this.TbxPoDescriptionTags.Multiline = true;
            this.TbxPoDescriptionTags.Name = "TbxPoDescriptionTags";
            this.TbxPoDescriptionTags.ReadOnly = true;
            this.TbxPoDescriptionTags.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.TbxPoDescriptionTags.Size = new System.Drawing.Size(450, 107);
            this.TbxPoDescriptionTags.TabIndex = 683;
            this.TbxPoDescriptionTags.Tag = "Generalt - Navn";
            // 
            // GbDocImport
            // 
            this.GbDocImport.Controls.Add(this.rbIs_invoice_line_action);
            this.GbDocImport.Controls.Add(this.tbx_invoice_line_number);
            this.GbDocImport.Controls.Add(this.cb_invoice_line_types);
            this.GbDocImport.Controls.Add(this.ultraLabel4);
            this.GbDocImport.Location = new System.Drawing.Point(5, 93);
            this.GbDocImport.Name = "GbDocImport";
            this.GbDocImport.Size = new System.Drawing.Size(294, 187);
            this.GbDocImport.TabIndex = 679;
            this.GbDocImport.Text = "Bilag import opsætning";
            // 
            // rbIs_invoice_line_action
            // 
            this.rbIs_invoice_line_action.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.rbIs_invoice_line_action.Enabled = false;
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = ((short)(1));
            valueListItem1.DisplayText = "På alle linjer";
            valueListItem2.DataValue = ((short)(4));
            valueListItem2.DisplayText = "Lave en linje udfra i alt på hovedet";
            valueListItem3.DataValue = ((short)(2));
            valueListItem3.DisplayText = "På linjerne hvis vare ikke findes";
            valueListItem4.DataValue = ((short)(0));
            valueListItem4.DisplayText = "Landaro standard indstillinger hvis vare ikke findes";
            this.rbIs_invoice_line_action.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
            this.rbIs_invoice_line_action.ItemSpacingVertical = 15;
            this.rbIs_invoice_line_action.Location = new System.Drawing.Point(11, 53);
            this.rbIs_invoice_line_action.Name = "rbIs_invoice_line_action";
            this.rbIs_invoice_line_action.Size = new System.Drawing.Size(277, 119);
            this.rbIs_invoice_line_action.TabIndex = 30;
            // 
            // tbx_invoice_line_number
            // 
            this.tbx_invoice_line_number.Location = new System.Drawing.Point(121, 26);
            this.tbx_invoice_line_number.MaxLength = 100;
            this.tbx_invoice_line_number.Name = "tbx_invoice_line_number";
            this.tbx_invoice_line_number.ReadOnly = true;
            this.tbx_invoice_line_number.Size = new System.Drawing.Size(163, 21);
            this.tbx_invoice_line_number.TabIndex = 20;
            this.tbx_invoice_line_number.Tag = "Generalt - Navn";
            this.tbx_invoice_line_number.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbx_invoice_line_number_KeyDown);
            // 
            // cb_invoice_line_types
            // 
            this.cb_invoice_line_types.AutoSize = false;
            this.cb_invoice_line_types.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dashed;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_invoice_line_types.DisplayLayout.Appearance = appearance1;
            this.cb_invoice_line_types.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_invoice_line_types.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_invoice_line_types.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_invoice_line_types.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.cb_invoice_line_types.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_invoice_line_types.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.cb_invoice_line_types.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_invoice_line_types.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_invoice_line_types.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_invoice_line_types.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.cb_invoice_line_types.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_invoice_line_types.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.cb_invoice_line_types.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_invoice_line_types.DisplayLayout.Override.CellAppearance = appearance8;
            this.cb_invoice_line_types.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_invoice_line_types.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_invoice_line_types.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.cb_invoice_line_types.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.cb_invoice_line_types.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_invoice_line_types.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.cb_invoice_line_types.DisplayLayout.Override.RowAppearance = appearance11;
            this.cb_invoice_line_types.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_invoice_line_types.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.cb_invoice_line_types.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_invoice_line_types.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_invoice_line_types.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_invoice_line_types.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cb_invoice_line_types.Location = new System.Drawing.Point(55, 27);
            this.cb_invoice_line_types.Name = "cb_invoice_line_types";
            this.cb_invoice_line_types.ReadOnly = true;
            this.cb_invoice_line_types.Size = new System.Drawing.Size(60, 20);
            this.cb_invoice_line_types.TabIndex = 10;
            this.cb_invoice_line_types.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_invoice_line_types_InitializeLayout);
            this.cb_invoice_line_types.AfterCloseUp += new System.EventHandler(this.cb_invoice_line_types_AfterCloseUp);
            this.cb_invoice_line_types.ValueChanged += new System.EventHandler(this.cb_invoice_line_types_ValueChanged);
            // 
            // ultraLabel4
            // 
            appearance73.TextVAlignAsString = "Middle";
            this.ultraLabel4.Appearance = appearance73;
            this.ultraLabel4.Location = new System.Drawing.Point(11, 25);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(72, 22);
            this.ultraLabel4.TabIndex = 111;
            this.ultraLabel4.Text = "Linjer";
            // 
            // GbMoreSettings
            // 
            this.GbMoreSettings.Controls.Add(this.label64);
            this.GbMoreSettings.Controls.Add(this.rbIs_use_for_template);
            this.GbMoreSettings.Controls.Add(this.rbIs_active);
            this.GbMoreSettings.Controls.Add(this.label62);
            this.GbMoreSettings.Location = new System.Drawing.Point(5, 12);
            this.GbMoreSettings.Name = "GbMoreSettings";
            this.GbMoreSettings.Size = new System.Drawing.Size(294, 75);
            this.GbMoreSettings.TabIndex = 653;
            this.GbMoreSettings.Text = "Opsætning";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.BackColor = System.Drawing.Color.Transparent;
            this.label64.Location = new System.Drawing.Point(8, 52);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(135, 13);
            this.label64.TabIndex = 680;
            this.label64.Text = "Brug kreditor som skabelon";
            // 
            // rbIs_use_for_template
            // 
            this.rbIs_use_for_template.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.rbIs_use_for_template.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.rbIs_use_for_template.Enabled = false;
            valueListItem5.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem5.DataValue = 1;
            valueListItem5.DisplayText = "Ja";
            valueListItem6.DataValue = 0;
            valueListItem6.DisplayText = "Nej";
            this.rbIs_use_for_template.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6});
            this.rbIs_use_for_template.Location = new System.Drawing.Point(207, 52);
            this.rbIs_use_for_template.Name = "rbIs_use_for_template";
            this.rbIs_use_for_template.Size = new System.Drawing.Size(77, 15);
            this.rbIs_use_for_template.TabIndex = 679;
            // 
            // rbIs_active
            // 
            this.rbIs_active.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.rbIs_active.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.rbIs_active.Enabled = false;
            valueListItem7.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem7.DataValue = 1;
            valueListItem7.DisplayText = "Ja";
            valueListItem8.DataValue = 0;
            valueListItem8.DisplayText = "Nej";
            this.rbIs_active.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem7,
            valueListItem8});
            this.rbIs_active.Location = new System.Drawing.Point(207, 27);
            this.rbIs_active.Name = "rbIs_active";
            this.rbIs_active.Size = new System.Drawing.Size(77, 15);
            this.rbIs_active.TabIndex = 678;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(8, 29);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(147, 13);
            this.label62.TabIndex = 677;
            this.label62.Text = "Aktiv (Er denne kreditor aktiv)";
            // 
            // mcTab_EMailaddresses
            // 
            this.ultraTabPageControl6.Controls.Add(this.GbEmailAdr);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(1389, 947);
            // 
            // GbEmailAdr
            // 
            this.GbEmailAdr.Controls.Add(this.label70);
            this.GbEmailAdr.Controls.Add(this.tbx_email_p_delivery_note);
            this.GbEmailAdr.Controls.Add(this.label67);
            this.GbEmailAdr.Controls.Add(this.tbx_email_p_requisition);
            this.GbEmailAdr.Controls.Add(this.label68);
            this.GbEmailAdr.Controls.Add(this.tbx_email_p_request);
            this.GbEmailAdr.Controls.Add(this.label66);
            this.GbEmailAdr.Controls.Add(this.tbx_email_p_default);
            this.GbEmailAdr.Controls.Add(this.label65);
            this.GbEmailAdr.Location = new System.Drawing.Point(5, 3);
            this.GbEmailAdr.Name = "GbEmailAdr";
            this.GbEmailAdr.Size = new System.Drawing.Size(372, 165);
            this.GbEmailAdr.TabIndex = 655;
            this.GbEmailAdr.Text = "Send til Email-adresser.";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(103, 49);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(232, 13);
            this.label70.TabIndex = 688;
            this.label70.Text = "Bliver sendt til hvis specifik email ikke er udfyldt.";
            // 
            // tbx_email_p_delivery_note
            // 
            this.tbx_email_p_delivery_note.Location = new System.Drawing.Point(106, 132);
            this.tbx_email_p_delivery_note.MaxLength = 100;
            this.tbx_email_p_delivery_note.Name = "tbx_email_p_delivery_note";
            this.tbx_email_p_delivery_note.ReadOnly = true;
            this.tbx_email_p_delivery_note.Size = new System.Drawing.Size(260, 21);
            this.tbx_email_p_delivery_note.TabIndex = 684;
            this.tbx_email_p_delivery_note.Tag = "Generalt - Navn";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(8, 136);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(64, 13);
            this.label67.TabIndex = 683;
            this.label67.Text = "Følgeseddel";
            // 
            // tbx_email_p_requisition
            // 
            this.tbx_email_p_requisition.Location = new System.Drawing.Point(106, 105);
            this.tbx_email_p_requisition.MaxLength = 100;
            this.tbx_email_p_requisition.Name = "tbx_email_p_requisition";
            this.tbx_email_p_requisition.ReadOnly = true;
            this.tbx_email_p_requisition.Size = new System.Drawing.Size(260, 21);
            this.tbx_email_p_requisition.TabIndex = 682;
            this.tbx_email_p_requisition.Tag = "Generalt - Navn";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(8, 109);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(59, 13);
            this.label68.TabIndex = 681;
            this.label68.Text = "Rekvisition";
            // 
            // tbx_email_p_request
            // 
            this.tbx_email_p_request.Location = new System.Drawing.Point(106, 78);
            this.tbx_email_p_request.MaxLength = 100;
            this.tbx_email_p_request.Name = "tbx_email_p_request";
            this.tbx_email_p_request.ReadOnly = true;
            this.tbx_email_p_request.Size = new System.Drawing.Size(260, 21);
            this.tbx_email_p_request.TabIndex = 680;
            this.tbx_email_p_request.Tag = "Generalt - Navn";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(8, 82);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(73, 13);
            this.label66.TabIndex = 679;
            this.label66.Text = "Forespørgelse";
            // 
            // tbx_email_p_default
            // 
            this.tbx_email_p_default.Location = new System.Drawing.Point(106, 25);
            this.tbx_email_p_default.MaxLength = 100;
            this.tbx_email_p_default.Name = "tbx_email_p_default";
            this.tbx_email_p_default.ReadOnly = true;
            this.tbx_email_p_default.Size = new System.Drawing.Size(260, 21);
            this.tbx_email_p_default.TabIndex = 678;
            this.tbx_email_p_default.Tag = "Generalt - Navn";
            this.tbx_email_p_default.ValueChanged += new System.EventHandler(this.tbx_email_p_default_ValueChanged);
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(8, 29);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(50, 13);
            this.label65.TabIndex = 677;
            this.label65.Text = "Standard";
            // 
            // mcTab_Notes
            // 
            this.ultraTabPageControl4.Controls.Add(this.grid_notes);
            this.ultraTabPageControl4.Controls.Add(this.tbx_full_text);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(1389, 947);
            // 
            // grid_notes
            // 
            this.grid_notes.AllowDrop = true;
            this.grid_notes.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.grid_notes.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_notes.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_notes.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.grid_notes.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            this.grid_notes.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.ExtendFirstCell;
            this.grid_notes.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_notes.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_notes.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_notes.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_notes.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.grid_notes.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grid_notes.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Synchronized;
            this.grid_notes.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.grid_notes.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_notes.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_notes.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_notes.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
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
            this.grid_notes.Size = new System.Drawing.Size(1389, 849);
            this.grid_notes.TabIndex = 22;
            this.grid_notes.TabStop = false;
            this.grid_notes.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_notes_InitializeLayout);
            this.grid_notes.AfterRowActivate += new System.EventHandler(this.grid_notes_AfterRowActivate);
            this.grid_notes.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grid_notes_AfterRowUpdate);
            this.grid_notes.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grid_notes_BeforeRowActivate);
            this.grid_notes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_notes_KeyDown);
            // 
            // tbx_full_text
            // 
            this.tbx_full_text.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbx_full_text.Location = new System.Drawing.Point(0, 849);
            this.tbx_full_text.Multiline = true;
            this.tbx_full_text.Name = "tbx_full_text";
            this.tbx_full_text.ReadOnly = true;
            this.tbx_full_text.Size = new System.Drawing.Size(1389, 98);
            this.tbx_full_text.TabIndex = 119;
            this.tbx_full_text.Tag = "Generalt - Kassekladde linje tekst";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
            this._Marked_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Marked_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Marked_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._Marked_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Marked_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._Marked_Toolbars_Dock_Area_Top.Name = "_Marked_Toolbars_Dock_Area_Top";
            this._Marked_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1619, 55);
            this._Marked_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
            buttonTool1.SharedPropsInternal.Caption = "Opret";
            buttonTool2.SharedPropsInternal.Caption = "Ret";
            buttonTool3.SharedPropsInternal.Caption = "Gem";
            buttonTool4.SharedPropsInternal.Caption = "Slet";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            this._Marked_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Marked_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Marked_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._Marked_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Marked_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._Marked_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 1028);
            this._Marked_Toolbars_Dock_Area_Bottom.Name = "_Marked_Toolbars_Dock_Area_Bottom";
            this._Marked_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1619, 8);
            this._Marked_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            this._Marked_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Marked_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Marked_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._Marked_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Marked_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._Marked_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._Marked_Toolbars_Dock_Area_Left.Name = "_Marked_Toolbars_Dock_Area_Left";
            this._Marked_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 973);
            this._Marked_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            this._Marked_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Marked_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Marked_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._Marked_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Marked_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._Marked_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1611, 55);
            this._Marked_Toolbars_Dock_Area_Right.Name = "_Marked_Toolbars_Dock_Area_Right";
            this._Marked_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 973);
            this._Marked_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // Kreditorkartotek_Fill_Panel.ClientArea
            // 
            this.Kreditorkartotek_Fill_Panel.ClientArea.Controls.Add(this.mcTab);
            this.Kreditorkartotek_Fill_Panel.ClientArea.Controls.Add(this.Local_menu_splitter);
            this.Kreditorkartotek_Fill_Panel.ClientArea.Controls.Add(this.panelRight);
            this.Kreditorkartotek_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.Kreditorkartotek_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Kreditorkartotek_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.Kreditorkartotek_Fill_Panel.Name = "Kreditorkartotek_Fill_Panel";
            this.Kreditorkartotek_Fill_Panel.Size = new System.Drawing.Size(1603, 973);
            this.Kreditorkartotek_Fill_Panel.TabIndex = 13;
            // 
            // mcTab
            // 
            this.mcTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.mcTab.Controls.Add(this.ultraTabPageControl1);
            this.mcTab.Controls.Add(this.ultraTabPageControl2);
            this.mcTab.Controls.Add(this.ultraTabPageControl3);
            this.mcTab.Controls.Add(this.ultraTabSharedControlsPage2);
            this.mcTab.Controls.Add(this.ultraTabPageControl4);
            this.mcTab.Controls.Add(this.ultraTabPageControl5);
            this.mcTab.Controls.Add(this.ultraTabPageControl6);
            this.mcTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcTab.Location = new System.Drawing.Point(0, 0);
            this.mcTab.Name = "mcTab";
            this.mcTab.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.mcTab.Size = new System.Drawing.Size(1393, 973);
            this.mcTab.TabIndex = 3;
            mcTab_List.TabPage = this.ultraTabPageControl1;
            mcTab_List.Text = "Liste";
            mcTab_List.ToolTipText = "ctrl+1";
            mcTab_General.TabPage = this.ultraTabPageControl2;
            mcTab_General.Text = "Generelt";
            mcTab_General.ToolTipText = "ctrl+2";
            mcTab_Posts.TabPage = this.ultraTabPageControl3;
            mcTab_Posts.Text = "Poster";
            mcTab_Posts.ToolTipText = "ctrl+3";
            mcTab_Settings.TabPage = this.ultraTabPageControl5;
            mcTab_Settings.Text = "Indstillinger";
            mcTab_Settings.ToolTipText = "ctrl+4";
            mcTab_EMailaddresses.TabPage = this.ultraTabPageControl6;
            mcTab_EMailaddresses.Text = "Email-adr";
            mcTab_Notes.Key = "notes";
            mcTab_Notes.TabPage = this.ultraTabPageControl4;
            mcTab_Notes.Text = "Noter";
            mcTab_Notes.ToolTipText = "ctrl+5";
            this.mcTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            mcTab_List,
            mcTab_General,
            mcTab_Posts,
            mcTab_Settings,
            mcTab_EMailaddresses,
            mcTab_Notes});
            this.mcTab.TabStop = false;
            this.mcTab.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.mcTab_SelectedTabChanged);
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
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(1389, 947);
            // 
            // Local_menu_splitter
            // 
            this.Local_menu_splitter.BackColor = System.Drawing.SystemColors.Control;
            this.Local_menu_splitter.ButtonExtent = 100;
            this.Local_menu_splitter.Dock = System.Windows.Forms.DockStyle.Right;
            this.Local_menu_splitter.Location = new System.Drawing.Point(1393, 0);
            this.Local_menu_splitter.Name = "Local_menu_splitter";
            this.Local_menu_splitter.RestoreExtent = 200;
            this.Local_menu_splitter.Size = new System.Drawing.Size(10, 973);
            this.Local_menu_splitter.TabIndex = 19;
            // 
            // panelRight.ClientArea
            // 
            this.panelRight.ClientArea.Controls.Add(this.ultraExplorerBarLeft);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(1403, 0);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(200, 973);
            this.panelRight.TabIndex = 18;
            // 
            // ultraExplorerBarLeft
            // 
            this.ultraExplorerBarLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            menu_function_group.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            Posts,
            Separator,
            Adresser,
            creditor});
            menu_function_group.Key = "localmenu";
            menu_function_group.Text = "Lokalmenu";
            reports.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            turnover,
            creditor_labels});
            reports.Text = "Udskrifter";
            exports.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            list_to_excel,
            posts_to_excel});
            exports.Text = "Eksporter data";
            vis.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            creditor_active_item,
            creditor_not_active_item,
            Creditor_active_inactive});
            vis.Text = "Kreditorkartotek";
            this.ultraExplorerBarLeft.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            menu_function_group,
            reports,
            exports,
            vis});
            this.ultraExplorerBarLeft.Location = new System.Drawing.Point(0, 0);
            this.ultraExplorerBarLeft.Name = "ultraExplorerBarLeft";
            this.ultraExplorerBarLeft.Size = new System.Drawing.Size(200, 973);
            this.ultraExplorerBarLeft.StyleLibraryName = "ExploreSubMenu";
            this.ultraExplorerBarLeft.TabIndex = 0;
            this.ultraExplorerBarLeft.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.ultraExplorerBarLeft.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2007;
            this.ultraExplorerBarLeft.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.ultraExplorerBarLeft_ItemClick);
            this.ultraExplorerBarLeft.Leave += new System.EventHandler(this.ultraExplorerBarLeft_Leave);
            // 
            // Posts
            // 
            Posts.Key = "ShowPoster";
            Posts.Text = "Vis Poster";
            Posts.ToolTipText = "Vise poster på denne Kreditor";
            // 
            // Separator
            // 
            Separator.Settings.SeparatorStyle = Infragistics.Win.UltraWinExplorerBar.SeparatorStyle.Solid;
            Separator.Settings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.Separator;
            Separator.Text = "New Item";
            // 
            // Adresser
            // 
            Adresser.Key = "Adresses";
            Adresser.Text = "Adresser";
            Adresser.ToolTipText = "Oprette/vedligeholde adresser til denne kreditor";
            // 
            // creditor
            // 
            creditor.Key = "merge_creditor";
            creditor.Text = "Sammenlæg kreditorer";
            // 
            // turnover
            // 
            turnover.Key = "turnoverlist";
            turnover.Text = "Omsætningsliste";
            // 
            // creditor_labels
            // 
            creditor_labels.Key = "creditor_labels";
            creditor_labels.Text = "Kreditor labels";
            creditor_labels.ToolTipText = "Print kreditor adresse labels";
            // 
            // list_to_excel
            // 
            list_to_excel.Key = "List_to_excel";
            list_to_excel.Text = "Liste til Excel";
            // 
            // posts_to_excel
            // 
            posts_to_excel.Key = "Posts_to_excel";
            posts_to_excel.Text = "Poster til Excel";
            // 
            // creditor_active_item
            // 
            creditor_active_item.Key = "show_full";
            creditor_active_item.Text = "Vis alle kreditor";
            // 
            // creditor_not_active_item
            // 
            creditor_not_active_item.Key = "show_active";
            creditor_not_active_item.Text = "Vis aktive kreditor";
            // 
            // Creditor_active_inactive
            // 
            Creditor_active_inactive.Key = "active_inactive";
            Creditor_active_inactive.Text = "Kreditor aktiv/inaktiv";
            // 
            // val_kreditor
            // 
            this.val_kreditor.Validating += new Infragistics.Win.Misc.ValidatingHandler(this.val_kreditor_Validating);
            // 
            // Kreditorkartotek
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1619, 1036);
            this.Controls.Add(this.Kreditorkartotek_Fill_Panel);
            this.Controls.Add(this._Marked_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._Marked_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._Marked_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._Marked_Toolbars_Dock_Area_Top);
            this.Name = "Kreditorkartotek";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Kreditorkartotek";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Kreditorkartotek_FormClosing);
            this.Load += new System.EventHandler(this.Kreditorkartotek_Load);
            this.Shown += new System.EventHandler(this.Kreditorkartotek_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Kreditorkartotek_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridKreditor)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbBin)).EndInit();
            this.GbBin.ResumeLayout(false);
            this.GbBin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eEANNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eEANKontakt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eVortNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbReports)).EndInit();
            this.GbReports.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbFinance)).EndInit();
            this.GbFinance.ResumeLayout(false);
            this.GbFinance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eSaldo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbForfaldenSaldo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eSidstebevægelse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbBankInfo)).EndInit();
            this.GbBankInfo.ResumeLayout(false);
            this.GbBankInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbIndbetalArt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDanOCRLinje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCreditorNoOCR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBankPaymentProposals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBankThisCreditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankkonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVortNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankIBAN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankRegNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankSWITFT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankAdr1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPopupOCRKassekladde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankAdr2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbSuppliereInfo)).EndInit();
            this.GbSuppliereInfo.ResumeLayout(false);
            this.GbSuppliereInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_vat_code)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eRentesats)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePDFFak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eUdskrivKontoUdtog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eInclMoms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eSpærret)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eGruppe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eValuta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eDim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eBetalingskode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbSupplliere)).EndInit();
            this.GbSupplliere.ResumeLayout(false);
            this.GbSupplliere.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ePDFMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eLineText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eLand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePopupNotat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eKontakt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eHjemmeside)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eTelefon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eBynavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePostNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eAdresse2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eAdresse1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eCVRNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eKreditorNr)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPoster)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ultraTabPageControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbTags)).EndInit();
            this.GbTags.ResumeLayout(false);
            this.GbTags.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTags)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbPoDescription)).EndInit();
            this.GbPoDescription.ResumeLayout(false);
            this.GbPoDescription.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagSupplierName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagProductName2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagProductName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagQuickNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagRequisitionNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagSupplierRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagInvoiceNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagSupplierNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagProductNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxPoDescriptionTags)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbDocImport)).EndInit();
            this.GbDocImport.ResumeLayout(false);
            this.GbDocImport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbIs_invoice_line_action)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_invoice_line_number)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_invoice_line_types)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbMoreSettings)).EndInit();
            this.GbMoreSettings.ResumeLayout(false);
            this.GbMoreSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbIs_use_for_template)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbIs_active)).EndInit();
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbEmailAdr)).EndInit();
            this.GbEmailAdr.ResumeLayout(false);
            this.GbEmailAdr.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_email_p_delivery_note)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_email_p_requisition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_email_p_request)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_email_p_default)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_notes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_full_text)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.Kreditorkartotek_Fill_Panel.ClientArea.ResumeLayout(false);
            this.Kreditorkartotek_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mcTab)).EndInit();
            this.mcTab.ResumeLayout(false);
            this.panelRight.ClientArea.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.val_kreditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
