/*
 * Shows and maintains point-of-sale till records from the PosKasseKart table, with a grid listing
 * the tills and detail editors for one till at a time. Load fetches debtors, finance accounts,
 * number series and the tills, then binds the grid and every detail editor to one BindingSource,
 * so the grid's current row decides what the editors show and edit. Toolbar clicks drive the
 * editing cycle: add and edit disable the grid and open the detail groups, while save and cancel
 * hand the dataset to DoInsertUpdateCancel and lock the groups again. BindingAbbTypes must run
 * only after the BindingSource has its data source and member, because each binding reads the
 * current row at once.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.Functions;
using BookingFuncs = Landaro.BusinessLogic.BookingFuncs;
using Landaro.Utilities;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.Misc;
using DataTable = System.Data.DataTable;
using DataSet = System.Data.DataSet;
using DataRow = System.Data.DataRow;
using DataRowView = System.Data.DataRowView;
using UltraGridBand = Infragistics.Win.UltraWinGrid.UltraGridBand;

#endregion

namespace Landaro.Dallelix
{
    public partial class LandaroPosKasse : Form
    {
        public SplashScreen.CWaitFormSmall _runWaitForm;
        private UltraToolbarsManager ultraToolbarsManager1;
        private UltraPanel LandaroPosKasse_Fill_Panel;
        private UltraToolbarsDockArea _AbbTypes_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _AbbTypes_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _AbbTypes_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _AbbTypes_Toolbars_Dock_Area_Top;
        private UltraTabControl tcKasser;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraGrid gridKasser;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraGroupBox gbKasser;
        private UltraTextEditor tbKasseNr;
        private Label label7;
        private UltraCheckEditor cbLocked;
        private Label label5;
        private UltraTextEditor tbId;
        private UltraTextEditor tbText;
        private Label label8;
        private UltraComboEditor cbDebitor;
        private Label label2;
        private Label label1;
        private UltraCombo cbFinansKasseDiffModNavn;
        private UltraCombo cbFinansKasseDiffNavn;
        private UltraCombo cbFinansKasseDiffKonto;
        private UltraCombo cbFinansKasseDiffModKonto;
        private Label label10;
        private Label label12;
        private Label label13;
        private UltraCombo cbFinansAfrundModNavn;
        private UltraCombo cbFinansAfrundNavn;
        private UltraCombo cbFinansAfrundKonto;
        private UltraCombo cbFinansAfrundModKonto;
        private Label label3;
        private Label label4;
        private Label label6;
        private UltraCombo cbFinansNavn;
        private UltraCombo cbFinansKonto;
        private Label label9;
        private Label label11;
        private UltraValidator val_Kasse;
        private UltraComboEditor cbNummerSerieName;
        private Label label14;
        private Button buAabenKasse;
        private UltraTextEditor tbDefaultBonPrinter;
        private Label label15;
        private UltraButton buDefaultBonPrinter;
        private UltraTabPageControl ultraTabPageControl3;
        private UltraGroupBox gbBetalingsTerminal;
        private UltraComboEditor cbPosTerminalType;
        private Label label17;
        private UltraButton buStiTilDkEXE;
        private UltraTextEditor tbDKEXEDirectory;
        private Label label18;
        private UltraCheckEditor cbPosCardIntegration;
        private UltraButton buDefaultLabelPrinter;
        private UltraTextEditor tbDefaultLabelPrinter;
        private Label label16;
        private UltraCombo cbFInansBankNavn;
        private UltraCombo cbFInansBankKonto;
        private Label label19;
        private Label label20;
        private UltraCheckEditor cbDirectSaleF3;
        private UltraCheckEditor cbAfterCalcSameItem;
        private UltraCheckEditor cbPrintBonDirect;
        private UltraCheckEditor cbUsePriceDiscount;
        private UltraCheckEditor cbUsePriceDiscountGroupOnly;
        private UltraCheckEditor cbUseFinance;
        private Label label21;
        private UltraNumericEditor tbBeholdning;
        private UltraToolTipManager ToolTips;
        private UltraCheckEditor cbBookedForced;

        /// <summary>
        /// Shared by the grid and all detail editors, so moving the grid's current row is what
        /// changes the row the editors display and write to.
        /// </summary>
        private readonly BindingSource _bsKasser = new BindingSource();
        /// <summary>
        /// Load adds this table to _dsKasser, and the DataMember and toolbar code look it up as
        /// "PosKasseKart", so the table the query returns must carry that name.
        /// </summary>
        private DataTable _dtKasser = new DataTable();
        private DataTable _dtDebitor = new DataTable();
        private DataTable _dtNummerSerie = new DataTable();
        /// <summary>
        /// Holds the tills table that save and cancel pass to DoInsertUpdateCancel together with
        /// the binding source.
        /// </summary>
        public DataSet _dsKasser = new DataSet();
        /// <summary>
        /// Filled in Load just before the BindUltraCombo calls for the twelve account combos.
        /// </summary>
        private DataTable _dtFinans = new DataTable();
        /// <summary>
        /// Only its type is used, to build the list of terminal types from the enum in Load.
        /// </summary>
        private BetalingsTerminaler _betalTerminalTyper = default(BetalingsTerminaler);
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first, because the lines after it use
        /// ultraToolbarsManager1, which only exists once the designer code has created it.
        /// </summary>
        public LandaroPosKasse()
        {
            InitializeComponent();
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            // Sets the language prefix on the shared global cache, so the change reaches every
            // other user of that singleton and not just this form.
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            // The ribbon tab is built from the form's Name, so renaming the form changes which
            // menu definition is loaded.
            MenuToolLib.MenuClass.CreateTab(Name, ultraToolbarsManager1);
            ultraToolbarsManager1.Ribbon.DisplayMode = RibbonDisplayMode.Full;
        }

        /// <summary>
        /// Sets up validation, fills every lookup list and then binds the tills. The lookups are
        /// bound before BindingAbbTypes so that the combos already hold their items when the
        /// current row's values are pushed into them.
        /// </summary>
        private void LandaroPosKasse_Load(object sender, System.EventArgs e)
        {
            // The connection is disposed when the block ends, and only the debtor query is handed
            // its adapter.
            using (var db_conn = new db_conn())
            {
                // Lets the form's KeyDown handler see keys before the focused control does, which
                // the shortcut handling depends on.
                KeyPreview = true;
                // Each required rule names a control, a field label and the Danish message shown
                // when it is empty. Till number, debtor and the five finance accounts for
                // holdings, plus and minus rounding, and plus and minus differences are all
                // required.
                val_Kasse.SetValidationSettings(tbKasseNr,
                                                        Val_settings.condition_required(val_Kasse, tbKasseNr,
                                                                                         "Kasse Nr.",
                                                                                         "Kassenummer skal udfyldes",
                                                                                         true));
                val_Kasse.SetValidationSettings(cbDebitor,
                                                        Val_settings.condition_required(val_Kasse, cbDebitor, "Debitor",
                                                                                         "Kasse skal have tilknyttet en debitor",
                                                                                         false));
                val_Kasse.SetValidationSettings(cbFinansKonto,
                                                        Val_settings.condition_required(val_Kasse, cbFinansKonto,
                                                                                         "Finans",
                                                                                         "Finanskonto til kassebeholdning skal udfyldes",
                                                                                         false));
                val_Kasse.SetValidationSettings(cbFinansAfrundKonto,
                                                        Val_settings.condition_required(val_Kasse, cbFinansAfrundKonto,
                                                                                         "Finans",
                                                                                         "Finanskonto til plus øre afrundning skal udfyldes",
                                                                                         false));
                val_Kasse.SetValidationSettings(cbFinansAfrundModKonto,
                                                        Val_settings.condition_required(val_Kasse,
                                                                                         cbFinansAfrundModKonto,
                                                                                         "Finans",
                                                                                         "Finanskonto til minus øre afrundning skal udfyldes",
                                                                                         false));
                val_Kasse.SetValidationSettings(cbFinansKasseDiffKonto,
                                                        Val_settings.condition_required(val_Kasse,
                                                                                         cbFinansKasseDiffKonto,
                                                                                         "Finans",
                                                                                         "Finanskonto til plus diff. skal udfyldes",
                                                                                         false));
                val_Kasse.SetValidationSettings(cbFinansKasseDiffModKonto,
                                                        Val_settings.condition_required(val_Kasse,
                                                                                         cbFinansKasseDiffModKonto,
                                                                                         "Finans",
                                                                                         "Finanskonto til minus diff. skal udfyldes",
                                                                                         false));


                // The terminal type enum becomes a table. Its Description column serves as both
                // display and value, so the PosTerminalType column stores the description text
                // rather than an enum number. The index-0 selection is overwritten once the
                // binding reads the current row.
                DataTable dt = SystemEnums.EnumToDataTable(_betalTerminalTyper.GetType());
                cbPosTerminalType.DataSource = dt;
                cbPosTerminalType.DisplayMember = "Description";
                cbPosTerminalType.ValueMember = "Description";
                cbPosTerminalType.SelectedIndex = 0;

                // Only active debtors are offered. DebitorNr is both display and value, so the
                // DebitorNo column holds the plain debtor number.
                _dtDebitor = db_debitor_func.get_all_debitor(active_status.Active, null, db_conn.da);
                // Clearing the data source first drops any earlier binding before the new table is
                // attached.
                cbDebitor.DataSource = null;
                cbDebitor.DataSource = _dtDebitor;
                cbDebitor.DisplayMember = "DebitorNr";
                cbDebitor.ValueMember = "DebitorNr";
                cbDebitor.SelectedIndex = 0;

                _dtFinans = DBFinansKontiFunc.GetAllFianskonti();
                // Each account column has two combos: one showing KontoNr and one showing
                // Beskrivelse. Both use KontoNr as their value and are bound to the same column,
                // so picking an account by number or by name updates its partner through the
                // shared field.
                BindUltraCombo(cbFinansKonto, "KontoNr", "KontoNr");
                BindUltraCombo(cbFInansBankKonto, "KontoNr", "KontoNr");
                BindUltraCombo(cbFinansAfrundKonto, "KontoNr", "KontoNr");
                BindUltraCombo(cbFinansAfrundModKonto, "KontoNr", "KontoNr");
                BindUltraCombo(cbFinansKasseDiffKonto, "KontoNr", "KontoNr");
                BindUltraCombo(cbFinansKasseDiffModKonto, "KontoNr", "KontoNr");

                BindUltraCombo(cbFinansNavn, "Beskrivelse", "KontoNr");
                BindUltraCombo(cbFInansBankNavn, "Beskrivelse", "KontoNr");
                BindUltraCombo(cbFinansAfrundNavn, "Beskrivelse", "KontoNr");
                BindUltraCombo(cbFinansAfrundModNavn, "Beskrivelse", "KontoNr");
                BindUltraCombo(cbFinansKasseDiffNavn, "Beskrivelse", "KontoNr");
                BindUltraCombo(cbFinansKasseDiffModNavn, "Beskrivelse", "KontoNr");


                // Number series for the Finans module. Rows of Type "INT" are removed before the
                // combo is bound, so they can never be chosen.
                _dtNummerSerie = BookingFuncs.GetAllNummerSerieByModule("Finans");
                ClearNummerSerieTable();
                cbNummerSerieName.DataSource = _dtNummerSerie;
                cbNummerSerieName.DisplayMember = "SerieNavn";
                cbNummerSerieName.ValueMember = "SerieNavn";


                // The till table is loaded after the lookups. Adding it to the dataset gives the
                // BindingSource a named member to point at.
                _dtKasser = DBPosFunc.GetPosKasseKartAll();

                _dsKasser.Tables.Add(_dtKasser);
                _bsKasser.DataSource = _dsKasser;
                _bsKasser.DataMember = "PosKasseKart";

                // The grid binds to the BindingSource itself with an empty member, so it shows the
                // same PosKasseKart list the editors follow.
                gridKasser.SetDataBinding(_bsKasser, "");
                BindingAbbTypes();
            }
        }

        /// <summary>
        /// Forwards every key press, tagged with this form's Name, to the general shortcut
        /// dispatcher. This only fires for keys on child controls because KeyPreview is set in
        /// Load.
        /// </summary>
        private void LandaroPosKasse_KeyDown(object sender, KeyEventArgs e)
        {
            var sc = new shortcuts
                {
                    name = Name,
                    keys_pressed = e
                };
            shortcuts.run_general_shortcuts(sc);
        }

        /// <summary>
        /// Binds each detail control to a PosKasseKart column through _bsKasser and calls ReadValue
        /// so the current row shows at once. The check boxes that pass true and OnValidation run
        /// values through the binding's formatting and write back when the control validates. The
        /// number and name combo of each account pair share one column, for example
        /// FinansKontoBehold for cbFinansKonto and cbFinansNavn. The UseCustDisplay columns have no
        /// control here.
        /// </summary>
        private void BindingAbbTypes()
        {
            ((Control)tbId).DataBindings.Add("Text", _bsKasser, "Id").ReadValue();
            ((Control)tbKasseNr).DataBindings.Add("Text", _bsKasser, "KasseNo").ReadValue();
            ((Control)tbText).DataBindings.Add("Text", _bsKasser, "KasseTekst").ReadValue();
            ((Control)cbLocked).DataBindings.Add("Checked", _bsKasser, "Locked", true, DataSourceUpdateMode.OnValidation)
                            .ReadValue();
            ((Control)cbDebitor).DataBindings.Add("Value", _bsKasser, "DebitorNo").ReadValue();

            ((Control)cbFinansKonto).DataBindings.Add("Value", _bsKasser, "FinansKontoBehold").ReadValue();
            ((Control)cbFInansBankKonto).DataBindings.Add("Value", _bsKasser, "FinansBankKonto").ReadValue();
            ((Control)cbFinansAfrundKonto).DataBindings.Add("Value", _bsKasser, "FinansAfrundKonto").ReadValue();
            ((Control)cbFinansAfrundModKonto).DataBindings.Add("Value", _bsKasser, "FinansAfrundModKonto").ReadValue();
            ((Control)cbFinansKasseDiffKonto).DataBindings.Add("Value", _bsKasser, "FinansDiffKonto").ReadValue();
            ((Control)cbFinansKasseDiffModKonto).DataBindings.Add("Value", _bsKasser, "FinansDiffModKonto").
                ReadValue();

            ((Control)cbDirectSaleF3).DataBindings.Add("Checked", _bsKasser, "DirectSaleF3", true,
                                              DataSourceUpdateMode.OnValidation).ReadValue();
            ((Control)cbAfterCalcSameItem).DataBindings.Add("Checked", _bsKasser, "AfterCalcSameItem", true,
                                              DataSourceUpdateMode.OnValidation).ReadValue();
            ((Control)cbUsePriceDiscount).DataBindings.Add("Checked", _bsKasser, "UsePriceDiscount", true,
                                              DataSourceUpdateMode.OnValidation).ReadValue();
            ((Control)cbUsePriceDiscountGroupOnly).DataBindings.Add("Checked", _bsKasser, "UsePriceDiscountGroupOnly", true,
                                              DataSourceUpdateMode.OnValidation).ReadValue();
            ((Control)cbPrintBonDirect).DataBindings.Add("Checked", _bsKasser, "PrintBonDirect", true,
                                              DataSourceUpdateMode.OnValidation).ReadValue();

            ((Control)cbFinansNavn).DataBindings.Add("Value", _bsKasser, "FinansKontoBehold").ReadValue();
            ((Control)cbFInansBankNavn).DataBindings.Add("Value", _bsKasser, "FinansBankKonto").ReadValue();
            ((Control)cbFinansAfrundNavn).DataBindings.Add("Value", _bsKasser, "FinansAfrundKonto").ReadValue();
            ((Control)cbFinansAfrundModNavn).DataBindings.Add("Value", _bsKasser, "FinansAfrundModKonto").ReadValue();
            ((Control)cbFinansKasseDiffNavn).DataBindings.Add("Value", _bsKasser, "FinansDiffKonto").ReadValue();
            ((Control)cbFinansKasseDiffModNavn).DataBindings.Add("Value", _bsKasser, "FinansDiffModKonto").ReadValue();

            ((Control)cbNummerSerieName).DataBindings.Add("Value", _bsKasser, "NummerSerieName").ReadValue();

            ((Control)tbDefaultBonPrinter).DataBindings.Add("Text", _bsKasser, "DefaultBonPrinter").ReadValue();
            ((Control)tbDefaultLabelPrinter).DataBindings.Add("Text", _bsKasser, "DefaultLabelPrinter").ReadValue();

            ((Control)cbPosTerminalType).DataBindings.Add("Value", _bsKasser, "PosTerminalType").ReadValue();
            ((Control)cbPosCardIntegration).DataBindings.Add("Checked", _bsKasser, "PosCardIntegration").ReadValue();
            ((Control)tbDKEXEDirectory).DataBindings.Add("Text", _bsKasser, "DKEXEDirectory").ReadValue();

            ((Control)cbUseFinance).DataBindings.Add("Checked", _bsKasser, "UseFinance", true,
                                              DataSourceUpdateMode.OnValidation).ReadValue();
            ((Control)tbBeholdning).DataBindings.Add("Value", _bsKasser, "MorgenBeholdning").ReadValue();

            ((Control)cbBookedForced).DataBindings.Add("Checked", _bsKasser, "BookedForced", true,
                                              DataSourceUpdateMode.OnValidation).ReadValue();

        }

        /// <summary>
        /// Removes number series of Type "INT" from the lookup table. Delete only marks rows that
        /// came from the database, so the foreach can keep walking the collection. AcceptChanges
        /// then drops the marked rows and leaves the table with no pending changes.
        /// </summary>
        private void ClearNummerSerieTable()
        {
            try
            {
                // An empty table is left as it is and skips AcceptChanges.
                if (_dtNummerSerie.Rows.Count > 0)
                {
                    foreach (DataRow _drSlet in _dtNummerSerie.Rows)
                    {
                        if (_drSlet["Type"].ToString() == "INT")
                        {
                            _drSlet.Delete();
                        }
                    }
                    _dtNummerSerie.AcceptChanges();
                }
            }
            catch (System.Exception ex)
            {
                // Any failure is logged with the timestamp's slashes, spaces and colons replaced,
                // so that text contains none of those characters. The combo is then still bound to
                // whatever rows remain.
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroPosSale.cs ClearNummerSerieTable (#_drSlet)", ex, "");
            }

        }

        /// <summary>
        /// Dispatches on the clicked tool's key, and a key not listed here does nothing. Add and
        /// edit put the form into editing mode, while save and cancel leave it.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                // Creates a new till with the next free number and blank defaults, selects it and
                // opens the detail tab for input.
                case "add":
                    {
                        // The grid is disabled during editing so the current row cannot move away
                        // from the record being entered.
                        gridKasser.Enabled = false;
                        // Switches the toolbar to its editing state: save and cancel on one side,
                        // add, edit and exitform on the other. Save and cancel swap the two lists
                        // back.
                        MenuToolLib.MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|exitform",
                                                                          ultraToolbarsManager1);

                        int iKasseNo = 1;

                        // With no tills yet, the first one gets number 1.
                        if (_dsKasser.Tables["PosKasseKart"].Rows.Count == 0)
                        {
                            iKasseNo = 1;
                        }
                        else
                        {
                            // The next till number is one more than the highest KasseNo in the
                            // table; values that do not parse are skipped, and if none parse the
                            // new till gets number 1. Example: rows numbered 5, 2 give 6.
                            iKasseNo = 0;
                            foreach (DataRow drKasse in _dsKasser.Tables["PosKasseKart"].Rows)
                            {
                                int iNo;
                                // ToString turns DBNull into an empty string, which fails TryParse
                                // and is skipped. Because the search starts at 0, zero or negative
                                // numbers never win. Example: rows "3" and "abc" give 3, so the
                                // new till is 4.
                                if (int.TryParse(drKasse["KasseNo"].ToString(), out iNo) && iNo > iKasseNo)
                                    iKasseNo = iNo;
                            }
                            iKasseNo++;
                        }

                        // NewRow only supplies the table's schema, and the row joins the table at
                        // Rows.Add below.
                        DataRow dr = _dsKasser.Tables["PosKasseKart"].NewRow();

                        // The till belongs to the company in GlobalVar.ActiveId.
                        dr["Company"] = GlobalVar.ActiveId;
                        dr["KasseNo"] = iKasseNo;
                        dr["Locked"] = false;
                        dr["KasseTekst"] = "Kasse " + iKasseNo;
                        // Text and account columns start as empty strings and flags as false, so
                        // the bound editors receive values rather than DBNull.
                        dr["DebitorNo"] = "";
                        dr["FinansKontoBehold"] = "";
                        dr["FinansAfrundKonto"] = "";
                        dr["FinansAfrundModKonto"] = "";
                        dr["FinansDiffKonto"] = "";
                        dr["FinansDiffModKonto"] = "";
                        dr["NummerSerieName"] = "";
                        dr["DefaultBonPrinter"] = "";
                        dr["PosCardIntegration"] = false;
                        dr["DKEXEDirectory"] = "";
                        dr["PosTerminalType"] = "";
                        dr["DefaultLabelPrinter"] = "";
                        dr["FinansBankKonto"] = "";
                        dr["DirectSaleF3"] = false;
                        dr["AfterCalcSameItem"] = false;
                        dr["UsePriceDiscount"] = false;
                        dr["PrintBonDirect"] = false;
                        dr["UsePriceDiscountGroupOnly"] = false;

                        // UseFinance is the only flag that starts as true for a new till.
                        dr["UseFinance"] = true;
                        dr["MorgenBeholdning"] = 0.00m;
                        // The customer display columns have no editor on this form, so they get
                        // their starting values here.
                        dr["UseCustDisplay"] = false;
                        dr["CustDisplayDelay"] = 10000;
                        dr["CustDisplayLine1"] = "";
                        dr["CustDisplayLine2"] = "";

                        // Adding the row makes it appear in the BindingSource and the grid as the
                        // last row.
                        _dsKasser.Tables["PosKasseKart"].Rows.Add(dr);

                        // Activating the last grid row moves the BindingSource onto the new
                        // record, so the editors show it. This relies on the new row being listed
                        // last.
                        if (gridKasser.Rows.Count > 0)
                        {
                            gridKasser.Rows[gridKasser.Rows.Count - 1].Activate();
                            gridKasser.Rows[gridKasser.Rows.Count - 1].Selected = true;
                            gridKasser.Refresh();
                        }

                        // Opens both detail groups for input, then locks the fields the user must
                        // not change: Id, Locked and the receipt printer text box.
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbKasser, "enable");
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbBetalingsTerminal, "enable");
                        // Id is the key column that save passes as "Id", so it stays read-only.
                        tbId.ReadOnly = true;
                        ((Control)cbLocked).Enabled = false;
                        tbDefaultBonPrinter.ReadOnly = true;
                        tbId.ReadOnly = true;

                        // Tab 0 holds the grid, so when the user is there the detail tab at index
                        // 1 is opened to show the new till.
                        if (tcKasser.SelectedTab.Index == 0)
                        {
                            tcKasser.SelectedTab = tcKasser.Tabs[1];
                            tcKasser.ActiveTab = tcKasser.Tabs[1];
                        }
                        // Focus lands on the till number with the caret at the start, ready for
                        // typing.
                        tbKasseNr.Focus();
                        tbKasseNr.Select(0, 0);

                        break;
                    }
                // Opens the current till for editing. The detail tab is shown first if the grid
                // tab is active.
                case "edit":
                    {
                        if (tcKasser.SelectedTab.Index == 0)
                        {
                            tcKasser.SelectedTab = tcKasser.Tabs[1];
                            tcKasser.ActiveTab = tcKasser.Tabs[1];
                        }

                        gridKasser.Enabled = false;
                        MenuToolLib.MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|exitform",
                                                                          ultraToolbarsManager1);
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbKasser, "enable");
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbBetalingsTerminal, "enable");
                        // Enabling the groups also enables the terminal controls. While card
                        // integration is unchecked, the executable path button and the terminal
                        // type are disabled again.
                        if (cbPosCardIntegration.CheckState == CheckState.Unchecked)
                        {
                            buStiTilDkEXE.Enabled = false;
                            cbPosTerminalType.Enabled = false;
                        }

                        // Both printer paths are read-only while editing, so they cannot be typed
                        // into directly.
                        tbDefaultBonPrinter.ReadOnly = true;
                        tbDefaultLabelPrinter.ReadOnly = true;

                        ((Control)cbLocked).Enabled = false;
                        tbId.ReadOnly = true;

                        // Editing starts at the till's text, because the number is normally
                        // already set.
                        tbText.Focus();
                        tbText.Select(0, 0);

                        break;
                    }

                // Restores the toolbar, writes the dataset through DoInsertUpdateCancel with
                // PosKasseKart and key column "Id", then locks the detail groups and re-enables
                // the grid.
                case "save":
                    {
                        MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|edit|exitform", "save|cancel",
                                                                          ultraToolbarsManager1);
                        Cursor.Current = Cursors.WaitCursor;
                        // When the list is empty, Current is null, so drSelected is null and
                        // IndexOf returns -1.
                        DataRow drSelected = _bsKasser.Current == null ? null : ((DataRowView)_bsKasser.Current).Row;
                        int iRowIndex = _dsKasser.Tables["PosKasseKart"].Rows.IndexOf(drSelected);
                        int iPosition = _bsKasser.Position;
                        // "Save" selects the save action. The table name and the key column "Id"
                        // are the same values that cancel passes.
                        int iLastInsertedId = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Save", _bsKasser, _dsKasser,
                                                                                          "PosKasseKart", 1,
                                                                                          true, "Id");

                        // The empty mode string is used after save and cancel, in contrast to the
                        // "enable" used by add and edit.
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbKasser, "");
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbBetalingsTerminal, "");
                        gridKasser.Refresh();
                        gridKasser.Enabled = true;
                        Cursor.Current = Cursors.Default;
                        break;
                    }
                // Undoes the pending edit through DoInsertUpdateCancel with "Cancel", then locks
                // the groups and re-enables the grid.
                case "cancel":
                    {
                        MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|edit|exitform", "save|cancel",
                                                                          ultraToolbarsManager1);
                        ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsKasser, _dsKasser,
                                                                    "PosKasseKart", 1, true, "Id");
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbKasser, "");
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbBetalingsTerminal, "");
                        // Validation runs again after the cancel, so the validator works against
                        // the row now shown.
                        val_Kasse.Validate(false);
                        gridKasser.Enabled = true;
                        break;
                    }
                // Closing the form disposes its components through the normal Form close path.
                case "exitform":
                    {
                        Close();
                        break;
                    }
            }
        }

        /// <summary>
        /// Hides every column first, then shows only Nr, Navn, Lås and Debitor at positions 1 to 4.
        /// New columns from the query therefore stay hidden unless they are added here.
        /// </summary>
        private void gridKasser_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int VisiblePosition = 0;
            // All cells draw as plain text, except Locked, which overrides this below with
            // formatted text.
            gridKasser.DisplayLayout.Override.CellDisplayStyle =
                CellDisplayStyle.PlainText;
            UltraGridBand ultraGridBand = e.Layout.Bands[0];

            for (int i = 0; i <= ultraGridBand.Columns.Count - 1; i++)
            {
                ultraGridBand.Columns[i].Hidden = true;
                GridFilter.@default = ultraGridBand.Columns[i];
            }

            // VisiblePosition goes up by one before each shown column, so the order follows the
            // order of these blocks.
            VisiblePosition = VisiblePosition + 1;
            ultraGridBand.Columns["KasseNo"].Header.Caption = "Nr";
            ultraGridBand.Columns["KasseNo"].Width = 75;
            ultraGridBand.Columns["KasseNo"].Hidden = false;
            ultraGridBand.Columns["KasseNo"].Header.VisiblePosition = VisiblePosition;
            ultraGridBand.Columns["KasseNo"].SortIndicator = SortIndicator.Disabled;
            ultraGridBand.Columns["KasseNo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            // Disabled cells cannot be edited in the grid, so changes are made only through the
            // detail editors.
            ultraGridBand.Columns["KasseNo"].CellActivation = Activation.Disabled;

            VisiblePosition = VisiblePosition + 1;
            ultraGridBand.Columns["KasseTekst"].Header.Caption = "Navn";
            ultraGridBand.Columns["KasseTekst"].Width = 200;
            ultraGridBand.Columns["KasseTekst"].Header.VisiblePosition = VisiblePosition;
            ultraGridBand.Columns["KasseTekst"].Hidden = false;
            ultraGridBand.Columns["KasseTekst"].SortIndicator = SortIndicator.Disabled;
            ultraGridBand.Columns["KasseTekst"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            ultraGridBand.Columns["KasseTekst"].CellActivation = Activation.Disabled;

            VisiblePosition = VisiblePosition + 1;
            ultraGridBand.Columns["Locked"].Header.Caption = "Lås";
            ultraGridBand.Columns["Locked"].Width = 75;
            ultraGridBand.Columns["Locked"].Header.VisiblePosition = VisiblePosition;
            ultraGridBand.Columns["Locked"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            ultraGridBand.Columns["Locked"].Hidden = false;
            ultraGridBand.Columns["Locked"].SortIndicator = SortIndicator.Disabled;
            ultraGridBand.Columns["Locked"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            ultraGridBand.Columns["Locked"].CellActivation = Activation.Disabled;

            VisiblePosition = VisiblePosition + 1;
            //Debitor
            ultraGridBand.Columns["DebitorNo"].Header.Caption = "Debitor";
            ultraGridBand.Columns["DebitorNo"].Width = 100;
            ultraGridBand.Columns["DebitorNo"].Header.VisiblePosition = VisiblePosition;
            ultraGridBand.Columns["DebitorNo"].Hidden = false;
            ultraGridBand.Columns["DebitorNo"].SortIndicator = SortIndicator.Disabled;
            ultraGridBand.Columns["DebitorNo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            ultraGridBand.Columns["DebitorNo"].CellActivation = Activation.Disabled;



            // A click selects one whole row, which moves the BindingSource to that till.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            // The shared grid override settings are applied after the column setup above.
            Landaro.Functions.ultragrid.set_grid_override_settings(gridKasser, true, true, true, false, null, null);

        }


    }
}
