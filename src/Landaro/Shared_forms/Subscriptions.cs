/*
 * Edits subscription cards and their lines for a debtor, with notes, in a tabbed ribbon form. The
 * constructor stores the debtor number and sets up shared menu and language state; Load wires
 * required-field validation, calls getdata(-1, -1), may jump to the second tab, then rebuilds the
 * notes objects and calls load_notes. Shown captures the two grids' layouts once they are on
 * screen. With KeyPreview on, KeyDown sees every key first: master users get a Ctrl+K Excel export
 * of the card list, and every key is then passed to the shared shortcut handler.
 */
#pragma warning disable 1591

namespace Landaro.Shared_forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using System.Diagnostics;
    using Infragistics.Win;
    using Landaro.Functions;
    using Landaro.Utilities;
    using GlobalCacheAll;

    public partial class Subscriptions : Form
    {
        /// <summary>
        /// These tables, the dataset and the binding sources are created empty at construction, so
        /// any member that touches them before getdata runs finds real objects, not null.
        /// </summary>
        private DataTable _dtAbbCard = new DataTable();
        private DataTable _dtAbbLine = new DataTable();
        private DataTable _dtAbbTypes = new DataTable();
        private DataTable _dt_dimesions = new DataTable();
        private List<Utilities.EF.Departments> list_department = new List<Utilities.EF.Departments>();
        private Utilities.AbbStatus _abbStatus;
        private DataTable _dtDebitor = new DataTable();
        private DataTable _dtDebKontakt = new DataTable();
        private DataTable _dtDebitorOne = new DataTable();
        /// <summary>
        /// AbbCard_Load reads this dataset's "AbbKart" table by name after getdata; the name
        /// indexer returns null for a missing table, so that check needs the table to exist by
        /// then.
        /// </summary>
        public DataSet _dsAbbCard = new DataSet();
        private BindingSource _bsAbbCard = new BindingSource();
        private BindingSource _bsAbbLine = new BindingSource();
        private BindingSource _bsDebitor = new BindingSource();
        private BindingSource _bsDebKontakt = new BindingSource();
        private List<EnumValueClass> IntervalList = new List<EnumValueClass>();
        private DataRelation _AbbLineRelation;
        private DataRelation _debitorRelation;
        private DataRelation _debKontaktRelation;
        /// <summary>
        /// AbbCard_Load replaces these three notes objects with new instances before load_notes, so
        /// the initial ones here are discarded.
        /// </summary>
        DataTable _dtnotes = new DataTable();
        DataSet _dsnotes = new DataSet();
        BindingSource _bsnotes = new BindingSource();
        /// <summary>
        /// Holds the wait form of the latest Ctrl+K export: null until the first export, then still
        /// pointing at the disposed form once that export ends.
        /// </summary>
        public Utilities.Loader.WaitFormSmall _runWaitForm = null;
        /// <summary>
        /// Filled from the constructor argument; AbbCard_Load only considers jumping straight to
        /// the second tab when it is not empty.
        /// </summary>
        public string dNr = string.Empty;
        public string accepted_product_no = "";
        public string accepted_product_text = "";
        string _AbbNrToFind = string.Empty;

        /// <summary>
        /// The layout buffers start as zero-length arrays rather than null; AbbKart_Shown fills
        /// grid_display_Abb and grid_display_lines with the saved grid layouts.
        /// </summary>
        byte[] grid_display_Abb = new byte[0];
        byte[] df_grid_display_Abb = new byte[0];

        byte[] grid_display_lines = new byte[0];
        byte[] df_grid_display_lines = new byte[0];

        private int mcTab_ChangeFromIndex;
        private IContainer components;
        private Infragistics.Win.Misc.UltraPanel AbbCard_Fill_Panel;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl mcTab;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridAbbList;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraGroupBox gbAbbCard;
        private Label label3;
        private Label lMemberCustomer_1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbDebitorNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAbbNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbRettet;
        private Label label142;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbOprettetAf;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbOprettet;
        private Label label151;
        private Label label135;
        private Label label150;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridLinjer;
        private Panel pDebKontakt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbRettetAf;
        private Label label2;
        private Label label1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor tbStatus;
        private Infragistics.Win.Misc.UltraGroupBox gbAbbLine;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbSaldo;
        private Label label25;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tbNextInvoice;
        private Label label23;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tbLastInvoice;
        private Label label22;
        private Label label19;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tbSlut;
        private Label label17;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tbStart;
        private Label label16;
        private Label label15;
        private Label label14;
        private Label label13;
        private Label label12;
        private Label label9;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbDesc;
        private Label label8;
        private Label label6;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLAbbNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLRettetAf;
        private Label label4;
        private Label label5;
        private Label label7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbId;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLRettet;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLOprettetAf;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLOprettet;
        private Label label10;
        private Label label11;
        private Label label18;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbTekst;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbInterval;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbDebNavn;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbType;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbDebKontaktNavn;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbBetaling;
        private Label label21;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AbbKart_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AbbKart_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AbbKart_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AbbKart_Toolbars_Dock_Area_Top;
        private Infragistics.Win.Misc.UltraValidator val_Lines;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbIalt;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbRabat;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbPris;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbAntal;
        private Infragistics.Win.Misc.UltraButton btn_change_debitor;
        private Label label24;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbVareNummer;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbPriceFromVare;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbTypeVareNr;
        private Label label26;
        private Label label27;
        private Infragistics.Win.Misc.UltraGroupBox Gb_DebitorStamdata;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ePopupNotat;
        private Label label47;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eKontakt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eHjemmeside;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eEmail;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eTelefon;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eBynavn;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ePostNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eAdresse2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eAdresse1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eCVRNr;
        private Label label28;
        private Label label32;
        private Label label33;
        private Label label34;
        private Label label35;
        private Label label36;
        private Label label37;
        private Label label38;
        private Label label39;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbPrintTextLine;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbPrintPeriodText;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbPrintTypeText;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbCostPrice;
        private Infragistics.Win.Misc.UltraGroupBox gb_line;
        private Infragistics.Win.Misc.UltraGroupBox gb_extra;
        private Label label30;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_notes;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_full_text;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_line_description;
        private Label label31;
        private Infragistics.Win.UltraWinGrid.UltraCombo CbDimension;
        private Label LblDimension;
        private Infragistics.Win.Misc.UltraButton btn_line_text_popup;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager Tool_tip;
        private Label label41;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet rdo_period_direction;
        private Infragistics.Win.Misc.UltraLabel Lbl_CostPrice;
        private Infragistics.Win.Misc.UltraLabel Lbl_Ialt;
        private Infragistics.Win.Misc.UltraLabel Lbl_Pris;
        private Infragistics.Win.Misc.UltraSplitter local_menu_splitter;
        private Infragistics.Win.Misc.UltraPanel local_menu_pnl;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar local_menu;
        private Infragistics.Win.UltraWinGrid.UltraCombo Cb_departments;
        private Label lblDepartments;
        private Label label40;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbNote;

        public Subscriptions(string debnr)
        {
            // InitializeComponent must come first: the styling pass walks this.Controls, which
            // holds nothing until the designer code has added the controls.
            this.InitializeComponent();
            Landaro.Functions.StyleLayout.InitializeControlsLayout(this.Controls);

            this.dNr = debnr;

            // The menu cache gets the application path from the general cache before CreateTab
            // builds this form's ribbon tab.
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            // This sets the language prefix on the shared cache instance, so anything that reads
            // it later in the process sees "GB", not only this form.
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            // The ribbon tab is keyed by the form's Name, which is only in place once
            // InitializeComponent has run.
            Landaro.Functions.MenuClass.CreateTab(this.Name, this.ultraToolbarsManager1);
            this.ultraToolbarsManager1.Ribbon.DisplayMode = Infragistics.Win.UltraWinToolbars.RibbonDisplayMode.Maximized;
        }

        /// <summary>
        /// Order matters here: validation is wired before data is loaded, the tab choice depends on
        /// the rows getdata leaves in _dsAbbCard, and the notes are loaded last on freshly built
        /// objects.
        /// </summary>
        private void AbbCard_Load(object sender, EventArgs e)
        {
            // The side menu starts hidden behind its collapsed splitter.
            local_menu_splitter.Collapsed = true;

            // Both line fields are marked required in val_Lines, each with its own Danish message,
            // so a line without a type or interval fails that validator's check.
            val_Lines.SetValidationSettings(cbType,
                Functions.Val_settings.condition_required(val_Lines, this.cbType, "Abb.Type", "Type på linjen skal udfyldes"));

            val_Lines.SetValidationSettings(cbInterval,
                Functions.Val_settings.condition_required(val_Lines, this.cbInterval, "Intervalg", "Intervalg på linjen skal udfyldes"));

            // With KeyPreview on, the form's KeyDown handler gets keys before the focused control,
            // so Ctrl+K works even while a grid or editor has focus.
            this.KeyPreview = true;
            // Called with -1 for both arguments; the row count below is read only after this
            // returns.
            getdata(-1, -1);
            if (dNr != string.Empty)
            {
                // Example: opened with debnr "1001", if exactly one card row is loaded the form
                // switches to the second tab at once; with zero or several rows it stays on the
                // first tab. An empty dNr skips this check entirely.
                if (_dsAbbCard.Tables["AbbKart"].Rows.Count == 1)
                {
                    // Both SelectedTab and ActiveTab are set, so the shown page and the active tab
                    // agree.
                    mcTab.SelectedTab = mcTab.Tabs[1];
                    mcTab.ActiveTab = mcTab.Tabs[1];
                }
            }

            // New notes objects are built just before load_notes, so it always starts from an
            // empty table, dataset and binding source.
            _dtnotes = new DataTable();
            _dsnotes = new DataSet();
            _bsnotes = new BindingSource();
            load_notes();
        }


        /// <summary>
        /// Shown fires once, after the first display, so the captured layouts reflect the grids
        /// after Load has bound them. The card list then gets its filter focus on the "Navn"
        /// column.
        /// </summary>
        private void AbbKart_Shown(object sender, EventArgs e)
        {
            this.grid_display_Abb = Landaro.Functions.ultragrid.get_displaylayout(this.gridAbbList);
            this.grid_display_lines = Landaro.Functions.ultragrid.get_displaylayout(this.gridLinjer);
            ultragrid.set_filter_focus(gridAbbList, "Navn");
        }

        /// <summary>
        /// Ctrl+K exports only when MasterStatus is set; any other key, or a user without that
        /// status, goes straight to the general shortcuts.
        /// </summary>
        private void AbbKart_KeyDown(object sender, KeyEventArgs e)
        {
            if (GlobalVar.MasterInfo.MasterStatus && e.Control == true && e.KeyCode == Keys.K)
            {
                _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Eksporter til Excel", 5);
                // The export fills path through ref; it starts empty and is only used when the
                // export reports success.
                string path = "";
                if (Landaro.Utilities.Grid_export.excel(this.gridAbbList, ref path) == true)
                {
                    _runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");
                    if (LandaroMessageBox.Show("Ønsker du at åbne filen i Excel?", "Åbne fil i Excel", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                    {
                        // Process.Start on a file path opens it with the program Windows
                        // associates with that file type.
                        System.Diagnostics.Process.Start(path);
                    }
                }
                else
                {
                    // On failure the wait form shows an error text instead; no dialog is offered.
                    _runWaitForm.SetLoaderText("Eksport [ 'Fejl' ]", 500);
                }

                // Close and Dispose run on both the success and the failure branch, so the wait
                // form never outlives this handler.
                _runWaitForm.CloseWaitForm(100);
                _runWaitForm.Dispose();
            }


            // This runs for every key, including Ctrl+K after an export, with the form's Name so
            // the shared handler knows which form the keys came from.
            Landaro.Utilities.shortcuts.run_general_shortcuts(new Landaro.Utilities.shortcuts() { name = this.Name, keys_pressed = e });
        }
    }
}
#pragma warning restore 1591
