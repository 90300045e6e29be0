namespace Landaro.Kreditor
{
    public partial class Kreditorkartotek : System.Windows.Forms.Form
    {
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance Appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance88 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance89 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance91 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance93 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance95 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance99 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance109 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem ValueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem ValueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem ValueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem ValueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance Appearance110 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance111 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance112 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance113 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance114 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance115 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance116 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance117 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance118 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance119 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance120 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance121 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance122 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance123 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance124 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance125 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance126 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance127 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance128 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem ValueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem ValueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance Appearance129 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance130 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance131 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance132 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance133 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance134 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance135 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance136 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance137 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Opret");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Ret");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Gem");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Slet");
            Infragistics.Win.UltraWinTabControl.UltraTab UltraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab UltraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab UltraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab UltraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab UltraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab UltraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup UltraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem UltraExplorerBarItem1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem UltraExplorerBarItem2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem UltraExplorerBarItem3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem UltraExplorerBarItem4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup UltraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem UltraExplorerBarItem5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem UltraExplorerBarItem6 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup UltraExplorerBarGroup3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem UltraExplorerBarItem7 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup UltraExplorerBarGroup4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem UltraExplorerBarItem8 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem UltraExplorerBarItem9 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem UltraExplorerBarItem10 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridKreditor = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.gb_creditor_info = new Infragistics.Win.Misc.UltraGroupBox();
            this.btn_adr_lbl = new System.Windows.Forms.Button();
            this.label32 = new System.Windows.Forms.Label();
            this.cbBankPaymentProposals = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label58 = new System.Windows.Forms.Label();
            this.cb_order_processing = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label30 = new System.Windows.Forms.Label();
            this.cbBankThisCreditor = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.tbForfaldenSaldo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label48 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbVortNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label21 = new System.Windows.Forms.Label();
            this.tbBankRegNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.buPrintKontoudtog = new System.Windows.Forms.Button();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.cbPopupOCRKassekladde = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tbBankAdr2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label27 = new System.Windows.Forms.Label();
            this.tbBankAdr1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label26 = new System.Windows.Forms.Label();
            this.tbBankSWITFT = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label18 = new System.Windows.Forms.Label();
            this.tbBankIBAN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbBankkonto = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbBankNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbCreditorNoOCR = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbDanOCRLinje = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbIndbetalArt = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.eSidstebevægelse = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eSaldo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eRentesats = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ePDFFak = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.eUdskrivKontoUdtog = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.eInclMoms = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.eSpærret = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.eGruppe = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.eValuta = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.eDim = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.eMomskode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.eBetalingskode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.gb_creditor = new Infragistics.Win.Misc.UltraGroupBox();
            this.ePDFMail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label44 = new System.Windows.Forms.Label();
            this.btn_get_company_data = new Infragistics.Win.Misc.UltraButton();
            this.eLineText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label49 = new System.Windows.Forms.Label();
            this.eLand = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ePopupNotat = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label47 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.eVortNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eEANKontakt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eEANNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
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
            this.label41 = new System.Windows.Forms.Label();
            this.eId = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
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
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.Gb_doc_import = new Infragistics.Win.Misc.UltraGroupBox();
            this.rbIs_invoice_line_action = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.tbx_invoice_line_number = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cb_invoice_line_types = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.gb_vat_code = new Infragistics.Win.Misc.UltraGroupBox();
            this.cb_vat_code = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label63 = new System.Windows.Forms.Label();
            this.gbMoreSettings = new Infragistics.Win.Misc.UltraGroupBox();
            this.rbIs_active = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.label62 = new System.Windows.Forms.Label();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gb_emailadr = new Infragistics.Win.Misc.UltraGroupBox();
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
            this.ultraSplitter1 = new Infragistics.Win.Misc.UltraSplitter();
            this.panelRight = new Infragistics.Win.Misc.UltraPanel();
            this.ultraExplorerBarLeft = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.gridNavigator1 = new Landaro.Functions.GridNavigator();
            this.val_kreditor = new Infragistics.Win.Misc.UltraValidator(this.components);
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridKreditor)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_creditor_info)).BeginInit();
            this.gb_creditor_info.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbBankPaymentProposals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_order_processing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBankThisCreditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbForfaldenSaldo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVortNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankRegNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPopupOCRKassekladde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankAdr2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankAdr1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankSWITFT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankIBAN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankkonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCreditorNoOCR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDanOCRLinje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIndbetalArt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eSidstebevægelse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eSaldo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eRentesats)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePDFFak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eUdskrivKontoUdtog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eInclMoms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eSpærret)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eGruppe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eValuta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eDim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eMomskode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eBetalingskode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_creditor)).BeginInit();
            this.gb_creditor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ePDFMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eLineText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eLand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePopupNotat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eVortNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eEANKontakt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eEANNr)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.Gb_doc_import)).BeginInit();
            this.Gb_doc_import.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbIs_invoice_line_action)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_invoice_line_number)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_invoice_line_types)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_vat_code)).BeginInit();
            this.gb_vat_code.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_vat_code)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbMoreSettings)).BeginInit();
            this.gbMoreSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbIs_active)).BeginInit();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_emailadr)).BeginInit();
            this.gb_emailadr.SuspendLayout();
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
            this.SuspendLayout();
            //
            //ultraTabPageControl1
            //
            this.ultraTabPageControl1.Controls.Add(this.gridKreditor);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1088, 755);
            //
            //gridKreditor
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
            this.gridKreditor.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridKreditor.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridKreditor.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridKreditor.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            this.gridKreditor.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridKreditor.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridKreditor.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridKreditor.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.gridKreditor.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridKreditor.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridKreditor.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridKreditor.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridKreditor.DisplayLayout.UseFixedHeaders = true;
            this.gridKreditor.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridKreditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridKreditor.Location = new System.Drawing.Point(0, 0);
            this.gridKreditor.Name = "gridKreditor";
            this.gridKreditor.Size = new System.Drawing.Size(1088, 755);
            this.gridKreditor.TabIndex = 6;
            this.gridKreditor.Text = "ultraGrid1";
            this.gridKreditor.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridKreditor_InitializeLayout);
            this.gridKreditor.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridKreditor_InitializeRow);
            this.gridKreditor.AfterRowActivate += new System.EventHandler(this.gridKreditor_AfterRowActivate);
            this.gridKreditor.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.gridKreditor_BeforeColumnChooserDisplayed);
            this.gridKreditor.Click += new System.EventHandler(this.gridKreditor_Click);
            this.gridKreditor.DoubleClick += new System.EventHandler(this.gridKreditor_DoubleClick);
            this.gridKreditor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridKreditor_KeyDown);
            //
            //ultraTabPageControl2
            //
            this.ultraTabPageControl2.Controls.Add(this.ultraPanel1);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1088, 755);
            //
            //ultraPanel1
            //
            this.ultraPanel1.AutoScroll = true;
            //
            //ultraPanel1.ClientArea
            //
            this.ultraPanel1.ClientArea.Controls.Add(this.gb_creditor_info);
            this.ultraPanel1.ClientArea.Controls.Add(this.gb_creditor);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(1088, 755);
            this.ultraPanel1.TabIndex = 563;
            //
            //gb_creditor_info
            //
            this.gb_creditor_info.Controls.Add(this.btn_adr_lbl);
            this.gb_creditor_info.Controls.Add(this.label32);
            this.gb_creditor_info.Controls.Add(this.cbBankPaymentProposals);
            this.gb_creditor_info.Controls.Add(this.label58);
            this.gb_creditor_info.Controls.Add(this.cb_order_processing);
            this.gb_creditor_info.Controls.Add(this.label30);
            this.gb_creditor_info.Controls.Add(this.cbBankThisCreditor);
            this.gb_creditor_info.Controls.Add(this.tbForfaldenSaldo);
            this.gb_creditor_info.Controls.Add(this.label48);
            this.gb_creditor_info.Controls.Add(this.label6);
            this.gb_creditor_info.Controls.Add(this.tbVortNr);
            this.gb_creditor_info.Controls.Add(this.label21);
            this.gb_creditor_info.Controls.Add(this.tbBankRegNr);
            this.gb_creditor_info.Controls.Add(this.buPrintKontoudtog);
            this.gb_creditor_info.Controls.Add(this.label29);
            this.gb_creditor_info.Controls.Add(this.label28);
            this.gb_creditor_info.Controls.Add(this.cbPopupOCRKassekladde);
            this.gb_creditor_info.Controls.Add(this.tbBankAdr2);
            this.gb_creditor_info.Controls.Add(this.label27);
            this.gb_creditor_info.Controls.Add(this.tbBankAdr1);
            this.gb_creditor_info.Controls.Add(this.label26);
            this.gb_creditor_info.Controls.Add(this.tbBankSWITFT);
            this.gb_creditor_info.Controls.Add(this.label18);
            this.gb_creditor_info.Controls.Add(this.tbBankIBAN);
            this.gb_creditor_info.Controls.Add(this.tbBankkonto);
            this.gb_creditor_info.Controls.Add(this.tbBankNavn);
            this.gb_creditor_info.Controls.Add(this.label22);
            this.gb_creditor_info.Controls.Add(this.label23);
            this.gb_creditor_info.Controls.Add(this.label24);
            this.gb_creditor_info.Controls.Add(this.label5);
            this.gb_creditor_info.Controls.Add(this.tbCreditorNoOCR);
            this.gb_creditor_info.Controls.Add(this.cbDanOCRLinje);
            this.gb_creditor_info.Controls.Add(this.cbIndbetalArt);
            this.gb_creditor_info.Controls.Add(this.eSidstebevægelse);
            this.gb_creditor_info.Controls.Add(this.eSaldo);
            this.gb_creditor_info.Controls.Add(this.eRentesats);
            this.gb_creditor_info.Controls.Add(this.ePDFFak);
            this.gb_creditor_info.Controls.Add(this.eUdskrivKontoUdtog);
            this.gb_creditor_info.Controls.Add(this.eInclMoms);
            this.gb_creditor_info.Controls.Add(this.eSpærret);
            this.gb_creditor_info.Controls.Add(this.eGruppe);
            this.gb_creditor_info.Controls.Add(this.eValuta);
            this.gb_creditor_info.Controls.Add(this.eDim);
            this.gb_creditor_info.Controls.Add(this.eMomskode);
            this.gb_creditor_info.Controls.Add(this.eBetalingskode);
            this.gb_creditor_info.Controls.Add(this.label8);
            this.gb_creditor_info.Controls.Add(this.label3);
            this.gb_creditor_info.Controls.Add(this.label2);
            this.gb_creditor_info.Controls.Add(this.label1);
            this.gb_creditor_info.Controls.Add(this.label31);
            this.gb_creditor_info.Controls.Add(this.label25);
            this.gb_creditor_info.Controls.Add(this.label43);
            this.gb_creditor_info.Dock = System.Windows.Forms.DockStyle.Left;
            this.gb_creditor_info.Location = new System.Drawing.Point(400, 0);
            this.gb_creditor_info.Name = "gb_creditor_info";
            this.gb_creditor_info.Size = new System.Drawing.Size(400, 755);
            this.gb_creditor_info.TabIndex = 562;
            this.gb_creditor_info.Text = "Kredtor indstillinger";
            //
            //btn_adr_lbl
            //
            this.btn_adr_lbl.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btn_adr_lbl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_adr_lbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_adr_lbl.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.btn_adr_lbl.Location = new System.Drawing.Point(120, 641);
            this.btn_adr_lbl.Name = "btn_adr_lbl";
            this.btn_adr_lbl.Size = new System.Drawing.Size(164, 32);
            this.btn_adr_lbl.TabIndex = 659;
            this.btn_adr_lbl.TabStop = false;
            this.btn_adr_lbl.Text = "Print kreditor label";
            this.btn_adr_lbl.UseVisualStyleBackColor = true;
            this.btn_adr_lbl.Click += new System.EventHandler(this.btn_adr_lbl_Click);
            //
            //label32
            //
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(20, 415);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(73, 13);
            this.label32.TabIndex = 658;
            this.label32.Text = "Betalings type";
            //
            //cbBankPaymentProposals
            //
            Appearance1.BackColor = System.Drawing.Color.White;
            Appearance1.BackColorDisabled = System.Drawing.Color.White;
            Appearance1.ForeColor = System.Drawing.Color.Black;
            Appearance1.ForeColorDisabled = System.Drawing.Color.Black;
            Appearance1.TextHAlignAsString = "Left";
            this.cbBankPaymentProposals.Appearance = Appearance1;
            this.cbBankPaymentProposals.AutoSize = false;
            this.cbBankPaymentProposals.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            Appearance2.BackColor = System.Drawing.SystemColors.Window;
            Appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbBankPaymentProposals.DisplayLayout.Appearance = Appearance2;
            this.cbBankPaymentProposals.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbBankPaymentProposals.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            Appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            Appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            Appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            Appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.cbBankPaymentProposals.DisplayLayout.GroupByBox.Appearance = Appearance3;
            Appearance10.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbBankPaymentProposals.DisplayLayout.GroupByBox.BandLabelAppearance = Appearance10;
            this.cbBankPaymentProposals.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            Appearance11.BackColor = System.Drawing.SystemColors.ControlLightLight;
            Appearance11.BackColor2 = System.Drawing.SystemColors.Control;
            Appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            Appearance11.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbBankPaymentProposals.DisplayLayout.GroupByBox.PromptAppearance = Appearance11;
            this.cbBankPaymentProposals.DisplayLayout.MaxColScrollRegions = 1;
            this.cbBankPaymentProposals.DisplayLayout.MaxRowScrollRegions = 1;
            Appearance12.BackColor = System.Drawing.SystemColors.Window;
            Appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbBankPaymentProposals.DisplayLayout.Override.ActiveCellAppearance = Appearance12;
            Appearance13.BackColor = System.Drawing.SystemColors.Highlight;
            Appearance13.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbBankPaymentProposals.DisplayLayout.Override.ActiveRowAppearance = Appearance13;
            this.cbBankPaymentProposals.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbBankPaymentProposals.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            Appearance14.BackColor = System.Drawing.SystemColors.Window;
            this.cbBankPaymentProposals.DisplayLayout.Override.CardAreaAppearance = Appearance14;
            Appearance15.BorderColor = System.Drawing.Color.Silver;
            Appearance15.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbBankPaymentProposals.DisplayLayout.Override.CellAppearance = Appearance15;
            this.cbBankPaymentProposals.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbBankPaymentProposals.DisplayLayout.Override.CellPadding = 0;
            Appearance16.BackColor = System.Drawing.SystemColors.Control;
            Appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
            Appearance16.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            Appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            Appearance16.BorderColor = System.Drawing.SystemColors.Window;
            this.cbBankPaymentProposals.DisplayLayout.Override.GroupByRowAppearance = Appearance16;
            Appearance17.TextHAlignAsString = "Left";
            this.cbBankPaymentProposals.DisplayLayout.Override.HeaderAppearance = Appearance17;
            this.cbBankPaymentProposals.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbBankPaymentProposals.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            Appearance18.BackColor = System.Drawing.SystemColors.Window;
            Appearance18.BorderColor = System.Drawing.Color.Silver;
            this.cbBankPaymentProposals.DisplayLayout.Override.RowAppearance = Appearance18;
            this.cbBankPaymentProposals.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            Appearance19.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbBankPaymentProposals.DisplayLayout.Override.TemplateAddRowAppearance = Appearance19;
            this.cbBankPaymentProposals.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbBankPaymentProposals.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbBankPaymentProposals.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbBankPaymentProposals.Location = new System.Drawing.Point(120, 409);
            this.cbBankPaymentProposals.Name = "cbBankPaymentProposals";
            this.cbBankPaymentProposals.ReadOnly = true;
            this.cbBankPaymentProposals.Size = new System.Drawing.Size(194, 23);
            this.cbBankPaymentProposals.TabIndex = 312;
            this.cbBankPaymentProposals.UseAppStyling = false;
            this.cbBankPaymentProposals.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbBankPaymentProposals_InitializeLayout);
            //
            //label58
            //
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(20, 522);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(73, 13);
            this.label58.TabIndex = 656;
            this.label58.Text = "Ordre process";
            this.label58.Visible = false;
            //
            //cb_order_processing
            //
            Appearance20.BackColor = System.Drawing.Color.White;
            Appearance20.BackColorDisabled = System.Drawing.Color.White;
            Appearance20.ForeColor = System.Drawing.Color.FromArgb((System.Byte)(((System.Byte)(0))), (System.Byte)(132), (System.Byte)(200));
            Appearance20.ForeColorDisabled = System.Drawing.Color.FromArgb((System.Byte)(((System.Byte)(0))), (System.Byte)(132), (System.Byte)(200));
            Appearance20.TextHAlignAsString = "Center";
            this.cb_order_processing.Appearance = Appearance20;
            this.cb_order_processing.BackColor = System.Drawing.Color.White;
            this.cb_order_processing.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cb_order_processing.Enabled = false;
            this.cb_order_processing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (System.Byte)(0));
            this.cb_order_processing.LimitToList = true;
            this.cb_order_processing.Location = new System.Drawing.Point(120, 518);
            this.cb_order_processing.Name = "cb_order_processing";
            this.cb_order_processing.ReadOnly = true;
            this.cb_order_processing.Size = new System.Drawing.Size(169, 21);
            this.cb_order_processing.SyncWithCurrencyManager = true;
            this.cb_order_processing.TabIndex = 655;
            this.cb_order_processing.Visible = false;
            //
            //label30
            //
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(20, 496);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(90, 13);
            this.label30.TabIndex = 654;
            this.label30.Text = "Betalings forslag?";
            //
            //cbBankThisCreditor
            //
            Appearance21.BackColor = System.Drawing.Color.White;
            Appearance21.BackColorDisabled = System.Drawing.Color.White;
            Appearance21.ForeColor = System.Drawing.Color.Black;
            Appearance21.ForeColorDisabled = System.Drawing.Color.Black;
            Appearance21.TextHAlignAsString = "Left";
            this.cbBankThisCreditor.Appearance = Appearance21;
            this.cbBankThisCreditor.AutoSize = false;
            this.cbBankThisCreditor.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            Appearance22.BackColor = System.Drawing.SystemColors.Window;
            Appearance22.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbBankThisCreditor.DisplayLayout.Appearance = Appearance22;
            this.cbBankThisCreditor.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbBankThisCreditor.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            Appearance23.BackColor = System.Drawing.SystemColors.ActiveBorder;
            Appearance23.BackColor2 = System.Drawing.SystemColors.ControlDark;
            Appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            Appearance23.BorderColor = System.Drawing.SystemColors.Window;
            this.cbBankThisCreditor.DisplayLayout.GroupByBox.Appearance = Appearance23;
            Appearance24.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbBankThisCreditor.DisplayLayout.GroupByBox.BandLabelAppearance = Appearance24;
            this.cbBankThisCreditor.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            Appearance25.BackColor = System.Drawing.SystemColors.ControlLightLight;
            Appearance25.BackColor2 = System.Drawing.SystemColors.Control;
            Appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            Appearance25.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbBankThisCreditor.DisplayLayout.GroupByBox.PromptAppearance = Appearance25;
            this.cbBankThisCreditor.DisplayLayout.MaxColScrollRegions = 1;
            this.cbBankThisCreditor.DisplayLayout.MaxRowScrollRegions = 1;
            Appearance26.BackColor = System.Drawing.SystemColors.Window;
            Appearance26.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbBankThisCreditor.DisplayLayout.Override.ActiveCellAppearance = Appearance26;
            Appearance27.BackColor = System.Drawing.SystemColors.Highlight;
            Appearance27.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbBankThisCreditor.DisplayLayout.Override.ActiveRowAppearance = Appearance27;
            this.cbBankThisCreditor.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbBankThisCreditor.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            Appearance28.BackColor = System.Drawing.SystemColors.Window;
            this.cbBankThisCreditor.DisplayLayout.Override.CardAreaAppearance = Appearance28;
            Appearance29.BorderColor = System.Drawing.Color.Silver;
            Appearance29.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbBankThisCreditor.DisplayLayout.Override.CellAppearance = Appearance29;
            this.cbBankThisCreditor.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbBankThisCreditor.DisplayLayout.Override.CellPadding = 0;
            Appearance30.BackColor = System.Drawing.SystemColors.Control;
            Appearance30.BackColor2 = System.Drawing.SystemColors.ControlDark;
            Appearance30.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            Appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            Appearance30.BorderColor = System.Drawing.SystemColors.Window;
            this.cbBankThisCreditor.DisplayLayout.Override.GroupByRowAppearance = Appearance30;
            Appearance31.TextHAlignAsString = "Left";
            this.cbBankThisCreditor.DisplayLayout.Override.HeaderAppearance = Appearance31;
            this.cbBankThisCreditor.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbBankThisCreditor.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            Appearance32.BackColor = System.Drawing.SystemColors.Window;
            Appearance32.BorderColor = System.Drawing.Color.Silver;
            this.cbBankThisCreditor.DisplayLayout.Override.RowAppearance = Appearance32;
            this.cbBankThisCreditor.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            Appearance33.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbBankThisCreditor.DisplayLayout.Override.TemplateAddRowAppearance = Appearance33;
            this.cbBankThisCreditor.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbBankThisCreditor.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbBankThisCreditor.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbBankThisCreditor.Location = new System.Drawing.Point(120, 489);
            this.cbBankThisCreditor.Name = "cbBankThisCreditor";
            this.cbBankThisCreditor.ReadOnly = true;
            this.cbBankThisCreditor.Size = new System.Drawing.Size(260, 23);
            this.cbBankThisCreditor.TabIndex = 653;
            this.cbBankThisCreditor.UseAppStyling = false;
            this.cbBankThisCreditor.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbBankThisCreditor_InitializeLayout);
            //
            //tbForfaldenSaldo
            //
            Appearance34.BackColor = System.Drawing.Color.White;
            Appearance34.TextHAlignAsString = "Right";
            this.tbForfaldenSaldo.Appearance = Appearance34;
            this.tbForfaldenSaldo.BackColor = System.Drawing.Color.White;
            this.tbForfaldenSaldo.Location = new System.Drawing.Point(120, 573);
            this.tbForfaldenSaldo.Name = "tbForfaldenSaldo";
            this.tbForfaldenSaldo.ReadOnly = true;
            this.tbForfaldenSaldo.Size = new System.Drawing.Size(169, 21);
            this.tbForfaldenSaldo.TabIndex = 650;
            //
            //label48
            //
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(20, 577);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(82, 13);
            this.label48.TabIndex = 649;
            this.label48.Text = "Forfalden saldo:";
            //
            //label6
            //
            this.label6.AccessibleDescription = " ";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 223);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 13);
            this.label6.TabIndex = 647;
            this.label6.Text = "Vores Kundenr.";
            //
            //tbVortNr
            //
            Appearance35.BackColor = System.Drawing.Color.White;
            this.tbVortNr.Appearance = Appearance35;
            this.tbVortNr.BackColor = System.Drawing.Color.White;
            this.tbVortNr.Location = new System.Drawing.Point(120, 219);
            this.tbVortNr.MaxLength = 20;
            this.tbVortNr.Name = "tbVortNr";
            this.tbVortNr.ReadOnly = true;
            this.tbVortNr.Size = new System.Drawing.Size(169, 21);
            this.tbVortNr.TabIndex = 648;
            //
            //label21
            //
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Point, (System.Byte)(0));
            this.label21.Location = new System.Drawing.Point(20, 196);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(113, 13);
            this.label21.TabIndex = 646;
            this.label21.Text = "Bank informationer";
            //
            //tbBankRegNr
            //
            Appearance36.BackColor = System.Drawing.Color.White;
            Appearance36.BackColor2 = System.Drawing.Color.White;
            Appearance36.ForeColor = System.Drawing.Color.Black;
            Appearance36.ForeColorDisabled = System.Drawing.Color.Black;
            Appearance36.TextHAlignAsString = "Left";
            this.tbBankRegNr.Appearance = Appearance36;
            this.tbBankRegNr.BackColor = System.Drawing.Color.White;
            this.tbBankRegNr.Location = new System.Drawing.Point(120, 326);
            this.tbBankRegNr.Name = "tbBankRegNr";
            this.tbBankRegNr.ReadOnly = true;
            this.tbBankRegNr.Size = new System.Drawing.Size(87, 21);
            this.tbBankRegNr.TabIndex = 280;
            //
            //buPrintKontoudtog
            //
            this.buPrintKontoudtog.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buPrintKontoudtog.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buPrintKontoudtog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buPrintKontoudtog.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.buPrintKontoudtog.Location = new System.Drawing.Point(295, 542);
            this.buPrintKontoudtog.Name = "buPrintKontoudtog";
            this.buPrintKontoudtog.Size = new System.Drawing.Size(92, 40);
            this.buPrintKontoudtog.TabIndex = 644;
            this.buPrintKontoudtog.TabStop = false;
            this.buPrintKontoudtog.Text = "Kontoudtog";
            this.buPrintKontoudtog.UseVisualStyleBackColor = true;
            this.buPrintKontoudtog.Click += new System.EventHandler(this.buPrintKontoudtog_Click);
            //
            //label29
            //
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(20, 468);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(74, 13);
            this.label29.TabIndex = 643;
            this.label29.Text = "Bank OCR Art";
            //
            //label28
            //
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(20, 441);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(58, 13);
            this.label28.TabIndex = 642;
            this.label28.Text = "Bank OCR";
            //
            //cbPopupOCRKassekladde
            //
            Appearance37.TextVAlignAsString = "Bottom";
            this.cbPopupOCRKassekladde.Appearance = Appearance37;
            this.cbPopupOCRKassekladde.AutoSize = true;
            this.cbPopupOCRKassekladde.Enabled = false;
            this.cbPopupOCRKassekladde.Location = new System.Drawing.Point(172, 438);
            this.cbPopupOCRKassekladde.Name = "cbPopupOCRKassekladde";
            this.cbPopupOCRKassekladde.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbPopupOCRKassekladde.Size = new System.Drawing.Size(120, 17);
            this.cbPopupOCRKassekladde.TabIndex = 340;
            this.cbPopupOCRKassekladde.Text = "Popup kassekladde";
            //
            //tbBankAdr2
            //
            Appearance38.BackColor = System.Drawing.Color.White;
            Appearance38.BackColor2 = System.Drawing.Color.White;
            Appearance38.ForeColor = System.Drawing.Color.Black;
            Appearance38.ForeColorDisabled = System.Drawing.Color.Black;
            Appearance38.TextHAlignAsString = "Left";
            this.tbBankAdr2.Appearance = Appearance38;
            this.tbBankAdr2.BackColor = System.Drawing.Color.White;
            this.tbBankAdr2.Location = new System.Drawing.Point(120, 299);
            this.tbBankAdr2.Name = "tbBankAdr2";
            this.tbBankAdr2.ReadOnly = true;
            this.tbBankAdr2.Size = new System.Drawing.Size(260, 21);
            this.tbBankAdr2.TabIndex = 270;
            //
            //label27
            //
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(20, 303);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(93, 13);
            this.label27.TabIndex = 639;
            this.label27.Text = "Bank postnr og by";
            //
            //tbBankAdr1
            //
            Appearance39.BackColor = System.Drawing.Color.White;
            Appearance39.BackColor2 = System.Drawing.Color.White;
            Appearance39.ForeColor = System.Drawing.Color.Black;
            Appearance39.ForeColorDisabled = System.Drawing.Color.Black;
            Appearance39.TextHAlignAsString = "Left";
            this.tbBankAdr1.Appearance = Appearance39;
            this.tbBankAdr1.BackColor = System.Drawing.Color.White;
            this.tbBankAdr1.Location = new System.Drawing.Point(120, 272);
            this.tbBankAdr1.Name = "tbBankAdr1";
            this.tbBankAdr1.ReadOnly = true;
            this.tbBankAdr1.Size = new System.Drawing.Size(260, 21);
            this.tbBankAdr1.TabIndex = 260;
            //
            //label26
            //
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(20, 276);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(69, 13);
            this.label26.TabIndex = 637;
            this.label26.Text = "Bankadresse";
            //
            //tbBankSWITFT
            //
            Appearance40.BackColor = System.Drawing.Color.White;
            Appearance40.BackColor2 = System.Drawing.Color.White;
            Appearance40.ForeColor = System.Drawing.Color.Black;
            Appearance40.ForeColorDisabled = System.Drawing.Color.Black;
            Appearance40.TextHAlignAsString = "Left";
            this.tbBankSWITFT.Appearance = Appearance40;
            this.tbBankSWITFT.BackColor = System.Drawing.Color.White;
            this.tbBankSWITFT.Location = new System.Drawing.Point(120, 380);
            this.tbBankSWITFT.Name = "tbBankSWITFT";
            this.tbBankSWITFT.ReadOnly = true;
            this.tbBankSWITFT.Size = new System.Drawing.Size(194, 21);
            this.tbBankSWITFT.TabIndex = 310;
            //
            //label18
            //
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(20, 384);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(76, 13);
            this.label18.TabIndex = 636;
            this.label18.Text = "Bank SWITFT";
            //
            //tbBankIBAN
            //
            Appearance41.BackColor = System.Drawing.Color.White;
            Appearance41.BackColor2 = System.Drawing.Color.White;
            Appearance41.ForeColor = System.Drawing.Color.Black;
            Appearance41.ForeColorDisabled = System.Drawing.Color.Black;
            Appearance41.TextHAlignAsString = "Left";
            this.tbBankIBAN.Appearance = Appearance41;
            this.tbBankIBAN.BackColor = System.Drawing.Color.White;
            this.tbBankIBAN.Location = new System.Drawing.Point(120, 353);
            this.tbBankIBAN.Name = "tbBankIBAN";
            this.tbBankIBAN.ReadOnly = true;
            this.tbBankIBAN.Size = new System.Drawing.Size(194, 21);
            this.tbBankIBAN.TabIndex = 300;
            //
            //tbBankkonto
            //
            Appearance42.BackColor = System.Drawing.Color.White;
            Appearance42.BackColor2 = System.Drawing.Color.White;
            Appearance42.ForeColor = System.Drawing.Color.Black;
            Appearance42.ForeColorDisabled = System.Drawing.Color.Black;
            Appearance42.TextHAlignAsString = "Left";
            this.tbBankkonto.Appearance = Appearance42;
            this.tbBankkonto.BackColor = System.Drawing.Color.White;
            this.tbBankkonto.Location = new System.Drawing.Point(213, 326);
            this.tbBankkonto.Name = "tbBankkonto";
            this.tbBankkonto.ReadOnly = true;
            this.tbBankkonto.Size = new System.Drawing.Size(167, 21);
            this.tbBankkonto.TabIndex = 290;
            //
            //tbBankNavn
            //
            Appearance43.BackColor = System.Drawing.Color.White;
            Appearance43.BackColor2 = System.Drawing.Color.White;
            Appearance43.ForeColor = System.Drawing.Color.Black;
            Appearance43.ForeColorDisabled = System.Drawing.Color.Black;
            Appearance43.TextHAlignAsString = "Left";
            this.tbBankNavn.Appearance = Appearance43;
            this.tbBankNavn.BackColor = System.Drawing.Color.White;
            this.tbBankNavn.Location = new System.Drawing.Point(120, 245);
            this.tbBankNavn.Name = "tbBankNavn";
            this.tbBankNavn.ReadOnly = true;
            this.tbBankNavn.Size = new System.Drawing.Size(260, 21);
            this.tbBankNavn.TabIndex = 250;
            //
            //label22
            //
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(20, 357);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(60, 13);
            this.label22.TabIndex = 631;
            this.label22.Text = "Bank IBAN";
            //
            //label23
            //
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(20, 330);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(94, 13);
            this.label23.TabIndex = 630;
            this.label23.Text = "Bank regnr./konto";
            //
            //label24
            //
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(20, 249);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(56, 13);
            this.label24.TabIndex = 629;
            this.label24.Text = "Banknavn";
            //
            //label5
            //
            this.label5.AccessibleDescription = " ";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(218, 464);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 13);
            this.label5.TabIndex = 273;
            this.label5.Text = "Kreditornr.";
            //
            //tbCreditorNoOCR
            //
            Appearance44.BackColor = System.Drawing.Color.White;
            this.tbCreditorNoOCR.Appearance = Appearance44;
            this.tbCreditorNoOCR.BackColor = System.Drawing.Color.White;
            this.tbCreditorNoOCR.Location = new System.Drawing.Point(279, 460);
            this.tbCreditorNoOCR.Name = "tbCreditorNoOCR";
            this.tbCreditorNoOCR.ReadOnly = true;
            this.tbCreditorNoOCR.Size = new System.Drawing.Size(101, 21);
            this.tbCreditorNoOCR.TabIndex = 360;
            //
            //cbDanOCRLinje
            //
            Appearance45.TextVAlignAsString = "Bottom";
            this.cbDanOCRLinje.Appearance = Appearance45;
            this.cbDanOCRLinje.AutoSize = true;
            this.cbDanOCRLinje.Enabled = false;
            this.cbDanOCRLinje.Location = new System.Drawing.Point(120, 438);
            this.cbDanOCRLinje.Name = "cbDanOCRLinje";
            this.cbDanOCRLinje.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbDanOCRLinje.Size = new System.Drawing.Size(46, 17);
            this.cbDanOCRLinje.TabIndex = 320;
            this.cbDanOCRLinje.Text = "OCR";
            //
            //cbIndbetalArt
            //
            this.cbIndbetalArt.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            Appearance46.BackColor = System.Drawing.Color.White;
            this.cbIndbetalArt.Appearance = Appearance46;
            this.cbIndbetalArt.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.cbIndbetalArt.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            Appearance47.BackColor = System.Drawing.SystemColors.Window;
            Appearance47.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbIndbetalArt.DisplayLayout.Appearance = Appearance47;
            this.cbIndbetalArt.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbIndbetalArt.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            Appearance48.BackColor = System.Drawing.SystemColors.ActiveBorder;
            Appearance48.BackColor2 = System.Drawing.SystemColors.ControlDark;
            Appearance48.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            Appearance48.BorderColor = System.Drawing.SystemColors.Window;
            this.cbIndbetalArt.DisplayLayout.GroupByBox.Appearance = Appearance48;
            Appearance49.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbIndbetalArt.DisplayLayout.GroupByBox.BandLabelAppearance = Appearance49;
            this.cbIndbetalArt.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            Appearance50.BackColor = System.Drawing.SystemColors.ControlLightLight;
            Appearance50.BackColor2 = System.Drawing.SystemColors.Control;
            Appearance50.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            Appearance50.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbIndbetalArt.DisplayLayout.GroupByBox.PromptAppearance = Appearance50;
            this.cbIndbetalArt.DisplayLayout.MaxColScrollRegions = 1;
            this.cbIndbetalArt.DisplayLayout.MaxRowScrollRegions = 1;
            Appearance51.BackColor = System.Drawing.SystemColors.Window;
            Appearance51.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbIndbetalArt.DisplayLayout.Override.ActiveCellAppearance = Appearance51;
            Appearance52.BackColor = System.Drawing.SystemColors.Highlight;
            Appearance52.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbIndbetalArt.DisplayLayout.Override.ActiveRowAppearance = Appearance52;
            this.cbIndbetalArt.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbIndbetalArt.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            Appearance53.BackColor = System.Drawing.SystemColors.Window;
            this.cbIndbetalArt.DisplayLayout.Override.CardAreaAppearance = Appearance53;
            Appearance54.BorderColor = System.Drawing.Color.Silver;
            Appearance54.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbIndbetalArt.DisplayLayout.Override.CellAppearance = Appearance54;
            this.cbIndbetalArt.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbIndbetalArt.DisplayLayout.Override.CellPadding = 0;
            Appearance55.BackColor = System.Drawing.SystemColors.Control;
            Appearance55.BackColor2 = System.Drawing.SystemColors.ControlDark;
            Appearance55.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            Appearance55.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            Appearance55.BorderColor = System.Drawing.SystemColors.Window;
            this.cbIndbetalArt.DisplayLayout.Override.GroupByRowAppearance = Appearance55;
            Appearance56.TextHAlignAsString = "Left";
            this.cbIndbetalArt.DisplayLayout.Override.HeaderAppearance = Appearance56;
            this.cbIndbetalArt.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbIndbetalArt.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            Appearance57.BackColor = System.Drawing.SystemColors.Window;
            Appearance57.BorderColor = System.Drawing.Color.Silver;
            this.cbIndbetalArt.DisplayLayout.Override.RowAppearance = Appearance57;
            this.cbIndbetalArt.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            Appearance58.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbIndbetalArt.DisplayLayout.Override.TemplateAddRowAppearance = Appearance58;
            this.cbIndbetalArt.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbIndbetalArt.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbIndbetalArt.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbIndbetalArt.LimitToList = true;
            this.cbIndbetalArt.Location = new System.Drawing.Point(120, 461);
            this.cbIndbetalArt.Name = "cbIndbetalArt";
            this.cbIndbetalArt.ReadOnly = true;
            this.cbIndbetalArt.Size = new System.Drawing.Size(87, 22);
            this.cbIndbetalArt.TabIndex = 350;
            this.cbIndbetalArt.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbIndbetalArt_InitializeLayout);
            //
            //eSidstebevægelse
            //
            Appearance59.BackColor = System.Drawing.Color.White;
            this.eSidstebevægelse.Appearance = Appearance59;
            this.eSidstebevægelse.BackColor = System.Drawing.Color.White;
            this.eSidstebevægelse.Location = new System.Drawing.Point(120, 600);
            this.eSidstebevægelse.Name = "eSidstebevægelse";
            this.eSidstebevægelse.ReadOnly = true;
            this.eSidstebevægelse.Size = new System.Drawing.Size(260, 21);
            this.eSidstebevægelse.TabIndex = 500;
            //
            //eSaldo
            //
            Appearance60.BackColor = System.Drawing.Color.White;
            Appearance60.TextHAlignAsString = "Right";
            this.eSaldo.Appearance = Appearance60;
            this.eSaldo.BackColor = System.Drawing.Color.White;
            this.eSaldo.Location = new System.Drawing.Point(120, 545);
            this.eSaldo.Name = "eSaldo";
            this.eSaldo.ReadOnly = true;
            this.eSaldo.Size = new System.Drawing.Size(169, 21);
            this.eSaldo.TabIndex = 400;
            //
            //eRentesats
            //
            Appearance61.BackColor = System.Drawing.Color.White;
            this.eRentesats.Appearance = Appearance61;
            this.eRentesats.BackColor = System.Drawing.Color.White;
            this.eRentesats.Location = new System.Drawing.Point(120, 138);
            this.eRentesats.MaxLength = 15;
            this.eRentesats.Name = "eRentesats";
            this.eRentesats.ReadOnly = true;
            this.eRentesats.Size = new System.Drawing.Size(260, 21);
            this.eRentesats.TabIndex = 220;
            //
            //ePDFFak
            //
            Appearance62.TextVAlignAsString = "Bottom";
            this.ePDFFak.Appearance = Appearance62;
            this.ePDFFak.AutoSize = true;
            this.ePDFFak.Enabled = false;
            this.ePDFFak.Location = new System.Drawing.Point(93, 30);
            this.ePDFFak.Name = "ePDFFak";
            this.ePDFFak.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ePDFFak.Size = new System.Drawing.Size(85, 17);
            this.ePDFFak.TabIndex = 180;
            this.ePDFFak.Text = "PDF Faktura";
            this.ePDFFak.Visible = false;
            //
            //eUdskrivKontoUdtog
            //
            Appearance63.TextVAlignAsString = "Bottom";
            this.eUdskrivKontoUdtog.Appearance = Appearance63;
            this.eUdskrivKontoUdtog.AutoSize = true;
            this.eUdskrivKontoUdtog.Enabled = false;
            this.eUdskrivKontoUdtog.Location = new System.Drawing.Point(274, 30);
            this.eUdskrivKontoUdtog.Name = "eUdskrivKontoUdtog";
            this.eUdskrivKontoUdtog.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.eUdskrivKontoUdtog.Size = new System.Drawing.Size(79, 17);
            this.eUdskrivKontoUdtog.TabIndex = 170;
            this.eUdskrivKontoUdtog.Text = "Kontoudtog";
            this.eUdskrivKontoUdtog.Visible = false;
            //
            //eInclMoms
            //
            Appearance64.TextVAlignAsString = "Bottom";
            this.eInclMoms.Appearance = Appearance64;
            this.eInclMoms.AutoSize = true;
            this.eInclMoms.Enabled = false;
            this.eInclMoms.Location = new System.Drawing.Point(184, 30);
            this.eInclMoms.Name = "eInclMoms";
            this.eInclMoms.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.eInclMoms.Size = new System.Drawing.Size(76, 17);
            this.eInclMoms.TabIndex = 160;
            this.eInclMoms.Text = "Incl. Moms";
            this.eInclMoms.Visible = false;
            //
            //eSpærret
            //
            Appearance66.TextVAlignAsString = "Bottom";
            this.eSpærret.Appearance = Appearance66;
            this.eSpærret.AutoSize = true;
            this.eSpærret.Enabled = false;
            this.eSpærret.Location = new System.Drawing.Point(20, 30);
            this.eSpærret.Name = "eSpærret";
            this.eSpærret.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.eSpærret.Size = new System.Drawing.Size(62, 17);
            this.eSpærret.TabIndex = 150;
            this.eSpærret.Text = "Spærret";
            this.eSpærret.Visible = false;
            //
            //eGruppe
            //
            Appearance67.BackColor = System.Drawing.Color.White;
            this.eGruppe.Appearance = Appearance67;
            this.eGruppe.BackColor = System.Drawing.Color.White;
            this.eGruppe.Location = new System.Drawing.Point(120, 57);
            this.eGruppe.Name = "eGruppe";
            this.eGruppe.ReadOnly = true;
            this.eGruppe.Size = new System.Drawing.Size(260, 21);
            this.eGruppe.TabIndex = 190;
            //
            //eValuta
            //
            Appearance68.BackColor = System.Drawing.Color.White;
            this.eValuta.Appearance = Appearance68;
            this.eValuta.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.eValuta.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            this.eValuta.BackColor = System.Drawing.Color.White;
            this.eValuta.LimitToList = true;
            this.eValuta.Location = new System.Drawing.Point(120, 165);
            this.eValuta.Name = "eValuta";
            this.eValuta.ReadOnly = true;
            this.eValuta.Size = new System.Drawing.Size(117, 21);
            this.eValuta.TabIndex = 230;
            //
            //eDim
            //
            Appearance69.BackColor = System.Drawing.Color.White;
            this.eDim.Appearance = Appearance69;
            this.eDim.BackColor = System.Drawing.Color.White;
            this.eDim.Location = new System.Drawing.Point(263, 165);
            this.eDim.Name = "eDim";
            this.eDim.ReadOnly = true;
            this.eDim.Size = new System.Drawing.Size(117, 21);
            this.eDim.TabIndex = 240;
            //
            //eMomskode
            //
            Appearance70.BackColor = System.Drawing.Color.White;
            this.eMomskode.Appearance = Appearance70;
            this.eMomskode.BackColor = System.Drawing.Color.White;
            this.eMomskode.Location = new System.Drawing.Point(120, 84);
            this.eMomskode.Name = "eMomskode";
            this.eMomskode.ReadOnly = true;
            this.eMomskode.Size = new System.Drawing.Size(260, 21);
            this.eMomskode.TabIndex = 200;
            //
            //eBetalingskode
            //
            Appearance71.BackColor = System.Drawing.Color.White;
            this.eBetalingskode.Appearance = Appearance71;
            this.eBetalingskode.BackColor = System.Drawing.Color.White;
            this.eBetalingskode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.eBetalingskode.Location = new System.Drawing.Point(120, 111);
            this.eBetalingskode.Name = "eBetalingskode";
            this.eBetalingskode.ReadOnly = true;
            this.eBetalingskode.Size = new System.Drawing.Size(260, 21);
            this.eBetalingskode.TabIndex = 210;
            //
            //label8
            //
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(20, 141);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(58, 13);
            this.label8.TabIndex = 47;
            this.label8.Text = "Rentesats:";
            //
            //label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 115);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 13);
            this.label3.TabIndex = 56;
            this.label3.Text = "Betaling:";
            //
            //label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 13);
            this.label2.TabIndex = 54;
            this.label2.Text = "Momskode:";
            //
            //label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 169);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 13);
            this.label1.TabIndex = 51;
            this.label1.Text = "Valuta/Dimension:";
            //
            //label31
            //
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(20, 604);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(95, 13);
            this.label31.TabIndex = 49;
            this.label31.Text = "Sidste bevægelse:";
            //
            //label25
            //
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(20, 549);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(37, 13);
            this.label25.TabIndex = 47;
            this.label25.Text = "Saldo:";
            //
            //label43
            //
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(20, 61);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(45, 13);
            this.label43.TabIndex = 36;
            this.label43.Text = "Gruppe:";
            //
            //gb_creditor
            //
            this.gb_creditor.Controls.Add(this.ePDFMail);
            this.gb_creditor.Controls.Add(this.label44);
            this.gb_creditor.Controls.Add(this.btn_get_company_data);
            this.gb_creditor.Controls.Add(this.eLineText);
            this.gb_creditor.Controls.Add(this.label49);
            this.gb_creditor.Controls.Add(this.eLand);
            this.gb_creditor.Controls.Add(this.ePopupNotat);
            this.gb_creditor.Controls.Add(this.label47);
            this.gb_creditor.Controls.Add(this.label46);
            this.gb_creditor.Controls.Add(this.eVortNr);
            this.gb_creditor.Controls.Add(this.eEANKontakt);
            this.gb_creditor.Controls.Add(this.eEANNr);
            this.gb_creditor.Controls.Add(this.eKontakt);
            this.gb_creditor.Controls.Add(this.eHjemmeside);
            this.gb_creditor.Controls.Add(this.eEmail);
            this.gb_creditor.Controls.Add(this.eTelefon);
            this.gb_creditor.Controls.Add(this.eBynavn);
            this.gb_creditor.Controls.Add(this.ePostNr);
            this.gb_creditor.Controls.Add(this.eAdresse2);
            this.gb_creditor.Controls.Add(this.eAdresse1);
            this.gb_creditor.Controls.Add(this.eNavn);
            this.gb_creditor.Controls.Add(this.eCVRNr);
            this.gb_creditor.Controls.Add(this.eKreditorNr);
            this.gb_creditor.Controls.Add(this.label4);
            this.gb_creditor.Controls.Add(this.label41);
            this.gb_creditor.Controls.Add(this.eId);
            this.gb_creditor.Controls.Add(this.label7);
            this.gb_creditor.Controls.Add(this.label19);
            this.gb_creditor.Controls.Add(this.label20);
            this.gb_creditor.Controls.Add(this.label10);
            this.gb_creditor.Controls.Add(this.label9);
            this.gb_creditor.Controls.Add(this.label11);
            this.gb_creditor.Controls.Add(this.label12);
            this.gb_creditor.Controls.Add(this.label13);
            this.gb_creditor.Controls.Add(this.label14);
            this.gb_creditor.Controls.Add(this.label15);
            this.gb_creditor.Controls.Add(this.label16);
            this.gb_creditor.Controls.Add(this.label17);
            this.gb_creditor.Dock = System.Windows.Forms.DockStyle.Left;
            this.gb_creditor.Location = new System.Drawing.Point(0, 0);
            this.gb_creditor.Name = "gb_creditor";
            this.gb_creditor.Size = new System.Drawing.Size(400, 755);
            this.gb_creditor.TabIndex = 561;
            this.gb_creditor.Text = "Stamdata";
            //
            //ePDFMail
            //
            Appearance72.BackColor = System.Drawing.Color.White;
            this.ePDFMail.Appearance = Appearance72;
            this.ePDFMail.BackColor = System.Drawing.Color.White;
            this.ePDFMail.Location = new System.Drawing.Point(120, 327);
            this.ePDFMail.MaxLength = 100;
            this.ePDFMail.Name = "ePDFMail";
            this.ePDFMail.ReadOnly = true;
            this.ePDFMail.Size = new System.Drawing.Size(260, 21);
            this.ePDFMail.TabIndex = 1016;
            this.ePDFMail.Tag = "Generalt - PDF Email";
            this.ePDFMail.ValueChanged += new System.EventHandler(this.ePDFMail_ValueChanged);
            //
            //label44
            //
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(20, 331);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(79, 13);
            this.label44.TabIndex = 1015;
            this.label44.Text = "Afsender email:";
            //
            //btn_get_company_data
            //
            Appearance73.Image = Landaro.Kreditor.Properties.Resources.get_data_16x16;
            this.btn_get_company_data.Appearance = Appearance73;
            this.btn_get_company_data.ImageSize = new System.Drawing.Size(12, 12);
            this.btn_get_company_data.Location = new System.Drawing.Point(219, 58);
            this.btn_get_company_data.Margin = new System.Windows.Forms.Padding(0);
            this.btn_get_company_data.Name = "btn_get_company_data";
            this.btn_get_company_data.Size = new System.Drawing.Size(161, 20);
            this.btn_get_company_data.TabIndex = 1014;
            this.btn_get_company_data.Text = "hent fra CVR-registeret";
            this.btn_get_company_data.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btn_get_company_data.Click += new System.EventHandler(this.btn_get_company_data_Click);
            //
            //eLineText
            //
            this.eLineText.Location = new System.Drawing.Point(23, 448);
            this.eLineText.Multiline = true;
            this.eLineText.Name = "eLineText";
            this.eLineText.ReadOnly = true;
            this.eLineText.Size = new System.Drawing.Size(359, 45);
            this.eLineText.TabIndex = 115;
            this.eLineText.UseAppStyling = false;
            //
            //label49
            //
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(22, 432);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(115, 13);
            this.label49.TabIndex = 609;
            this.label49.Text = "Kassekladde linje tekst";
            //
            //eLand
            //
            Appearance74.BackColor = System.Drawing.Color.White;
            this.eLand.Appearance = Appearance74;
            this.eLand.BackColor = System.Drawing.Color.White;
            this.eLand.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.eLand.Location = new System.Drawing.Point(120, 219);
            this.eLand.Name = "eLand";
            this.eLand.ReadOnly = true;
            this.eLand.Size = new System.Drawing.Size(260, 21);
            this.eLand.TabIndex = 75;
            //
            //ePopupNotat
            //
            Appearance75.BackColor = System.Drawing.Color.FromArgb((System.Byte)(((System.Byte)(255))), (System.Byte)(255), (System.Byte)(192));
            this.ePopupNotat.Appearance = Appearance75;
            this.ePopupNotat.BackColor = System.Drawing.Color.FromArgb((System.Byte)(((System.Byte)(255))), (System.Byte)(255), (System.Byte)(192));
            this.ePopupNotat.Location = new System.Drawing.Point(21, 382);
            this.ePopupNotat.Multiline = true;
            this.ePopupNotat.Name = "ePopupNotat";
            this.ePopupNotat.ReadOnly = true;
            this.ePopupNotat.Size = new System.Drawing.Size(359, 45);
            this.ePopupNotat.TabIndex = 110;
            this.ePopupNotat.UseAppStyling = false;
            //
            //label47
            //
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(20, 366);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(100, 13);
            this.label47.TabIndex = 313;
            this.label47.Text = "Popup bemærkning";
            //
            //label46
            //
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(20, 223);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(34, 13);
            this.label46.TabIndex = 154;
            this.label46.Text = "Land:";
            //
            //eVortNr
            //
            Appearance76.BackColor = System.Drawing.Color.White;
            this.eVortNr.Appearance = Appearance76;
            this.eVortNr.BackColor = System.Drawing.Color.White;
            this.eVortNr.Location = new System.Drawing.Point(120, 553);
            this.eVortNr.MaxLength = 100;
            this.eVortNr.Name = "eVortNr";
            this.eVortNr.ReadOnly = true;
            this.eVortNr.Size = new System.Drawing.Size(260, 21);
            this.eVortNr.TabIndex = 140;
            this.eVortNr.Visible = false;
            //
            //eEANKontakt
            //
            Appearance77.BackColor = System.Drawing.Color.White;
            this.eEANKontakt.Appearance = Appearance77;
            this.eEANKontakt.BackColor = System.Drawing.Color.White;
            this.eEANKontakt.Location = new System.Drawing.Point(120, 526);
            this.eEANKontakt.MaxLength = 100;
            this.eEANKontakt.Name = "eEANKontakt";
            this.eEANKontakt.ReadOnly = true;
            this.eEANKontakt.Size = new System.Drawing.Size(260, 21);
            this.eEANKontakt.TabIndex = 130;
            this.eEANKontakt.Visible = false;
            //
            //eEANNr
            //
            Appearance78.BackColor = System.Drawing.Color.White;
            this.eEANNr.Appearance = Appearance78;
            this.eEANNr.BackColor = System.Drawing.Color.White;
            this.eEANNr.Location = new System.Drawing.Point(120, 499);
            this.eEANNr.MaxLength = 20;
            this.eEANNr.Name = "eEANNr";
            this.eEANNr.ReadOnly = true;
            this.eEANNr.Size = new System.Drawing.Size(260, 21);
            this.eEANNr.TabIndex = 120;
            this.eEANNr.Visible = false;
            //
            //eKontakt
            //
            Appearance79.BackColor = System.Drawing.Color.White;
            this.eKontakt.Appearance = Appearance79;
            this.eKontakt.BackColor = System.Drawing.Color.White;
            this.eKontakt.Location = new System.Drawing.Point(120, 111);
            this.eKontakt.MaxLength = 100;
            this.eKontakt.Name = "eKontakt";
            this.eKontakt.ReadOnly = true;
            this.eKontakt.Size = new System.Drawing.Size(260, 21);
            this.eKontakt.TabIndex = 35;
            //
            //eHjemmeside
            //
            Appearance80.BackColor = System.Drawing.Color.White;
            this.eHjemmeside.Appearance = Appearance80;
            this.eHjemmeside.BackColor = System.Drawing.Color.White;
            this.eHjemmeside.Location = new System.Drawing.Point(120, 300);
            this.eHjemmeside.MaxLength = 100;
            this.eHjemmeside.Name = "eHjemmeside";
            this.eHjemmeside.ReadOnly = true;
            this.eHjemmeside.Size = new System.Drawing.Size(260, 21);
            this.eHjemmeside.TabIndex = 100;
            //
            //eEmail
            //
            Appearance81.BackColor = System.Drawing.Color.White;
            this.eEmail.Appearance = Appearance81;
            this.eEmail.BackColor = System.Drawing.Color.White;
            this.eEmail.Location = new System.Drawing.Point(120, 273);
            this.eEmail.MaxLength = 100;
            this.eEmail.Name = "eEmail";
            this.eEmail.ReadOnly = true;
            this.eEmail.Size = new System.Drawing.Size(260, 21);
            this.eEmail.TabIndex = 90;
            //
            //eTelefon
            //
            Appearance82.BackColor = System.Drawing.Color.White;
            this.eTelefon.Appearance = Appearance82;
            this.eTelefon.BackColor = System.Drawing.Color.White;
            this.eTelefon.Location = new System.Drawing.Point(120, 246);
            this.eTelefon.MaxLength = 20;
            this.eTelefon.Name = "eTelefon";
            this.eTelefon.ReadOnly = true;
            this.eTelefon.Size = new System.Drawing.Size(93, 21);
            this.eTelefon.TabIndex = 80;
            //
            //eBynavn
            //
            Appearance83.BackColor = System.Drawing.Color.White;
            this.eBynavn.Appearance = Appearance83;
            this.eBynavn.BackColor = System.Drawing.Color.White;
            this.eBynavn.Location = new System.Drawing.Point(260, 192);
            this.eBynavn.MaxLength = 100;
            this.eBynavn.Name = "eBynavn";
            this.eBynavn.ReadOnly = true;
            this.eBynavn.Size = new System.Drawing.Size(120, 21);
            this.eBynavn.TabIndex = 70;
            //
            //ePostNr
            //
            Appearance84.BackColor = System.Drawing.Color.White;
            this.ePostNr.Appearance = Appearance84;
            this.ePostNr.BackColor = System.Drawing.Color.White;
            this.ePostNr.Location = new System.Drawing.Point(120, 192);
            this.ePostNr.MaxLength = 10;
            this.ePostNr.Name = "ePostNr";
            this.ePostNr.ReadOnly = true;
            this.ePostNr.Size = new System.Drawing.Size(93, 21);
            this.ePostNr.TabIndex = 60;
            this.ePostNr.Leave += new System.EventHandler(this.ePostNr_Leave);
            //
            //eAdresse2
            //
            Appearance85.BackColor = System.Drawing.Color.White;
            this.eAdresse2.Appearance = Appearance85;
            this.eAdresse2.BackColor = System.Drawing.Color.White;
            this.eAdresse2.Location = new System.Drawing.Point(120, 165);
            this.eAdresse2.MaxLength = 100;
            this.eAdresse2.Name = "eAdresse2";
            this.eAdresse2.ReadOnly = true;
            this.eAdresse2.Size = new System.Drawing.Size(260, 21);
            this.eAdresse2.TabIndex = 50;
            //
            //eAdresse1
            //
            Appearance86.BackColor = System.Drawing.Color.White;
            this.eAdresse1.Appearance = Appearance86;
            this.eAdresse1.BackColor = System.Drawing.Color.White;
            this.eAdresse1.Location = new System.Drawing.Point(120, 138);
            this.eAdresse1.MaxLength = 100;
            this.eAdresse1.Name = "eAdresse1";
            this.eAdresse1.ReadOnly = true;
            this.eAdresse1.Size = new System.Drawing.Size(260, 21);
            this.eAdresse1.TabIndex = 40;
            //
            //eNavn
            //
            Appearance87.BackColor = System.Drawing.Color.White;
            this.eNavn.Appearance = Appearance87;
            this.eNavn.BackColor = System.Drawing.Color.White;
            this.eNavn.Location = new System.Drawing.Point(120, 84);
            this.eNavn.MaxLength = 100;
            this.eNavn.Name = "eNavn";
            this.eNavn.ReadOnly = true;
            this.eNavn.Size = new System.Drawing.Size(260, 21);
            this.eNavn.TabIndex = 30;
            //
            //eCVRNr
            //
            Appearance88.BackColor = System.Drawing.Color.White;
            this.eCVRNr.Appearance = Appearance88;
            this.eCVRNr.BackColor = System.Drawing.Color.White;
            this.eCVRNr.Location = new System.Drawing.Point(120, 57);
            this.eCVRNr.MaxLength = 50;
            this.eCVRNr.Name = "eCVRNr";
            this.eCVRNr.ReadOnly = true;
            this.eCVRNr.Size = new System.Drawing.Size(93, 21);
            this.eCVRNr.TabIndex = 20;
            //
            //eKreditorNr
            //
            Appearance89.BackColor = System.Drawing.Color.White;
            this.eKreditorNr.Appearance = Appearance89;
            this.eKreditorNr.BackColor = System.Drawing.Color.White;
            this.eKreditorNr.Location = new System.Drawing.Point(120, 30);
            this.eKreditorNr.MaxLength = 20;
            this.eKreditorNr.Name = "eKreditorNr";
            this.eKreditorNr.ReadOnly = true;
            this.eKreditorNr.Size = new System.Drawing.Size(93, 21);
            this.eKreditorNr.TabIndex = 10;
            //
            //label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(22, 61);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 13);
            this.label4.TabIndex = 45;
            this.label4.Text = "CVR-Nr:";
            //
            //label41
            //
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(20, 556);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(43, 13);
            this.label41.TabIndex = 71;
            this.label41.Text = "Vort Nr:";
            this.label41.Visible = false;
            //
            //eId
            //
            this.eId.Location = new System.Drawing.Point(120, 580);
            this.eId.Name = "eId";
            this.eId.ReadOnly = true;
            this.eId.Size = new System.Drawing.Size(55, 20);
            this.eId.TabIndex = 145;
            this.eId.Visible = false;
            //
            //label7
            //
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 34);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 13);
            this.label7.TabIndex = 43;
            this.label7.Text = "Kreditor Nr:";
            //
            //label19
            //
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(20, 530);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(72, 13);
            this.label19.TabIndex = 69;
            this.label19.Text = "EAN Kontakt:";
            this.label19.Visible = false;
            //
            //label20
            //
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(20, 503);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(46, 13);
            this.label20.TabIndex = 67;
            this.label20.Text = "EAN Nr:";
            this.label20.Visible = false;
            //
            //label10
            //
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(20, 115);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(31, 13);
            this.label10.TabIndex = 32;
            this.label10.Text = "ATT:";
            //
            //label9
            //
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(20, 302);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(67, 13);
            this.label9.TabIndex = 31;
            this.label9.Text = "Hjemmeside:";
            //
            //label11
            //
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(20, 276);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 13);
            this.label11.TabIndex = 30;
            this.label11.Text = "Email:";
            //
            //label12
            //
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(20, 250);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(46, 13);
            this.label12.TabIndex = 29;
            this.label12.Text = "Telefon:";
            //
            //label13
            //
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(232, 196);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(22, 13);
            this.label13.TabIndex = 28;
            this.label13.Text = "By:";
            //
            //label14
            //
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(20, 196);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(46, 13);
            this.label14.TabIndex = 27;
            this.label14.Text = "Post nr.:";
            //
            //label15
            //
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(20, 169);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(57, 13);
            this.label15.TabIndex = 26;
            this.label15.Text = "Adresse 2:";
            //
            //label16
            //
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(20, 142);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(57, 13);
            this.label16.TabIndex = 25;
            this.label16.Text = "Adresse 1:";
            //
            //label17
            //
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(20, 88);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(36, 13);
            this.label17.TabIndex = 24;
            this.label17.Text = "Navn:";
            //
            //ultraTabPageControl3
            //
            this.ultraTabPageControl3.Controls.Add(this.gridPoster);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(1088, 755);
            //
            //gridPoster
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
            this.gridPoster.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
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
            this.gridPoster.Size = new System.Drawing.Size(1088, 755);
            this.gridPoster.TabIndex = 7;
            this.gridPoster.Text = "ultraGrid1";
            this.gridPoster.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridPoster_InitializeLayout);
            this.gridPoster.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridPoster_InitializeRow);
            this.gridPoster.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.gridPoster_BeforeColumnChooserDisplayed);
            //
            //contextMenuStrip1
            //
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.change_pay_date});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(176, 26);
            //
            //change_pay_date
            //
            this.change_pay_date.Name = "change_pay_date";
            this.change_pay_date.Size = new System.Drawing.Size(175, 22);
            this.change_pay_date.Text = "Ændre forfalgsdato";
            this.change_pay_date.Click += new System.EventHandler(this.change_pay_date_Click);
            //
            //ultraTabPageControl5
            //
            this.ultraTabPageControl5.Controls.Add(this.Gb_doc_import);
            this.ultraTabPageControl5.Controls.Add(this.gb_vat_code);
            this.ultraTabPageControl5.Controls.Add(this.gbMoreSettings);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(1088, 755);
            //
            //Gb_doc_import
            //
            this.Gb_doc_import.Controls.Add(this.rbIs_invoice_line_action);
            this.Gb_doc_import.Controls.Add(this.tbx_invoice_line_number);
            this.Gb_doc_import.Controls.Add(this.cb_invoice_line_types);
            this.Gb_doc_import.Controls.Add(this.ultraLabel4);
            this.Gb_doc_import.Location = new System.Drawing.Point(5, 154);
            this.Gb_doc_import.Name = "Gb_doc_import";
            this.Gb_doc_import.Size = new System.Drawing.Size(358, 140);
            this.Gb_doc_import.TabIndex = 679;
            this.Gb_doc_import.Text = "Bilag import opsætning";
            //
            //rbIs_invoice_line_action
            //
            this.rbIs_invoice_line_action.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            Appearance109.TextHAlignAsString = "Left";
            this.rbIs_invoice_line_action.Appearance = Appearance109;
            this.rbIs_invoice_line_action.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.rbIs_invoice_line_action.Enabled = false;
            Appearance110.TextHAlignAsString = "Right";
            this.rbIs_invoice_line_action.ItemAppearance = Appearance110;
            ValueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            ValueListItem1.DataValue = ((short)1);
            ValueListItem1.DisplayText = "På alle linjer";
            ValueListItem2.DataValue = ((short)3);
            ValueListItem2.DisplayText = "Samle alle linjer til en linje";
            ValueListItem3.DataValue = ((short)2);
            ValueListItem3.DisplayText = "På linjerne hvis vare ikke findes";
            ValueListItem4.DataValue = ((short)0);
            ValueListItem4.DisplayText = "Landaro standard indstillinger hvis vare ikke findes";
            this.rbIs_invoice_line_action.Items.AddRange(new Infragistics.Win.ValueListItem[] {ValueListItem1, ValueListItem2, ValueListItem3, ValueListItem4});
            this.rbIs_invoice_line_action.ItemSpacingVertical = 5;
            this.rbIs_invoice_line_action.Location = new System.Drawing.Point(11, 53);
            this.rbIs_invoice_line_action.Name = "rbIs_invoice_line_action";
            this.rbIs_invoice_line_action.Size = new System.Drawing.Size(333, 78);
            this.rbIs_invoice_line_action.TabIndex = 682;
            //
            //tbx_invoice_line_number
            //
            Appearance111.BackColor = System.Drawing.Color.White;
            this.tbx_invoice_line_number.Appearance = Appearance111;
            this.tbx_invoice_line_number.BackColor = System.Drawing.Color.White;
            this.tbx_invoice_line_number.Location = new System.Drawing.Point(181, 24);
            this.tbx_invoice_line_number.MaxLength = 100;
            this.tbx_invoice_line_number.Name = "tbx_invoice_line_number";
            this.tbx_invoice_line_number.ReadOnly = true;
            this.tbx_invoice_line_number.Size = new System.Drawing.Size(163, 21);
            this.tbx_invoice_line_number.TabIndex = 681;
            this.tbx_invoice_line_number.Tag = "Generalt - Navn";
            this.tbx_invoice_line_number.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbx_invoice_line_number_KeyDown);
            //
            //cb_invoice_line_types
            //
            this.cb_invoice_line_types.AutoSize = false;
            this.cb_invoice_line_types.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            Appearance112.BackColor = System.Drawing.SystemColors.Window;
            Appearance112.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_invoice_line_types.DisplayLayout.Appearance = Appearance112;
            this.cb_invoice_line_types.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_invoice_line_types.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            Appearance113.BackColor = System.Drawing.SystemColors.ActiveBorder;
            Appearance113.BackColor2 = System.Drawing.SystemColors.ControlDark;
            Appearance113.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            Appearance113.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_invoice_line_types.DisplayLayout.GroupByBox.Appearance = Appearance113;
            Appearance114.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_invoice_line_types.DisplayLayout.GroupByBox.BandLabelAppearance = Appearance114;
            this.cb_invoice_line_types.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            Appearance115.BackColor = System.Drawing.SystemColors.ControlLightLight;
            Appearance115.BackColor2 = System.Drawing.SystemColors.Control;
            Appearance115.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            Appearance115.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_invoice_line_types.DisplayLayout.GroupByBox.PromptAppearance = Appearance115;
            this.cb_invoice_line_types.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_invoice_line_types.DisplayLayout.MaxRowScrollRegions = 1;
            Appearance116.BackColor = System.Drawing.SystemColors.Window;
            Appearance116.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_invoice_line_types.DisplayLayout.Override.ActiveCellAppearance = Appearance116;
            Appearance117.BackColor = System.Drawing.SystemColors.Highlight;
            Appearance117.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_invoice_line_types.DisplayLayout.Override.ActiveRowAppearance = Appearance117;
            this.cb_invoice_line_types.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_invoice_line_types.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            Appearance118.BackColor = System.Drawing.SystemColors.Window;
            this.cb_invoice_line_types.DisplayLayout.Override.CardAreaAppearance = Appearance118;
            Appearance119.BorderColor = System.Drawing.Color.Silver;
            Appearance119.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_invoice_line_types.DisplayLayout.Override.CellAppearance = Appearance119;
            this.cb_invoice_line_types.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_invoice_line_types.DisplayLayout.Override.CellPadding = 0;
            Appearance120.BackColor = System.Drawing.SystemColors.Control;
            Appearance120.BackColor2 = System.Drawing.SystemColors.ControlDark;
            Appearance120.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            Appearance120.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            Appearance120.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_invoice_line_types.DisplayLayout.Override.GroupByRowAppearance = Appearance120;
            Appearance121.TextHAlignAsString = "Left";
            this.cb_invoice_line_types.DisplayLayout.Override.HeaderAppearance = Appearance121;
            this.cb_invoice_line_types.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_invoice_line_types.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            Appearance122.BackColor = System.Drawing.SystemColors.Window;
            Appearance122.BorderColor = System.Drawing.Color.Silver;
            this.cb_invoice_line_types.DisplayLayout.Override.RowAppearance = Appearance122;
            this.cb_invoice_line_types.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            Appearance123.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_invoice_line_types.DisplayLayout.Override.TemplateAddRowAppearance = Appearance123;
            this.cb_invoice_line_types.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_invoice_line_types.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_invoice_line_types.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_invoice_line_types.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cb_invoice_line_types.Location = new System.Drawing.Point(115, 25);
            this.cb_invoice_line_types.Name = "cb_invoice_line_types";
            this.cb_invoice_line_types.ReadOnly = true;
            this.cb_invoice_line_types.Size = new System.Drawing.Size(60, 20);
            this.cb_invoice_line_types.TabIndex = 114;
            this.cb_invoice_line_types.UseAppStyling = false;
            this.cb_invoice_line_types.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_invoice_line_types_InitializeLayout);
            this.cb_invoice_line_types.AfterCloseUp += new System.EventHandler(this.cb_invoice_line_types_AfterCloseUp);
            this.cb_invoice_line_types.ValueChanged += new System.EventHandler(this.cb_invoice_line_types_ValueChanged);
            //
            //ultraLabel4
            //
            Appearance124.TextVAlignAsString = "Middle";
            this.ultraLabel4.Appearance = Appearance124;
            this.ultraLabel4.Location = new System.Drawing.Point(11, 25);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(72, 22);
            this.ultraLabel4.TabIndex = 111;
            this.ultraLabel4.Text = "Linjer";
            //
            //gb_vat_code
            //
            this.gb_vat_code.Controls.Add(this.cb_vat_code);
            this.gb_vat_code.Controls.Add(this.label63);
            this.gb_vat_code.Location = new System.Drawing.Point(5, 83);
            this.gb_vat_code.Name = "gb_vat_code";
            this.gb_vat_code.Size = new System.Drawing.Size(358, 65);
            this.gb_vat_code.TabIndex = 654;
            this.gb_vat_code.Text = "Moms opsætning";
            //
            //cb_vat_code
            //
            this.cb_vat_code.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            Appearance125.BackColor = System.Drawing.Color.White;
            this.cb_vat_code.Appearance = Appearance125;
            this.cb_vat_code.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cb_vat_code.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            Appearance126.BackColor = System.Drawing.SystemColors.Window;
            Appearance126.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_vat_code.DisplayLayout.Appearance = Appearance126;
            this.cb_vat_code.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_vat_code.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            Appearance127.BackColor = System.Drawing.SystemColors.ActiveBorder;
            Appearance127.BackColor2 = System.Drawing.SystemColors.ControlDark;
            Appearance127.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            Appearance127.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_vat_code.DisplayLayout.GroupByBox.Appearance = Appearance127;
            Appearance128.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_vat_code.DisplayLayout.GroupByBox.BandLabelAppearance = Appearance128;
            this.cb_vat_code.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            Appearance129.BackColor = System.Drawing.SystemColors.ControlLightLight;
            Appearance129.BackColor2 = System.Drawing.SystemColors.Control;
            Appearance129.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            Appearance129.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_vat_code.DisplayLayout.GroupByBox.PromptAppearance = Appearance129;
            this.cb_vat_code.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_vat_code.DisplayLayout.MaxRowScrollRegions = 1;
            Appearance130.BackColor = System.Drawing.SystemColors.Window;
            Appearance130.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_vat_code.DisplayLayout.Override.ActiveCellAppearance = Appearance130;
            Appearance131.BackColor = System.Drawing.SystemColors.Highlight;
            Appearance131.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_vat_code.DisplayLayout.Override.ActiveRowAppearance = Appearance131;
            this.cb_vat_code.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_vat_code.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            Appearance132.BackColor = System.Drawing.SystemColors.Window;
            this.cb_vat_code.DisplayLayout.Override.CardAreaAppearance = Appearance132;
            Appearance133.BorderColor = System.Drawing.Color.Silver;
            Appearance133.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_vat_code.DisplayLayout.Override.CellAppearance = Appearance133;
            this.cb_vat_code.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_vat_code.DisplayLayout.Override.CellPadding = 0;
            Appearance134.BackColor = System.Drawing.SystemColors.Control;
            Appearance134.BackColor2 = System.Drawing.SystemColors.ControlDark;
            Appearance134.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            Appearance134.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            Appearance134.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_vat_code.DisplayLayout.Override.GroupByRowAppearance = Appearance134;
            Appearance135.TextHAlignAsString = "Left";
            this.cb_vat_code.DisplayLayout.Override.HeaderAppearance = Appearance135;
            this.cb_vat_code.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_vat_code.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            Appearance136.BackColor = System.Drawing.SystemColors.Window;
            Appearance136.BorderColor = System.Drawing.Color.Silver;
            this.cb_vat_code.DisplayLayout.Override.RowAppearance = Appearance136;
            this.cb_vat_code.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            Appearance137.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_vat_code.DisplayLayout.Override.TemplateAddRowAppearance = Appearance137;
            this.cb_vat_code.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_vat_code.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_vat_code.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_vat_code.LimitToList = true;
            this.cb_vat_code.Location = new System.Drawing.Point(89, 29);
            this.cb_vat_code.Name = "cb_vat_code";
            this.cb_vat_code.ReadOnly = true;
            this.cb_vat_code.Size = new System.Drawing.Size(255, 22);
            this.cb_vat_code.TabIndex = 652;
            this.cb_vat_code.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_vat_code_InitializeLayout);
            //
            //label63
            //
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(8, 29);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(59, 13);
            this.label63.TabIndex = 677;
            this.label63.Text = "Momskode";
            //
            //gbMoreSettings
            //
            this.gbMoreSettings.Controls.Add(this.rbIs_active);
            this.gbMoreSettings.Controls.Add(this.label62);
            this.gbMoreSettings.Location = new System.Drawing.Point(5, 12);
            this.gbMoreSettings.Name = "gbMoreSettings";
            this.gbMoreSettings.Size = new System.Drawing.Size(358, 65);
            this.gbMoreSettings.TabIndex = 653;
            this.gbMoreSettings.Text = "Opsætning";
            //
            //rbIs_active
            //
            this.rbIs_active.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.rbIs_active.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.rbIs_active.Enabled = false;
            ValueListItem5.CheckState = System.Windows.Forms.CheckState.Checked;
            ValueListItem5.DataValue = 1;
            ValueListItem5.DisplayText = "Ja";
            ValueListItem6.DataValue = 0;
            ValueListItem6.DisplayText = "Nej";
            this.rbIs_active.Items.AddRange(new Infragistics.Win.ValueListItem[] {ValueListItem5, ValueListItem6});
            this.rbIs_active.Location = new System.Drawing.Point(274, 29);
            this.rbIs_active.Name = "rbIs_active";
            this.rbIs_active.Size = new System.Drawing.Size(77, 15);
            this.rbIs_active.TabIndex = 678;
            //
            //label62
            //
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(8, 29);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(147, 13);
            this.label62.TabIndex = 677;
            this.label62.Text = "Aktiv (Er denne kreditor aktiv)";
            //
            //ultraTabPageControl6
            //
            this.ultraTabPageControl6.Controls.Add(this.gb_emailadr);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(1088, 755);
            //
            //gb_emailadr
            //
            this.gb_emailadr.Controls.Add(this.label70);
            this.gb_emailadr.Controls.Add(this.tbx_email_p_delivery_note);
            this.gb_emailadr.Controls.Add(this.label67);
            this.gb_emailadr.Controls.Add(this.tbx_email_p_requisition);
            this.gb_emailadr.Controls.Add(this.label68);
            this.gb_emailadr.Controls.Add(this.tbx_email_p_request);
            this.gb_emailadr.Controls.Add(this.label66);
            this.gb_emailadr.Controls.Add(this.tbx_email_p_default);
            this.gb_emailadr.Controls.Add(this.label65);
            this.gb_emailadr.Location = new System.Drawing.Point(5, 3);
            this.gb_emailadr.Name = "gb_emailadr";
            this.gb_emailadr.Size = new System.Drawing.Size(372, 189);
            this.gb_emailadr.TabIndex = 655;
            this.gb_emailadr.Text = "Send til Email-adresser.";
            //
            //label70
            //
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(103, 49);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(232, 13);
            this.label70.TabIndex = 688;
            this.label70.Text = "Bliver sendt til hvis specifik email ikke er udfyldt.";
            //
            //tbx_email_p_delivery_note
            //
            Appearance91.BackColor = System.Drawing.Color.White;
            this.tbx_email_p_delivery_note.Appearance = Appearance91;
            this.tbx_email_p_delivery_note.BackColor = System.Drawing.Color.White;
            this.tbx_email_p_delivery_note.Location = new System.Drawing.Point(106, 132);
            this.tbx_email_p_delivery_note.MaxLength = 100;
            this.tbx_email_p_delivery_note.Name = "tbx_email_p_delivery_note";
            this.tbx_email_p_delivery_note.ReadOnly = true;
            this.tbx_email_p_delivery_note.Size = new System.Drawing.Size(260, 21);
            this.tbx_email_p_delivery_note.TabIndex = 684;
            this.tbx_email_p_delivery_note.Tag = "Generalt - Navn";
            //
            //label67
            //
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(8, 136);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(64, 13);
            this.label67.TabIndex = 683;
            this.label67.Text = "Følgeseddel";
            //
            //tbx_email_p_requisition
            //
            Appearance93.BackColor = System.Drawing.Color.White;
            this.tbx_email_p_requisition.Appearance = Appearance93;
            this.tbx_email_p_requisition.BackColor = System.Drawing.Color.White;
            this.tbx_email_p_requisition.Location = new System.Drawing.Point(106, 105);
            this.tbx_email_p_requisition.MaxLength = 100;
            this.tbx_email_p_requisition.Name = "tbx_email_p_requisition";
            this.tbx_email_p_requisition.ReadOnly = true;
            this.tbx_email_p_requisition.Size = new System.Drawing.Size(260, 21);
            this.tbx_email_p_requisition.TabIndex = 682;
            this.tbx_email_p_requisition.Tag = "Generalt - Navn";
            //
            //label68
            //
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(8, 109);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(59, 13);
            this.label68.TabIndex = 681;
            this.label68.Text = "Rekvisition";
            //
            //tbx_email_p_request
            //
            Appearance95.BackColor = System.Drawing.Color.White;
            this.tbx_email_p_request.Appearance = Appearance95;
            this.tbx_email_p_request.BackColor = System.Drawing.Color.White;
            this.tbx_email_p_request.Location = new System.Drawing.Point(106, 78);
            this.tbx_email_p_request.MaxLength = 100;
            this.tbx_email_p_request.Name = "tbx_email_p_request";
            this.tbx_email_p_request.ReadOnly = true;
            this.tbx_email_p_request.Size = new System.Drawing.Size(260, 21);
            this.tbx_email_p_request.TabIndex = 680;
            this.tbx_email_p_request.Tag = "Generalt - Navn";
            //
            //label66
            //
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(8, 82);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(73, 13);
            this.label66.TabIndex = 679;
            this.label66.Text = "Forespørgelse";
            //
            //tbx_email_p_default
            //
            Appearance99.BackColor = System.Drawing.Color.White;
            this.tbx_email_p_default.Appearance = Appearance99;
            this.tbx_email_p_default.BackColor = System.Drawing.Color.White;
            this.tbx_email_p_default.Location = new System.Drawing.Point(106, 25);
            this.tbx_email_p_default.MaxLength = 100;
            this.tbx_email_p_default.Name = "tbx_email_p_default";
            this.tbx_email_p_default.ReadOnly = true;
            this.tbx_email_p_default.Size = new System.Drawing.Size(260, 21);
            this.tbx_email_p_default.TabIndex = 678;
            this.tbx_email_p_default.Tag = "Generalt - Navn";
            this.tbx_email_p_default.ValueChanged += new System.EventHandler(this.tbx_email_p_default_ValueChanged);
            //
            //label65
            //
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(8, 29);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(50, 13);
            this.label65.TabIndex = 677;
            this.label65.Text = "Standard";
            //
            //ultraTabPageControl4
            //
            this.ultraTabPageControl4.Controls.Add(this.grid_notes);
            this.ultraTabPageControl4.Controls.Add(this.tbx_full_text);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(1088, 755);
            //
            //grid_notes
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
            this.grid_notes.Size = new System.Drawing.Size(1088, 657);
            this.grid_notes.TabIndex = 22;
            this.grid_notes.TabStop = false;
            this.grid_notes.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_notes_InitializeLayout);
            this.grid_notes.AfterRowActivate += new System.EventHandler(this.grid_notes_AfterRowActivate);
            this.grid_notes.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grid_notes_AfterRowUpdate);
            this.grid_notes.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grid_notes_BeforeRowActivate);
            this.grid_notes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_notes_KeyDown);
            //
            //tbx_full_text
            //
            this.tbx_full_text.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbx_full_text.Location = new System.Drawing.Point(0, 657);
            this.tbx_full_text.Multiline = true;
            this.tbx_full_text.Name = "tbx_full_text";
            this.tbx_full_text.ReadOnly = true;
            this.tbx_full_text.Size = new System.Drawing.Size(1088, 98);
            this.tbx_full_text.TabIndex = 119;
            this.tbx_full_text.Tag = "Generalt - Kassekladde linje tekst";
            this.tbx_full_text.UseAppStyling = false;
            //
            //bindingNavigatorSeparator2
            //
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
            //
            //_Marked_Toolbars_Dock_Area_Top
            //
            this._Marked_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Marked_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb((System.Byte)(((System.Byte)(191))), (System.Byte)(219), (System.Byte)(255));
            this._Marked_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._Marked_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Marked_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._Marked_Toolbars_Dock_Area_Top.Name = "_Marked_Toolbars_Dock_Area_Top";
            this._Marked_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1118, 55);
            this._Marked_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            //
            //ultraToolbarsManager1
            //
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
            ButtonTool1.SharedPropsInternal.Caption = "Opret";
            ButtonTool2.SharedPropsInternal.Caption = "Ret";
            ButtonTool3.SharedPropsInternal.Caption = "Gem";
            ButtonTool4.SharedPropsInternal.Caption = "Slet";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {ButtonTool1, ButtonTool2, ButtonTool3, ButtonTool4});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            //
            //_Marked_Toolbars_Dock_Area_Bottom
            //
            this._Marked_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Marked_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb((System.Byte)(((System.Byte)(191))), (System.Byte)(219), (System.Byte)(255));
            this._Marked_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._Marked_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Marked_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._Marked_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 868);
            this._Marked_Toolbars_Dock_Area_Bottom.Name = "_Marked_Toolbars_Dock_Area_Bottom";
            this._Marked_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1118, 8);
            this._Marked_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            //
            //_Marked_Toolbars_Dock_Area_Left
            //
            this._Marked_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Marked_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb((System.Byte)(((System.Byte)(191))), (System.Byte)(219), (System.Byte)(255));
            this._Marked_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._Marked_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Marked_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._Marked_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._Marked_Toolbars_Dock_Area_Left.Name = "_Marked_Toolbars_Dock_Area_Left";
            this._Marked_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 813);
            this._Marked_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            //
            //_Marked_Toolbars_Dock_Area_Right
            //
            this._Marked_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Marked_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb((System.Byte)(((System.Byte)(191))), (System.Byte)(219), (System.Byte)(255));
            this._Marked_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._Marked_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Marked_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._Marked_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1110, 55);
            this._Marked_Toolbars_Dock_Area_Right.Name = "_Marked_Toolbars_Dock_Area_Right";
            this._Marked_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 813);
            this._Marked_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            //
            //Kreditorkartotek_Fill_Panel.ClientArea
            //
            this.Kreditorkartotek_Fill_Panel.ClientArea.Controls.Add(this.mcTab);
            this.Kreditorkartotek_Fill_Panel.ClientArea.Controls.Add(this.ultraSplitter1);
            this.Kreditorkartotek_Fill_Panel.ClientArea.Controls.Add(this.panelRight);
            this.Kreditorkartotek_Fill_Panel.ClientArea.Controls.Add(this.gridNavigator1);
            this.Kreditorkartotek_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.Kreditorkartotek_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Kreditorkartotek_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.Kreditorkartotek_Fill_Panel.Name = "Kreditorkartotek_Fill_Panel";
            this.Kreditorkartotek_Fill_Panel.Size = new System.Drawing.Size(1102, 813);
            this.Kreditorkartotek_Fill_Panel.TabIndex = 13;
            //
            //mcTab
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
            this.mcTab.Size = new System.Drawing.Size(1092, 781);
            this.mcTab.TabIndex = 3;
            this.mcTab.TabStop = false;
            UltraTab1.TabPage = this.ultraTabPageControl1;
            UltraTab1.Text = "Liste";
            UltraTab1.ToolTipText = "ctrl+1";
            UltraTab2.TabPage = this.ultraTabPageControl2;
            UltraTab2.Text = "Generelt";
            UltraTab2.ToolTipText = "ctrl+2";
            UltraTab3.TabPage = this.ultraTabPageControl3;
            UltraTab3.Text = "Poster";
            UltraTab3.ToolTipText = "ctrl+3";
            UltraTab4.TabPage = this.ultraTabPageControl5;
            UltraTab4.Text = "Indstillinger";
            UltraTab4.ToolTipText = "ctrl+4";
            UltraTab5.TabPage = this.ultraTabPageControl6;
            UltraTab5.Text = "Email-adr";
            UltraTab6.TabPage = this.ultraTabPageControl4;
            UltraTab6.Text = "Noter";
            UltraTab6.ToolTipText = "ctrl+5";
            this.mcTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {UltraTab1, UltraTab2, UltraTab3, UltraTab4, UltraTab5, UltraTab6});
            this.mcTab.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.mcTab_SelectedTabChanged);
            //
            //ultraTabSharedControlsPage1
            //
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(871, 491);
            //
            //ultraTabSharedControlsPage2
            //
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(1088, 755);
            //
            //ultraSplitter1
            //
            this.ultraSplitter1.BackColor = System.Drawing.SystemColors.Control;
            this.ultraSplitter1.ButtonExtent = 100;
            this.ultraSplitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ultraSplitter1.Location = new System.Drawing.Point(1092, 0);
            this.ultraSplitter1.Name = "ultraSplitter1";
            this.ultraSplitter1.RestoreExtent = 200;
            this.ultraSplitter1.Size = new System.Drawing.Size(10, 781);
            this.ultraSplitter1.TabIndex = 19;
            //
            //panelRight.ClientArea
            //
            this.panelRight.ClientArea.Controls.Add(this.ultraExplorerBarLeft);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(1102, 0);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(0, 781);
            this.panelRight.TabIndex = 18;
            //
            //ultraExplorerBarLeft
            //
            this.ultraExplorerBarLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            UltraExplorerBarItem1.Key = "ShowPoster";
            UltraExplorerBarItem1.Text = "Vis Poster";
            UltraExplorerBarItem1.ToolTipText = "Vise poster på denne Kreditor";
            UltraExplorerBarItem2.Settings.SeparatorStyle = Infragistics.Win.UltraWinExplorerBar.SeparatorStyle.DarkLightDark;
            UltraExplorerBarItem2.Settings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.TextOnlyOnRight;
            UltraExplorerBarItem2.Text = "New Item";
            UltraExplorerBarItem3.Key = "Adresses";
            UltraExplorerBarItem3.Text = "Adresser";
            UltraExplorerBarItem3.ToolTipText = "Oprette/vedligeholde adresser til denne kreditor";
            UltraExplorerBarItem4.Key = "merge_creditor";
            UltraExplorerBarItem4.Text = "Sammenlæg kreditorer";
            UltraExplorerBarGroup1.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {UltraExplorerBarItem1, UltraExplorerBarItem2, UltraExplorerBarItem3, UltraExplorerBarItem4});
            UltraExplorerBarGroup1.Key = "localmenu";
            UltraExplorerBarGroup1.Text = "Lokalmenu";
            UltraExplorerBarItem5.Key = "turnoverlist";
            UltraExplorerBarItem5.Text = "Omsætningsliste";
            UltraExplorerBarItem6.Key = "creditor_labels";
            UltraExplorerBarItem6.Text = "Kreditor labels";
            UltraExplorerBarItem6.ToolTipText = "Print kreditor adresse labels";
            UltraExplorerBarGroup2.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {UltraExplorerBarItem5, UltraExplorerBarItem6});
            UltraExplorerBarGroup2.Text = "Udskrifter";
            UltraExplorerBarItem7.Key = "to_excel";
            UltraExplorerBarItem7.Text = "Liste til Excel";
            UltraExplorerBarGroup3.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {UltraExplorerBarItem7});
            UltraExplorerBarGroup3.Text = "Eksporter data";
            UltraExplorerBarItem8.Key = "show_full";
            UltraExplorerBarItem8.Text = "Vis alle kreditor";
            UltraExplorerBarItem9.Key = "show_active";
            UltraExplorerBarItem9.Text = "Vis aktive kreditor";
            UltraExplorerBarItem10.Key = "active_inactive";
            UltraExplorerBarItem10.Text = "Kreditor aktiv/inaktiv";
            UltraExplorerBarGroup4.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {UltraExplorerBarItem8, UltraExplorerBarItem9, UltraExplorerBarItem10});
            UltraExplorerBarGroup4.Text = "Kreditorkartotek";
            this.ultraExplorerBarLeft.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {UltraExplorerBarGroup1, UltraExplorerBarGroup2, UltraExplorerBarGroup3, UltraExplorerBarGroup4});
            this.ultraExplorerBarLeft.Location = new System.Drawing.Point(0, 0);
            this.ultraExplorerBarLeft.Name = "ultraExplorerBarLeft";
            this.ultraExplorerBarLeft.Size = new System.Drawing.Size(0, 781);
            this.ultraExplorerBarLeft.StyleLibraryName = "LandaroStyle";
            this.ultraExplorerBarLeft.StyleSetName = "ExplorerBar_sub";
            this.ultraExplorerBarLeft.TabIndex = 0;
            this.ultraExplorerBarLeft.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.ultraExplorerBarLeft.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Outlook;
            this.ultraExplorerBarLeft.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.ultraExplorerBarLeft_ItemClick);
            this.ultraExplorerBarLeft.Leave += new System.EventHandler(this.ultraExplorerBarLeft_Leave);
            //
            //gridNavigator1
            //
            this.gridNavigator1._TitleColumnName = "Navn";
            this.gridNavigator1._Ultragrid = this.gridKreditor;
            this.gridNavigator1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridNavigator1.Location = new System.Drawing.Point(0, 781);
            this.gridNavigator1.Name = "gridNavigator1";
            this.gridNavigator1.Size = new System.Drawing.Size(1102, 32);
            this.gridNavigator1.TabIndex = 20;
            //
            //val_kreditor
            //
            this.val_kreditor.Validating += new Infragistics.Win.Misc.ValidatingHandler(this.val_kreditor_Validating);
            //
            //Kreditorkartotek
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1118, 876);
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
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_creditor_info)).EndInit();
            this.gb_creditor_info.ResumeLayout(false);
            this.gb_creditor_info.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbBankPaymentProposals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_order_processing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBankThisCreditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbForfaldenSaldo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVortNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankRegNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPopupOCRKassekladde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankAdr2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankAdr1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankSWITFT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankIBAN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankkonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCreditorNoOCR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDanOCRLinje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIndbetalArt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eSidstebevægelse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eSaldo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eRentesats)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePDFFak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eUdskrivKontoUdtog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eInclMoms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eSpærret)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eGruppe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eValuta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eDim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eMomskode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eBetalingskode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_creditor)).EndInit();
            this.gb_creditor.ResumeLayout(false);
            this.gb_creditor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ePDFMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eLineText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eLand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePopupNotat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eVortNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eEANKontakt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eEANNr)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.Gb_doc_import)).EndInit();
            this.Gb_doc_import.ResumeLayout(false);
            this.Gb_doc_import.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbIs_invoice_line_action)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_invoice_line_number)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_invoice_line_types)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_vat_code)).EndInit();
            this.gb_vat_code.ResumeLayout(false);
            this.gb_vat_code.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_vat_code)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbMoreSettings)).EndInit();
            this.gbMoreSettings.ResumeLayout(false);
            this.gbMoreSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbIs_active)).EndInit();
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_emailadr)).EndInit();
            this.gb_emailadr.ResumeLayout(false);
            this.gb_emailadr.PerformLayout();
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
            this.ResumeLayout(false);

        }
    }
}
